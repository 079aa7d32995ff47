/*
 * Shows one task's configuration and lets the user edit it. OnLoad fills the controls from
 * TaskConfig and decides which ones are editable from ObjectOperation (Create, Edit or Read). The
 * side buttons each change part of the task: the schedule button edits the policy through
 * TaskPolicy, the parameters button loads the named task DLL by reflection and asks the matching
 * class for its parameter text, and the preset button copies a task picked in TaskList into the
 * fields. Save copies every field back into the same TaskConfig object, calls AddTask or
 * UpdateTask on the server, and on success raises SaveEventHandler and closes the form.
 */
using System;
using System.Windows.Forms;
using BraveTra.Common;
using System.Reflection;
using System.IO;
using BraveTra.Common.Communication;

namespace BraveTra.Mgr
{
    public partial class TaskDetail : Form
    {
        /// <summary>
        /// JSON of the current schedule policy, or empty when there is none; set in OnLoad and
        /// again after the schedule dialog returns.
        /// </summary>
        private string scheConfig;

        public TaskDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// OnLoad reads both values, and save writes into this same TaskConfig instance, so the
        /// caller's object carries the edits.
        /// </summary>
        public TaskDetail(TaskConfig taskConfig, ObjectOperation ObjectOperation)
            : this()
        {
            this.ObjectOperation = ObjectOperation;
            this.TaskConfig = taskConfig;
        }
        /// <summary>
        /// 获取或设置任务组
        /// </summary>
        public TaskGroup TaskGroup { get; set; }
        /// <summary>
        /// 获取或设置任务
        /// </summary>
        public TaskConfig TaskConfig { get; set; }

        private ObjectOperation ObjectOperation { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With a null TaskConfig every field stays blank and only the save button state below
            // is set.
            if (TaskConfig != null)
            {
                
                //任务组ID
                if (this.ObjectOperation == ObjectOperation.Create)
                {
                    // In Create the group ID and name come from TaskGroup, not TaskConfig; with a
                    // null TaskGroup they stay empty, and save then fails in int.Parse and shows
                    // its message.
                    if (this.TaskGroup != null)
                    {
                        txtTaskGroupOrder.Text = TaskGroup.GroupOrder.ToString();
                    }
                }
                else
                {
                    txtTaskGroupOrder.Text = TaskConfig.TaskGroupOrder.ToString();
                }
                // The group fields are read-only in every mode, so this form never moves a task to
                // another group.
                txtTaskGroupOrder.ReadOnly = true;

                //任务组名称
                if (this.ObjectOperation == ObjectOperation.Create)
                {
                    if (this.TaskGroup != null)
                    {
                        txtTaskGroupName.Text = TaskGroup.GroupName;
                    }
                }
                else
                {
                    txtTaskGroupName.Text = TaskConfig.TaskGroupName;
                }
                txtTaskGroupName.ReadOnly = true;

                //任务Order
                txtTaskOrder.Text = TaskConfig.Order.ToString();
                // The task ID can be typed only in Create; in Edit and Read it is fixed.
                txtTaskOrder.ReadOnly = this.ObjectOperation != ObjectOperation.Create;
                //任务名称
                txtTaskName.Text = TaskConfig.TaskName;
                // Name, DLL name, class name, enabled flag and remark are locked only in Read.
                txtTaskName.ReadOnly = this.ObjectOperation == ObjectOperation.Read;
                //任务DLLName
                txtTaskDllName.Text = TaskConfig.TaskDllName;
                txtTaskDllName.ReadOnly = this.ObjectOperation == ObjectOperation.Read;
                //任务ClassName
                txtTaskClassName.Text = TaskConfig.TaskClassName;
                txtTaskClassName.ReadOnly = this.ObjectOperation == ObjectOperation.Read;
                //是够启用任务
                cmbEnable.Text = TaskConfig.Enabled ? "1" : "0";
                // The list holds only "1" and "0"; true is shown as "1", and save maps "1" back to
                // true. A ComboBox has no ReadOnly property, so it is disabled instead.
                cmbEnable.Enabled = this.ObjectOperation != ObjectOperation.Read;
                //任务备注
                txtRemark.Text = TaskConfig.Remark;
                txtRemark.ReadOnly = this.ObjectOperation == ObjectOperation.Read;

                //任务参数
                txtTaskConfig.Text = TaskConfig.TaskConfigContent;
                // The user never types the parameter text; only the parameters button replaces it.
                txtTaskConfig.ReadOnly = true;

                //调度策略
                scheConfig = TaskConfig.TaskSchedulePolicy == null ? "" : TaskConfig.TaskSchedulePolicy.ToJsonString();
            }

            // Save is disabled only in Read, whether or not TaskConfig is set.
            btnSave.Enabled = this.ObjectOperation != ObjectOperation.Read;
        }
        /// <summary>
        /// 保存成功事件
        /// </summary>
        public event EventHandler SaveEventHandler;

        /// <summary>
        /// 设置调度策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScheduleConfig_Click(object sender, EventArgs e)
        {
            if (TaskConfig == null) return;
            if (TaskConfig.TaskSchedulePolicy == null) TaskConfig.TaskSchedulePolicy = new TaskSchedulePolicy();
            // A null policy is first replaced by a new one so the dialog always gets an object;
            // its result replaces the policy and may be null, which leaves scheConfig empty.
            TaskConfig.TaskSchedulePolicy = Mgr.TaskPolicy.SetTaskSchedulePolicy(this, TaskConfig.TaskSchedulePolicy, this.ObjectOperation);
            scheConfig = TaskConfig.TaskSchedulePolicy == null ? "" : TaskConfig.TaskSchedulePolicy.ToJsonString();
        }
        /// <summary>
        /// 配置任务信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTaskConfig_Click(object sender, EventArgs e)
        {
            if (TaskConfig != null)
            {

                try
                {
                    // The path comes from ConfigConst.GetTaskDll with the trimmed DLL name; a
                    // missing file stops here with a message.
                    string assemblyFile = ConfigConst.GetTaskDll(txtTaskDllName.Text.Trim());
                    if (!File.Exists(assemblyFile))
                    {
                        MessageBox.Show("找不到Dll文件!","提示");
                        return;
                    }
                    string classTypeFullName = typeof(TaskBase).FullName;
                    
                    // The TaskBase used for the type test comes from the assembly loaded by the
                    // name BraveTra.ITask, looked up by the full name of the compile-time
                    // TaskBase.
                    Assembly taskBaseAssembly = Assembly.Load("BraveTra.ITask");
                    Assembly taskConfigAssembly = Assembly.LoadFile(assemblyFile);

                    foreach (Type _Type in taskConfigAssembly.GetExportedTypes())
                    {
                        // Only public, concrete classes assignable to the TaskBase type from the
                        // BraveTra.ITask assembly qualify.
                        if (_Type != null && _Type.IsClass && _Type.IsPublic && !_Type.IsAbstract && taskBaseAssembly.GetType(classTypeFullName).IsAssignableFrom(_Type))
                        {
                            // The match is on the short type name without namespace, against the
                            // trimmed class box; when no type matches, the parameter text is left
                            // as it was and no message is shown.
                            if (_Type.Name == txtTaskClassName.Text.Trim())
                            {
                                // The class needs a public parameterless constructor and a public
                                // parameterless GetTaskConfig returning a string; otherwise the
                                // call throws and the catch below shows the error.
                                MethodInfo _Method = _Type.GetMethod("GetTaskConfig");
                                object _Instance = Activator.CreateInstance(_Type);
                                string _TaskXmlConfig = (string)_Method.Invoke(_Instance, null);
                                txtTaskConfig.Text = _TaskXmlConfig;
                            }

                        }
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show("反射Dll异常:"+ex.Message, "提示");
                }


            }
        }
        /// <summary>
        /// 保存任务信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both IDs are trimmed and parsed; a value of "12 " gives 12. If the task ID parse
                // fails, the group values above it are already written into TaskConfig.
                TaskConfig.TaskGroupOrder = int.Parse(txtTaskGroupOrder.Text.Trim());
                TaskConfig.TaskGroupName = txtTaskGroupName.Text;
                TaskConfig.Order = int.Parse(txtTaskOrder.Text.Trim());
                TaskConfig.TaskName = txtTaskName.Text;
                TaskConfig.TaskDllName = txtTaskDllName.Text;
                TaskConfig.TaskClassName = txtTaskClassName.Text;
                TaskConfig.Enabled = cmbEnable.Text == "1";
                TaskConfig.Remark = txtRemark.Text;
                TaskConfig.TaskConfigContent = txtTaskConfig.Text;

                // Only Create and Edit call the server; in any other mode the fields are copied
                // but nothing is sent and the form stays open.
                if (this.ObjectOperation == ObjectOperation.Create)
                {
                    bool b = Mgr.CallServerService.AddTask(this.TaskConfig);
                    // On a false result the form stays open with no message, and TaskConfig
                    // already holds the edited values.
                    if (b)
                    {
                        // Listeners are notified before Close, while this form still exists.
                        if (SaveEventHandler != null) SaveEventHandler(this, new EventArgs());
                        this.Close();
                    }


                }
                else if (this.ObjectOperation == ObjectOperation.Edit)
                {
                    bool b = Mgr.CallServerService.UpdateTask(this.TaskConfig);
                    if (b)
                    {
                        if (SaveEventHandler != null) SaveEventHandler(this, new EventArgs());
                        this.Close();
                    }

                }



            }
            catch (Exception ex)
            {
                MessageBox.Show("保存异常:"+ ex.Message, "错误提示");
            }
            
        }

        private void btnSelectTask_Click(object sender, EventArgs e)
        {
            // The current group ID text is passed to the list; the dialog is modal and is disposed
            // once it returns.
            TaskList form = new TaskList(this.txtTaskGroupOrder.Text);
            form.selectedTaskEventHandler += new TaskList.SelectedTaskEventHandler(form_selectedTaskEventHandler);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// The picked task fills the fields only in Create; in Edit and Read the selection is
        /// ignored. TrantaskId becomes the task ID text.
        /// </summary>
        void form_selectedTaskEventHandler(Tpub_tran_gettaskclistOut task)
        {
            if (this.ObjectOperation == ObjectOperation.Create)
            {
                this.txtTaskOrder.Text = task.TrantaskId.ToString();
                this.txtTaskName.Text = task.TrantaskName;
                this.txtTaskDllName.Text = task.TrantaskDllname;
                this.txtTaskClassName.Text = task.TrantaskClassname;
            }
        }
    }
}
