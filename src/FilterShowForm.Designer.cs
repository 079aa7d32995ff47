namespace BraveTra.Mgr
{
    partial class FilterShowForm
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
            this.txtTaskGroupOrder = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTaskOrder = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "任务组ID";
            // 
            // txtTaskGroupOrder
            // 
            this.txtTaskGroupOrder.Location = new System.Drawing.Point(74, 16);
            this.txtTaskGroupOrder.Name = "txtTaskGroupOrder";
            this.txtTaskGroupOrder.Size = new System.Drawing.Size(108, 21);
            this.txtTaskGroupOrder.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "任务ID";
            // 
            // txtTaskOrder
            // 
            this.txtTaskOrder.Location = new System.Drawing.Point(74, 48);
            this.txtTaskOrder.Name = "txtTaskOrder";
            this.txtTaskOrder.Size = new System.Drawing.Size(108, 21);
            this.txtTaskOrder.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "任务名称";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(74, 80);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(108, 21);
            this.txtTaskName.TabIndex = 2;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(74, 116);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(108, 30);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // FilterShowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(210, 162);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txtTaskName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTaskOrder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTaskGroupOrder);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterShowForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询任务";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTaskGroupOrder;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTaskOrder;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.Button btnQuery;
    }
}
