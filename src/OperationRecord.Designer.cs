namespace BraveTra.Mgr
{
    partial class OperationRecord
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dtpOperDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTaskGroupOrder = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOperatorNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvOperationRecord = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperationRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            this.splitContainer1.Panel1.Controls.Add(this.dtpOperDate);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.txtTaskGroupOrder);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.txtOperatorNo);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvOperationRecord);
            this.splitContainer1.Size = new System.Drawing.Size(801, 445);
            this.splitContainer1.SplitterDistance = 95;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(569, 49);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(101, 30);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtpOperDate
            // 
            this.dtpOperDate.Checked = false;
            this.dtpOperDate.CustomFormat = "yyyy-MM-dd";
            this.dtpOperDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOperDate.Location = new System.Drawing.Point(412, 13);
            this.dtpOperDate.Name = "dtpOperDate";
            this.dtpOperDate.ShowCheckBox = true;
            this.dtpOperDate.Size = new System.Drawing.Size(108, 21);
            this.dtpOperDate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(356, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "操作日期";
            // 
            // txtTaskGroupOrder
            // 
            this.txtTaskGroupOrder.Location = new System.Drawing.Point(235, 13);
            this.txtTaskGroupOrder.Name = "txtTaskGroupOrder";
            this.txtTaskGroupOrder.Size = new System.Drawing.Size(108, 21);
            this.txtTaskGroupOrder.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(179, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "任务组ID";
            // 
            // txtOperatorNo
            // 
            this.txtOperatorNo.Location = new System.Drawing.Point(59, 13);
            this.txtOperatorNo.Name = "txtOperatorNo";
            this.txtOperatorNo.Size = new System.Drawing.Size(108, 21);
            this.txtOperatorNo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "操作员";
            // 
            // dgvOperationRecord
            // 
            this.dgvOperationRecord.AllowUserToAddRows = false;
            this.dgvOperationRecord.AllowUserToDeleteRows = false;
            this.dgvOperationRecord.AllowUserToResizeRows = false;
            this.dgvOperationRecord.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvOperationRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOperationRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOperationRecord.Location = new System.Drawing.Point(0, 0);
            this.dgvOperationRecord.Name = "dgvOperationRecord";
            this.dgvOperationRecord.ReadOnly = true;
            this.dgvOperationRecord.RowTemplate.Height = 23;
            this.dgvOperationRecord.Size = new System.Drawing.Size(801, 346);
            this.dgvOperationRecord.TabIndex = 0;
            // 
            // OperationRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 445);
            this.Controls.Add(this.splitContainer1);
            this.Name = "OperationRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作记录";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperationRecord)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvOperationRecord;
        private System.Windows.Forms.TextBox txtOperatorNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTaskGroupOrder;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DateTimePicker dtpOperDate;
    }
}
