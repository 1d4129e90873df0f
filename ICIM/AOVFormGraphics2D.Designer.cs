namespace ICIM
{
    partial class AOVFormGraphics2D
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AOVFormGraphics2D));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PrinttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.HelptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFRQ = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonQQP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPCA = new System.Windows.Forms.ToolStripSplitButton();
            this.gGEToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aMMIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1.SuspendLayout();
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
            this.toolStripSeparator1,
            this.toolStripButtonFRQ,
            this.toolStripButtonQQP,
            this.toolStripButtonPCA,
            this.toolStripSeparator2,
            this.toolStripButtonSetting});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(366, 38);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonFRQ
            // 
            this.toolStripButtonFRQ.Image = global::ICIM.Properties.Resources.Column;
            this.toolStripButtonFRQ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFRQ.Name = "toolStripButtonFRQ";
            this.toolStripButtonFRQ.Size = new System.Drawing.Size(68, 35);
            this.toolStripButtonFRQ.Text = "Frequency";
            this.toolStripButtonFRQ.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButtonFRQ.Click += new System.EventHandler(this.toolStripButtonFRQ_Click);
            // 
            // toolStripButtonQQP
            // 
            this.toolStripButtonQQP.Image = global::ICIM.Properties.Resources._35_04;
            this.toolStripButtonQQP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQQP.Name = "toolStripButtonQQP";
            this.toolStripButtonQQP.Size = new System.Drawing.Size(56, 35);
            this.toolStripButtonQQP.Text = "Q-Q plot";
            this.toolStripButtonQQP.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButtonQQP.Click += new System.EventHandler(this.toolStripButtonQQP_Click);
            // 
            // toolStripButtonPCA
            // 
            this.toolStripButtonPCA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gGEToolStripMenuItem1,
            this.aMMIToolStripMenuItem1});
            this.toolStripButtonPCA.Image = global::ICIM.Properties.Resources._35_04;
            this.toolStripButtonPCA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPCA.Name = "toolStripButtonPCA";
            this.toolStripButtonPCA.Size = new System.Drawing.Size(58, 35);
            this.toolStripButtonPCA.Text = "Bi-plot";
            this.toolStripButtonPCA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButtonPCA.Click += new System.EventHandler(this.toolStripButtonPCA_Click);
            // 
            // gGEToolStripMenuItem1
            // 
            this.gGEToolStripMenuItem1.Checked = true;
            this.gGEToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gGEToolStripMenuItem1.Name = "gGEToolStripMenuItem1";
            this.gGEToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.gGEToolStripMenuItem1.Text = "GGE";
            this.gGEToolStripMenuItem1.Click += new System.EventHandler(this.gGEToolStripMenuItem1_Click);
            // 
            // aMMIToolStripMenuItem1
            // 
            this.aMMIToolStripMenuItem1.Name = "aMMIToolStripMenuItem1";
            this.aMMIToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.aMMIToolStripMenuItem1.Text = "AMMI";
            this.aMMIToolStripMenuItem1.Click += new System.EventHandler(this.aMMIToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonSetting
            // 
            this.toolStripButtonSetting.Image = global::ICIM.Properties.Resources._38_42;
            this.toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetting.Name = "toolStripButtonSetting";
            this.toolStripButtonSetting.Size = new System.Drawing.Size(49, 35);
            this.toolStripButtonSetting.Text = "Setting";
            this.toolStripButtonSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButtonSetting.Click += new System.EventHandler(this.toolStripButtonSetting_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1014, 664);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1014, 702);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // AOVFormGraphics2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 702);
            this.Controls.Add(this.toolStripContainer1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AOVFormGraphics2D";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graphics2D";
            this.ToolTipText = "Figures";
            this.Load += new System.EventHandler(this.Form_figures_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton SaveToolStripButton;
        private System.Windows.Forms.ToolStripButton PrinttoolStripButton;
        private System.Windows.Forms.ToolStripButton HelptoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripButton toolStripButtonQQP;
        private System.Windows.Forms.ToolStripButton toolStripButtonFRQ;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSplitButton toolStripButtonPCA;
        private System.Windows.Forms.ToolStripMenuItem gGEToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aMMIToolStripMenuItem1;
    }
}
