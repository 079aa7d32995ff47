/*
 * Edits a task scheduling policy in a modal dialog. Load copies the policy's run policy, run
 * style, time ranges and intervals into the controls; the two combo handlers show or hide the
 * time-range and interval group boxes; and right-click menus on the grid add or remove time-range
 * rows. On confirm, Validation checks the grid and the interval text first, and only then are the
 * control values written back into TaskSchedulePolicy. The static SetTaskSchedulePolicy reads that
 * property after the dialog closes. ObjectOperation decides whether the controls and the confirm
 * button are usable or read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    public partial class TaskPolicy : Form
    {
        public TaskPolicy()
        {
            InitializeComponent();
            groupBoxInterVal.Parent = this;
            groupBoxTimeRange.Parent = this;
        }

        public TaskPolicy(BraveTra.Common.TaskSchedulePolicy TaskSchedulePolicy)
            : this()
        {
            // The policy is kept by reference, so btnSure_Click writes the edits straight into the
            // caller's object.
            this.TaskSchedulePolicy = TaskSchedulePolicy;
        }

        public TaskPolicy(BraveTra.Common.TaskSchedulePolicy TaskSchedulePolicy,BraveTra.Common.ObjectOperation ObjectOperation)
            : this()
        {
            this.ObjectOperation = ObjectOperation;
            this.TaskSchedulePolicy = TaskSchedulePolicy;
        }
        /// <summary>
        /// 操作
        /// </summary>
        private BraveTra.Common.ObjectOperation ObjectOperation { get; set; }

        /// <summary>
        /// 任务执行策略
        /// </summary>
        public TaskSchedulePolicy TaskSchedulePolicy { get; set; }
        
        
        /// <summary>
        /// 通过弹出一个编辑任务调度策略的窗口向策略对象，然后将修改后的taskSchedulePolicy返回
        /// </summary>
        /// <param name="control">用来调用invoke方法的控件对象</param>
        /// <param name="taskSchedulePolicy">待修改的策略对象</param>
        /// <param name="ObjectOperation">页面操作方式，可以进行编辑，或者只读</param>
        /// <returns>修改后的任务调度策略</returns>
        public static TaskSchedulePolicy SetTaskSchedulePolicy(Control control,TaskSchedulePolicy taskSchedulePolicy,BraveTra.Common.ObjectOperation ObjectOperation)
        {
            // Starts as the caller's object, so a null control returns it untouched.
            TaskSchedulePolicy TempTaskSchedulePolicy = taskSchedulePolicy;
            if (control == null)
                return taskSchedulePolicy;
            // Invoke runs the dialog on the control's UI thread and blocks until it returns, so
            // the read-back below sees the closed dialog's result. The dialog edits the passed
            // object in place, so closing without confirming returns the same object unchanged. A
            // null input comes back as a new policy only after a successful confirm.
            control.Invoke(new Action(() =>
                {
                    TaskPolicy PolicyWindow = new TaskPolicy(taskSchedulePolicy,ObjectOperation);
                    PolicyWindow.ShowDialog();
                    TempTaskSchedulePolicy = PolicyWindow.TaskSchedulePolicy;
                    // ShowDialog does not dispose the form when it closes, so it is disposed here
                    // after its policy has been read.
                    PolicyWindow.Dispose();
                }));
            return TempTaskSchedulePolicy;
        }

        /// <summary>
        /// Row index of the last right-clicked cell, used by the delete menu item; it stays -1
        /// until a cell is right-clicked.
        /// </summary>
        private int currRowIndex = -1;
        private DataGridViewCell currCell;

        #region 事件

        private void TaskPolicy_Load(object sender, EventArgs e)
        {
            if (TaskSchedulePolicy != null)
            {
                // Setting cmbRunPolicy.Text selects the matching item and raises
                // cmbRunPolicy_SelectedValueChanged, which resets cmbRunStyle. The run style must
                // therefore be assigned after the run policy, or the handler would overwrite it.
                if (TaskSchedulePolicy.RunPolicy == RunPolicy.RunOnceDaily)
                {
                    cmbRunPolicy.Text = "单次执行";
                }
                else if (TaskSchedulePolicy.RunPolicy == RunPolicy.RunKeepRunning)
                {
                    cmbRunPolicy.Text = "连续执行";
                }
                cmbRunPolicy.Enabled = ObjectOperation != BraveTra.Common.ObjectOperation.Read;
                // Setting the style text raises cmbRunStyle_SelectedValueChanged, which shows the
                // matching group boxes.
                if (TaskSchedulePolicy.RunStyle == RunStyle.TimeRange)
                {
                    cmbRunStyle.Text = "时间范围运行";
                }
                else if (TaskSchedulePolicy.RunStyle == RunStyle.TimeInterval)
                {
                    cmbRunStyle.Text = "时间间隔运行";
                }
                // This runs after the handler and replaces the Enabled value it set, so only Read
                // mode decides whether the style combo is locked.
                cmbRunStyle.Enabled = ObjectOperation != BraveTra.Common.ObjectOperation.Read;
                if (TaskSchedulePolicy.CronTimeRangeList != null)
                {
                    foreach (BraveTra.Common.TaskSchedulePolicy.CronTimeRange cronTimeRange in TaskSchedulePolicy.CronTimeRangeList)
                    {
                        // Each stored range becomes one grid row. A null begin or end leaves that
                        // cell empty, and Validation rejects the empty cell on confirm.
                        int rowIndex = dgvDateTimeRange.Rows.Add();
                        if (cronTimeRange.BeginCron != null)
                        {
                            dgvDateTimeRange.Rows[rowIndex].Cells["BeginTime"].Value = cronTimeRange.BeginCron.StringTime;
                        }
                        if (cronTimeRange.EndCron != null)
                        {
                            dgvDateTimeRange.Rows[rowIndex].Cells["EndTime"].Value = cronTimeRange.EndCron.StringTime;
                        }
                    }
                }
                txtSuccessInterVal.Text = TaskSchedulePolicy.SuccessRunInterval.ToString();
                txtFailureInterVal.Text = TaskSchedulePolicy.FailureRunInterval.ToString();

                dgvDateTimeRange.ReadOnly = ObjectOperation == BraveTra.Common.ObjectOperation.Read;
                txtSuccessInterVal.ReadOnly = ObjectOperation == BraveTra.Common.ObjectOperation.Read;
                txtFailureInterVal.ReadOnly = ObjectOperation == BraveTra.Common.ObjectOperation.Read;
            }
            // Confirm is the only path that writes to the policy, so disabling it makes Read mode
            // view-only, even when no policy was given.
            btnSure.Enabled = ObjectOperation != BraveTra.Common.ObjectOperation.Read;
        }
        /// <summary>
        /// 运行策略选择不同，控件变化
        /// </summary>
        private void cmbRunPolicy_SelectedValueChanged(object sender, EventArgs e)
        {
            // Once-only execution unlocks the run style and blanks its choice. Continuous
            // execution fixes the style to time range and locks the combo.
            if (cmbRunPolicy.Text == "单次执行")
            {
                cmbRunStyle.Enabled = true;
                cmbRunStyle.Text = "";
            }
            else
            {
                cmbRunStyle.Enabled = false;
                cmbRunStyle.Text = "时间范围运行";
            }
        }
        /// <summary>
        /// 运行模式不同，控件变化
        /// </summary>
        private void cmbRunStyle_SelectedValueChanged(object sender, EventArgs e)
        {
            // Interval mode shows the time-range grid as well as the interval boxes. Any other
            // text hides both boxes.
            if (cmbRunStyle.Text == "时间范围运行")
            {
                groupBoxTimeRange.Visible = true;
                groupBoxInterVal.Visible = false;
            }
            else if (cmbRunStyle.Text == "时间间隔运行")
            {
                groupBoxTimeRange.Visible = true;
                groupBoxInterVal.Visible = true;
            }
            else
            {
                groupBoxTimeRange.Visible = false;
                groupBoxInterVal.Visible = false;
            }
        }

        /// <summary>
        /// 时间段设置的菜单右键控制开始
        /// </summary>
        private void dgvDateTimeRange_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks build a menu; each one attaches a fresh ContextMenuStrip with
            // delete and add items to the grid. e.RowIndex is -1 for a header click, so a later
            // delete fails inside tsmi_Click's catch.
            if (e.Button == MouseButtons.Right)
            {
                currRowIndex = e.RowIndex;
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                ToolStripMenuItem tsmi = new ToolStripMenuItem("删除当前行");
                contextMenu.Items.Add(tsmi);
                tsmi.Click += new EventHandler(tsmi_Click);
                tsmi = new ToolStripMenuItem("新增一行");
                contextMenu.Items.Add(tsmi);
                tsmi.Click += new EventHandler(tsmi_Click);
                dgvDateTimeRange.ContextMenuStrip = contextMenu;
                currCell = dgvDateTimeRange.CurrentCell;
            }
            
        }

        /// <summary>
        /// datagridview控件空白区时菜单右键点击的控制
        /// </summary>
        private void dgvDateTimeRange_MouseClick(object sender, MouseEventArgs e)
        {
            // Covers right clicks on a grid with no rows, where no cell can be clicked. It clears
            // the menu attached to the grid and shows an add-only menu at the pointer.
            if (e.Button == MouseButtons.Right && dgvDateTimeRange.Rows.Count == 0)
            {
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                ToolStripMenuItem tsmi = new ToolStripMenuItem("新增一行");
                contextMenu.Items.Add(tsmi);
                tsmi.Click += new EventHandler(tsmi_Click);
                dgvDateTimeRange.ContextMenuStrip = null;
                contextMenu.Show(dgvDateTimeRange, e.Location);
            }
        }
        /// <summary>
        /// 菜单右键点击的控制
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            // Errors, such as deleting when no row was right-clicked, are ignored and leave the
            // grid unchanged.
            try
            {
                currCell = dgvDateTimeRange.CurrentCell;
                // Dispatches on the item's caption, so these case strings must match the texts
                // used when the menus are built.
                switch ((sender as ToolStripMenuItem).Text)
                {
                    case "新增一行":
                        dgvDateTimeRange.Rows.Add();
                        break;
                    case "删除当前行":
                        // The row that was right-clicked, which need not be the current one.
                        dgvDateTimeRange.Rows.RemoveAt(currRowIndex);
                        break;
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        private void btnSure_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation shows its own message, so a failed check just returns and keeps the
                // dialog open.
                if (!Validation())
                {
                    return;
                }
                if (TaskSchedulePolicy == null)
                {
                    // A null policy is created here, so a successful confirm always leaves a
                    // non-null result.
                    TaskSchedulePolicy = new TaskSchedulePolicy();
                }
                // Combo text that matches neither option leaves the existing RunPolicy or RunStyle
                // value as it was.
                if (cmbRunPolicy.Text == "单次执行")
                {
                    TaskSchedulePolicy.RunPolicy = RunPolicy.RunOnceDaily;
                }
                else if (cmbRunPolicy.Text == "连续执行")
                {
                    TaskSchedulePolicy.RunPolicy = RunPolicy.RunKeepRunning;
                }

                if (cmbRunStyle.Text == "时间范围运行")
                {
                    TaskSchedulePolicy.RunStyle = RunStyle.TimeRange;
                }
                else if (cmbRunStyle.Text == "时间间隔运行")
                {
                    TaskSchedulePolicy.RunStyle = RunStyle.TimeInterval;
                }
                // The list is rebuilt from the grid rather than merged, so deleted rows disappear
                // from the policy.
                TaskSchedulePolicy.CronTimeRangeList = new List<BraveTra.Common.TaskSchedulePolicy.CronTimeRange>();
                foreach (DataGridViewRow row in dgvDateTimeRange.Rows)
                {
                    CronTime beginCronTime = new CronTime(row.Cells["BeginTime"].Value.ToString());
                    CronTime endCronTime = new CronTime(row.Cells["EndTime"].Value.ToString());
                    TaskSchedulePolicy.CronTimeRange tcr = new BraveTra.Common.TaskSchedulePolicy.CronTimeRange(beginCronTime, endCronTime);
                    TaskSchedulePolicy.CronTimeRangeList.Add(tcr);

                }

                // Intervals are saved only in interval mode; in other modes the previous values
                // are kept. int.Parse relies on Validation having checked the text.
                if (TaskSchedulePolicy.RunStyle == RunStyle.TimeInterval)
                {
                    TaskSchedulePolicy.SuccessRunInterval = int.Parse(txtSuccessInterVal.Text);
                    TaskSchedulePolicy.FailureRunInterval = int.Parse(txtFailureInterVal.Text);
                }

                // Close runs only after every write. An exception shows its message and leaves the
                // dialog open with the policy partly updated.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// 验证确认的数据是否合乎规范
        /// </summary>
        private bool Validation()
        {
            // Every cell of every row is checked, whatever the run style: it must not be blank,
            // must parse as an integer, and must pass Time.ValidateStringTime. The first failing
            // cell stops the check. An empty end time in the second row reports "2行2列", because
            // indexes are shown 1-based.
            foreach (DataGridViewRow row in dgvDateTimeRange.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    string cellInfo = string.Format("{0}行{1}列", cell.RowIndex + 1, cell.ColumnIndex + 1);
                    if (cell.EditedFormattedValue.ToString().Trim() == "")
                    {
                        MessageBox.Show(string.Format("{0}时间不能为空!", cellInfo), "提示");
                        return false;
                    }
                    int temp;
                    if (!int.TryParse(cell.EditedFormattedValue.ToString().Trim(), out temp))
                    {
                        MessageBox.Show(string.Format("{0}时间输入有误!", cellInfo), "提示");
                        return false;
                    }
                    if (!BraveTra.Common.Time.ValidateStringTime(cell.EditedFormattedValue.ToString().Trim()))
                    {
                        MessageBox.Show(string.Format("{0}时间格式有误!", cellInfo), "提示");
                        return false;
                    }
                }
            }
            //成功，失败间隔不能为空
            if (cmbRunStyle.Text == "时间间隔运行")
            {
                // Only integer parsing is checked here, so zero or negative intervals pass.
                int timeinterval = 0;
                bool result = int.TryParse(txtSuccessInterVal.Text.Trim(), out timeinterval);
                if (!result)
                {
                    MessageBox.Show("成功时间间隔有误!", "提示");
                    return false;
                }
                result = int.TryParse(txtFailureInterVal.Text.Trim(), out timeinterval);
                if (!result)
                {
                    MessageBox.Show("失败时间间隔有误!", "提示");
                    return false;
                }
            }
            return true;
        }
    }
}
