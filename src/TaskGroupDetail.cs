/*
 * Edits one task group in a dialog whose editability follows the ObjectOperation passed in. OnLoad
 * copies the group's fields into text boxes and sets each box's read-only state from the mode.
 * Save parses the boxes back into the same TaskGroup object, then sends it to the server as an add
 * (Create) or an update (Edit). On success it raises SaveEventHandler and closes the dialog.
 */
using System;
using System.Windows.Forms;
using BraveTra.Common;

namespace BraveTra.Mgr
{
    public partial class TaskGroupDetail : Form
    {
        public TaskGroupDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to this() so InitializeComponent runs before the fields are set. The
        /// parameterless constructor leaves TaskGroup null and ObjectOperation at its default.
        /// </summary>
        public TaskGroupDetail(TaskGroup taskGroup, ObjectOperation ObjectOperation)
            : this()
        {
            this.ObjectOperation = ObjectOperation;
            this.TaskGroup = taskGroup;
        }
        /// <summary>
        /// 获取或设置任务组
        /// </summary>
        public TaskGroup TaskGroup { get; set; }

        private ObjectOperation ObjectOperation { get; set; }

        /// <summary>
        /// 保存成功事件
        /// </summary>
        public event EventHandler SaveEventHandler;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With no group, the boxes keep their designer contents and only the save button state
            // below is set.
            if (TaskGroup != null)
            {
                //任务组ID，只有新增时可以输入
                txtGroupOrder.Text = TaskGroup.GroupOrder.ToString();
                // Only Create lets the group id be typed. Edit and Read both keep it fixed.
                txtGroupOrder.ReadOnly = this.ObjectOperation != ObjectOperation.Create;
                //任务组名称
                txtGroupName.Text = TaskGroup.GroupName;
                txtGroupName.ReadOnly = this.ObjectOperation == ObjectOperation.Read;
                //调度器地址
                txtSchedulerIpAddr.Text = TaskGroup.SchedulerIpAddr;
                txtSchedulerIpAddr.ReadOnly = this.ObjectOperation == ObjectOperation.Read;
                txtSchedulerPort.Text = TaskGroup.SchedulerPort.ToString();
                txtSchedulerPort.ReadOnly = this.ObjectOperation == ObjectOperation.Read;
            }

            // Save is disabled only in Read mode; Create and Edit both enable it.
            btnSave.Enabled = this.ObjectOperation != ObjectOperation.Read;
        }

        /// <summary>
        /// 配置任务组
        /// </summary>
        private void btnGroupConfig_Click(object sender, EventArgs e)
        {
            // Passes the group's config content and the same mode to a modal dialog, so this form
            // waits until that dialog closes.
            new TaskGroupConfig(TaskGroup.TaskGroupConfigContent, this.ObjectOperation).ShowDialog();
        }

        /// <summary>
        /// 保存任务组信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are written onto TaskGroup one by one before the server call. If the port
                // text is "abc", its int.Parse throws after GroupOrder, GroupName and
                // SchedulerIpAddr are already changed, and the catch only shows the message.
                TaskGroup.GroupOrder = int.Parse(txtGroupOrder.Text.Trim());
                // Unlike the other boxes, the name is stored without trimming.
                TaskGroup.GroupName = txtGroupName.Text;
                TaskGroup.SchedulerIpAddr = txtSchedulerIpAddr.Text.Trim();
                TaskGroup.SchedulerPort = int.Parse(txtSchedulerPort.Text.Trim());

                // In Read mode neither branch runs, so b stays false and the dialog stays open.
                bool b = false;
                if (this.ObjectOperation == ObjectOperation.Create)
                    b = CallServerService.AddTaskGroup(TaskGroup);
                else if (this.ObjectOperation == ObjectOperation.Edit)
                    b = CallServerService.UpdateTaskGroup(TaskGroup);

                // A false result from the server keeps the dialog open and shows no message.
                if (b)
                {
                    // Subscribers are raised before Close, while this form still exists.
                    if (SaveEventHandler != null) SaveEventHandler(this, new EventArgs());
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存异常:" + ex.Message, "错误提示");
            }
        }
    }
}
