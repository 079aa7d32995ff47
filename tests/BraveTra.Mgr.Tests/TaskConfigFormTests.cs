/*
 * Tests for the TaskConfigForm window, which opens from the main window's 配置任务 menu item. The
 * constructor resets the database, opens the form and keeps its group tree and task list. The
 * tests press toolbar buttons and context-menu entries, then check the tree, the list and the
 * tables through Ui.Sql and Ui.Count. The helpers find groups by their GroupOrder and tasks by the
 * order in their third column, and Dispose closes every form before the next test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BraveTra.Mgr.Tests
{
    /// <summary>
    /// The configuration window 配置任务 (TaskConfigForm): its toolbar and its tree and list menus.
    /// </summary>
    public class TaskConfigFormTests : IDisposable
    {
        /// <summary>
        /// The last TaskConfigForm open after the constructor's menu click, and its tree and list
        /// found through their designer fields.
        /// </summary>
        private readonly TaskConfigForm form;
        private readonly TreeView tree;
        private readonly ListView list;

        public TaskConfigFormTests()
        {
            // Runs before any form is built, so each test starts from groups 1 and 2 and tasks
            // 101, 102 and 201.
            Ui.ResetDb();
            TaskManager manager = new TaskManager();
            manager.Show();
            Ui.Get<ToolStripMenuItem>(manager, "配置任务ToolStripMenuItem").PerformClick();
            form = Ui.Open<TaskConfigForm>();
            tree = Ui.Get<TreeView>(form, "treeViewGroup");
            list = Ui.Get<ListView>(form, "listViewTask");
        }

        public void Dispose()
        {
            // Disposes every open form, so no window carries over into the next test.
            Ui.CloseAll();
        }

        private void Toolbar(string button)
        {
            Ui.Get<ToolStripButton>(form, button).PerformClick();
        }

        private void SelectGroup(int order)
        {
            // Group nodes are the children of the single root node. Single throws if no group, or
            // more than one, has the order.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNodeEx>().Single(p => p.TaskGroup.GroupOrder == order);
        }

        private void SelectTasks(params int[] orders)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = orders.Contains(int.Parse(item.SubItems[2].Text));
        }

        private string[] Groups()
        {
            // Kept in tree order, so the assertions also check the order in which groups are
            // shown.
            return tree.Nodes[0].Nodes.Cast<TreeNode>().Select(p => p.Text).ToArray();
        }

        private string[] Orders()
        {
            // Sorted as strings; for three-digit orders this matches numeric order, e.g. "104"
            // before "201".
            return list.Items.Cast<ListViewItem>().Select(p => p.SubItems[2].Text).OrderBy(p => p).ToArray();
        }

        [Fact]
        public void ToolbarAddsConfiguresAndDeletesGroups()
        {
            Assert.Equal(new[] { "1-行情组", "2-清算组" }, Groups());
            Assert.Equal(new[] { "101", "102", "201" }, Orders());

            Toolbar("tsbAddTaskGroup");
            TaskGroupDetail detail = Ui.Open<TaskGroupDetail>();
            Ui.Set(detail, "txtGroupOrder", "3");
            Ui.Set(detail, "txtGroupName", "风控组");
            Ui.Set(detail, "txtSchedulerPort", "19103");
            Ui.Click(detail, "btnSave");
            Assert.Equal(new[] { "1-行情组", "2-清算组", "3-风控组" }, Groups());
            // Count puts "SELECT count(*) FROM" in front, so the argument is a table and a WHERE
            // clause.
            Assert.Equal(1L, Ui.Count("ttaskgroup WHERE group_order = 3 AND scheduler_port = 19103"));

            SelectGroup(3);
            Toolbar("tsbEditTaskGroup");
            detail = Ui.Open<TaskGroupDetail>();
            // Dialogs hands the first new visible form, the group settings dialog opened by
            // btnGroupConfig, to the lambda, which sets the option and confirms it.
            Ui.Dialogs(() => Ui.Click(detail, "btnGroupConfig"), config =>
            {
                Ui.Set(config, "cmbIsTaskRunFailRetry", "是");
                Ui.Click(config, "btnSure");
            });
            Ui.Set(detail, "txtGroupName", "风控二组");
            Ui.Click(detail, "btnSave");
            Assert.Equal("3-风控二组", Groups()[2]);
            // group_config is stored as JSON text, so one property is checked without depending on
            // the rest.
            Assert.Contains("\"IsTaskRunFailRetry\":true", (string)Ui.Sql("SELECT group_config FROM ttaskgroup WHERE group_order = 3"));

            SelectGroup(2);
            // Exactly one message box opens during the delete, and Dialogs answers it with OK.
            Assert.Single(Ui.Dialogs(() => Toolbar("tsbDelTaskGroup")));
            Assert.Equal(new[] { "1-行情组", "3-风控二组" }, Groups());
            Assert.Equal(new[] { "101", "102" }, Orders());
            Assert.Equal(0L, Ui.Count("ttaskgroup WHERE group_order = 2"));
            // Filtering the list by group 2 finds none of its tasks once the group is deleted.
            Ui.QueryGroup(form, list, "2");
            Assert.Empty(Orders());
        }

        [Fact]
        public void ToolbarAddsEditsDeletesTasksAndRefreshes()
        {
            // Group 2 is selected first, so the new task's form comes up with group order 2.
            SelectGroup(2);
            Toolbar("tsbAddTask");
            TaskDetail detail = Ui.Open<TaskDetail>();
            Assert.Equal("2", detail.Controls.Find("txtTaskGroupOrder", true)[0].Text);
            Ui.Set(detail, "txtTaskOrder", "202");
            Ui.Set(detail, "txtTaskName", "对账");
            Ui.Click(detail, "btnSave");
            Assert.Equal(new[] { "101", "102", "201", "202" }, Orders());
            Assert.Equal("对账", Ui.Sql("SELECT task_name FROM ttask WHERE group_order = 2 AND task_order = 202"));

            SelectTasks(202);
            Toolbar("tsbEditTask");
            detail = Ui.Open<TaskDetail>();
            Ui.Set(detail, "txtRemark", "每日");
            Ui.Click(detail, "btnSave");
            Assert.Equal("每日", Ui.Sql("SELECT remark FROM ttask WHERE task_order = 202"));

            SelectTasks(202);
            Ui.Dialogs(() => Toolbar("tsbDelTask"));
            Assert.Equal(new[] { "101", "102", "201" }, Orders());
            Assert.Equal(0L, Ui.Count("ttask WHERE task_order = 202"));

            // This row is written straight to the table, so it only appears once toolStripButton1
            // reloads the list.
            Ui.Sql("INSERT INTO ttask (group_order, task_order, task_name) VALUES (1, 104, '行情补录')");
            Toolbar("toolStripButton1");
            Assert.Equal(new[] { "101", "102", "104", "201" }, Orders());
        }

        [Fact]
        public void TreeAndListMenusDoTheirJobs()
        {
            // The menu acts on the right-clicked group, not the selected one.
            SelectGroup(2);
            // The point passed lies inside node 1's bounds, so the handler acts on group 1 even
            // though group 2 is selected.
            Ui.RightClick(form, "treeViewGroup_MouseClick", tree.Nodes[0].Nodes[0]);
            Assert.Equal(new[] { "新增任务组", "新增任务", "删除任务组", "配置任务组" },
                tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(p => p.Text));
            // Entries are picked by index: 3 is 配置任务组 and 1 is 新增任务, in the order asserted above.
            tree.ContextMenuStrip.Items[3].PerformClick();
            Assert.Equal("行情组", Ui.Open<TaskGroupDetail>().Controls.Find("txtGroupName", true)[0].Text);
            tree.ContextMenuStrip.Items[1].PerformClick();
            Assert.Equal("1", Ui.Open<TaskDetail>().Controls.Find("txtTaskGroupOrder", true)[0].Text);

            // Over the list's empty space only 查询 is offered.
            Ui.QueryGroup(form, list, "1");
            Assert.Equal(new[] { "101", "102" }, Orders());

            SelectTasks(102);
            // Right-clicks the list at (5, 5) with task 102 selected. Menu then calls tsmi_Click
            // with a new item that carries only the entry's text.
            Ui.RightClick(form, "lsvTaskMgr_MouseClick", list);
            Ui.Menu(form, "tsmi_Click", "配置任务");
            Assert.Equal("102", Ui.Open<TaskDetail>().Controls.Find("txtTaskOrder", true)[0].Text);

            Ui.Menu(form, "tsmi_Click", "全选");
            Assert.Equal(2, list.SelectedItems.Count);
            Ui.RightClick(form, "lsvTaskMgr_MouseClick", list);
            // Deleting both selected tasks raises two message boxes, and each is answered with OK.
            Assert.Equal(2, Ui.Dialogs(() => Ui.Menu(form, "tsmi_Click", "删除任务")).Count);
            Assert.Empty(Orders());
            Assert.Equal(0L, Ui.Count("ttask WHERE group_order = 1"));
        }
    }
}
