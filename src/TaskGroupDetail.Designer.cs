namespace BraveTra.Mgr
{
    partial class TaskGroupDetail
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
            this.txtGroupOrder = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSchedulerIpAddr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSchedulerPort = new System.Windows.Forms.TextBox();
            this.btnGroupConfig = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "任务组ID";
            // 
            // txtGroupOrder
            // 
            this.txtGroupOrder.Location = new System.Drawing.Point(93, 16);
            this.txtGroupOrder.Name = "txtGroupOrder";
            this.txtGroupOrder.Size = new System.Drawing.Size(136, 21);
            this.txtGroupOrder.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(245, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "任务组名称";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(316, 16);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(136, 21);
            this.txtGroupName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "调度器地址";
            // 
            // txtSchedulerIpAddr
            // 
            this.txtSchedulerIpAddr.Location = new System.Drawing.Point(93, 52);
            this.txtSchedulerIpAddr.Name = "txtSchedulerIpAddr";
            this.txtSchedulerIpAddr.Size = new System.Drawing.Size(136, 21);
            this.txtSchedulerIpAddr.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(245, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "调度器端口";
            // 
            // txtSchedulerPort
            // 
            this.txtSchedulerPort.Location = new System.Drawing.Point(316, 52);
            this.txtSchedulerPort.Name = "txtSchedulerPort";
            this.txtSchedulerPort.Size = new System.Drawing.Size(136, 21);
            this.txtSchedulerPort.TabIndex = 3;
            // 
            // btnGroupConfig
            // 
            this.btnGroupConfig.Location = new System.Drawing.Point(93, 94);
            this.btnGroupConfig.Name = "btnGroupConfig";
            this.btnGroupConfig.Size = new System.Drawing.Size(96, 30);
            this.btnGroupConfig.TabIndex = 4;
            this.btnGroupConfig.Text = "任务组配置";
            this.btnGroupConfig.UseVisualStyleBackColor = true;
            this.btnGroupConfig.Click += new System.EventHandler(this.btnGroupConfig_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(377, 94);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TaskGroupDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 142);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnGroupConfig);
            this.Controls.Add(this.txtSchedulerPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSchedulerIpAddr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtGroupOrder);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TaskGroupDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任务组信息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtGroupOrder;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSchedulerIpAddr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSchedulerPort;
        private System.Windows.Forms.Button btnGroupConfig;
        private System.Windows.Forms.Button btnSave;
    }
}
