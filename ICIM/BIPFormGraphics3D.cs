/*
 * Shows one trait's two-locus epistasis results from a Figures3D object as a rotatable 3D surface
 * in a dockable window. A Plot3D.Surface3DRenderer draws it, with the joined chromosome map on
 * both horizontal axes. SetData must run before the form loads, because the Load handler reads
 * figures3D, picks trait 1 and the LOD mode, then calls RefreshMenu and CreateGraph. Toolbar
 * clicks change the mode code isEPI or the trait index traitID and repeat that pair of calls,
 * while the sliders only move the observer and recompute the renderer's projection. The isShow
 * flag gates painting and slider updates, and copy, save and print each render the current surface
 * again into a bitmap or metafile.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ICIM;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Threading;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// Summary description for FormGraphics3D
    /// </summary>
    public class BIPFormGraphics3D : DockContent
    {
        // Related to Figures
        private Figures3D figures3D;

        /// <summary>
        /// 3D Renderer
        /// </summary>
        private Plot3D.Surface3DRenderer sr;

        ///<summary>
        /// Is figure data show?
        ///</summary>
        private bool isShow;

        /// <summary>
        /// The length of the chromosomal map
        /// </summary>
        private double length;

        /// <summary>
        /// 1-based index of the trait shown, used as data[traitID - 1]. The value 0 is the All
        /// Traits state, in which nothing is drawn and both step buttons are disabled. It stays -1
        /// until the Load handler sets it to 1.
        /// </summary>
        private int traitID = -1;
        /// <summary>
        /// Display mode code: 1 LOD, 2 LOD(EPI), 3 AddbyAdd, 4 AddbyDom, 5 DombyAdd, 6 DombyDom,
        /// and 0 once the checked mode button is unchecked. It selects the data list, the checked
        /// button, the z-axis title and the vertical screen offset.
        /// </summary>
        private int isEPI = -1;

        // Get the distance from the observer's point to the coordinate origin
        private double obsX = 3;
        /// <summary>
        /// The defaults 3, 2, 1 equal what CreateGraph computes from the slider defaults 30, 20, 10
        /// for a map length of 1. CreateGraph overwrites all three as length times slider value
        /// divided by 10.
        /// </summary>
        private double obsY = 2;
        private double obsZ = 1;

        // Distance from observer to screen
        private double screenDistance = 0.5;

        // The abscissa
        private int xs0;
        // The ordinate
        private int ys0;

        // Screen physical width
        private double screenWidthPhys;
        // Screen physical length
        private double screenHeightPhys;

        // Draw the start point
        private float startx = 0;
        private float starty = 0;

        // Draw the end point
        private float endx = 1;
        /// <summary>
        /// Once CreateGraph runs, the drawing area ends at (length, length), so both horizontal
        /// axes span the whole joined map.
        /// </summary>
        private float endy = 1;

        // Pen color
        private Color penColor = Color.Black;

        // Color Schema
        private Plot3D.ColorSchema colorSchema = new Plot3D.ColorSchema(120.0);

        // Z uplifting power
        private double zHigh = 1;

        // Is show chromosome?
        private bool isShowChromosome;

        // Is show position?
        private bool isShowPosition = true;

        // Is show X grid line?
        private bool isShowXGrid;

        // Is show Y grid line?
        private bool isShowYGrid;

        // Print document shared by page setup and printing
        private PrintDocument printDocument;

		/// <summary>
		/// Owns the tool tip and context menu created in InitializeComponent, so Dispose releases
		/// them together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_EPI_LOD;
        private System.Windows.Forms.ToolStripButton toolStripButton_EPI_LODEPI;
        private System.Windows.Forms.ToolStripButton toolStripButton_EPI_EstAA;
        private System.Windows.Forms.ToolStripButton toolStripButton_EPI_EstAD;
        private System.Windows.Forms.ToolStripButton toolStripButton_EPI_EstDA;
        private System.Windows.Forms.ToolStripButton toolStripButton_EPI_EstDD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_2;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Previous;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Next;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_All;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_T;
        /// <summary>
        /// This slider sets the screen distance. Its value, 0 to 150, is divided by 100, so the
        /// default 50 gives 0.5.
        /// </summary>
        private System.Windows.Forms.TrackBar tbHue;
        /// <summary>
        /// Surface color slider, range 0 to 360 with default 120. Its value is passed straight to
        /// Plot3D.ColorSchema.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        /// <summary>
        /// Observer X slider, range -100 to 100. The observer coordinate is length times value
        /// divided by 10, so the default 30 places the observer at three map lengths.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar2;
        /// <summary>
        /// Container for the five sliders. It starts hidden and is shown or hidden by the Set
        /// toggle button.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Observer Z slider, with the same scaling as trackBar2 and default 10.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar4;
        /// <summary>
        /// Observer Y slider, with the same scaling as trackBar2 and default 20.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel10;
        private System.Windows.Forms.ToolStripButton toolStripButton_X;
        private System.Windows.Forms.ToolStripButton toolStripButton_Y;
        private System.Windows.Forms.ToolStripButton toolStripButton_CName;
        private System.Windows.Forms.ToolStripButton toolStripButton_Pos;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pageSetUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton SaveToolStripButton;
        private System.Windows.Forms.ToolStripButton PrinttoolStripButton;
        private System.Windows.Forms.ToolStripButton HelptoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Construction function
        /// </summary>
        public BIPFormGraphics3D()
        {
            //
            // Wins the Designer support needs
            //
            InitializeComponent();
            // Repaints the whole client area on every resize, so the surface is redrawn at the new
            // size and not just in the newly exposed strip.
            this.ResizeRedraw= true;
            // Painting goes to an off-screen buffer first, so the Clear followed by RenderSurface
            // in the Paint handler reaches the screen in one step.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Set the data
        /// </summary>
        public void SetData(FileBase data, string method)
        {
            // The returned object is cast to Figures3D, so an object of any other type throws
            // InvalidCastException here. This must be called before the form is shown, because the
            // Load handler dereferences figures3D without a check.
            this.figures3D = (Figures3D)data.GetFiguresDataClass(method);
        }

        /// <summary>
        /// Form load
        /// </summary>
        private void Form_figures_EPI_Load(object sender, System.EventArgs e)
        {
            // Only the IMEPI and ICIMEPI method names change the title. Any other name keeps the
            // title "Figures" set in InitializeComponent.
            if (this.figures3D.methodName == "IMEPI")
            {
                this.Text = "[Graph] IM Epistatic - " + this.figures3D.inputfilePathAbs;
            }
            else if (this.figures3D.methodName == "ICIMEPI")
            {
                this.Text = "[Graph] ICIM Epistatic - " + this.figures3D.inputfilePathAbs;
            }

            // Both fields must be set before RefreshMenu and CreateGraph, which read them to
            // choose the checked button and the data list.
            this.traitID = 1;
            this.isEPI = 1;

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Refresh menu
        /// </summary>
        private void RefreshMenu()
        {
            // The LOD(EPI) button is hidden again each time the menu is refreshed.
            this.toolStripButton_EPI_LODEPI.Visible = false;

            this.toolStripButton_T_Previous.Visible = true;
            this.toolStripButton_T_Next.Visible = true;
            this.toolStripButton_T_All.Visible = true;
            this.toolStripSeparator_T.Visible = true;

            this.toolStripButton_EPI_LOD.Enabled = false;
            this.toolStripButton_EPI_LODEPI.Enabled = false;
            this.toolStripButton_EPI_EstAA.Enabled = false;
            this.toolStripButton_EPI_EstAD.Enabled = false;
            this.toolStripButton_EPI_EstDA.Enabled = false;
            this.toolStripButton_EPI_EstDD.Enabled = false;

            // Enabling depends on the result type. When mappingOrSimulation is 1 and dominance is
            // modelled, all six mode buttons are enabled. Every other case enables only LOD,
            // LOD(EPI) and AddbyAdd, so the three dominance buttons stay disabled from the reset
            // above.
            if (this.figures3D.mappingOrSimulation == 1)
            {
                if (this.figures3D.isDominance)
                {
                    this.toolStripButton_EPI_LOD.Enabled = true;
                    this.toolStripButton_EPI_LODEPI.Enabled = true;
                    this.toolStripButton_EPI_EstAA.Enabled = true;
                    this.toolStripButton_EPI_EstAD.Enabled = true;
                    this.toolStripButton_EPI_EstDA.Enabled = true;
                    this.toolStripButton_EPI_EstDD.Enabled = true;
                }
                else
                {
                    this.toolStripButton_EPI_LOD.Enabled = true;
                    this.toolStripButton_EPI_LODEPI.Enabled = true;
                    this.toolStripButton_EPI_EstAA.Enabled = true;
                }
            }
            else
            {
                this.toolStripButton_EPI_LOD.Enabled = true;
                this.toolStripButton_EPI_LODEPI.Enabled = true;
                this.toolStripButton_EPI_EstAA.Enabled = true;
            }

            // Checks exactly the button that matches isEPI and clears the rest, so the six buttons
            // act as a radio group even though each one toggles itself through CheckOnClick. Code
            // 0 leaves all six unchecked.
            if (this.isEPI == 1)
            {
                this.toolStripButton_EPI_LOD.Checked = true;
                this.toolStripButton_EPI_LODEPI.Checked = false;
                this.toolStripButton_EPI_EstAA.Checked = false;
                this.toolStripButton_EPI_EstAD.Checked = false;
                this.toolStripButton_EPI_EstDA.Checked = false;
                this.toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (this.isEPI == 2)
            {
                this.toolStripButton_EPI_LOD.Checked = false;
                this.toolStripButton_EPI_LODEPI.Checked = true;
                this.toolStripButton_EPI_EstAA.Checked = false;
                this.toolStripButton_EPI_EstAD.Checked = false;
                this.toolStripButton_EPI_EstDA.Checked = false;
                this.toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (this.isEPI == 3)
            {
                this.toolStripButton_EPI_LOD.Checked = false;
                this.toolStripButton_EPI_LODEPI.Checked = false;
                this.toolStripButton_EPI_EstAA.Checked = true;
                this.toolStripButton_EPI_EstAD.Checked = false;
                this.toolStripButton_EPI_EstDA.Checked = false;
                this.toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (this.isEPI == 4)
            {
                this.toolStripButton_EPI_LOD.Checked = false;
                this.toolStripButton_EPI_LODEPI.Checked = false;
                this.toolStripButton_EPI_EstAA.Checked = false;
                this.toolStripButton_EPI_EstAD.Checked = true;
                this.toolStripButton_EPI_EstDA.Checked = false;
                this.toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (this.isEPI == 5)
            {
                this.toolStripButton_EPI_LOD.Checked = false;
                this.toolStripButton_EPI_LODEPI.Checked = false;
                this.toolStripButton_EPI_EstAA.Checked = false;
                this.toolStripButton_EPI_EstAD.Checked = false;
                this.toolStripButton_EPI_EstDA.Checked = true;
                this.toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (this.isEPI == 6)
            {
                this.toolStripButton_EPI_LOD.Checked = false;
                this.toolStripButton_EPI_LODEPI.Checked = false;
                this.toolStripButton_EPI_EstAA.Checked = false;
                this.toolStripButton_EPI_EstAD.Checked = false;
                this.toolStripButton_EPI_EstDA.Checked = false;
                this.toolStripButton_EPI_EstDD.Checked = true;
            }
            else
            {
                this.toolStripButton_EPI_LOD.Checked = false;
                this.toolStripButton_EPI_LODEPI.Checked = false;
                this.toolStripButton_EPI_EstAA.Checked = false;
                this.toolStripButton_EPI_EstAD.Checked = false;
                this.toolStripButton_EPI_EstDA.Checked = false;
                this.toolStripButton_EPI_EstDD.Checked = false;
            }

            // Both step buttons are enabled first and then switched off at the ends. Example with
            // traitNum 3: trait 1 disables Previous, trait 3 disables Next, and trait 2 leaves
            // both on. With traitNum 1, both are disabled.
            this.toolStripButton_T_Previous.Enabled = true;
            this.toolStripButton_T_Next.Enabled = true;

            if (this.traitID == 1)
            {
                this.toolStripButton_T_Previous.Enabled = false;
            }

            if (this.traitID == this.figures3D.traitNum)
            {
                this.toolStripButton_T_Next.Enabled = false;
            }

            // In the All Traits state (traitID 0), both step buttons are disabled, so the user can
            // only leave it through the All Traits button.
            if (this.traitID == 0)
            {
                this.toolStripButton_T_Previous.Enabled = false;
                this.toolStripButton_T_Next.Enabled = false;
            }
        }

        /// <summary>
        /// Save
        /// </summary>
        private void SaveToolStripButton_Click(object sender, System.EventArgs e)
        {
            // sr is null until a graph has been built, so the export commands do nothing before
            // then.
            if (sr != null)
            {
                this.SaveImage();
            }
        }

        /// <summary>
        /// Print
        /// </summary>
        private void PrinttoolStripButton_Click(object sender, System.EventArgs e)
        {
            if (sr != null)
            {
                this.PrintImage();
            }
        }

        /// <summary>
        /// Help
        /// </summary>
        private void HelptoolStripButton_Click(object sender, System.EventArgs e)
        {
            // Opens the manual through OpenHelp and needs no graph.
            OpenHelp.OpenManual();
        }

        /// <summary>
        /// LOD for all Genetic Variations
        /// </summary>
        private void toolStripButton_EPI_LOD_Click(object sender, System.EventArgs e)
        {
            // CheckOnClick has already flipped Checked before Click is raised, so this reads the
            // new state. Checking selects mode 1. Unchecking the active mode sets 0, which
            // RefreshMenu shows as no checked button and CreateGraph as an empty window.
            if (this.toolStripButton_EPI_LOD.Checked)
            {
                this.isEPI = 1;
            }
            else
            {
                this.isEPI = 0;
            }

            // Each mode handler follows the same order: set isEPI, call RefreshMenu to uncheck the
            // previous mode's button, then call CreateGraph to rebuild the renderer.
            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// LOD for Epistatic Variations
        /// </summary>
        private void toolStripButton_EPI_LODEPI_Click(object sender, System.EventArgs e)
        {
            // Code 2 has no branch in CreateGraph's data selection, so choosing this mode clears
            // the surface.
            if (this.toolStripButton_EPI_LODEPI.Checked)
            {
                this.isEPI = 2;
            }
            else
            {
                this.isEPI = 0;
            }

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Additive by Additive Epistatic Effect
        /// </summary>
        private void toolStripButton_EPI_EstAA_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripButton_EPI_EstAA.Checked)
            {
                this.isEPI = 3;
            }
            else
            {
                this.isEPI = 0;
            }

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Additive by Dominance Epistatic Effect
        /// </summary>
        private void toolStripButton_EPI_EstAD_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripButton_EPI_EstAD.Checked)
            {
                this.isEPI = 4;
            }
            else
            {
                this.isEPI = 0;
            }

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Dominance by Additive Epistatic Effect
        /// </summary>
        private void toolStripButton_EPI_EstDA_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripButton_EPI_EstDA.Checked)
            {
                this.isEPI = 5;
            }
            else
            {
                this.isEPI = 0;
            }

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Dominance by Dominance Epistatic Effect
        /// </summary>
        private void toolStripButton_EPI_EstDD_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripButton_EPI_EstDD.Checked)
            {
                this.isEPI = 6;
            }
            else
            {
                this.isEPI = 0;
            }

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Previous Trait
        /// </summary>
        private void toolStripButton_T_Previous_Click(object sender, System.EventArgs e)
        {
            // Moves back only when an earlier trait exists. This is the same bound for which
            // RefreshMenu disables the button on trait 1.
            if (this.traitID > 1)
            {
                this.traitID = this.traitID - 1;
                RefreshMenu();
                CreateGraph();
            }
        }

        /// <summary>
        /// Next Trait
        /// </summary>
        private void toolStripButton_T_Next_Click(object sender, System.EventArgs e)
        {
            // The upper bound is traitNum, so this button never pushes traitID past the trait
            // count. Each data list must hold at least traitNum entries for CreateGraph's index to
            // be valid.
            if (this.traitID < this.figures3D.traitNum)
            {
                this.traitID = this.traitID + 1;
                RefreshMenu();
                CreateGraph();
            }
        }

        /// <summary>
        /// All Traits
        /// </summary>
        private void toolStripButton_T_All_Click(object sender, System.EventArgs e)
        {
            // Checking sets traitID to 0, which makes CreateGraph clear the surface. Unchecking
            // always returns to trait 1, not to the trait shown before.
            if (this.toolStripButton_T_All.Checked)
            {
                this.traitID = 0;
            }
            else
            {
                this.traitID = 1;
            }

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Show Chromosomes
        /// </summary>
        private void toolStripButton_CName_Click(object sender, System.EventArgs e)
        {
            // The four display toggles only set a flag and call CreateGraph, because the renderer
            // receives these flags only when it is rebuilt.
            if (this.toolStripButton_CName.Checked)
            {
                this.isShowChromosome = true;
            }
            else
            {
                this.isShowChromosome = false;
            }

            CreateGraph();
        }

        /// <summary>
        /// Show Positions
        /// </summary>
        private void toolStripButton_Pos_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripButton_Pos.Checked)
            {
                this.isShowPosition = true;
            }
            else
            {
                this.isShowPosition = false;
            }

            CreateGraph();
        }

        /// <summary>
        /// X Grid Line
        /// </summary>
        private void toolStripButton_X_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripButton_X.Checked)
            {
                this.isShowXGrid = true;
            }
            else
            {
                this.isShowXGrid = false;
            }

            CreateGraph();
        }

        /// <summary>
        /// Y Grid Line
        /// </summary>
        private void toolStripButton_Y_Click(object sender, System.EventArgs e)
        {
            if (this.toolStripButton_Y.Checked)
            {
                this.isShowYGrid = true;
            }
            else
            {
                this.isShowYGrid = false;
            }

            CreateGraph();
        }

        /// <summary>
        /// Setting the Dynamic Control Parameters
        /// </summary>
        private void toolStripButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Uses CheckedChanged rather than Click, so the slider panel follows the button's
            // state however that state changes.
            if (this.toolStripButton1.Checked)
            {
                this.panel1.Visible = true;
            }
            else
            {
                this.panel1.Visible = false;
            }
        }

        /// <summary>
        /// Color change
        /// </summary>
        private void trackBar1_Scroll(object sender, System.EventArgs e)
        {
            // Each slider handler is gated on isShow, because sr is null, or holds an older
            // surface, whenever nothing is shown.
            if (this.isShow)
            {
                // The new schema goes to the renderer only. The colorSchema field is rebuilt from
                // trackBar1 the next time CreateGraph runs, so the slider value carries over to
                // rebuilt graphs.
                this.sr.ColorSchema = new Plot3D.ColorSchema((double)(this.trackBar1.Value));
                this.Invalidate();
                RefreshMessage();
            }
        }

        /// <summary>
        /// The screen distance
        /// </summary>
        private void tbHue_Scroll(object sender, System.EventArgs e)
        {
            if (this.isShow)
            {
                // The slider value divided by 100 gives the distance; for example, 75 becomes
                // 0.75.
                this.screenDistance = Convert.ToDouble(this.tbHue.Value) / 100;
                this.Invalidate();
                // Invalidate only queues a repaint, so recomputing the projection after it still
                // takes effect before the next Paint.
                this.sr.ReCalculateTransformationsCoeficients(this.obsX, this.obsY, this.obsZ, this.xs0, this.ys0, this.ClientRectangle.Width, this.ClientRectangle.Height, this.screenDistance, this.screenWidthPhys, this.screenHeightPhys);
                RefreshMessage();
            }
        }

        /// <summary>
        /// X
        /// </summary>
        private void trackBar2_Scroll(object sender, System.EventArgs e)
        {
            if (isShow)
            {
                // length is the map length from the last CreateGraph, so the same slider value
                // moves the observer further on a longer map. For example, value 30 with length
                // 250 gives obsX 750.
                this.obsX = this.length * ((double)trackBar2.Value / 10);
                this.Invalidate();
                this.sr.ReCalculateTransformationsCoeficients(this.obsX, this.obsY, this.obsZ, this.xs0, this.ys0, this.ClientRectangle.Width, this.ClientRectangle.Height, this.screenDistance, this.screenWidthPhys, this.screenHeightPhys);
                RefreshMessage();
            }
        }

        /// <summary>
        /// Y
        /// </summary>
        private void trackBar3_Scroll(object sender, System.EventArgs e)
        {
            if (this.isShow)
            {
                // Y uses the same scaling: value -20 with length 250 gives obsY -500, on the
                // negative side of the origin.
                this.obsY = this.length * ((double)trackBar3.Value / 10);
                this.Invalidate();
                this.sr.ReCalculateTransformationsCoeficients(this.obsX, this.obsY, this.obsZ, this.xs0, this.ys0, this.ClientRectangle.Width, this.ClientRectangle.Height, this.screenDistance, this.screenWidthPhys, this.screenHeightPhys);
                RefreshMessage();
            }
        }

        /// <summary>
        /// Z
        /// </summary>
        private void trackBar4_Scroll(object sender, System.EventArgs e)
        {
            if (this.isShow)
            {
                // Z uses the same rule, so value 10 gives an obsZ equal to the map length.
                this.obsZ = this.length * ((double)trackBar4.Value / 10);
                this.Invalidate();
                this.sr.ReCalculateTransformationsCoeficients(this.obsX, this.obsY, this.obsZ, this.xs0, this.ys0, this.ClientRectangle.Width, this.ClientRectangle.Height, this.screenDistance, this.screenWidthPhys, this.screenHeightPhys);
                RefreshMessage();
            }
        }

        /// <summary>
        /// Copy
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (sr != null)
            {
                this.copy();
            }
        }

        /// <summary>
        /// Save
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (sr != null)
            {
                this.SaveImage();
            }
        }

        /// <summary>
        /// Page set-up
        /// </summary>
        private void pageSetUpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (sr != null)
            {
                this.PageSetup();
            }
        }

        /// <summary>
        /// Print image
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (sr != null)
            {
                this.PrintImage();
            }
        }

        /// <summary>
        /// Refresh the message
        /// </summary>
        private void RefreshMessage()
        {
            // Fills the value labels that follow each caption. The second label gets obsY and the
            // fourth gets length minus obsX; for example, length 250 with obsX 750 shows -500.
            this.toolStripStatusLabel2.Text = this.obsY.ToString();
            this.toolStripStatusLabel4.Text = (this.length - this.obsX).ToString();
            this.toolStripStatusLabel6.Text = this.obsZ.ToString();
            this.toolStripStatusLabel8.Text = this.screenDistance.ToString();
            // Shows the raw slider value, so it stays within the 0 to 360 range of trackBar1.
            this.toolStripStatusLabel10.Text = this.trackBar1.Value.ToString();
        }

        private void Form_figures_EPI_Paint(object sender, PaintEventArgs e)
        {
            // Draws only when a surface is available. The area is cleared to BackColor first,
            // because the renderer draws over whatever the Graphics already holds.
            if (this.isShow)
            {
                e.Graphics.Clear(this.BackColor);
                this.sr.RenderSurface(e.Graphics);
            }
            else
            {
                this.Invalidate();
            }
        }

        private void Form_figures_EPI_Resize(object sender, System.EventArgs e)
        {
            if (this.isShow)
            {
                // Recomputes the projection for the current client size, because sr keeps the size
                // it was created with. CreateGraph also calls this handler directly, with null
                // arguments, to apply its freshly set values.
                this.sr.ReCalculateTransformationsCoeficients(this.obsX, this.obsY, this.obsZ, this.xs0, this.ys0, this.ClientRectangle.Width, this.ClientRectangle.Height, this.screenDistance, this.screenWidthPhys, this.screenHeightPhys);
            }
            else
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Create graph
        /// </summary>
        private void CreateGraph()
        {
            // Only a real trait index builds a surface. traitID 0 (All Traits) or the initial -1
            // clears the window.
            if (this.traitID > 0)
            {
                // Starts as an empty list, so a mode with no branch below, such as 0 or 2, falls
                // through to the Count test and clears the window.
                List<EPIRData> data = new List<EPIRData>();

                if (isEPI == 1)
                {
                    data = this.figures3D.dataLOD;
                }
                else if (isEPI == 3)
                {
                    data = this.figures3D.dataAA;
                }
                else if (isEPI == 4)
                {
                    data = this.figures3D.dataAD;
                }
                else if (isEPI == 5)
                {
                    data = this.figures3D.dataDA;
                }
                else if (isEPI == 6)
                {
                    data = this.figures3D.dataDD;
                }
                
                // An empty list for the chosen mode also clears the window, instead of indexing
                // into it.
                if (data.Count > 0)
                {
                    // isShow is set before the build, because the Resize handler called at the end
                    // of CreateGraph(data) recomputes the projection only while isShow is true.
                    this.isShow = true;
                    CreateGraph(data);
                    this.Invalidate();
                }
                else
                {
                    this.isShow = false;
                    this.Invalidate();
                }
            }
            else
            {
                this.isShow = false;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Create graph by using data
        /// </summary>
        private void CreateGraph(List<EPIRData> data)
        {
            // Queues a repaint. Drawing happens later on the UI thread, after the renderer below
            // is fully configured.
            this.Invalidate();

            // The list is indexed by trait, so it must hold at least traitID entries, or this line
            // throws ArgumentOutOfRangeException.
            string traitName = data[this.traitID - 1].traitName;
            double dataMAX = data[this.traitID - 1].dataMAX;
            double dataMIN = data[this.traitID - 1].dataMIN;
            int num = data[this.traitID - 1].chromosomeID.Length;
            int[] chromosomeID = data[this.traitID - 1].chromosomeID;
            double[] markerPosition = data[this.traitID - 1].position;
            double[,] pointdata = data[this.traitID - 1].data;
            // The chromosome layout comes from figures3D.linkage, not from the trait record, so
            // every mode and trait shares it.
            int cNum = this.figures3D.linkage.Count;
            List<string> cNames = new List<string>();
            List<double> cPos = new List<double>();
            List<double> cPos0 = new List<double>();

            // Map Length, start and end position
            this.length = 0;
            // Lays the chromosomes end to end. cPos collects each start offset and gets a closing
            // entry after the loop, so it holds cNum + 1 values. Example with lengths 100.456 and
            // 80.2: each is rounded through an F2 string, giving cPos 0, 100.46, 180.66 and length
            // 180.66.
            for (int i = 0; i < cNum; i++)
            {
                cPos.Add(this.length);
                // cPos0 keeps each chromosome's own starting position from StartPos0, alongside
                // its offset on the joined map.
                cPos0.Add(this.figures3D.linkage[i].StartPos0());
                cNames.Add(this.figures3D.linkage[i].ChrName);
                this.length = this.length + Convert.ToDouble(this.figures3D.linkage[i].GetLength().ToString("F2"));
            }
            cPos.Add(this.length);

            // Get the distance from the observer's point to the coordinate origin
            this.obsX = this.length * ((double)trackBar2.Value / 10);
            // The observer coordinates are rebuilt from the sliders each time and scaled by the
            // new length, so they follow the map size. Example: length 180.66 with slider defaults
            // 30, 20, 10 gives 541.98, 361.32 and 180.66.
            this.obsY = this.length * ((double)trackBar3.Value / 10);
            this.obsZ = this.length * ((double)trackBar4.Value / 10);

            // Distance from observer to screen
            this.screenDistance = Convert.ToDouble(this.tbHue.Value) / 100;

            // The four effect modes offset the screen origin by minus an eighth of the client
            // height, while the two LOD modes keep 0. Integer division applies, so a height of 640
            // gives ys0 -80.
            this.xs0 = 0;
            if (this.isEPI == 1 || this.isEPI == 2)
            {
                this.ys0 = 0;
            }
            else
            {
                this.ys0 = 0 - this.ClientRectangle.Height / 8;
            }

            // Phisical width
            this.screenWidthPhys = 0;
            // Phisical height
            this.screenHeightPhys = 0;

            // Draw the start point
            this.startx = 0;
            this.starty = 0;

            // Draw the end point
            this.endx = Convert.ToSingle(this.length);
            // The x and y extents both run from 0 to length, which gives a square grid over the
            // joined map.
            this.endy = Convert.ToSingle(this.length);

            // Color Schema
            this.colorSchema = new Plot3D.ColorSchema((double)(this.trackBar1.Value));

            // Z uplifting power
            if (dataMAX > dataMIN)
            {
                // zHigh scales the value range to the map length, so the surface height is
                // comparable to its width. Example: length 180.66 with values from 0 to 12 gives
                // 15.055. When max does not exceed min, the previous zHigh (first 1) is kept and
                // no division by zero occurs.
                this.zHigh = this.length / (dataMAX - dataMIN);
            }

            // A fresh renderer is built on every call, so each setting below must be assigned here
            // again. The toggles and sliders reach a new surface only through this path.
            this.sr = null;
            // The projection uses the client size at this moment; later size changes go through
            // Form_figures_EPI_Resize.
            this.sr = new Plot3D.Surface3DRenderer(this.obsX, this.obsY, this.obsZ, this.xs0, this.ys0, this.ClientRectangle.Width, this.ClientRectangle.Height, this.screenDistance, this.screenWidthPhys, this.screenHeightPhys);
            this.sr.Isfunction = false;
            this.sr.StartPoint = new PointF(this.startx, this.starty);
            this.sr.EndPoint = new PointF(this.endx, this.endy);
            this.sr.PointData = pointdata;
            this.sr.Chrs = chromosomeID;
            this.sr.Poss = markerPosition;
            this.sr.PenColor = Color.Black;
            this.sr.ColorSchema = this.colorSchema;
            this.sr.ZHigh = this.zHigh;
            this.sr.IsEPI = this.isEPI;
            this.sr.Title = traitName;
            this.sr.XAxisTitle = "Chromosomal Position";
            this.sr.YAxisTitle = "Chromosomal Position";
            // The z-axis title follows the current mode.
            this.sr.ZAxisTitle = this.GetZTitle(this.isEPI);
            this.sr.CNum = this.figures3D.linkage.Count;
            this.sr.CNames = cNames;
            this.sr.CPos = cPos;
            this.sr.CPos0 = cPos0;
            this.sr.Length = this.length;
            this.sr.IsShowChromosome = this.isShowChromosome;
            this.sr.IsShowPosition = this.isShowPosition;
            this.sr.IsShowXGrid = this.isShowXGrid;
            this.sr.IsShowYGrid = this.isShowYGrid;
            // Calling the Resize handler directly recomputes the projection with all the values
            // set above; isShow is already true at this point.
            Form_figures_EPI_Resize(null, null);
            // Updates the status labels to the slider-derived values just computed.
            RefreshMessage();
        }

        /// <summary>
        /// Get Z Title
        /// </summary>
        private string GetZTitle(int isEPI1)
        {
            // Maps mode codes 1 to 6, read from this.isEPI, to z-axis titles. Code 0 or any other
            // value gives an empty string.
            if (this.isEPI == 1)
            {
                return "LOD";
            }
            else if (this.isEPI == 2)
            {
                return "LOD(EPI)";
            }
            else if (this.isEPI == 3)
            {
                return "Epistatic Effect(AddbyAdd)";
            }
            else if (this.isEPI == 4)
            {
                return "Epistatic Effect(AddbyDom)";
            }
            else if (this.isEPI == 5)
            {
                return "Epistatic Effect(DombyAdd)";
            }
            else if (this.isEPI == 6)
            {
                return "Epistatic Effect(DombyDom)";
            }

            return string.Empty;
        }

        /// <summary>
        /// Copy
        /// </summary>
        private void copy()
        {
            // The clipboard requires a single-threaded apartment, so the copy runs on a new STA
            // thread. Join blocks until that thread finishes, so the message appears only after
            // the image is on the clipboard.
            Thread thread = new Thread(this.ClipboardCopyThread);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            MessageBox.Show("Image copied to clipboard");
        }

        /// <summary>
        /// Save image to file
        /// </summary>
        private void SaveImage()
        {
            // FilterIndex is 1-based and follows the order of this filter string: 1 EMF, 2 PNG, 3
            // GIF, 4 JPEG, 5 TIFF, 6 BMP.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Emf Format (*.emf)|*.emf|PNG Format (*.png)|*.png|Gif Format (*.gif)|*.gif|Jpeg Format (*.jpg)|*.jpg|Tiff Format (*.tif)|*.tif|Bmp Format (*.bmp)|*.bmp";
            // The suggested file name is the upper-cased input file type.
            sfd.FileName = this.figures3D.inputFileType.ToUpper();
            // save image to file
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // EMF goes through SaveEmfFile as vector output to the chosen name. Every other
                // index goes through a bitmap.
                if (sfd.FilterIndex == 1)
                {
                    this.SaveEmfFile(sfd.FileName);
                }
                else
                {
                    // PNG is the fallback when the index matches none of the branches below.
                    ImageFormat imageFormat = ImageFormat.Png;
                    if (sfd.FilterIndex == 2)
                    {
                        imageFormat = ImageFormat.Png;
                    }
                    else if (sfd.FilterIndex == 3)
                    {
                        imageFormat = ImageFormat.Gif;
                    }
                    else if (sfd.FilterIndex == 4)
                    {
                        imageFormat = ImageFormat.Jpeg;
                    }
                    else if (sfd.FilterIndex == 5)
                    {
                        imageFormat = ImageFormat.Tiff;
                    }
                    else if (sfd.FilterIndex == 6)
                    {
                        imageFormat = ImageFormat.Bmp;
                    }

                    // OpenFile creates or overwrites the chosen file. The bitmap is rendered fresh
                    // at the current client size and written in the selected format.
                    Stream fs = sfd.OpenFile();

                    if (fs != null)
                    {
                        this.GetImage().Save(fs, imageFormat);
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Save the image as an enhanced metafile
        /// </summary>
        internal void SaveEmfFile(string fileName)
        {
            // A screen Graphics supplies the reference device context the metafile needs. Its HDC
            // stays acquired until ReleaseHdc at the end of this block.
            using (Graphics gc = this.CreateGraphics())
            {
                IntPtr handle = gc.GetHdc();
                // EmfPlusOnly records GDI+ records only, with no plain GDI fallback.
                Metafile mf = new Metafile(handle, EmfType.EmfPlusOnly);
                // The recording Graphics is disposed before the metafile handle is taken, because
                // the metafile is complete only once its recording Graphics is released.
                using (Graphics g = Graphics.FromImage(mf))
                {
                    // Clips and clears a client-sized area, so the metafile covers the same region
                    // as the window.
                    Rectangle bounds = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
                    g.SetClip(bounds);
                    g.Clear(this.BackColor);
                    g.DrawRectangle(new Pen(this.BackColor), bounds);
                    this.sr.RenderSurface(g); // Draw the picture in the area
                }
                // Hands the finished metafile to the helper, which copies it to fileName.
                ClipboardMetafileHelper.SaveEnhMetafileToFile(mf, fileName);
                // The HDC is released only after the save, because the metafile was created
                // against it.
                gc.ReleaseHdc(handle);
            }
        }

        /// <summary>
        /// Page set-up
        /// </summary>
        private void PageSetup()
        {
            // Uses the shared PrintDocument, so the settings chosen here stay in place for later
            // PrintImage calls.
            PrintDocument pd = GetPrintImage();
            try
            {
                if (pd != null)
                {
                    PageSetupDialog pageSetupDialog = new PageSetupDialog();
                    pageSetupDialog.Document = pd;
                    if (pageSetupDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Copies the dialog's choices back onto the shared document.
                        pd.PrinterSettings = pageSetupDialog.PrinterSettings;
                        pd.DefaultPageSettings = pageSetupDialog.PageSettings;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported in a message box instead of propagating to the menu
                // handler.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Print
        /// </summary>
        private void PrintImage()
        {
            try
            {
                PrintDocument pd = GetPrintImage();
                if (pd != null)
                {
                    // The print dialog edits the same shared document, so an earlier page setup is
                    // already selected.
                    PrintDialog dialog = new PrintDialog();
                    dialog.Document = pd;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Print raises PrintPage, which pd_PrintPage handles by drawing the
                        // surface again.
                        pd.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copying the image to the clipboard
        /// </summary>
        private void ClipboardCopyThread()
        {
            // Passing true keeps the bitmap on the clipboard after the application exits.
            Clipboard.SetDataObject(this.GetImage(), true);
        }

        /// <summary>
        /// Drawing bitmap
        /// </summary>
        private Image GetImage()
        {
            // The bitmap matches the current client size and is filled by the same RenderSurface
            // call that Paint uses. A zero-sized client area, as in a minimized window, makes the
            // Bitmap constructor throw ArgumentException.
            Bitmap image = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(this.BackColor);

                // Draw the surface
                this.sr.RenderSurface(g);
            }
            // The caller receives the new image and is responsible for it.
            return image;
        }

        /// <summary>
        /// Print image
        /// </summary>
        private PrintDocument GetPrintImage()
        {
            // The document is created once and reused, so the PrintPage handler is attached only
            // once and page settings persist between the dialogs.
            if (this.printDocument == null)
            {
                this.printDocument = new PrintDocument();
                this.printDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            }
            return this.printDocument;
        }

        /// <summary>
        /// Event handler for PrintPage
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Renders a new bitmap for each printed page, at the window's current size.
            Image img = this.GetImage();

            // Adjust the size of output image in portrait style or landscape style
            int x = e.MarginBounds.X;
            int y = e.MarginBounds.Y;
            int width = img.Width;
            int height = img.Height;
            // Fits the image inside the margins while keeping its aspect ratio: the side with the
            // larger ratio to its margin fills that margin. Example: a 1000 by 600 image with 650
            // by 900 margins gives 1.54 > 0.67, so width 650 and height 600 * 650 / 1000 = 390.
            if (((double)width / e.MarginBounds.Width) > ((double)height / e.MarginBounds.Height))
            {
                width = e.MarginBounds.Width;
                // The multiplication happens before the division, so only the final integer
                // division truncates.
                height = img.Height * e.MarginBounds.Width / img.Width;
            }
            else
            {
                height = e.MarginBounds.Height;
                // Taller case: a 600 by 1000 image in the same margins gives 0.92 < 1.11, so
                // height 900 and width 600 * 900 / 1000 = 540.
                width = img.Width * e.MarginBounds.Height / img.Height;
            }

            // New destination area for image
            Rectangle destRect = new Rectangle(x, y, width, height);

            // Draw image
            e.Graphics.DrawImage(img, destRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Clean up all resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BIPFormGraphics3D));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.PrinttoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.HelptoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_EPI_LOD = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_EPI_LODEPI = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_EPI_EstAA = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_EPI_EstAD = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_EPI_EstDA = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_EPI_EstDD = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator_2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_T_Previous = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_T_Next = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_T_All = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator_T = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_CName = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Pos = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_X = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Y = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.tbHue = new System.Windows.Forms.TrackBar();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.trackBar2 = new System.Windows.Forms.TrackBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.trackBar4 = new System.Windows.Forms.TrackBar();
			this.trackBar3 = new System.Windows.Forms.TrackBar();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pageSetUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbHue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveToolStripButton,
            this.PrinttoolStripButton,
            this.HelptoolStripButton,
            this.toolStripSeparator1,
            this.toolStripButton_EPI_LOD,
            this.toolStripButton_EPI_LODEPI,
            this.toolStripButton_EPI_EstAA,
            this.toolStripButton_EPI_EstAD,
            this.toolStripButton_EPI_EstDA,
            this.toolStripButton_EPI_EstDD,
            this.toolStripSeparator_2,
            this.toolStripButton_T_Previous,
            this.toolStripButton_T_Next,
            this.toolStripButton_T_All,
            this.toolStripSeparator_T,
            this.toolStripButton_CName,
            this.toolStripButton_Pos,
            this.toolStripButton_X,
            this.toolStripButton_Y,
            this.toolStripButton1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1014, 38);
			this.toolStrip1.TabIndex = 2;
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
			// toolStripButton_EPI_LOD
			// 
			this.toolStripButton_EPI_LOD.CheckOnClick = true;
			this.toolStripButton_EPI_LOD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_EPI_LOD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EPI_LOD.Image")));
			this.toolStripButton_EPI_LOD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_EPI_LOD.Name = "toolStripButton_EPI_LOD";
			this.toolStripButton_EPI_LOD.Size = new System.Drawing.Size(36, 35);
			this.toolStripButton_EPI_LOD.Text = "LOD";
			this.toolStripButton_EPI_LOD.ToolTipText = "LOD for all Genetic Variations";
			this.toolStripButton_EPI_LOD.Click += new System.EventHandler(this.toolStripButton_EPI_LOD_Click);
			// 
			// toolStripButton_EPI_LODEPI
			// 
			this.toolStripButton_EPI_LODEPI.CheckOnClick = true;
			this.toolStripButton_EPI_LODEPI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_EPI_LODEPI.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EPI_LODEPI.Image")));
			this.toolStripButton_EPI_LODEPI.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_EPI_LODEPI.Name = "toolStripButton_EPI_LODEPI";
			this.toolStripButton_EPI_LODEPI.Size = new System.Drawing.Size(63, 35);
			this.toolStripButton_EPI_LODEPI.Text = "LOD(EPI)";
			this.toolStripButton_EPI_LODEPI.ToolTipText = "LOD for Epistatic Variations";
			this.toolStripButton_EPI_LODEPI.Click += new System.EventHandler(this.toolStripButton_EPI_LODEPI_Click);
			// 
			// toolStripButton_EPI_EstAA
			// 
			this.toolStripButton_EPI_EstAA.CheckOnClick = true;
			this.toolStripButton_EPI_EstAA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_EPI_EstAA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EPI_EstAA.Image")));
			this.toolStripButton_EPI_EstAA.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_EPI_EstAA.Name = "toolStripButton_EPI_EstAA";
			this.toolStripButton_EPI_EstAA.Size = new System.Drawing.Size(65, 35);
			this.toolStripButton_EPI_EstAA.Text = "AddbyAdd";
			this.toolStripButton_EPI_EstAA.ToolTipText = "Additive by Additive Epistatic Effect ";
			this.toolStripButton_EPI_EstAA.Click += new System.EventHandler(this.toolStripButton_EPI_EstAA_Click);
			// 
			// toolStripButton_EPI_EstAD
			// 
			this.toolStripButton_EPI_EstAD.CheckOnClick = true;
			this.toolStripButton_EPI_EstAD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_EPI_EstAD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EPI_EstAD.Image")));
			this.toolStripButton_EPI_EstAD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_EPI_EstAD.Name = "toolStripButton_EPI_EstAD";
			this.toolStripButton_EPI_EstAD.Size = new System.Drawing.Size(71, 35);
			this.toolStripButton_EPI_EstAD.Text = "AddbyDom";
			this.toolStripButton_EPI_EstAD.ToolTipText = "Additive by Dominance Epistatic Effect";
			this.toolStripButton_EPI_EstAD.Click += new System.EventHandler(this.toolStripButton_EPI_EstAD_Click);
			// 
			// toolStripButton_EPI_EstDA
			// 
			this.toolStripButton_EPI_EstDA.CheckOnClick = true;
			this.toolStripButton_EPI_EstDA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_EPI_EstDA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EPI_EstDA.Image")));
			this.toolStripButton_EPI_EstDA.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_EPI_EstDA.Name = "toolStripButton_EPI_EstDA";
			this.toolStripButton_EPI_EstDA.Size = new System.Drawing.Size(71, 35);
			this.toolStripButton_EPI_EstDA.Text = "DombyAdd";
			this.toolStripButton_EPI_EstDA.ToolTipText = "Dominance by Additive Epistatic Effect";
			this.toolStripButton_EPI_EstDA.Click += new System.EventHandler(this.toolStripButton_EPI_EstDA_Click);
			// 
			// toolStripButton_EPI_EstDD
			// 
			this.toolStripButton_EPI_EstDD.CheckOnClick = true;
			this.toolStripButton_EPI_EstDD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_EPI_EstDD.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EPI_EstDD.Image")));
			this.toolStripButton_EPI_EstDD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_EPI_EstDD.Name = "toolStripButton_EPI_EstDD";
			this.toolStripButton_EPI_EstDD.Size = new System.Drawing.Size(77, 35);
			this.toolStripButton_EPI_EstDD.Text = "DombyDom";
			this.toolStripButton_EPI_EstDD.ToolTipText = "Dominance by Dominance Epistatic Effect\r\n";
			this.toolStripButton_EPI_EstDD.Click += new System.EventHandler(this.toolStripButton_EPI_EstDD_Click);
			// 
			// toolStripSeparator_2
			// 
			this.toolStripSeparator_2.Name = "toolStripSeparator_2";
			this.toolStripSeparator_2.Size = new System.Drawing.Size(6, 38);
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
			this.toolStripButton_T_All.Enabled = false;
			this.toolStripButton_T_All.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_T_All.Image")));
			this.toolStripButton_T_All.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_T_All.Name = "toolStripButton_T_All";
			this.toolStripButton_T_All.Size = new System.Drawing.Size(29, 35);
			this.toolStripButton_T_All.Text = "T-=";
			this.toolStripButton_T_All.ToolTipText = "All Traits";
			this.toolStripButton_T_All.Click += new System.EventHandler(this.toolStripButton_T_All_Click);
			// 
			// toolStripSeparator_T
			// 
			this.toolStripSeparator_T.Name = "toolStripSeparator_T";
			this.toolStripSeparator_T.Size = new System.Drawing.Size(6, 38);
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
			this.toolStripButton_CName.ToolTipText = "Show Chromosomes";
			this.toolStripButton_CName.Click += new System.EventHandler(this.toolStripButton_CName_Click);
			// 
			// toolStripButton_Pos
			// 
			this.toolStripButton_Pos.Checked = true;
			this.toolStripButton_Pos.CheckOnClick = true;
			this.toolStripButton_Pos.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButton_Pos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_Pos.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Pos.Image")));
			this.toolStripButton_Pos.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Pos.Name = "toolStripButton_Pos";
			this.toolStripButton_Pos.Size = new System.Drawing.Size(23, 35);
			this.toolStripButton_Pos.Text = "P\'";
			this.toolStripButton_Pos.ToolTipText = "Show Positions";
			this.toolStripButton_Pos.Click += new System.EventHandler(this.toolStripButton_Pos_Click);
			// 
			// toolStripButton_X
			// 
			this.toolStripButton_X.CheckOnClick = true;
			this.toolStripButton_X.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_X.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_X.Image")));
			this.toolStripButton_X.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_X.Name = "toolStripButton_X";
			this.toolStripButton_X.Size = new System.Drawing.Size(23, 35);
			this.toolStripButton_X.Text = "||";
			this.toolStripButton_X.ToolTipText = "X-axis Grid";
			this.toolStripButton_X.Click += new System.EventHandler(this.toolStripButton_X_Click);
			// 
			// toolStripButton_Y
			// 
			this.toolStripButton_Y.CheckOnClick = true;
			this.toolStripButton_Y.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_Y.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Y.Image")));
			this.toolStripButton_Y.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Y.Name = "toolStripButton_Y";
			this.toolStripButton_Y.Size = new System.Drawing.Size(23, 35);
			this.toolStripButton_Y.Text = "=";
			this.toolStripButton_Y.ToolTipText = "Y-axis Grid";
			this.toolStripButton_Y.Click += new System.EventHandler(this.toolStripButton_Y_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.CheckOnClick = true;
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(29, 35);
			this.toolStripButton1.Text = "Set";
			this.toolStripButton1.CheckedChanged += new System.EventHandler(this.toolStripButton1_CheckedChanged);
			// 
			// tbHue
			// 
			this.tbHue.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbHue.LargeChange = 10;
			this.tbHue.Location = new System.Drawing.Point(0, 41);
			this.tbHue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbHue.Maximum = 150;
			this.tbHue.Name = "tbHue";
			this.tbHue.Size = new System.Drawing.Size(254, 45);
			this.tbHue.SmallChange = 5;
			this.tbHue.TabIndex = 3;
			this.tbHue.TickFrequency = 20;
			this.tbHue.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.tbHue, "The Screen Distance");
			this.tbHue.Value = 50;
			this.tbHue.Scroll += new System.EventHandler(this.tbHue_Scroll);
			// 
			// trackBar1
			// 
			this.trackBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.trackBar1.LargeChange = 60;
			this.trackBar1.Location = new System.Drawing.Point(0, 86);
			this.trackBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.trackBar1.Maximum = 360;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(254, 45);
			this.trackBar1.SmallChange = 30;
			this.trackBar1.TabIndex = 4;
			this.trackBar1.TickFrequency = 20;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBar1, "Surface Color");
			this.trackBar1.Value = 120;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// trackBar2
			// 
			this.trackBar2.Dock = System.Windows.Forms.DockStyle.Left;
			this.trackBar2.LargeChange = 2;
			this.trackBar2.Location = new System.Drawing.Point(0, 0);
			this.trackBar2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.trackBar2.Maximum = 100;
			this.trackBar2.Minimum = -100;
			this.trackBar2.Name = "trackBar2";
			this.trackBar2.Size = new System.Drawing.Size(86, 41);
			this.trackBar2.SmallChange = 2;
			this.trackBar2.TabIndex = 5;
			this.trackBar2.TickFrequency = 20;
			this.trackBar2.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBar2, "User\'s X Position");
			this.trackBar2.Value = 30;
			this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.trackBar4);
			this.panel1.Controls.Add(this.trackBar3);
			this.panel1.Controls.Add(this.trackBar2);
			this.panel1.Controls.Add(this.tbHue);
			this.panel1.Controls.Add(this.trackBar1);
			this.panel1.Location = new System.Drawing.Point(0, 42);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(254, 131);
			this.panel1.TabIndex = 6;
			this.panel1.Visible = false;
			// 
			// trackBar4
			// 
			this.trackBar4.Dock = System.Windows.Forms.DockStyle.Left;
			this.trackBar4.LargeChange = 2;
			this.trackBar4.Location = new System.Drawing.Point(162, 0);
			this.trackBar4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.trackBar4.Maximum = 100;
			this.trackBar4.Minimum = -100;
			this.trackBar4.Name = "trackBar4";
			this.trackBar4.Size = new System.Drawing.Size(87, 41);
			this.trackBar4.SmallChange = 2;
			this.trackBar4.TabIndex = 7;
			this.trackBar4.TickFrequency = 20;
			this.trackBar4.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBar4, "User\'s Z Position");
			this.trackBar4.Value = 10;
			this.trackBar4.Scroll += new System.EventHandler(this.trackBar4_Scroll);
			// 
			// trackBar3
			// 
			this.trackBar3.Dock = System.Windows.Forms.DockStyle.Left;
			this.trackBar3.LargeChange = 2;
			this.trackBar3.Location = new System.Drawing.Point(86, 0);
			this.trackBar3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.trackBar3.Maximum = 100;
			this.trackBar3.Minimum = -100;
			this.trackBar3.Name = "trackBar3";
			this.trackBar3.Size = new System.Drawing.Size(76, 41);
			this.trackBar3.SmallChange = 2;
			this.trackBar3.TabIndex = 6;
			this.trackBar3.TickFrequency = 20;
			this.trackBar3.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackBar3, "User\'s Y Position");
			this.trackBar3.Value = 20;
			this.trackBar3.Scroll += new System.EventHandler(this.trackBar3_Scroll);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Font = new System.Drawing.Font("Arial", 9F);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel10});
			this.statusStrip1.Location = new System.Drawing.Point(0, 680);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrip1.Size = new System.Drawing.Size(1014, 22);
			this.statusStrip1.TabIndex = 7;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(43, 17);
			this.toolStripStatusLabel1.Text = " ObsX:";
			this.toolStripStatusLabel1.ToolTipText = "User\'s X position";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel2.Text = "   ";
			this.toolStripStatusLabel2.ToolTipText = "User\'s X position";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(43, 17);
			this.toolStripStatusLabel3.Text = " ObsY:";
			this.toolStripStatusLabel3.ToolTipText = "User\'s Y position";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel4.Text = "   ";
			this.toolStripStatusLabel4.ToolTipText = "User\'s Y position";
			// 
			// toolStripStatusLabel5
			// 
			this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
			this.toolStripStatusLabel5.Size = new System.Drawing.Size(43, 17);
			this.toolStripStatusLabel5.Text = " ObsZ:";
			this.toolStripStatusLabel5.ToolTipText = "User\'s Z position";
			// 
			// toolStripStatusLabel6
			// 
			this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
			this.toolStripStatusLabel6.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel6.Text = "   ";
			this.toolStripStatusLabel6.ToolTipText = "User\'s Z position";
			// 
			// toolStripStatusLabel7
			// 
			this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
			this.toolStripStatusLabel7.Size = new System.Drawing.Size(62, 17);
			this.toolStripStatusLabel7.Text = " Distance:";
			this.toolStripStatusLabel7.ToolTipText = "The screen distance";
			// 
			// toolStripStatusLabel8
			// 
			this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
			this.toolStripStatusLabel8.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel8.Text = "   ";
			this.toolStripStatusLabel8.ToolTipText = "The screen distance";
			// 
			// toolStripStatusLabel9
			// 
			this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
			this.toolStripStatusLabel9.Size = new System.Drawing.Size(85, 17);
			this.toolStripStatusLabel9.Text = " Surface color:";
			// 
			// toolStripStatusLabel10
			// 
			this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
			this.toolStripStatusLabel10.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel10.Text = "   ";
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Font = new System.Drawing.Font("Arial", 9F);
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.pageSetUpToolStripMenuItem,
            this.printToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(166, 114);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.saveToolStripMenuItem.Text = "Save Image As...";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// pageSetUpToolStripMenuItem
			// 
			this.pageSetUpToolStripMenuItem.Name = "pageSetUpToolStripMenuItem";
			this.pageSetUpToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.pageSetUpToolStripMenuItem.Text = "Page Setup...";
			this.pageSetUpToolStripMenuItem.Click += new System.EventHandler(this.pageSetUpToolStripMenuItem_Click);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.printToolStripMenuItem.Text = "Print...";
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// BIPFormGraphics3D
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new System.Drawing.Size(1014, 702);
			this.ContextMenuStrip = this.contextMenuStrip;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "BIPFormGraphics3D";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Figures";
			this.Load += new System.EventHandler(this.Form_figures_EPI_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_figures_EPI_Paint);
			this.Resize += new System.EventHandler(this.Form_figures_EPI_Resize);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbHue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		
		#region ClipboardMetafileHelper
		/// <summary>
		/// Wraps user32 and gdi32 calls for copying an enhanced metafile to a file or to the
		/// clipboard. Each helper takes the metafile's native handle, copies it with
		/// CopyEnhMetaFile and deletes the handle it took.
		/// </summary>
		internal class ClipboardMetafileHelper
        {
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern bool OpenClipboard(IntPtr hWndNewOwner);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern bool EmptyClipboard();

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern bool CloseClipboard();

            /// <summary>
            /// With a file name, CopyEnhMetaFile writes the copy to disk; with null, it makes an
            /// in-memory copy. It returns the new handle, or zero on failure.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            private static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, System.Text.StringBuilder hNULL);

            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            private static extern bool DeleteEnhMetaFile(IntPtr hemf);

            /// <summary>
            /// Save picture to file
            /// </summary>
            internal static bool SaveEnhMetafileToFile(System.Drawing.Imaging.Metafile mf, string fileName)
            {
                bool success = false;

                // Get the enhanced metafile handle
                IntPtr hEmf = mf.GetHenhmetafile();
                // A zero handle means no metafile handle was obtained, so nothing is copied or
                // deleted. Once GetHenhmetafile has run, the Metafile object can no longer be
                // used, and the handle is deleted after the copy.
                if (!hEmf.Equals(new IntPtr(0)))
                {
                    // The destination file name passed to CopyEnhMetaFile.
                    System.Text.StringBuilder desc = new System.Text.StringBuilder(fileName);
                    // Copy to file
                    IntPtr hEmfNew = CopyEnhMetaFile(hEmf, desc);

                    // Clean up
                    DeleteEnhMetaFile(hEmf);
                }

                return success;
            }

            /// <summary>
            /// Save picture to file
            /// </summary>
            internal static bool SaveEnhMetafileToFile(System.Drawing.Imaging.Metafile mf)
            {
                bool success = false;

                // Get the enhanced metafile handle
                IntPtr hEmf = mf.GetHenhmetafile();
                if (!hEmf.Equals(new IntPtr(0)))
                {
                    // This overload asks for the destination through its own EMF save dialog. The
                    // source handle is deleted whether or not the user confirms.
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "Extended Metafile (*.emf)|*.emf";
                    sfd.DefaultExt = ".emf";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        System.Text.StringBuilder desc = new System.Text.StringBuilder(sfd.FileName);

                        // Copy to file
                        IntPtr hEmfNew = CopyEnhMetaFile(hEmf, desc);
                    }

                    // Clean up
                    DeleteEnhMetaFile(hEmf);
                }

                return success;
            }

            /// <summary>
            /// Copy picture to clipboard
            /// </summary>
            internal static bool PutEnhMetafileOnClipboard(IntPtr hWnd, System.Drawing.Imaging.Metafile mf)
            {
                bool success = false;

                // Get the enhanced metafile handle
                IntPtr hEmf = mf.GetHenhmetafile();
                // On the clipboard path, an in-memory copy, not the original handle, is given to
                // SetClipboardData.
                if (!hEmf.Equals(new IntPtr(0)))
                {
                    // Copy the EMF to the clipboard
                    IntPtr hEmfClipboard = CopyEnhMetaFile(hEmf, null);

                    // Open the clipboard
                    if (hEmfClipboard.Equals(new IntPtr(0)) == false)
                    {
                        // The clipboard calls must run in this order: open with the owner window,
                        // empty the clipboard, set the data, then close.
                        if (OpenClipboard(hWnd))
                        {
                            if (EmptyClipboard())
                            {
                                // SetClipboardData returns the handle it was given on success, so
                                // comparing the result with hEmfClipboard shows whether the
                                // clipboard accepted the copy. After that, the system owns that
                                // copy.
                                IntPtr hRes = SetClipboardData(14 /*CF_ENHMETAFILE*/, hEmfClipboard);
                                success = hRes.Equals(hEmfClipboard);
                                CloseClipboard();
                            }
                        }
                    }

                    // Clean up
                    DeleteEnhMetaFile(hEmf);
                }
                // Returns true only when the clipboard accepted the metafile copy.
                return success;
            }
        }

        #endregion
	}
}
