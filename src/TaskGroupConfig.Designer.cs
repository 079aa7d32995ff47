namespace BraveTra.Mgr
{
    partial class TaskGroupConfig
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
            this.label10 = new System.Windows.Forms.Label();
            this.txtRetryStartTaskInterval = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbIsAutoScheduleTask = new System.Windows.Forms.ComboBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIsTaskRunFailRetry = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(76, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "调度器是否自动调度";
            // 
            // txtRetryStartTaskInterval
            // 
            this.txtRetryStartTaskInterval.Location = new System.Drawing.Point(193, 79);
            this.txtRetryStartTaskInterval.Name = "txtRetryStartTaskInterval";
            this.txtRetryStartTaskInterval.Size = new System.Drawing.Size(136, 21);
            this.txtRetryStartTaskInterval.TabIndex = 27;
            this.txtRetryStartTaskInterval.Text = "60";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(161, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "任务执行失败后重试间隔时间";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(331, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "单位:秒";
            // 
            // cmbIsAutoScheduleTask
            // 
            this.cmbIsAutoScheduleTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsAutoScheduleTask.FormattingEnabled = true;
            this.cmbIsAutoScheduleTask.Items.AddRange(new object[] {
            "自动调度",
            "手动调度"});
            this.cmbIsAutoScheduleTask.Location = new System.Drawing.Point(193, 20);
            this.cmbIsAutoScheduleTask.Name = "cmbIsAutoScheduleTask";
            this.cmbIsAutoScheduleTask.Size = new System.Drawing.Size(136, 20);
            this.cmbIsAutoScheduleTask.TabIndex = 29;
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(134, 128);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(84, 33);
            this.btnSure.TabIndex = 30;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "任务执行失败后是否重试执行";
            // 
            // cmbIsTaskRunFailRetry
            // 
            this.cmbIsTaskRunFailRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsTaskRunFailRetry.FormattingEnabled = true;
            this.cmbIsTaskRunFailRetry.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cmbIsTaskRunFailRetry.Location = new System.Drawing.Point(193, 51);
            this.cmbIsTaskRunFailRetry.Name = "cmbIsTaskRunFailRetry";
            this.cmbIsTaskRunFailRetry.Size = new System.Drawing.Size(136, 20);
            this.cmbIsTaskRunFailRetry.TabIndex = 29;
            // 
            // TaskGroupConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 180);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.cmbIsTaskRunFailRetry);
            this.Controls.Add(this.cmbIsAutoScheduleTask);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtRetryStartTaskInterval);
            this.Controls.Add(this.label11);
            this.Name = "TaskGroupConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任务组配置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRetryStartTaskInterval;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbIsAutoScheduleTask;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbIsTaskRunFailRetry;
    }
}
