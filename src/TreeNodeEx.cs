/*
 * A tree node that carries a TaskGroup and shows it as "order-name". Show appends the connection
 * state, while ConfigShow leaves it out. Setting IsConnected stores the flag and redraws the text
 * on the TreeView's UI thread.
 */
using System;
using System.Windows.Forms;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    /// <summary>
    /// 任务组树节点
    /// </summary>
    public class TreeNodeEx : TreeNode
    {
        private bool isConnected;

        /// <summary>
        /// 获取或设置任务组
        /// </summary>
        public TaskGroup TaskGroup { get; set; }

        /// <summary>
        /// 调度器是否已连接。由Socket线程设置，节点文字在界面线程上刷新。
        /// </summary>
        public bool IsConnected
        {
            get { return isConnected; }
            set
            {
                isConnected = value;
                TreeView treeView = this.TreeView;
                // If the node is not yet in a tree, only the flag is stored and the text is left
                // unchanged.
                if (treeView == null)
                    return;
                // Invoke is synchronous, so the setting thread blocks until the UI thread has
                // updated the text.
                if (treeView.InvokeRequired)
                    treeView.Invoke(new Action(Show));
                else
                    Show();
            }
        }

        /// <summary>
        /// 任务管理器中的显示：带调度器连接状态
        /// </summary>
        public void Show()
        {
            // TaskGroup must be set first. Order 3 with name "A", when connected, gives
            // "3-A(已连接)".
            this.Text = string.Format("{0}-{1}({2})", TaskGroup.GroupOrder, TaskGroup.GroupName, isConnected ? "已连接" : "未连接");
        }

        /// <summary>
        /// 配置任务窗口中的显示
        /// </summary>
        public void ConfigShow()
        {
            this.Text = string.Format("{0}-{1}", TaskGroup.GroupOrder, TaskGroup.GroupName);
        }
    }
}
