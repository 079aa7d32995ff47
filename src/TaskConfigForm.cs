/*
 * Loads the current user's task groups and tasks from the server, shows the groups as children of
 * one root node in the tree and the tasks as rows in the detail list. The caches taskGroupList and
 * taskList mirror what is shown, and a task is identified by its group order plus its task order.
 * Add, edit and delete actions open detail forms or call the server, then update the caches, the
 * tree or rows, and write an operator record. Refreshing one task row raises
 * UpdateSchedulerTaskPolicy, and saving a group edit raises UpdateSchedulerTaskGroupPolicy.
 * Context menus are rebuilt on each right-click and dispatch on the clicked item's text.
 */
using BraveTra.Common;
using BraveTra.Common.Communication;
using BraveTra.Common.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BraveTra.Mgr
{
    public partial class TaskConfigForm : Form
    {
        /// <summary>
        /// Raised by UpdateTask(TaskConfig) each time a single task row is added or refreshed,
        /// including after an add or an edit is saved; the task is passed as sender with empty
        /// EventArgs.
        /// </summary>
        public EventHandler UpdateSchedulerTaskPolicy;
        /// <summary>
        /// Raised when a group edit is saved, with the edited TaskGroup as sender.
        /// </summary>
        public EventHandler UpdateSchedulerTaskGroupPolicy;

        /// <summary>
        /// Rows selected at the last list double-click or right-click; it is filled together with
        /// currTaskList.
        /// </summary>
        List<ListViewItem> currListViewItemList;
        /// <summary>
        /// Tasks resolved from the selected rows through ListViewItemToTask. The list context
        /// menu's delete and configure entries act on this snapshot, taken at the right-click, not
        /// on the selection at the moment the item is clicked. The toolbar edit and delete buttons
        /// also overwrite it.
        /// </summary>
        List<TaskConfig> currTaskList;

        /// <summary>
        /// Group cache filled by LoadData; the tree's group nodes are built from its items.
        /// </summary>
        List<TaskGroup> taskGroupList = new List<TaskGroup>();
        /// <summary>
        /// Task cache. LoadOneGroupTask and LoadAllGroupTask replace it wholesale; adds, edits and
        /// deletes keep it in step with the rows.
        /// </summary>
        List<TaskConfig> taskList = new List<TaskConfig>();

        /// <summary>
        /// Delegate types used with Invoke to run the UpdateTask overloads and DeleteViewItem on
        /// the UI thread.
        /// </summary>
        private delegate void UpdateTaskAction(List<TaskConfig> taskList);
        private delegate void UpdateOneTaskAction(TaskConfig task);

        public TaskConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first server fetch happens here, once the form loads.
        /// </summary>
        private void TaskConfigForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Fetches the groups using Util.User parsed as an int, with 0 as the second argument,
        /// rebuilds the tree, then fetches all tasks. It serves both the Load event and the refresh
        /// button. Rows are merged rather than cleared, so rows already shown stay unless a later
        /// path removes them.
        /// </summary>
        private void LoadData()
        {
            taskGroupList = CallServerService.LoadTaskGroup(int.Parse(Util.User), 0);

            ShowTaskGroupList();

            LoadAllGroupTask();
        }

        /// <summary>
        /// Runs the action on the UI thread; Invoke blocks the caller until the action finishes.
        /// </summary>
        public void InvokeAction(Action action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// 根据taskGroupOrder和taskOrder查找taskList任务实体
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public TaskConfig GetTaskFromList(TaskConfig task)
        {
            if (taskList != null)
            {
                // Matches on both group order and task order, and returns the first match in list
                // order. The method returns null when there is no match or when taskList is null.
                var tasks = taskList.Where(p => p.TaskGroupOrder == task.TaskGroupOrder && p.Order == task.Order).ToList();
                if (tasks.Count > 0)
                {
                    return tasks[0];
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据taskOrder查找taskList任务实体
        /// </summary>
        /// <param name="taskOrder"></param>
        /// <returns></returns>
        public TaskConfig GetTaskFromList(int taskOrder)
        {
            if (taskList != null)
            {
                // Matches on task order only. When two groups each have a task with the same
                // Order, the first one in list order is returned.
                var tasks = taskList.Where(p => p.Order == taskOrder).ToList();
                if (tasks.Count > 0)
                {
                    return tasks[0];
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        #region MenuStrip事件

        /// <summary>
        /// Unlike LoadData, this clears both caches, the tree and the list rows before reloading,
        /// so no stale row survives. It also sets the operation type to ConnectService first.
        /// </summary>
        private void 连接数据库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.UserOperationType = UserOperationType.ConnectService;
            //重载数据
            if (taskGroupList != null) taskGroupList.Clear();
            treeViewGroup.Nodes.Clear();
            taskGroupList = CallServerService.LoadTaskGroup(int.Parse(Util.User), 0);
            ShowTaskGroupList();
            if (taskList != null) taskList.Clear();
            listViewTask.Items.Clear();
            LoadAllGroupTask();
        }

        private void 查询任务记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new non-modal window.
            new TaskRunRecord().Show();
        }

        private void 查询操作记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new OperationRecord().Show();
        }

        #endregion

        #region LoadMethod

        /// <summary>
        /// Replaces taskList with only this group's tasks, then merges them into the rows.
        /// </summary>
        private void LoadOneGroupTask(TaskGroup group)
        {

            taskList = CallServerService.LoadTask(int.Parse(Util.User), group.GroupOrder);

            UpdateTaskShow(taskList);
        }

        private void LoadAllGroupTask()
        {
            // Passes 0 where LoadOneGroupTask passes a group order.
            taskList = CallServerService.LoadTask(int.Parse(Util.User), 0);

            UpdateTaskShow(taskList);
        }

        /// <summary>
        /// Builds a TaskAllStatus packet with an empty string payload and sends its bytes through
        /// the given client.
        /// </summary>
        private void RequestAllTaskInfo(HSClient client)
        {
            TaskStatusDataPacker data = new TaskStatusDataPacker(ReportTaskStatusType.TaskAllStatus, "");
            client.Send(data.ToBytes());
        }

        #endregion

        #region TaskGroupTreeView 方法

        /// <summary>
        /// The plain root node "任务组" replaces the designer's root node. Other methods find the root
        /// by this exact text. Each group becomes a TreeNodeEx child under the root.
        /// </summary>
        private void ShowTaskGroupList()
        {
            treeViewGroup.Nodes.Clear();
            treeViewGroup.Nodes.Add("任务组");
            foreach (var item in taskGroupList)
            {
                AddGroupTreeViewNode(item);
            }
            treeViewGroup.ExpandAll();
        }

        /// <summary>
        /// Scans the top-level nodes for the root text; if several match, the last one wins. If
        /// none matches, as on an empty tree, the root is created. TaskGroup is assigned before
        /// ConfigShow is called on the new node.
        /// </summary>
        private void AddGroupTreeViewNode(TaskGroup group)
        {
            bool isExist = false;
            TreeNode existRootNode = null;
            foreach (TreeNode tn in treeViewGroup.Nodes)
            {
                if (tn.Text == "任务组")
                {
                    isExist = true;
                    existRootNode = tn;
                }
            }
            if (!isExist)
                existRootNode = treeViewGroup.Nodes.Add("任务组");
            TreeNodeEx tNode = new TreeNodeEx();
            tNode.IsConnected = false;
            tNode.TaskGroup = group;
            tNode.ConfigShow();
            existRootNode.Nodes.Add(tNode);
        }

        /// <summary>
        /// Looks only at Nodes[0], and only at its TreeNodeEx children. It returns null on an empty
        /// tree, when the first node is not the root, or when no group order matches.
        /// </summary>
        private TreeNodeEx GetGroupTreeNodeEx(int groupOrder)
        {
            if (treeViewGroup.Nodes.Count > 0 && treeViewGroup.Nodes[0].Text == "任务组")
            {
                TreeNode existRootNode = treeViewGroup.Nodes[0];
                foreach (TreeNode tn in existRootNode.Nodes)
                {
                    if (tn is TreeNodeEx)
                    {
                        if ((tn as TreeNodeEx).TaskGroup.GroupOrder == groupOrder)
                        {
                            return tn as TreeNodeEx;
                        }
                    }
                }
            }
            return null;
        }

        private void DeleteGroupTreeViewNode(int groupOrder)
        {
            TreeNode treeNode = GetGroupTreeNodeEx(groupOrder);

            if (treeNode == null) return;
            treeNode.Remove();
            // Forces a repaint after the node is removed.
            treeViewGroup.Invalidate();
        }

        #endregion

        #region TaskConfig相关方法

        #region TreeViewEx事件

        private void treeViewGroup_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click does not change SelectedNode, so the node under the pointer is
                // selected first, and the menu's handlers, which read SelectedNode, act on it. The
                // root is a plain TreeNode, so it falls to the else branch. There, adding a group
                // is offered only while no groups are loaded.
                TreeView treeView = sender as TreeView;
                treeView.SelectedNode = treeView.GetNodeAt(e.Location) ?? treeView.SelectedNode;
                TreeNode node = treeView.SelectedNode;
                if (node is TreeNodeEx)
                {
                    ContextMenuStrip contextMenu = new ContextMenuStrip();
                    // All four items share tsmiTaskGroup_Click, which switches on the item text.
                    // The texts here must stay identical to its case labels.
                    TreeViewGroupAddMenu(contextMenu, "新增任务组", tsmiTaskGroup_Click);
                    TreeViewGroupAddMenu(contextMenu, "新增任务", tsmiTaskGroup_Click);
                    TreeViewGroupAddMenu(contextMenu, "删除任务组", tsmiTaskGroup_Click);
                    TreeViewGroupAddMenu(contextMenu, "配置任务组", tsmiTaskGroup_Click);
                    treeViewGroup.ContextMenuStrip = contextMenu;
                }
                else
                {
                    if (taskGroupList == null || taskGroupList.Count == 0)
                    {
                        ContextMenuStrip contextMenu = new ContextMenuStrip();
                        TreeViewGroupAddMenu(contextMenu, "新增任务组", tsmiTaskGroup_Click);
                        treeViewGroup.ContextMenuStrip = contextMenu;
                    }
                    else
                    {
                        treeViewGroup.ContextMenuStrip = null;
                    }

                }
            }
        }

        /// <summary>
        /// Creates a menu item with the given text, appends it to the strip and subscribes the
        /// handler to its Click.
        /// </summary>
        private void TreeViewGroupAddMenu(ContextMenuStrip contextMenuStrip, string menuName, EventHandler eventHandler)
        {
            ToolStripMenuItem mi1 = new ToolStripMenuItem(menuName);
            contextMenuStrip.Items.Add(mi1);
            mi1.Click += eventHandler;
        }

        /// <summary>
        /// EditTaskGroup acts only when the selected node is a TreeNodeEx, so double-clicking the
        /// root does nothing.
        /// </summary>
        private void treeViewGroup_DoubleClick(object sender, EventArgs e)
        {
            EditTaskGroup();
        }

        /// <summary>
        /// On a group node, "新增任务组" ignores that node and adds a top-level group. On the root, only
        /// "新增任务组" is handled. Any exception is shown in a message box.
        /// </summary>
        private void tsmiTaskGroup_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = treeViewGroup.SelectedNode;
                if (node is TreeNodeEx)
                {
                    TreeNodeEx treeNode = node as TreeNodeEx;
                    switch ((sender as ToolStripMenuItem).Text)
                    {
                        case "新增任务组":
                            AddTaskGroup();
                            break;
                        case "新增任务":
                            AddTask(treeNode.TaskGroup);
                            break;
                        case "删除任务组":
                            DeleteTaskGroup(treeNode.TaskGroup);
                            break;
                        case "配置任务组":
                            EditTaskGroup();
                            break;
                    }
                }
                else
                {
                    if ((sender as ToolStripMenuItem).Text == "新增任务组")
                    {
                        AddTaskGroup();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "提示");
            }
        }

        #endregion

        /// <summary>
        /// The empty TaskGroup is filled by the detail form in Create mode. Show is non-modal, so
        /// this method returns at once. The save handler runs later and adds that same instance to
        /// the cache and the tree, then logs a record with task order 0 and an empty task name. If
        /// the form is never saved, nothing changes.
        /// </summary>
        private void AddTaskGroup()
        {
            TaskGroup taskGroup = new TaskGroup();

            TaskGroupDetail detail = new TaskGroupDetail(taskGroup, ObjectOperation.Create);
            detail.SaveEventHandler += (obj, args) =>
            {
                taskGroupList.Add(taskGroup);
                AddGroupTreeViewNode(taskGroup);

                CallServerService.AddOperatorOptionRecord(int.Parse(Util.User), taskGroup.GroupOrder, 0, taskGroup.GroupName, "", Utility.ComputerIpAddress, Utility.ComputerName, "新增任务组");
            };
            detail.Show();
        }

        /// <summary>
        /// Save first adds the new task to taskList, creating the list if it is null. UpdateTask
        /// then adds its row and raises UpdateSchedulerTaskPolicy. The group is handed to the form
        /// through its TaskGroup property.
        /// </summary>
        private void AddTask(TaskGroup taskGroup)
        {
            TaskConfig taskConfig = new TaskConfig();

            TaskDetail detail = new TaskDetail(taskConfig, ObjectOperation.Create);
            detail.TaskGroup = taskGroup;
            detail.SaveEventHandler += (obj, args) =>
            {
                if (taskList == null)
                    taskList = new List<TaskConfig>();
                taskList.Add(taskConfig);

                UpdateTask(taskConfig);

                CallServerService.AddOperatorOptionRecord(int.Parse(Util.User), taskConfig.TaskGroupOrder, taskConfig.Order, taskConfig.TaskGroupName, taskConfig.TaskName, Utility.ComputerIpAddress, Utility.ComputerName, "新增任务");
            };
            detail.Show();
        }

        /// <summary>
        /// Called from the tree menu and from the toolbar with the selected node's group. Choosing
        /// Cancel leaves everything unchanged.
        /// </summary>
        public void DeleteTaskGroup(TaskGroup taskGroup)
        {
            string msg = string.Format("确定删除任务组(ID:{0} Name:{1})吗?", taskGroup.GroupOrder, taskGroup.GroupName);

            if (MessageBox.Show(msg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The tree, list, caches and operator log change only when the server reports the
                // delete succeeded. Task rows are removed before the group node, while the group
                // order is still at hand.
                bool deleted = CallServerService.DeleteTaskGroup(taskGroup);

                if (deleted)
                {
                    // DeleteTaskGroupViewItem reads taskList, so it has to run before the group's
                    // tasks are removed from taskList below.
                    DeleteTaskGroupViewItem(taskGroup.GroupOrder);
                    DeleteGroupTreeViewNode(taskGroup.GroupOrder);
                    taskGroupList.Remove(taskGroup);
                    if (taskList != null)
                        taskList.RemoveAll(p => p.TaskGroupOrder == taskGroup.GroupOrder);

                    CallServerService.AddOperatorOptionRecord(int.Parse(Util.User), taskGroup.GroupOrder, 0, taskGroup.GroupName, "", Utility.ComputerIpAddress, Utility.ComputerName, "删除任务组");
                }
            }
        }

        /// <summary>
        /// Edits the TaskGroup held by the selected node in place. On save, ConfigShow refreshes
        /// the node before the group event is raised. Nothing happens unless a TreeNodeEx is
        /// selected.
        /// </summary>
        public void EditTaskGroup()
        {
            TaskGroupDetail detail = null;

            TreeNode node = treeViewGroup.SelectedNode;
            if (node is TreeNodeEx)
            {
                TreeNodeEx treeNode = node as TreeNodeEx;
                detail = new TaskGroupDetail(treeNode.TaskGroup, ObjectOperation.Edit);
                detail.SaveEventHandler += (obj, args) =>
                {
                    treeNode.ConfigShow();

                    //保存配置后需要通知在线Influx进行动态调度变更
                    if (UpdateSchedulerTaskGroupPolicy != null)
                    {
                        UpdateSchedulerTaskGroupPolicy(treeNode.TaskGroup, new EventArgs());
                    }
                };
                detail.Show();
            }
        }

        /// <summary>
        /// Requires a first node whose children are all TreeNodeEx: the typed foreach casts each
        /// child, and Nodes[0] must exist. GetGroupTreeNodeEx, by contrast, checks the root's text
        /// and each child's type.
        /// </summary>
        private TreeNodeEx GetTaskGroupTreeNode(int groupOrder)
        {
            foreach (TreeNodeEx item in treeViewGroup.Nodes[0].Nodes)
            {
                if (item.TaskGroup.GroupOrder == groupOrder)
                    return item;
            }

            return null;
        }

        #region ListViewEx事件

        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke.
        /// </summary>
        private void ShowMsg(object msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object>(ShowMsg), new object[] { msg });
            }
            else
            {
            }
        }

        /// <summary>
        /// 更新界面任务显示
        /// </summary>
        /// <param name="newTaskList"></param>
        private void UpdateTaskShow(List<TaskConfig> newTaskList)
        {
            // Merges the incoming tasks into the cache. A null cache adopts the incoming list
            // itself. Otherwise, each incoming task is matched on group order plus order, then
            // either appended or copied into the cached object through Util.UpdateTask. Example:
            // with a cache holding (1,3), incoming (1,3) and (2,3) update the cached (1,3) and
            // append (2,3).
            if (taskList == null)
            {
                taskList = newTaskList;
            }
            else
            {
                foreach (var tsk in newTaskList)
                {
                    TaskConfig item = GetTaskFromList(tsk);
                    if (item == null)
                    {
                        taskList.Add(tsk);
                    }
                    else
                    {
                        Util.UpdateTask(item, tsk);
                    }
                }
            }

            // Rows must be touched on the UI thread; Invoke blocks the calling thread until they
            // are updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateTaskAction(this.UpdateTask), newTaskList);
            }
            else
            {
                UpdateTask(newTaskList);
            }

        }

        /// <summary>
        /// Single-task form of the merge above. The row update it ends with also logs the task and
        /// raises UpdateSchedulerTaskPolicy.
        /// </summary>
        private void UpdateTaskShow(TaskConfig newTask)
        {
            if (taskList == null)
            {
                taskList = new List<TaskConfig>();
                taskList.Add(newTask);
            }
            else
            {
                TaskConfig item = GetTaskFromList(newTask);
                if (item == null)
                {
                    taskList.Add(newTask);
                }
                else
                {
                    Util.UpdateTask(item, newTask);
                }
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateOneTaskAction(this.UpdateTask), newTask);
            }
            else
            {
                UpdateTask(newTask);
            }
        }

        /// <summary>
        /// The parameter shadows the taskList field. Rows are matched on group order plus order and
        /// are only added or updated, never removed. The view settings are applied again on each
        /// call.
        /// </summary>
        private void UpdateTask(List<TaskConfig> taskList)
        {
            listViewTask.View = View.Details;
            listViewTask.FullRowSelect = true;
            listViewTask.GridLines = true;
            foreach (TaskConfig item in taskList)
            {
                ListViewItem lvi = FindViewItem(listViewTask, item.TaskGroupOrder, item.Order);
                if (lvi == null)
                {
                    lvi = CreateViewItem(item);
                    listViewTask.Items.Add(lvi);
                }
                else
                {
                    UpdateViewItem(lvi, item);
                }
            }
        }

        private void UpdateTask(TaskConfig task)
        {
            // Logs the task order, name, run-status description and progress at Info level under
            // Util.User.
            string text = string.Format("任务(ID:{0} Name:{1} 状态:{2} 进度:{3}) ", task.Order, task.TaskName, task.TaskRunStatus.EnumToDesc(), task.TaskRunProcess);
            Log.MgrWriteLog(LogLevel.Info, Util.User, "更新任务显示", text);

            listViewTask.View = View.Details;
            listViewTask.FullRowSelect = true;
            listViewTask.GridLines = true;

            ListViewItem lvi = FindViewItem(listViewTask, task.TaskGroupOrder, task.Order);

            if (lvi == null)
            {
                lvi = CreateViewItem(task);
                listViewTask.Items.Add(lvi);
            }
            else
            {
                UpdateViewItem(lvi, task);
            }

            //保存配置后需要通知在线Influx进行动态调度变更
            if (UpdateSchedulerTaskPolicy != null)
            {
                UpdateSchedulerTaskPolicy(task, new EventArgs());
            }
        }

        /// <summary>
        /// Compares column 0 as text with the group order, and column 2 parsed as an int with the
        /// task order; the first match wins. Example: a row "2","A","15" matches (2,15). Column 2
        /// must hold a number, as CreateViewItem and UpdateViewItem write it, or int.Parse throws.
        /// </summary>
        private ListViewItem FindViewItem(ListView lst, int taskGroupOrder, int order)
        {
            foreach (ListViewItem item in lst.Items)
            {
                if (item.SubItems[0].Text == taskGroupOrder.ToString() && int.Parse(item.SubItems[2].Text) == order)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The column order, 0 group order, 1 group name, 2 order, 3 name, 4 enabled text, 5 dll
        /// name, matches the designer's headers. FindViewItem, UpdateViewItem and
        /// ListViewItemToTask read columns by these indexes.
        /// </summary>
        private ListViewItem CreateViewItem(TaskConfig task)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = task.TaskGroupOrder.ToString();
            lvi.SubItems.Add(task.TaskGroupName);
            lvi.SubItems.Add(task.Order.ToString());
            lvi.SubItems.Add(task.TaskName);
            lvi.SubItems.Add(task.Enabled ? "启用" : "禁用");
            lvi.SubItems.Add(task.TaskDllName);

            return lvi;
        }

        /// <summary>
        /// Removes the first row matching group order plus order. The break is required because
        /// Items is modified inside the foreach. Exceptions are caught and ignored.
        /// </summary>
        private void DeleteViewItem(TaskConfig task)
        {
            try
            {
                foreach (ListViewItem item in listViewTask.Items)
                {
                    if (item.SubItems[0].Text == task.TaskGroupOrder.ToString() && int.Parse(item.SubItems[2].Text) == task.Order)
                    {
                        listViewTask.Items.Remove(item);
                        break;
                    }
                }
                listViewTask.Invalidate();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Walks taskList, not the rows, and removes the row of each task in the group. When called
        /// off the UI thread, each removal is marshalled separately.
        /// </summary>
        private void DeleteTaskGroupViewItem(int taskGroupOrder)
        {
            if (taskList == null) return;

            foreach (var task in taskList)
            {
                if (task.TaskGroupOrder == taskGroupOrder)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateOneTaskAction(this.DeleteViewItem), task);
                    }
                    else
                    {
                        DeleteViewItem(task);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites all six columns, including the two key columns. Exceptions are caught and
        /// ignored.
        /// </summary>
        private void UpdateViewItem(ListViewItem lvi, TaskConfig task)
        {
            try
            {
                lvi.SubItems[0].Text = task.TaskGroupOrder.ToString();
                lvi.SubItems[1].Text = task.TaskGroupName;
                lvi.SubItems[2].Text = task.Order.ToString();
                lvi.SubItems[3].Text = task.TaskName;
                lvi.SubItems[4].Text = task.Enabled ? "启用" : "禁用";
                lvi.SubItems[5].Text = task.TaskDllName;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Rebuilds a TaskConfig from the row text, but returns the cached instance with the same
        /// group order and order when one exists. Edits to the result then change the cache entry.
        /// Enabled is true only when column 4 reads "启用".
        /// </summary>
        private TaskConfig ListViewItemToTask(ListViewItem lvi)
        {
            TaskConfig task = new TaskConfig();
            task.TaskGroupOrder = int.Parse(lvi.SubItems[0].Text);
            task.TaskGroupName = lvi.SubItems[1].Text;
            task.Order = int.Parse(lvi.SubItems[2].Text);
            task.TaskName = lvi.SubItems[3].Text;
            task.Enabled = lvi.SubItems[4].Text == "启用";
            task.TaskDllName = lvi.SubItems[5].Text;
            var tmpTask = GetTaskFromList(task);
            if (tmpTask != null)
                return tmpTask;
            return task;
        }

        #endregion

        #region TaskView ContextMenu相关

        /// <summary>
        /// On right-button up, an empty list or a click outside any row gets a menu offering only
        /// "查询". Over a row, the list's menu is cleared.
        /// </summary>
        private void listViewTask_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView lsvTaskMgr = sender as ListView;
                ListViewItem lvi = lsvTaskMgr.GetItemAt(e.X, e.Y);

                if (lsvTaskMgr.Items.Count == 0 || lvi == null)
                {
                    ContextMenuStrip contextMenu = new ContextMenuStrip();
                    ToolStripMenuItem mi1 = new ToolStripMenuItem("查询");
                    contextMenu.Items.Add(mi1);
                    mi1.Click += tsmi_Click;

                    lsvTaskMgr.ContextMenuStrip = contextMenu;
                }
                else
                {
                    lsvTaskMgr.ContextMenuStrip = null;
                }
            }

        }

        /// <summary>
        /// Snapshots the selection and opens an edit form for it. When more than one row is
        /// selected, it returns without editing.
        /// </summary>
        private void listViewTask_DoubleClick(object sender, EventArgs e)
        {
            ListView lsvTaskMgr = sender as ListView;
            currListViewItemList = new List<ListViewItem>();
            currTaskList = new List<TaskConfig>();
            foreach (ListViewItem item in lsvTaskMgr.SelectedItems)
            {
                currListViewItemList.Add(item);
            }
            foreach (ListViewItem item in lsvTaskMgr.SelectedItems)
            {
                currTaskList.Add(ListViewItemToTask(item));
            }

            if (currTaskList.Count > 1) return;

            EditTask(currTaskList[0]);
        }

        /// <summary>
        /// On a right-click, snapshots the selection into currTaskList and builds a four-item menu.
        /// The list's own ContextMenuStrip is cleared, and the menu is shown directly at the click
        /// point, relative to listViewTask.
        /// </summary>
        private void lsvTaskMgr_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView lsvTaskMgr = sender as ListView;
                currListViewItemList = new List<ListViewItem>();
                currTaskList = new List<TaskConfig>();
                foreach (ListViewItem item in lsvTaskMgr.SelectedItems)
                {
                    currListViewItemList.Add(item);
                }
                foreach (ListViewItem item in lsvTaskMgr.SelectedItems)
                {
                    currTaskList.Add(ListViewItemToTask(item));
                }

                ContextMenuStrip contextMenu = new ContextMenuStrip();
                TaskListViewAddMenu(contextMenu, "查询", tsmi_Click);
                TaskListViewAddMenu(contextMenu, "全选", tsmi_Click);
                TaskListViewAddMenu(contextMenu, "删除任务", tsmi_Click);
                TaskListViewAddMenu(contextMenu, "配置任务", tsmi_Click);

                lsvTaskMgr.ContextMenuStrip = null;
                contextMenu.Show(listViewTask, e.Location);
            }
        }

        /// <summary>
        /// Creates a menu item with the given text, appends it to the strip and subscribes the
        /// handler to its Click.
        /// </summary>
        private void TaskListViewAddMenu(ContextMenuStrip contextMenuStrip, string menuName, EventHandler eventHandler)
        {
            ToolStripMenuItem mi1 = new ToolStripMenuItem(menuName);
            contextMenuStrip.Items.Add(mi1);
            mi1.Click += eventHandler;
        }

        /// <summary>
        /// "查询" opens FilterShowForm modally with the task cache, and FilterTaskShow receives its
        /// result. "全选" selects every row without refreshing currTaskList. Delete asks for
        /// confirmation once per task, and configure opens one edit form per task.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            try
            {
                switch ((sender as ToolStripMenuItem).Text)
                {
                    case "查询":
                        FilterShowForm detail = new FilterShowForm(taskList);
                        detail.filterTaskShowHandler = new FilterShowForm.FilterTaskShowHandler(FilterTaskShow);
                        detail.ShowDialog();
                        break;
                    case "全选":
                        foreach (ListViewItem item in listViewTask.Items)
                        {
                            item.Selected = true;
                        }
                        break;
                    case "删除任务":
                        foreach (var task in currTaskList)
                        {
                            DeleteTask(task);
                        }
                        break;
                    case "配置任务":
                        foreach (var task in currTaskList)
                        {
                            EditTask(task);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// After confirmation, the server deletes the task. Only on success are the row and every
        /// cached task with the same group order and order removed, and a record logged.
        /// </summary>
        public void DeleteTask(TaskConfig currTask)
        {
            string msg = string.Format("确定删除任务(ID:{0} Name:{1})吗?", currTask.Order, currTask.TaskName);

            if (MessageBox.Show(msg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                bool deleted = CallServerService.DeleteTask(currTask);

                if (deleted)
                {
                    DeleteViewItem(currTask);
                    taskList.RemoveAll(p => p.TaskGroupOrder == currTask.TaskGroupOrder && p.Order == currTask.Order);

                    CallServerService.AddOperatorOptionRecord(int.Parse(Util.User), currTask.TaskGroupOrder, currTask.Order, currTask.TaskGroupName, currTask.TaskName, Utility.ComputerIpAddress, Utility.ComputerName, "删除任务");
                }
            }
        }

        /// <summary>
        /// The form edits the given instance in place; this is usually the cached one from
        /// ListViewItemToTask. Show is non-modal; on save, UpdateTask refreshes the row and raises
        /// UpdateSchedulerTaskPolicy.
        /// </summary>
        public void EditTask(TaskConfig currTask)
        {
            TaskDetail detail = new TaskDetail(currTask, ObjectOperation.Edit);
            detail.SaveEventHandler += (x, y) =>
            {
                UpdateTask(currTask);
            };
            detail.Show();
        }

        /// <summary>
        /// Clears every row and then shows only the filtered tasks. The task cache itself is not
        /// changed.
        /// </summary>
        private void FilterTaskShow(List<TaskConfig> taskList)
        {
            listViewTask.Items.Clear();
            UpdateTask(taskList);
        }

        #endregion

        #endregion

        #region 组权限分配

        /// <summary>
        /// The server is asked whether Util.User is a super user. Only then does the permission
        /// window open; otherwise a message names the user.
        /// </summary>
        private void tsbAddUserPerm_Click(object sender, EventArgs e)
        {
            try
            {
                //userCode是否超级管理员
                bool superUser = CallServerService.isSuperUser(Util.User);
                if (superUser)
                    new TaskGroupPermission().Show();
                else
                    MessageBox.Show(string.Format("{0}不是超级管理员,没有分配任务组权限!", Util.User));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region ToolStrip事件

        /// <summary>
        /// Toolbar handlers in this region show any exception in a message box, except the refresh
        /// button.
        /// </summary>
        private void tsbAddTaskGroup_Click(object sender, EventArgs e)
        {
            try
            {
                AddTaskGroup();
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        private void tsbEditTaskGroup_Click(object sender, EventArgs e)
        {
            try
            {
                EditTaskGroup();
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// Acts only when a group node is selected; with the root or nothing selected, it does
        /// nothing.
        /// </summary>
        private void tsbDelTaskGroup_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = treeViewGroup.SelectedNode;
                if (node is TreeNodeEx)
                {
                    TreeNodeEx treeNode = node as TreeNodeEx;
                    DeleteTaskGroup(treeNode.TaskGroup);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// The new task goes into the selected group; with no group node selected, nothing happens.
        /// </summary>
        private void tsbAddTask_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = treeViewGroup.SelectedNode;
                if (node is TreeNodeEx)
                {
                    TreeNodeEx treeNode = node as TreeNodeEx;
                    AddTask(treeNode.TaskGroup);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// Replaces currTaskList with the current selection and edits only when exactly one row is
        /// selected.
        /// </summary>
        private void tsbEditTask_Click(object sender, EventArgs e)
        {
            try
            {
                currTaskList = new List<TaskConfig>();
                foreach (ListViewItem item in listViewTask.SelectedItems)
                {
                    currTaskList.Add(ListViewItemToTask(item));
                }

                if (currTaskList.Count != 1) return;

                EditTask(currTaskList[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// Deletes only when exactly one row is selected, after the confirmation in DeleteTask.
        /// </summary>
        private void tsbDelTask_Click(object sender, EventArgs e)
        {
            try
            {
                currTaskList = new List<TaskConfig>();
                foreach (ListViewItem item in listViewTask.SelectedItems)
                {
                    currTaskList.Add(ListViewItemToTask(item));
                }

                if (currTaskList.Count != 1) return;

                DeleteTask(currTaskList[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// The refresh button rebuilds the tree and merges freshly loaded tasks into the rows
        /// through LoadData.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        #endregion
    }
}
