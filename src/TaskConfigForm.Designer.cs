namespace BraveTra.Mgr
{
    partial class TaskConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("任务组");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskConfigForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewGroup = new System.Windows.Forms.TreeView();
            this.listViewTask = new System.Windows.Forms.ListView();
            this.Config_TaskGroupOrder = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskGroupName = new System.Windows.Forms.ColumnHeader();
            this.Config_Order = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskName = new System.Windows.Forms.ColumnHeader();
            this.Config_Enabled = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskDllName = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aAAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bBBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddTaskGroup = new System.Windows.Forms.ToolStripButton();
            this.tsbEditTaskGroup = new System.Windows.Forms.ToolStripButton();
            this.tsbDelTaskGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddTask = new System.Windows.Forms.ToolStripButton();
            this.tsbEditTask = new System.Windows.Forms.ToolStripButton();
            this.tsbDelTask = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddUserPerm = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 40);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeViewGroup);
            this.splitContainer1.Panel2.Controls.Add(this.listViewTask);
            this.splitContainer1.Size = new System.Drawing.Size(893, 381);
            this.splitContainer1.SplitterDistance = 190;
            this.splitContainer1.TabIndex = 6;
            // 
            // treeViewGroup
            // 
            this.treeViewGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewGroup.Location = new System.Drawing.Point(0, 0);
            this.treeViewGroup.Name = "treeViewGroup";
            treeNode1.Name = "TaskGoupRoot";
            treeNode1.Text = "任务组";
            this.treeViewGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewGroup.Size = new System.Drawing.Size(190, 381);
            this.treeViewGroup.TabIndex = 0;
            this.treeViewGroup.DoubleClick += new System.EventHandler(this.treeViewGroup_DoubleClick);
            this.treeViewGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewGroup_MouseClick);
            // 
            // listViewTask
            // 
            this.listViewTask.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Config_TaskGroupOrder,
            this.Config_TaskGroupName,
            this.Config_Order,
            this.Config_TaskName,
            this.Config_Enabled,
            this.Config_TaskDllName});
            this.listViewTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTask.Location = new System.Drawing.Point(0, 0);
            this.listViewTask.Name = "listViewTask";
            this.listViewTask.Size = new System.Drawing.Size(699, 381);
            this.listViewTask.TabIndex = 0;
            this.listViewTask.UseCompatibleStateImageBehavior = false;
            this.listViewTask.View = System.Windows.Forms.View.Details;
            this.listViewTask.DoubleClick += new System.EventHandler(this.listViewTask_DoubleClick);
            this.listViewTask.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsvTaskMgr_MouseClick);
            this.listViewTask.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewTask_MouseUp);
            // 
            // Config_TaskGroupOrder
            // 
            this.Config_TaskGroupOrder.Text = "任务组ID";
            this.Config_TaskGroupOrder.Width = 82;
            // 
            // Config_TaskGroupName
            // 
            this.Config_TaskGroupName.Text = "任务组名";
            this.Config_TaskGroupName.Width = 101;
            // 
            // Config_Order
            // 
            this.Config_Order.Text = "任务ID";
            this.Config_Order.Width = 104;
            // 
            // Config_TaskName
            // 
            this.Config_TaskName.Text = "任务名称";
            this.Config_TaskName.Width = 160;
            // 
            // Config_Enabled
            // 
            this.Config_Enabled.Text = "启用否";
            this.Config_Enabled.Width = 57;
            // 
            // Config_TaskDllName
            // 
            this.Config_TaskDllName.Text = "Task库名";
            this.Config_TaskDllName.Width = 250;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aAAToolStripMenuItem,
            this.bBBToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // aAAToolStripMenuItem
            // 
            this.aAAToolStripMenuItem.Name = "aAAToolStripMenuItem";
            this.aAAToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.aAAToolStripMenuItem.Text = "AAA";
            // 
            // bBBToolStripMenuItem
            // 
            this.bBBToolStripMenuItem.Name = "bBBToolStripMenuItem";
            this.bBBToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.bBBToolStripMenuItem.Text = "BBB";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddTaskGroup,
            this.tsbEditTaskGroup,
            this.tsbDelTaskGroup,
            this.toolStripSeparator1,
            this.tsbAddTask,
            this.tsbEditTask,
            this.tsbDelTask,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.tsbAddUserPerm});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(893, 40);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddTaskGroup
            // 
            this.tsbAddTaskGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddTaskGroup.Image")));
            this.tsbAddTaskGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddTaskGroup.Name = "tsbAddTaskGroup";
            this.tsbAddTaskGroup.Size = new System.Drawing.Size(72, 37);
            this.tsbAddTaskGroup.Text = "新增任务组";
            this.tsbAddTaskGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAddTaskGroup.Click += new System.EventHandler(this.tsbAddTaskGroup_Click);
            // 
            // tsbEditTaskGroup
            // 
            this.tsbEditTaskGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditTaskGroup.Image")));
            this.tsbEditTaskGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditTaskGroup.Name = "tsbEditTaskGroup";
            this.tsbEditTaskGroup.Size = new System.Drawing.Size(72, 37);
            this.tsbEditTaskGroup.Text = "配置任务组";
            this.tsbEditTaskGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEditTaskGroup.Click += new System.EventHandler(this.tsbEditTaskGroup_Click);
            // 
            // tsbDelTaskGroup
            // 
            this.tsbDelTaskGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelTaskGroup.Image")));
            this.tsbDelTaskGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelTaskGroup.Name = "tsbDelTaskGroup";
            this.tsbDelTaskGroup.Size = new System.Drawing.Size(72, 37);
            this.tsbDelTaskGroup.Text = "删除任务组";
            this.tsbDelTaskGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDelTaskGroup.Click += new System.EventHandler(this.tsbDelTaskGroup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // tsbAddTask
            // 
            this.tsbAddTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddTask.Image")));
            this.tsbAddTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddTask.Name = "tsbAddTask";
            this.tsbAddTask.Size = new System.Drawing.Size(60, 37);
            this.tsbAddTask.Text = "新增任务";
            this.tsbAddTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAddTask.Click += new System.EventHandler(this.tsbAddTask_Click);
            // 
            // tsbEditTask
            // 
            this.tsbEditTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditTask.Image")));
            this.tsbEditTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditTask.Name = "tsbEditTask";
            this.tsbEditTask.Size = new System.Drawing.Size(60, 37);
            this.tsbEditTask.Text = "配置任务";
            this.tsbEditTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEditTask.Click += new System.EventHandler(this.tsbEditTask_Click);
            // 
            // tsbDelTask
            // 
            this.tsbDelTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelTask.Image")));
            this.tsbDelTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelTask.Name = "tsbDelTask";
            this.tsbDelTask.Size = new System.Drawing.Size(60, 37);
            this.tsbDelTask.Text = "删除任务";
            this.tsbDelTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDelTask.Click += new System.EventHandler(this.tsbDelTask_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton1.Text = "刷新";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // tsbAddUserPerm
            // 
            this.tsbAddUserPerm.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddUserPerm.Image")));
            this.tsbAddUserPerm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddUserPerm.Name = "tsbAddUserPerm";
            this.tsbAddUserPerm.Size = new System.Drawing.Size(96, 37);
            this.tsbAddUserPerm.Text = "任务组权限配置";
            this.tsbAddUserPerm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAddUserPerm.Click += new System.EventHandler(this.tsbAddUserPerm_Click);
            // 
            // TaskConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 421);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TaskConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置任务";
            this.Load += new System.EventHandler(this.TaskConfigForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listViewTask;
        private System.Windows.Forms.ColumnHeader Config_TaskGroupName;
        private System.Windows.Forms.ColumnHeader Config_Order;
        private System.Windows.Forms.ColumnHeader Config_TaskName;
        private System.Windows.Forms.ColumnHeader Config_Enabled;
        private System.Windows.Forms.ColumnHeader Config_TaskDllName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aAAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bBBToolStripMenuItem;
        private System.Windows.Forms.TreeView treeViewGroup;
        private System.Windows.Forms.ColumnHeader Config_TaskGroupOrder;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddTaskGroup;
        private System.Windows.Forms.ToolStripButton tsbDelTaskGroup;
        private System.Windows.Forms.ToolStripButton tsbEditTaskGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbAddTask;
        private System.Windows.Forms.ToolStripButton tsbEditTask;
        private System.Windows.Forms.ToolStripButton tsbDelTask;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAddUserPerm;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
