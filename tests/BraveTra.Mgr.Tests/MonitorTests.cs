using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BraveTra.Common.Communication;
using Xunit;

namespace BraveTra.Mgr.Tests
{
    /// <summary>
    /// 监控任务 in the main window, against the scheduler stand-in over the real socket classes.
    /// </summary>
    public class MonitorTests : IDisposable
    {
        private readonly SchedulerProcess scheduler;
        private readonly TaskManager manager;
        private readonly TreeView tree;
        private readonly ListView list;
        private readonly ListBox messages;

        public MonitorTests()
        {
            Ui.ResetDb();
            Ui.Sql("INSERT INTO ttaskgroup VALUES (3, '风控组', '127.0.0.1', 19103, ''), (4, '报表组', '127.0.0.x', 19104, '')");
            Util.TaskGroupList = CallServerService.LoadTaskGroup(1, 0);
            scheduler = new SchedulerProcess(1, 2);
            manager = new TaskManager();
            manager.Show();
            tree = Ui.Get<TreeView>(manager, "treeViewGroup");
            list = Ui.Get<ListView>(manager, "listViewTask");
            messages = Ui.Get<ListBox>(manager, "listBox1");
            Ui.Get<ToolStripMenuItem>(manager, "连接调度器ToolStripMenuItem").PerformClick();
            // The three rows are tasks 101 and 102 of group 1 and task 201 of group 2, and each
            // connected group gives one success message.
            Ui.Until(() => list.Items.Count == 3 && Messages().Count(p => p.Contains("通信连接成功")) == 2);
        }

        public void Dispose()
        {
            Ui.CloseAll();
            scheduler.Dispose();
        }

        private string[] Messages()
        {
            return messages.Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Returns the cell texts of the row whose third column holds the task order, or null while
        /// there is no such row. The tests read column 4 as the enabled state, 6 as the status and
        /// 7 as the progress.
        /// </summary>
        private string[] Row(int order)
        {
            ListViewItem item = list.Items.Cast<ListViewItem>().SingleOrDefault(p => p.SubItems[2].Text == order.ToString());
            return item == null ? null : item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(p => p.Text).ToArray();
        }

        /// <summary>
        /// Selects only that task's row, so the menu entry acts on it alone, then runs the list's
        /// right-click handler and the named entry's handler.
        /// </summary>
        private void TaskMenu(int order, string entry)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = item.SubItems[2].Text == order.ToString();
            Ui.RightClick(manager, "lsvTaskMgr_MouseClick", list);
            Ui.Menu(manager, "tsmi_Click", entry);
        }

        [Fact]
        public void MonitoringShowsTheTasksAndSteersThem()
        {
            Assert.Equal(new[] { "1-行情组(已连接)", "2-清算组(已连接)", "3-风控组(未连接)", "4-报表组(未连接)" },
                tree.Nodes[0].Nodes.Cast<TreeNode>().Select(p => p.Text));
            Assert.Equal("停止", Row(101)[6]);

            TaskMenu(101, "执行任务");
            Ui.Until(() => Row(101)[6] == "已完成");
            Assert.Contains("任务组(1)任务(101)  完成进度:25%", Messages());
            Assert.Contains("任务组(1)任务(101)  完成进度:100%", Messages());
            Assert.Equal("100", Row(101)[7]);
            // One run leaves one execute record, and querying task 101 in the record window gives
            // one row with a success count of 1.
            Assert.Equal(1L, Ui.Count("toperation_record WHERE operation = '执行任务' AND task_order = 101"));
            Ui.Get<ToolStripMenuItem>(manager, "查询任务记录ToolStripMenuItem").PerformClick();
            TaskRunRecord records = Ui.Open<TaskRunRecord>();
            Ui.Set(records, "txtTaskOrder", "101");
            Ui.Click(records, "btnQuery");
            DataGridView grid = Ui.Get<DataGridView>(records, "dgvTaskRecord");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("1", grid.Rows[0].Cells["成功次数"].Value.ToString());

            TaskMenu(102, "执行任务");
            Ui.Until(() => Row(102)[6] == "运行中");
            TaskMenu(102, "停止任务");
            Ui.Until(() => Row(102)[6] == "停止");
            Assert.Contains("任务组(1)任务(102)  停止进度:100%", Messages());

            // An execute sent while the task is disabled leaves the earlier status in place after
            // enabling. The later succ_times of 2 for task 101 counts only the first run and the
            // start of all tasks.
            TaskMenu(101, "禁用");
            Ui.Until(() => Row(101)[4] == "禁用");
            TaskMenu(101, "执行任务");
            TaskMenu(101, "启用");
            Ui.Until(() => Row(101)[4] == "启用");
            Assert.Equal("已完成", Row(101)[6]);

            Ui.Click(manager, "button1");
            Ui.Until(() => new[] { 101, 102, 201 }.All(p => Row(p)[6] == "已完成"));
            Assert.Contains("正在启动任务组(1)所有任务...", Messages());
            // After a second press of the start button, the stop button brings all three rows to
            // stopped, with one tjc_taskstatus row per task.
            Ui.Click(manager, "button1");
            Ui.Click(manager, "button2");
            Ui.Until(() => new[] { 101, 102, 201 }.All(p => Row(p)[6] == "停止"));
            Assert.Equal(3L, Ui.Count("tjc_taskstatus"));
            Assert.Equal(2, Ui.Sql("SELECT succ_times FROM tjc_taskstatus WHERE trantask_id = 101"));

            // Reconnecting group 2 from its tree node must give that group's second success
            // message and list task 201 again.
            Ui.RightClick(manager, "treeViewGroup_MouseClick", tree.Nodes[0].Nodes[1]);
            tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(p => p.Text == "连接调度器").PerformClick();
            Ui.Until(() => Messages().Count(p => p == "任务组(2)调度器通信连接成功...") == 2 && Row(201) != null);

            // A socket thread reports OnStoped last, so only a thread that raised no exception does.
            int stopped = 0;
            foreach (HSClient client in Ui.Get<Dictionary<object, HSClient>>(manager, "hsClientList").Values)
                client.OnStoped += (s, e) => Interlocked.Increment(ref stopped);
            // Closing the window is expected to make the scheduler print both disconnects, raise
            // OnStoped on both socket threads and write one logout record.
            manager.Close();
            Ui.Until(() => scheduler.Output.Contains("任务组(1)客户端(1)断开连接") && scheduler.Output.Contains("任务组(2)客户端(2)断开连接") && stopped == 2);
            Assert.Equal(1L, Ui.Count("toperation_record WHERE operation = '退出登录'"));
        }

        [Fact]
        public void UnreachableSchedulersAreReportedAndAStoppedSchedulerRemovesItsTasks()
        {
            // Both messages come from the constructor's connect: group 3 could not be reached, and
            // group 4's address failed the format check.
            Assert.Contains("连接任务组(风控组)调度器失败！", Messages());
            Assert.Contains("IP地址(127.0.0.x)格式有误!", Messages());

            // Ending the scheduler must remove every task row, report an exit for both of its
            // groups and show group 1 as not connected.
            scheduler.Stop();
            Ui.Until(() => list.Items.Count == 0);
            Assert.Contains("任务组(1)调度器退出!", Messages());
            Assert.Contains("任务组(2)调度器退出!", Messages());
            Assert.Equal("1-行情组(未连接)", tree.Nodes[0].Nodes[0].Text);
        }
    }
}
