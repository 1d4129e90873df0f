namespace ICIM
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.File_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.openfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.recentProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Task_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.addToTaskListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.qTLMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.clearFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.figuresNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aNOVAToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fRQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qQPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.biplotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.linkageMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.singleMarkerAnalysisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleIntervalMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iCIMForAdditiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectiveGenotypingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMForepistaticMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ePIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ePIQToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iCIMForEpistaticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ePIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ePIQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.lRTRSTEPToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointRECToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.View_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.status_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.projectviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setparametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runmessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runtasklistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.othersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startPageENToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startPageCHToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.examplesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bINToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sDLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nAMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.CiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.main_toolStrip = new System.Windows.Forms.ToolStrip();
            this.OpenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AddtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.StarttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.StoptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.RefreshtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.LinkagetoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.IAddtoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.IEpitoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.IEpiQtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ExampleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.MenuToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.main_statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_state = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_MAP1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel_MAP2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mainMenu.SuspendLayout();
            this.main_toolStrip.SuspendLayout();
            this.main_statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_Menu,
            this.Task_Menu,
            this.figuresNewToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.View_Menu,
            this.Help_Menu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1016, 24);
            this.mainMenu.TabIndex = 1;
            // 
            // File_Menu
            // 
            this.File_Menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator3,
            this.openfileToolStripMenuItem,
            this.saveAsFileToolStripMenuItem,
            this.toolStripSeparator4,
            this.recentProjectsToolStripMenuItem,
            this.toolStripSeparator12,
            this.exitToolStripMenuItem});
            this.File_Menu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.File_Menu.Name = "File_Menu";
            this.File_Menu.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F;
            this.File_Menu.Size = new System.Drawing.Size(39, 20);
            this.File_Menu.Text = "&File";
            this.File_Menu.DropDownOpening += new System.EventHandler(this.File_Menu_DropDownOpening);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.newToolStripMenuItem.Text = "New &Project";
            this.newToolStripMenuItem.ToolTipText = "New Project";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.openToolStripMenuItem.Text = "&Open Project";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::ICIM.Properties.Resources.Save;
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.saveToolStripMenuItem.Text = "&Save Project";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.closeToolStripMenuItem.Text = "&Close Project";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(158, 6);
            // 
            // openfileToolStripMenuItem
            // 
            this.openfileToolStripMenuItem.Name = "openfileToolStripMenuItem";
            this.openfileToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.openfileToolStripMenuItem.Text = "Op&en File";
            this.openfileToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.openfileToolStripMenuItem_DropDownItemClicked);
            // 
            // saveAsFileToolStripMenuItem
            // 
            this.saveAsFileToolStripMenuItem.Name = "saveAsFileToolStripMenuItem";
            this.saveAsFileToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.saveAsFileToolStripMenuItem.Text = "Save File As";
            this.saveAsFileToolStripMenuItem.Click += new System.EventHandler(this.saveAsFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(158, 6);
            // 
            // recentProjectsToolStripMenuItem
            // 
            this.recentProjectsToolStripMenuItem.Name = "recentProjectsToolStripMenuItem";
            this.recentProjectsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.recentProjectsToolStripMenuItem.Text = "&Recent Projects";
            this.recentProjectsToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.recentProjectsToolStripMenuItem_DropDownItemClicked);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(158, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // Task_Menu
            // 
            this.Task_Menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToTaskListToolStripMenuItem,
            this.setTaskToolStripMenuItem,
            this.toolStripSeparator14,
            this.qTLMappingToolStripMenuItem,
            this.stopMappingToolStripMenuItem,
            this.toolStripSeparator9,
            this.clearFileToolStripMenuItem});
            this.Task_Menu.Name = "Task_Menu";
            this.Task_Menu.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T;
            this.Task_Menu.Size = new System.Drawing.Size(45, 20);
            this.Task_Menu.Text = "&Task";
            // 
            // addToTaskListToolStripMenuItem
            // 
            this.addToTaskListToolStripMenuItem.Image = global::ICIM.Properties.Resources.addList;
            this.addToTaskListToolStripMenuItem.Name = "addToTaskListToolStripMenuItem";
            this.addToTaskListToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.addToTaskListToolStripMenuItem.Text = "&Add to Task List";
            this.addToTaskListToolStripMenuItem.Click += new System.EventHandler(this.addToTaskListToolStripMenuItem_Click);
            // 
            // setTaskToolStripMenuItem
            // 
            this.setTaskToolStripMenuItem.Name = "setTaskToolStripMenuItem";
            this.setTaskToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.setTaskToolStripMenuItem.Text = "&Empty Task List";
            this.setTaskToolStripMenuItem.Click += new System.EventHandler(this.setTaskToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(172, 6);
            // 
            // qTLMappingToolStripMenuItem
            // 
            this.qTLMappingToolStripMenuItem.Image = global::ICIM.Properties.Resources.occ_match;
            this.qTLMappingToolStripMenuItem.Name = "qTLMappingToolStripMenuItem";
            this.qTLMappingToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.qTLMappingToolStripMenuItem.Text = "&Start QTL Mapping";
            this.qTLMappingToolStripMenuItem.Click += new System.EventHandler(this.qTLMappingToolStripMenuItem_Click);
            // 
            // stopMappingToolStripMenuItem
            // 
            this.stopMappingToolStripMenuItem.Image = global::ICIM.Properties.Resources.stopRun;
            this.stopMappingToolStripMenuItem.Name = "stopMappingToolStripMenuItem";
            this.stopMappingToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.stopMappingToolStripMenuItem.Text = "Sto&p QTL Mapping";
            this.stopMappingToolStripMenuItem.Click += new System.EventHandler(this.stopMappingToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(172, 6);
            // 
            // clearFileToolStripMenuItem
            // 
            this.clearFileToolStripMenuItem.Image = global::ICIM.Properties.Resources.Refresh;
            this.clearFileToolStripMenuItem.Name = "clearFileToolStripMenuItem";
            this.clearFileToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearFileToolStripMenuItem.Text = "&Clear Results";
            this.clearFileToolStripMenuItem.Click += new System.EventHandler(this.RefreshtoolStripButton_Click);
            // 
            // figuresNewToolStripMenuItem
            // 
            this.figuresNewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aNOVAToolStripMenuItem1,
            this.toolStripSeparator10,
            this.linkageMapToolStripMenuItem,
            this.toolStripSeparator1,
            this.singleMarkerAnalysisToolStripMenuItem1,
            this.simpleIntervalMappingToolStripMenuItem,
            this.iCIMForAdditiveToolStripMenuItem,
            this.selectiveGenotypingToolStripMenuItem1,
            this.iMForepistaticMappingToolStripMenuItem,
            this.iCIMForEpistaticToolStripMenuItem,
            this.toolStripSeparator13,
            this.lRTRSTEPToolStripMenuItem1});
            this.figuresNewToolStripMenuItem.Name = "figuresNewToolStripMenuItem";
            this.figuresNewToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.G;
            this.figuresNewToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.figuresNewToolStripMenuItem.Text = "Figu&res";
            // 
            // aNOVAToolStripMenuItem1
            // 
            this.aNOVAToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fRQToolStripMenuItem,
            this.qQPToolStripMenuItem,
            this.biplotToolStripMenuItem});
            this.aNOVAToolStripMenuItem1.Name = "aNOVAToolStripMenuItem1";
            this.aNOVAToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.aNOVAToolStripMenuItem1.Text = "ANOVA";
            // 
            // fRQToolStripMenuItem
            // 
            this.fRQToolStripMenuItem.Image = global::ICIM.Properties.Resources.Column;
            this.fRQToolStripMenuItem.Name = "fRQToolStripMenuItem";
            this.fRQToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.fRQToolStripMenuItem.Text = "FRQ";
            this.fRQToolStripMenuItem.Click += new System.EventHandler(this.fRQToolStripMenuItem_Click);
            // 
            // qQPToolStripMenuItem
            // 
            this.qQPToolStripMenuItem.Image = global::ICIM.Properties.Resources._35_04;
            this.qQPToolStripMenuItem.Name = "qQPToolStripMenuItem";
            this.qQPToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.qQPToolStripMenuItem.Text = "QQP";
            this.qQPToolStripMenuItem.Click += new System.EventHandler(this.qQPToolStripMenuItem_Click);
            // 
            // biplotToolStripMenuItem
            // 
            this.biplotToolStripMenuItem.Image = global::ICIM.Properties.Resources._35_04;
            this.biplotToolStripMenuItem.Name = "biplotToolStripMenuItem";
            this.biplotToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.biplotToolStripMenuItem.Text = "Bi-plot";
            this.biplotToolStripMenuItem.Click += new System.EventHandler(this.biplotToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(195, 6);
            // 
            // linkageMapToolStripMenuItem
            // 
            this.linkageMapToolStripMenuItem.Image = global::ICIM.Properties.Resources.linkage;
            this.linkageMapToolStripMenuItem.Name = "linkageMapToolStripMenuItem";
            this.linkageMapToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.linkageMapToolStripMenuItem.Text = "Linkage &Map";
            this.linkageMapToolStripMenuItem.Click += new System.EventHandler(this.linkageMapToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // singleMarkerAnalysisToolStripMenuItem1
            // 
            this.singleMarkerAnalysisToolStripMenuItem1.Image = global::ICIM.Properties.Resources.Column;
            this.singleMarkerAnalysisToolStripMenuItem1.Name = "singleMarkerAnalysisToolStripMenuItem1";
            this.singleMarkerAnalysisToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.singleMarkerAnalysisToolStripMenuItem1.Text = "&Single Marker Analysis";
            this.singleMarkerAnalysisToolStripMenuItem1.Click += new System.EventHandler(this.singleMarkerAnalysisToolStripMenuItem1_Click);
            // 
            // simpleIntervalMappingToolStripMenuItem
            // 
            this.simpleIntervalMappingToolStripMenuItem.Image = global::ICIM.Properties.Resources.Plan;
            this.simpleIntervalMappingToolStripMenuItem.Name = "simpleIntervalMappingToolStripMenuItem";
            this.simpleIntervalMappingToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.simpleIntervalMappingToolStripMenuItem.Text = "&IM Additive Mapping";
            this.simpleIntervalMappingToolStripMenuItem.Click += new System.EventHandler(this.simpleIntervalMappingToolStripMenuItem_Click);
            // 
            // iCIMForAdditiveToolStripMenuItem
            // 
            this.iCIMForAdditiveToolStripMenuItem.Image = global::ICIM.Properties.Resources.Plan;
            this.iCIMForAdditiveToolStripMenuItem.Name = "iCIMForAdditiveToolStripMenuItem";
            this.iCIMForAdditiveToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.iCIMForAdditiveToolStripMenuItem.Text = "I&CIM Additive Mapping";
            this.iCIMForAdditiveToolStripMenuItem.Click += new System.EventHandler(this.iCIMForAdditiveToolStripMenuItem_Click);
            // 
            // selectiveGenotypingToolStripMenuItem1
            // 
            this.selectiveGenotypingToolStripMenuItem1.Image = global::ICIM.Properties.Resources.Column;
            this.selectiveGenotypingToolStripMenuItem1.Name = "selectiveGenotypingToolStripMenuItem1";
            this.selectiveGenotypingToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.selectiveGenotypingToolStripMenuItem1.Text = "Selective &Genotyping";
            this.selectiveGenotypingToolStripMenuItem1.Click += new System.EventHandler(this.selectiveGenotypingToolStripMenuItem1_Click);
            // 
            // iMForepistaticMappingToolStripMenuItem
            // 
            this.iMForepistaticMappingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ePIToolStripMenuItem1,
            this.ePIQToolStripMenuItem1});
            this.iMForepistaticMappingToolStripMenuItem.Name = "iMForepistaticMappingToolStripMenuItem";
            this.iMForepistaticMappingToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.iMForepistaticMappingToolStripMenuItem.Text = "IM &Epistatic Mapping";
            // 
            // ePIToolStripMenuItem1
            // 
            this.ePIToolStripMenuItem1.Image = global::ICIM.Properties.Resources.Stereogram;
            this.ePIToolStripMenuItem1.Name = "ePIToolStripMenuItem1";
            this.ePIToolStripMenuItem1.Size = new System.Drawing.Size(110, 22);
            this.ePIToolStripMenuItem1.Text = "EPI";
            this.ePIToolStripMenuItem1.Click += new System.EventHandler(this.ePIToolStripMenuItem1_Click);
            // 
            // ePIQToolStripMenuItem1
            // 
            this.ePIQToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("ePIQToolStripMenuItem1.Image")));
            this.ePIQToolStripMenuItem1.Name = "ePIQToolStripMenuItem1";
            this.ePIQToolStripMenuItem1.Size = new System.Drawing.Size(110, 22);
            this.ePIQToolStripMenuItem1.Text = "EPI(Q)";
            this.ePIQToolStripMenuItem1.Click += new System.EventHandler(this.ePIQToolStripMenuItem1_Click);
            // 
            // iCIMForEpistaticToolStripMenuItem
            // 
            this.iCIMForEpistaticToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ePIToolStripMenuItem,
            this.ePIQToolStripMenuItem});
            this.iCIMForEpistaticToolStripMenuItem.Name = "iCIMForEpistaticToolStripMenuItem";
            this.iCIMForEpistaticToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.iCIMForEpistaticToolStripMenuItem.Text = "ICIM E&pistatic Mapping";
            // 
            // ePIToolStripMenuItem
            // 
            this.ePIToolStripMenuItem.Image = global::ICIM.Properties.Resources.Stereogram;
            this.ePIToolStripMenuItem.Name = "ePIToolStripMenuItem";
            this.ePIToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.ePIToolStripMenuItem.Text = "EPI";
            this.ePIToolStripMenuItem.Click += new System.EventHandler(this.ePIToolStripMenuItem_Click);
            // 
            // ePIQToolStripMenuItem
            // 
            this.ePIQToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ePIQToolStripMenuItem.Image")));
            this.ePIQToolStripMenuItem.Name = "ePIQToolStripMenuItem";
            this.ePIQToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.ePIQToolStripMenuItem.Text = "EPI(Q)";
            this.ePIQToolStripMenuItem.Click += new System.EventHandler(this.ePIQToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(195, 6);
            // 
            // lRTRSTEPToolStripMenuItem1
            // 
            this.lRTRSTEPToolStripMenuItem1.Image = global::ICIM.Properties.Resources.Column;
            this.lRTRSTEPToolStripMenuItem1.Name = "lRTRSTEPToolStripMenuItem1";
            this.lRTRSTEPToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.lRTRSTEPToolStripMenuItem1.Text = "&RSTEP-LRT-ADD";
            this.lRTRSTEPToolStripMenuItem1.Click += new System.EventHandler(this.lRTRSTEPToolStripMenuItem1_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapShowToolStripMenuItem,
            this.pointRECToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.toolToolStripMenuItem.Text = "T&ools";
            // 
            // mapShowToolStripMenuItem
            // 
            this.mapShowToolStripMenuItem.Image = global::ICIM.Properties.Resources.linkage;
            this.mapShowToolStripMenuItem.Name = "mapShowToolStripMenuItem";
            this.mapShowToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.mapShowToolStripMenuItem.Text = "MapShow";
            this.mapShowToolStripMenuItem.Click += new System.EventHandler(this.mapShowToolStripMenuItem_Click);
            // 
            // pointRECToolStripMenuItem
            // 
            this.pointRECToolStripMenuItem.Name = "pointRECToolStripMenuItem";
            this.pointRECToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.pointRECToolStripMenuItem.Text = "2point&REC";
            this.pointRECToolStripMenuItem.Click += new System.EventHandler(this.pointRECToolStripMenuItem_Click);
            // 
            // View_Menu
            // 
            this.View_Menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.status_ToolStripMenuItem,
            this.toolStripSeparator5,
            this.projectviewToolStripMenuItem,
            this.setparametersToolStripMenuItem,
            this.runmessageToolStripMenuItem,
            this.runtasklistToolStripMenuItem,
            this.othersToolStripMenuItem});
            this.View_Menu.Name = "View_Menu";
            this.View_Menu.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.V;
            this.View_Menu.Size = new System.Drawing.Size(45, 20);
            this.View_Menu.Text = "&View";
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.toolBarToolStripMenuItem.Text = "&Tool Bar";
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.toolBarToolStripMenuItem_Click);
            // 
            // status_ToolStripMenuItem
            // 
            this.status_ToolStripMenuItem.Checked = true;
            this.status_ToolStripMenuItem.CheckOnClick = true;
            this.status_ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.status_ToolStripMenuItem.Name = "status_ToolStripMenuItem";
            this.status_ToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.status_ToolStripMenuItem.Text = "&Status Bar";
            this.status_ToolStripMenuItem.Click += new System.EventHandler(this.runToolBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(136, 6);
            // 
            // projectviewToolStripMenuItem
            // 
            this.projectviewToolStripMenuItem.Name = "projectviewToolStripMenuItem";
            this.projectviewToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.projectviewToolStripMenuItem.Text = "&Project";
            this.projectviewToolStripMenuItem.Click += new System.EventHandler(this.projectviewToolStripMenuItem_Click);
            // 
            // setparametersToolStripMenuItem
            // 
            this.setparametersToolStripMenuItem.Name = "setparametersToolStripMenuItem";
            this.setparametersToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.setparametersToolStripMenuItem.Text = "Pa&rameters";
            this.setparametersToolStripMenuItem.Click += new System.EventHandler(this.setparametersToolStripMenuItem_Click);
            // 
            // runmessageToolStripMenuItem
            // 
            this.runmessageToolStripMenuItem.Name = "runmessageToolStripMenuItem";
            this.runmessageToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.runmessageToolStripMenuItem.Text = "&Message";
            this.runmessageToolStripMenuItem.Click += new System.EventHandler(this.runmessageToolStripMenuItem_Click);
            // 
            // runtasklistToolStripMenuItem
            // 
            this.runtasklistToolStripMenuItem.Name = "runtasklistToolStripMenuItem";
            this.runtasklistToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.runtasklistToolStripMenuItem.Text = "Task &List";
            this.runtasklistToolStripMenuItem.Click += new System.EventHandler(this.runtasklistToolStripMenuItem_Click);
            // 
            // othersToolStripMenuItem
            // 
            this.othersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startPageENToolStripMenuItem,
            this.startPageCHToolStripMenuItem1});
            this.othersToolStripMenuItem.Name = "othersToolStripMenuItem";
            this.othersToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.othersToolStripMenuItem.Text = "Start Page";
            // 
            // startPageENToolStripMenuItem
            // 
            this.startPageENToolStripMenuItem.Checked = true;
            this.startPageENToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.startPageENToolStripMenuItem.Name = "startPageENToolStripMenuItem";
            this.startPageENToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.startPageENToolStripMenuItem.Text = "English";
            this.startPageENToolStripMenuItem.Click += new System.EventHandler(this.startPageToolStripMenuItem_Click);
            // 
            // startPageCHToolStripMenuItem1
            // 
            this.startPageCHToolStripMenuItem1.Name = "startPageCHToolStripMenuItem1";
            this.startPageCHToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
            this.startPageCHToolStripMenuItem1.Text = "Chinese";
            this.startPageCHToolStripMenuItem1.Click += new System.EventHandler(this.startPageCHToolStripMenuItem1_Click);
            // 
            // Help_Menu
            // 
            this.Help_Menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.examplesToolStripMenuItem1,
            this.tutorialToolStripMenuItem,
            this.startPageToolStripMenuItem,
            this.manualToolStripMenuItem,
            this.toolStripSeparator8,
            this.CiteToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.Help_Menu.Name = "Help_Menu";
            this.Help_Menu.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H;
            this.Help_Menu.Size = new System.Drawing.Size(45, 20);
            this.Help_Menu.Text = "&Help";
            // 
            // examplesToolStripMenuItem1
            // 
            this.examplesToolStripMenuItem1.Image = global::ICIM.Properties.Resources._29_35;
            this.examplesToolStripMenuItem1.Name = "examplesToolStripMenuItem1";
            this.examplesToolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
            this.examplesToolStripMenuItem1.Text = "&Example";
            this.examplesToolStripMenuItem1.Click += new System.EventHandler(this.examplesToolStripMenuItem1_Click);
            // 
            // tutorialToolStripMenuItem
            // 
            this.tutorialToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bINToolStripMenuItem,
            this.mAPToolStripMenuItem,
            this.iMPToolStripMenuItem,
            this.sDLToolStripMenuItem,
            this.bIPToolStripMenuItem,
            this.mETToolStripMenuItem,
            this.cSLToolStripMenuItem,
            this.nAMToolStripMenuItem});
            this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
            this.tutorialToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.tutorialToolStripMenuItem.Text = "&Tutorial";
            // 
            // bINToolStripMenuItem
            // 
            this.bINToolStripMenuItem.Enabled = false;
            this.bINToolStripMenuItem.Name = "bINToolStripMenuItem";
            this.bINToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.bINToolStripMenuItem.Text = "BIN";
            // 
            // mAPToolStripMenuItem
            // 
            this.mAPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.中文ToolStripMenuItem});
            this.mAPToolStripMenuItem.Name = "mAPToolStripMenuItem";
            this.mAPToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.mAPToolStripMenuItem.Text = "MAP";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // 中文ToolStripMenuItem
            // 
            this.中文ToolStripMenuItem.Name = "中文ToolStripMenuItem";
            this.中文ToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.中文ToolStripMenuItem.Text = "Chinese";
            this.中文ToolStripMenuItem.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // iMPToolStripMenuItem
            // 
            this.iMPToolStripMenuItem.Enabled = false;
            this.iMPToolStripMenuItem.Name = "iMPToolStripMenuItem";
            this.iMPToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.iMPToolStripMenuItem.Text = "CMP";
            // 
            // sDLToolStripMenuItem
            // 
            this.sDLToolStripMenuItem.Enabled = false;
            this.sDLToolStripMenuItem.Name = "sDLToolStripMenuItem";
            this.sDLToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.sDLToolStripMenuItem.Text = "SDL";
            // 
            // bIPToolStripMenuItem
            // 
            this.bIPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem1,
            this.chineseToolStripMenuItem});
            this.bIPToolStripMenuItem.Name = "bIPToolStripMenuItem";
            this.bIPToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.bIPToolStripMenuItem.Text = "BIP";
            // 
            // englishToolStripMenuItem1
            // 
            this.englishToolStripMenuItem1.Name = "englishToolStripMenuItem1";
            this.englishToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
            this.englishToolStripMenuItem1.Text = "English";
            this.englishToolStripMenuItem1.Click += new System.EventHandler(this.englishToolStripMenuItem1_Click);
            // 
            // chineseToolStripMenuItem
            // 
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            this.chineseToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.chineseToolStripMenuItem.Text = "Chinese";
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
            // 
            // mETToolStripMenuItem
            // 
            this.mETToolStripMenuItem.Enabled = false;
            this.mETToolStripMenuItem.Name = "mETToolStripMenuItem";
            this.mETToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.mETToolStripMenuItem.Text = "MET";
            // 
            // cSLToolStripMenuItem
            // 
            this.cSLToolStripMenuItem.Enabled = false;
            this.cSLToolStripMenuItem.Name = "cSLToolStripMenuItem";
            this.cSLToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.cSLToolStripMenuItem.Text = "CSL";
            // 
            // nAMToolStripMenuItem
            // 
            this.nAMToolStripMenuItem.Enabled = false;
            this.nAMToolStripMenuItem.Name = "nAMToolStripMenuItem";
            this.nAMToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.nAMToolStripMenuItem.Text = "NAM";
            // 
            // startPageToolStripMenuItem
            // 
            this.startPageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem2,
            this.chineseToolStripMenuItem1});
            this.startPageToolStripMenuItem.Name = "startPageToolStripMenuItem";
            this.startPageToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.startPageToolStripMenuItem.Text = "&StartPage";
            // 
            // englishToolStripMenuItem2
            // 
            this.englishToolStripMenuItem2.Name = "englishToolStripMenuItem2";
            this.englishToolStripMenuItem2.Size = new System.Drawing.Size(121, 22);
            this.englishToolStripMenuItem2.Text = "English";
            this.englishToolStripMenuItem2.Click += new System.EventHandler(this.englishToolStripMenuItem2_Click);
            // 
            // chineseToolStripMenuItem1
            // 
            this.chineseToolStripMenuItem1.Name = "chineseToolStripMenuItem1";
            this.chineseToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
            this.chineseToolStripMenuItem1.Text = "Chinese";
            this.chineseToolStripMenuItem1.Click += new System.EventHandler(this.chineseToolStripMenuItem1_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("manualToolStripMenuItem.Image")));
            this.manualToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.manualToolStripMenuItem.Text = "&Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(138, 6);
            // 
            // CiteToolStripMenuItem
            // 
            this.CiteToolStripMenuItem.Name = "CiteToolStripMenuItem";
            this.CiteToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.CiteToolStripMenuItem.Text = "How to cite?";
            this.CiteToolStripMenuItem.Click += new System.EventHandler(this.CiteToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripMenuItem.Image")));
            this.searchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.searchToolStripMenuItem.Text = "&Update";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // main_toolStrip
            // 
            this.main_toolStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.main_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripButton,
            this.SaveToolStripButton,
            this.toolStripSeparator2,
            this.AddtoolStripButton,
            this.StarttoolStripButton,
            this.StoptoolStripButton,
            this.RefreshtoolStripButton,
            this.toolStripSeparator6,
            this.LinkagetoolStripButton,
            this.IAddtoolStripButton1,
            this.IEpitoolStripButton,
            this.IEpiQtoolStripButton,
            this.toolStripSeparator7,
            this.ExampleToolStripButton,
            this.MenuToolStripButton});
            this.main_toolStrip.Location = new System.Drawing.Point(0, 24);
            this.main_toolStrip.Name = "main_toolStrip";
            this.main_toolStrip.Size = new System.Drawing.Size(1016, 35);
            this.main_toolStrip.TabIndex = 3;
            // 
            // OpenToolStripButton
            // 
            this.OpenToolStripButton.AutoSize = false;
            this.OpenToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("OpenToolStripButton.Image")));
            this.OpenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenToolStripButton.Name = "OpenToolStripButton";
            this.OpenToolStripButton.Size = new System.Drawing.Size(45, 32);
            this.OpenToolStripButton.Text = "Open";
            this.OpenToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.OpenToolStripButton.ToolTipText = "Open File";
            this.OpenToolStripButton.Click += new System.EventHandler(this.OpenToolStripButton_Click);
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.AutoSize = false;
            this.SaveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveToolStripButton.Image")));
            this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new System.Drawing.Size(45, 32);
            this.SaveToolStripButton.Text = "Save";
            this.SaveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.SaveToolStripButton.ToolTipText = "Save Project";
            this.SaveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // AddtoolStripButton
            // 
            this.AddtoolStripButton.AutoSize = false;
            this.AddtoolStripButton.Image = global::ICIM.Properties.Resources.addList;
            this.AddtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddtoolStripButton.Name = "AddtoolStripButton";
            this.AddtoolStripButton.Size = new System.Drawing.Size(45, 32);
            this.AddtoolStripButton.Text = "Task";
            this.AddtoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.AddtoolStripButton.ToolTipText = "Add to Task List";
            this.AddtoolStripButton.Click += new System.EventHandler(this.addToTaskListToolStripMenuItem_Click);
            // 
            // StarttoolStripButton
            // 
            this.StarttoolStripButton.AutoSize = false;
            this.StarttoolStripButton.Image = global::ICIM.Properties.Resources.occ_match;
            this.StarttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StarttoolStripButton.Name = "StarttoolStripButton";
            this.StarttoolStripButton.Size = new System.Drawing.Size(45, 32);
            this.StarttoolStripButton.Text = "Start";
            this.StarttoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.StarttoolStripButton.ToolTipText = "Start QTL Mapping";
            this.StarttoolStripButton.Click += new System.EventHandler(this.qTLMappingToolStripMenuItem_Click);
            // 
            // StoptoolStripButton
            // 
            this.StoptoolStripButton.AutoSize = false;
            this.StoptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("StoptoolStripButton.Image")));
            this.StoptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StoptoolStripButton.Name = "StoptoolStripButton";
            this.StoptoolStripButton.Size = new System.Drawing.Size(45, 32);
            this.StoptoolStripButton.Text = "Stop";
            this.StoptoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.StoptoolStripButton.ToolTipText = "Stop QTL Mapping";
            this.StoptoolStripButton.Click += new System.EventHandler(this.stopMappingToolStripMenuItem_Click);
            // 
            // RefreshtoolStripButton
            // 
            this.RefreshtoolStripButton.AutoSize = false;
            this.RefreshtoolStripButton.Image = global::ICIM.Properties.Resources.Refresh;
            this.RefreshtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshtoolStripButton.Name = "RefreshtoolStripButton";
            this.RefreshtoolStripButton.Size = new System.Drawing.Size(45, 32);
            this.RefreshtoolStripButton.Text = "Clear";
            this.RefreshtoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.RefreshtoolStripButton.ToolTipText = "Clear Results";
            this.RefreshtoolStripButton.Click += new System.EventHandler(this.RefreshtoolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 35);
            // 
            // LinkagetoolStripButton
            // 
            this.LinkagetoolStripButton.AutoSize = false;
            this.LinkagetoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("LinkagetoolStripButton.Image")));
            this.LinkagetoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LinkagetoolStripButton.Name = "LinkagetoolStripButton";
            this.LinkagetoolStripButton.Size = new System.Drawing.Size(45, 32);
            this.LinkagetoolStripButton.Text = "MAP";
            this.LinkagetoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.LinkagetoolStripButton.ToolTipText = "Linkage Map";
            this.LinkagetoolStripButton.Click += new System.EventHandler(this.LinkagetoolStripButton_Click);
            // 
            // IAddtoolStripButton1
            // 
            this.IAddtoolStripButton1.AutoSize = false;
            this.IAddtoolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("IAddtoolStripButton1.Image")));
            this.IAddtoolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.IAddtoolStripButton1.Name = "IAddtoolStripButton1";
            this.IAddtoolStripButton1.Size = new System.Drawing.Size(45, 32);
            this.IAddtoolStripButton1.Text = "ADD";
            this.IAddtoolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.IAddtoolStripButton1.ToolTipText = "ICIM Additive Mapping";
            this.IAddtoolStripButton1.Click += new System.EventHandler(this.IAddtoolStripButton1_Click);
            // 
            // IEpitoolStripButton
            // 
            this.IEpitoolStripButton.AutoSize = false;
            this.IEpitoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("IEpitoolStripButton.Image")));
            this.IEpitoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.IEpitoolStripButton.Name = "IEpitoolStripButton";
            this.IEpitoolStripButton.Size = new System.Drawing.Size(45, 32);
            this.IEpitoolStripButton.Text = "EPI";
            this.IEpitoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.IEpitoolStripButton.ToolTipText = "ICIM Epistatic Mapping";
            this.IEpitoolStripButton.Click += new System.EventHandler(this.IEpitoolStripButton_Click);
            // 
            // IEpiQtoolStripButton
            // 
            this.IEpiQtoolStripButton.AutoSize = false;
            this.IEpiQtoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("IEpiQtoolStripButton.Image")));
            this.IEpiQtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.IEpiQtoolStripButton.Name = "IEpiQtoolStripButton";
            this.IEpiQtoolStripButton.Size = new System.Drawing.Size(45, 32);
            this.IEpiQtoolStripButton.Text = "EPI(Q)";
            this.IEpiQtoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.IEpiQtoolStripButton.ToolTipText = "ICIM Epistatic Mapping(QTL)";
            this.IEpiQtoolStripButton.Click += new System.EventHandler(this.IEpiQtoolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 35);
            // 
            // ExampleToolStripButton
            // 
            this.ExampleToolStripButton.AutoSize = false;
            this.ExampleToolStripButton.Image = global::ICIM.Properties.Resources._29_35;
            this.ExampleToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExampleToolStripButton.Name = "ExampleToolStripButton";
            this.ExampleToolStripButton.Size = new System.Drawing.Size(55, 32);
            this.ExampleToolStripButton.Text = "Example";
            this.ExampleToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.ExampleToolStripButton.Click += new System.EventHandler(this.examplesToolStripMenuItem1_Click);
            // 
            // MenuToolStripButton
            // 
            this.MenuToolStripButton.AutoSize = false;
            this.MenuToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("MenuToolStripButton.Image")));
            this.MenuToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuToolStripButton.Name = "MenuToolStripButton";
            this.MenuToolStripButton.Size = new System.Drawing.Size(55, 32);
            this.MenuToolStripButton.Text = "Manual";
            this.MenuToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.MenuToolStripButton.Click += new System.EventHandler(this.MenuToolStripButton_Click);
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.BackColor = System.Drawing.SystemColors.Control;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel.DockBottomPortion = 150D;
            this.dockPanel.DockLeftPortion = 200D;
            this.dockPanel.DockRightPortion = 200D;
            this.dockPanel.DockTopPortion = 150D;
            this.dockPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockPanel.Location = new System.Drawing.Point(0, 59);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.RightToLeftLayout = true;
            this.dockPanel.Size = new System.Drawing.Size(1016, 615);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Theme = new DockTheme();
            this.dockPanel.TabIndex = 5;
            // 
            // main_statusStrip
            // 
            this.main_statusStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.main_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel_state,
            this.toolStripProgressBar_MAP1,
            this.toolStripStatusLabel_MAP2});
            this.main_statusStrip.Location = new System.Drawing.Point(0, 674);
            this.main_statusStrip.Name = "main_statusStrip";
            this.main_statusStrip.Size = new System.Drawing.Size(1016, 22);
            this.main_statusStrip.TabIndex = 8;
            this.main_statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel1.Text = " ";
            // 
            // toolStripStatusLabel_state
            // 
            this.toolStripStatusLabel_state.Name = "toolStripStatusLabel_state";
            this.toolStripStatusLabel_state.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel_state.Text = "   ";
            // 
            // toolStripProgressBar_MAP1
            // 
            this.toolStripProgressBar_MAP1.Name = "toolStripProgressBar_MAP1";
            this.toolStripProgressBar_MAP1.Size = new System.Drawing.Size(150, 16);
            this.toolStripProgressBar_MAP1.Step = 5;
            this.toolStripProgressBar_MAP1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.toolStripProgressBar_MAP1.Visible = false;
            // 
            // toolStripStatusLabel_MAP2
            // 
            this.toolStripStatusLabel_MAP2.Name = "toolStripStatusLabel_MAP2";
            this.toolStripStatusLabel_MAP2.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel_MAP2.Text = "100%";
            this.toolStripStatusLabel_MAP2.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            // Four blank 16x16 images stand for the ones the stream held, which are not part of the source.
            this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(64, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "add_exc.gif");
            this.imageList1.Images.SetKeyName(1, "occ_match.gif");
            this.imageList1.Images.SetKeyName(2, "occ_read.gif");
            this.imageList1.Images.SetKeyName(3, "occ_write.gif");
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.main_toolStrip);
            this.Controls.Add(this.main_statusStrip);
            this.Controls.Add(this.mainMenu);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mainform_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.Mainform_Load);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.main_toolStrip.ResumeLayout(false);
            this.main_toolStrip.PerformLayout();
            this.main_statusStrip.ResumeLayout(false);
            this.main_statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem File_Menu;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem openfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem View_Menu;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem status_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Help_Menu;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip main_toolStrip;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem projectviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runmessageToolStripMenuItem;
        private System.Windows.Forms.StatusStrip main_statusStrip;
        private System.Windows.Forms.ToolStripMenuItem runtasklistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentProjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem Task_Menu;
        private System.Windows.Forms.ToolStripMenuItem addToTaskListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem qTLMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setparametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_state;
        private System.Windows.Forms.ToolStripMenuItem figuresNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkageMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem iCIMForAdditiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iCIMForEpistaticToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleIntervalMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleMarkerAnalysisToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectiveGenotypingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem lRTRSTEPToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton OpenToolStripButton;
        private System.Windows.Forms.ToolStripButton SaveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton MenuToolStripButton;
        private System.Windows.Forms.ToolStripButton StarttoolStripButton;
        private System.Windows.Forms.ToolStripButton AddtoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton LinkagetoolStripButton;
        private System.Windows.Forms.ToolStripButton IAddtoolStripButton1;
        private System.Windows.Forms.ToolStripButton IEpitoolStripButton;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_MAP1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_MAP2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton RefreshtoolStripButton;
        private System.Windows.Forms.ToolStripMenuItem othersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startPageENToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iMForepistaticMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem clearFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ePIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ePIQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ePIToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ePIQToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveAsFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointRECToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mAPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mETToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nAMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sDLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iMPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem examplesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bINToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton IEpiQtoolStripButton;
        private System.Windows.Forms.ToolStripButton StoptoolStripButton;
        private System.Windows.Forms.ToolStripMenuItem startPageCHToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton ExampleToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem aNOVAToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem fRQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qQPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem biplotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem1;
    }
}
