using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

// The forms share one UI thread per test and one database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraveTra.Mgr.Tests
{
    /// <summary>
    /// Test helpers: the database fixture, modal dialogs, and the forms' controls and handlers.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Empties the database and puts in operator 1, groups 1 and 2 (schedulers on ports 19101 and
        /// 19102 of this machine), three tasks and one preset task of group 1.
        /// </summary>
        public static void ResetDb()
        {
            Sql(@"TRUNCATE toperator, ttaskgroup, toperator_group, ttask, tpub_trantask, tjc_taskstatus, toperation_record;
                INSERT INTO toperator VALUES (1, '超级管理员', TRUE);
                INSERT INTO ttaskgroup VALUES (1, '行情组', '127.0.0.1', 19101, ''), (2, '清算组', '127.0.0.1', 19102, '');
                INSERT INTO ttask (group_order, task_order, task_name, task_dll_name, task_class_name)
                  VALUES (1, 101, '行情下载', 'DemoTask.dll', 'DemoTask'), (1, 102, '行情校验', 'DemoTask.dll', 'DemoTask'),
                         (2, 201, '日终清算', 'DemoTask.dll', 'DemoTask');
                INSERT INTO tpub_trantask VALUES (1, 103, '行情归档', 'DemoTask.dll', 'DemoTask');");
            Util.User = "1";
            Util.UserOperationType = Common.UserOperationType.ConnectService;
            Util.TaskGroupList = CallServerService.LoadTaskGroup(1, 0);
            Util.TaskList = null;
        }

        public static object Sql(string sql)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["BraveTra"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static long Count(string where)
        {
            return (long)Sql("SELECT count(*) FROM " + where);
        }

        /// <summary>
        /// The control or component held in the form's designer field.
        /// </summary>
        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Any).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            MethodInfo m = form.GetType().GetMethods(Any).Single(p => p.Name == method && p.GetParameters().Length == args.Length
                && p.GetParameters().Zip(args, (a, b) => b == null || a.ParameterType.IsInstanceOfType(b)).All(x => x));
            try
            {
                return m.Invoke(form, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Clicks a menu entry that the form builds by text and dispatches in the named handler.
        /// </summary>
        public static void Menu(object form, string handler, string text)
        {
            Call(form, handler, new ToolStripMenuItem(text), EventArgs.Empty);
        }

        public static void Set(Form form, string name, string text)
        {
            form.Controls.Find(name, true)[0].Text = text;
        }

        public static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        public static void RightClick(object form, string handler, Control control)
        {
            Call(form, handler, control, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        }

        /// <summary>
        /// Right-clicks the node in its tree, as the tree's menus act on the node under the pointer.
        /// </summary>
        public static void RightClick(object form, string handler, TreeNode node)
        {
            Call(form, handler, node.TreeView, new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
        }

        /// <summary>
        /// Right-clicks the task list's empty space, chooses 查询 and filters by the group order.
        /// </summary>
        public static void QueryGroup(object form, ListView list, string groupOrder)
        {
            Call(form, "listViewTask_MouseUp", list, new MouseEventArgs(MouseButtons.Right, 1, 5, 300, 0));
            Dialogs(() => list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(p => p.Text == "查询").PerformClick(), filter =>
            {
                Set(filter, "txtTaskGroupOrder", groupOrder);
                Click(filter, "btnQuery");
            });
        }

        /// <summary>
        /// The last open form of type T.
        /// </summary>
        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Pumps the UI thread until the condition holds.
        /// </summary>
        public static void Until(Func<bool> condition, int seconds = 10, [CallerLineNumber] int line = 0)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting at line " + line);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs the actions, in turn, on the dialogs that open while the test's own call runs, and
        /// returns the texts of the message boxes among them. A message box is answered with its
        /// default button, or Cancel where the action says so.
        /// </summary>
        public static List<string> Dialogs(Action call, params Action<Form>[] actions)
        {
            List<string> messages = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(actions);
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && f.Visible);
                if (dialog == null)
                    return;
                before.Add(dialog);
                if (dialog.GetType().Name == "MessageBoxForm")
                    messages.Add((string)dialog.GetType().GetField("msgbox_text", Any).GetValue(dialog));
                Action<Form> act = queue.Count > 0 ? queue.Dequeue() : null;
                if (act != null)
                    act(dialog);
                else
                    dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// A dialog action that answers a message box with OK.
        /// </summary>
        public static void Ok(Form box)
        {
            box.DialogResult = DialogResult.OK;
        }

        public static string[] Row(ListView list, int index)
        {
            return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(p => p.Text).ToArray();
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}
