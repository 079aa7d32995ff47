/*
 * Entry point that needs a numeric operator number as its first argument. It loads that operator's
 * task groups, then opens the task manager window.
 */
using System;
using System.Windows.Forms;

namespace BraveTra.Mgr
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：参数为操作员编号
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            int user;
            if (args.Length == 0 || !int.TryParse(args[0], out user))
            {
                MessageBox.Show("请在启动参数中输入操作员编号(数字)!", "提示");
                return;
            }
            // The raw argument text is stored, while the parsed number is passed to the load.
            Util.User = args[0];
            Util.TaskGroupList = CallServerService.LoadTaskGroup(user, 0);
            Application.Run(new TaskManager());
        }
    }
}
