/*
 * Shows a ring drawing of two-locus interactions in an MLDrawControl and lets the user save,
 * print, open help, move between traits and set a LOD cutoff. The constructor builds the controls.
 * SetData then loads the figures for one method into the draw control. Load sets the title, fills
 * the trait menu, copies the control's LOD value into the spinner and draws. All drawing state
 * lives on mlDrawControl1: TraitID, the Trait flags, Traits, TraitNum and LODValue. Each handler
 * changes that state, calls Change_T_ToolStrip to bring the flags and menu in line, then calls
 * Draw.
 */
namespace ICIM
{
    using MLDraw;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Window that draws the two-locus interaction ring for one result set. SetData must run before
    /// the form is shown, because Load reads the method name, the trait flags and the LOD value
    /// that it supplies.
    /// </summary>
    public class METFormGraphicsRing : Form
    {
        /// <summary>
        /// Disposed together with the form when Dispose runs with disposing set to true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Public so callers can read it. Load takes the title's method name and input path, and
        /// the trait names and trait count, from this object.
        /// </summary>
        public FiguresRing figuresRing;
        /// <summary>
        /// Every handler reads and changes the trait and LOD state on this control, and the form
        /// keeps no copy of that state.
        /// </summary>
        private MLDrawControl mlDrawControl1;
        private NumericUpDown numericUpDown1;
        private ToolStripButton PrinttoolStripButton;
        private ToolStripButton SaveToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton toolStripLabel2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton toolStripLabel4;
        private ToolStripButton toolStripButton_T_Next;
        private ToolStripButton toolStripButton_T_Previous;
        private ToolStripButton HelptoolStripButton;
        private ToolStrip toolStrip1;

        /// <summary>
        /// InitializeComponent must run first, because it creates mlDrawControl1 and the toolbar
        /// items that the rest of the class uses.
        /// </summary>
        public METFormGraphicsRing()
        {
            this.InitializeComponent();
            // SetData replaces this with the figures for the chosen method. Until then this empty
            // instance keeps figuresRing non-null.
            this.figuresRing = new FiguresRing();
        }

        /// <summary>
        /// Passing -1 skips the menu-pick branch and rebuilds the flags from TraitID alone. The
        /// navigation buttons, the All Traits toggle and Load rely on this after they set TraitID.
        /// </summary>
        private void Change_T_ToolStrip()
        {
            this.Change_T_ToolStrip(-1);
        }

        /// <summary>
        /// TraitID is the drawing mode. -1 leaves the flags untouched, 0 shows all traits, and k
        /// &gt; 0 shows only trait k (1-based). NumID is a 0-based menu index, or -1 to resync the
        /// flags from TraitID alone.
        /// </summary>
        private void Change_T_ToolStrip(int NumID)
        {
            if (NumID >= 0)
            {
                // With TraitID -1 a menu pick changes no flag, but the menu is still rebuilt
                // below.
                if (this.mlDrawControl1.TraitID != -1)
                {
                    // In all-traits mode, a menu click toggles the visibility of that one trait.
                    if (this.mlDrawControl1.TraitID == 0)
                    {
                        if (this.mlDrawControl1.Trait[NumID])
                        {
                            this.mlDrawControl1.Trait[NumID] = false;
                        }
                        else
                        {
                            this.mlDrawControl1.Trait[NumID] = true;
                        }
                    }
                    else
                    {
                        // In single-trait mode, the picked trait becomes the only one shown.
                        // Picking menu item 2 sets TraitID to 3.
                        for (int i = 0; i < this.mlDrawControl1.Trait.Count; i++)
                        {
                            if (NumID == i)
                            {
                                this.mlDrawControl1.Trait[i] = true;
                                this.mlDrawControl1.TraitID = i + 1;
                            }
                            else
                            {
                                this.mlDrawControl1.Trait[i] = false;
                            }
                        }
                    }
                }
            }
            else if (this.mlDrawControl1.TraitID != -1)
            {
                if (this.mlDrawControl1.TraitID == 0)
                {
                    for (int j = 0; j < this.mlDrawControl1.Trait.Count; j++)
                    {
                        this.mlDrawControl1.Trait[j] = true;
                    }
                }
                else
                {
                    // For example, TraitID 3 leaves only Trait[2] true.
                    for (int k = 0; k < this.mlDrawControl1.Trait.Count; k++)
                    {
                        if ((this.mlDrawControl1.TraitID - 1) == k)
                        {
                            this.mlDrawControl1.Trait[k] = true;
                        }
                        else
                        {
                            this.mlDrawControl1.Trait[k] = false;
                        }
                    }
                }
            }
            // The menu is rebuilt from the flags so its check marks follow every change. Traits
            // and Trait must hold at least TraitNum entries.
            this.toolStripLabel2.DropDownItems.Clear();
            // These items are labelled from Traits, while Load labels its first menu from
            // traitName or as trait1, trait2 and so on, so after this runs the labels come from
            // the draw control.
            for (int m = 0; m < this.mlDrawControl1.TraitNum; m++)
            {
                // CheckOnClick lets a click flip the mark at once, and the next rebuild sets it
                // again from the flag.
                ToolStripMenuItem el = new ToolStripMenuItem(this.mlDrawControl1.Traits[m]) {
                    CheckOnClick = true
                };
                if (this.mlDrawControl1.Trait[m])
                {
                    el.Checked = true;
                }
                this.toolStripLabel2.DropDownItems.Add(el);
            }
            if (this.mlDrawControl1.TraitNum == 1)
            {
                this.toolStripButton_T_Previous.Enabled = false;
                this.toolStripButton_T_Next.Enabled = false;
            }
            else if (this.mlDrawControl1.TraitID == 0)
            {
                this.toolStripButton_T_Previous.Enabled = false;
                this.toolStripButton_T_Next.Enabled = false;
            }
            else if (this.mlDrawControl1.TraitID == 1)
            {
                this.toolStripButton_T_Previous.Enabled = false;
                this.toolStripButton_T_Next.Enabled = true;
            }
            else if (this.mlDrawControl1.TraitID == this.mlDrawControl1.TraitNum)
            {
                this.toolStripButton_T_Previous.Enabled = true;
                this.toolStripButton_T_Next.Enabled = false;
            }
            else
            {
                this.toolStripButton_T_Previous.Enabled = true;
                this.toolStripButton_T_Next.Enabled = true;
            }
            this.toolStripButton_T_Previous.Enabled = false;
            this.toolStripButton_T_Next.Enabled = false;
            this.toolStripLabel4.Enabled = false;
            this.toolStripLabel2.Enabled = false;
        }

        /// <summary>
        /// Runs once before the form first appears. When the LOD value differs from 2.5, the
        /// spinner assignment draws once before the flags are synced, and the Draw at the end draws
        /// again with the synced flags.
        /// </summary>
        private void FormGraphicsRing_Load(object sender, EventArgs e)
        {
            // Any other method name keeps the default title "Figures".
            if (this.figuresRing.methodName == "IMEPIQ")
            {
                this.Text = "[Graph] Digenic epistasis from IM - " + this.figuresRing.inputfilePathAbs;
            }
            else if (this.figuresRing.methodName == "ICIMEPIQ")
            {
                this.Text = "[Graph] Digenic epistasis from ICIM - " + this.figuresRing.inputfilePathAbs;
            }
            this.toolStripButton_T_Previous.Enabled = false;
            this.toolStripButton_T_Next.Enabled = false;
            this.toolStripLabel4.Enabled = false;
            this.toolStripLabel2.Enabled = false;
            this.toolStripLabel2.ToolTipText = "Select Trait";
            this.toolStripLabel3.ToolTipText = "Interactions with Higher LOD Value";
            this.toolStripLabel2.DropDownItems.Clear();
            for (int i = 0; i < this.mlDrawControl1.Trait.Count; i++)
            {
                string text;
                // Stored names are used only when their count matches traitNum; otherwise the
                // items read trait1, trait2 and so on. When names are used, Trait.Count must not
                // exceed traitNum.
                if (this.figuresRing.traitName.Count == this.figuresRing.traitNum)
                {
                    text = this.figuresRing.traitName[i];
                }
                else
                {
                    text = "trait" + (i + 1).ToString();
                }
                ToolStripMenuItem el = new ToolStripMenuItem(text) {
                    CheckOnClick = this.mlDrawControl1.Trait[i],
                    Checked = true
                };
                this.toolStripLabel2.DropDownItems.Add(el);
            }
            // Setting Value raises ValueChanged, which redraws, whenever it differs from the
            // initial 2.5. The spinner keeps the default 0 to 100 range, so a LOD value outside it
            // throws here.
            this.numericUpDown1.Value = Convert.ToDecimal(this.mlDrawControl1.LODValue);
            // Syncs the flags to TraitID before the first drawing.
            this.Change_T_ToolStrip();
            // Draws with the flags already matched to TraitID.
            this.mlDrawControl1.Draw();
        }

        private void HelptoolStripButton_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenManual();
        }

        /// <summary>
        /// Wires Save, Print, Help, the trait buttons, the menu's DropDownItemClicked, the
        /// spinner's ValueChanged and the form's Load to the handlers in this class. The spinner is
        /// a form control, not a tool strip item, and it is added to Controls first so it sits in
        /// front of the tool strip at its fixed position.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BIPFormGraphicsRing));
            this.toolStrip1 = new ToolStrip();
            this.SaveToolStripButton = new ToolStripButton();
            this.PrinttoolStripButton = new ToolStripButton();
            this.HelptoolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton_T_Previous = new ToolStripButton();
            this.toolStripButton_T_Next = new ToolStripButton();
            this.toolStripLabel4 = new ToolStripButton();
            this.toolStripLabel2 = new ToolStripDropDownButton();
            this.toolStripLabel3 = new ToolStripLabel();
            this.numericUpDown1 = new NumericUpDown();
            this.mlDrawControl1 = new MLDrawControl();
            this.toolStrip1.SuspendLayout();
            this.numericUpDown1.BeginInit();
            base.SuspendLayout();
            this.toolStrip1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.SaveToolStripButton, this.PrinttoolStripButton, this.HelptoolStripButton, this.toolStripSeparator1, this.toolStripButton_T_Previous, this.toolStripButton_T_Next, this.toolStripLabel4, this.toolStripLabel2, this.toolStripLabel3 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x37c, 0x26);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.SaveToolStripButton.Image = (Image) manager.GetObject("SaveToolStripButton.Image");
            this.SaveToolStripButton.ImageTransparentColor = Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new Size(0x26, 0x23);
            this.SaveToolStripButton.Text = "Save";
            this.SaveToolStripButton.TextImageRelation = TextImageRelation.TextAboveImage;
            this.SaveToolStripButton.Click += new EventHandler(this.SaveToolStripButton_Click);
            this.PrinttoolStripButton.Image = (Image) manager.GetObject("PrinttoolStripButton.Image");
            this.PrinttoolStripButton.ImageTransparentColor = Color.Magenta;
            this.PrinttoolStripButton.Name = "PrinttoolStripButton";
            this.PrinttoolStripButton.Size = new Size(0x24, 0x23);
            this.PrinttoolStripButton.Text = "Print";
            this.PrinttoolStripButton.TextImageRelation = TextImageRelation.TextAboveImage;
            this.PrinttoolStripButton.Click += new EventHandler(this.PrinttoolStripButton_Click);
            this.HelptoolStripButton.Image = (Image) manager.GetObject("HelptoolStripButton.Image");
            this.HelptoolStripButton.ImageTransparentColor = Color.Magenta;
            this.HelptoolStripButton.Name = "HelptoolStripButton";
            this.HelptoolStripButton.Size = new Size(0x25, 0x23);
            this.HelptoolStripButton.Text = "Help";
            this.HelptoolStripButton.TextImageRelation = TextImageRelation.TextAboveImage;
            this.HelptoolStripButton.Click += new EventHandler(this.HelptoolStripButton_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x26);
            this.toolStripButton_T_Previous.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_T_Previous.Image = (Image) manager.GetObject("toolStripButton_T_Previous.Image");
            this.toolStripButton_T_Previous.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_T_Previous.Name = "toolStripButton_T_Previous";
            this.toolStripButton_T_Previous.Size = new Size(0x20, 0x23);
            this.toolStripButton_T_Previous.Text = "T<<";
            this.toolStripButton_T_Previous.ToolTipText = "Previous Trait";
            this.toolStripButton_T_Previous.Click += new EventHandler(this.toolStripButton_T_Previous_Click);
            this.toolStripButton_T_Next.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_T_Next.Image = (Image) manager.GetObject("toolStripButton_T_Next.Image");
            this.toolStripButton_T_Next.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_T_Next.Name = "toolStripButton_T_Next";
            this.toolStripButton_T_Next.Size = new Size(0x20, 0x23);
            this.toolStripButton_T_Next.Text = "T>>";
            this.toolStripButton_T_Next.ToolTipText = "Next Trait";
            this.toolStripButton_T_Next.Click += new EventHandler(this.toolStripButton_T_Next_Click);
            this.toolStripLabel4.CheckOnClick = true;
            this.toolStripLabel4.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripLabel4.Image = (Image) manager.GetObject("toolStripLabel4.Image");
            this.toolStripLabel4.ImageTransparentColor = Color.Magenta;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(0x1d, 0x23);
            this.toolStripLabel4.Text = "T-=";
            this.toolStripLabel4.ToolTipText = "All Traits";
            this.toolStripLabel4.Click += new EventHandler(this.toolStripLabel4_Click);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(13, 0x23);
            this.toolStripLabel2.ToolTipText = "Select trait";
            this.toolStripLabel2.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.toolStripLabel2_DropDownItemClicked);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(0x40, 0x23);
            this.toolStripLabel3.Text = "LOD value";
            this.toolStripLabel3.ToolTipText = "Choose the lowest value";
            this.numericUpDown1.DecimalPlaces = 1;
            this.numericUpDown1.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.numericUpDown1.Location = new Point(0x12e, 10);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(0x62, 0x15);
            this.numericUpDown1.TabIndex = 6;
            this.numericUpDown1.ThousandsSeparator = true;
            this.numericUpDown1.Value = new decimal(new int[] { 0x19, 0, 0, 0x10000 });
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            this.mlDrawControl1.BackColor = Color.White;
            this.mlDrawControl1.Colors = (System.Collections.Generic.List<Color>) manager.GetObject("mlDrawControl1.Colors");
            this.mlDrawControl1.ColorType = ColorRingType.HSL;
            this.mlDrawControl1.CurBound = new Rectangle(0, 0, 0, 0);
            this.mlDrawControl1.CurDraw = null;
            this.mlDrawControl1.Dock = DockStyle.Fill;
            this.mlDrawControl1.Font = new Font("Arial", 9f);
            this.mlDrawControl1.Id = -1;
            this.mlDrawControl1.IsEnableEdit = false;
            this.mlDrawControl1.IsShowLegend = true;
            this.mlDrawControl1.IsShowPointValue = false;
            this.mlDrawControl1.LastBound = new Rectangle(0, 0, 0, 0);
            this.mlDrawControl1.Location = new Point(0, 0x26);
            this.mlDrawControl1.LODValue = 2.5f;
            this.mlDrawControl1.Margin = new Padding(3, 4, 3, 4);
            this.mlDrawControl1.Name = "mlDrawControl1";
            this.mlDrawControl1.Size = new Size(0x37c, 0x298);
            this.mlDrawControl1.TabIndex = 4;
            this.mlDrawControl1.Trait = (System.Collections.Generic.List<bool>) manager.GetObject("mlDrawControl1.Trait");
            this.mlDrawControl1.Traits = null;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x37c, 0x2be);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.mlDrawControl1);
            base.Controls.Add(this.toolStrip1);
            this.Font = new Font("Arial", 9f);
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "FormGraphicsRing";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Figures";
            base.Load += new EventHandler(this.FormGraphicsRing_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.numericUpDown1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Each 0.1 step of the spinner redraws the ring at once.
            this.mlDrawControl1.LODValue = Convert.ToSingle(this.numericUpDown1.Value);
            this.mlDrawControl1.Draw();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GetObjsData hands the figures to the draw control. This method itself calls neither Draw
        /// nor Change_T_ToolStrip; Load does both.
        /// </summary>
        public void SetData(FileBase data, string method)
        {
            // The cast throws if GetFiguresDataClass returns another type for this method.
            this.figuresRing = (FiguresRing) data.GetFiguresDataClass(method);
            this.mlDrawControl1.GetObjsData(this.figuresRing);
        }

        /// <summary>
        /// Delegates to the draw control, and the form passes no settings.
        /// </summary>
        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            this.mlDrawControl1.PrintImage();
        }

        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            this.mlDrawControl1.SaveImage();
        }

        private void toolStripButton_T_Next_Click(object sender, EventArgs e)
        {
            // TraitID stays within 1..TraitNum. From all-traits mode (0), Next moves to the first
            // trait.
            if (this.mlDrawControl1.TraitID < this.mlDrawControl1.TraitNum)
            {
                // For example, with TraitNum 3, TraitID goes from 2 to 3 and the resync sets Trait
                // to false, false, true before the redraw.
                this.mlDrawControl1.TraitID++;
                this.Change_T_ToolStrip();
                this.mlDrawControl1.Draw();
            }
        }

        private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
        {
            // Stops at trait 1, so Previous never enters all-traits mode.
            if (this.mlDrawControl1.TraitID > 1)
            {
                // With TraitID 3 this gives 2, and the resync leaves only Trait[1] true.
                this.mlDrawControl1.TraitID--;
                this.Change_T_ToolStrip();
                this.mlDrawControl1.Draw();
            }
        }

        private void toolStripLabel2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu position equals the 0-based trait index, because the menu is built in trait
            // order.
            int num = this.toolStripLabel2.DropDownItems.IndexOf(e.ClickedItem);
            // IndexOf returns -1 for an item not in the list, which would take the resync branch
            // instead of a toggle or a pick.
            this.Change_T_ToolStrip(num);
            // Draws after the flags change, because Change_T_ToolStrip itself never draws.
            this.mlDrawControl1.Draw();
        }

        private void toolStripLabel4_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, Checked is toggled before Click is raised, so this reads the new
            // state. Checked shows all traits; unchecked returns to trait 1.
            if (this.toolStripLabel4.Checked)
            {
                this.mlDrawControl1.TraitID = 0;
            }
            else
            {
                this.mlDrawControl1.TraitID = 1;
            }
            // The resync turns every flag on for TraitID 0, or leaves only the first flag on for
            // TraitID 1, before the redraw.
            this.Change_T_ToolStrip();
            this.mlDrawControl1.Draw();
        }
    }
}
