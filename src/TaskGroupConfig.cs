/*
 * Edits one task group's scheduling settings: automatic or manual scheduling, whether a failed
 * task is retried, and the retry interval in seconds. OnLoad maps the stored booleans to the fixed
 * item texts of the two drop-down lists and locks every control in Read mode. OK maps the texts
 * back onto the same TaskGroupConfigContent instance and closes the form.
 */
using System;
using System.Windows.Forms;
using BraveTra.Common;
using BraveTra.Common.Communication;

namespace BraveTra.Mgr
{
    public partial class TaskGroupConfig : Form
    {
        public TaskGroupConfig()
        {
            InitializeComponent();
        }
        public TaskGroupConfig(TaskGroupConfigContent TaskGroupConfigContent)
            : this()
        {

            this.TaskGroupConfigContent = TaskGroupConfigContent;

        }
        public TaskGroupConfig(TaskGroupConfigContent TaskGroupConfigContent, ObjectOperation ObjectOperation)
            : this()
        {
            this.ObjectOperation = ObjectOperation;
            this.TaskGroupConfigContent = TaskGroupConfigContent;

        }
        private ObjectOperation ObjectOperation { get; set; }
        private TaskGroupConfigContent TaskGroupConfigContent { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With null content the lists start unselected and the interval keeps its default of
            // 60.
            if (TaskGroupConfigContent != null)
            {
                // Setting Text on a drop-down list selects the item with that exact text.
                if (TaskGroupConfigContent.IsAutoScheduleTask) cmbIsAutoScheduleTask.Text = "自动调度";
                else cmbIsAutoScheduleTask.Text = "手动调度";
                cmbIsAutoScheduleTask.Enabled = this.ObjectOperation != ObjectOperation.Read;

                if (TaskGroupConfigContent.IsTaskRunFailRetry) cmbIsTaskRunFailRetry.Text = "是";
                else cmbIsTaskRunFailRetry.Text = "否";
                cmbIsTaskRunFailRetry.Enabled = this.ObjectOperation != ObjectOperation.Read;

                txtRetryStartTaskInterval.Text = TaskGroupConfigContent.RetryStartTaskInterval.ToString();
                txtRetryStartTaskInterval.ReadOnly = this.ObjectOperation == ObjectOperation.Read;

                
            }

            // OK is disabled only in Read mode.
            btnSure.Enabled = this.ObjectOperation != ObjectOperation.Read;
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            try
            {
                // A null content is replaced with a new object before any value is written.
                if (TaskGroupConfigContent == null) TaskGroupConfigContent = new TaskGroupConfigContent();

                // The interval is in seconds, with a default of 60. Empty or non-numeric text
                // throws, shows the message and keeps the form open, before any value is written.
                int retryStartTaskInterval = int.Parse(txtRetryStartTaskInterval.Text);
                // Each flag is true only when the selected text equals that exact item; an
                // unselected list gives false, so null content saved unchanged yields manual, no
                // retry, 60.
                TaskGroupConfigContent.IsAutoScheduleTask = cmbIsAutoScheduleTask.Text == "自动调度";
                TaskGroupConfigContent.IsTaskRunFailRetry = cmbIsTaskRunFailRetry.Text == "是";
                TaskGroupConfigContent.RetryStartTaskInterval = retryStartTaskInterval;
               

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示");
            }
        }
    }
}
