/*
 * Starts the program through its entry point by reflection. It checks the refusal of a missing or
 * non-numeric operator number and a normal start as operator 1. Each test begins from a reset
 * database and closes any windows left open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BraveTra.Mgr.Tests
{
    public class StartTests : IDisposable
    {
        private readonly MethodInfo main = typeof(TaskManager).Assembly.EntryPoint;

        public StartTests()
        {
            Ui.ResetDb();
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        [Fact]
        public void StartWithoutANumericOperatorShowsTheMessageAndEnds()
        {
            foreach (string[] args in new[] { new string[0], new[] { "abc" } })
            {
                // Ui.Dialogs gathers the message texts raised while Main runs, and both argument
                // lists expect the same single message.
                List<string> messages = Ui.Dialogs(() => main.Invoke(null, new object[] { args }));
                Assert.Equal(new[] { "请在启动参数中输入操作员编号(数字)!" }, messages);
            }
        }

        [Fact]
        public void StartShowsTheOperatorsGroupsAndClosingRecordsTheLogout()
        {
            string[] nodes = null;
            Ui.Dialogs(() => main.Invoke(null, new object[] { new[] { "1" } }), form =>
            {
                // No scheduler is running, yet after both buttons are clicked the window must
                // still be visible.
                Ui.Click(form, "button1");
                Ui.Click(form, "button2");
                Assert.True(form.Visible);
                TreeView tree = Ui.Get<TreeView>(form, "treeViewGroup");
                nodes = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(p => p.Text).ToArray();
                Assert.Equal("任务管理器", form.Text);
                form.Close();
            });

            Assert.Equal(new[] { "1-行情组(未连接)", "2-清算组(未连接)" }, nodes);
            Assert.Equal(1L, Ui.Count("toperation_record WHERE operator_no = 1 AND operation = '退出登录'"));
        }
    }
}
