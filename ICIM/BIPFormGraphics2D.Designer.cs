namespace ICIM
{
    partial class BIPFormGraphics2D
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BIPFormGraphics2D));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PrinttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.HelptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_LOD = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EstA = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EstD = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_SGM_LOD = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_FreqDiff = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_C_Previous = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_C_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_C_Genome = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_C = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator_C = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_T_Previous = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_T_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_T_All = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_T = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator_T = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_LOD_Line = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_MName = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CName = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_XG = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_YG = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_L = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.zed1 = new ZedGraph.ZedGraphControl();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveToolStripButton,
            this.PrinttoolStripButton,
            this.HelptoolStripButton,
            this.toolStripSeparator2,
            this.toolStripButton_LOD,
            this.toolStripButton_EstA,
            this.toolStripButton_EstD,
            this.toolStripSeparator_1,
            this.toolStripButton_SGM_LOD,
            this.toolStripButton_FreqDiff,
            this.toolStripSeparator_3,
            this.toolStripButton_C_Previous,
            this.toolStripButton_C_Next,
            this.toolStripButton_C_Genome,
            this.toolStripSplitButton_C,
            this.toolStripSeparator_C,
            this.toolStripButton_T_Previous,
            this.toolStripButton_T_Next,
            this.toolStripButton_T_All,
            this.toolStripSplitButton_T,
            this.toolStripSeparator_T,
            this.toolStripButton_LOD_Line,
            this.toolStripButton_MName,
            this.toolStripButton_CName,
            this.toolStripButton_XG,
            this.toolStripButton_YG,
            this.toolStripButton_L});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(713, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveToolStripButton.Image")));
            this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new System.Drawing.Size(38, 35);
            this.SaveToolStripButton.Text = "Save";
            this.SaveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.SaveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButton_Click);
            // 
            // PrinttoolStripButton
            // 
            this.PrinttoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("PrinttoolStripButton.Image")));
            this.PrinttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrinttoolStripButton.Name = "PrinttoolStripButton";
            this.PrinttoolStripButton.Size = new System.Drawing.Size(36, 35);
            this.PrinttoolStripButton.Text = "Print";
            this.PrinttoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.PrinttoolStripButton.Click += new System.EventHandler(this.PrinttoolStripButton_Click);
            // 
            // HelptoolStripButton
            // 
            this.HelptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("HelptoolStripButton.Image")));
            this.HelptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HelptoolStripButton.Name = "HelptoolStripButton";
            this.HelptoolStripButton.Size = new System.Drawing.Size(37, 35);
            this.HelptoolStripButton.Text = "Help";
            this.HelptoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.HelptoolStripButton.Click += new System.EventHandler(this.HelptoolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton_LOD
            // 
            this.toolStripButton_LOD.CheckOnClick = true;
            this.toolStripButton_LOD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_LOD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_LOD.Image")));
            this.toolStripButton_LOD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LOD.Name = "toolStripButton_LOD";
            this.toolStripButton_LOD.Size = new System.Drawing.Size(36, 35);
            this.toolStripButton_LOD.Text = "LOD";
            this.toolStripButton_LOD.ToolTipText = "LOD Score";
            this.toolStripButton_LOD.Click += new System.EventHandler(this.toolStripButton_LOD_Click);
            // 
            // toolStripButton_EstA
            // 
            this.toolStripButton_EstA.CheckOnClick = true;
            this.toolStripButton_EstA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EstA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EstA.Image")));
            this.toolStripButton_EstA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_EstA.Name = "toolStripButton_EstA";
            this.toolStripButton_EstA.Size = new System.Drawing.Size(32, 35);
            this.toolStripButton_EstA.Text = "Add";
            this.toolStripButton_EstA.ToolTipText = "Additive Effect";
            this.toolStripButton_EstA.Click += new System.EventHandler(this.toolStripButton_EstA_Click);
            // 
            // toolStripButton_EstD
            // 
            this.toolStripButton_EstD.CheckOnClick = true;
            this.toolStripButton_EstD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EstD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EstD.Image")));
            this.toolStripButton_EstD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_EstD.Name = "toolStripButton_EstD";
            this.toolStripButton_EstD.Size = new System.Drawing.Size(38, 35);
            this.toolStripButton_EstD.Text = "Dom";
            this.toolStripButton_EstD.ToolTipText = "Dominance Effect";
            this.toolStripButton_EstD.Click += new System.EventHandler(this.toolStripButton_EstD_Click);
            // 
            // toolStripSeparator_1
            // 
            this.toolStripSeparator_1.Name = "toolStripSeparator_1";
            this.toolStripSeparator_1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton_SGM_LOD
            // 
            this.toolStripButton_SGM_LOD.CheckOnClick = true;
            this.toolStripButton_SGM_LOD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SGM_LOD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SGM_LOD.Image")));
            this.toolStripButton_SGM_LOD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SGM_LOD.Name = "toolStripButton_SGM_LOD";
            this.toolStripButton_SGM_LOD.Size = new System.Drawing.Size(36, 35);
            this.toolStripButton_SGM_LOD.Text = "LOD";
            this.toolStripButton_SGM_LOD.ToolTipText = "LOD Score";
            this.toolStripButton_SGM_LOD.Click += new System.EventHandler(this.toolStripButton_SGM_LOD_Click);
            // 
            // toolStripButton_FreqDiff
            // 
            this.toolStripButton_FreqDiff.CheckOnClick = true;
            this.toolStripButton_FreqDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_FreqDiff.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_FreqDiff.Image")));
            this.toolStripButton_FreqDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_FreqDiff.Name = "toolStripButton_FreqDiff";
            this.toolStripButton_FreqDiff.Size = new System.Drawing.Size(54, 35);
            this.toolStripButton_FreqDiff.Text = "FreqDiff";
            this.toolStripButton_FreqDiff.ToolTipText = "Frequency Difference";
            this.toolStripButton_FreqDiff.Click += new System.EventHandler(this.toolStripButton_FreqDiff_Click);
            // 
            // toolStripSeparator_3
            // 
            this.toolStripSeparator_3.Name = "toolStripSeparator_3";
            this.toolStripSeparator_3.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton_C_Previous
            // 
            this.toolStripButton_C_Previous.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_C_Previous.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_C_Previous.Image")));
            this.toolStripButton_C_Previous.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_C_Previous.Name = "toolStripButton_C_Previous";
            this.toolStripButton_C_Previous.Size = new System.Drawing.Size(34, 35);
            this.toolStripButton_C_Previous.Text = "C<<";
            this.toolStripButton_C_Previous.ToolTipText = "Previous Chromosome";
            this.toolStripButton_C_Previous.Click += new System.EventHandler(this.toolStripButton_C_Previous_Click);
            // 
            // toolStripButton_C_Next
            // 
            this.toolStripButton_C_Next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_C_Next.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_C_Next.Image")));
            this.toolStripButton_C_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_C_Next.Name = "toolStripButton_C_Next";
            this.toolStripButton_C_Next.Size = new System.Drawing.Size(34, 35);
            this.toolStripButton_C_Next.Text = "C>>";
            this.toolStripButton_C_Next.ToolTipText = "Next Chromosome";
            this.toolStripButton_C_Next.Click += new System.EventHandler(this.toolStripButton_C_Next_Click);
            // 
            // toolStripButton_C_Genome
            // 
            this.toolStripButton_C_Genome.CheckOnClick = true;
            this.toolStripButton_C_Genome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_C_Genome.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_C_Genome.Image")));
            this.toolStripButton_C_Genome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_C_Genome.Name = "toolStripButton_C_Genome";
            this.toolStripButton_C_Genome.Size = new System.Drawing.Size(31, 35);
            this.toolStripButton_C_Genome.Text = "C-=";
            this.toolStripButton_C_Genome.ToolTipText = "All Chromosomes";
            this.toolStripButton_C_Genome.Click += new System.EventHandler(this.toolStripButton_C_Genome_Click);
            // 
            // toolStripSplitButton_C
            // 
            this.toolStripSplitButton_C.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripSplitButton_C.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_C.Image")));
            this.toolStripSplitButton_C.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_C.Name = "toolStripSplitButton_C";
            this.toolStripSplitButton_C.Size = new System.Drawing.Size(13, 35);
            this.toolStripSplitButton_C.Text = "Select Chromosome";
            this.toolStripSplitButton_C.ToolTipText = "Select Chromosome";
            this.toolStripSplitButton_C.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton_C_DropDownItemClicked);
            // 
            // toolStripSeparator_C
            // 
            this.toolStripSeparator_C.Name = "toolStripSeparator_C";
            this.toolStripSeparator_C.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton_T_Previous
            // 
            this.toolStripButton_T_Previous.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_T_Previous.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_T_Previous.Image")));
            this.toolStripButton_T_Previous.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_T_Previous.Name = "toolStripButton_T_Previous";
            this.toolStripButton_T_Previous.Size = new System.Drawing.Size(32, 35);
            this.toolStripButton_T_Previous.Text = "T<<";
            this.toolStripButton_T_Previous.ToolTipText = "Previous Trait";
            this.toolStripButton_T_Previous.Click += new System.EventHandler(this.toolStripButton_T_Previous_Click);
            // 
            // toolStripButton_T_Next
            // 
            this.toolStripButton_T_Next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_T_Next.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_T_Next.Image")));
            this.toolStripButton_T_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_T_Next.Name = "toolStripButton_T_Next";
            this.toolStripButton_T_Next.Size = new System.Drawing.Size(32, 35);
            this.toolStripButton_T_Next.Text = "T>>";
            this.toolStripButton_T_Next.ToolTipText = "Next Trait";
            this.toolStripButton_T_Next.Click += new System.EventHandler(this.toolStripButton_T_Next_Click);
            // 
            // toolStripButton_T_All
            // 
            this.toolStripButton_T_All.CheckOnClick = true;
            this.toolStripButton_T_All.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_T_All.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_T_All.Image")));
            this.toolStripButton_T_All.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_T_All.Name = "toolStripButton_T_All";
            this.toolStripButton_T_All.Size = new System.Drawing.Size(28, 35);
            this.toolStripButton_T_All.Text = "T-=";
            this.toolStripButton_T_All.ToolTipText = "All Traits";
            this.toolStripButton_T_All.Click += new System.EventHandler(this.toolStripButton_T_All_Click);
            // 
            // toolStripSplitButton_T
            // 
            this.toolStripSplitButton_T.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripSplitButton_T.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_T.Image")));
            this.toolStripSplitButton_T.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_T.Name = "toolStripSplitButton_T";
            this.toolStripSplitButton_T.Size = new System.Drawing.Size(13, 35);
            this.toolStripSplitButton_T.Text = "Select Trait";
            this.toolStripSplitButton_T.ToolTipText = "Select Trait";
            this.toolStripSplitButton_T.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton_T_DropDownItemClicked);
            // 
            // toolStripSeparator_T
            // 
            this.toolStripSeparator_T.Name = "toolStripSeparator_T";
            this.toolStripSeparator_T.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton_LOD_Line
            // 
            this.toolStripButton_LOD_Line.CheckOnClick = true;
            this.toolStripButton_LOD_Line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_LOD_Line.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_LOD_Line.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_LOD_Line.Image")));
            this.toolStripButton_LOD_Line.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LOD_Line.Name = "toolStripButton_LOD_Line";
            this.toolStripButton_LOD_Line.Size = new System.Drawing.Size(32, 35);
            this.toolStripButton_LOD_Line.Text = "Lod";
            this.toolStripButton_LOD_Line.ToolTipText = "Show LOD Threshold";
            this.toolStripButton_LOD_Line.Click += new System.EventHandler(this.toolStripButton_LOD_Line_Click);
            // 
            // toolStripButton_MName
            // 
            this.toolStripButton_MName.Checked = true;
            this.toolStripButton_MName.CheckOnClick = true;
            this.toolStripButton_MName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton_MName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_MName.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_MName.Image")));
            this.toolStripButton_MName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_MName.Name = "toolStripButton_MName";
            this.toolStripButton_MName.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton_MName.Text = "N\'";
            this.toolStripButton_MName.ToolTipText = "Show Marker Names";
            this.toolStripButton_MName.Click += new System.EventHandler(this.toolStripButton_MName_Click);
            // 
            // toolStripButton_CName
            // 
            this.toolStripButton_CName.CheckOnClick = true;
            this.toolStripButton_CName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_CName.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CName.Image")));
            this.toolStripButton_CName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CName.Name = "toolStripButton_CName";
            this.toolStripButton_CName.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton_CName.Text = "C\'";
            this.toolStripButton_CName.ToolTipText = "Show Chromosome Names";
            this.toolStripButton_CName.Click += new System.EventHandler(this.toolStripButton_CName_Click);
            // 
            // toolStripButton_XG
            // 
            this.toolStripButton_XG.CheckOnClick = true;
            this.toolStripButton_XG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_XG.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_XG.Image")));
            this.toolStripButton_XG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_XG.Name = "toolStripButton_XG";
            this.toolStripButton_XG.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton_XG.Text = "||";
            this.toolStripButton_XG.ToolTipText = "X-axis Grid";
            this.toolStripButton_XG.Click += new System.EventHandler(this.toolStripButton_XG_Click);
            // 
            // toolStripButton_YG
            // 
            this.toolStripButton_YG.CheckOnClick = true;
            this.toolStripButton_YG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_YG.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_YG.Image")));
            this.toolStripButton_YG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_YG.Name = "toolStripButton_YG";
            this.toolStripButton_YG.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton_YG.Text = "=";
            this.toolStripButton_YG.ToolTipText = "Y-axis Grid";
            this.toolStripButton_YG.Click += new System.EventHandler(this.toolStripButton_YG_Click);
            // 
            // toolStripButton_L
            // 
            this.toolStripButton_L.CheckOnClick = true;
            this.toolStripButton_L.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_L.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_L.Image")));
            this.toolStripButton_L.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_L.Name = "toolStripButton_L";
            this.toolStripButton_L.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton_L.Text = "L\'";
            this.toolStripButton_L.ToolTipText = "Show Legend";
            this.toolStripButton_L.Click += new System.EventHandler(this.toolStripButton_L_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.zed1);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1014, 664);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1014, 702);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // zed1
            // 
            this.zed1.AutoSize = true;
            this.zed1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zed1.EditModifierKeys = System.Windows.Forms.Keys.None;
            this.zed1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zed1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.zed1.LinkModifierKeys = System.Windows.Forms.Keys.None;
            this.zed1.Location = new System.Drawing.Point(0, 0);
            this.zed1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.zed1.Name = "zed1";
            this.zed1.PanModifierKeys = System.Windows.Forms.Keys.None;
            this.zed1.ScrollGrace = 0D;
            this.zed1.ScrollMaxX = 0D;
            this.zed1.ScrollMaxY = 0D;
            this.zed1.ScrollMaxY2 = 0D;
            this.zed1.ScrollMinX = 0D;
            this.zed1.ScrollMinY = 0D;
            this.zed1.ScrollMinY2 = 0D;
            this.zed1.Size = new System.Drawing.Size(1014, 664);
            this.zed1.TabIndex = 0;
            // 
            // BIPFormGraphics2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 702);
            this.Controls.Add(this.toolStripContainer1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BIPFormGraphics2D";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graphics2D";
            this.ToolTipText = "Figures";
            this.Load += new System.EventHandler(this.Form_figures_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private ZedGraph.ZedGraphControl zed1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripButton toolStripButton_LOD;
        private System.Windows.Forms.ToolStripButton toolStripButton_EstA;
        private System.Windows.Forms.ToolStripButton toolStripButton_EstD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_3;
        private System.Windows.Forms.ToolStripButton toolStripButton_C_Previous;
        private System.Windows.Forms.ToolStripButton toolStripButton_C_Next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_C;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Previous;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_T;
        private System.Windows.Forms.ToolStripButton toolStripButton_YG;
        private System.Windows.Forms.ToolStripButton toolStripButton_XG;
        private System.Windows.Forms.ToolStripButton toolStripButton_FreqDiff;
        private System.Windows.Forms.ToolStripButton toolStripButton_SGM_LOD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_1;
        private System.Windows.Forms.ToolStripButton toolStripButton_MName;
        private System.Windows.Forms.ToolStripButton toolStripButton_L;
        private System.Windows.Forms.ToolStripButton toolStripButton_CName;
        private System.Windows.Forms.ToolStripButton toolStripButton_C_Genome;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_All;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton_C;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton_T;
        private System.Windows.Forms.ToolStripButton toolStripButton_LOD_Line;
        private System.Windows.Forms.ToolStripButton SaveToolStripButton;
        private System.Windows.Forms.ToolStripButton PrinttoolStripButton;
        private System.Windows.Forms.ToolStripButton HelptoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
