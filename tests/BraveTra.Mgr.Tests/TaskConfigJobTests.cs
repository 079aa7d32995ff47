/*
 * Tests the 配置任务 work done inside the main TaskManager window. The constructor resets the
 * database, shows the window and clicks 连接数据库, which fills the group tree and the task list. The
 * tests open tree menus by right-clicking a group node and choosing an entry by its text. They
 * reach list menus through tsmi_Click, and Ui.Dialogs answers each dialog a button opens. The
 * results are checked in the tree and the list, in ttaskgroup and ttask, and in the operation log
 * table toperation_record.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BraveTra.Mgr.Tests
{
    /// <summary>
    /// 配置任务 in the main window: groups and tasks kept in the database.
    /// </summary>
    public class TaskConfigJobTests : IDisposable
    {
        private readonly TaskManager manager;
        private readonly TreeView tree;
        private readonly ListView list;

        public TaskConfigJobTests()
        {
            Ui.ResetDb();
            manager = new TaskManager();
            manager.Show();
            tree = Ui.Get<TreeView>(manager, "treeViewGroup");
            list = Ui.Get<ListView>(manager, "listViewTask");
            // Loads the groups and tasks that every test starts from.
            Ui.Get<ToolStripMenuItem>(manager, "连接数据库ToolStripMenuItem").PerformClick();
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        private TreeNode Group(int order)
        {
            return tree.Nodes[0].Nodes.Cast<TreeNodeEx>().SingleOrDefault(p => p.TaskGroup.GroupOrder == order);
        }

        /// <summary>
        /// Right-clicks the group's node and clicks the entry of the menu that opens.
        /// </summary>
        private void GroupMenu(int order, string entry)
        {
            Ui.RightClick(manager, "treeViewGroup_MouseClick", Group(order));
            // Single requires the entry to appear exactly once in the menu opened for that node.
            tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(p => p.Text == entry).PerformClick();
        }

        /// <summary>
        /// Selects the task's row and right-clicks it, as the list's menu entries act on that selection.
        /// </summary>
        private void SelectTask(params int[] orders)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = orders.Contains(int.Parse(item.SubItems[2].Text));
            // Right-clicks at (5, 5) inside the list.
            Ui.RightClick(manager, "lsvTaskMgr_MouseClick", list);
        }

        private string[] Orders()
        {
            return list.Items.Cast<ListViewItem>().Select(p => p.SubItems[2].Text).OrderBy(p => p).ToArray();
        }

        [Fact]
        public void ConfigureShowsTheGroupsAndTheirTasks()
        {
            // Groups show the (未连接) suffix, as no scheduler is connected in these tests.
            Assert.Equal(new[] { "1-行情组(未连接)", "2-清算组(未连接)" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(p => p.Text));
            Assert.Equal(new[] { "101", "102", "201" }, Orders());
            // Row 0 is task 101; all nine columns are checked in display order.
            Assert.Equal(new[] { "1", "行情组", "101", "行情下载", "启用", "DemoTask.dll", "停止", "", "0" }, Ui.Row(list, 0));
        }

        [Fact]
        public void GroupMenuAddsEditsAndDeletesAGroupWithItsSettings()
        {
            // The clicked node only opens the menu; the new group's order comes from
            // txtGroupOrder.
            GroupMenu(1, "新增任务组");
            TaskGroupDetail detail = Ui.Open<TaskGroupDetail>();
            Ui.Set(detail, "txtGroupOrder", "3");
            Ui.Set(detail, "txtGroupName", "风控组");
            Ui.Set(detail, "txtSchedulerIpAddr", "127.0.0.1");
            Ui.Set(detail, "txtSchedulerPort", "19103");
            Ui.Dialogs(() => Ui.Click(detail, "btnGroupConfig"), config =>
            {
                Ui.Set(config, "cmbIsAutoScheduleTask", "自动调度");
                Ui.Set(config, "txtRetryStartTaskInterval", "30");
                Ui.Click(config, "btnSure");
            });
            Ui.Click(detail, "btnSave");

            Assert.Equal("3-风控组(未连接)", Group(3).Text);
            // SQL || joins the name, address and port into one scalar, so a single query checks
            // all three.
            Assert.Equal("风控组|127.0.0.1|19103", Ui.Sql("SELECT group_name || '|' || scheduler_ip || '|' || scheduler_port FROM ttaskgroup WHERE group_order = 3"));
            // The choice 自动调度 is stored as true, and the interval is stored as the number 30.
            Assert.Contains("\"IsAutoScheduleTask\":true", (string)Ui.Sql("SELECT group_config FROM ttaskgroup WHERE group_order = 3"));
            Assert.Contains("\"RetryStartTaskInterval\":30", (string)Ui.Sql("SELECT group_config FROM ttaskgroup WHERE group_order = 3"));

            GroupMenu(3, "任务组信息");
            detail = Ui.Open<TaskGroupDetail>();
            // Editing an existing group keeps its order read-only.
            Assert.True(Ui.Get<TextBox>(detail, "txtGroupOrder").ReadOnly);
            Ui.Set(detail, "txtGroupName", "风控二组");
            Ui.Click(detail, "btnSave");
            Assert.Equal("3-风控二组(未连接)", Group(3).Text);
            Assert.Equal("风控二组", Ui.Sql("SELECT group_name FROM ttaskgroup WHERE group_order = 3"));

            Ui.Dialogs(() => GroupMenu(1, "删除任务组"));
            Assert.Null(Group(1));
            // Tasks 101 and 102 leave the list along with their group.
            Assert.Equal(new[] { "201" }, Orders());
            // 查询 over the list's empty space, before any row was clicked, no longer finds its tasks.
            Ui.QueryGroup(manager, list, "1");
            Assert.Empty(Orders());
            Assert.Equal(0L, Ui.Count("ttask WHERE group_order = 1"));
            // Where keeps a name only when its log count is exactly 1. A missing or duplicated
            // record drops that name, and the equality fails.
            Assert.Equal(new[] { "新增任务组", "删除任务组" },
                new[] { "新增任务组", "删除任务组" }.Where(p => Ui.Count("toperation_record WHERE operation = '" + p + "'") == 1));
        }

        [Fact]
        public void NewTaskWithPresetPolicyAndParametersIsSavedAndComesBackWhole()
        {
            GroupMenu(1, "新增任务");
            TaskDetail detail = Ui.Open<TaskDetail>();
            // The picker lists the preset rows. Row 0 is preset 103 of group 1, and the
            // double-click handler copies its order and class into the task form.
            Ui.Dialogs(() => Ui.Click(detail, "btnSelectTask"), presets =>
            {
                ListView rows = Ui.Get<ListView>(presets, "lsvTask");
                rows.Items[0].Selected = true;
                Ui.Call(presets, "lsvTask_DoubleClick", rows, EventArgs.Empty);
            });
            Assert.Equal("103", detail.Controls.Find("txtTaskOrder", true)[0].Text);
            Assert.Equal("DemoTask", detail.Controls.Find("txtTaskClassName", true)[0].Text);

            Ui.Dialogs(() => Ui.Click(detail, "btnScheduleConfig"), policy =>
            {
                Ui.Set(policy, "cmbRunPolicy", "单次执行");
                Ui.Set(policy, "cmbRunStyle", "时间间隔运行");
                DataGridView grid = Ui.Get<DataGridView>(policy, "dgvDateTimeRange");
                grid.Rows.Add("080000", "085000");
                grid.Rows.Add("090000", "150000");
                // The right-clicked row is deleted, not the current one.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // The event targets row 0, column 0, with the right button, while the current cell
                // is on row 1. Deleting row 0 leaves 090000–150000, which the reload check expects
                // as the single row.
                Ui.Call(policy, "dgvDateTimeRange_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(0, 0, 5, 5,
                    new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                Ui.Menu(policy, "tsmi_Click", "删除当前行");
                // Only the success interval is set; the failure interval keeps the 60 read back
                // later.
                Ui.Set(policy, "txtSuccessInterVal", "300");
                Ui.Click(policy, "btnSure");
            });
            // btnTaskConfig fills the parameter text, which must contain a <SourceDir> element.
            Ui.Click(detail, "btnTaskConfig");
            Assert.Contains("<SourceDir>", detail.Controls.Find("txtTaskConfig", true)[0].Text);
            Ui.Click(detail, "btnSave");

            Assert.Equal(new[] { "101", "102", "103", "201" }, Orders());
            Assert.Equal(1L, Ui.Count("toperation_record WHERE operation = '新增任务' AND task_order = 103"));

            // Reloaded from the database, the task opens with its policy and parameters.
            Ui.Get<ToolStripMenuItem>(manager, "连接数据库ToolStripMenuItem").PerformClick();
            foreach (ListViewItem item in list.Items)
                item.Selected = item.SubItems[2].Text == "103";
            Ui.Call(manager, "listViewTask_DoubleClick", list, EventArgs.Empty);
            detail = Ui.Open<TaskDetail>();
            Assert.Contains("<SourceDir>", detail.Controls.Find("txtTaskConfig", true)[0].Text);
            string[] shown = null;
            // The values are read inside the action while the dialog is open, and Close then ends
            // it without pressing btnSure.
            Ui.Dialogs(() => Ui.Click(detail, "btnScheduleConfig"), policy =>
            {
                DataGridView grid = Ui.Get<DataGridView>(policy, "dgvDateTimeRange");
                shown = new[] { policy.Controls.Find("cmbRunPolicy", true)[0].Text, policy.Controls.Find("cmbRunStyle", true)[0].Text,
                    grid.Rows.Count.ToString(), (string)grid.Rows[0].Cells[0].Value, (string)grid.Rows[0].Cells[1].Value,
                    policy.Controls.Find("txtSuccessInterVal", true)[0].Text, policy.Controls.Find("txtFailureInterVal", true)[0].Text };
                policy.Close();
            });
            Assert.Equal(new[] { "单次执行", "时间间隔运行", "1", "090000", "150000", "300", "60" }, shown);

            // The double-clicked task is edited in place.
            Ui.Set(detail, "txtTaskName", "行情归档(新)");
            Ui.Click(detail, "btnSave");
            Assert.Equal("行情归档(新)", Ui.Sql("SELECT task_name FROM ttask WHERE task_order = 103"));
            // The list row's fourth column shows the new name without a reload.
            Assert.Contains(list.Items.Cast<ListViewItem>(), p => p.SubItems[3].Text == "行情归档(新)");
        }

        [Fact]
        public void TaskMenuDeletesFiltersSelectsAllAndTheGroupMenuReloads()
        {
            SelectTask(101);
            Ui.Dialogs(() => Ui.Menu(manager, "tsmi_Click", "删除任务"));
            Assert.Equal(new[] { "102", "201" }, Orders());
            Assert.Equal(0L, Ui.Count("ttask WHERE task_order = 101"));
            Assert.Equal(1L, Ui.Count("toperation_record WHERE operation = '删除任务' AND task_order = 101"));

            SelectTask(102);
            // Filtering by the name 清算 leaves only 201, 日终清算.
            Ui.Dialogs(() => Ui.Menu(manager, "tsmi_Click", "查询"), filter =>
            {
                Ui.Set(filter, "txtTaskName", "清算");
                Ui.Click(filter, "btnQuery");
            });
            Assert.Equal(new[] { "201" }, Orders());

            Ui.Sql("INSERT INTO ttask (group_order, task_order, task_name) VALUES (1, 104, '行情补录')");
            // Reloading through the group menu picks up the inserted 104 and also clears the name
            // filter.
            GroupMenu(1, "连接数据库");
            Assert.Equal(new[] { "102", "104", "201" }, Orders());

            SelectTask(201);
            // 全选 selects all three rows, whatever was selected before.
            Ui.Menu(manager, "tsmi_Click", "全选");
            Assert.Equal(3, list.SelectedItems.Count);

            // 任务信息 opens each selected task, and saving one refreshes its own row.
            SelectTask(102, 201);
            Ui.Menu(manager, "tsmi_Click", "任务信息");
            TaskDetail detail = Ui.Open<TaskDetail>();
            string order = detail.Controls.Find("txtTaskOrder", true)[0].Text;
            // With two rows selected, Open takes the last TaskDetail opened, which is not the
            // first selected row's task.
            Assert.NotEqual(list.SelectedItems[0].SubItems[2].Text, order);
            Ui.Set(detail, "txtTaskName", "新名称");
            Ui.Click(detail, "btnSave");
            // Saving updates the row whose order matches that form, not the first selected one.
            Assert.Equal("新名称", list.Items.Cast<ListViewItem>().Single(p => p.SubItems[2].Text == order).SubItems[3].Text);
        }

        [Fact]
        public void InvalidInputShowsTheMessageAndKeepsTheFormOpen()
        {
            GroupMenu(1, "新增任务");
            TaskDetail detail = Ui.Open<TaskDetail>();
            Ui.Set(detail, "txtTaskOrder", "abc");
            // The bad order raises one message box starting with 保存异常:, and the form stays open.
            Assert.StartsWith("保存异常:", Ui.Dialogs(() => Ui.Click(detail, "btnSave")).Single());
            Assert.True(detail.Visible);
            // No row with order 0 was written for group 1.
            Assert.Equal(0L, Ui.Count("ttask WHERE group_order = 1 AND task_order = 0"));

            // Each pair is a bad start time for row 1, column 1, and the message it should
            // produce.
            foreach (var cell in new[] { new[] { "", "1行1列时间不能为空!" }, new[] { "93a000", "1行1列时间输入有误!" }, new[] { "250000", "1行1列时间格式有误!" } })
            {
                string[] messages = null;
                Ui.Dialogs(() => Ui.Click(detail, "btnScheduleConfig"), policy =>
                {
                    Ui.Set(policy, "cmbRunPolicy", "连续执行");
                    Ui.Get<DataGridView>(policy, "dgvDateTimeRange").Rows.Add(cell[0], "150000");
                    // A nested Dialogs inside the policy action records the message boxes btnSure
                    // raises while the policy dialog is still shown.
                    messages = Ui.Dialogs(() => Ui.Click(policy, "btnSure")).ToArray();
                    Assert.True(policy.Visible);
                    policy.Close();
                });
                // Exactly one message appears, and it is the expected one.
                Assert.Equal(new[] { cell[1] }, messages);
            }
        }
    }
}
