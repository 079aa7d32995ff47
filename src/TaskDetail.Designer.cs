namespace BraveTra.Mgr
{
    partial class TaskDetail
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.btnScheduleConfig = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbEnable = new System.Windows.Forms.ComboBox();
            this.txtTaskDllName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTaskOrder = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTaskGroupOrder = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTaskGroupName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTaskConfig = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTaskConfig = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTaskClassName = new System.Windows.Forms.TextBox();
            this.btnSelectTask = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "是否启用";
            // 
            // btnScheduleConfig
            // 
            this.btnScheduleConfig.Location = new System.Drawing.Point(641, 77);
            this.btnScheduleConfig.Name = "btnScheduleConfig";
            this.btnScheduleConfig.Size = new System.Drawing.Size(75, 25);
            this.btnScheduleConfig.TabIndex = 2;
            this.btnScheduleConfig.Text = "配置策略";
            this.btnScheduleConfig.UseVisualStyleBackColor = true;
            this.btnScheduleConfig.Click += new System.EventHandler(this.btnScheduleConfig_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(641, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 36);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbEnable
            // 
            this.cmbEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnable.FormattingEnabled = true;
            this.cmbEnable.Items.AddRange(new object[] {
            "1",
            "0"});
            this.cmbEnable.Location = new System.Drawing.Point(69, 79);
            this.cmbEnable.Name = "cmbEnable";
            this.cmbEnable.Size = new System.Drawing.Size(108, 20);
            this.cmbEnable.TabIndex = 4;
            // 
            // txtTaskDllName
            // 
            this.txtTaskDllName.Location = new System.Drawing.Point(263, 79);
            this.txtTaskDllName.Name = "txtTaskDllName";
            this.txtTaskDllName.Size = new System.Drawing.Size(136, 21);
            this.txtTaskDllName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(206, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "Task库名";
            // 
            // txtTaskOrder
            // 
            this.txtTaskOrder.Location = new System.Drawing.Point(69, 46);
            this.txtTaskOrder.Name = "txtTaskOrder";
            this.txtTaskOrder.Size = new System.Drawing.Size(108, 21);
            this.txtTaskOrder.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "任务ID";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(263, 46);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(136, 21);
            this.txtTaskName.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(205, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "任务名称";
            // 
            // txtTaskGroupOrder
            // 
            this.txtTaskGroupOrder.Location = new System.Drawing.Point(69, 12);
            this.txtTaskGroupOrder.Name = "txtTaskGroupOrder";
            this.txtTaskGroupOrder.Size = new System.Drawing.Size(108, 21);
            this.txtTaskGroupOrder.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "任务组ID";
            // 
            // txtTaskGroupName
            // 
            this.txtTaskGroupName.Location = new System.Drawing.Point(263, 12);
            this.txtTaskGroupName.Name = "txtTaskGroupName";
            this.txtTaskGroupName.Size = new System.Drawing.Size(136, 21);
            this.txtTaskGroupName.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(193, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "任务组名称";
            // 
            // txtTaskConfig
            // 
            this.txtTaskConfig.Location = new System.Drawing.Point(69, 116);
            this.txtTaskConfig.Multiline = true;
            this.txtTaskConfig.Name = "txtTaskConfig";
            this.txtTaskConfig.ReadOnly = true;
            this.txtTaskConfig.Size = new System.Drawing.Size(566, 107);
            this.txtTaskConfig.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "任务参数";
            // 
            // btnTaskConfig
            // 
            this.btnTaskConfig.Location = new System.Drawing.Point(641, 159);
            this.btnTaskConfig.Name = "btnTaskConfig";
            this.btnTaskConfig.Size = new System.Drawing.Size(75, 25);
            this.btnTaskConfig.TabIndex = 2;
            this.btnTaskConfig.Text = "配置参数";
            this.btnTaskConfig.UseVisualStyleBackColor = true;
            this.btnTaskConfig.Click += new System.EventHandler(this.btnTaskConfig_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(414, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "任务备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(471, 46);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(136, 21);
            this.txtRemark.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(414, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "Task类名";
            // 
            // txtTaskClassName
            // 
            this.txtTaskClassName.Location = new System.Drawing.Point(471, 79);
            this.txtTaskClassName.Name = "txtTaskClassName";
            this.txtTaskClassName.Size = new System.Drawing.Size(136, 21);
            this.txtTaskClassName.TabIndex = 1;
            // 
            // btnSelectTask
            // 
            this.btnSelectTask.Location = new System.Drawing.Point(471, 6);
            this.btnSelectTask.Name = "btnSelectTask";
            this.btnSelectTask.Size = new System.Drawing.Size(136, 30);
            this.btnSelectTask.TabIndex = 25;
            this.btnSelectTask.Text = "选择预置任务";
            this.btnSelectTask.UseVisualStyleBackColor = true;
            this.btnSelectTask.Click += new System.EventHandler(this.btnSelectTask_Click);
            // 
            // TaskDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 317);
            this.Controls.Add(this.btnSelectTask);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTaskConfig);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTaskClassName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTaskDllName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtTaskOrder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTaskName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTaskGroupOrder);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtTaskGroupName);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbEnable);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTaskConfig);
            this.Controls.Add(this.btnScheduleConfig);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TaskDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任务详细信息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnScheduleConfig;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbEnable;
        private System.Windows.Forms.TextBox txtTaskDllName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTaskOrder;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTaskGroupOrder;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTaskGroupName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTaskConfig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTaskConfig;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTaskClassName;
        private System.Windows.Forms.Button btnSelectTask;
    }
}
