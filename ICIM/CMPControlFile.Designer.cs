using System;
using System.Windows.Forms;

namespace ICIM
{
	/// <summary>
	/// Summary description for CMPControlFile.
	/// </summary>
	
	partial class CMPControlFile
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitContainer1;
		private ContextMenuStrip contextMenuStripGroup;
		private GroupBox groupBox1;
		private DataGridView dataGridView1;
		private GroupBox groupBox2;
		private TreeView treeView1;
		private ContextMenuStrip contextMenuStripGroupMarker;
		private ToolStripMenuItem upToolStripMenuItem;
		private ToolStripMenuItem downToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem newGroupToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ContextMenuStrip contextMenuStripLinked;
		private ToolStripMenuItem moveToolStripMenuItem;
		private ToolStripMenuItem newGroupToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem upToolStripMenuItem1;
		private ToolStripMenuItem downToolStripMenuItem1;
		private ToolStripMenuItem orderToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ContextMenuStrip contextMenuStripChromosome;
		private ToolStripMenuItem upToolStripMenuItem2;
		private ToolStripMenuItem downToolStripMenuItem2;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem orderToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem renameToolStripMenuItem1;
		private ToolStripMenuItem invertMarkersToolStripMenuItem1;
        private ToolStripMenuItem linkageMapToolStripMenuItem1;
        private ContextMenuStrip contextMenuStripChrMarker;
		private ToolStripMenuItem upToolStripMenuItem3;
		private ToolStripMenuItem downToolStripMenuItem3;
        private SplitContainer splitContainer2;
        private TreeView treeView2;
        private ContextMenuStrip contextMenuStripUnlinkMarkers;
        private ToolStripMenuItem linkToToolStripMenuItem;
        private ToolStripMenuItem ripplingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem newChromosomeToolStripMenuItem;
        private ToolStripMenuItem deleteChromosomeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem moveToToolStripMenuItem2;
        private ToolStripMenuItem deleteToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tryToolStripMenuItem;
        private ToolStripMenuItem tryToolStripMenuItem1;
        private ToolStripMenuItem tryToolStripMenuItem2;
        private ContextMenuStrip contextMenuStripDel;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        private ToolStripMenuItem splitToTwoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem unLinkToolStripMenuItem;
        private ToolStripMenuItem unlinkToolStripMenuItem1;
        private ToolStripMenuItem unlinkToolStripMenuItem2;
        private ToolStripMenuItem unlinkToolStripMenuItem3;
        private ContextMenuStrip contextMenuStripDeletedMarkers;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem unlinkToolStripMenuItem4;
        private ToolStripMenuItem deleteToolStripMenuItem3;

        string appName = Properties.Settings.Default.APP_name;
        public delegate void EventHandler();
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("UnlinkedMarkers[0]");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("DeletedMarkers[0]");

            this.contextMenuStripDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStripLinked = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newGroupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.contextMenuStripGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.orderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.unlinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripGroupMarker = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.moveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.unlinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripChromosome = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.invertMarkersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitToTwoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.orderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ripplingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.unLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteChromosomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newChromosomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.linkageMapToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripChrMarker = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.moveToToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tryToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.unlinkToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripUnlinkMarkers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.linkToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDeletedMarkers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.unlinkToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStripLinked.SuspendLayout();
            this.contextMenuStripGroup.SuspendLayout();
            this.contextMenuStripGroupMarker.SuspendLayout();
            this.contextMenuStripChromosome.SuspendLayout();
            this.contextMenuStripChrMarker.SuspendLayout();
            this.contextMenuStripUnlinkMarkers.SuspendLayout();
            this.contextMenuStripDeletedMarkers.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripDel
            // 
            this.contextMenuStripDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem1});
            this.contextMenuStripDel.Name = "contextMenuStripDel";
            this.contextMenuStripDel.Size = new System.Drawing.Size(114, 26);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(759, 570);
            this.splitContainer1.SplitterDistance = 457;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(457, 570);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Marker Information";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 18);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 40;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(451, 548);
            this.dataGridView1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.splitContainer2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(297, 570);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Chromosome";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 18);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.treeView2);
            this.splitContainer2.Size = new System.Drawing.Size(291, 548);
            this.splitContainer2.SplitterDistance = 350;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuStripLinked;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("宋体", 9F);
            this.treeView1.HotTracking = true;
            this.treeView1.Indent = 35;
            this.treeView1.ItemHeight = 20;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(291, 350);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // contextMenuStripLinked
            // 
            this.contextMenuStripLinked.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuStripLinked.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newGroupToolStripMenuItem1});
            this.contextMenuStripLinked.Name = "contextMenuStripLinked";
            this.contextMenuStripLinked.Size = new System.Drawing.Size(137, 26);
            // 
            // newGroupToolStripMenuItem1
            // 
            this.newGroupToolStripMenuItem1.Name = "newGroupToolStripMenuItem1";
            this.newGroupToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.newGroupToolStripMenuItem1.Text = "New Group";
            this.newGroupToolStripMenuItem1.Click += new System.EventHandler(this.newGroupToolStripMenuItem1_Click);
            // 
            // treeView2
            // 
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.Location = new System.Drawing.Point(0, 0);
            this.treeView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView2.Name = "treeView2";
            treeNode1.ContextMenuStrip = this.contextMenuStripDel;
            treeNode1.Name = "UnlinkedMarkers";
            treeNode1.Text = "UnlinkedMarkers[0]";
            treeNode2.Name = "DeletedMarkers";
            treeNode2.Text = "DeletedMarkers[0]";
            this.treeView2.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeView2.Size = new System.Drawing.Size(291, 193);
            this.treeView2.TabIndex = 0;
            this.treeView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView2_MouseDown);
            // 
            // contextMenuStripGroup
            // 
            this.contextMenuStripGroup.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuStripGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upToolStripMenuItem,
            this.downToolStripMenuItem,
            this.toolStripSeparator1,
            this.orderToolStripMenuItem,
            this.toolStripSeparator8,
            this.unlinkToolStripMenuItem1,
            this.removeToolStripMenuItem,
            this.newGroupToolStripMenuItem});
            this.contextMenuStripGroup.Name = "contextMenuStripGroup";
            this.contextMenuStripGroup.Size = new System.Drawing.Size(137, 148);
            // 
            // upToolStripMenuItem
            // 
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            this.upToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.upToolStripMenuItem.Text = "Up";
            this.upToolStripMenuItem.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
            // 
            // downToolStripMenuItem
            // 
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            this.downToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.downToolStripMenuItem.Text = "Down";
            this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // orderToolStripMenuItem
            // 
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            this.orderToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.orderToolStripMenuItem.Text = "Ordering";
            this.orderToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(133, 6);
            // 
            // unlinkToolStripMenuItem1
            // 
            this.unlinkToolStripMenuItem1.Name = "unlinkToolStripMenuItem1";
            this.unlinkToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.unlinkToolStripMenuItem1.Text = "Unlink";
            this.unlinkToolStripMenuItem1.Click += new System.EventHandler(this.unlinkToolStripMenuItem1_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.removeToolStripMenuItem.Text = "Delete";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // newGroupToolStripMenuItem
            // 
            this.newGroupToolStripMenuItem.Name = "newGroupToolStripMenuItem";
            this.newGroupToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.newGroupToolStripMenuItem.Text = "New Group";
            this.newGroupToolStripMenuItem.Click += new System.EventHandler(this.newGroupToolStripMenuItem_Click);
            // 
            // contextMenuStripGroupMarker
            // 
            this.contextMenuStripGroupMarker.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuStripGroupMarker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upToolStripMenuItem1,
            this.downToolStripMenuItem1,
            this.toolStripSeparator3,
            this.moveToolStripMenuItem,
            this.tryToolStripMenuItem1,
            this.toolStripSeparator7,
            this.unlinkToolStripMenuItem2,
            this.deleteToolStripMenuItem});
            this.contextMenuStripGroupMarker.Name = "contextMenuStripMarker";
            this.contextMenuStripGroupMarker.Size = new System.Drawing.Size(141, 148);
            // 
            // upToolStripMenuItem1
            // 
            this.upToolStripMenuItem1.Name = "upToolStripMenuItem1";
            this.upToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.upToolStripMenuItem1.Text = "Up";
            this.upToolStripMenuItem1.Click += new System.EventHandler(this.upToolStripMenuItem1_Click);
            // 
            // downToolStripMenuItem1
            // 
            this.downToolStripMenuItem1.Name = "downToolStripMenuItem1";
            this.downToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.downToolStripMenuItem1.Text = "Down";
            this.downToolStripMenuItem1.Click += new System.EventHandler(this.downToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(137, 6);
            // 
            // moveToolStripMenuItem
            // 
            this.moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            this.moveToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.moveToolStripMenuItem.Text = "Move End to";
            this.moveToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.moveToolStripMenuItem_DropDownItemClicked);
            this.moveToolStripMenuItem.MouseEnter += new System.EventHandler(this.moveToolStripMenuItem_MouseEnter);
            // 
            // tryToolStripMenuItem1
            // 
            this.tryToolStripMenuItem1.Name = "tryToolStripMenuItem1";
            this.tryToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.tryToolStripMenuItem1.Text = "Try";
            this.tryToolStripMenuItem1.Visible = false;
            this.tryToolStripMenuItem1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tryToolStripMenuItem1_DropDownItemClicked);
            this.tryToolStripMenuItem1.MouseEnter += new System.EventHandler(this.tryToolStripMenuItem1_MouseEnter);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(137, 6);
            // 
            // unlinkToolStripMenuItem2
            // 
            this.unlinkToolStripMenuItem2.Name = "unlinkToolStripMenuItem2";
            this.unlinkToolStripMenuItem2.Size = new System.Drawing.Size(140, 22);
            this.unlinkToolStripMenuItem2.Text = "Unlink";
            this.unlinkToolStripMenuItem2.Click += new System.EventHandler(this.unlinkToolStripMenuItem2_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // contextMenuStripChromosome
            // 
            this.contextMenuStripChromosome.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuStripChromosome.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upToolStripMenuItem2,
            this.downToolStripMenuItem2,
            this.invertMarkersToolStripMenuItem1,
            this.splitToTwoToolStripMenuItem,
            this.renameToolStripMenuItem1,
            this.toolStripSeparator4,
            this.orderToolStripMenuItem1,
            this.ripplingToolStripMenuItem,
            this.toolStripSeparator5,
            this.unLinkToolStripMenuItem,
            this.deleteChromosomeToolStripMenuItem,
            this.newChromosomeToolStripMenuItem,
            this.toolStripSeparator2,
            this.linkageMapToolStripMenuItem1});
            this.contextMenuStripChromosome.Name = "contextMenuStripGroup2";
            this.contextMenuStripChromosome.Size = new System.Drawing.Size(145, 264);
            // 
            // upToolStripMenuItem2
            // 
            this.upToolStripMenuItem2.Name = "upToolStripMenuItem2";
            this.upToolStripMenuItem2.Size = new System.Drawing.Size(144, 22);
            this.upToolStripMenuItem2.Text = "Up";
            this.upToolStripMenuItem2.Click += new System.EventHandler(this.upToolStripMenuItem2_Click);
            // 
            // downToolStripMenuItem2
            // 
            this.downToolStripMenuItem2.Name = "downToolStripMenuItem2";
            this.downToolStripMenuItem2.Size = new System.Drawing.Size(144, 22);
            this.downToolStripMenuItem2.Text = "Down";
            this.downToolStripMenuItem2.Click += new System.EventHandler(this.downToolStripMenuItem2_Click);
            // 
            // invertMarkersToolStripMenuItem1
            // 
            this.invertMarkersToolStripMenuItem1.Name = "invertMarkersToolStripMenuItem1";
            this.invertMarkersToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.invertMarkersToolStripMenuItem1.Text = "Reverse";
            this.invertMarkersToolStripMenuItem1.Click += new System.EventHandler(this.invertMarkersToolStripMenuItem1_Click);
            // 
            // splitToTwoToolStripMenuItem
            // 
            this.splitToTwoToolStripMenuItem.Name = "splitToTwoToolStripMenuItem";
            this.splitToTwoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.splitToTwoToolStripMenuItem.Text = "Split to Two";
            this.splitToTwoToolStripMenuItem.Click += new System.EventHandler(this.splitToTwoToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem1
            // 
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.renameToolStripMenuItem1.Text = "Rename";
            this.renameToolStripMenuItem1.Click += new System.EventHandler(this.renameToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(141, 6);
            // 
            // orderToolStripMenuItem1
            // 
            this.orderToolStripMenuItem1.Name = "orderToolStripMenuItem1";
            this.orderToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.orderToolStripMenuItem1.Text = "Ordering";
            this.orderToolStripMenuItem1.Click += new System.EventHandler(this.orderToolStripMenuItem1_Click);
            // 
            // ripplingToolStripMenuItem
            // 
            this.ripplingToolStripMenuItem.Name = "ripplingToolStripMenuItem";
            this.ripplingToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.ripplingToolStripMenuItem.Text = "Rippling";
            this.ripplingToolStripMenuItem.Click += new System.EventHandler(this.ripplingToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(141, 6);
            // 
            // unLinkToolStripMenuItem
            // 
            this.unLinkToolStripMenuItem.Name = "unLinkToolStripMenuItem";
            this.unLinkToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.unLinkToolStripMenuItem.Text = "UnLink";
            this.unLinkToolStripMenuItem.Click += new System.EventHandler(this.unLinkToolStripMenuItem_Click);
            // 
            // deleteChromosomeToolStripMenuItem
            // 
            this.deleteChromosomeToolStripMenuItem.Name = "deleteChromosomeToolStripMenuItem";
            this.deleteChromosomeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.deleteChromosomeToolStripMenuItem.Text = "Delete";
            this.deleteChromosomeToolStripMenuItem.Click += new System.EventHandler(this.deleteChromosomeToolStripMenuItem_Click);
            // 
            // newChromosomeToolStripMenuItem
            // 
            this.newChromosomeToolStripMenuItem.Name = "newChromosomeToolStripMenuItem";
            this.newChromosomeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.newChromosomeToolStripMenuItem.Text = "New Group";
            this.newChromosomeToolStripMenuItem.Click += new System.EventHandler(this.newChromosomeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(141, 6);
            // 
            // linkageMapToolStripMenuItem1
            // 
            this.linkageMapToolStripMenuItem1.Name = "linkageMapToolStripMenuItem1";
            this.linkageMapToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.linkageMapToolStripMenuItem1.Text = "Linkage Map";
            this.linkageMapToolStripMenuItem1.Click += new System.EventHandler(this.linkageMapToolStripMenuItem1_Click);
            // 
            // contextMenuStripChrMarker
            // 
            this.contextMenuStripChrMarker.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuStripChrMarker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upToolStripMenuItem3,
            this.downToolStripMenuItem3,
            this.toolStripSeparator6,
            this.moveToToolStripMenuItem2,
            this.tryToolStripMenuItem2,
            this.toolStripSeparator9,
            this.unlinkToolStripMenuItem3,
            this.deleteToolStripMenuItem2});
            this.contextMenuStripChrMarker.Name = "contextMenuStripMarker2";
            this.contextMenuStripChrMarker.Size = new System.Drawing.Size(141, 148);
            // 
            // upToolStripMenuItem3
            // 
            this.upToolStripMenuItem3.Name = "upToolStripMenuItem3";
            this.upToolStripMenuItem3.Size = new System.Drawing.Size(140, 22);
            this.upToolStripMenuItem3.Text = "Up";
            this.upToolStripMenuItem3.Click += new System.EventHandler(this.upToolStripMenuItem3_Click);
            // 
            // downToolStripMenuItem3
            // 
            this.downToolStripMenuItem3.Name = "downToolStripMenuItem3";
            this.downToolStripMenuItem3.Size = new System.Drawing.Size(140, 22);
            this.downToolStripMenuItem3.Text = "Down";
            this.downToolStripMenuItem3.Click += new System.EventHandler(this.downToolStripMenuItem3_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(137, 6);
            // 
            // moveToToolStripMenuItem2
            // 
            this.moveToToolStripMenuItem2.Name = "moveToToolStripMenuItem2";
            this.moveToToolStripMenuItem2.Size = new System.Drawing.Size(140, 22);
            this.moveToToolStripMenuItem2.Text = "Move End to";
            this.moveToToolStripMenuItem2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.moveToToolStripMenuItem2_DropDownItemClicked);
            this.moveToToolStripMenuItem2.MouseEnter += new System.EventHandler(this.moveToToolStripMenuItem2_MouseEnter);
            // 
            // tryToolStripMenuItem2
            // 
            this.tryToolStripMenuItem2.Name = "tryToolStripMenuItem2";
            this.tryToolStripMenuItem2.Size = new System.Drawing.Size(140, 22);
            this.tryToolStripMenuItem2.Text = "Try";
            this.tryToolStripMenuItem2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tryToolStripMenuItem2_DropDownItemClicked);
            this.tryToolStripMenuItem2.MouseEnter += new System.EventHandler(this.tryToolStripMenuItem2_MouseEnter);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(137, 6);
            // 
            // unlinkToolStripMenuItem3
            // 
            this.unlinkToolStripMenuItem3.Name = "unlinkToolStripMenuItem3";
            this.unlinkToolStripMenuItem3.Size = new System.Drawing.Size(140, 22);
            this.unlinkToolStripMenuItem3.Text = "Unlink";
            this.unlinkToolStripMenuItem3.Click += new System.EventHandler(this.unlinkToolStripMenuItem3_Click);
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Size = new System.Drawing.Size(140, 22);
            this.deleteToolStripMenuItem2.Text = "Delete";
            this.deleteToolStripMenuItem2.Click += new System.EventHandler(this.deleteToolStripMenuItem2_Click);
            // 
            // contextMenuStripUnlinkMarkers
            // 
            this.contextMenuStripUnlinkMarkers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linkToToolStripMenuItem,
            this.tryToolStripMenuItem,
            this.toolStripSeparator10,
            this.deleteToolStripMenuItem3});
            this.contextMenuStripUnlinkMarkers.Name = "contextMenuStripDel";
            this.contextMenuStripUnlinkMarkers.Size = new System.Drawing.Size(152, 76);
            // 
            // linkToToolStripMenuItem
            // 
            this.linkToToolStripMenuItem.Name = "linkToToolStripMenuItem";
            this.linkToToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.linkToToolStripMenuItem.Text = "Move End to";
            this.linkToToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.linkToToolStripMenuItem_DropDownItemClicked);
            this.linkToToolStripMenuItem.MouseEnter += new System.EventHandler(this.linkToToolStripMenuItem_MouseEnter);
            // 
            // tryToolStripMenuItem
            // 
            this.tryToolStripMenuItem.Name = "tryToolStripMenuItem";
            this.tryToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.tryToolStripMenuItem.Text = "Try";
            this.tryToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tryToolStripMenuItem_DropDownItemClicked);
            this.tryToolStripMenuItem.MouseEnter += new System.EventHandler(this.tryToolStripMenuItem_MouseEnter);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(148, 6);
            // 
            // deleteToolStripMenuItem3
            // 
            this.deleteToolStripMenuItem3.Name = "deleteToolStripMenuItem3";
            this.deleteToolStripMenuItem3.Size = new System.Drawing.Size(151, 22);
            this.deleteToolStripMenuItem3.Text = "Delete";
            this.deleteToolStripMenuItem3.Click += new System.EventHandler(this.deleteToolStripMenuItem3_Click);
            // 
            // contextMenuStripDeletedMarkers
            // 
            this.contextMenuStripDeletedMarkers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator11,
            this.unlinkToolStripMenuItem4});
            this.contextMenuStripDeletedMarkers.Name = "contextMenuStripDel";
            this.contextMenuStripDeletedMarkers.Size = new System.Drawing.Size(152, 76);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem2.Text = "Move End to";
            this.toolStripMenuItem2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItem2_DropDownItemClicked);
            this.toolStripMenuItem2.MouseEnter += new System.EventHandler(this.toolStripMenuItem2_MouseEnter);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem3.Text = "Try";
            this.toolStripMenuItem3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItem3_DropDownItemClicked);
            this.toolStripMenuItem3.MouseEnter += new System.EventHandler(this.toolStripMenuItem3_MouseEnter);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(148, 6);
            // 
            // unlinkToolStripMenuItem4
            // 
            this.unlinkToolStripMenuItem4.Name = "unlinkToolStripMenuItem4";
            this.unlinkToolStripMenuItem4.Size = new System.Drawing.Size(151, 22);
            this.unlinkToolStripMenuItem4.Text = "Unlink";
            this.unlinkToolStripMenuItem4.Click += new System.EventHandler(this.unlinkToolStripMenuItem4_Click);
            // 
            // CMPControlFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CMPControlFile";
            this.Size = new System.Drawing.Size(759, 570);
            this.contextMenuStripDel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStripLinked.ResumeLayout(false);
            this.contextMenuStripGroup.ResumeLayout(false);
            this.contextMenuStripGroupMarker.ResumeLayout(false);
            this.contextMenuStripChromosome.ResumeLayout(false);
            this.contextMenuStripChrMarker.ResumeLayout(false);
            this.contextMenuStripUnlinkMarkers.ResumeLayout(false);
            this.contextMenuStripDeletedMarkers.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
