/*
 * Shows one trait's values over pairs of genome positions as a projected 3D surface in a dockable
 * window, and lets the user switch series, traits, display options and viewpoint. SetData supplies
 * the Figures3D source before Load runs. Load, the series and trait buttons and the display
 * toggles then set traitID, isEPI or a show flag, call RefreshMenu where the buttons need
 * updating, and call CreateGraph to build a new Plot3D.Surface3DRenderer from the chosen series.
 * The sliders only change the observer, screen distance or colour of that renderer and recalculate
 * its projection, and Paint redraws it whenever isShow is true. The same renderer also draws into
 * bitmaps, an EMF file, the clipboard and printed pages at the current client size, with
 * ClipboardMetafileHelper passing metafile handles to Windows GDI and clipboard calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel ;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices ;

namespace ICIM
{
	/// <summary>
	/// METFormGraphics3D 的摘要说明。
	/// </summary>
	public class METFormGraphics3D : WeifenLuo.WinFormsUI.Docking.DockContent
	{
        /// <summary>
        /// Source of every series, the chromosome list and the trait count. SetData assigns it, and
        /// nothing in this form replaces it afterwards.
        /// </summary>
        private Figures3D figures3D;
        /// <summary>
        /// Only CreateGraph assigns it, and after the first build it never goes back to null. The
        /// save, print, copy and page setup handlers test sr rather than isShow, so after the view
        /// has been hidden they still output the last surface that was built.
        /// </summary>
        private Plot3D.Surface3DRenderer sr;
        /// <summary>
        /// isShow becomes true only after CreateGraph has assigned sr. Handlers test isShow before
        /// they touch sr.
        /// </summary>
        private bool isShow = false;
        /// <summary>
        /// Sum of the chromosome lengths, each rounded to two decimals, as computed by the last
        /// CreateGraph. It sets the span of both axes, scales the observer sliders and feeds zHigh.
        /// </summary>
        private double length = 0.0;
        /// <summary>
        /// Projection origin offsets handed to every renderer call. xs0 is always 0, and ys0
        /// depends on the series, as set in CreateGraph.
        /// </summary>
        private int xs0;
        private int ys0;
        /// <summary>
        /// Passed to the renderer constructor and to every recalculation, and always 0.0 in this
        /// form.
        /// </summary>
        private double screenWidthPhys = 0.0;
        private double screenHeightPhys = 0.0;
        /// <summary>
        /// Corners of the plotted domain. CreateGraph sets them to (0, 0) and (length, length)
        /// before they are copied into the renderer.
        /// </summary>
        private float startx = 0.0f;
        private float starty = 0.0f;
        private float endx=1.0f;
        private float endy=1.0f;
        private Color penColor = Color.Black;
        private PrintDocument printDocument;

        /// <summary>
        /// Hue 120 matches the default of the colour slider.
        /// </summary>
        private Plot3D.ColorSchema colorSchema = new Plot3D.ColorSchema(120.0);

        /// <summary>
        /// Vertical scale factor given to the renderer. It stays 1.0 until a series whose maximum
        /// is above its minimum has been drawn.
        /// </summary>
        private double zHigh = 1.0;
        /// <summary>
        /// Starts true to match the position button, which the designer creates checked.
        /// </summary>
        private bool isShowPosition = true; 

		/// <summary>
		/// traitID is 1-based, from 1 to traitNum. 0 means all traits and hides the graph, and -1
		/// means not loaded yet.
		/// </summary>
		private int traitID = -1;
        /// <summary>
        /// The series codes are 1 LOD, 2 LODae, 3 AA, 4 AD, 5 DA and 6 DD. 0 means none selected
        /// and -1 means not loaded.
        /// </summary>
        private int isEPI = -1;

        /// <summary>
        /// Observer coordinates. CreateGraph replaces these starting values with slider-based ones
        /// before the first renderer is built, and the slider handlers replace them afterwards.
        /// </summary>
        private double obsX = 3.0;
        private double obsY = 2.0;
        private double obsZ = 1.0;

        /// <summary>
        /// Screen distance passed to the renderer. Both CreateGraph and tbHue_Scroll set it to the
        /// tbHue value divided by 100.
        /// </summary>
        private double screenDistance = 0.5;
        /// <summary>
        /// These flags start false to match their buttons, which the designer leaves unchecked.
        /// They reach the renderer only when CreateGraph copies them in.
        /// </summary>
        private bool isShowChromosome = false;
        private bool isShowXGrid = false;
        private bool isShowYGrid = false;

        /// <summary>
        /// Owns the tool tip and the context menu, so that Dispose releases both.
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
        /// tbHue feeds screenDistance and trackBar1 feeds the surface hue. trackBar2, trackBar3 and
        /// trackBar4 set obsX, obsY and obsZ as multiples of length.
        /// </summary>
        private TrackBar tbHue;
        private TrackBar trackBar1;
        private TrackBar trackBar2;
        private Panel panel1;
        private TrackBar trackBar4;
        private TrackBar trackBar3;
        private ToolTip toolTip;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel8;
        /// <summary>
        /// Shows or hides panel1, which holds the five sliders and starts hidden.
        /// </summary>
        private ToolStripButton toolStripButton1;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private ToolStripStatusLabel toolStripStatusLabel10;
        private ToolStripButton toolStripButton_X;
        private ToolStripButton toolStripButton_Y;
        private ToolStripButton toolStripButton_CName;
        private ToolStripButton toolStripButton_Pos;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem pageSetUpToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripButton SaveToolStripButton;
        private ToolStripButton PrinttoolStripButton;
        private ToolStripButton HelptoolStripButton;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// The designer controls are built first, and the drawing flags are set afterwards. With
        /// ResizeRedraw, every resize repaints the whole client area, which Paint relies on because
        /// it redraws the full surface each time.
        /// </summary>
        public METFormGraphics3D()
		{
			// 
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            //屏蔽闪烁
            this.ResizeRedraw = true;
            this.DoubleBuffered = true;
		}

        /// <summary>
        /// This must run before the form loads, because Load and RefreshMenu use figures3D without
        /// a null check. The cast throws if the data class for this method is not a Figures3D.
        /// </summary>
        public void SetData(FileBase data, string method)
        {
            figures3D = (Figures3D)data.GetFiguresDataClass(method);
        }

        /// <summary>
        /// Runs once when the form first loads, so SetData must already have supplied figures3D.
        /// </summary>
        private void Form_figures_EPI_Load(object sender, EventArgs e)
        {
            // Any other method name keeps the designer title "Figures".
            if (figures3D.methodName == "IMEPI")
            {
                this.Text = "[Graph] IM Epistatic - " + figures3D.inputfilePathAbs;
            }
            else if (figures3D.methodName == "ICIMEPI")
            {
                this.Text = "[Graph] ICIM Epistatic - " + figures3D.inputfilePathAbs;
            }
            // Load starts on the first trait with the LOD view. RefreshMenu runs first so the
            // buttons match the first drawing.
            traitID = 1;
            isEPI = 1;
            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Recomputes the visibility, enabled and checked states of the toolbar from figures3D,
        /// isEPI and traitID. Exactly one series button ends checked for codes 1 to 6 and none for
        /// 0 or -1, so the buttons act as a single choice even though each one toggles itself. The
        /// method never draws, so every caller follows it with CreateGraph.
        /// </summary>
        private void RefreshMenu()
        {
            //性状
            toolStripButton_T_Previous.Visible = true;
            toolStripButton_T_Next.Visible = true;
            toolStripButton_T_All.Visible = true;
            toolStripSeparator_T.Visible = true;
            //菜单功能
            toolStripButton_EPI_LOD.Enabled = false;
            toolStripButton_EPI_LODEPI.Enabled = false;

            toolStripButton_EPI_EstAA.Enabled = false;
            toolStripButton_EPI_EstAD.Enabled = false;
            toolStripButton_EPI_EstDA.Enabled = false;
            toolStripButton_EPI_EstDD.Enabled = false;

            // The dominance effects AD, DA and DD can be chosen only when mappingOrSimulation is 1
            // and isDominance is true. Otherwise only LOD, LODae and AA are enabled.
            if (figures3D.mappingOrSimulation == 1)
            {
                if (figures3D.isDominance)
                {
                    toolStripButton_EPI_LOD.Enabled = true;
                    toolStripButton_EPI_LODEPI.Enabled = true;

                    toolStripButton_EPI_EstAA.Enabled = true;
                    toolStripButton_EPI_EstAD.Enabled = true;
                    toolStripButton_EPI_EstDA.Enabled = true;
                    toolStripButton_EPI_EstDD.Enabled = true;
                }
                else
                {
                    toolStripButton_EPI_LOD.Enabled = true;
                    toolStripButton_EPI_LODEPI.Enabled = true;

                    toolStripButton_EPI_EstAA.Enabled = true;
                }
            }
            else
            {
                toolStripButton_EPI_LOD.Enabled = true;
                toolStripButton_EPI_LODEPI.Enabled = true;

                toolStripButton_EPI_EstAA.Enabled = true;
            }

            //菜单显示状态：EPIModel.isEPI
            if (isEPI == 1)
            {
                toolStripButton_EPI_LOD.Checked = true;
                toolStripButton_EPI_LODEPI.Checked = false;

                toolStripButton_EPI_EstAA.Checked = false;
                toolStripButton_EPI_EstAD.Checked = false;
                toolStripButton_EPI_EstDA.Checked = false;
                toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (isEPI == 2)
            {
                toolStripButton_EPI_LOD.Checked = false;
                toolStripButton_EPI_LODEPI.Checked = true;

                toolStripButton_EPI_EstAA.Checked = false;
                toolStripButton_EPI_EstAD.Checked = false;
                toolStripButton_EPI_EstDA.Checked = false;
                toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (isEPI == 3)
            {
                toolStripButton_EPI_LOD.Checked = false;
                toolStripButton_EPI_LODEPI.Checked = false;

                toolStripButton_EPI_EstAA.Checked = true;
                toolStripButton_EPI_EstAD.Checked = false;
                toolStripButton_EPI_EstDA.Checked = false;
                toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (isEPI == 4)
            {
                toolStripButton_EPI_LOD.Checked = false;
                toolStripButton_EPI_LODEPI.Checked = false;

                toolStripButton_EPI_EstAA.Checked = false;
                toolStripButton_EPI_EstAD.Checked = true;
                toolStripButton_EPI_EstDA.Checked = false;
                toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (isEPI == 5)
            {
                toolStripButton_EPI_LOD.Checked = false;
                toolStripButton_EPI_LODEPI.Checked = false;

                toolStripButton_EPI_EstAA.Checked = false;
                toolStripButton_EPI_EstAD.Checked = false;
                toolStripButton_EPI_EstDA.Checked = true;
                toolStripButton_EPI_EstDD.Checked = false;
            }
            else if (isEPI == 6)
            {
                toolStripButton_EPI_LOD.Checked = false;
                toolStripButton_EPI_LODEPI.Checked = false;

                toolStripButton_EPI_EstAA.Checked = false;
                toolStripButton_EPI_EstAD.Checked = false;
                toolStripButton_EPI_EstDA.Checked = false;
                toolStripButton_EPI_EstDD.Checked = true;
            }
            else
            {
                toolStripButton_EPI_LOD.Checked = false;
                toolStripButton_EPI_LODEPI.Checked = false;

                toolStripButton_EPI_EstAA.Checked = false;
                toolStripButton_EPI_EstAD.Checked = false;
                toolStripButton_EPI_EstDA.Checked = false;
                toolStripButton_EPI_EstDD.Checked = false;
            }

            //性状
            toolStripButton_T_Previous.Enabled = true;
            // Both navigation buttons start enabled, and the checks below switch them off. The
            // traitID 0 check runs last, so in the all-traits state both stay disabled whatever
            // traitNum is.
            toolStripButton_T_Next.Enabled = true;

            // The first trait has no predecessor.
            if (traitID == 1)
            {
                toolStripButton_T_Previous.Enabled = false;
            }

            // With a single trait, both navigation buttons end up disabled.
            if (traitID == figures3D.traitNum)
            {
                toolStripButton_T_Next.Enabled = false;
            }

            if (traitID == 0)
            {
                toolStripButton_T_Previous.Enabled = false;
                toolStripButton_T_Next.Enabled = false;
            }
        }

        /// <summary>
        /// Save, print, copy and page setup all use the same sr guard, so before any surface has
        /// been built they do nothing.
        /// </summary>
        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            if (sr != null)
            {
                SaveImage();
            }
        }

        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            if (sr != null)
            {
                PrintImage();
            }
        }

        private void HelptoolStripButton_Click(object sender, EventArgs e)
        {
            // The manual opens without any check on the graph state.
            OpenHelp.OpenManual();
        }

        private void toolStripButton_EPI_LOD_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click fires, so this is the new state. Clicking
            // the active button sets code 0, which blanks the graph.
            if (toolStripButton_EPI_LOD.Checked)
            {
                isEPI = 1;
            }
            else
            {
                isEPI = 0;
            }

            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Works as the LOD handler does, with code 2 for the LODae series.
        /// </summary>
        private void toolStripButton_EPI_LODEPI_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EPI_LODEPI.Checked)
            {
                isEPI = 2;
            }
            else
            {
                isEPI = 0;
            }
            
            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// Codes 3 to 6 also change ys0 in CreateGraph, so switching between a LOD view and an
        /// effect view moves the projection origin as well as the data.
        /// </summary>
        private void toolStripButton_EPI_EstAA_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EPI_EstAA.Checked)
            {
                isEPI = 3;
            }
            else
            {
                isEPI = 0;
            }
            
            RefreshMenu();
            CreateGraph();
        }

        private void toolStripButton_EPI_EstAD_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EPI_EstAD.Checked)
            {
                isEPI = 4;
            }
            else
            {
                isEPI = 0;
            }
            
            RefreshMenu();
            CreateGraph();
        }

        private void toolStripButton_EPI_EstDA_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EPI_EstDA.Checked)
            {
                isEPI = 5;
            }
            else
            {
                isEPI = 0;
            }
            
            RefreshMenu();
            CreateGraph();
        }

        private void toolStripButton_EPI_EstDD_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EPI_EstDD.Checked)
            {
                isEPI = 6;
            }
            else
            {
                isEPI = 0;
            }
            
            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// The guard matches the disabled state that RefreshMenu sets. With traitID 0 the condition
        /// is false, so this does nothing in the all-traits state.
        /// </summary>
        private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
        {
            if (traitID > 1)
            {
                traitID--;
                RefreshMenu();
                CreateGraph();
            }
        }

        /// <summary>
        /// With traitID 0 the condition holds and the increment moves to trait 1.
        /// </summary>
        private void toolStripButton_T_Next_Click(object sender, EventArgs e)
        {
            if (traitID < figures3D.traitNum)
            {
                traitID++;
                RefreshMenu();
                CreateGraph();
            }
        }

        private void toolStripButton_T_All_Click(object sender, EventArgs e)
        {
            // traitID 0 hides the graph, because CreateGraph draws only when traitID is above 0.
            if (toolStripButton_T_All.Checked)
            {
                traitID = 0;
            }
            else
            {
                traitID = 1;
            }
            
            RefreshMenu();
            CreateGraph();
        }

        /// <summary>
        /// The display toggles go through CreateGraph because the show flags are copied into the
        /// renderer only there. The sliders never read them.
        /// </summary>
        private void toolStripButton_CName_Click(object sender, EventArgs e)
        {
            if (toolStripButton_CName.Checked)
            {
                isShowChromosome = true;
            }
            else
            {
                isShowChromosome = false;
            }

            CreateGraph();
        }

        private void toolStripButton_Pos_Click(object sender, EventArgs e)
        {
            if (toolStripButton_Pos.Checked)
            {
                isShowPosition = true;
            }
            else
            {
                isShowPosition = false;
            }

            CreateGraph();
        }

        private void toolStripButton_X_Click(object sender, EventArgs e)
        {
            if (toolStripButton_X.Checked)
            {
                isShowXGrid = true;
            }
            else
            {
                isShowXGrid = false;
            }

            CreateGraph();
        }

        private void toolStripButton_Y_Click(object sender, EventArgs e)
        {
            if (toolStripButton_Y.Checked)
            {
                isShowYGrid = true;
            }
            else
            {
                isShowYGrid = false;
            }

            CreateGraph();
        }

        /// <summary>
        /// This handles CheckedChanged rather than Click, so it also runs when Checked changes from
        /// code.
        /// </summary>
        private void toolStripButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButton1.Checked)
            {
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The colour range is 0 to 360. A colour change needs only a repaint, not a new
            // projection.
            if (isShow)
            {
                // Only the renderer's schema is replaced here. The colorSchema field is rebuilt
                // from the same slider on the next CreateGraph, so the two agree after a rebuild.
                sr.ColorSchema = new Plot3D.ColorSchema(trackBar1.Value);
                this.Invalidate();
                RefreshMessage();
            }
        }

        /// <summary>
        /// Invalidate only queues a paint message, which is handled after this method returns. The
        /// repaint therefore already sees the coefficients recalculated below.
        /// </summary>
        private void tbHue_Scroll(object sender, EventArgs e)
        {
            if (isShow)
            {
                // The slider runs 0 to 150, giving a screen distance of 0.0 to 1.5. The default of
                // 50 gives 0.5.
                screenDistance = Convert.ToDouble(tbHue.Value) / 100.0;
                this.Invalidate();
                sr.ReCalculateTransformationsCoeficients(obsX, obsY, obsZ, xs0, ys0, base.ClientRectangle.Width, base.ClientRectangle.Height, screenDistance, screenWidthPhys, screenHeightPhys);
                RefreshMessage();
            }
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            if (isShow)
            {
                // The slider runs from -100 to 100, so the observer moves up to ten genome lengths
                // either way. For example, length 1500 with the default value 30 gives obsX 4500.
                obsX = length * trackBar2.Value / 10.0;
                this.Invalidate();
                sr.ReCalculateTransformationsCoeficients(obsX, obsY, obsZ, xs0, ys0, base.ClientRectangle.Width, base.ClientRectangle.Height, screenDistance, screenWidthPhys, screenHeightPhys);
                RefreshMessage();
            }
        }

        /// <summary>
        /// Same scaling as obsX: length 1500 with the default value 20 gives obsY 3000.
        /// </summary>
        private void trackBar3_Scroll(object sender, EventArgs e)
        {
            if (isShow)
            {
                obsY = length * trackBar3.Value / 10.0;
                this.Invalidate();
                sr.ReCalculateTransformationsCoeficients(obsX, obsY, obsZ, xs0, ys0, base.ClientRectangle.Width, base.ClientRectangle.Height, screenDistance, screenWidthPhys, screenHeightPhys);
                RefreshMessage();
            }
        }

        /// <summary>
        /// The default value 10 gives obsZ equal to length, which is 1500 in the same example. With
        /// no chromosomes length is 0, and all three observer coordinates stay 0 whatever the
        /// sliders show.
        /// </summary>
        private void trackBar4_Scroll(object sender, EventArgs e)
        {
            if (isShow)
            {
                obsZ = length * trackBar4.Value / 10.0;
                this.Invalidate();
                sr.ReCalculateTransformationsCoeficients(obsX, obsY, obsZ, xs0, ys0, base.ClientRectangle.Width, base.ClientRectangle.Height, screenDistance, screenWidthPhys, screenHeightPhys);
                RefreshMessage();
            }
        }

        /// <summary>
        /// The copy blocks the UI thread until the helper thread has put the bitmap on the
        /// clipboard.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sr != null)
            {
                copy();
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sr != null)
            {
                SaveImage();
            }
        }

        /// <summary>
        /// PageSetup edits the shared PrintDocument, so the chosen settings carry over to later
        /// prints from either print command.
        /// </summary>
        private void pageSetUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sr != null)
            {
                PageSetup();
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sr != null)
            {
                PrintImage();
            }
        }

        /// <summary>
        /// Writes the current view values into the even-numbered labels, each of which follows a
        /// caption label. Label 2 gets obsY and label 4 gets length minus obsX. With length 1500
        /// and the default sliders, label 2 shows 3000 and label 4 shows -3000. ToString uses the
        /// current culture, so the decimal separator follows the system settings.
        /// </summary>
        private void RefreshMessage()
        {
            toolStripStatusLabel2.Text = obsY.ToString();
            toolStripStatusLabel4.Text = (length - obsX).ToString();
            toolStripStatusLabel6.Text = obsZ.ToString();
            toolStripStatusLabel8.Text = screenDistance.ToString();
            toolStripStatusLabel10.Text = trackBar1.Value.ToString();
        }

        private void Form_figures_EPI_Paint(object sender, PaintEventArgs e)
        {
            if (isShow)
            {
                e.Graphics.Clear(this.BackColor);
                // The surface is redrawn in full on every paint, after clearing to the background
                // colour.
                sr.RenderSurface(e.Graphics);
            }
            else
            {
                this.Invalidate();
            }
        }

        private void Form_figures_EPI_Resize(object sender, System.EventArgs e)
        {
            if (isShow)
            {
                // A new client size changes the projection, so the coefficients are recomputed
                // before the repaint that ResizeRedraw triggers.
                sr.ReCalculateTransformationsCoeficients(obsX, obsY, obsZ, xs0, ys0, base.ClientRectangle.Width, base.ClientRectangle.Height, screenDistance, screenWidthPhys, screenHeightPhys);
            }
            else
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Picks the series list for isEPI and builds a renderer only when traitID is positive and
        /// the list has entries. Every path ends with Invalidate, so Paint either draws the current
        /// sr or leaves the form blank.
        /// </summary>
        private void CreateGraph()
        {
            if (traitID > 0)
            {
                //图像数据
                List<EPIRData> data = new List<EPIRData>();

                // For code 0 or any unknown code the empty list stays, Count is 0 and the graph is
                // hidden.
                if (isEPI == 1)
                {
                    data = figures3D.dataLOD;
                }
                else if (isEPI == 2)
                {
                    data = figures3D.dataLODae;
                }
                else if (isEPI == 3)
                {
                    data = figures3D.dataAA;
                }
                else if (isEPI == 4)
                {
                    data = figures3D.dataAD;
                }
                else if (isEPI == 5)
                {
                    data = figures3D.dataDA;
                }
                else if (isEPI == 6)
                {
                    data = figures3D.dataDD;
                }

                // isShow is set before the build, so the handlers that test it can reach sr once
                // the renderer exists.
                if (data.Count > 0)
                {
                    isShow = true;
                    CreateGraph(data);
                }
                else
                {
                    isShow = false;
                }
            }
            else
            {
                isShow = false;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Reads one trait's record and rebuilds the chromosome axis. It then derives the observer,
        /// origin, scale and colour from the sliders and length, builds a fresh renderer and
        /// applies the projection for the current client size. The record's arrays go to the
        /// renderer as they are.
        /// </summary>
        private void CreateGraph(List<EPIRData> data)
        {
            this.Invalidate();
            // All series are indexed by traitID - 1, so each list needs at least traitID entries.
            string title = data[traitID - 1].traitName;
            double dataMax = data[traitID - 1].dataMAX;
            double dataMin = data[traitID - 1].dataMIN;
            int Num = data[traitID - 1].chromosomeID.Length;//图像包含的点的数量
            int[] chromosomeID = data[traitID - 1].chromosomeID;
            double[] position = data[traitID - 1].position;
            double[,] newdata = data[traitID - 1].data;

            //获取染色体信息和长度信息CNum, chromosomeName, chromosomePosition, length;其中chromosomeName的位置，和染色体条带的中心位置对应
            int aa = figures3D.linkage.Count;//染色体数量: figOption[60]-->aa
            // The three lists line up by chromosome index. chromosomePosition holds cumulative
            // start offsets, chromosomePosition0 holds each linkage group's own StartPos0 value,
            // and chromosomeName holds the names.
            List<string> chromosomeName = new List<string>();
            List<double> chromosomePosition = new List<double>();
            List<double> chromosomePosition0 = new List<double>();
            // length is a field, so it is reset here. The slider handlers and RefreshMessage use
            // this new total after the method returns.
            length = 0.0;
            // This builds the start offset of each chromosome on one concatenated axis. Each
            // length is rounded to two decimals before it is added. For example, lengths 120.456
            // and 80.2 give offsets 0 and 120.46, and length 200.66.
            for (int i = 0; i < aa; i++)
            {
                chromosomePosition.Add(length);
                chromosomePosition0.Add(figures3D.linkage[i].StartPos0());
                chromosomeName.Add(figures3D.linkage[i].ChrName);
                // Formatting and parsing both use the current culture, so the round trip also
                // works where the decimal separator is a comma.
                length = length + Convert.ToDouble(figures3D.linkage[i].GetLength().ToString("F2"));
            }
            // The closing boundary gives CPos one more entry than there are chromosomes. The last
            // entry equals length.
            chromosomePosition.Add(length);//因图像形式的需要，比真实数量+1

            //models
            obsX = length * trackBar2.Value / 10.0;
            obsY = length * trackBar3.Value / 10.0;
            obsZ = length * trackBar4.Value / 10.0;
            xs0 = 0;
            // The effect views, codes 3 to 6, shift the projection origin by an eighth of the
            // client height. A client height of 702 gives -87 by integer division.
            if(isEPI==1 || isEPI == 2)
            {
                ys0 = 0;
            }
            else
            {
                ys0 = 0 - base.ClientRectangle.Height / 8;
            }
            
            // Read from the slider again so that the renderer starts with the value the slider
            // shows.
            screenDistance = Convert.ToDouble(tbHue.Value) / 100.0;
            // The physical screen sizes are always passed as 0.0 from this form.
            screenWidthPhys = 0.0;
            screenHeightPhys = 0.0;

            startx = 0f;
            starty = 0f;
            // Both axes are genome positions and span 0 to length.
            endx = Convert.ToSingle(length);
            endy = Convert.ToSingle(length);

            // Rebuilt from the slider, so a hue chosen earlier survives the change of trait or
            // series.
            colorSchema = new Plot3D.ColorSchema(trackBar1.Value);

            //高度约束
            if (dataMax > dataMin)
            {
                // This fits the value range to the axis length. For example, length 1500 with
                // maximum 6 and minimum 0 gives 250. When the maximum is not above the minimum,
                // zHigh keeps its previous value, which is 1.0 on the first draw.
                zHigh = length / (dataMax - dataMin);
            }

            // A new renderer is built on every data or option change. The sliders only recalculate
            // the projection of the existing one.
            sr = null;
            sr = new Plot3D.Surface3DRenderer(obsX, obsY, obsZ, xs0, ys0, base.ClientRectangle.Width, base.ClientRectangle.Height, screenDistance, screenWidthPhys, screenHeightPhys);
            // The surface comes from PointData, so the function mode is switched off.
            sr.Isfunction = false;
            sr.StartPoint = new PointF(startx, starty);
            sr.EndPoint = new PointF(endx, endy);
            sr.PointData = newdata;
            sr.Chrs = chromosomeID;
            sr.Poss = position;

            sr.PenColor = Color.Black;
            sr.ColorSchema = colorSchema;
            sr.ZHigh = zHigh;
            // The renderer receives the series code along with the data.
            sr.IsEPI = isEPI;

            sr.Title = title;
            sr.XAxisTitle = "Chromosomal Position";
            sr.YAxisTitle = "Chromosomal Position";
            sr.ZAxisTitle = GetZTitle(isEPI);

            //坐标信息
            sr.CNum = figures3D.linkage.Count;
            sr.CNames = chromosomeName;
            sr.CPos = chromosomePosition;
            sr.CPos0 = chromosomePosition0;
            sr.Length = length;
            //view
            sr.IsShowChromosome = isShowChromosome;
            sr.IsShowPosition = isShowPosition;
            sr.IsShowXGrid = isShowXGrid;
            sr.IsShowYGrid = isShowYGrid;
            // The resize handler ignores its arguments. Calling it here applies the projection for
            // the current client size.
            Form_figures_EPI_Resize(null, null);
            // The status bar is refreshed after every rebuild, because length and the observer
            // coordinates may have changed.
            RefreshMessage();
        }

        /// <summary>
        /// The titles follow the series codes and match the toolbar buttons. Any other code gives
        /// an empty title.
        /// </summary>
        private string GetZTitle(int isEPI1)
        {
            if (isEPI == 1)
            {
                return "LOD";
            }
            else if (isEPI == 2)
            {
                return "LOD(EPI)";
            }
            else if (isEPI == 3)
            {
                return "Epistatic Effect(AddbyAdd)";
            }
            else if (isEPI == 4)
            {
                return "Epistatic Effect(AddbyDom)";
            }
            else if (isEPI == 5)
            {
                return "Epistatic Effect(DombyAdd)";
            }
            else if (isEPI == 6)
            {
                return "Epistatic Effect(DombyDom)";
            }

            return string.Empty;
        }

        /// <summary>
        /// The clipboard needs an STA thread, so the copy runs on a dedicated one. Join blocks
        /// until it finishes, so the message appears only after the image is on the clipboard.
        /// </summary>
        private void copy()
        {
            Thread staThread = new Thread(new ThreadStart(this.ClipboardCopyThread));
            staThread.SetApartmentState(ApartmentState.STA);
            staThread.Start();
            staThread.Join();
            MessageBox.Show("Image copied to clipboard");
        }

        /// <summary>
        /// Asks for a file name and then writes either a vector metafile through SaveEmfFile or a
        /// bitmap from GetImage in the chosen format. Cancelling the dialog writes nothing.
        /// </summary>
        private void SaveImage()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Emf Format (*.emf)|*.emf" + "|" + "PNG Format (*.png)|*.png" + "|" + "Gif Format (*.gif)|*.gif" + "|" + "Jpeg Format (*.jpg)|*.jpg" + "|" + "Tiff Format (*.tif)|*.tif" + "|" + "Bmp Format (*.bmp)|*.bmp";

            // The suggested file name is the input file type in upper case.
            saveFileDialog.FileName = figures3D.inputFileType.ToUpper();

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is 1-based. The first entry saves a vector EMF, and the others save
                // a bitmap of the client area. An unexpected index falls back to PNG.
                if (saveFileDialog.FilterIndex == 1)
                {
                    SaveEmfFile(saveFileDialog.FileName);
                    return;
                }

                ImageFormat format = ImageFormat.Png;
                if (saveFileDialog.FilterIndex == 2)
                {
                    format = ImageFormat.Png;
                }
                else if (saveFileDialog.FilterIndex == 3)
                {
                    format = ImageFormat.Gif;
                }
                else if (saveFileDialog.FilterIndex == 4)
                {
                    format = ImageFormat.Jpeg;
                }
                else if (saveFileDialog.FilterIndex == 5)
                {
                    format = ImageFormat.Tiff;
                }
                else if (saveFileDialog.FilterIndex == 6)
                {
                    format = ImageFormat.Bmp;
                }

                // OpenFile opens the chosen file for writing, and the stream is closed once the
                // bitmap has been saved into it.
                Stream fileStream = saveFileDialog.OpenFile();
                if (fileStream != null)
                {
                    this.GetImage().Save(fileStream, format);
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// The drawing Graphics must be disposed, which ends recording, before the metafile handle
        /// is taken below, so the save call sits after the inner using. The form's HDC is the
        /// reference device that gives the metafile its resolution, and it stays held until the
        /// file is written.
        /// </summary>
        internal void SaveEmfFile(string fileName)
        {
            using (Graphics graphics = base.CreateGraphics())
            {
                IntPtr hdc = graphics.GetHdc();
                Metafile metafile = new Metafile(hdc, EmfType.EmfPlusOnly);
                using (Graphics graphics2 = Graphics.FromImage(metafile))
                {
                    // The clip and the clear limit the recording to the client rectangle, filled
                    // with the form's background colour.
                    Rectangle rect = new Rectangle(0, 0, base.ClientRectangle.Width, base.ClientRectangle.Height);
                    graphics2.SetClip(rect);
                    graphics2.Clear(this.BackColor);
                    // The outline is recorded around the whole client rectangle in the background
                    // colour, so it cannot be seen against the cleared area.
                    graphics2.DrawRectangle(new Pen(this.BackColor), rect);

                    sr.RenderSurface(graphics2);
                }
                // The helper takes the metafile's handle and deletes it, so metafile cannot be
                // used again after this call.
                ClipboardMetafileHelper.SaveEnhMetafileToFile(metafile, fileName);
                graphics.ReleaseHdc(hdc);
            }
        }

        /// <summary>
        /// Wraps user32 and gdi32 calls that copy an enhanced metafile to a file or to the
        /// clipboard. Each method takes the handle from the Metafile and, when the handle is
        /// non-zero, deletes it before returning.
        /// </summary>
        internal class ClipboardMetafileHelper
        {
            [DllImport("user32.dll")]
            static extern bool OpenClipboard(IntPtr hWndNewOwner);

            [DllImport("user32.dll")]
            static extern bool EmptyClipboard();

            [DllImport("user32.dll")]
            static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

            [DllImport("user32.dll")]
            static extern bool CloseClipboard();

            [DllImport("gdi32.dll")]
            static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, StringBuilder hNULL);

            [DllImport("gdi32.dll")]
            static extern bool DeleteEnhMetaFile(IntPtr hemf);

            // Metafile mf is set to a state that is not valid inside this function.
            internal static bool SaveEnhMetafileToFile(Metafile mf, string fileName)
            {
                bool status = false;

                // GetHenhmetafile hands the handle to the caller, so this method must release it
                // with DeleteEnhMetaFile. After that, mf cannot be drawn or saved again.
                IntPtr hEmf = mf.GetHenhmetafile();
                if (!hEmf.Equals(new IntPtr(0)))
                {
                    // Given a file name, CopyEnhMetaFile writes the metafile to that file on disk.
                    StringBuilder fName = new StringBuilder(fileName);
                    CopyEnhMetaFile(hEmf, fName);
                    DeleteEnhMetaFile(hEmf);
                }
                return status;
            }

            // Metafile mf is set to a state that is not valid inside this function.
            internal static bool SaveEnhMetafileToFile(Metafile mf)
            {
                bool status = false;

                IntPtr hEmf = mf.GetHenhmetafile();
                if (!hEmf.Equals(new IntPtr(0)))
                {
                    SaveFileDialog SaveFile1 = new SaveFileDialog();
                    SaveFile1.Filter = "Extended Metafile (*.emf)|*.emf";
                    SaveFile1.DefaultExt = ".emf";

                    if (SaveFile1.ShowDialog() == DialogResult.OK)
                    {
                        StringBuilder fileName = new StringBuilder(SaveFile1.FileName);
                        CopyEnhMetaFile(hEmf, fileName);

                    }
                    DeleteEnhMetaFile(hEmf);
                }
                return status;
            }

            // Metafile mf is set to a state that is not valid inside this function.
            internal static bool PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile mf)
            {
                bool status = false;

                IntPtr hEmf = mf.GetHenhmetafile();
                if (!hEmf.Equals(new IntPtr(0)))
                {
                    // With a null file name, CopyEnhMetaFile makes an in-memory copy. The copy
                    // goes to the clipboard so that the original handle can still be deleted here.
                    IntPtr hEmfClipboard = CopyEnhMetaFile(hEmf, null);
                    if (!hEmfClipboard.Equals(new IntPtr(0)))
                    {
                        // The clipboard is opened with hWnd as the window passed to OpenClipboard,
                        // and it is closed again only after a successful EmptyClipboard.
                        if (OpenClipboard(hWnd))
                        {
                            if (EmptyClipboard())
                            {
                                // Once SetClipboardData accepts the copy, the clipboard owns it.
                                // Success is judged by getting the same handle back, and only the
                                // original handle is deleted afterwards.
                                IntPtr hRes = SetClipboardData(14 /*CF_ENHMETAFILE*/, hEmfClipboard);
                                status = hRes.Equals(hEmfClipboard);
                                CloseClipboard();
                            }
                        }
                    }
                    DeleteEnhMetaFile(hEmf);
                }
                return status;
            }
        }

        /// <summary>
        /// Exceptions from the page setup dialog are shown in a message box instead of propagating.
        /// </summary>
        private void PageSetup()
        {
            // GetPrintImage returns the same PrintDocument every time, so the settings chosen here
            // are kept for later prints.
            PrintDocument pdoc = GetPrintImage();
            try
            {
                if (pdoc != null)
                {
                    PageSetupDialog aPageSetupDialog = new PageSetupDialog();

                    aPageSetupDialog.Document = pdoc;
                    if (aPageSetupDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Both settings are copied back only on OK. Cancelling leaves the document
                        // as it was.
                        pdoc.PrinterSettings = aPageSetupDialog.PrinterSettings;
                        pdoc.DefaultPageSettings = aPageSetupDialog.PageSettings;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Any exception from building, showing or printing the document is reported in a message
        /// box.
        /// </summary>
        private void PrintImage()
        {
            try
            {
                PrintDocument pdoc = GetPrintImage();

                if (pdoc != null)
                {
                    PrintDialog pd = new PrintDialog();
                    pd.Document = pdoc;

                    if (pd.ShowDialog() == DialogResult.OK)
                    {
                        // Print raises PrintPage, which pd_PrintPage handles by rendering a new
                        // bitmap of the current surface for the page.
                        pdoc.Print();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Runs on the STA thread that copy starts, and renders the surface there through GetImage.
        /// </summary>
        private void ClipboardCopyThread()
        {
            // Passing true keeps the image on the clipboard after the application exits.
            Clipboard.SetDataObject(this.GetImage(), true);
        }

        private Image GetImage()
        {
            // The picture is rendered at the current client size, so copies, files and prints
            // match the window. Each call returns a new bitmap.
            Bitmap bitmap = new Bitmap(base.ClientRectangle.Width, base.ClientRectangle.Height);
            using (Graphics image = Graphics.FromImage(bitmap))
            {
                image.Clear(this.BackColor);
                sr.RenderSurface(image);
            }
            return bitmap;
        }

        /// <summary>
        /// The document is created once, and PrintPage is attached only then, so repeated calls do
        /// not attach the handler again.
        /// </summary>
        private PrintDocument GetPrintImage()
        {
            if (printDocument == null)
            {
                printDocument = new PrintDocument();
                printDocument.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            }
            return printDocument;
        }

        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            Image image = this.GetImage();
            // The image is placed at the top-left corner of the margin area. HasMorePages stays
            // false, so each print job has a single page.
            int posx = e.MarginBounds.X;//获取打印页面可打印的区域
            int posy = e.MarginBounds.Y;
            int svwidth = image.Width;
            int svheight = image.Height;

            // The ratios are compared in double so that integer division cannot truncate them.
            if ((double)svwidth / e.MarginBounds.Width > (double)svheight / e.MarginBounds.Height)
            {
                // The image is fitted inside the margins with its aspect ratio kept. For example,
                // a 1014 × 702 image in 650 × 900 margins becomes 650 × 450. Multiplying before
                // dividing keeps integer precision.
                svwidth = e.MarginBounds.Width;
                // The height follows the width: 702 × 650 / 1014 gives 450 by integer division.
                svheight = image.Height * e.MarginBounds.Width / image.Width;
            }
            else
            {
                svheight = e.MarginBounds.Height;
                // The width follows the height. For example, a 400 × 800 image in 650 × 900
                // margins becomes 450 × 900.
                svwidth = image.Width * e.MarginBounds.Height / image.Height;
            }
            Rectangle rect = new Rectangle(posx, posy, svwidth, svheight);
            e.Graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base DockContent release always runs, whichever way disposing is set.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(METFormGraphics3D));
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
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.toolStripButton_EPI_LODEPI.Size = new System.Drawing.Size(50, 35);
            this.toolStripButton_EPI_LODEPI.Text = "LODae";
            this.toolStripButton_EPI_LODEPI.ToolTipText = "LOD for Epistatic Variations";
            this.toolStripButton_EPI_LODEPI.Visible = false;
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
            this.toolStripButton_EPI_EstAA.ToolTipText = "Additive by Additive Epistatic Effect";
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
            this.toolStripButton_EPI_EstDD.ToolTipText = "Dominance by Dominance Epistatic Effect";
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
            this.toolStripButton_T_Previous.ToolTipText = "Previous Traits";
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
            this.toolStripButton_T_Next.ToolTipText = "Next Traits";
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
            this.toolStripButton_CName.ToolTipText = "Show Chromosome Names";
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
            this.toolStripButton_Pos.ToolTipText = "Show Chromosomes Positions";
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
            this.statusStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.contextMenuStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.pageSetUpToolStripMenuItem,
            this.printToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(166, 92);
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
            // METFormGraphics3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1014, 702);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "METFormGraphics3D";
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



	}
}
