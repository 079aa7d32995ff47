namespace BraveTra.Mgr
{
    partial class TaskPolicy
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRunPolicy = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRunStyle = new System.Windows.Forms.ComboBox();
            this.groupBoxTimeRange = new System.Windows.Forms.GroupBox();
            this.dgvDateTimeRange = new System.Windows.Forms.DataGridView();
            this.BeginTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxInterVal = new System.Windows.Forms.GroupBox();
            this.txtFailureInterVal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSuccessInterVal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSure = new System.Windows.Forms.Button();
            this.groupBoxTimeRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDateTimeRange)).BeginInit();
            this.groupBoxInterVal.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "执行策略";
            // 
            // cmbRunPolicy
            // 
            this.cmbRunPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRunPolicy.FormattingEnabled = true;
            this.cmbRunPolicy.Items.AddRange(new object[] {
            "单次执行",
            "连续执行"});
            this.cmbRunPolicy.Location = new System.Drawing.Point(98, 35);
            this.cmbRunPolicy.Name = "cmbRunPolicy";
            this.cmbRunPolicy.Size = new System.Drawing.Size(121, 20);
            this.cmbRunPolicy.TabIndex = 1;
            this.cmbRunPolicy.SelectedValueChanged += new System.EventHandler(this.cmbRunPolicy_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "运行模式";
            // 
            // cmbRunStyle
            // 
            this.cmbRunStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRunStyle.FormattingEnabled = true;
            this.cmbRunStyle.Items.AddRange(new object[] {
            "时间范围运行",
            "时间间隔运行"});
            this.cmbRunStyle.Location = new System.Drawing.Point(278, 35);
            this.cmbRunStyle.Name = "cmbRunStyle";
            this.cmbRunStyle.Size = new System.Drawing.Size(121, 20);
            this.cmbRunStyle.TabIndex = 1;
            this.cmbRunStyle.SelectedValueChanged += new System.EventHandler(this.cmbRunStyle_SelectedValueChanged);
            // 
            // groupBoxTimeRange
            // 
            this.groupBoxTimeRange.Controls.Add(this.dgvDateTimeRange);
            this.groupBoxTimeRange.Location = new System.Drawing.Point(43, 75);
            this.groupBoxTimeRange.Name = "groupBoxTimeRange";
            this.groupBoxTimeRange.Size = new System.Drawing.Size(361, 144);
            this.groupBoxTimeRange.TabIndex = 2;
            this.groupBoxTimeRange.TabStop = false;
            this.groupBoxTimeRange.Text = "时间段设置";
            this.groupBoxTimeRange.Visible = false;
            // 
            // dgvDateTimeRange
            // 
            this.dgvDateTimeRange.AllowUserToAddRows = false;
            this.dgvDateTimeRange.AllowUserToDeleteRows = false;
            this.dgvDateTimeRange.AllowUserToResizeRows = false;
            this.dgvDateTimeRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDateTimeRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BeginTime,
            this.EndTime});
            this.dgvDateTimeRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDateTimeRange.Location = new System.Drawing.Point(3, 17);
            this.dgvDateTimeRange.Name = "dgvDateTimeRange";
            this.dgvDateTimeRange.RowTemplate.Height = 23;
            this.dgvDateTimeRange.Size = new System.Drawing.Size(355, 124);
            this.dgvDateTimeRange.TabIndex = 0;
            this.dgvDateTimeRange.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDateTimeRange_CellMouseClick);
            this.dgvDateTimeRange.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvDateTimeRange_MouseClick);
            // 
            // BeginTime
            // 
            this.BeginTime.HeaderText = "开始时间";
            this.BeginTime.Name = "BeginTime";
            this.BeginTime.Width = 155;
            // 
            // EndTime
            // 
            this.EndTime.HeaderText = "结束时间";
            this.EndTime.Name = "EndTime";
            this.EndTime.Width = 155;
            // 
            // groupBoxInterVal
            // 
            this.groupBoxInterVal.Controls.Add(this.txtFailureInterVal);
            this.groupBoxInterVal.Controls.Add(this.label4);
            this.groupBoxInterVal.Controls.Add(this.txtSuccessInterVal);
            this.groupBoxInterVal.Controls.Add(this.label6);
            this.groupBoxInterVal.Controls.Add(this.label5);
            this.groupBoxInterVal.Controls.Add(this.label3);
            this.groupBoxInterVal.Location = new System.Drawing.Point(46, 222);
            this.groupBoxInterVal.Name = "groupBoxInterVal";
            this.groupBoxInterVal.Size = new System.Drawing.Size(222, 107);
            this.groupBoxInterVal.TabIndex = 2;
            this.groupBoxInterVal.TabStop = false;
            this.groupBoxInterVal.Text = "时间间隔设置";
            this.groupBoxInterVal.Visible = false;
            // 
            // txtFailureInterVal
            // 
            this.txtFailureInterVal.Location = new System.Drawing.Point(125, 63);
            this.txtFailureInterVal.Name = "txtFailureInterVal";
            this.txtFailureInterVal.Size = new System.Drawing.Size(66, 21);
            this.txtFailureInterVal.TabIndex = 1;
            this.txtFailureInterVal.Text = "60";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "运行失败后间隔时间";
            // 
            // txtSuccessInterVal
            // 
            this.txtSuccessInterVal.Location = new System.Drawing.Point(125, 25);
            this.txtSuccessInterVal.Name = "txtSuccessInterVal";
            this.txtSuccessInterVal.Size = new System.Drawing.Size(66, 21);
            this.txtSuccessInterVal.TabIndex = 1;
            this.txtSuccessInterVal.Text = "600";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(197, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "秒";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(197, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "秒";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "运行成功后间隔时间";
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(326, 266);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 35);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // TaskPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 374);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.groupBoxInterVal);
            this.Controls.Add(this.groupBoxTimeRange);
            this.Controls.Add(this.cmbRunStyle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbRunPolicy);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TaskPolicy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任务调度策略";
            this.Load += new System.EventHandler(this.TaskPolicy_Load);
            this.groupBoxTimeRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDateTimeRange)).EndInit();
            this.groupBoxInterVal.ResumeLayout(false);
            this.groupBoxInterVal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbRunPolicy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbRunStyle;
        private System.Windows.Forms.GroupBox groupBoxTimeRange;
        private System.Windows.Forms.GroupBox groupBoxInterVal;
        private System.Windows.Forms.DataGridView dgvDateTimeRange;
        private System.Windows.Forms.TextBox txtSuccessInterVal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFailureInterVal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn BeginTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSure;
    }
}
