/*
 * Lists a task group's preset tasks and hands the double-clicked one to selectedTaskEventHandler,
 * then closes. Each row's Tag holds its task object, so the handler receives it directly without a
 * lookup.
 */
using System;
using System.Windows.Forms;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    public partial class TaskList : Form
    {
        /// <summary>
        /// 接收选中的预置任务
        /// </summary>
        public delegate void SelectedTaskEventHandler(Tpub_tran_gettaskclistOut task);
        /// <summary>
        /// A public delegate field; when it is null, a double-click only closes the form.
        /// </summary>
        public SelectedTaskEventHandler selectedTaskEventHandler;

        private string groupOrder;

        public TaskList(string groupOrder)
        {
            InitializeComponent();
            this.groupOrder = groupOrder;
        }

        /// <summary>
        /// 加载任务组的预置任务目录
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // groupOrder is trimmed before parsing, so " 12 " gives 12. Non-numeric text
                // throws before the loop starts, so the list stays empty and the catch shows the
                // error.
                foreach (Tpub_tran_gettaskclistOut task in CallServerService.LoadPresetTask(int.Parse(groupOrder.Trim())))
                {
                    // The subitems must follow the designer column order: id, name, dll name,
                    // class name.
                    ListViewItem item = new ListViewItem(task.TrantaskId.ToString());
                    item.SubItems.Add(task.TrantaskName);
                    item.SubItems.Add(task.TrantaskDllname);
                    item.SubItems.Add(task.TrantaskClassname);
                    item.Tag = task;
                    lsvTask.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常:" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// 双击选中预置任务
        /// </summary>
        private void lsvTask_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space, with nothing selected, does nothing.
            if (lsvTask.SelectedItems.Count == 0)
                return;
            if (selectedTaskEventHandler != null)
                selectedTaskEventHandler((Tpub_tran_gettaskclistOut)lsvTask.SelectedItems[0].Tag);
            this.Close();
        }
    }
}
