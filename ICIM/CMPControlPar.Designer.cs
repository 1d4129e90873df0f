namespace ICIM
{
    partial class CMPControlPar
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.CMPpanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxGroup1 = new System.Windows.Forms.ComboBox();
            this.numericUpDownGroup1 = new System.Windows.Forms.NumericUpDown();
            this.buttonGroup = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxOrder1 = new System.Windows.Forms.ComboBox();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.buttonRipple = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxOut3 = new System.Windows.Forms.CheckBox();
            this.buttonOutput = new System.Windows.Forms.Button();
            this.CMPpanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // CMPpanel
            // 
            this.CMPpanel.AutoScroll = true;
            this.CMPpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CMPpanel.Controls.Add(this.groupBox4);
            this.CMPpanel.Controls.Add(this.groupBox3);
            this.CMPpanel.Controls.Add(this.groupBox2);
            this.CMPpanel.Controls.Add(this.groupBox1);
            this.CMPpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CMPpanel.Location = new System.Drawing.Point(0, 0);
            this.CMPpanel.Name = "CMPpanel";
            this.CMPpanel.Size = new System.Drawing.Size(800, 151);
            this.CMPpanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxGroup1);
            this.groupBox1.Controls.Add(this.numericUpDownGroup1);
            this.groupBox1.Controls.Add(this.buttonGroup);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 137);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // comboBoxGroup1
            // 
            this.comboBoxGroup1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup1.Items.AddRange(new object[] {
            "In One Group",
            "By Distance"});
            this.comboBoxGroup1.Location = new System.Drawing.Point(10, 15);
            this.comboBoxGroup1.Name = "comboBoxGroup1";
            this.comboBoxGroup1.Size = new System.Drawing.Size(156, 23);
            this.comboBoxGroup1.TabIndex = 0;
            this.comboBoxGroup1.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup1_SelectedIndexChanged);
            // 
            // numericUpDownGroup1
            // 
            this.numericUpDownGroup1.DecimalPlaces = 1;
            this.numericUpDownGroup1.Location = new System.Drawing.Point(110, 46);
            this.numericUpDownGroup1.Name = "numericUpDownGroup1";
            this.numericUpDownGroup1.Size = new System.Drawing.Size(56, 21);
            this.numericUpDownGroup1.TabIndex = 1;
            this.numericUpDownGroup1.ValueChanged += new System.EventHandler(this.numericUpDownGroup1_ValueChanged);
            // 
            // buttonGroup
            // 
            this.buttonGroup.Enabled = false;
            this.buttonGroup.Location = new System.Drawing.Point(60, 101);
            this.buttonGroup.Name = "buttonGroup";
            this.buttonGroup.Size = new System.Drawing.Size(75, 23);
            this.buttonGroup.TabIndex = 2;
            this.buttonGroup.Tag = "Group";
            this.buttonGroup.Text = "Grouping";
            this.buttonGroup.UseVisualStyleBackColor = true;
            this.buttonGroup.Click += new System.EventHandler(this.buttonStep_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxOrder1);
            this.groupBox2.Controls.Add(this.buttonOrder);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(190, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(217, 137);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // comboBoxOrder1
            // 
            this.comboBoxOrder1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrder1.Items.AddRange(new object[] {
            "nnTwoOpt",
            "By Anchor Order"});
            this.comboBoxOrder1.Location = new System.Drawing.Point(10, 15);
            this.comboBoxOrder1.Name = "comboBoxOrder1";
            this.comboBoxOrder1.Size = new System.Drawing.Size(188, 23);
            this.comboBoxOrder1.TabIndex = 0;
            this.comboBoxOrder1.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrder1_SelectedIndexChanged);
            // 
            // buttonOrder
            // 
            this.buttonOrder.Enabled = false;
            this.buttonOrder.Location = new System.Drawing.Point(73, 101);
            this.buttonOrder.Name = "buttonOrder";
            this.buttonOrder.Size = new System.Drawing.Size(75, 23);
            this.buttonOrder.TabIndex = 1;
            this.buttonOrder.Tag = "Order";
            this.buttonOrder.Text = "Ordering";
            this.buttonOrder.UseVisualStyleBackColor = true;
            this.buttonOrder.Click += new System.EventHandler(this.buttonStep_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.numericUpDown4);
            this.groupBox3.Controls.Add(this.comboBox2);
            this.groupBox3.Controls.Add(this.buttonRipple);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(413, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(174, 137);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Window Size:";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(107, 15);
            this.numericUpDown4.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown4.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown4.TabIndex = 1;
            this.numericUpDown4.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] {
            "By DIS"});
            this.comboBox2.Location = new System.Drawing.Point(10, 44);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(85, 23);
            this.comboBox2.TabIndex = 2;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // buttonRipple
            // 
            this.buttonRipple.Enabled = false;
            this.buttonRipple.Location = new System.Drawing.Point(47, 101);
            this.buttonRipple.Name = "buttonRipple";
            this.buttonRipple.Size = new System.Drawing.Size(75, 23);
            this.buttonRipple.TabIndex = 3;
            this.buttonRipple.Tag = "Ripple";
            this.buttonRipple.Text = "Rippling";
            this.buttonRipple.UseVisualStyleBackColor = true;
            this.buttonRipple.Click += new System.EventHandler(this.buttonStep_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxOut3);
            this.groupBox4.Controls.Add(this.buttonOutput);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(592, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(202, 137);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            // 
            // checkBoxOut3
            // 
            this.checkBoxOut3.AutoSize = true;
            this.checkBoxOut3.Location = new System.Drawing.Point(7, 18);
            this.checkBoxOut3.Name = "checkBoxOut3";
            this.checkBoxOut3.Size = new System.Drawing.Size(152, 19);
            this.checkBoxOut3.TabIndex = 0;
            this.checkBoxOut3.Text = "Pairwise Distance (cM)";
            this.checkBoxOut3.UseVisualStyleBackColor = true;
            this.checkBoxOut3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxOut3_MouseClick);
            // 
            // buttonOutput
            // 
            this.buttonOutput.Enabled = false;
            this.buttonOutput.Location = new System.Drawing.Point(54, 101);
            this.buttonOutput.Name = "buttonOutput";
            this.buttonOutput.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput.TabIndex = 1;
            this.buttonOutput.Tag = "Output";
            this.buttonOutput.Text = "Outputting";
            this.buttonOutput.UseVisualStyleBackColor = true;
            this.buttonOutput.Click += new System.EventHandler(this.buttonStep_Click);
            // 
            // CMPControlPar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.CMPpanel);
            this.Name = "CMPControlPar";
            this.Size = new System.Drawing.Size(800, 151);
            this.CMPpanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel CMPpanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxGroup1;
        private System.Windows.Forms.NumericUpDown numericUpDownGroup1;
        public System.Windows.Forms.Button buttonGroup;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxOrder1;
        public System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.ComboBox comboBox2;
        public System.Windows.Forms.Button buttonRipple;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxOut3;
        public System.Windows.Forms.Button buttonOutput;
    }
}
