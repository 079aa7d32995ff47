namespace BraveTra.Mgr
{
    partial class TaskList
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
            this.lsvTask = new System.Windows.Forms.ListView();
            this.Tran_TrantaskId = new System.Windows.Forms.ColumnHeader();
            this.Tran_TrantaskName = new System.Windows.Forms.ColumnHeader();
            this.Tran_TrantaskDllname = new System.Windows.Forms.ColumnHeader();
            this.Tran_TrantaskClassname = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lsvTask
            // 
            this.lsvTask.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Tran_TrantaskId,
            this.Tran_TrantaskName,
            this.Tran_TrantaskDllname,
            this.Tran_TrantaskClassname});
            this.lsvTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvTask.FullRowSelect = true;
            this.lsvTask.GridLines = true;
            this.lsvTask.Location = new System.Drawing.Point(0, 0);
            this.lsvTask.MultiSelect = false;
            this.lsvTask.Name = "lsvTask";
            this.lsvTask.Size = new System.Drawing.Size(504, 261);
            this.lsvTask.TabIndex = 0;
            this.lsvTask.UseCompatibleStateImageBehavior = false;
            this.lsvTask.View = System.Windows.Forms.View.Details;
            this.lsvTask.DoubleClick += new System.EventHandler(this.lsvTask_DoubleClick);
            // 
            // Tran_TrantaskId
            // 
            this.Tran_TrantaskId.Text = "任务ID";
            this.Tran_TrantaskId.Width = 68;
            // 
            // Tran_TrantaskName
            // 
            this.Tran_TrantaskName.Text = "任务名称";
            this.Tran_TrantaskName.Width = 120;
            // 
            // Tran_TrantaskDllname
            // 
            this.Tran_TrantaskDllname.Text = "Task库名";
            this.Tran_TrantaskDllname.Width = 150;
            // 
            // Tran_TrantaskClassname
            // 
            this.Tran_TrantaskClassname.Text = "Task类名";
            this.Tran_TrantaskClassname.Width = 150;
            // 
            // TaskList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 261);
            this.Controls.Add(this.lsvTask);
            this.Name = "TaskList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择预置任务(双击选中)";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lsvTask;
        private System.Windows.Forms.ColumnHeader Tran_TrantaskId;
        private System.Windows.Forms.ColumnHeader Tran_TrantaskName;
        private System.Windows.Forms.ColumnHeader Tran_TrantaskDllname;
        private System.Windows.Forms.ColumnHeader Tran_TrantaskClassname;
    }
}
