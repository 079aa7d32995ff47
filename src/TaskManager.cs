/*
 * Hosts the task monitor window: a tree of task groups, a list with one row per group order and
 * task order, and a message list that background threads write to. Task data comes either from
 * CallServerService in database mode or from one HSClient per group that talks to that group's
 * scheduler. Both paths merge into Util.TaskList before UpdateTask draws rows. Incoming packets
 * reach client_OnReceived, which dispatches by function id to handlers that set a group node's
 * connected flag, post text through ShowMsg, or merge task reports. Util.UserOperationType, set by
 * the two top menu items, decides whether menus offer create and delete and whether detail forms
 * open for Edit or Read.
 */
using BraveTra.Common;
using BraveTra.Common.Communication;
using BraveTra.Common.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using System.Net;

namespace BraveTra.Mgr
{
    public partial class TaskManager : Form
    {
        /// <summary>
        /// Open scheduler connections, keyed by the boxed GroupOrder int; each client's id is the
        /// same number as text. The map stays null until the first 连接调度器 click or the first
        /// successful ConnectScheduler. Because the keys are boxed ints, Remove(group.GroupOrder)
        /// matches by value, and Add throws when a group already has an entry.
        /// </summary>
        private Dictionary<object, HSClient> hsClientList;

        /// <summary>
        /// The rows selected at the last right-click or double-click on the list, in the same order
        /// as currTaskList.
        /// </summary>
        private List<ListViewItem> currListViewItemList;
        /// <summary>
        /// The tasks behind the rows selected at the last right-click or double-click. tsmi_Click
        /// acts on this list, not on the current selection. Entries are the cached Util.TaskList
        /// objects wherever ListViewItemToTask finds one, so changes made through them reach the
        /// cache. The field is null until the first such click.
        /// </summary>
        private List<TaskConfig> currTaskList;

        public TaskManager()
        {
            // The constructor only builds the controls and wires their events. The tree is filled
            // in TaskManager_Load, and tasks arrive later through the top menu items.
            InitializeComponent();
        }

        private void TaskManager_Load(object sender, EventArgs e)
        {
            // Util.TaskGroupList must already hold a list here, because ShowTaskGroupList
            // enumerates it without a null check. An empty list leaves just the root node.
            ShowTaskGroupList();
        }

        /// <summary>
        /// Runs the action on the UI thread. Control.Invoke is synchronous, so a socket thread that
        /// calls this waits until the action has finished.
        /// </summary>
        public void InvokeAction(Action action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        #region 获取当前连接Client列表
        /// <summary>
        /// Scans every entry and compares the key's text parsed as an int, so a key stored as boxed
        /// 3 matches groupOrder 3, and the first match wins. Returns null when the map was never
        /// created or holds no client for that group. DisConnectScheduler then returns, and
        /// tsmi_Click skips that task.
        /// </summary>
        private HSClient GetTaskGroupClient(int groupOrder)
        {
            if (hsClientList == null)
                return null;

            List<KeyValuePair<object, HSClient>> lst = hsClientList
                .Where(p => int.Parse(p.Key.ToString()) == groupOrder).ToList();

            if (lst.Count > 0)
                return lst[0].Value;

            return null;
        }
        #endregion

        #region 菜单响应
        private void 连接数据库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mode set here decides what the menus and detail forms allow. ConnectService
            // opens groups and tasks for Create and Edit and offers deletes. ConnectScheduler opens
            // them with Read only.
            Util.UserOperationType = UserOperationType.ConnectService;
            if (Util.TaskGroupList != null)
                Util.TaskGroupList.Clear();

            treeViewGroup.Nodes.Clear();
            // Util.User must parse as an int. This handler has no catch, so a FormatException here
            // escapes with the tree already cleared. The 0 in the second argument is the same
            // value LoadAllGroupTask passes where LoadOneGroupTask passes a group order.
            Util.TaskGroupList = CallServerService.LoadTaskGroup(int.Parse(Util.User), 0);
            ShowTaskGroupList();

            // The cache is emptied rather than set to null, so UpdateTaskShow takes its merge
            // branch, and with nothing to match, every loaded task is appended to the existing
            // list object. If the cache is still null, the loaded list itself becomes the cache.
            if (Util.TaskList != null)
                Util.TaskList.Clear();

            // Rows are removed too, so UpdateTask finds no match and creates one row per loaded
            // task. Without this, rows for tasks the database no longer returns would stay on
            // screen.
            listViewTask.Items.Clear();
            LoadAllGroupTask();
        }

        private void 连接调度器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // From here on the menus leave out create and delete, AddTaskGroup does nothing, and
            // detail forms open with Read. This lasts until 连接数据库ToolStripMenuItem_Click sets
            // ConnectService again.
            Util.UserOperationType = UserOperationType.ConnectScheduler;
            // 初始化连接表
            if (hsClientList == null)
            {
                // The first monitoring click only creates the empty map. Later clicks first tear
                // down every group's rows and connection, as below.
                hsClientList = new Dictionary<object, HSClient>();
            }
            else
            {
                if (Util.TaskGroupList != null)
                {
                    // Rows go before the disconnect. DeleteTaskGroupViewItem finds rows through
                    // Util.TaskList, so it must run while that list still holds the group's tasks,
                    // before the clear below.
                    foreach (TaskGroup taskGroup in Util.TaskGroupList)
                    {
                        DeleteTaskGroupViewItem(taskGroup.GroupOrder);
                        DisConnectScheduler(taskGroup);
                    }
                }
            }

            // Cache and rows are emptied, so what follows is filled from the schedulers' task
            // status reports.
            if (Util.TaskList != null)
                Util.TaskList.Clear();

            listViewTask.Items.Clear();
            // ConnectScheduler and the sends run on a thread-pool thread, not the UI thread.
            // Anything they show therefore goes through ShowMsg or UpdateTaskShow, which marshal
            // with Invoke.
            Task task = new Task(() =>
            {
                // 连接任务调度器
                foreach (TaskGroup q in Util.TaskGroupList)
                {
                    // A group with a blank address is skipped. A group with a bad address or a
                    // failed connect only adds a line to the message list, so the loop goes on to
                    // the next group.
                    ConnectScheduler(q);
                }

                // 获取所有任务信息
                foreach (KeyValuePair<object, HSClient> kvp in hsClientList)
                    RequestAllTaskInfo(kvp.Value);
            });

            task.Start();
        }

        private void 查询任务记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new modeless window, and nothing here tracks or reuses earlier
            // ones.
            new TaskRunRecord().Show();
        }

        private void 查询操作记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new OperationRecord().Show();
        }

        private void 新增操作员权限ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AddPermission().Show();
        }

        private void ConnectScheduler(TaskGroup group)
        {
            // A blank address skips the group without a message. Only a non-blank address that
            // IPAddress.TryParse rejects is reported, so host names also end at that message,
            // since only literal addresses pass TryParse.
            if (group.SchedulerIpAddr.Trim() == "")
                return;

            IPAddress ip;
            if (!IPAddress.TryParse(group.SchedulerIpAddr, out ip))
            {
                ShowMsg(string.Format("IP地址({0})格式有误!", group.SchedulerIpAddr));
                return;
            }

            // The client's id is the group order as text. client_OnSocketDroped, DoStopScheduler
            // and DoConnect parse the sender's SocketID as a group order to find the tree node.
            // The handlers are attached before Connect, so they are in place for anything the
            // client raises while connecting.
            HSClient client = new HSClient(group.GroupOrder.ToString());
            client.OnReceived += client_OnReceived;
            client.OnSocketDroped += client_OnSocketDroped;
            client.OnStoped += client_OnStoped;
            if (client.Connect(group.SchedulerIpAddr, group.SchedulerPort))
            {
                // The Connection packet goes first. DoConnect marks the group's node connected
                // when the reply carries 应答状态 "0".
                ConnectDataPacker cdp = new ConnectDataPacker(HSSocketType.Connection.ToString());
                client.Send(cdp.ToBytes());

                if (hsClientList == null)
                    hsClientList = new Dictionary<object, HSClient>();

                // The client is stored only after a successful connect. Add throws
                // ArgumentException if the group already has a client, so a reconnect has to pass
                // through DisConnectScheduler first.
                hsClientList.Add(group.GroupOrder, client);

                //获取任务信息
                RequestAllTaskInfo(client);
            }
            else
            {
                ShowMsg(string.Format("连接任务组({0})调度器失败！", group.GroupName));
            }
        }

        /// <summary>
        /// 加载指定任务组的任务
        /// </summary>
        /// <param name="group"></param>
        private void LoadOneGroupTask(TaskGroup group)
        {
            // Merges the group's tasks from the database into the cache and the rows. Rows for
            // tasks the database no longer returns stay unless the caller removed them first, as
            // the tree menu's 连接数据库 case does.
            List<TaskConfig> taskList = CallServerService.LoadTask(int.Parse(Util.User), group.GroupOrder);
            UpdateTaskShow(taskList);
        }

        /// <summary>
        /// 加载全部的任务
        /// </summary>
        private void LoadAllGroupTask()
        {
            List<TaskConfig> taskList = CallServerService.LoadTask(int.Parse(Util.User), 0);
            UpdateTaskShow(taskList);
        }

        /// <summary>
        /// 获取所有任务状态信息
        /// </summary>
        private void RequestAllTaskInfo(HSClient client)
        {
            // Sends a TaskAllStatus request whose second argument is empty. DoTaskStatus accepts
            // reports of this same type and merges every task they carry.
            TaskStatusDataPacker taskStatudp = new TaskStatusDataPacker(ReportTaskStatusType.TaskAllStatus, "");
            client.Send(taskStatudp.ToBytes());
        }

        /// <summary>
        /// 关闭连接，断开连接
        /// </summary>
        private void DisConnectScheduler(TaskGroup group)
        {
            HSClient client = GetTaskGroupClient(group.GroupOrder);
            if (client == null)
                return;

            // The entry is removed before the Disconnection packet goes out, so the key is already
            // free for ConnectScheduler if Send or Dispose throws. The group's tree node keeps its
            // IsConnected value; only DoConnect, DoStopScheduler and client_OnSocketDroped change
            // it.
            hsClientList.Remove(group.GroupOrder);
            DataPacker dp = new DataPacker((int)HSSocketFunId.Disconnection, null);
            client.Send(dp.ToBytes());

            client.Dispose();
        }
        #endregion

        #region 树形菜单操作
        private void ShowTaskGroupList()
        {
            // The root is rebuilt at index 0 with the text 任务组, which GetGroupTreeNodeEx and
            // GetTaskGroupTreeNode both rely on. The Clear discards the root built in
            // InitializeComponent, along with its Name.
            treeViewGroup.Nodes.Clear();
            treeViewGroup.Nodes.Add("任务组");
            foreach (TaskGroup group in Util.TaskGroupList)
            {
                AddGroupTreeViewNode(group);
            }
            treeViewGroup.ExpandAll();
        }

        private void AddGroupTreeViewNode(TaskGroup group)
        {
            bool isFind = false;
            TreeNode parentNode = null;
            // The root is found by its text, not by index. When several top-level nodes carry that
            // text the last one wins, and when none does a new root is added.
            foreach (TreeNode node in treeViewGroup.Nodes)
            {
                if (node.Text == "任务组")
                {
                    isFind = true;
                    parentNode = node;
                }
            }

            if (!isFind)
                parentNode = treeViewGroup.Nodes.Add("任务组");
            // The node starts disconnected, and DoConnect sets IsConnected once its scheduler
            // replies with success. The detail forms' save handlers call Show again after a group
            // is edited.
            TreeNodeEx groupNode = new TreeNodeEx();
            groupNode.IsConnected = false;
            groupNode.TaskGroup = group;
            groupNode.Show();

            parentNode.Nodes.Add(groupNode);
        }

        /// <summary>
        /// Looks only under Nodes[0], only when its text is 任务组, and skips children that are not
        /// TreeNodeEx. Returns null when the tree is empty or no group has that order.
        /// </summary>
        private TreeNodeEx GetGroupTreeNodeEx(int groupOrder)
        {
            if (treeViewGroup.Nodes.Count > 0
                && treeViewGroup.Nodes[0].Text == "任务组")
            {
                TreeNode root = treeViewGroup.Nodes[0];
                foreach (TreeNode node in root.Nodes)
                {
                    if (node is TreeNodeEx)
                    {
                        if ((node as TreeNodeEx).TaskGroup.GroupOrder == groupOrder)
                        {
                            return node as TreeNodeEx;
                        }
                    }
                }
            }

            return null;
        }

        private void DeleteGroupTreeViewNode(int groupOrder)
        {
            TreeNode groupNode = GetGroupTreeNodeEx(groupOrder);
            // When no node has that order, the method returns without changing the tree.
            if (groupNode == null)
                return;

            groupNode.Remove();
            treeViewGroup.Invalidate();
        }

        #region TreeView事件处理
        private void treeViewGroup_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click does not change TreeView.SelectedNode, so the node under the
                // cursor is selected first, and the menu's handlers, which read SelectedNode, act
                // on that group.
                TreeView treeView = sender as TreeView;
                treeView.SelectedNode = treeView.GetNodeAt(e.Location) ?? treeView.SelectedNode;
                TreeNode tn = treeView.SelectedNode;
                if (tn is TreeNodeEx)
                {
                    ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
                    // Each right-click builds a fresh menu. The item texts must match the case
                    // labels in tsmiTaskGroup_Click, which dispatches on Text. The two connect
                    // items are offered in both modes.
                    TreeViewGroupAddMenu(contextMenuStrip1, "连接调度器", new EventHandler(tsmiTaskGroup_Click));
                    TreeViewGroupAddMenu(contextMenuStrip1, "连接数据库", new EventHandler(tsmiTaskGroup_Click));

                    // The create and delete items appear only in database mode, and
                    // tsmiTaskGroup_Click checks the mode again for 新增任务 and 删除任务组.
                    if (Util.UserOperationType == UserOperationType.ConnectService)
                    {
                        TreeViewGroupAddMenu(contextMenuStrip1, "新增任务组", new EventHandler(tsmiTaskGroup_Click));
                        TreeViewGroupAddMenu(contextMenuStrip1, "新增任务", new EventHandler(tsmiTaskGroup_Click));
                        TreeViewGroupAddMenu(contextMenuStrip1, "删除任务组", new EventHandler(tsmiTaskGroup_Click));
                    }
                    TreeViewGroupAddMenu(contextMenuStrip1, "任务组信息", new EventHandler(tsmiTaskGroup_Click));
                    treeViewGroup.ContextMenuStrip = contextMenuStrip1;
                }
                else
                {
                    // The root gets a menu only while there are no groups, and that menu offers
                    // just 新增任务组. Once groups exist the property is cleared, because it would
                    // otherwise still hold the last group node's menu.
                    if (Util.TaskGroupList == null
                        || Util.TaskGroupList.Count == 0)
                    {
                        ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
                        TreeViewGroupAddMenu(contextMenuStrip1, "新增任务组", new EventHandler(tsmiTaskGroup_Click));
                        treeViewGroup.ContextMenuStrip = contextMenuStrip1;
                    }
                    else
                    {
                        treeViewGroup.ContextMenuStrip = null;
                    }
                }
            }
        }

        private void TreeViewGroupAddMenu(ContextMenuStrip contextMenuStrip, string menuName, EventHandler eventHandler)
        {
            // Every tree menu item is built here, and each one's Click leads to the handler given,
            // tsmiTaskGroup_Click in every shown call.
            ToolStripMenuItem tsmi1 = new ToolStripMenuItem(menuName);
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { tsmi1 });
            tsmi1.Click += new EventHandler(eventHandler);
        }

        /// <summary>
        /// 双击打开任务配置窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewGroup_DoubleClick(object sender, EventArgs e)
        {
            TaskGroupDetail taskGroupDetail = null;
            TreeNode tn = treeViewGroup.SelectedNode;
            // Only TreeNodeEx nodes open a form, so double-clicking the root does nothing.
            if (tn is TreeNodeEx)
            {
                TreeNodeEx treeNode = tn as TreeNodeEx;
                if (Util.UserOperationType == UserOperationType.ConnectService)
                {
                    taskGroupDetail = new TaskGroupDetail(treeNode.TaskGroup, ObjectOperation.Edit);
                }
                else
                {
                    taskGroupDetail = new TaskGroupDetail(treeNode.TaskGroup, ObjectOperation.Read);
                }
            
                // After a save the node's Show is called again so it reflects the edited group.
                // The form is modeless, so this handler can run long after the method has
                // returned.
                taskGroupDetail.SaveEventHandler += (object obj, EventArgs args) =>
                {
                    treeNode.Show();
                };
                taskGroupDetail.Show();
            }
        }

        /// <summary>
        /// 树形控件操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiTaskGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedNode was set by treeViewGroup_MouseClick on the right-click that opened
                // this menu.
                TreeNode tn = treeViewGroup.SelectedNode;
                if (tn is TreeNodeEx)    // 任务组相关操作
                {
                    TreeNodeEx treeNode = tn as TreeNodeEx;
                    TaskGroupDetail taskGroupDetail = null;
                    // Dispatch is by the clicked item's Text, so these labels must match the
                    // strings passed in treeViewGroup_MouseClick.
                    switch ((sender as ToolStripMenuItem).Text)
                    {
                        case "连接调度器":
                            // Order matters here. Rows go first, while Util.TaskList still names
                            // them. Then the old client leaves hsClientList, so ConnectScheduler
                            // can add a new one under the same key.
                            DeleteTaskGroupViewItem(treeNode.TaskGroup.GroupOrder);
                            DisConnectScheduler(treeNode.TaskGroup);
                            ConnectScheduler(treeNode.TaskGroup);
                            break;
                        case "连接数据库":
                            // Rows are removed while the cache still lists the group's tasks, then
                            // the database copy is merged back. Cached entries are updated in
                            // place, not removed, so a task missing from the reload keeps its
                            // cache entry but loses its row.
                            DeleteTaskGroupViewItem(treeNode.TaskGroup.GroupOrder);
                            LoadOneGroupTask(treeNode.TaskGroup);
                            break;
                        case "新增任务组":
                            AddTaskGroup();
                            break;
                        case "新增任务":
                            if (Util.UserOperationType == UserOperationType.ConnectService)
                            {
                                // The save handler adds this same object to the cache and draws
                                // its row, so the row shows whatever the object holds when the
                                // form saves. The group is bound through td.TaskGroup.
                                TaskConfig taskConfig = new TaskConfig();
                                TaskDetail td = new TaskDetail(taskConfig, ObjectOperation.Create);

                                td.TaskGroup = treeNode.TaskGroup;  // 绑定任务组
                                td.SaveEventHandler += (object obj, EventArgs args) =>
                                {
                                    Util.TaskList.Add(taskConfig);
                                    UpdateTask(taskConfig);

                                    // Each operation is recorded with the user id, the group and
                                    // task order, both names, and this machine's address and name.
                                    // Group-level records pass 0 and an empty string for the task.
                                    CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                                        taskConfig.TaskGroupOrder,
                                        taskConfig.Order,
                                        taskConfig.TaskGroupName,
                                        taskConfig.TaskName,
                                        Utility.ComputerIpAddress,
                                        Utility.ComputerName, "新增任务");
                                };

                                td.Show();
                            }
                            break;
                        case "删除任务组":
                            if (Util.UserOperationType == UserOperationType.ConnectService)
                            {
                                string strMsg = string.Format("确定删除任务组(ID:{0} Name:{1})吗?",
                                     treeNode.TaskGroup.GroupOrder, treeNode.TaskGroup.GroupName);

                                if (MessageBox.Show(strMsg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    // The group is deleted in the database first. Its rows, tree
                                    // node and cached entries are removed only on success, rows
                                    // before the node and the cache last.
                                    bool ret = CallServerService.DeleteTaskGroup(treeNode.TaskGroup);
                                    if (ret)
                                    {
                                        DeleteTaskGroupViewItem(treeNode.TaskGroup.GroupOrder);
                                        DeleteGroupTreeViewNode(treeNode.TaskGroup.GroupOrder);
                                        Util.TaskGroupList.Remove(treeNode.TaskGroup);
                                        Util.TaskList.RemoveAll(p => p.TaskGroupOrder == treeNode.TaskGroup.GroupOrder);

                                        CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                                            treeNode.TaskGroup.GroupOrder,
                                            0,
                                            treeNode.TaskGroup.GroupName,
                                            "",
                                            Utility.ComputerIpAddress,
                                            Utility.ComputerName, "删除任务组");
                                    }
                                }
                            }
                            break;
                        case "任务组信息":
                            if (Util.UserOperationType == UserOperationType.ConnectService)
                            {
                                taskGroupDetail = new TaskGroupDetail(treeNode.TaskGroup, ObjectOperation.Edit);
                            }
                            else
                            {
                                taskGroupDetail = new TaskGroupDetail(treeNode.TaskGroup, ObjectOperation.Read);
                            }

                            taskGroupDetail.SaveEventHandler += (object obj, EventArgs args) =>
                            {
                                treeNode.Show();
                            };
                            taskGroupDetail.Show();
                            break;
                    }
                }
                else if ((sender as ToolStripMenuItem).Text == "新增任务组")
                {
                    AddTaskGroup();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the cases above, including CallServerService calls, ends in
                // this message box instead of leaving the event handler.
                MessageBox.Show("操作异常:" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// 添加新的任务组
        /// </summary>
        private void AddTaskGroup()
        {
            //新增任务组
            TaskGroupDetail taskGroupDetail = null;

            // Outside database mode nothing happens and no form opens.
            if (Util.UserOperationType == UserOperationType.ConnectService)
            {
                TaskGroup taskGroup = new TaskGroup();

                taskGroupDetail = new TaskGroupDetail(taskGroup, ObjectOperation.Create);
                // The new group reaches the shared list and the tree only when the form raises its
                // save event.
                taskGroupDetail.SaveEventHandler += (object obj, EventArgs args) =>
                {
                    //新增任务组到列表
                    Util.TaskGroupList.Add(taskGroup);
                    AddGroupTreeViewNode(taskGroup);

                    CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                        taskGroup.GroupOrder,
                        0,
                        taskGroup.GroupName,
                        "",
                        Utility.ComputerIpAddress,
                        Utility.ComputerName, "新增任务组");
                };

                taskGroupDetail.Show();
            }
        }

        private TreeNodeEx GetTaskGroupTreeNode(int groupOrder)
        {
            // Requires Nodes[0] to exist and every child under it to be a TreeNodeEx, because the
            // foreach casts each one. Unlike GetGroupTreeNodeEx, it does not check the root's
            // text.
            foreach (TreeNodeEx node in treeViewGroup.Nodes[0].Nodes)
            {
                if (node.TaskGroup.GroupOrder == groupOrder)
                    return node;
            }
            return null;
        }
        #endregion
        #endregion

        #region 处理委托
        private void ShowMsg(object msg)
        {
            if (this.InvokeRequired)
            {
                // Invoke re-enters this method on the UI thread with the same message. Because it
                // is synchronous, the calling socket or pool thread waits until the line is added.
                this.Invoke(new Action<object>(ShowMsg), msg);
            }
            else
            {
                this.listBox1.Items.Add(msg.ToString());
            }
        }
        #endregion

        #region Client事件委托
        private void client_OnStoped(object sender, EventArgs e)
        {
        }

        private void client_OnSocketDroped(object sender, SocketDropArgs e)
        {
            HSSocket hsSocket = sender as HSSocket;
            // The sender's SocketID is parsed as the group order.
            int groupOrder = int.Parse(hsSocket.SocketID);
            TreeNodeEx node = GetTaskGroupTreeNode(groupOrder);
            if (node != null)
            {
                // The node is marked disconnected and its rows removed, but the client stays in
                // hsClientList. GetTaskGroupClient still returns it, and a later 连接调度器 on the
                // group disconnects it first.
                node.IsConnected = false;
                DeleteTaskGroupViewItem(groupOrder);
            }
            ShowMsg(string.Format("任务组({0})调度器连接失败!", hsSocket.SocketID));
        }

        private void client_OnReceived(object sender, SocketReceiveArgs e)
        {
            //双工Client服务器中转
            HSSocket hsSocket = sender as HSSocket;
            // e.Data carries three values: a length-and-check number, the function id and the
            // payload bytes. Only the function id drives dispatch; the first value is passed on
            // unchanged.
            object[] datas = e.Data;
            int lengthAndCheckNo = (int)datas[0];
            int funcid = (int)datas[1];

            byte[] buffer = (byte[])datas[2];
            // Packets carrying StartAllTask or StopAllTask, and ids with no case, are ignored.
            switch (funcid)
            {
                case (int)HSSocketFunId.Connection:
                    DoConnect(hsSocket, lengthAndCheckNo, funcid, buffer);
                    break;
                case (int)HSSocketFunId.StopGroupAllTask:
                    DoStopScheduler(hsSocket, lengthAndCheckNo, funcid, buffer);
                    break;
                case (int)HSSocketFunId.ReportStatus:
                    DoReportStatu(hsSocket, lengthAndCheckNo, funcid, buffer);
                    break;
                case (int)HSSocketFunId.ReportTaskStatus:
                    DoTaskStatus(hsSocket, lengthAndCheckNo, funcid, buffer);
                    break;
                case (int)HSSocketFunId.StartAllTask:
                    break;
                case (int)HSSocketFunId.StopAllTask:
                    break;
            }
        }

        private void DoReportStatu(HSSocket hsSocket, int lengthAndCheckNo, int funcid, byte[] buffer)
        {
            Dictionary<string, object> dict = ReportStatuDataPacker.UnpackerToReportStatu(buffer);
            // The 类型 value goes through Enum.Parse, which accepts an enum name or numeric text and
            // throws ArgumentException for anything else. This method has no catch.
            ReportStatuType reportType = (ReportStatuType)Enum.Parse(typeof(ReportStatuType), dict["类型"].ToString());
            switch (reportType)
            {
                case ReportStatuType.Task:
                    ShowMsg(dict["状态信息"].ToString());
                    break;
                case ReportStatuType.General:
                    ShowMsg(dict["状态信息"].ToString());
                    break;
                case ReportStatuType.SingleTaskRunProcess:
                    // For example, ID 12 with 状态信息 40 prints "12  完成进度:40%", because the percent
                    // sign is added here to the status text as received.
                    ShowMsg(string.Format("{0}  完成进度:{1}", dict["ID"].ToString(), dict["状态信息"].ToString() + "%"));
                    if (dict["状态信息"].ToString() == "100")
                    {
                        InvokeAction(() =>
                        {
                        });
                    }
                    break;
                case ReportStatuType.SingleTaskCompleted:
                    ShowMsg(string.Format("{0}  完成进度:{1}", dict["ID"].ToString(), dict["状态信息"].ToString() + "%"));
                    if (dict["状态信息"].ToString() == "100")
                    {
                        InvokeAction(() =>
                        {
                        });
                    }
                    break;
                case ReportStatuType.SingleTaskStopProcess:
                    ShowMsg(string.Format("{0}  停止进度:{1}", dict["ID"].ToString(), dict["状态信息"].ToString() + "%"));
                    if (dict["状态信息"].ToString() == "100")
                    {
                        InvokeAction(() =>
                        {
                        });
                    }
                    break;
                default:
                    // Any other report type still shows its status text.
                    ShowMsg(dict["状态信息"].ToString());
                    break;
            }
        }

        private void DoStopScheduler(HSSocket hsSocket, int lengthAndCheckNo, int funcid, byte[] buffer)
        {
            // Handled the same way as a dropped socket: the group's node goes disconnected and its
            // rows are removed, while its client entry stays in hsClientList.
            int groupOrder = int.Parse(hsSocket.SocketID);
            TreeNodeEx node = GetTaskGroupTreeNode(groupOrder);
            if (node != null)
            {
                node.IsConnected = false;  // 修改连接状态
                DeleteTaskGroupViewItem(groupOrder);   // 删除相关任务显示
            }

            ShowMsg(string.Format("任务组({0})调度器退出!", hsSocket.SocketID));
        }

        private void DoTaskStatus(HSSocket hsSocket, int lengthAndCheckNo, int funcid, byte[] buffer)
        {
            // Any exception, from unpacking, a missing key or bad JSON, is swallowed without a
            // message.
            try
            {
                Dictionary<string, object> dict = TaskStatusDataPacker.UnpackerToAllTaskStatus(buffer);
                // Full and modified-status reports both carry a JSON array of TaskConfig and are
                // merged as a batch. A single-status report carries one object, and other report
                // types are ignored.
                if (dict["汇报类型"].ToString() == ReportTaskStatusType.TaskAllStatus.ToString() ||
                    dict["汇报类型"].ToString() == ReportTaskStatusType.TaskModifyStatus.ToString())
                {
                    string strJson = dict["汇报内容"].ToString();
                    List<TaskConfig> taskList = JsonConvertHelper.JsonToObject<List<TaskConfig>>(strJson);
                    UpdateTaskShow(taskList);
                }
                else if (dict["汇报类型"].ToString() == ReportTaskStatusType.TaskSingleStatus.ToString())
                {
                    string strJson = dict["汇报内容"].ToString();
                    TaskConfig task = JsonConvertHelper.JsonToObject<TaskConfig>(strJson);
                    UpdateTaskShow(task);
                }
            }
            catch (Exception)
            {

            }
        }

        private void DoConnect(HSSocket hsSocket, int lengthAndCheckNo, int funcid, byte[] buffer)
        {
            Dictionary<string, object> rpd = ReplyDataPacker.UnpackerToReply(buffer);
            if (rpd["应答状态"].ToString() == "0")
            {
                ShowMsg(string.Format("任务组({0})调度器通信连接成功...", hsSocket.SocketID));
                int groupOrder = int.Parse(hsSocket.SocketID);
                TreeNodeEx node = GetTaskGroupTreeNode(groupOrder);
                if (node != null)
                {
                    node.IsConnected = true;
                }
            }
        }
        #endregion

        #region ListView相关事件
        /// <summary>
        /// 添加新任务
        /// </summary>
        /// <param name="newTask"></param>
        private void UpdateTaskShow(List<TaskConfig> newTaskList)
        {
            // 先更新列表再刷新视图
            if (Util.TaskList == null)
            {
                // The first batch becomes the cache itself, not a copy. From then on newTaskList
                // and Util.TaskList are the same list object.
                Util.TaskList = newTaskList;
            }
            else
            {
                // Each incoming task is matched against the cache through Util.GetTaskFromList. A
                // match is updated in place with Util.UpdateTask, and anything unmatched is
                // appended. The rows are then drawn from newTaskList itself, not from the cached
                // objects.
                foreach (var t in newTaskList)
                {
                    TaskConfig task = Util.GetTaskFromList(t);
                    if (task == null)
                    {
                        Util.TaskList.Add(t);
                    }
                    else
                    {
                        Util.UpdateTask(task, t);
                    }
                }
            }

            //检查是否调用线程调用 InvokeRequired == true
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling socket thread until the rows are drawn, and the UI
                // thread draws one batch at a time.
                this.Invoke(new UpdateTaskAction(UpdateTask), newTaskList);
            }
            else
            {
                UpdateTask(newTaskList);
            }
        }

        /// <summary>
        /// 添加新任务
        /// </summary>
        /// <param name="newTask"></param>
        private void UpdateTaskShow(TaskConfig newTask)
        {
            if (Util.TaskList == null)
            {
                // A single report that arrives before any batch starts a new cache holding just
                // this task.
                Util.TaskList = new List<TaskConfig>();
                Util.TaskList.Add(newTask);
            }
            else
            {
                // 先更新列表再刷新视图
                TaskConfig task = Util.GetTaskFromList(newTask);
                if (task == null)
                {
                    Util.TaskList.Add(newTask);
                }
                else
                {
                    Util.UpdateTask(task, newTask);
                }
            }

            //检查是否调用线程调用 InvokeRequired == true
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateOneTaskAction(UpdateTask), newTask);
            }
            else
            {
                UpdateTask(newTask);
            }
        }

        /// <summary>
        /// Control.Invoke takes a Delegate, so a typed delegate is needed. The delegate type, this
        /// one or UpdateOneTaskAction, decides which UpdateTask overload is bound.
        /// </summary>
        private delegate void UpdateTaskAction(List<TaskConfig> taskList);
        private void UpdateTask(List<TaskConfig> taskList)
        {
            // 实现多选
            listViewTask.View = View.Details;
            // 允许整行选中
            listViewTask.FullRowSelect = true;
            // 有无网格 
            listViewTask.GridLines = true;

            // For example, a task with group order 2 and order 5 updates the row whose first
            // column reads "2" and whose third column parses to 5, and otherwise gets a new row.
            // Each task needs a linear scan of the rows.
            foreach (TaskConfig task in taskList)
            {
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
            }
        }

        private delegate void UpdateOneTaskAction(TaskConfig task);
        private void UpdateTask(TaskConfig task)
        {
            string msg = string.Format("任务(ID:{0} Name:{1} 状态:{2} 进度:{3}) ",
                    new object[] { task.Order, task.TaskName, task.TaskRunStatus.EnumToDesc(), task.TaskRunProcess });
            // Every single-task refresh is logged first, with the status shown through EnumToDesc,
            // even when the row does not change.
            Log.MgrWriteLog(LogLevel.Info, Util.User, "更新任务显示", msg);

            // 实现多选
            listViewTask.View = View.Details;
            // 允许整行选中
            listViewTask.FullRowSelect = true;
            // 有无网格 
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
        }

        private ListViewItem FindViewItem(ListView lst, int taskGroupOrder, int order)
        {
            foreach (ListViewItem item in lst.Items)
            {
                // Column 0 is compared as text and column 2 as a parsed int, following the layout
                // CreateViewItem writes. int.Parse throws if column 2 holds non-numeric text. The
                // first matching row is returned.
                if (item.SubItems[0].Text == taskGroupOrder.ToString()
                    && int.Parse(item.SubItems[2].Text) == order)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The nine values follow the column order set in InitializeComponent: group order, group
        /// name, task order, task name, enabled, library name, status, progress and process id.
        /// FindViewItem, UpdateViewItem and ListViewItemToTask all index into this same order, so
        /// adding or moving a column means changing all four.
        /// </summary>
        private ListViewItem CreateViewItem(TaskConfig task)
        {
            ListViewItem item = new ListViewItem();
            item.Text = task.TaskGroupOrder.ToString();
            item.SubItems.Add(task.TaskGroupName);
            item.SubItems.Add(task.Order.ToString());
            item.SubItems.Add(task.TaskName);
            // ListViewItemToTask reads this back and treats any text other than 启用 as disabled.
            item.SubItems.Add(task.Enabled ? "启用" : "禁用");
            item.SubItems.Add(task.TaskDllName);
            // The status is shown by its description, and ListViewItemToTask turns that text back
            // into the enum with DescToEnum.
            item.SubItems.Add(task.TaskRunStatus.EnumToDesc());
            item.SubItems.Add(task.TaskRunProcess);
            item.SubItems.Add(task.ProcessId.ToString());
            return item;
        }

        private void DeleteViewItem(TaskConfig task)
        {
            try
            {
                // The loop stops at the first match, so only one row is removed even if two share
                // the keys. Any exception in the search or removal is swallowed.
                foreach (ListViewItem item in listViewTask.Items)
                {
                    if (item.SubItems[0].Text == task.TaskGroupOrder.ToString()
                        && int.Parse(item.SubItems[2].Text) == task.Order)
                    {
                        listViewTask.Items.Remove(item);
                        break;
                    }
                }
                listViewTask.Invalidate();
            }
            catch (Exception)
            {

            }
        }

        private void DeleteTaskGroupViewItem(int taskGroupOrder)
        {
            if (Util.TaskList == null)
                return;

            // Rows are found through the cache, not by scanning the group column, so a row whose
            // task is not in Util.TaskList stays. When called from a socket thread, each removal
            // is marshalled separately.
            foreach (TaskConfig task in Util.TaskList)
            {
                if (task.TaskGroupOrder == taskGroupOrder)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateOneTaskAction(DeleteViewItem), task);
                    }
                    else
                    {
                        DeleteViewItem(task);
                    }
                }
            }
        }

        private void UpdateViewItem(ListViewItem lvi, TaskConfig task)
        {
            // All nine columns are overwritten, including the two key columns FindViewItem matches
            // on. A row therefore keeps its identity only while its group order and task order
            // stay the same.
            try
            {
                lvi.SubItems[0].Text = task.TaskGroupOrder.ToString();
                lvi.SubItems[1].Text = task.TaskGroupName;
                lvi.SubItems[2].Text = task.Order.ToString();
                lvi.SubItems[3].Text = task.TaskName;
                lvi.SubItems[4].Text = task.Enabled ? "启用" : "禁用";
                lvi.SubItems[5].Text = task.TaskDllName;
                lvi.SubItems[6].Text = task.TaskRunStatus.EnumToDesc();
                lvi.SubItems[7].Text = task.TaskRunProcess;
                lvi.SubItems[8].Text = task.ProcessId.ToString();
            }
            catch (Exception)
            {
                //不需要做操作，主要是处理并发操作异等
            }
        }

        private TaskConfig ListViewItemToTask(ListViewItem lvi)
        {
            TaskConfig task = new TaskConfig();
            // The task rebuilt from the row text is the lookup value for Util.GetTaskFromList.
            task.TaskGroupOrder = int.Parse(lvi.SubItems[0].Text);
            task.TaskGroupName = lvi.SubItems[1].Text;
            task.Order = int.Parse(lvi.SubItems[2].Text);
            task.TaskName = lvi.SubItems[3].Text;
            task.Enabled = lvi.SubItems[4].Text == "启用";
            task.TaskDllName = lvi.SubItems[5].Text;
            task.TaskRunStatus = TaskRunStatus.Stop.DescToEnum<TaskRunStatus>(lvi.SubItems[6].Text);
            task.TaskRunProcess = lvi.SubItems[7].Text;
            task.ProcessId = int.Parse(lvi.SubItems[8].Text);

            // When the cache holds the task, its own object is returned, so later edits and
            // commands use the cached instance. Otherwise the detached copy built from the row is
            // returned.
            TaskConfig newTask = Util.GetTaskFromList(task);
            if (newTask != null)
                return newTask;
            else
                return task;
        }

        #region ListView事件处理
        private void listViewTask_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView listView = sender as ListView;
                ListViewItem lvi = listView.GetItemAt(e.X, e.Y);
                // Right-clicking an empty area, or anywhere in an empty list, sets a menu with
                // only 查询. On a row the property is cleared, because lsvTaskMgr_MouseClick shows
                // its own menu directly.
                if (listView.Items.Count == 0 || lvi == null)
                {
                    ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
                    ToolStripMenuItem tsmi1 = new ToolStripMenuItem("查询");
                    contextMenuStrip1.Items.AddRange(new ToolStripItem[] { tsmi1 });
                    tsmi1.Click += new EventHandler(tsmi_Click);
                    listView.ContextMenuStrip = contextMenuStrip1;
                }
                else
                {
                    listView.ContextMenuStrip = null;
                }
            }
        }

        private void listViewTask_DoubleClick(object sender, EventArgs e)
        {
            // 打开详情窗口
            ListView listView = sender as ListView;
            currListViewItemList = new List<ListViewItem>();
            currTaskList = new List<TaskConfig>();

            foreach (ListViewItem item in listView.SelectedItems)
            {
                currListViewItemList.Add(item);
            }
            foreach (ListViewItem item in listView.SelectedItems)
            {
                currTaskList.Add(ListViewItemToTask(item));
            }

            // Every selected row is snapshotted, but the detail form opens only when exactly one
            // is selected; two or more stop here.
            if (currTaskList.Count > 1)
                return;

            TaskDetail td = null;
            if (Util.UserOperationType == UserOperationType.ConnectService)
            {
                td = new TaskDetail(currTaskList[0], ObjectOperation.Edit);
            }
            else
            {
                td = new TaskDetail(currTaskList[0], ObjectOperation.Read);
            }

            // The task is taken now, as a later click replaces currTaskList.
            TaskConfig currTask = currTaskList[0];
            td.SaveEventHandler += (object obj, EventArgs args) =>
            {
                // After a save, that task's row is redrawn from the object given to the form.
                UpdateTask(currTask);
            };

            td.Show();
        }

        /// <summary>
        /// 显示右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvTaskMgr_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView listView = sender as ListView;
                // A right-click replaces both snapshots from the current selection before the menu
                // is built, so the menu's commands act on exactly these tasks.
                currListViewItemList = new List<ListViewItem>();
                currTaskList = new List<TaskConfig>();

                foreach (ListViewItem item in listView.SelectedItems)
                {
                    currListViewItemList.Add(item);
                }
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    currTaskList.Add(ListViewItemToTask(item));
                }

                ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
                TaskListViewAddMenu(contextMenuStrip1, "查询", new EventHandler(tsmi_Click));
                TaskListViewAddMenu(contextMenuStrip1, "全选", new EventHandler(tsmi_Click));
                // 启用 appears only when every selected task is disabled, and 禁用 only when every one
                // is enabled, so a mixed selection gets neither. With an empty selection both
                // counts are 0, so both items appear and then act on no task.
                if (currTaskList.Where(p => p.Enabled == false).Count() == currTaskList.Count)
                {
                    TaskListViewAddMenu(contextMenuStrip1, "启用", new EventHandler(tsmi_Click));
                }
                if (currTaskList.Where(p => p.Enabled == true).Count() == currTaskList.Count)
                {
                    TaskListViewAddMenu(contextMenuStrip1, "禁用", new EventHandler(tsmi_Click));
                }
                TaskListViewAddMenu(contextMenuStrip1, "执行任务", new EventHandler(tsmi_Click));
                TaskListViewAddMenu(contextMenuStrip1, "停止任务", new EventHandler(tsmi_Click));

                if (Util.UserOperationType == UserOperationType.ConnectService)
                {
                    // 删除任务 is offered only in database mode, and tsmi_Click checks the mode again.
                    TaskListViewAddMenu(contextMenuStrip1, "删除任务", new EventHandler(tsmi_Click));
                }
                TaskListViewAddMenu(contextMenuStrip1, "任务信息", new EventHandler(tsmi_Click));

                // Clearing the property leaves this menu, shown at the click point within
                // listViewTask, as the only one.
                listView.ContextMenuStrip = null;
                contextMenuStrip1.Show(this.listViewTask, e.Location);
            }
        }

        private void TaskListViewAddMenu(ContextMenuStrip contextMenuStrip, string menuName, EventHandler eventHandler)
        {
            ToolStripMenuItem tsmi1 = new ToolStripMenuItem(menuName);
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { tsmi1 });
            tsmi1.Click += new EventHandler(eventHandler);
        }

        /// <summary>
        /// 任务管理菜单操作
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void tsmi_Click(object s, EventArgs e)
        {
            try
            {
                // "查询" and "全选" act on the whole list, so they run once, also before any
                // snapshot is taken or when it is empty. Dispatch is by menu text, so each case
                // label must match the string passed to TaskListViewAddMenu exactly.
                switch ((s as ToolStripMenuItem).Text)
                {
                    case "查询":
                        // The filter form receives the whole cache and is modal. Its callback,
                        // FilterTaskShow, replaces the rows with the filtered tasks.
                        FilterShowForm filterForm = new FilterShowForm(Util.TaskList);
                        filterForm.filterTaskShowHandler = new FilterShowForm.FilterTaskShowHandler(FilterTaskShow);
                        filterForm.ShowDialog();
                        return;
                    case "全选":
                        // Selecting every row does not refresh currTaskList; commands act on the
                        // snapshot from the last right-click.
                        foreach (ListViewItem item in listViewTask.Items)
                        {
                            item.Selected = true;
                        }
                        return;
                }

                // Null until the first right-click or double-click on the list.
                if (currTaskList == null)
                    return;

                // The other actions run once per task in the snapshot. A task whose group has no
                // client is skipped, and the tasks after it still receive their command.
                foreach (var currTask in currTaskList)
                {
                    // The client is looked up per task, so one selection can span groups, and each
                    // command goes to its own group's scheduler.
                    HSClient client = GetTaskGroupClient(currTask.TaskGroupOrder);
                    CtrlTaskStatusDataPacker ctsdp = null;

                    switch ((s as ToolStripMenuItem).Text)
                    {
                        case "禁用":
                            if (client == null)
                                continue;
                            // The task travels as JSON together with the current time and the
                            // control type. Rows are not changed here; a later status report
                            // merged by DoTaskStatus redraws them.
                            ctsdp = new CtrlTaskStatusDataPacker(DateTime.Now, currTask.ToJsonString(),
                                ControlTaskStatusType.DisableTask, "0");
                            client.Send(ctsdp.ToBytes());
                            // The operator record is written only after the packet is sent. If
                            // Send throws, the whole loop ends in the catch below without a
                            // record.
                            CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                                        currTask.TaskGroupOrder,
                                        currTask.Order,
                                        currTask.TaskGroupName,
                                        currTask.TaskName,
                                        Utility.ComputerIpAddress,
                                        Utility.ComputerName, "禁用任务");
                            break;
                        case "启用":
                            if (client == null)
                                continue;
                            ctsdp = new CtrlTaskStatusDataPacker(DateTime.Now, currTask.ToJsonString(),
                                ControlTaskStatusType.EnableTask, "0");
                            client.Send(ctsdp.ToBytes());
                            CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                                        currTask.TaskGroupOrder,
                                        currTask.Order,
                                        currTask.TaskGroupName,
                                        currTask.TaskName,
                                        Utility.ComputerIpAddress,
                                        Utility.ComputerName, "启用任务");
                            break;
                        case "执行任务":
                            if (client == null)
                                continue;
                            ctsdp = new CtrlTaskStatusDataPacker(DateTime.Now, currTask.ToJsonString(),
                                ControlTaskStatusType.Start, "0");
                            client.Send(ctsdp.ToBytes());
                            CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                                        currTask.TaskGroupOrder,
                                        currTask.Order,
                                        currTask.TaskGroupName,
                                        currTask.TaskName,
                                        Utility.ComputerIpAddress,
                                        Utility.ComputerName, "执行任务");
                            break;
                        case "停止任务":
                            if (client == null)
                                continue;
                            ctsdp = new CtrlTaskStatusDataPacker(DateTime.Now, currTask.ToJsonString(),
                            ControlTaskStatusType.Stop, "0");
                            client.Send(ctsdp.ToBytes());
                            CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                                        currTask.TaskGroupOrder,
                                        currTask.Order,
                                        currTask.TaskGroupName,
                                        currTask.TaskName,
                                        Utility.ComputerIpAddress,
                                        Utility.ComputerName, "停止任务");
                            break;
                        case "删除任务":
                            if (Util.UserOperationType == UserOperationType.ConnectService)
                            {
                                string strMsg = string.Format("确定删除任务(ID:{0} Name:{1})吗?",
                                     currTask.Order, currTask.TaskName);

                                // Each selected task gets its own confirmation, and cancelling one
                                // skips only that task. No scheduler client is needed, because the
                                // delete goes to the database.
                                if (MessageBox.Show(strMsg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    bool ret = CallServerService.DeleteTask(currTask);
                                    if (ret)
                                    {
                                        // On success the row goes first, then the cache entry
                                        // matched by group order and task order.
                                        DeleteViewItem(currTask);
                                        Util.TaskList.RemoveAll(p => p.TaskGroupOrder == currTask.TaskGroupOrder
                                            && p.Order == currTask.Order);

                                        CallServerService.AddOperatorOptionRecord(int.Parse(Util.User),
                                            currTask.TaskGroupOrder,
                                            currTask.Order,
                                            currTask.TaskGroupName,
                                            currTask.TaskName,
                                            Utility.ComputerIpAddress,
                                            Utility.ComputerName, "删除任务");
                                    }
                                }
                            }
                            break;
                        case "任务信息":
                            // One detail form opens per task in the snapshot, and each saves back
                            // through UpdateTask for its own task.
                            TaskDetail td = null;
                            if (Util.UserOperationType == UserOperationType.ConnectService)
                            {
                                td = new TaskDetail(currTask, ObjectOperation.Edit);
                            }
                            else
                            {
                                td = new TaskDetail(currTask, ObjectOperation.Read);
                            }
                            td.SaveEventHandler += (object x, EventArgs y) =>
                            {
                                UpdateTask(currTask);
                            };
                            td.Show();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作异常:" + ex.Message, "错误提示");
            }
        }

        private void FilterTaskShow(List<TaskConfig> taskList)
        {
            // Filtering replaces only the rows; Util.TaskList keeps every task.
            listViewTask.Items.Clear();
            // UpdateTask adds a row for any unmatched task, so a later status report for a task
            // hidden by the filter brings its row back.
            UpdateTask(taskList);
        }
        #endregion
        #endregion

        #region 主窗口的相关操作
        /// <summary>
        /// Each stored client gets a Disconnection packet and is closed before the user is logged out.
        /// Application.Exit then closes every open form.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit below raises FormClosing again for this form; that second call
            // must not log out and exit once more.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            if (hsClientList != null)
            {
                foreach (HSClient client in hsClientList.Values)
                {
                    if (client != null)
                    {
                        // The scheduler may close its end before Dispose; its drop must not reach the closing form.
                        client.OnSocketDroped -= client_OnSocketDroped;
                        DataPacker dp = new DataPacker((int)HSSocketFunId.Disconnection, null);
                        client.Send(dp.ToBytes());
                        client.Dispose();
                    }
                }
            }
            // Logout and the T2 teardown run whether or not any scheduler was connected. T2 is set
            // to null after Dispose, so later null checks treat it as gone.
            Util.UserLogout(Util.User);
            if (T2Helper.GetT2Helper.T2 != null)
            {
                T2Helper.GetT2Helper.T2.Disconnect();
                T2Helper.GetT2Helper.T2.Dispose();
                T2Helper.GetT2Helper.T2 = null;
            }

            //退出
            Application.Exit();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (hsClientList == null)
                return;
            // Sends one StartAllTask packet to each stored client and logs one line per group,
            // named by its key. Nothing happens before the first monitoring connect, and packets
            // with this id that come back are ignored by client_OnReceived.
            foreach (KeyValuePair<object, HSClient> kvp in hsClientList)
            {
                HSClient client = kvp.Value;

                ShowMsg(string.Format("正在启动任务组({0})所有任务...", kvp.Key));
                TaskDataPacker taskdp = new TaskDataPacker((int)HSSocketFunId.StartAllTask, "-1", "0", true);
                client.Send(taskdp.ToBytes());
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (hsClientList == null)
                return;
            // Works the same way as button1_Click, but with StopAllTask.
            foreach (KeyValuePair<object, HSClient> kvp in hsClientList)
            {
                HSClient client = kvp.Value;

                ShowMsg(string.Format("正在停止任务组({0})所有任务...", kvp.Key));
                TaskDataPacker taskdp = new TaskDataPacker((int)HSSocketFunId.StopAllTask, "-1", "0", true);
                client.Send(taskdp.ToBytes());
            }
        }
        #endregion

        private void 配置任务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new modeless configuration window on each click.
            new TaskConfigForm().Show();
        }

        private void 通讯配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The configuration is passed by ref, so the modal form can replace the T2Helper field
            // itself, not only change its contents. ShowDialog keeps this window blocked until
            // that form closes.
            new T2ConfigForm(ref T2Helper.GetT2Helper.T2Configuration).ShowDialog();
        }

    }
}
