namespace ICIM
{
    partial class BIPFormGraphicsRing
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FiguresRing figuresRing;

        public BIPFormGraphicsRing()
        {
            InitializeComponent();

            this.figuresRing = new FiguresRing();
        }


        public void SetData(FileBase data, string method)
        {
            figuresRing = (FiguresRing)data.GetFiguresDataClass(method);
            mlDrawControl1.GetObjsData(figuresRing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BIPFormGraphicsRing));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PrinttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.HelptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_T_Previous = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_T_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.mlDrawControl1 = new MLDraw.MLDrawControl();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveToolStripButton,
            this.PrinttoolStripButton,
            this.HelptoolStripButton,
            this.toolStripSeparator1,
            this.toolStripButton_T_Previous,
            this.toolStripButton_T_Next,
            this.toolStripLabel4,
            this.toolStripLabel2,
            this.toolStripLabel3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(892, 38);
            this.toolStrip1.TabIndex = 3;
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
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
            // toolStripLabel4
            // 
            this.toolStripLabel4.CheckOnClick = true;
            this.toolStripLabel4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel4.Image")));
            this.toolStripLabel4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(29, 35);
            this.toolStripLabel4.Text = "T-=";
            this.toolStripLabel4.ToolTipText = "All Traits";
            this.toolStripLabel4.Click += new System.EventHandler(this.toolStripLabel4_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(13, 35);
            this.toolStripLabel2.ToolTipText = "Select trait";
            this.toolStripLabel2.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripLabel2_DropDownItemClicked);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(64, 35);
            this.toolStripLabel3.Text = "LOD value";
            this.toolStripLabel3.ToolTipText = "Choose the lowest value";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 1;
            this.numericUpDown1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown1.Location = new System.Drawing.Point(302, 10);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(98, 21);
            this.numericUpDown1.TabIndex = 6;
            this.numericUpDown1.ThousandsSeparator = true;
            this.numericUpDown1.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // mlDrawControl1
            // 
            this.mlDrawControl1.BackColor = System.Drawing.Color.White;
            this.mlDrawControl1.Colors = ((System.Collections.Generic.List<System.Drawing.Color>)(resources.GetObject("mlDrawControl1.Colors")));
            this.mlDrawControl1.ColorType = MLDraw.ColorRingType.HSL;
            this.mlDrawControl1.CurBound = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.mlDrawControl1.CurDraw = null;
            this.mlDrawControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mlDrawControl1.Font = new System.Drawing.Font("Arial", 9F);
            this.mlDrawControl1.Id = -1;
            this.mlDrawControl1.IsEnableEdit = false;
            this.mlDrawControl1.IsShowLegend = true;
            this.mlDrawControl1.IsShowPointValue = false;
            this.mlDrawControl1.LastBound = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.mlDrawControl1.Location = new System.Drawing.Point(0, 38);
            this.mlDrawControl1.LODValue = 2.5F;
            this.mlDrawControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mlDrawControl1.Name = "mlDrawControl1";
            this.mlDrawControl1.Size = new System.Drawing.Size(892, 664);
            this.mlDrawControl1.TabIndex = 4;
            this.mlDrawControl1.Trait = ((System.Collections.Generic.List<bool>)(resources.GetObject("mlDrawControl1.Trait")));
            this.mlDrawControl1.Traits = null;
            // 
            // FormGraphicsRing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(892, 702);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.mlDrawControl1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormGraphicsRing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Figures";
            this.Load += new System.EventHandler(this.FormGraphicsRing_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton SaveToolStripButton;
        private System.Windows.Forms.ToolStripButton PrinttoolStripButton;
        private System.Windows.Forms.ToolStripButton HelptoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private MLDraw.MLDrawControl mlDrawControl1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.ToolStripButton toolStripLabel4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Previous;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Next;

    }
}
