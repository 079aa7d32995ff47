namespace BraveTra.Mgr
{
    partial class TaskManager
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("任务组");
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeViewGroup = new System.Windows.Forms.TreeView();
            this.listViewTask = new System.Windows.Forms.ListView();
            this.Config_TaskGroupOrder = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskGroupName = new System.Windows.Forms.ColumnHeader();
            this.Config_Order = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskName = new System.Windows.Forms.ColumnHeader();
            this.Config_Enabled = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskDllName = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskRunStatus = new System.Windows.Forms.ColumnHeader();
            this.Config_TaskRunProcess = new System.Windows.Forms.ColumnHeader();
            this.Config_ProcessId = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aAAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bBBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.操作选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.连接数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.连接调度器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.通讯配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询任务记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询操作记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新增操作员权限ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(279, 446);
            this.listBox1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(0, 392);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(279, 27);
            this.button1.TabIndex = 3;
            this.button1.Text = "启动所有任务";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button2.Location = new System.Drawing.Point(0, 419);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(279, 27);
            this.button2.TabIndex = 4;
            this.button2.Text = "停止所有任务";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listBox1);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Size = new System.Drawing.Size(1189, 446);
            this.splitContainer1.SplitterDistance = 906;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeViewGroup);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.listViewTask);
            this.splitContainer2.Size = new System.Drawing.Size(906, 446);
            this.splitContainer2.SplitterDistance = 214;
            this.splitContainer2.TabIndex = 1;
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
            this.treeViewGroup.Size = new System.Drawing.Size(214, 446);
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
            this.Config_TaskDllName,
            this.Config_TaskRunStatus,
            this.Config_TaskRunProcess,
            this.Config_ProcessId});
            this.listViewTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTask.Location = new System.Drawing.Point(0, 0);
            this.listViewTask.Name = "listViewTask";
            this.listViewTask.Size = new System.Drawing.Size(688, 446);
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
            this.Config_TaskGroupOrder.Width = 71;
            // 
            // Config_TaskGroupName
            // 
            this.Config_TaskGroupName.Text = "任务组名";
            this.Config_TaskGroupName.Width = 83;
            // 
            // Config_Order
            // 
            this.Config_Order.Text = "任务ID";
            this.Config_Order.Width = 68;
            // 
            // Config_TaskName
            // 
            this.Config_TaskName.Text = "任务名称";
            this.Config_TaskName.Width = 100;
            // 
            // Config_Enabled
            // 
            this.Config_Enabled.Text = "启用否";
            this.Config_Enabled.Width = 57;
            // 
            // Config_TaskDllName
            // 
            this.Config_TaskDllName.Text = "Task库名";
            this.Config_TaskDllName.Width = 129;
            // 
            // Config_TaskRunStatus
            // 
            this.Config_TaskRunStatus.Text = "任务状态";
            this.Config_TaskRunStatus.Width = 72;
            // 
            // Config_TaskRunProcess
            // 
            this.Config_TaskRunProcess.Text = "进度";
            this.Config_TaskRunProcess.Width = 45;
            // 
            // Config_ProcessId
            // 
            this.Config_ProcessId.Text = "进程ID";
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
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作选项ToolStripMenuItem,
            this.操作ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1189, 25);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 操作选项ToolStripMenuItem
            // 
            this.操作选项ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.连接数据库ToolStripMenuItem,
            this.连接调度器ToolStripMenuItem,
            this.通讯配置ToolStripMenuItem});
            this.操作选项ToolStripMenuItem.Name = "操作选项ToolStripMenuItem";
            this.操作选项ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.操作选项ToolStripMenuItem.Text = "连接选项";
            // 
            // 连接数据库ToolStripMenuItem
            // 
            this.连接数据库ToolStripMenuItem.Name = "连接数据库ToolStripMenuItem";
            this.连接数据库ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.连接数据库ToolStripMenuItem.Text = "配置任务";
            this.连接数据库ToolStripMenuItem.Click += new System.EventHandler(this.连接数据库ToolStripMenuItem_Click);
            // 
            // 连接调度器ToolStripMenuItem
            // 
            this.连接调度器ToolStripMenuItem.Name = "连接调度器ToolStripMenuItem";
            this.连接调度器ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.连接调度器ToolStripMenuItem.Text = "监控任务";
            this.连接调度器ToolStripMenuItem.Click += new System.EventHandler(this.连接调度器ToolStripMenuItem_Click);
            // 
            // 通讯配置ToolStripMenuItem
            // 
            this.通讯配置ToolStripMenuItem.Name = "通讯配置ToolStripMenuItem";
            this.通讯配置ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.通讯配置ToolStripMenuItem.Text = "通讯配置";
            this.通讯配置ToolStripMenuItem.Click += new System.EventHandler(this.通讯配置ToolStripMenuItem_Click);
            // 
            // 操作ToolStripMenuItem
            // 
            this.操作ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.配置任务ToolStripMenuItem,
            this.查询任务记录ToolStripMenuItem,
            this.查询操作记录ToolStripMenuItem,
            this.新增操作员权限ToolStripMenuItem});
            this.操作ToolStripMenuItem.Name = "操作ToolStripMenuItem";
            this.操作ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.操作ToolStripMenuItem.Text = "操作";
            // 
            // 配置任务ToolStripMenuItem
            // 
            this.配置任务ToolStripMenuItem.Name = "配置任务ToolStripMenuItem";
            this.配置任务ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.配置任务ToolStripMenuItem.Text = "配置任务";
            this.配置任务ToolStripMenuItem.Click += new System.EventHandler(this.配置任务ToolStripMenuItem_Click);
            // 
            // 查询任务记录ToolStripMenuItem
            // 
            this.查询任务记录ToolStripMenuItem.Name = "查询任务记录ToolStripMenuItem";
            this.查询任务记录ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.查询任务记录ToolStripMenuItem.Text = "查询任务记录";
            this.查询任务记录ToolStripMenuItem.Click += new System.EventHandler(this.查询任务记录ToolStripMenuItem_Click);
            // 
            // 查询操作记录ToolStripMenuItem
            // 
            this.查询操作记录ToolStripMenuItem.Name = "查询操作记录ToolStripMenuItem";
            this.查询操作记录ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.查询操作记录ToolStripMenuItem.Text = "查询操作记录";
            this.查询操作记录ToolStripMenuItem.Click += new System.EventHandler(this.查询操作记录ToolStripMenuItem_Click);
            // 
            // 新增操作员权限ToolStripMenuItem
            // 
            this.新增操作员权限ToolStripMenuItem.Name = "新增操作员权限ToolStripMenuItem";
            this.新增操作员权限ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.新增操作员权限ToolStripMenuItem.Text = "新增操作员权限";
            this.新增操作员权限ToolStripMenuItem.Click += new System.EventHandler(this.新增操作员权限ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // TaskManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1189, 471);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "TaskManager";
            this.Text = "任务管理器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.TaskManager_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listViewTask;
        private System.Windows.Forms.ColumnHeader Config_TaskGroupName;
        private System.Windows.Forms.ColumnHeader Config_Order;
        private System.Windows.Forms.ColumnHeader Config_TaskName;
        private System.Windows.Forms.ColumnHeader Config_Enabled;
        private System.Windows.Forms.ColumnHeader Config_TaskDllName;
        private System.Windows.Forms.ColumnHeader Config_TaskRunStatus;
        private System.Windows.Forms.ColumnHeader Config_TaskRunProcess;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aAAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bBBToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeViewGroup;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 操作选项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 连接数据库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 连接调度器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader Config_TaskGroupOrder;
        private System.Windows.Forms.ToolStripMenuItem 操作ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新增操作员权限ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询任务记录ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader Config_ProcessId;
        private System.Windows.Forms.ToolStripMenuItem 查询操作记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置任务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 通讯配置ToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
