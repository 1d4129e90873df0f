/*
 * Draws two-dimensional charts of mapping results held in a Figures2D object, using ZedGraph panes
 * inside a dockable window. SetData must run before the form loads, because the Load handler reads
 * figures2D to fill the chromosome and trait drop-downs, set the method code and draw the first
 * view. Each toolbar click updates shared state fields and then calls CreateGraph. These fields
 * are chromosomeID and traitID (0 meaning all), the series flags, the two linkage-view flags and
 * two lists of ticked items. CreateGraph refreshes button states, resets the control and
 * dispatches by method code and view to a CreateGraph_* routine. Those routines get panes from the
 * GetMyPane* builders, which draw rows selected by GetData_R or GetData_Q, then style them with
 * CreatePane or CreateMasterPane and lay them out.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace ICIM
{
	/// <summary>
	/// A dockable window holding one toolbar and one ZedGraphControl; all view state lives in the
	/// fields below and is read back on every redraw.
	/// </summary>
	public class NAMFormGraphics2D : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		/// <summary>
		/// Result set being drawn; SetData fills it. Every drawing path reads the linkage groups,
		/// the result tables dataR and dataQ, trait names and thresholds from it, so it must be set
		/// before Load runs.
		/// </summary>
		private Figures2D figures2D;
		/// <summary>
		/// Number of linkage groups, copied from figures2D.linkage.Count in Load; it is the upper
		/// bound for chromosomeID and the loop limit when panes or y ranges are gathered over all
		/// chromosomes.
		/// </summary>
		private int chromosomeNum;
		/// <summary>
		/// Number of traits, copied in Load only for the IM and ICIM codes and otherwise left at 0;
		/// it bounds traitID and sets how many traits GetMyPane and the y-range loops visit.
		/// </summary>
		private int traitNum;
		/// <summary>
		/// Method code set in Load from figures2D.methodName: 1 single marker, 2 IM, 3 ICIM, 5
		/// selective genotyping, and -1 until then. CreateGraph dispatches on it, and the pane
		/// builders draw bars for 1 and 5 and curves for 2 and 3.
		/// </summary>
		private int method = -1;
		/// <summary>
		/// Rounding step for the x-axis limits of interval-mapping curves in GetMyPane and
		/// GetMyPane_Est; Load replaces the default 1 with figures2D.step for codes 2 and 3.
		/// </summary>
		private double Step = 1;
		/// <summary>
		/// Mirrors the chromosome-name button; when true, MyPaneAddChromosome writes each
		/// chromosome name over its stretch of a whole-genome plot.
		/// </summary>
		private bool isShowChromosome = false;

		/// <summary>
		/// One flag per linkage group, in the order of figures2D.linkage, so index i is chromosome
		/// i + 1 and drop-down item i. In whole-genome mode the true entries are the subset drawn
		/// as separate panes. In single-chromosome mode, once Change_C_ToolStrip has run, only the
		/// current chromosome is true.
		/// </summary>
		List<bool> TS_chromosomeNames = new List<bool>();
		/// <summary>
		/// Same scheme for traits: index i is trait i + 1. With traitID 0 the true entries limit
		/// which traits are overlaid; otherwise only the current trait is true.
		/// </summary>
		List<bool> TS_traitNames = new List<bool>();

		/// <summary>
		/// View switches for the Map&amp;LOD and Map&amp;QTL buttons. The click handlers keep at
		/// most one of the two true, and CreateGraph falls back to the plain charts when both are
		/// false.
		/// </summary>
		private bool isLinkageLOD = false;
		private bool isLinkageQTL = false;

		/// <summary>
		/// Series chosen for codes 1 to 3: LOD score, additive effect and dominance effect. The
		/// click handlers never leave all three false, and the CreateGraph_* routines turn the
		/// combination into a pane count and a layout.
		/// </summary>
		private bool isLod = false;
		private bool isEstA = false;
		private bool isEstD = false;

		/// <summary>
		/// Series chosen for code 5, LOD score and allele frequency difference; the handlers keep
		/// at least one of them true.
		/// </summary>
		private bool isLodSGM = false;
		private bool isFreqDiff = false;    //allele frequncy

		/// <summary>
		/// Chromosome shown: a 1-based index into figures2D.linkage, 0 for the whole genome, and -1
		/// until Load sets it to 1.
		/// </summary>
		private int chromosomeID = -1;
		/// <summary>
		/// Trait shown: a 1-based trait number, 0 for all traits overlaid, and -1 until Load sets
		/// it to 1.
		/// </summary>
		private int traitID = -1;

		/// <summary>
		/// Mirrors the LOD threshold button; MyPaneAddLODlines draws nothing while it is false.
		/// </summary>
		private bool isShowLodLine = false;
		/// <summary>
		/// Mirrors the marker-name button, which starts checked, so both begin true. It switches
		/// bar charts to a text axis in CreatePane and adds rotated marker names in
		/// MyPaneAddMarkers.
		/// </summary>
		private bool isShowMarkName = true;

		/// <summary>
		/// Form size for the plain charts, saved by SetFormSize when a linkage view opens and
		/// restored when it closes.
		/// </summary>
		private int thisW1 = 1036;
		private int thisH1 = 647;

		/// <summary>
		/// Form size for the linkage views: 527 by 762 at first, then whatever size the user last
		/// left that view at.
		/// </summary>
		private int thisW2 = 497 + 30;
		private int thisH2 = 702 + 60;

		/// <summary>
		/// Series names GetData_R accepts. It tests with IndexOf, a substring search, so any part
		/// of this string passes, and the later column lookup still needs an exact column name.
		/// </summary>
		private string dataTypes = "LOD,EstA,EstD,FreqDiff";
		
		/// <summary>
		/// Builds the controls only. SetData must be called before the form is shown, because the
		/// Load handler reads figures2D.
		/// </summary>
		public NAMFormGraphics2D()
		{
			InitializeComponent();
		}

		/// <summary>
		/// set file base class.
		/// </summary>
		public void SetData(FileBase data, string method)
		{
			// Asks the file object for the figures of the named method and casts the result, so an
			// object of another type throws InvalidCastException here.
			this.figures2D = (Figures2D)data.GetFiguresDataClass(method);
		}

		#region Event of the Form

		/// <summary>
		/// Graphics's Load Event
		/// </summary>
		private void Form_figures_Load(object sender, EventArgs e)
		{
			//Add the Buttons
			for (int chromosomeID = 0; chromosomeID < figures2D.linkage.Count; chromosomeID++)
			{
				// One checkable item and one false flag are added per linkage group in the same
				// order, so an item's index in the drop-down equals its index in
				// TS_chromosomeNames and equals chromosomeID - 1.
				ToolStripMenuItem subItem = new ToolStripMenuItem(figures2D.linkage[chromosomeID].ChrName);
				subItem.CheckOnClick = true;
				toolStripSplitButton_C.DropDownItems.Add(subItem);
				TS_chromosomeNames.Add(false);
			}
			for (int i = 0; i < figures2D.traitNum; i++)
			{
				// Items are named trait1, trait2 and so on unless figures2D.traitName has exactly
				// traitNum entries; with 3 traits and 2 names, all three get the default names.
				string traitName = "trait" + (i + 1).ToString();
				if (figures2D.traitName.Count == figures2D.traitNum)
				{
					traitName = figures2D.traitName[i];
				}
				ToolStripMenuItem subItem = new ToolStripMenuItem(traitName);
				subItem.CheckOnClick = true;
				toolStripSplitButton_T.DropDownItems.Add(subItem);
				TS_traitNames.Add(false);
			}

			// This sets the method code that every drawing routine branches on. Step and
			// traitNum are filled only for the two interval-mapping methods, chromosomeNum for all
			// four; RefreshButton disables the toolbar for the others.
			if (figures2D.methodName == "SMA") 
			{
				this.Text = "[Graph] Single Marker Analysis - " + figures2D.inputfilePathAbs;
				this.method = 1;
				chromosomeNum = figures2D.linkage.Count;
			}
			else if (figures2D.methodName == "IMADD") 
			{
				this.Text = "[Graph] IM Additive Mapping - " + figures2D.inputfilePathAbs;
				this.method = 2;
				this.Step = figures2D.step;
				chromosomeNum = figures2D.linkage.Count;
				traitNum = figures2D.traitNum;
			}
			else if (figures2D.methodName == "ICIMADD") 
			{
				this.Text = "[Graph] ICIM Additive Mapping - " + figures2D.inputfilePathAbs;
				this.method = 3;
				this.Step = figures2D.step;
				chromosomeNum = figures2D.linkage.Count;
				traitNum = figures2D.traitNum;
			}
			else if (figures2D.methodName == "SGM")
			{
				this.Text = "[Graph] Selective Genotyping - " + figures2D.inputfilePathAbs;
				this.method = 5;
				chromosomeNum = figures2D.linkage.Count;
			}
			// The first view is chromosome 1 and trait 1, with the LOD series of both method
			// families selected.
			chromosomeID = 1;
			traitID = 1;
			isLod = true;
			isLodSGM = true;

			// RefreshButton runs before the first draw so that the drop-down ticks it sets are in
			// place when CreateGraph reads them.
			RefreshButton(this.method, figures2D.isDominance, true);
			CreateGraph(zed1);
		}

		
		/// <summary>
		/// Refresh the buttons in the tool bar
		/// </summary>
		private void RefreshButton(int method1, bool isDom1, bool isUse)
		{
			// The toolbar is configured only when isUse is true; otherwise it is disabled as a
			// whole.
			if (isUse)
			{
				// For IM and ICIM, the two Change_*_ToolStrip calls tick the entries for
				// chromosome 1 and trait 1. The map-view buttons are shown and the LOD/Add/Dom and
				// SGM buttons are hidden, so these methods keep the LOD series set in Load.
				if (method1 == 2 || method1 == 3)
				{
					this.Change_C_ToolStrip();
					this.Change_T_ToolStrip();

					GraphicsLinkageLOD.Visible = true;
					GraphicsLinkageQTL.Visible = true;
					toolStripSeparator1.Visible = true;

					toolStripButton_LOD.Visible = false;
					toolStripButton_EstA.Visible = false;
					toolStripButton_EstD.Visible = false;
					toolStripSeparator_1.Visible = false;

					toolStripButton_SGM_LOD.Visible = false;
					toolStripButton_FreqDiff.Visible = false;
					toolStripSeparator_3.Visible = false;
				}
				else 
				{
					// Any other code disables the whole toolbar, so single-marker and
					// selective-genotyping graphs keep the view chosen in Load.
					toolStrip1.Enabled = false;
				}
			}
			else
			{
				toolStrip1.Enabled = false;
			}				
		}

		/// <summary>
		/// Runs at the start of every CreateGraph call. It enables only the navigation arrows that
		/// still lead somewhere and clears series flags the current view cannot draw together, so
		/// the drawing routine that follows sees a consistent set.
		/// </summary>
		private void RefreshMenu()
		{
			//Refresh Chromosome
			toolStripButton_C_Previous.Enabled = true;
			toolStripButton_C_Next.Enabled = true;
			// Whole-genome mode disables both arrows. Otherwise chromosome 1 disables Previous and
			// the last chromosome disables Next; with 5 chromosomes and chromosomeID 5, only
			// Previous stays enabled.
			if (chromosomeID == 0)
			{
				toolStripButton_C_Previous.Enabled = false;
				toolStripButton_C_Next.Enabled = false;
			}
			else
			{
				if (chromosomeID == 1)
				{
					toolStripButton_C_Previous.Enabled = false;
				}
				if (chromosomeID == chromosomeNum)
				{
					toolStripButton_C_Next.Enabled = false;
				}
			}

			//Refresh Trait
			toolStripButton_T_Previous.Enabled = true;
			toolStripButton_T_Next.Enabled = true;
			// The trait arrows follow the same rule against traitNum; with traitID -1, before
			// Load, both stay enabled.
			if (traitID != -1)
			{
				if (traitID == 0)
				{
					toolStripButton_T_Previous.Enabled = false;
					toolStripButton_T_Next.Enabled = false;
				}
				else
				{
					if (traitID == 1)
					{
						toolStripButton_T_Previous.Enabled = false;
					}
					if (traitID == traitNum)
					{
						toolStripButton_T_Next.Enabled = false;
					}
				}
			}

			//Refresh LOD EstA EstD
			if (method == 1)
			{
				// A chromosome subset shows one pane per chromosome with a single series, so with
				// LOD on, the effect flags and their buttons are cleared.
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					if (isLod)
					{
						toolStripButton_EstA.Checked = false;
						toolStripButton_EstD.Checked = false;
						isEstA = false;
						isEstD = false;
					}
				}
			}
			else if (method == 2 || method == 3)
			{
				// Both map views keep the same single-series rule for a chromosome subset.
				if (isLinkageLOD && !isLinkageQTL)
				{
					if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
					{
						if (isLod)
						{
							toolStripButton_EstA.Checked = false;
							toolStripButton_EstD.Checked = false;
							isEstA = false;
							isEstD = false;
						}
					}
				}
				else if (!isLinkageLOD && isLinkageQTL)
				{
					if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
					{
						if (isLod)
						{
							toolStripButton_EstA.Checked = false;
							toolStripButton_EstD.Checked = false;
							isEstA = false;
							isEstD = false;
						}
					}
				}
				else if (!isLinkageLOD && !isLinkageQTL)
				{
					// In the plain chart view the name and threshold buttons are first re-enabled
					// and then narrowed according to the mode.
					toolStripButton_MName.Enabled = true;
					toolStripButton_CName.Enabled = true;
					toolStripButton_LOD_Line.Enabled = true;

					// With a subset, each pane is one chromosome, so chromosome and marker names
					// are disabled; the threshold button stays only for the LOD series.
					if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
					{
						toolStripButton_CName.Enabled = false;
						toolStripButton_MName.Enabled = false;

						if (isLod)
						{
							toolStripButton_EstA.Checked = false;
							toolStripButton_EstD.Checked = false;
							isEstA = false;
							isEstD = false;
						}
						else
						{
							toolStripButton_LOD_Line.Enabled = false;
						}
					}
					else if (chromosomeID == 0 && !IsAnyChecked(TS_chromosomeNames))
					{
						// Whole genome with nothing ticked: marker names are disabled because
						// MyPaneAddMarkers labels markers only for a single chromosome, while
						// chromosome names stay available.
						toolStripButton_MName.Enabled = false;

						if (!isLod)
						{
							toolStripButton_LOD_Line.Enabled = false;
						}
					}
					else
					{
						// Single chromosome: chromosome names are disabled because
						// MyPaneAddChromosome runs only for the whole genome.
						toolStripButton_CName.Enabled = false;

						if (!isLod)
						{
							toolStripButton_LOD_Line.Enabled = false;
						}
					}
				}
			}
			else if (method == 5)
			{
				// Selective genotyping with a chromosome subset keeps LOD and drops the frequency
				// difference.
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					if (isLodSGM)
					{
						toolStripButton_FreqDiff.Checked = false;
						isFreqDiff = false;
					}
				}
			}

		}

		#endregion

		#region Tool bar event

		/// <summary>
		/// Save Graph.
		/// </summary>
		private void SaveToolStripButton_Click(object sender, EventArgs e)
		{
			// ZedGraph's save dialog is given the input file type, upper-cased, as its default
			// name.
			zed1.SaveAs(figures2D.inputFileType.ToUpper());
		}

		/// <summary>
		/// Print Graph.
		/// </summary>
		private void PrinttoolStripButton_Click(object sender, EventArgs e)
		{
			// Hands printing of the current panes to ZedGraph's print dialog.
			zed1.DoPrint();
		}

		/// <summary>
		/// Graph help.
		/// </summary>
		private void HelptoolStripButton_Click(object sender, EventArgs e)
		{
			OpenHelp.OpenManual();
		}

		/// <summary>
		/// Map & LOD
		/// if use this function
		/// then not use Chromosome & Trait button
		/// </summary>
		private void GraphicsLinkageLOD_Click(object sender, EventArgs e)
		{
			// Turning the view on resizes the form only when no linkage view was active. Switching
			// straight from Map&QTL therefore keeps the linkage size and does not overwrite the
			// saved plain-chart size.
			if (!isLinkageLOD)
			{
				if (!isLinkageQTL)
				{
					SetFormSize(true);
				}
				isLinkageLOD = true;
				isLinkageQTL = false;
				GraphicsLinkageLOD.Checked = true;
				GraphicsLinkageQTL.Checked = false;
			}
			else
			{
				// A second click turns both linkage views off and restores the plain-chart size.
				isLinkageLOD = false;
				isLinkageQTL = false;
				GraphicsLinkageLOD.Checked = false;
				GraphicsLinkageQTL.Checked = false;
				SetFormSize(false);
			}

			CreateGraph(zed1);
		}

		/// <summary>
		/// Map & QTL
		/// if use this function
		/// then not use Chromosome & Trait button
		/// </summary>
		private void GraphicsLinkageQTL_Click(object sender, EventArgs e)
		{
			// Mirror of the Map&LOD handler, with the roles of the two views swapped.
			if (!isLinkageQTL)
			{
				if (!isLinkageLOD)
				{
					SetFormSize(true);
				}
				isLinkageLOD = false;
				isLinkageQTL = true;
				GraphicsLinkageLOD.Checked = false;
				GraphicsLinkageQTL.Checked = true;
			}
			else
			{
				isLinkageLOD = false;
				isLinkageQTL = false;
				GraphicsLinkageLOD.Checked = false;
				GraphicsLinkageQTL.Checked = false;
				SetFormSize(false);
			}

			CreateGraph(zed1);
		}

		private void toolStripButton_LOD_Click(object sender, EventArgs e)
		{
			// With CheckOnClick the button has already toggled when Click fires, so Checked is the
			// state the user just chose.
			if (toolStripButton_LOD.Checked)
			{
				isLod = true;
				// A chromosome subset allows one series, so turning LOD on drops both effects.
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					toolStripButton_EstA.Checked = false;
					isEstA = false;
					toolStripButton_EstD.Checked = false;
					isEstD = false;
				}
			}
			else
			{
				// Turning LOD off with no effect selected switches Additive on, so at least one
				// series remains.
				isLod = false;
				if (!isEstA && !isEstD)
				{
					isEstA = true;
					toolStripButton_EstA.Checked = true;
				}
			}
			CreateGraph(zed1);
		}

		private void toolStripButton_EstA_Click(object sender, EventArgs e)
		{
			if (toolStripButton_EstA.Checked)
			{
				isEstA = true;
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					toolStripButton_LOD.Checked = false;
					isLod = false;
				}
				// In all-traits mode each effect pane overlays every trait, so Add and Dom are
				// kept exclusive there.
				if (traitID == 0)
				{
					toolStripButton_EstD.Checked = false;
					isEstD = false;
				}
			}
			else
			{
				isEstA = false;
				// Turning off the last effect while LOD is off brings LOD back on.
				if (!isLod && !isEstD)
				{
					isLod = true;
					toolStripButton_LOD.Checked = true;
				}
			}
			CreateGraph(zed1);
		}

		private void toolStripButton_EstD_Click(object sender, EventArgs e)
		{
			// Same rules as the Add handler, with Add and Dom swapped.
			if (toolStripButton_EstD.Checked)
			{
				isEstD = true;
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					toolStripButton_LOD.Checked = false;
					isLod = false;
				}
				if (traitID == 0)
				{
					toolStripButton_EstA.Checked = false;
					isEstA = false;
				}
			}
			else
			{
				isEstD = false;
				if (!isLod && !isEstA)
				{
					isLod = true;
					toolStripButton_LOD.Checked = true;
				}
			}
			CreateGraph(zed1);
		}

		private void toolStripButton_SGM_LOD_Click(object sender, EventArgs e)
		{
			if (toolStripButton_SGM_LOD.Checked)
			{
				isLodSGM = true;
				// With a chromosome subset only one selective-genotyping series is drawn, so LOD
				// drops the frequency difference.
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					toolStripButton_FreqDiff.Checked = false;
					isFreqDiff = false;
				}
			}
			else
			{
				isLodSGM = false;
				// Unchecking LOD while FreqDiff is off switches FreqDiff on, so one series
				// remains.
				if (!isFreqDiff)   //allele frequncy
				{
					toolStripButton_FreqDiff.Checked = true;
					isFreqDiff = true;
				}
			}
			CreateGraph(zed1);
		}

		private void toolStripButton_FreqDiff_Click(object sender, EventArgs e)
		{
			// Same rules as the SGM LOD handler, with the two series swapped.
			if (toolStripButton_FreqDiff.Checked)
			{
				isFreqDiff = true;
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					toolStripButton_SGM_LOD.Checked = false;
					isLodSGM = false;
				}
			}
			else
			{
				isFreqDiff = false;
				if (!isLodSGM)
				{
					toolStripButton_SGM_LOD.Checked = true;
					isLodSGM = true;
				}
			}
			CreateGraph(zed1);
		}

		private void toolStripButton_C_Previous_Click(object sender, EventArgs e)
		{
			// Steps back one chromosome, stopping at 1; in whole-genome mode (0) the test fails
			// and nothing happens. The parameterless Change_C_ToolStrip then ticks only the new
			// chromosome.
			if (chromosomeID > 1)
			{
				chromosomeID--;
				Change_C_ToolStrip();
				CreateGraph(zed1);
			}
		}

		private void toolStripButton_C_Next_Click(object sender, EventArgs e)
		{
			// Steps forward one chromosome, stopping at chromosomeNum.
			if (chromosomeID < chromosomeNum)
			{
				chromosomeID++;
				Change_C_ToolStrip();
				CreateGraph(zed1);
			}
		}

		private void toolStripButton_C_Genome_Click(object sender, EventArgs e)
		{
			//diaplay all chromosome's figure
			if (toolStripButton_C_Genome.Checked)
			{
				// Checking the button selects whole-genome mode (0). Unchecking returns to
				// chromosome 1, not to the chromosome shown before. Change_C_ToolStrip then clears
				// every tick or ticks chromosome 1.
				chromosomeID = 0;
			}
			else
			{
				chromosomeID = 1;
			}
			Change_C_ToolStrip();
			CreateGraph(zed1);
		}

		private void toolStripSplitButton_C_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The clicked item's index equals its flag index. In whole-genome mode
			// Change_C_ToolStrip toggles that chromosome in the subset; otherwise it jumps to it,
			// so clicking the third item in single mode sets chromosomeID to 3.
			int NumID = toolStripSplitButton_C.DropDownItems.IndexOf(e.ClickedItem);
			Change_C_ToolStrip(NumID);
			CreateGraph(zed1);
		}

		private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
		{
			// Trait counterpart of the chromosome arrows, bounded by 1 here and by traitNum in the
			// Next handler.
			if (traitID > 1)
			{
				traitID--;
				Change_T_ToolStrip();
				CreateGraph(zed1);
			}
		}

		private void toolStripButton_T_Next_Click(object sender, System.EventArgs e)
		{
			if (traitID < traitNum)
			{
				traitID++;
				Change_T_ToolStrip();
				CreateGraph(zed1);
			}
		}

		private void toolStripButton_T_All_Click(object sender, EventArgs e)
		{
			//diaplay all traits' figure
			if (toolStripButton_T_All.Checked)
			{
				// Checking selects all traits (0) and unchecking returns to trait 1;
				// Change_T_ToolStrip then resets the trait ticks to match.
				traitID = 0;
			}
			else
			{
				traitID = 1;
			}
			Change_T_ToolStrip();
			CreateGraph(zed1);
		}

		private void toolStripSplitButton_T_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Toggles the clicked trait in all-traits mode; otherwise makes it the current trait.
			int NumID = toolStripSplitButton_T.DropDownItems.IndexOf(e.ClickedItem);
			Change_T_ToolStrip(NumID);
			CreateGraph(zed1);

		}

		private void toolStripButton_LOD_Line_Click(object sender, System.EventArgs e)
		{
			// The flag takes the new checked state; GetMyPane and GetMyPane_Lod draw the threshold
			// only for LOD series.
			if (toolStripButton_LOD_Line.Checked)
			{
				isShowLodLine = true;
			}
			else
			{
				isShowLodLine = false;
			}
			CreateGraph(zed1);
		}
		
		private void toolStripButton_MName_Click(object sender, System.EventArgs e)
		{
			// Marker-name mode changes both the x-axis type in CreatePane and the labels in
			// MyPaneAddMarkers, so a full redraw follows.
			if (toolStripButton_MName.Checked)
			{
				isShowMarkName = true;
			}
			else
			{
				isShowMarkName = false;
			}
			CreateGraph(zed1);
		}

		private void toolStripButton_CName_Click(object sender, System.EventArgs e)
		{
			// Read only by MyPaneAddChromosome, which only whole-genome panes call.
			if (toolStripButton_CName.Checked)
			{
				isShowChromosome = true;
			}
			else
			{
				isShowChromosome = false;
			}
			CreateGraph(zed1);
		}

		private void toolStripButton_XG_Click(object sender, System.EventArgs e)
		{
			// No field changes here: CreatePane reads the grid and legend buttons' Checked state
			// directly while redrawing.
			CreateGraph(zed1);
		}

		private void toolStripButton_YG_Click(object sender, System.EventArgs e)
		{
			CreateGraph(zed1);
		}

		private void toolStripButton_L_Click(object sender, System.EventArgs e)
		{
			CreateGraph(zed1);
		}

		#endregion 

		#region Draw picture
		/// <summary>
		/// Rebuilds the whole display from the state fields. RefreshMenu goes first so that any
		/// flags it clears are already cleared when the chosen routine reads them. The fresh
		/// MasterPane and GraphPane discard every curve of the previous view. The routine is picked
		/// by method code and then by linkage view, with the plain chart as the default.
		/// </summary>
		private void CreateGraph(ZedGraphControl zgc)
		{
			//button's liveable
			RefreshMenu();
			zgc.MasterPane = new MasterPane();
			zgc.GraphPane = new GraphPane();
			// Code 0 draws the bare linkage map.
			if (this.method == 0)
			{
				this.CreateGraph_LinkageMap(zgc);
			}
			else if (this.method == 1) 
			{ 
				if (isLinkageLOD)
				{
					CreateGraph_SMA_LinkageLOD(zgc);
				}
				else if (isLinkageQTL)
				{
					CreateGraph_SMA_LinkageQTL(zgc);
				}
				else
				{
					CreateGraph_SMA(zgc);
				}
			}
			else if (this.method == 2)
			{
				if (isLinkageLOD)
				{
					CreateGraph_SIM_LinkageLOD(zgc);
				}
				else if (isLinkageQTL)
				{
					CreateGraph_SIM_LinkageQTL(zgc);
				}
				else
				{
					CreateGraph_SIM(zgc);
				}
			}
			else if (this.method == 3)
			{
				if (isLinkageLOD)
				{
					CreateGraph_ADD_LinkageLOD(zgc);
				}
				else if (isLinkageQTL)
				{
					CreateGraph_ADD_LinkageQTL(zgc);
				}
				else
				{
					CreateGraph_ADD(zgc);
				}
			}
			else if (this.method == 5)
			{
				if (isLinkageLOD)
				{
					CreateGraph_SGM_LinkageLOD(zgc);
				}
				else if (isLinkageQTL)
				{
					CreateGraph_SGM_LinkageQTL(zgc);
				}
				else
				{
					CreateGraph_SGM(zgc);
				}
			}

			// After drawing, the control is fitted to the form's client area and borders are
			// hidden on whichever panes the chosen routine installed; the null checks cover a
			// control left with no pane of either kind.
			zgc.Location = this.ClientRectangle.Location;
			zgc.Size = new Size(this.ClientRectangle.Width, this.ClientRectangle.Height);

			zgc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			if (zgc.GraphPane != null) 
			{
				zgc.GraphPane.Border.IsVisible = false;
			}
			if (zgc.MasterPane != null) 
			{
				zgc.MasterPane.Border.IsVisible = false;
			}
		}

		#endregion

		#region Create single graph
		/// <summary>
		/// create the Linkage Map graph
		/// </summary>
		private void CreateGraph_LinkageMap(ZedGraphControl zgc)
		{
			// Whole-genome mode draws one map pane per chromosome: the ticked ones, or all of them
			// when nothing is ticked.
			if (chromosomeID == 0)
			{
				MasterPane masterPane = new MasterPane();
				//get pane
				for (int cID = 1; cID <= chromosomeNum; cID++)
				{
					if (IsAnyChecked(TS_chromosomeNames))
					{
						if (TS_chromosomeNames[cID - 1])
						{
							string cName = string.Empty;
							double cLength = 0;
							// The name and length come back through ref; only the name is used
							// here, as the pane title.
							GraphPane pane = GetMyPane_LinkageMap(cID, ref cName, ref cLength);
							CreatePaneLinkageMap(ref pane);
							pane.Title.Text = cName;
							masterPane.Add(pane);
						}
					}
					else
					{
						string cName = string.Empty;
						double cLength = 0;
						GraphPane pane = GetMyPane_LinkageMap(cID, ref cName, ref cLength);
						CreatePaneLinkageMap(ref pane);
						pane.Title.Text = cName;
						masterPane.Add(pane);
					}
				}
				//show master pane
				masterPane.Title.Text = "All Chromosomes";
				masterPane.Fill = GetFill("Master");

				// CreateMasterPane decides whether the master title is shown.
				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				// SetLayout needs a Graphics object to measure pane rectangles, and AxisChange
				// must follow the layout so that each pane's scales fit its final size; the using
				// block disposes the Graphics afterwards.
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
					zgc.AxisChange();
				}
			}
			else
			{
				//show graph pane
				string cName = string.Empty;
				double cLength = 0;
				GraphPane pane = GetMyPane_LinkageMap(chromosomeID, ref cName, ref cLength);
				CreatePaneLinkageMap(ref pane);
				pane.Title.Text = cName;

				pane.Chart.Fill = GetFill("Chart");

				// CreatePane with 0 applies the common title, legend, grid and font settings on
				// top of the linkage-map styling.
				CreatePane(ref pane, 0);

				zgc.GraphPane = pane;
				zgc.AxisChange();
			}
		}

		/// <summary>
		/// Create the Single Marker Analysis graph
		/// </summary>
		private void CreateGraph_SMA(ZedGraphControl zgc)
		{
			// Turns the three series flags into dataNum (the series count), dataType
			// (comma-separated column names) and isMaster (one stacked pane per series). For
			// example, LOD and Dom give isMaster true, dataNum 2 and "LOD,EstD". Add and Dom are
			// stacked only in all-traits mode; for one trait both curves share a pane.
			bool isMaster = false;

			int methodData = method;
			int dataNum = 0;
			string dataType = String.Empty;
			if (!isLod && !isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 0;
				dataType = String.Empty;
			}
			else if (isLod && !isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "LOD";
			}
			else if (!isLod && isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "EstA";
			}
			else if (!isLod && !isEstA && isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "EstD";
			}
			else if (!isLod && isEstA && isEstD)
			{
				if (traitID == 0)
				{
					isMaster = true;
					dataNum = 2;
				}
				else
				{
					isMaster = false;
					dataNum = 2;
				}
				dataType = "EstA,EstD";
			}
			else if (isLod && isEstA && !isEstD)
			{
				isMaster = true;
				dataNum = 2;
				dataType = "LOD,EstA";
			}
			else if (isLod && !isEstA && isEstD)
			{
				isMaster = true;
				dataNum = 2;
				dataType = "LOD,EstD";
			}
			else if (isLod && isEstA && isEstD)
			{
				isMaster = true;
				dataNum = 3;
				dataType = "LOD,EstA,EstD";
			}

			// Without stacking, a chromosome subset gets a grid of one pane per ticked chromosome;
			// every other case gets a single pane.
			if (!isMaster)
			{
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					MasterPane masterPane = new MasterPane();
					//"trait" of master pane's title.
					string TName = string.Empty;
					//get pane
					for (int cID = 0; cID < chromosomeNum; cID++)
					{
						if (TS_chromosomeNames[cID])
						{
							//first graphics(LOD) show three charts.second the Estimates only show two
							if (dataNum == 1)
							{
								// One series: traitID 0 overlays all traits through GetMyPane, and
								// a single trait goes through GetMyPane_Lod. CreatePane then
								// receives cID + 1, which is nonzero and so hides each grid pane's
								// own title.
								GraphPane myPane = new GraphPane();
								if (traitID == 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane(methodData, traitNum, cID + 1, dataType, ref TName);
									}
								}
								else if (traitID > 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane_Lod(methodData, traitNum, cID + 1, traitID, dataType, ref TName);
									}
									else if (dataNum == 2)
									{
										myPane = GetMyPane_Est(methodData, traitNum, cID + 1, traitID, ref TName);
									}
								}
								//Graph's parameter setting
								myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, cID + 1);
								myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
								myPane.Title.Text = GetTile(traitID, TName);
								myPane.Chart.Fill = GetFill("Chart");

								CreatePane(ref myPane, cID + 1);

								masterPane.Add(myPane);
							}
							else if (dataNum == 2)
							{
								// The Add and Dom curves of one trait share each chromosome's
								// pane, under the y-axis title "Effect".
								GraphPane myPane = GetMyPane_Est(methodData, traitNum, cID + 1, traitID, ref TName);
								//Graph's parameter setting
								myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, cID + 1);
								myPane.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
								myPane.Title.Text = GetTile(traitID, TName);
								myPane.Chart.Fill = GetFill("Chart");

								CreatePane(ref myPane, cID + 1);

								masterPane.Add(myPane);
							}
						}
					}

					//show masterpane
					masterPane.Title.Text = GetTile(traitID, TName);
					// The title above uses TName, the name of the last trait a data call read;
					// GetTile replaces it with "All Traits" when traitID is 0.
					masterPane.Fill = GetFill("Master");

					CreateMasterPane(ref masterPane);
					zgc.MasterPane = masterPane;
					using (Graphics g = this.CreateGraphics())
					{
						masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
						zgc.AxisChange();
					}
				}
				else
				{
					//show graph pane
					GraphPane myPane = new GraphPane();
					// Reached for a single chromosome, or for the whole genome with nothing
					// ticked. If all three flags are off, dataNum is 0, myPane stays the empty
					// pane just made and GetYAxisTitle returns null.
					string TName = string.Empty;
					if (traitID == 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane(methodData, traitNum, chromosomeID, dataType, ref TName);
						}
					}
					else if (traitID > 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataType, ref TName);
						}
						else if (dataNum == 2)
						{
							myPane = GetMyPane_Est(methodData, traitNum, chromosomeID, traitID, ref TName);
						}
					}
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					// Passing 0 lets CreatePane show this pane's title, unless ticked traits are
					// overlaid in all-traits mode.
					CreatePane(ref myPane, 0);

					zgc.GraphPane = myPane;
					zgc.AxisChange();
				}
			}
			else
			{
				// Stacked mode puts one pane per series in a single column. Only the bottom pane
				// gets an x-axis title, because GetXAxisTitle returns null when isMaster and
				// isEmpty are both true.
				MasterPane masterPane = new MasterPane();
				//"trait" of master pane's title.
				string TName = string.Empty;
				// All traits with both effects gives separate Add and Dom panes, each overlaying
				// every trait.
				if ((dataType == "EstA,EstD") && (traitID == 0))
				{
					GraphPane myPane = GetMyPane(methodData, traitNum, chromosomeID, "EstA", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "EstA");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, "EstD", ref TName);
					//Graph's parameter setting
					myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane1.YAxis.Title.Text = GetYAxisTitle(1, "EstD");
					myPane1.Title.Text = GetTile(traitID, TName);
					myPane1.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane1, 2);

					masterPane.Add(myPane1);
				}
				else if (traitID == 0)
				{
					// All traits with LOD plus effects: the LOD pane comes first, then one pane
					// per remaining name. "LOD,EstA,EstD".Split(',') gives LOD, EstA and EstD, so
					// panes 2 and 3 come from indexes 1 and 2.
					GraphPane myPane = GetMyPane(methodData, traitNum, chromosomeID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					if (dataNum == 2)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
					else if (dataNum == 3)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);

						GraphPane myPane2 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[2], ref TName);
						//Graph's parameter setting
						myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane2.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[2]);
						myPane2.Title.Text = GetTile(traitID, TName);
						myPane2.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane2, 3);

						masterPane.Add(myPane2);
					}
				}
				else if (traitID > 0)
				{
					// One trait: the LOD pane, then either the single effect (dataNum 2) or both
					// effects together on one pane (dataNum 3), so three series give two panes.
					GraphPane myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					if (dataNum == 2)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
					else if (dataNum == 3)
					{
						//Estimates
						GraphPane myPane1 = GetMyPane_Est(methodData, traitNum, chromosomeID, traitID, ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
				}
				//show masterpane
				masterPane.Title.Text = GetTile(traitID, TName);
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					// SingleColumn stacks the series panes vertically over the same x range.
					masterPane.SetLayout(g, PaneLayout.SingleColumn);
					zgc.AxisChange();
				}
			}
		}

		/// <summary>
		/// Create the Simple Interval Mapping graph
		/// </summary>
		private void CreateGraph_SIM(ZedGraphControl zgc)
		{
			// Same decision table and pane arrangement as the single-marker routine, but with code
			// 2, so the pane builders draw curves over positions instead of bars over markers.
			bool isMaster = false;

			int methodData = 2;
			int dataNum = 0;
			string dataType = String.Empty;
			if (!isLod && !isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 0;
				dataType = String.Empty;
			}
			else if (isLod && !isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "LOD";
			}
			else if (!isLod && isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "EstA";
			}
			else if (!isLod && !isEstA && isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "EstD";
			}
			else if (!isLod && isEstA && isEstD)
			{
				if (traitID == 0) 
				{
					isMaster = true;
					dataNum = 2;
				}
				else
				{
					isMaster = false;
					dataNum = 2;
				}
				dataType = "EstA,EstD";
			}
			else if (isLod && isEstA && !isEstD)
			{
				isMaster = true;
				dataNum = 2;
				dataType = "LOD,EstA";
			}
			else if (isLod && !isEstA && isEstD)
			{
				isMaster = true;
				dataNum = 2;
				dataType = "LOD,EstD";
			}
			else if (isLod && isEstA && isEstD)
			{
				isMaster = true;
				dataNum = 3;
				dataType = "LOD,EstA,EstD";
			}

			if (!isMaster) 
			{
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					MasterPane masterPane = new MasterPane();
					//"trait" of master pane's title.
					string TName = string.Empty;
					//get pane
					for (int cID = 0; cID < chromosomeNum; cID++)
					{
						if (TS_chromosomeNames[cID])
						{
							//first graphics(LOD) show three charts.second the Estimates only show two
							if (dataNum == 1)
							{
								GraphPane myPane = new GraphPane();
								if (traitID == 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane(methodData, traitNum, cID + 1, dataType, ref TName);
									}
								}
								else if (traitID > 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane_Lod(methodData, traitNum, cID + 1, traitID, dataType, ref TName);
									}
									else if (dataNum == 2)
									{
										myPane = GetMyPane_Est(methodData, traitNum, cID + 1, traitID, ref TName);
									}
								}
								//Graph's parameter setting
								myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, cID + 1);
								myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
								myPane.Title.Text = GetTile(traitID, TName);
								myPane.Chart.Fill = GetFill("Chart");

								CreatePane(ref myPane, cID + 1);

								masterPane.Add(myPane);
							}
							else if (dataNum == 2)
							{
								GraphPane myPane = GetMyPane_Est(methodData, traitNum, cID + 1, traitID, ref TName);
								//Graph's parameter setting
								myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, cID + 1);
								myPane.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
								myPane.Title.Text = GetTile(traitID, TName);
								myPane.Chart.Fill = GetFill("Chart");

								CreatePane(ref myPane, cID + 1);

								masterPane.Add(myPane);
							}
						}
					}

					//show masterpane
					masterPane.Title.Text = GetTile(traitID, TName);
					masterPane.Fill = GetFill("Master");

					CreateMasterPane(ref masterPane);
					zgc.MasterPane = masterPane;
					using (Graphics g = this.CreateGraphics())
					{
						masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
						zgc.AxisChange();
					}
				}
				else
				{
					//show graph pane
					GraphPane myPane = new GraphPane();
					string TName = string.Empty;
					if (traitID == 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane(methodData, traitNum, chromosomeID, dataType, ref TName);
						}
					}
					else if (traitID > 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataType, ref TName);
						}
						else if (dataNum == 2)
						{
							myPane = GetMyPane_Est(methodData, traitNum, chromosomeID, traitID, ref TName);
						}
					}
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 0);

					zgc.GraphPane = myPane;
					zgc.AxisChange();
				}
			}
			else
			{
				MasterPane masterPane = new MasterPane();
				//"trait" of master pane's title.
				string TName = string.Empty;
				// As in the single-marker routine, all traits with both effects gives two separate
				// effect panes.
				if ((dataType == "EstA,EstD") && traitID == 0)
				{
					GraphPane myPane = GetMyPane(methodData, traitNum, chromosomeID, "EstA", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "EstA");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, "EstD", ref TName);
					//Graph's parameter setting
					myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane1.YAxis.Title.Text = GetYAxisTitle(1, "EstD");
					myPane1.Title.Text = GetTile(traitID, TName);
					myPane1.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane1, 2);

					masterPane.Add(myPane1);
				}
				else if (traitID == 0)
				{
					GraphPane myPane = GetMyPane(methodData, traitNum, chromosomeID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					if (dataNum == 2)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
					else if (dataNum == 3)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);

						GraphPane myPane2 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[2], ref TName);
						//Graph's parameter setting
						myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane2.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[2]);
						myPane2.Title.Text = GetTile(traitID, TName);
						myPane2.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane2, 3);

						masterPane.Add(myPane2);
					}
				}
				else if(traitID > 0)
				{
					GraphPane myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);
			
					if (dataNum == 2)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
					else if (dataNum == 3)
					{
						//Estimates
						GraphPane myPane1 = GetMyPane_Est(methodData, traitNum, chromosomeID, traitID, ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
				}
				//show masterpane
				masterPane.Title.Text = GetTile(traitID, TName);
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SingleColumn);
					zgc.AxisChange();
				}
			}
		}

		/// <summary>
		/// Create the Inclusive Composite Interval Mapping ADD graph
		/// </summary>
		private void CreateGraph_ADD(ZedGraphControl zgc)
		{
			// Same structure with code 3, the ICIM results; the pane builders draw curves for it,
			// as for IM.
			bool isMaster = false;

			int methodData = 3;
			int dataNum = 0;
			string dataType = String.Empty;
			if (!isLod && !isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 0;
				dataType = String.Empty;
			}
			else if (isLod && !isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "LOD";
			}
			else if (!isLod && isEstA && !isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "EstA";
			}
			else if (!isLod && !isEstA && isEstD)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "EstD";
			}
			else if (!isLod && isEstA && isEstD)
			{
				if (traitID == 0)
				{
					isMaster = true;
					dataNum = 2;
				}
				else
				{
					isMaster = false;
					dataNum = 2;
				}
				dataType = "EstA,EstD";
			}
			else if (isLod && isEstA && !isEstD)
			{
				isMaster = true;
				dataNum = 2;
				dataType = "LOD,EstA";
			}
			else if (isLod && !isEstA && isEstD)
			{
				isMaster = true;
				dataNum = 2;
				dataType = "LOD,EstD";
			}
			else if (isLod && isEstA && isEstD)
			{
				isMaster = true;
				dataNum = 3;
				dataType = "LOD,EstA,EstD";
			}

			if (!isMaster) 
			{
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					MasterPane masterPane = new MasterPane();
					//"trait" of master pane's title.
					string TName = string.Empty;
					//get pane
					for (int cID = 0; cID < chromosomeNum; cID++)
					{
						if (TS_chromosomeNames[cID])
						{
							//first graphics(LOD) show three charts.second the Estimates only show two
							if (dataNum == 1)
							{
								GraphPane myPane = new GraphPane();
								if (traitID == 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane(methodData, traitNum, cID + 1, dataType, ref TName);
									}
								}
								else if (traitID > 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane_Lod(methodData, traitNum, cID + 1, traitID, dataType, ref TName);
									}
									else if (dataNum == 2)
									{
										myPane = GetMyPane_Est(methodData, traitNum, cID + 1, traitID, ref TName);
									}
								}
								//Graph's parameter setting
								myPane.XAxis.Title.Text = GetXAxisTitle(true, false, cID + 1);
								myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
								myPane.Title.Text = GetTile(traitID, TName);
								myPane.Chart.Fill = GetFill("Chart");

								CreatePane(ref myPane, cID + 1);

								masterPane.Add(myPane);
							}
							else if (dataNum == 2)
							{
								GraphPane myPane = GetMyPane_Est(methodData, traitNum, cID + 1, traitID, ref TName);
								//Graph's parameter setting
								myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, cID + 1);
								myPane.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
								myPane.Title.Text = GetTile(traitID, TName);
								myPane.Chart.Fill = GetFill("Chart");

								CreatePane(ref myPane, cID + 1);

								masterPane.Add(myPane);
							}
						}
					}

					//show masterpane
					masterPane.Title.Text = GetTile(traitID, TName);
					masterPane.Fill = GetFill("Master");

					CreateMasterPane(ref masterPane);
					zgc.MasterPane = masterPane;
					using (Graphics g = this.CreateGraphics())
					{
						masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
						zgc.AxisChange();
					}
				}
				else
				{
					//show graph pane
					GraphPane myPane = new GraphPane();
					string TName = string.Empty;
					if (traitID == 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane(methodData, traitNum, chromosomeID, dataType, ref TName);
						}
					}
					else if (traitID > 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataType, ref TName);
						}
						else if (dataNum == 2)
						{
							myPane = GetMyPane_Est(methodData, traitNum, chromosomeID, traitID, ref TName);
						}
					}
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 0);

					zgc.GraphPane = myPane;
					zgc.AxisChange();
				}
			}
			else
			{
				MasterPane masterPane = new MasterPane();
				//"trait" of master pane's title.
				string TName = string.Empty;
				if ((dataType == "EstA,EstD") && traitID == 0)
				{
					GraphPane myPane = GetMyPane(methodData, traitNum, chromosomeID, "EstA", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "EstA");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, "EstD", ref TName);
					//Graph's parameter setting
					myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane1.YAxis.Title.Text = GetYAxisTitle(1, "EstD");
					myPane1.Title.Text = GetTile(traitID, TName);
					myPane1.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane1, 2);

					masterPane.Add(myPane1);
				}
				else if (traitID == 0)
				{
					GraphPane myPane = GetMyPane(methodData, traitNum, chromosomeID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					if (dataNum == 2)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
					else if (dataNum == 3)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);

						GraphPane myPane2 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[2], ref TName);
						//Graph's parameter setting
						myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane2.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[2]);
						myPane2.Title.Text = GetTile(traitID, TName);
						myPane2.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane2, 3);

						masterPane.Add(myPane2);
					}
				}
				else if (traitID > 0)
				{
					GraphPane myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					if (dataNum == 2)
					{
						string[] dataTypeArray = dataType.Split(',');
						GraphPane myPane1 = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataTypeArray[1], ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
					else if (dataNum == 3)
					{
						//Estimates
						GraphPane myPane1 = GetMyPane_Est(methodData, traitNum, chromosomeID, traitID, ref TName);
						//Graph's parameter setting
						myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
						myPane1.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
						myPane1.Title.Text = GetTile(traitID, TName);
						myPane1.Chart.Fill = GetFill("Chart");

						CreatePane(ref myPane1, 2);

						masterPane.Add(myPane1);
					}
				}
				//show masterpane
				masterPane.Title.Text = GetTile(traitID, TName);
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SingleColumn);
					zgc.AxisChange();
				}
			}
		}

		/// <summary>
		/// Create the Selective Genotyping graph
		/// </summary>
		private void CreateGraph_SGM(ZedGraphControl zgc)
		{
			// Selective genotyping has two series. LOD alone or FreqDiff alone gives one pane, and
			// both give a stacked pair with LOD on top; with neither, dataNum stays 0 and an empty
			// pane is shown.
			bool isMaster = false;

			int methodData = 5;
			int dataNum = 0;
			string dataType = String.Empty;
			if (!isLodSGM && !isFreqDiff)
			{
				isMaster = false;
				dataNum = 0;
				dataType = String.Empty;
			}
			else if (isLodSGM && !isFreqDiff)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "LOD";
			}
			else if (!isLodSGM && isFreqDiff)
			{
				isMaster = false;
				dataNum = 1;
				dataType = "FreqDiff";
			}
			else if (isLodSGM && isFreqDiff)
			{
				isMaster = true;
				dataNum = 2;
				dataType = "LOD,FreqDiff";
			}

			if (!isMaster) 
			{
				if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
				{
					MasterPane masterPane = new MasterPane();
					//"trait" of master pane's title.
					string TName = string.Empty;
					//get pane
					for (int cID = 0; cID < chromosomeNum; cID++)
					{
						// There is no effect pair here, so only dataNum 1 draws panes in the
						// subset grid.
						if (TS_chromosomeNames[cID])
						{
							//first graphics(LOD & Allele Freq)
							if (dataNum == 1)
							{
								GraphPane myPane = new GraphPane();
								if (traitID == 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane(methodData, traitNum, cID + 1, dataType, ref TName);
									}
								}
								else if (traitID > 0)
								{
									if (dataNum == 1)
									{
										myPane = GetMyPane_Lod(methodData, traitNum, cID + 1, traitID, dataType, ref TName);
									}
								}
								//Graph's parameter setting
								myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, cID + 1);
								myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
								myPane.Title.Text = GetTile(traitID, TName);
								myPane.Chart.Fill = GetFill("Chart");

								CreatePane(ref myPane, cID + 1);

								masterPane.Add(myPane);
							}
						}
					}

					//show masterpane
                    masterPane.Title.Text = GetTile(traitID, TName);
					masterPane.Fill = GetFill("Master");

					CreateMasterPane(ref masterPane);
					zgc.MasterPane = masterPane;
					using (Graphics g = this.CreateGraphics())
					{
						masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
						zgc.AxisChange();
					}
				}
				else
				{
					//show graph pane
					GraphPane myPane = new GraphPane();
					string TName = string.Empty;
					if (traitID == 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane(methodData, traitNum, chromosomeID, dataType, ref TName);
						}
					}
					else if (traitID > 0)
					{
						if (dataNum == 1)
						{
							myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataType, ref TName);
						}
					}
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 0);

					zgc.GraphPane = myPane;
					zgc.AxisChange();
				}
			}
			else
			{
				MasterPane masterPane = new MasterPane();
				//"trait" of master pane's title.
				string TName = string.Empty;
				// All traits: the LOD and FreqDiff panes each overlay every trait, and
				// "LOD,FreqDiff".Split(',')[1] is FreqDiff.
				if (traitID == 0)
				{
					GraphPane myPane = GetMyPane(methodData, traitNum, chromosomeID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					string[] dataTypeArray = dataType.Split(',');
					GraphPane myPane1 = GetMyPane(methodData, traitNum, chromosomeID, dataTypeArray[1], ref TName);
					//Graph's parameter setting
					myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
					myPane1.Title.Text = GetTile(traitID, TName);
					myPane1.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane1, 2);

					masterPane.Add(myPane1);
				}
				else if (traitID > 0)
				{
					// One trait: the same two panes, drawn from that trait only.
					GraphPane myPane = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, "LOD", ref TName);
					//Graph's parameter setting
					myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
					myPane.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
					myPane.Title.Text = GetTile(traitID, TName);
					myPane.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane, 1);

					masterPane.Add(myPane);

					string[] dataTypeArray = dataType.Split(',');
					GraphPane myPane1 = GetMyPane_Lod(methodData, traitNum, chromosomeID, traitID, dataTypeArray[1], ref TName);
					//Graph's parameter setting
					myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
					myPane1.YAxis.Title.Text = GetYAxisTitle(1, dataTypeArray[1]);
					myPane1.Title.Text = GetTile(traitID, TName);
					myPane1.Chart.Fill = GetFill("Chart");

					CreatePane(ref myPane1, 2);

					masterPane.Add(myPane1);
				}
				//show masterpane
				masterPane.Title.Text = GetTile(traitID, TName);
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SingleColumn);
					zgc.AxisChange();
				}
			}
		}

		/// <summary>
		/// Create the Single Marker Analysis graph(with Linkage LOD)
		/// </summary>
		private void CreateGraph_SMA_LinkageLOD(ZedGraphControl zgc)
		{
			
		}

		/// <summary>
		/// Create the Simple Interval Mapping graph(with linkage LOD)
		/// </summary>
		private void CreateGraph_SIM_LinkageLOD(ZedGraphControl zgc)
		{
			// Map&LOD view for IM: each pane pairs a chromosome's linkage map with its LOD
			// profile, turned so that position runs down the page. Whole-genome mode gives one
			// such pane per ticked chromosome, or per chromosome when none is ticked.
			int methodData = method;
			if (chromosomeID == 0)
			{
				MasterPane masterPane = new MasterPane();
				//get pane
				for (int cID = 1; cID <= chromosomeNum; cID++)
				{
					if (IsAnyChecked(TS_chromosomeNames))
					{
						if (TS_chromosomeNames[cID - 1])
						{
							string cName = string.Empty;
							// Grid panes skip CreatePane, so each keeps the visible title set by
							// CreatePaneLinkageMap, which is the chromosome name given here.
							GraphPane pane = GetMyPane_LinkageMap_LOD(methodData, cID, ref cName);
							CreatePaneLinkageMap(ref pane);
							pane.Title.Text = cName;
							masterPane.Add(pane);
						}
					}
					else
					{
						string cName = string.Empty;
						GraphPane pane = GetMyPane_LinkageMap_LOD(methodData, cID, ref cName);
						CreatePaneLinkageMap(ref pane);
						pane.Title.Text = cName;
						masterPane.Add(pane);
					}
				}
				//show master pane
				masterPane.Title.Text = "All Chromosomes";
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
					zgc.AxisChange();
				}
			}
			else
			{
				//show graph pane
				string cName = string.Empty;
				GraphPane pane = GetMyPane_LinkageMap_LOD(methodData, chromosomeID, ref cName);
				// A single pane also goes through CreatePane(0), and its title is then set from
				// the chromosome name.
				CreatePaneLinkageMap(ref pane);
				CreatePane(ref pane, 0);
				pane.Title.Text = cName;
				pane.Chart.Fill = GetFill("Chart");

				zgc.GraphPane = pane;
				zgc.AxisChange();
			}
		}

		/// <summary>
		/// Create the Inclusive Composite Interval Mapping ADD graph (with Linkage LOD)
		/// </summary>
		private void CreateGraph_ADD_LinkageLOD(ZedGraphControl zgc)
		{
			// Same as the IM version; only the method code passed to the data calls differs.
			int methodData = method;
			if (chromosomeID == 0)
			{
				MasterPane masterPane = new MasterPane();
				//get pane
				for (int cID = 1; cID <= chromosomeNum; cID++)
				{
					if (IsAnyChecked(TS_chromosomeNames))
					{
						if (TS_chromosomeNames[cID - 1])
						{
							string cName = string.Empty;
							GraphPane pane = GetMyPane_LinkageMap_LOD(methodData, cID, ref cName);
							CreatePaneLinkageMap(ref pane);
							pane.Title.Text = cName;
							masterPane.Add(pane);
						}
					}
					else
					{
						string cName = string.Empty;
						GraphPane pane = GetMyPane_LinkageMap_LOD(methodData, cID, ref cName);
						CreatePaneLinkageMap(ref pane);
						pane.Title.Text = cName;
						masterPane.Add(pane);
					}
				}
				//show master pane
				masterPane.Title.Text = "All Chromosomes";
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
					zgc.AxisChange();
				}
			}
			else
			{
				//show graph pane
				string cName = string.Empty;
				GraphPane pane = GetMyPane_LinkageMap_LOD(methodData, chromosomeID, ref cName);
				CreatePaneLinkageMap(ref pane);
				CreatePane(ref pane, 0);
				pane.Title.Text = cName;
				pane.Chart.Fill = GetFill("Chart");

				zgc.GraphPane = pane;
				zgc.AxisChange();
			}
		}

		/// <summary>
		/// Create the Selective Genotyping graph (with Linkage LOD)
		/// </summary>
		private void CreateGraph_SGM_LinkageLOD(ZedGraphControl zgc)
		{
		}

		/// <summary>
		/// Create the Single Marker Analysis graph (with Linkage QTL)
		/// </summary>
		private void CreateGraph_SMA_LinkageQTL(ZedGraphControl zgc)
		{
		}

		/// <summary>
		/// Create the Simple Interval Mapping graph (with Linkage QTL)
		/// </summary>
		private void CreateGraph_SIM_LinkageQTL(ZedGraphControl zgc)
		{
			// Map&QTL view: the same pane arrangement as Map&LOD, but each pane pairs the map with
			// QTL symbols placed beside it.
			int methodData = method;
			if (chromosomeID == 0)
			{
				MasterPane masterPane = new MasterPane();
				//get pane
				for (int cID = 1; cID <= chromosomeNum; cID++)
				{
					if (IsAnyChecked(TS_chromosomeNames))
					{
						if (TS_chromosomeNames[cID - 1])
						{
							string cName = string.Empty;
							GraphPane pane = GetMyPane_LinkageMap_QTL(methodData, cID, ref cName);
							CreatePaneLinkageMap(ref pane);
							pane.Title.Text = cName;
							masterPane.Add(pane);
						}
					}
					else
					{
						string cName = string.Empty;
						GraphPane pane = GetMyPane_LinkageMap_QTL(methodData, cID, ref cName);
						CreatePaneLinkageMap(ref pane);
						pane.Title.Text = cName;
						masterPane.Add(pane);
					}
				}
				//show master pane
				masterPane.Title.Text = "All Chromosomes";
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
					zgc.AxisChange();
				}
			}
			else
			{
				//show graph pane
				string cName = string.Empty;
				GraphPane pane = GetMyPane_LinkageMap_QTL(methodData, chromosomeID, ref cName);
				CreatePaneLinkageMap(ref pane);
				CreatePane(ref pane, 0);
				pane.Title.Text = cName;
				pane.Chart.Fill = GetFill("Chart");

				zgc.GraphPane = pane;
				zgc.AxisChange();
			}
		}

		/// <summary>
		/// Create the Inclusive Composite Interval Mapping ADD graph (with Linkage QTL)
		/// </summary>
		private void CreateGraph_ADD_LinkageQTL(ZedGraphControl zgc)
		{
			// ICIM counterpart of the IM Map&QTL routine.
			int methodData = method;
			if (chromosomeID == 0)
			{
				MasterPane masterPane = new MasterPane();
				//get pane
				for (int cID = 1; cID <= chromosomeNum; cID++)
				{
					if (IsAnyChecked(TS_chromosomeNames))
					{
						if (TS_chromosomeNames[cID - 1])
						{
							string cName = string.Empty;
							GraphPane pane = GetMyPane_LinkageMap_QTL(methodData, cID, ref cName);
							CreatePaneLinkageMap(ref pane);
							pane.Title.Text = cName;
							masterPane.Add(pane);
						}
					}
					else
					{
						string cName = string.Empty;
						GraphPane pane = GetMyPane_LinkageMap_QTL(methodData, cID, ref cName);
						CreatePaneLinkageMap(ref pane);
						pane.Title.Text = cName;
						masterPane.Add(pane);
					}
				}
				//show master pane
				masterPane.Title.Text = "All Chromosomes";
				masterPane.Fill = GetFill("Master");

				CreateMasterPane(ref masterPane);
				zgc.MasterPane = masterPane;
				using (Graphics g = this.CreateGraphics())
				{
					masterPane.SetLayout(g, PaneLayout.SquareRowPreferred);
					zgc.AxisChange();
				}
			}
			else
			{
				//show graph pane
				string cName = string.Empty;
				GraphPane pane = GetMyPane_LinkageMap_QTL(methodData, chromosomeID, ref cName);
				CreatePaneLinkageMap(ref pane);
				CreatePane(ref pane, 0);
				pane.Title.Text = cName;
				pane.Chart.Fill = GetFill("Chart");

				zgc.GraphPane = pane;
				zgc.AxisChange();
			}
		}

		/// <summary>
		/// Create the Selective Genotyping graph (with Linkage QTL)
		/// </summary>
		private void CreateGraph_SGM_LinkageQTL(ZedGraphControl zgc)
		{

		}
		#endregion

		#region Get pane data

		#region get LinkageMap data
		/// <summary>
		/// Builds a pane holding only the map of one chromosome, drawn in the x band -5 to 0.
		/// </summary>
		private GraphPane GetMyPane_LinkageMap(int chromosomeID, ref string cName, ref double cLength)
		{
			GraphPane myPane = new GraphPane();
			cName = this.figures2D.linkage[chromosomeID - 1].ChrName;
			int markNum = this.figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
			List<string> markNames = this.figures2D.linkage[chromosomeID - 1].MarkerNames;
			List<double> markPos = this.figures2D.linkage[chromosomeID - 1].GetMarkerPos();
			// cLength1 is the last marker position rounded up, so a last marker at 87.3 gives 88
			// and the map spans y 5 to 93.
			double cLength1 = Math.Ceiling(markPos[markNum - 1]);
			for (int i = 0; i < this.figures2D.linkage.Count; i++)
			{
				int j = this.figures2D.linkage[i].MarkerNames.Count;
				if (cLength < markPos[j - 1])
				{
					cLength = this.figures2D.linkage[i].GetMarkerPos()[j - 1];
				}
			}

			double XNumMin1 = -5;
			double XNumMax1 = 0;
			double YNumMin1 = 5;
			double YNumMax1 = cLength1 + 5;
			MyPaneAddLinkageMap(ref myPane, chromosomeID, XNumMin1, XNumMax1, YNumMin1, YNumMax1, false);

			myPane.XAxis.Scale.Min = XNumMin1;
			myPane.XAxis.Scale.Max = XNumMax1;
			// The y-axis runs from YNumMax1 - cLength - cLength1 / 15 to YNumMax1 + cLength1 / 15,
			// with cLength the ref value as the loop above leaves it. The 1/15 margins leave room
			// for the rounded ends; with cLength1 88 and cLength 120 the range is about -32.9 to
			// 98.9.
			myPane.YAxis.Scale.Min = YNumMax1 - cLength - cLength1 / 15;
			myPane.YAxis.Scale.Max = YNumMax1 + cLength1 / 15;

			return myPane;
		}

		/// <summary>
		/// Get GraphPane
		/// </summary>
		private GraphPane GetMyPane(int methodData, int traitNum, int chromosomeID, string datatype, ref string tName)
		{
			int dataXNum = 0;
			GraphPane myPane = new GraphPane();
			string[] lableX = new string[0];
			double YAxisMin = 0;
			double YAxisMax = 0;
			double XAxisMin = 0;
			double XAxisMax = 0;
			for (int i = 1; i <= traitNum; i++)
			{
				if (IsAnyChecked(TS_traitNames))
				{
					if (TS_traitNames[i - 1])
					{
						double XAxisMin1 = 0;
						double XAxisMax1 = 0;
						double YAxisMin1 = 0;
						double YAxisMax1 = 0;
						PointPairList List = GetData_R(method, i, chromosomeID, datatype, ref tName, ref lableX, ref XAxisMin1, ref XAxisMax1, ref YAxisMin1, ref YAxisMax1);
						if (List == null || List.Count == 0)
						{
							return myPane;
						}

						if (dataXNum < List.Count)
						{
							dataXNum = List.Count;
						}

						if (XAxisMin > XAxisMin1)
						{
							XAxisMin = XAxisMin1;
						}
						if (XAxisMax < XAxisMax1)
						{
							XAxisMax = XAxisMax1;
						}
						if (YAxisMin > YAxisMin1)
						{
							YAxisMin = YAxisMin1;
						}
						if (YAxisMax < YAxisMax1)
						{
							YAxisMax = YAxisMax1;
						}
						// Marker-based methods (1, 5) draw bars and interval-mapping methods (2,
						// 3) draw curves, each colored by trait number.
						if (methodData == 1 || methodData == 5)
						{
							BarItem Bar = myPane.AddBar(tName, List, GetColor(i));
							CreateBarItem(ref Bar, i);
						}
						else if (methodData == 2 || methodData == 3)
						{
							LineItem Curve = myPane.AddCurve(tName, List, GetColor(i), GetSymbolType("Line"));
							CreateLineItem(ref Curve, i, traitNum);
						}
					}
				}
				else
				{
					double XAxisMin1 = 0;
					double XAxisMax1 = 0;
					double YAxisMin1 = 0;
					double YAxisMax1 = 0;
					PointPairList List = GetData_R(method, i, chromosomeID, datatype, ref tName, ref lableX, ref XAxisMin1, ref XAxisMax1, ref YAxisMin1, ref YAxisMax1);
					if (List == null || List.Count == 0)
					{
						return myPane;
					}

					if (dataXNum < List.Count)
					{
						dataXNum = List.Count;
					}

					if (XAxisMin > XAxisMin1)
					{
						XAxisMin = XAxisMin1;
					}
					if (XAxisMax < XAxisMax1)
					{
						XAxisMax = XAxisMax1;
					}
					if (YAxisMin > YAxisMin1)
					{
						YAxisMin = YAxisMin1;
					}
					if (YAxisMax < YAxisMax1)
					{
						YAxisMax = YAxisMax1;
					}
					if (methodData == 1 || methodData == 5)
					{
						BarItem Bar = myPane.AddBar(tName, List, GetColor(i));
						CreateBarItem(ref Bar, i);
					}
					else if (methodData == 2 || methodData == 3)
					{
						LineItem Curve = myPane.AddCurve(tName, List, GetColor(i), GetSymbolType("Line"));
						CreateLineItem(ref Curve, i, traitNum);
					}
				}
			}

			//Y轴的最大值
			double ChromosomeYMin = 0;
			// The y range is taken over every chromosome and every trait, not only the ones drawn,
			// so the panes of different chromosomes in a grid share one y scale. This costs
			// chromosomeNum × traitNum GetData_R calls per pane.
			double ChromosomeYMax = 0;
			for (int chromosomeID1 = 1; chromosomeID1 <= chromosomeNum; chromosomeID1++)
			{
				string[] lableX1 = new string[0];
				double XAxisMin1 = 0;
				double XAxisMax1 = 0;
				double YAxisMin1 = 0;
				double YAxisMax1 = 0;
				for (int i = 1; i <= traitNum; i++)
				{
					double XAxisMin2 = 0;
					double XAxisMax2 = 0;
					double YAxisMin2 = 0;
					double YAxisMax2 = 0;
					PointPairList List = GetData_R(method, i, chromosomeID1, datatype, ref tName, ref lableX1, ref XAxisMin2, ref XAxisMax2, ref YAxisMin2, ref YAxisMax2);

					if (XAxisMin1 > XAxisMin2)
					{
						XAxisMin1 = XAxisMin2;
					}
					if (XAxisMax1 < XAxisMax2)
					{
						XAxisMax1 = XAxisMax2;
					}
					if (YAxisMin1 > YAxisMin2)
					{
						YAxisMin1 = YAxisMin2;
					}
					if (YAxisMax1 < YAxisMax2)
					{
						YAxisMax1 = YAxisMax2;
					}

				}
				if (ChromosomeYMin > YAxisMin1)
				{
					ChromosomeYMin = YAxisMin1;
				}
				if (ChromosomeYMax < YAxisMax1)
				{
					ChromosomeYMax = YAxisMax1;
				}
			}

			// A thirtieth of the range is added at both ends, so a range of 0 to 30 becomes -1 to
			// 31.
			double YAxisMinV = ChromosomeYMin - (ChromosomeYMax - ChromosomeYMin) / 30;
			double YAxisMaxV = ChromosomeYMax + (ChromosomeYMax - ChromosomeYMin) / 30;

			if (methodData == 1 || methodData == 5)
			{
				// Bar charts run from 0 to count + 1 so that bars at 1 to n sit inside, and they
				// use the unpadded y range; lableX holds the marker names of the last trait read.
				myPane.XAxis.Scale.Min = 0;
				myPane.XAxis.Scale.Max = dataXNum + 1;
				myPane.YAxis.Scale.Min = ChromosomeYMin;
				myPane.YAxis.Scale.Max = ChromosomeYMax;

				myPane.XAxis.Scale.TextLabels = lableX;
			}
			else if (methodData == 2 || methodData == 3)
			{
				// The x limits are rounded outward to multiples of Step, and an exact multiple
				// gets one extra Step: with Step 1, a maximum of 150 gives 151, and so does 150.4.
				myPane.XAxis.Scale.Min = Math.Floor(XAxisMin / Step) * Step;
				if (XAxisMax % Step == 0)
				{
					myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step + Step;
				}
				else
				{
					myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step;
				}
				// The scales are set before markers, separators and the threshold are added,
				// because MyPaneAddMarkers and MyPaneAddChromosome read the y scale and
				// MyPaneAddLODlines reads the x scale.
				myPane.YAxis.Scale.Min = YAxisMinV;
				myPane.YAxis.Scale.Max = YAxisMaxV;

				//Add marker lines
				MyPaneAddMarkers(ref myPane, chromosomeID);
				//Add chromosome lines
				if (chromosomeID == 0)
				{
					MyPaneAddChromosome(ref myPane);
				}

				if (datatype == "LOD")
				{
					// The threshold is added only for LOD series, and MyPaneAddLODlines draws it
					// only when its button is checked.
					MyPaneAddLODlines(ref myPane, traitID, traitNum);
				}
			}

			return myPane;
		}

		/// <summary>
		/// Get GraphPane
		/// </summary>
		private GraphPane GetMyPane_Est(int methodData, int traitNum, int chromosomeID, int traitID, ref string tName)
		{
			int dataXNum = 0;
			GraphPane myPane = new GraphPane();
			string[] lableX = new string[0];
			double YAxisMin = 0;
			double YAxisMax = 0;
			double XAxisMin = 0;
			double XAxisMax = 0;

			string[] lableX1 = new string[0];
			double XAxisMin1 = 0;
			double XAxisMax1 = 0;
			double YAxisMin1 = 0;
			double YAxisMax1 = 0;

			PointPairList List = GetData_R(method, traitID, chromosomeID, "EstA", ref tName, ref lableX, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
			PointPairList List1 = GetData_R(method, traitID, chromosomeID, "EstD", ref tName, ref lableX1, ref XAxisMin1, ref XAxisMax1, ref YAxisMin1, ref YAxisMax1);

			if (List == null || List.Count == 0)
			{
				return myPane;
			}

			if (dataXNum < List.Count)
			{
				dataXNum = List.Count;
			}

			if (YAxisMin > YAxisMin1)
			{
				YAxisMin = YAxisMin1;
			}
			if (YAxisMax < YAxisMax1)
			{
				YAxisMin = YAxisMin1;
			}

			double ChromosomeYMin = 0;
			double ChromosomeYMax = 0;
			double ChromosomeYMin1 = 0;
			double ChromosomeYMax1 = 0;
			// The y range is gathered over every chromosome for both effects of this trait, so
			// chromosome panes share one scale.
			for (int chromosomeID1 = 1; chromosomeID1 <= chromosomeNum; chromosomeID1++)
			{
				string[] lableX2 = new string[0];
				double XAxisMin3 = 0;
				double XAxisMax3 = 0;
				double YAxisMin3 = 0;
				double YAxisMax3 = 0;

				double XAxisMin4 = 0;
				double XAxisMax4 = 0;
				double YAxisMin4 = 0;
				double YAxisMax4 = 0;

				GetData_R(method, traitID, chromosomeID1, "EstA", ref tName, ref lableX2, ref XAxisMin3, ref XAxisMax3, ref YAxisMin3, ref YAxisMax3);
				GetData_R(method, traitID, chromosomeID1, "EstD", ref tName, ref lableX2, ref XAxisMin4, ref XAxisMax4, ref YAxisMin4, ref YAxisMax4);

				if (YAxisMin3 > YAxisMin4)
				{
					YAxisMin3 = YAxisMin4;
				}
				if (YAxisMax3 < YAxisMax4)
				{
					YAxisMax3 = YAxisMax4;
				}
				if (ChromosomeYMin1 > YAxisMin3)
				{
					ChromosomeYMin1 = YAxisMin3;
				}
				if (ChromosomeYMax1 < YAxisMax3)
				{
					ChromosomeYMax1 = YAxisMax3;
				}
				if (ChromosomeYMin > XAxisMin3)
				{
					ChromosomeYMin = XAxisMin3;
				}
				if (ChromosomeYMax < XAxisMax3)
				{
					ChromosomeYMax = XAxisMax3;
				}
			}

			// The 1/30 padding applies to curves; bar charts below use the unpadded range.
			double YAxisMinV = ChromosomeYMin1 - (ChromosomeYMax1 - ChromosomeYMin1) / 30;
			double YAxisMaxV = ChromosomeYMax1 + (ChromosomeYMax1 - ChromosomeYMin1) / 30;

			if (methodData == 1 || methodData == 5)
			{
				BarItem Bar = myPane.AddBar(GetL("EstA"), List, Color.Black);
				CreateBarItem(ref Bar, 1);

				BarItem Bar1 = myPane.AddBar(GetL("EstD"), List1, Color.Red);
				CreateBarItem(ref Bar1, 2);

				// Bar version: x runs from 0 to count + 1 as in GetMyPane, and y covers the
				// unpadded effect range of all chromosomes.
				myPane.XAxis.Scale.Min = 0;
				myPane.XAxis.Scale.Max = dataXNum + 1;
				myPane.YAxis.Scale.Min = ChromosomeYMin1;
				myPane.YAxis.Scale.Max = ChromosomeYMax1;

				myPane.XAxis.Scale.TextLabels = lableX;
			}
			else if (methodData == 2 || methodData == 3)
			{
				LineItem Curve = myPane.AddCurve(GetL("EstA"), List, Color.Black, GetSymbolType("Line"));
				CreateLineItem(ref Curve, 1, traitNum);
				LineItem Curve1 = myPane.AddCurve(GetL("EstD"), List1, Color.Red, GetSymbolType("Line"));
				CreateLineItem(ref Curve1, 2, traitNum);

				// Curve x-axis limits are rounded to Step exactly as in GetMyPane.
				myPane.XAxis.Scale.Min = Math.Floor(XAxisMin / Step) * Step;
				if (XAxisMax % Step == 0)
				{
					myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step + Step;
				}
				else
				{
					myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step;
				}
				myPane.YAxis.Scale.Min = YAxisMinV;
				myPane.YAxis.Scale.Max = YAxisMaxV;

				//Add marker lines
				MyPaneAddMarkers(ref myPane, chromosomeID);
				//Add chromosome lines
				if (chromosomeID == 0)
				{
					MyPaneAddChromosome(ref myPane);
				}
			}

			return myPane;
		}

		/// <summary>
		/// Get GraphPane
		/// </summary>
		private GraphPane GetMyPane_Lod(int methodData, int traitNum, int chromosomeID, int traitID, string datatype, ref string tName)
		{
			int dataXNum = 0;
			GraphPane myPane = new GraphPane();
			string[] lableX = new string[0];
			double YAxisMin = 0;
			double YAxisMax = 0;
			double XAxisMin = 0;
			double XAxisMax = 0;
			PointPairList List = GetData_R(method, traitID, chromosomeID, datatype, ref tName, ref lableX, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
			if (List == null || List.Count == 0)
			{
				return myPane;
			}

			if (dataXNum < List.Count)
			{
				dataXNum = List.Count;
			}

			double YAxisMin4 = 0;
			double YAxisMax4 = 0;
			double YAxisMin5 = 0;
			double YAxisMax5 = 0;

			for (int chromosomeID1 = 1; chromosomeID1 <= chromosomeNum; chromosomeID1++)
			{
				string[] lableX2 = new string[0];
				double XAxisMin3 = 0;
				double XAxisMax3 = 0;
				double YAxisMin3 = 0;
				double YAxisMax3 = 0;

				GetData_R(method, traitID, chromosomeID1, datatype, ref tName, ref lableX2, ref XAxisMin3, ref XAxisMax3, ref YAxisMin3, ref YAxisMax3);
				if (YAxisMin4 > XAxisMin3)
				{
					YAxisMin4 = XAxisMin3;
				}
				if (YAxisMax4 < XAxisMax3)
				{
					YAxisMax4 = XAxisMax3;
				}
				if (YAxisMin5 > YAxisMin3)
				{
					YAxisMin5 = YAxisMin3;
				}
				if (YAxisMax5 < YAxisMax3)
				{
					YAxisMax5 = YAxisMax3;
				}
			}

			// Curves get the 1/30 padding; bars use the unpadded YAxisMin5 and YAxisMax5.
			double YAxisMinV = YAxisMin5 - (YAxisMax5 - YAxisMin5) / 30;
			double YAxisMaxV = YAxisMax5 + (YAxisMax5 - YAxisMin5) / 30;

			if (methodData == 1 || methodData == 5)
			{
				BarItem Bar = myPane.AddBar(GetL(datatype), List, GetColor(0));
				CreateBarItem(ref Bar, 1);

				myPane.XAxis.Scale.Min = 0;
				myPane.XAxis.Scale.Max = dataXNum + 1;
				myPane.YAxis.Scale.Min = YAxisMin5;
				myPane.YAxis.Scale.Max = YAxisMax5;

				myPane.XAxis.Scale.TextLabels = lableX;
			}
			else if (methodData == 2 || methodData == 3)
			{
				LineItem Curve = myPane.AddCurve(GetL(datatype), List, GetColor(0), GetSymbolType("Line"));
				CreateLineItem(ref Curve, 1, traitNum);

				// Unlike GetMyPane, the curve x-axis spans exactly the data bounds, without
				// rounding to Step.
				myPane.XAxis.Scale.Min = XAxisMin;
				myPane.XAxis.Scale.Max = XAxisMax;
				myPane.YAxis.Scale.Min = YAxisMinV;
				myPane.YAxis.Scale.Max = YAxisMaxV;

				//Add marker lines
				MyPaneAddMarkers(ref myPane, chromosomeID);
				//Add chromosome lines
				if (chromosomeID == 0)
				{
					MyPaneAddChromosome(ref myPane);
				}
				if (datatype == "LOD")
				{
					MyPaneAddLODlines(ref myPane, traitID, traitNum);
				}
			}

			return myPane;
		}

		/// <summary>
		/// Pairs one chromosome's linkage map with its LOD profiles rotated by ChangePoint, so map
		/// and curves share a vertical position axis with position growing downward and LOD growing
		/// to the right. The map is drawn to the left of the LOD area, with a LOD scale of its own
		/// along the top.
		/// </summary>
		private GraphPane GetMyPane_LinkageMap_LOD(int methodData, int chromosomeID, ref string cName)
		{
			GraphPane myPane = new GraphPane();
			cName = this.figures2D.linkage[chromosomeID - 1].ChrName;
			int markNum = this.figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
			List<string> markNames = this.figures2D.linkage[chromosomeID - 1].MarkerNames;
			List<double> markPos = this.figures2D.linkage[chromosomeID - 1].GetMarkerPos();

			double cLength = this.figures2D.linkage[chromosomeID - 1].GetLength();
			double cLength0 = this.figures2D.linkage[chromosomeID - 1].StartPos0();
			// A zero-length chromosome is treated as length 5, so the margins and label offsets
			// derived from cLength stay positive.
			if (cLength == 0)
			{
				cLength = 5;
			}

			string dataName = string.Empty;
			string[] lableX11 = new string[0];
			double max1 = 0;
			double max2 = 0;
			double d1 = 0;
			double d2 = 0;
			if (traitID == 0)    //for all traits
			{
				for (int traitID1 = 1; traitID1 <= this.traitNum; traitID1++)
				{
					if (IsAnyChecked(TS_traitNames))
					{
						if (TS_traitNames[traitID1 - 1])
						{
							double minValue1 = 0;
							double maxValue1 = 0;
							double minPos1 = 0;
							double maxPos1 = 0;
							// The ref arguments land by position: minValue1 and maxValue1 receive
							// GetData_R's x (position) bounds and minPos1 and maxPos1 its y (LOD)
							// bounds. So d1 and max1 track positions, and d2 and max2 track LOD
							// values.
							PointPairList List = GetData_R(methodData, traitID1, chromosomeID, "LOD", ref dataName, ref lableX11, ref minValue1, ref maxValue1, ref minPos1, ref maxPos1);
							if (List == null || List.Count == 0)
							{
								// An empty trait ends drawing and returns the pane with only the
								// curves added so far, before the map is drawn.
								return myPane;
							}
							if (max1 < maxValue1)
							{
								max1 = maxValue1;
							}
							if (max2 < maxPos1)
							{
								max2 = maxPos1;
							}
							if (d1 > minValue1)
							{
								d1 = minValue1;
							}
							if (d2 > minPos1)
							{
								d2 = minPos1;
							}
							// ChangePoint turns each (position, LOD) point into (LOD, -position)
							// before it is drawn.
							LineItem Curve = myPane.AddCurve("LOD", ChangePoint(List), GetColor(traitID1), GetSymbolType("Line"));
							CreateLineItem(ref Curve, traitID1, traitNum);
						}
					}
					else
					{
						double minValue1 = 0;
						double maxValue1 = 0;
						double minPos1 = 0;
						double maxPos1 = 0;
						PointPairList List = GetData_R(methodData, traitID1, chromosomeID, "LOD", ref dataName, ref lableX11, ref minValue1, ref maxValue1, ref minPos1, ref maxPos1);
						if (List == null || List.Count == 0)
						{
							return myPane;
						}
						if (max1 < maxValue1)
						{
							max1 = maxValue1;
						}
						if (max2 < maxPos1)
						{
							max2 = maxPos1;
						}
						if (d1 > minValue1)
						{
							d1 = minValue1;
						}
						if (d2 > minPos1)
						{
							d2 = minPos1;
						}
						LineItem Curve = myPane.AddCurve("LOD", ChangePoint(List), GetColor(traitID1), GetSymbolType("Line"));
						CreateLineItem(ref Curve, traitID1, traitNum);
					}
				}
			}
			else
			{
				// For one trait the bounds go straight into d1, max1, d2 and max2, in the same
				// order.
				PointPairList List = GetData_R(methodData, traitID, chromosomeID, "LOD", ref dataName, ref lableX11, ref d1, ref max1, ref d2, ref max2);
				if (List == null || List.Count == 0)
				{
					return myPane;
				}
				LineItem Curve = myPane.AddCurve("LOD", ChangePoint(List), GetColor(0), GetSymbolType("Line"));
				CreateLineItem(ref Curve, 1, traitNum);
			}

			//Y轴的最大值
			double ChromosomeYMin = 0;
			double ChromosomeYMax = 0;
			for (int chromosomeID1 = 1; chromosomeID1 <= chromosomeNum; chromosomeID1++)
			{
				string[] lableX2 = new string[0];
				double XAxisMin1 = 0;
				double XAxisMax1 = 0;
				double YAxisMin1 = 0;
				double YAxisMax1 = 0;
				for (int i = 1; i <= traitNum; i++)
				{
					double XAxisMin2 = 0;
					double XAxisMax2 = 0;
					double YAxisMin2 = 0;
					double YAxisMax2 = 0;
					PointPairList List = GetData_R(methodData, i, chromosomeID1, "LOD", ref dataName, ref lableX2, ref XAxisMin2, ref XAxisMax2, ref YAxisMin2, ref YAxisMax2);
					if (XAxisMin1 > XAxisMin2)
					{
						XAxisMin1 = XAxisMin2;
					}
					if (XAxisMax1 < XAxisMax2)
					{
						XAxisMax1 = XAxisMax2;
					}
					if (YAxisMin1 > YAxisMin2)
					{
						YAxisMin1 = YAxisMin2;
					}
					if (YAxisMax1 < YAxisMax2)
					{
						YAxisMax1 = YAxisMax2;
					}
				}
				if (ChromosomeYMin > YAxisMin1)
				{
					ChromosomeYMin = YAxisMin1;
				}
				if (ChromosomeYMax < YAxisMax1)
				{
					ChromosomeYMax = YAxisMax1;
				}
			}

			// The LOD bounds are replaced by the range over every chromosome and trait, so all
			// Map&LOD panes share one LOD scale.
			d2 = ChromosomeYMin;
			max2 = ChromosomeYMax;
			// ChangeXY applies the same rotation to the bounds: with positions 0 to 120 and LOD 0
			// to 12, the LOD area spans x 0 to 12 and y -120 to 0.
			ChangeXY(ref d1, ref max1, ref d2, ref max2);

			double XNumMin1 = d1;
			double XNumMax1 = max1;

			double YNumMin1 = d2;
			double YNumMax1 = max2;

			PointPairList list1 = new PointPairList();
			// list1 is the horizontal LOD axis along the top edge, running a thirtieth of the LOD
			// span past the maximum; list2 is the vertical zero line down the left edge of the LOD
			// area.
			list1.Add(XNumMin1, YNumMax1);
			list1.Add(XNumMax1 + (XNumMax1 - XNumMin1) / 30, YNumMax1);
			LineItem c1 = myPane.AddCurve(null, list1, Color.Black, SymbolType.None);
			CreateLineItemLinkageMap(ref c1);

			PointPairList list2 = new PointPairList();
			list2.Add(XNumMin1, YNumMax1);
			list2.Add(XNumMin1, YNumMin1);
			LineItem c2 = myPane.AddCurve(null, list2, Color.Black, SymbolType.None);
			CreateLineItemLinkageMap(ref c2);

			// "LOD Score" sits centred above the axis, an eighth of the chromosome length higher.
			TextObj text = new TextObj("LOD Score", (XNumMin1 + XNumMax1) / 2, YNumMax1 + cLength * 0.125f, CoordType.AxisXYScale);
			CreateTextObjLinkageMap(ref text);
			myPane.GraphObjList.Add(text);

			// GetScale chooses the tick step. A LOD range of 12 gives step 2 and count 6, so ticks
			// stand at 0, 2, …, 12 counted from XNumMin1, each cLength/80 tall, with labels
			// cLength/20 above the axis and two points smaller.
			double scale = GetScale(ChromosomeYMax - ChromosomeYMin);
			int count = Convert.ToInt32(Math.Floor((ChromosomeYMax - ChromosomeYMin) / scale));
			for (int i1 = 0; i1 <= count; i1++)
			{
				double X = XNumMin1 + scale * i1;
				PointPairList list3 = new PointPairList();
				list3.Add(X, YNumMax1);
				list3.Add(X, YNumMax1 + cLength / 80);
				LineItem c3 = myPane.AddCurve(null, list3, Color.Black, SymbolType.None);
				CreateLineItemLinkageMap(ref c3);

				TextObj text1 = new TextObj(X.ToString(), X, YNumMax1 + cLength / 20, CoordType.AxisXYScale);
				CreateTextObjLinkageMap(ref text1);
				text1.FontSpec.Size = text1.FontSpec.Size - 2;
				myPane.GraphObjList.Add(text1);
			}

			// The map fills a band as wide as the LOD area, directly to its left. For LOD 0 to 12
			// that band is -12 to 0, and MyPaneAddLinkageMap with isLOD true puts the bar at
			// -12.48 to -11.52 so its labels fill the rest.
			MyPaneAddLinkageMap(ref myPane, chromosomeID, XNumMin1 * 2 - XNumMax1, XNumMin1, YNumMin1, YNumMax1, true);
			// The x-axis reaches left by twice the band's width, to -24 in the example, and right
			// to a tenth of the LOD span past the maximum, 13.2. The y-axis adds a tenth of the
			// length below and a fifth above for the title and ticks.
			myPane.XAxis.Scale.Min = XNumMin1 * 2 - 2 * XNumMax1;
			myPane.XAxis.Scale.Max = XNumMax1 + (XNumMax1 - XNumMin1) / 10;
			myPane.YAxis.Scale.Min = YNumMin1 - cLength / 10;
			myPane.YAxis.Scale.Max = YNumMax1 + cLength / 5;
			// For chromosomes of length 5 or less, including zero-length ones, the y margins use a
			// fifth of the LOD span instead.
			if (cLength <= 5)
			{
				myPane.YAxis.Scale.Min = YNumMin1 - (XNumMax1 - XNumMin1) / 5;
				myPane.YAxis.Scale.Max = YNumMax1 + (XNumMax1 - XNumMin1) / 5;
			}

			return myPane;
		}

		/// <summary>
		/// Pairs one chromosome's linkage map, drawn in the fixed x band -10 to 0 over y from
		/// -cLength to 0, with QTL symbols to its right. Each trait that has QTL on this chromosome
		/// gets its own column, plus its own symbol and color from CreatePointLinkageMapQTL.
		/// </summary>
		private GraphPane GetMyPane_LinkageMap_QTL(int methodData, int chromosomeID, ref string cName)
		{
			GraphPane myPane = new GraphPane();
			cName = this.figures2D.linkage[chromosomeID - 1].ChrName;
			int markNum = this.figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
			List<string> markNames = this.figures2D.linkage[chromosomeID - 1].MarkerNames;
			List<double> markPos = this.figures2D.linkage[chromosomeID - 1].GetMarkerPos();

			double cLength = this.figures2D.linkage[chromosomeID - 1].GetLength();
			double cLength0 = this.figures2D.linkage[chromosomeID - 1].StartPos0();

			double XNumMin1 = 0;
			double XNumMax1 = 1 * 10;
			double YNumMin1 = -cLength;
			double YNumMax1 = 0;
			double YNumMin0 = -XNumMax1;
			double YNumMax0 = XNumMin1;
			double XNumMin0 = YNumMin1;
			double XNumMax0 = YNumMax1;

			MyPaneAddLinkageMap(ref myPane, chromosomeID, YNumMin0, YNumMax0, XNumMin0, XNumMax0, false);

			// distance is the column spacing, 10/30 ≈ 0.33. QTLXIncrement equals the spacing
			// MyPaneAddLinkageMap gives the marker label rows, cLength / (markNum - 1), so QTL
			// line up with those rows.
			double distance = (YNumMax0 - YNumMin0) / 30d;
			int chromosomeQTLNum = 1;
			double QTLXIncrement = (YNumMax0 - YNumMin0) / 10d;
			if (cLength != 0)
			{
				QTLXIncrement = cLength / (markNum - 1);
			}

			if (traitID == 0)  //traitAll
			{
				for (int i = 0; i < traitNum; i++)
				{
					if (IsAnyChecked(TS_traitNames))
					{
						if (TS_traitNames[i])
						{
							string dataName = string.Empty;
							PointPairList List = GetData_Q(methodData, i + 1, chromosomeID, "LOD", ref dataName);
							// A trait with no QTL on this chromosome is skipped.
							if (List == null || List.Count == 0)
							{
								continue;
							}
							if (List.Count > 0)
							{
								PointPairList List1 = new PointPairList();
								for (int j = 0; j < List.Count; j++)
								{
									double xValue0 = List[j].X;
									string markNames0 = Convert.ToString(List[j].Tag);
									int markNum0 = 1;
									// markNum0 becomes the 1-based number of the last marker at or
									// before the QTL position. The check below holds it under
									// markNum, so the pair markNum0, markNum0 + 1 always exists.
									for (int k = 0; k < markNum; k++)
									{
										if (xValue0 >= markPos[k])
										{
											markNum0 = k + 1;
										}
									}
									if (markNum0 == markNum)
									{
										markNum0 = markNum0 - 1;
									}

									double Y = -xValue0;
									double X1 = -markPos[markNum0 - 1];
									double X2 = -markPos[markNum0];

									double yValue1 = -QTLXIncrement * (markNum0 - 1);
									double yValue2 = -QTLXIncrement * markNum0;

									double xValue = XNumMin1 + chromosomeQTLNum * distance;
									double yValue = 0;
									// The QTL is placed between the label rows of its flanking
									// markers, in proportion to its position between them. With
									// markers at 0, 10 and 40, QTLXIncrement 20 and a QTL at 25:
									// markNum0 is 2, X1 is -10, X2 is -40, and yValue is -20 - 20
									// × 15 / 30 = -30.
									if (Y == X1)
									{
										yValue = yValue1;
									}
									else if (Y == X2)
									{
										yValue = yValue2;
									}
									else if (Y < X1 && Y > X2)
									{
										yValue = yValue1 - QTLXIncrement * (X1 - Y) / (X1 - X2);
									}

									PointPair point = new PointPair(xValue, yValue, markNames0);
									List1.Add(point);
								}
								LineItem curve = myPane.AddCurve("QTL", List1, Color.Black);
								CreatePointLinkageMapQTL(ref curve, i + 1);
								// The column counter advances only for traits that drew QTL, so
								// the columns stay packed.
								chromosomeQTLNum++;
							}
						}
					}
					else
					{
						string dataName = string.Empty;
						PointPairList List = GetData_Q(methodData, i + 1, chromosomeID, "LOD", ref dataName);
						if (List == null || List.Count == 0)
						{
							continue;
						}
						if (List.Count > 0)
						{
							PointPairList List1 = new PointPairList();
							for (int j = 0; j < List.Count; j++)
							{
								double xValue0 = List[j].X;
								string markNames0 = Convert.ToString(List[j].Tag);
								int markNum0 = 1;
								for (int k = 0; k < markNum; k++)
								{
									if (xValue0 >= markPos[k])
									{
										markNum0 = k + 1;
									}
								}
								if (markNum0 == markNum)
								{
									markNum0 = markNum0 - 1;
								}

								double Y = -xValue0;
								double X1 = -markPos[markNum0 - 1];
								double X2 = -markPos[markNum0];

								double yValue1 = -QTLXIncrement * (markNum0 - 1);
								double yValue2 = -QTLXIncrement * markNum0;

								double xValue = XNumMin1 + chromosomeQTLNum * distance;
								double yValue = 0;
								if (Y == X1)
								{
									yValue = yValue1;
								}
								else if (Y == X2)
								{
									yValue = yValue2;
								}
								else if (Y < X1 && Y > X2)
								{
									yValue = yValue1 - QTLXIncrement * (X1 - Y) / (X1 - X2);
								}

								PointPair point = new PointPair(xValue, yValue, markNames0);
								List1.Add(point);
							}
							LineItem curve = myPane.AddCurve("QTL", List1, Color.Black);
							CreatePointLinkageMapQTL(ref curve, i + 1);
							chromosomeQTLNum++;
						}
					}
				}
			}
			else
			{
				string dataName = string.Empty;
				PointPairList List = GetData_Q(methodData, traitID, chromosomeID, "LOD", ref dataName);
				if (List == null || List.Count == 0)
				{
					// The single-trait case with no QTL returns before the axis limits below are
					// set, so ZedGraph scales that pane itself.
					return myPane;
				}
				if (List.Count > 0)
				{
					PointPairList List1 = new PointPairList();
					for (int j = 0; j < List.Count; j++)
					{
						double xValue0 = List[j].X;
						string markNames0 = Convert.ToString(List[j].Tag);
						int markNum0 = 1;
						for (int k = 0; k < markNum; k++)
						{
							if (xValue0 >= markPos[k])
							{
								markNum0 = k + 1;
							}
						}
						if (markNum0 == markNum)
						{
							markNum0 = markNum0 - 1;
						}

						double Y = -xValue0;
						double X1 = -markPos[markNum0 - 1];
						double X2 = -markPos[markNum0];

						double yValue1 = -QTLXIncrement * (markNum0 - 1);
						double yValue2 = -QTLXIncrement * markNum0;

						double xValue = XNumMin1 + chromosomeQTLNum * distance;
						double yValue = 0;
						if (Y == X1)
						{
							yValue = yValue1;
						}
						else if (Y == X2)
						{
							yValue = yValue2;
						}
						else if (Y < X1 && Y > X2)
						{
							yValue = yValue1 - QTLXIncrement * (X1 - Y) / (X1 - X2);
						}

						PointPair point = new PointPair(xValue, yValue, markNames0);
						List1.Add(point);
					}
					LineItem curve = myPane.AddCurve("QTL", List1, Color.Black);
					CreatePointLinkageMapQTL(ref curve, traitID);
					chromosomeQTLNum++;
				}
			}

			myPane.XAxis.Scale.Min = YNumMin0;
			// The x-axis ends 1 unit past the last column. chromosomeQTLNum is one past the last
			// used column, so two traits with QTL give 3 × 10/30 + 1 = 2.
			myPane.XAxis.Scale.Max = XNumMin1 + chromosomeQTLNum * distance + (YNumMax0 - YNumMin0) / 10;
			// A zero-length chromosome leaves the y-axis to ZedGraph's automatic scaling.
			if (cLength != 0)
			{
				myPane.YAxis.Scale.Min = YNumMin1 - cLength / 10;
				myPane.YAxis.Scale.Max = YNumMax1 + cLength / 5;
			}

			return myPane;
		}

		#endregion

		/// <summary>
		/// Add markers position
		/// </summary>
		private void MyPaneAddMarkers(ref GraphPane myPane, int chromosomeID)
		{
			// Marks every marker as a red diamond at y = 0, with a tag
			// "chromosome:marker(position)" for point tooltips. In whole-genome mode each
			// chromosome's positions are shifted by the lengths of the chromosomes before it,
			// minus its own start. GetData_R uses the same offsets, so markers line up with the
			// curves.
			if (chromosomeID == 0)
			{
				PointPairList List = new PointPairList();
				double allLength = 0;

				for (int i = 0; i < figures2D.linkage.Count; i++)
				{
					string chrName = figures2D.linkage[i].ChrName;
					List<double> positions = figures2D.linkage[i].GetMarkerPos();
					List<string> markNames = figures2D.linkage[i].MarkerNames;
					double chrLength = figures2D.linkage[i].GetLength();
					double pos0 = figures2D.linkage[i].StartPos0();

					for (int j = 0; j < positions.Count; j++)
					{
						double xValue = positions[j] - pos0 + allLength;
						double yValue = 0;
						string tag = chrName + ":" + markNames[j] + "(" + positions[j] + ")";
						List.Add(xValue, yValue, tag);
					}
					// With lengths 100 and 80 and start 0, a chromosome-2 marker at 30 lands at x
					// 130.
					allLength = chrLength + allLength;
				}
				LineItem curve = myPane.AddCurve("Markers' Position", List, Color.Red);
				CreatPoint(ref curve);
			}
			else
			{
				int cID = chromosomeID - 1;
				PointPairList List = new PointPairList();

				string chrName = figures2D.linkage[cID].ChrName;
				List<double> positions = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
				List<string> markNames = figures2D.linkage[cID].MarkerNames;
				double chrLength = figures2D.linkage[cID].GetLength();
				double pos0 = figures2D.linkage[cID].StartPos0();

				for (int i = 0; i < positions.Count; i++)
				{
					// A single chromosome's positions are measured from its start, pos0.
					double xValue = positions[i] - pos0;
					double yValue = 0;
					string tag = chrName + ":" + markNames[i] + "(" + positions[i] + ")";
					List.Add(xValue, yValue, tag);
				}
				LineItem curve = myPane.AddCurve("Markers' Position", List, Color.Red);
				CreatPoint(ref curve);

				if (isShowMarkName)
				{
					// Names are drawn rotated just below the axis, dis = 1/65 of the current y
					// range under 0, so the y scale must already be set.
					double dis = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 65;
					int maxName = 0;

					for (int i = 0; i < positions.Count; i++)
					{
						TextObj text = new TextObj(markNames[i], List[i].X, -dis,
												   CoordType.AxisXYScale, AlignH.Right, AlignV.Center);
						CreateTextObj(ref text);
						myPane.GraphObjList.Add(text);

						if (maxName < chrName.Length)
						{
							maxName = chrName.Length;
						}
					}
					// The y minimum is lowered by dis × (maxName + 2), where the loop takes
					// maxName from chrName.Length, and the numeric x labels are hidden because the
					// names replace them. A y range of 13 and a four-letter chromosome name give
					// 0.2 × 6 = 1.2.
					myPane.YAxis.Scale.Min = myPane.YAxis.Scale.Min - dis * (maxName + 2);
					myPane.XAxis.Scale.IsVisible = false;
				}
				else
				{
					myPane.XAxis.Scale.IsVisible = true;
				}
			}
		}

		/// <summary>
		/// Add the chromosome's name and the lines between the chromosomes
		/// </summary>
		private void MyPaneAddChromosome(ref GraphPane myPane)
		{
			// Draws a grey dashed separator at each boundary between chromosomes laid end to end,
			// across the full current y range, skipping the first chromosome's start. Lengths 100,
			// 80 and 120 give lines at x 100 and 180.
			PointPairList List = new PointPairList();
			double chrLength = 0;
			for (int i = 0; i < figures2D.linkage.Count; i++)
			{
				if (i >= 1)
				{
					PointPair point1 = new PointPair(chrLength, myPane.YAxis.Scale.Min);
					PointPair point2 = new PointPair(chrLength, myPane.YAxis.Scale.Max);
					PointPairList list1 = new PointPairList();
					list1.Add(point1);
					list1.Add(point2);

					LineItem curve1 = myPane.AddCurve(null, list1, Color.Black, SymbolType.None);
					CreateLineChromosome(ref curve1);
				}
				chrLength = chrLength + figures2D.linkage[i].GetLength();
			}

			if (isShowChromosome)
			{
				// Names are centred over each chromosome, a thirtieth of the y range below the
				// top; with those lengths the centres are at 50, 140 and 240.
				double YValue = myPane.YAxis.Scale.Max - (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 30;
				double len = 0;

				for (int i = 0; i < figures2D.linkage.Count; i++)
				{
					double XValue = (len + len + figures2D.linkage[i].GetLength()) / 2;
					TextObj text = new TextObj(figures2D.linkage[i].ChrName, XValue, YValue, CoordType.AxisXYScale);
					text.FontSpec.FontColor = Color.Black;
					text.FontSpec.Border.IsVisible = false;
					text.FontSpec.Fill.IsVisible = false;
					text.FontSpec.Size = 10;
					myPane.GraphObjList.Add(text);

					len = len + figures2D.linkage[i].GetLength();
				}
			}
		}

		/// <summary>
		/// Add the LOD's lines
		/// </summary>
		private void MyPaneAddLODlines(ref GraphPane myPane, int Tid, int TNum)
		{
			// Draws a dashed horizontal line across the current x range at figures2D.thresholdQTL
			// when isThreshold is set, otherwise at figures2D.threshold. The legend entry shows
			// the value used, and the x scale must be set first.
			if (isShowLodLine)
			{
				if (figures2D.isThreshold)
				{
					PointPairList List1 = new PointPairList();
					List1.Add(myPane.XAxis.Scale.Min, figures2D.thresholdQTL);
					List1.Add(myPane.XAxis.Scale.Max, figures2D.thresholdQTL);
					LineItem Curve21 = myPane.AddCurve("Threshold:" + figures2D.thresholdQTL.ToString(), List1, GetColor(0), SymbolType.None);
					CreateLineLOD(ref Curve21, Tid, TNum);
				}
				else
				{
					PointPairList List1 = new PointPairList();
					List1.Add(myPane.XAxis.Scale.Min, figures2D.threshold);
					List1.Add(myPane.XAxis.Scale.Max, figures2D.threshold);
					LineItem Curve21 = myPane.AddCurve("Threshold:" + figures2D.threshold.ToString(), List1, GetColor(0), SymbolType.None);
					CreateLineLOD(ref Curve21, Tid, TNum);
				}
			}
		}

		/// <summary>
		/// Add the Linkage map line
		/// </summary>
		private void MyPaneAddLinkageMap(ref GraphPane myPane, int chromosomeID, double XNumMin, double XNumMax, double YNumMin, double YNumMax, bool isLOD)
		{
			// Draws one chromosome as a vertical bar with rounded ends from YNumMax down to
			// YNumMin. It adds a cross line at each marker's true position and slanted leader
			// lines to evenly spaced label rows, with positions on the left and marker names on
			// the right. XNumMin and XNumMax bound the band the drawing may use.
			string chrName = figures2D.linkage[chromosomeID - 1].ChrName;
			int markNum = figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
			List<string> markNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
			List<double> markPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();

			double cLength = figures2D.linkage[chromosomeID - 1].GetLength();
			double cLength0 = figures2D.linkage[chromosomeID - 1].StartPos0();

			double increment = (XNumMax - XNumMin) / 10;
			// increment is the spacing of the label rows, cLength / (markNum - 1), so the first
			// row is level with the top of the bar and the last with the bottom. A chromosome of
			// length 0 keeps a tenth of the band width and is treated as length 1 below.
			if (cLength > 0)
			{
				increment = cLength / (markNum - 1);
			}
			else
			{
				cLength = 1;
			}

			double distenceAll = XNumMax - XNumMin;
			double distance = distenceAll / 10;
			// distance, a tenth of the band or a fifth in the LOD view, scales the bar width, the
			// leader lengths and the label gaps.
			if (isLOD)
			{
				distance = distenceAll / 5;
			}

			double XNumMin1 = 0;
			double XNumMax1 = 0;
			// The bar sits near the middle of the band's side of 0: a band centred right of 0 puts
			// it at 4.8 to 5.2 distances, otherwise at -5.2 to -4.8. For the band -10 to 0,
			// distance is 1 and the bar spans -5.2 to -4.8.
			if ((XNumMax + XNumMin) / 2 > 0)
			{
				XNumMin1 = 4.8 * distance;
				XNumMax1 = 5.2 * distance;
			}
			else
			{
				XNumMin1 = -5.2 * distance;
				XNumMax1 = -4.8 * distance;
			}
			double YNumMin1 = YNumMin;
			double YNumMax1 = YNumMax;
			// The rounded ends reach markLenth beyond the bar: a thirtieth of the length, or 0.08
			// distance for lengths of 1 or less.
			double markLenth = cLength / 30;
			if (cLength <= 1)
			{
				markLenth = 0.08 * distance;
			}
			// Each end is traced through 21 points across the bar width. The y offsets of 19, 36,
			// …, 99 and 100 hundredths of markLenth equal 100 - (10 - k)² for k = 1 to 10, so each
			// end is a parabola.
			double XDistence = (XNumMax1 - XNumMin1) / 20;
			double YDistence = markLenth / 100;
			PointPairList List1 = new PointPairList();
			#region

			//上面横线
			List1.Add(XNumMin1, YNumMax1, chrName);
			//左边
			List1.Add(XNumMin1, YNumMin1, chrName);
			List1.Add(XNumMin1 + XDistence * 1, YNumMin1 - YDistence * 19, chrName);
			List1.Add(XNumMin1 + XDistence * 2, YNumMin1 - YDistence * 36, chrName);
			List1.Add(XNumMin1 + XDistence * 3, YNumMin1 - YDistence * 51, chrName);
			List1.Add(XNumMin1 + XDistence * 4, YNumMin1 - YDistence * 64, chrName);
			List1.Add(XNumMin1 + XDistence * 5, YNumMin1 - YDistence * 75, chrName);
			List1.Add(XNumMin1 + XDistence * 6, YNumMin1 - YDistence * 84, chrName);
			List1.Add(XNumMin1 + XDistence * 7, YNumMin1 - YDistence * 91, chrName);
			List1.Add(XNumMin1 + XDistence * 8, YNumMin1 - YDistence * 96, chrName);
			List1.Add(XNumMin1 + XDistence * 9, YNumMin1 - YDistence * 99, chrName);
			List1.Add((XNumMin1 + XNumMax1) / 2, YNumMin1 - markLenth, chrName);
			List1.Add(XNumMin1 + XDistence * 11, YNumMin1 - YDistence * 99, chrName);
			List1.Add(XNumMin1 + XDistence * 12, YNumMin1 - YDistence * 96, chrName);
			List1.Add(XNumMin1 + XDistence * 13, YNumMin1 - YDistence * 91, chrName);
			List1.Add(XNumMin1 + XDistence * 14, YNumMin1 - YDistence * 84, chrName);
			List1.Add(XNumMin1 + XDistence * 15, YNumMin1 - YDistence * 75, chrName);
			List1.Add(XNumMin1 + XDistence * 16, YNumMin1 - YDistence * 64, chrName);
			List1.Add(XNumMin1 + XDistence * 17, YNumMin1 - YDistence * 51, chrName);
			List1.Add(XNumMin1 + XDistence * 18, YNumMin1 - YDistence * 36, chrName);
			List1.Add(XNumMin1 + XDistence * 19, YNumMin1 - YDistence * 19, chrName);
			List1.Add(XNumMax1, YNumMin1, chrName);
			//右边
			List1.Add(XNumMax1, YNumMax1, chrName);
			List1.Add(XNumMin1 + XDistence * 19, YNumMax1 + YDistence * 19, chrName);
			List1.Add(XNumMin1 + XDistence * 18, YNumMax1 + YDistence * 36, chrName);
			List1.Add(XNumMin1 + XDistence * 17, YNumMax1 + YDistence * 51, chrName);
			List1.Add(XNumMin1 + XDistence * 16, YNumMax1 + YDistence * 64, chrName);
			List1.Add(XNumMin1 + XDistence * 15, YNumMax1 + YDistence * 75, chrName);
			List1.Add(XNumMin1 + XDistence * 14, YNumMax1 + YDistence * 84, chrName);
			List1.Add(XNumMin1 + XDistence * 13, YNumMax1 + YDistence * 91, chrName);
			List1.Add(XNumMin1 + XDistence * 12, YNumMax1 + YDistence * 96, chrName);
			List1.Add(XNumMin1 + XDistence * 11, YNumMax1 + YDistence * 99, chrName);
			List1.Add((XNumMin1 + XNumMax1) / 2, YNumMax1 + markLenth, chrName);
			List1.Add(XNumMin1 + XDistence * 9, YNumMax1 + YDistence * 99, chrName);
			List1.Add(XNumMin1 + XDistence * 8, YNumMax1 + YDistence * 96, chrName);
			List1.Add(XNumMin1 + XDistence * 7, YNumMax1 + YDistence * 91, chrName);
			List1.Add(XNumMin1 + XDistence * 6, YNumMax1 + YDistence * 84, chrName);
			List1.Add(XNumMin1 + XDistence * 5, YNumMax1 + YDistence * 75, chrName);
			List1.Add(XNumMin1 + XDistence * 4, YNumMax1 + YDistence * 64, chrName);
			List1.Add(XNumMin1 + XDistence * 3, YNumMax1 + YDistence * 51, chrName);
			List1.Add(XNumMin1 + XDistence * 2, YNumMax1 + YDistence * 36, chrName);
			List1.Add(XNumMin1 + XDistence * 1, YNumMax1 + YDistence * 19, chrName);
			List1.Add(XNumMin1, YNumMax1);
			#endregion
			LineItem Curve = myPane.AddCurve(null, List1, Color.Black, SymbolType.None);
			CreateLineItemLinkageMap(ref Curve);

			for (int i = 0; i < markNum; i++)
			{
				//画横线
				PointPairList Listh = new PointPairList();
				// Cross lines sit at each marker's offset from the chromosome start, measured down
				// from YNumMax.
				double yvalue2 = markPos[i] - cLength0;
				string markName1 = markNames[i];
				Listh.Add(XNumMin1, YNumMax1 - yvalue2, markName1 + ":" + yvalue2.ToString());
				Listh.Add(XNumMax1, YNumMax1 - yvalue2, markName1 + ":" + yvalue2.ToString());
				LineItem Curveh = myPane.AddCurve(null, Listh, Color.Black, SymbolType.None);
				CreateLineItemLinkageMap(ref Curveh);
			}

			for (int i = 0; i < markNum; i++)
			{
				//画x轴数值及Marker
				double yvalue1 = markPos[i] - cLength0;
				string markName = markNames[i];
				//画横线
				double markLen = 1.4 * distance;
				// Each leader leaves the bar horizontally for 0.2 distance at the true position,
				// slants to the label row YNumMax - increment × i, and ends with another 0.2 stub,
				// 1.4 distance out in all. Evenly spaced rows keep the labels of clustered markers
				// apart.
				PointPairList List = new PointPairList();
				List.Add(XNumMin1, YNumMax1 - yvalue1, markName + ":" + yvalue1.ToString());
				List.Add(XNumMin1 - 0.2 * distance, YNumMax1 - yvalue1, markName + ":" + yvalue1.ToString());
				List.Add(XNumMin1 - markLen + 0.2 * distance, YNumMax1 - increment * i, markName + ":" + yvalue1.ToString());
				List.Add(XNumMin1 - markLen, YNumMax1 - increment * i, markName + ":" + yvalue1.ToString());
				LineItem Curve1 = myPane.AddCurve(null, List, Color.Black, SymbolType.None);
				CreateLineItemLinkageMap(ref Curve1);

				double textSize2 = GetTextSize(Convert.ToString(yvalue1)) / 2;
				// Left labels show the raw marker position markPos[i], right-aligned so they end
				// at the leader.
				TextObj text = new TextObj(markPos[i].ToString(), XNumMin1 - markLen - distance * 0.2, YNumMax1 - increment * i,
				                         CoordType.AxisXYScale, AlignH.Right, AlignV.Center);
				CreateTextObjLinkageMap(ref text);
				myPane.GraphObjList.Add(text);

				//画Y轴数值
				PointPairList List2 = new PointPairList();
				List2.Add(XNumMax1, YNumMax1 - yvalue1, markName + ":" + yvalue1.ToString());
				List2.Add(XNumMax1 + 0.2 * distance, YNumMax1 - yvalue1, markName + ":" + yvalue1.ToString());
				List2.Add(XNumMax1 + markLen - 0.2 * distance, YNumMax1 - increment * i, markName + ":" + yvalue1.ToString());
				List2.Add(XNumMax1 + markLen, YNumMax1 - increment * i, markName + ":" + yvalue1.ToString());
				LineItem Curve2 = myPane.AddCurve(null, List2, Color.Black, SymbolType.None);
				CreateLineItemLinkageMap(ref Curve2);

				double textSize1 = GetTextSize(Convert.ToString(markName)) / 2;
				// Right labels show marker names, left-aligned from the end of the leader.
				TextObj text1 = new TextObj(markName, XNumMax1 + markLen + distance * 0.2, YNumMax1 - increment * i,
										 CoordType.AxisXYScale, AlignH.Left, AlignV.Center);
				CreateTextObjLinkageMap(ref text1);
				myPane.GraphObjList.Add(text1);
			}
		}
		#endregion

		#region Get data for draw
		/// <summary>
		/// Returns one series of one trait as points and, through the ref arguments, the trait
		/// name, the x labels and the data bounds. Rows are chosen from figures2D.dataR with
		/// DataTable.Select on TraitID and copied into an empty clone of the table, so a second
		/// Select on Chromosome can run. Columns are found by name. The y bounds start at 0, so the
		/// range always includes 0: values from 2 to 9 give 0 and 9.
		/// </summary>
		private PointPairList GetData_R(int methodData, int TId, int CId, string dataType, ref string TName, ref string[] lableX, ref double XAxisMin, ref double XAxisMax, ref double YAxisMin, ref double YAxisMax)
		{
			PointPairList List = new PointPairList();
			// An unknown series name, or a trait with no rows, returns null; callers treat null
			// and an empty list alike.
			if (dataTypes.IndexOf(dataType) == -1)
			{
				return null;
			}
			// Single-marker results are indexed by MarkerID and labelled by MarkerName; a missing
			// column returns null.
			if (methodData == 1)
			{
				string select = "TraitID = " + System.Convert.ToString(TId);
				System.Data.DataRow[] datatRow1 = this.figures2D.dataR.Select(select);
				if (datatRow1.Length == 0)
				{
					return null;
				}
				System.Data.DataTable datatable1 = this.figures2D.dataR.Clone();
				TName = datatRow1[0].ItemArray[1].ToString();
				for (int i = 0; i < datatRow1.Length; i++)
				{
					datatable1.Rows.Add(datatRow1[i].ItemArray);
				}
				int p1 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "MarkerID")
					{
						p1 = i;
					}
				}
				int p2 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (dataType == datatable1.Columns[i].ColumnName)
					{
						p2 = i;
					}
				}

				int p3 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "MarkerName")
					{
						p3 = i;
					}
				}

				if (p1 != -1 && p2 != -1 && p3 != -1)
				{
					// Whole genome: x is the MarkerID value, each marker name becomes an x label,
					// and the tag shows name, x and y to four decimals. The x bounds are the
					// MarkerIDs of the first and last rows.
					if (CId == 0)
					{
						int RowNum = datatable1.Rows.Count;
						lableX = new string[RowNum];

						double YMin = 0;
						double YMax = 0;

						for (int i = 0; i < RowNum; i++)
						{
							double x = System.Convert.ToDouble(
									datatable1.Rows[i].ItemArray[p1]);
							double y = System.Convert.ToDouble(datatable1.Rows[i].ItemArray[p2]);

							string tag = System.Convert.ToString(datatable1.Rows[i].ItemArray[p3]) + "(" +
											   x.ToString() + "," + y.ToString("F4") + ")";
							lableX[i] = System.Convert.ToString(datatable1.Rows[i].ItemArray[p3]);
							List.Add(x, y, tag);
							if (y < YMin)
							{
								YMin = y;
							}
							if (y > YMax)
							{
								YMax = y;
							}
						}
						XAxisMin = System.Convert.ToDouble(datatable1.Rows[0].ItemArray[p1]);
						XAxisMax = System.Convert.ToDouble(datatable1.Rows[RowNum - 1].ItemArray[p1]);
						YAxisMin = YMin;
						YAxisMax = YMax;
					}
					else
					{
						// One chromosome: rows are selected by chromosome number, and x is the
						// row's 1-based place, 1 to n, so the bars stand side by side whatever
						// their MarkerID. A chromosome with no rows returns null.
						string chromosomeName = "Chromosome = " + System.Convert.ToString(CId);
						System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
						if (datatRow.Length == 0)
						{
							return null;
						}
						int RowNum = datatRow.Length;
						lableX = new string[RowNum];

						double YMin = 0;
						double YMax = 0;
						for (int i = 0; i < RowNum; i++)
						{
							double x = System.Convert.ToDouble(datatRow[i].ItemArray[p1]);
							double y = System.Convert.ToDouble(datatRow[i].ItemArray[p2]);
							string tag = System.Convert.ToString(datatRow[i].ItemArray[p3]) + "(" +
								   x.ToString() + "," + y.ToString("F4") + ")";
							lableX[i] = System.Convert.ToString(datatRow[i].ItemArray[p3]);
							List.Add(System.Convert.ToDouble(i + 1), y, tag);
							if (y < YMin)
							{
								YMin = y;
							}
							if (y > YMax)
							{
								YMax = y;
							}
						}
						XAxisMin = System.Convert.ToDouble(1);
						XAxisMax = System.Convert.ToDouble(RowNum);
						YAxisMin = YMin;
						YAxisMax = YMax;

					}

				}
				else
				{
					return null;
				}
			}
			else if (methodData == 2)
			{
				// Interval-mapping results are indexed by Chromosome and Position. If a column is
				// missing, no points are added and the empty list is returned.
				string select = "TraitID = " + System.Convert.ToString(TId);
				System.Data.DataRow[] datatRow1 = this.figures2D.dataR.Select(select);
				if (datatRow1.Length == 0)
				{
					return null;
				}
				System.Data.DataTable datatable1 = this.figures2D.dataR.Clone();
				TName = datatRow1[0].ItemArray[1].ToString();
				for (int i = 0; i < datatRow1.Length; i++)
				{
					datatable1.Rows.Add(datatRow1[i].ItemArray);
				}
				int p1 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Chromosome")
					{
						p1 = i;
					}
				}
				int p2 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Position")
					{
						p2 = i;
					}
				}
				int p3 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (dataType == datatable1.Columns[i].ColumnName)
					{
						p3 = i;
					}
				}

				double XAxisMin0 = System.Convert.ToDouble(datatRow1[1].ItemArray[p2]);
				double XAxisMax0 = System.Convert.ToDouble(datatRow1[0].ItemArray[p2]);

				if (p3 != -1 && p1 != -1 && p2 != -1)
				{
					if (CId == 0)
					{
						double YMin = 0;
						double YMax = 0;
						int ChromosomeNum = this.figures2D.linkage.Count;

						double length0 = 0;

						// Whole genome: chromosomes are laid end to end, each point placed at the
						// lengths of the previous chromosomes plus its position minus its
						// chromosome's start pos0. With lengths 100 and 80 and start 0, position
						// 30 on chromosome 2 lands at 130, and XAxisMax is the total length.
						for (int i = 0; i < ChromosomeNum; i++)
						{
							string chromosomeName0 = this.figures2D.linkage[i].ChrName;
							double cLength = this.figures2D.linkage[i].GetLength();
							double pos0 = this.figures2D.linkage[i].StartPos0();
							string chromosomeName = "Chromosome = " + System.Convert.ToString(i + 1);
							System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
							for (int j = 0; j < datatRow.Length; j++)
							{
								int ChrID = System.Convert.ToInt32(datatRow[j].ItemArray[p1]);
								double xValue = System.Convert.ToDouble(datatRow[j].ItemArray[p2]);
								double yValue = System.Convert.ToDouble(datatRow[j].ItemArray[p3]);

								double xValue0 = length0 + xValue - pos0;
								double yValue0 = yValue;
								string tag = TName + " " + chromosomeName0 + " (" + xValue.ToString() + "," + yValue0.ToString() + ")";
								List.Add(xValue0, yValue0, tag);
								if (yValue0 < YMin)
								{
									YMin = yValue0;
								}
								if (yValue0 > YMax)
								{
									YMax = yValue0;
								}
							}
							length0 = length0 + cLength;
						}

						XAxisMin = 0;
						XAxisMax = length0;
						YAxisMin = YMin;
						YAxisMax = YMax;

					}
					else
					{
						// One chromosome: x is the position minus the start, and the x bounds are
						// 0 and the chromosome length from GetLength.
						double YMin = 0;
						double YMax = 0;
						string chromosomeName = "Chromosome = " + System.Convert.ToString(CId);
						System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
						string chromosomeName0 = this.figures2D.linkage[CId - 1].ChrName;
						double cLength = this.figures2D.linkage[CId - 1].GetLength();
						double pos0 = this.figures2D.linkage[CId - 1].StartPos0();
						for (int j = 0; j < datatRow.Length; j++)
						{
							double xValue = System.Convert.ToDouble(datatRow[j].ItemArray[p2]);
							double yValue = System.Convert.ToDouble(datatRow[j].ItemArray[p3]);

							double xValue0 = xValue - pos0;
							double yValue0 = yValue;
							string tag = TName + " " + chromosomeName0 + " (" + xValue.ToString() + "," + yValue0.ToString() + ")";

							List.Add(xValue0, yValue0, tag);
							if (yValue0 < YMin)
							{
								YMin = yValue0;
							}
							if (yValue0 > YMax)
							{
								YMax = yValue0;
							}
						}

						XAxisMin = 0;
						XAxisMax = cLength;
						YAxisMin = YMin;
						YAxisMax = YMax;
					}
				}
			}
			else if (methodData == 3)
			{
				// Same steps as the IM branch, for ICIM results.
				string select = "TraitID = " + System.Convert.ToString(TId);
				System.Data.DataRow[] datatRow1 = this.figures2D.dataR.Select(select);
				if (datatRow1.Length == 0)
				{
					return null;
				}
				System.Data.DataTable datatable1 = this.figures2D.dataR.Clone();
				TName = datatRow1[0].ItemArray[1].ToString();
				for (int i = 0; i < datatRow1.Length; i++)
				{
					datatable1.Rows.Add(datatRow1[i].ItemArray);
				}
				int p1 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Chromosome")
					{
						p1 = i;
					}
				}
				int p2 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Position")
					{
						p2 = i;
					}
				}
				int p3 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (dataType == datatable1.Columns[i].ColumnName)
					{
						p3 = i;
					}
				}

				double XAxisMin0 = System.Convert.ToDouble(datatRow1[1].ItemArray[p2]);
				double XAxisMax0 = System.Convert.ToDouble(datatRow1[0].ItemArray[p2]);

				if (p3 != -1 && p1 != -1 && p2 != -1)
				{
					if (CId == 0)
					{
						double YMin = 0;
						double YMax = 0;
						int ChromosomeNum = this.figures2D.linkage.Count;

						double length0 = 0;

						for (int i = 0; i < ChromosomeNum; i++)
						{
							string chromosomeName0 = this.figures2D.linkage[i].ChrName;
							double cLength = this.figures2D.linkage[i].GetLength();
							double pos0 = this.figures2D.linkage[i].StartPos0();
							string chromosomeName = "Chromosome = " + System.Convert.ToString(i + 1);
							System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
							for (int j = 0; j < datatRow.Length; j++)
							{
								int ChrID = System.Convert.ToInt32(datatRow[j].ItemArray[p1]);
								double xValue = System.Convert.ToDouble(datatRow[j].ItemArray[p2]);
								double yValue = System.Convert.ToDouble(datatRow[j].ItemArray[p3]);

								double xValue0 = length0 + xValue - pos0;
								double yValue0 = yValue;
								string tag = TName + " " + chromosomeName0 + " (" + xValue.ToString() + "," + yValue0.ToString() + ")";
								List.Add(xValue0, yValue0, tag);
								if (yValue0 < YMin)
								{
									YMin = yValue0;
								}
								if (yValue0 > YMax)
								{
									YMax = yValue0;
								}
							}
							length0 = length0 + cLength;
						}

						XAxisMin = 0;
						XAxisMax = length0;
						YAxisMin = YMin;
						YAxisMax = YMax;

					}
					else
					{
						double YMin = 0;
						double YMax = 0;
						string chromosomeName = "Chromosome = " + System.Convert.ToString(CId);
						System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
						string chromosomeName0 = this.figures2D.linkage[CId - 1].ChrName;
						double cLength = this.figures2D.linkage[CId - 1].GetLength();
						double pos0 = this.figures2D.linkage[CId - 1].StartPos0();
						for (int j = 0; j < datatRow.Length; j++)
						{
							double xValue = System.Convert.ToDouble(datatRow[j].ItemArray[p2]);
							double yValue = System.Convert.ToDouble(datatRow[j].ItemArray[p3]);

							double xValue0 = xValue - pos0;
							double yValue0 = yValue;
							string tag = TName + " " + chromosomeName0 + " (" + xValue.ToString() + "," + yValue0.ToString() + ")";

							List.Add(xValue0, yValue0, tag);
							if (yValue0 < YMin)
							{
								YMin = yValue0;
							}
							if (yValue0 > YMax)
							{
								YMax = yValue0;
							}
						}

						XAxisMin = 0;
						XAxisMax = cLength;
						YAxisMin = YMin;
						YAxisMax = YMax;
					}
				}
			}
			else if (methodData == 5)
			{
				// Same steps as the single-marker branch, for selective-genotyping results.
				string select = "TraitID = " + System.Convert.ToString(TId);
				System.Data.DataRow[] datatRow1 = this.figures2D.dataR.Select(select);
				if (datatRow1.Length == 0)
				{
					return null;
				}
				System.Data.DataTable datatable1 = this.figures2D.dataR.Clone();
				TName = datatRow1[0].ItemArray[1].ToString();
				for (int i = 0; i < datatRow1.Length; i++)
				{
					datatable1.Rows.Add(datatRow1[i].ItemArray);
				}
				int p1 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "MarkerID")
					{
						p1 = i;
					}
				}
				int p2 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (dataType == datatable1.Columns[i].ColumnName)
					{
						p2 = i;
					}
				}
				int p3 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "MarkerName")
					{
						p3 = i;
					}
				}

				if (p1 != -1 && p2 != -1 && p3 != -1)
				{
					if (CId == 0)
					{
						int RowNum = datatable1.Rows.Count;
						lableX = new string[RowNum];

						double YMin = 0;
						double YMax = 0;

						for (int i = 0; i < RowNum; i++)
						{
							double x = System.Convert.ToDouble(datatable1.Rows[i].ItemArray[p1]);
							double y = System.Convert.ToDouble(datatable1.Rows[i].ItemArray[p2]);
							string tag = System.Convert.ToString(datatable1.Rows[i].ItemArray[p3]) + "(" + x.ToString() + "," + y.ToString("F4") + ")";
							lableX[i] = System.Convert.ToString(datatable1.Rows[i].ItemArray[p3]);
							List.Add(x, y, tag);
							if (y < YMin)
							{
								YMin = y;
							}
							if (y > YMax)
							{
								YMax = y;
							}
						}
						XAxisMin = System.Convert.ToDouble(datatable1.Rows[0].ItemArray[p1]);
						XAxisMax = System.Convert.ToDouble(datatable1.Rows[RowNum - 1].ItemArray[p1]);
						YAxisMin = YMin;
						YAxisMax = YMax;
					}
					else
					{
						string chromosomeName = "Chromosome = " + System.Convert.ToString(CId);
						System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
						if (datatRow.Length == 0)
						{
							return null;
						}
						int RowNum = datatRow.Length;
						lableX = new string[RowNum];

						double YMin = 0;
						double YMax = 0;
						for (int i = 0; i < RowNum; i++)
						{
							double x = System.Convert.ToDouble(datatRow[i].ItemArray[p1]);
							double y = System.Convert.ToDouble(datatRow[i].ItemArray[p2]);
							string tag = System.Convert.ToString(datatRow[i].ItemArray[p3]) + "(" + x.ToString() + "," + y.ToString("F4") + ")";
							lableX[i] = System.Convert.ToString(datatRow[i].ItemArray[p3]);
							List.Add(System.Convert.ToDouble(i + 1), y, tag);
							if (y < YMin)
							{
								YMin = y;
							}
							if (y > YMax)
							{
								YMax = y;
							}
						}
						XAxisMin = System.Convert.ToDouble(1);
						XAxisMax = System.Convert.ToDouble(RowNum);
						YAxisMin = YMin;
						YAxisMax = YMax;
					}
				}
				else
				{
					return null;
				}
			}
			// Any other method code returns the empty list.
			return List;
		}

		private PointPairList GetData_Q(int methodData, int TId, int CId, string dataType, ref string TName)
		{
			// Returns one trait's QTL on one chromosome. x is the raw QTL position, not shifted by
			// the chromosome start; y is the named column; the tag reads "trait(position,value)".
			// It returns an empty list, never null, when nothing matches.
			PointPairList List = new PointPairList();
			// These are the QTL rows (dataQ) for interval mapping, ICIM and IM alike.
			// The trait name comes from column 1 for mapping and column 2 for simulation. With any
			// other value, TName is left unchanged.
			if (methodData == 3)
			{
				string select = "TraitID = " + System.Convert.ToString(TId);
				System.Data.DataRow[] datatRow1 = this.figures2D.dataQ.Select(select);
				if (datatRow1.Length == 0)
				{
					return List;
				}

				if (figures2D.mappingOrSimulation == 1)  //mapping
				{
					TName = datatRow1[0].ItemArray[1].ToString();
				}
				else if (figures2D.mappingOrSimulation == 2) //simulation
				{
					TName = datatRow1[0].ItemArray[2].ToString();
				}
				System.Data.DataTable datatable1 = this.figures2D.dataQ.Clone();
				for (int i = 0; i < datatRow1.Length; i++)
				{
					datatable1.Rows.Add(datatRow1[i].ItemArray);
				}
				int p1 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Chromosome")
					{
						p1 = i;
					}
				}
				int p2 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Position")
					{
						p2 = i;
					}
				}
				int p3 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (dataType == datatable1.Columns[i].ColumnName)
					{
						p3 = i;
					}
				}

				// Only a single chromosome is looked up; CId 0 or a missing column leaves the list
				// empty.
				if (p3 != -1 && p1 != -1 && p2 != -1 && CId != 0)
				{
					string chromosomeName = "Chromosome = " + System.Convert.ToString(CId);
					System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
					string chromosomeName0 = this.figures2D.linkage[CId - 1].ChrName;
					double cLength = this.figures2D.linkage[CId - 1].GetLength();
					double pos0 = this.figures2D.linkage[CId - 1].StartPos0();
					for (int j = 0; j < datatRow.Length; j++)
					{
						double xValue = System.Convert.ToDouble(datatRow[j].ItemArray[p2]);
						double yValue = System.Convert.ToDouble(datatRow[j].ItemArray[p3]);

						double xValue0 = xValue;
						double yValue0 = yValue;
						string tag = TName + "(" + xValue.ToString() + "," + yValue0.ToString() + ")";

						List.Add(xValue0, yValue0, tag);
					}
				}
			}
			else if (methodData == 2)
			{
				// Same steps as the ICIM branch.
				string select = "TraitID = " + System.Convert.ToString(TId);
				System.Data.DataRow[] datatRow1 = this.figures2D.dataQ.Select(select);
				if (datatRow1.Length == 0)
				{
					return List;
				}

				if (figures2D.mappingOrSimulation == 1) //mapping
				{
					TName = datatRow1[0].ItemArray[1].ToString();
				}
				else if (figures2D.mappingOrSimulation == 2) //simulation
				{
					TName = datatRow1[0].ItemArray[2].ToString();
				}

                System.Data.DataTable datatable1 = this.figures2D.dataQ.Clone();
				for (int i = 0; i < datatRow1.Length; i++)
				{
					datatable1.Rows.Add(datatRow1[i].ItemArray);
				}
				int p1 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Chromosome")
					{
						p1 = i;
					}
				}
				int p2 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (datatable1.Columns[i].ColumnName == "Position")
					{
						p2 = i;
					}
				}
				int p3 = -1;
				for (int i = 0; i < datatable1.Columns.Count; i++)
				{
					if (dataType == datatable1.Columns[i].ColumnName)
					{
						p3 = i;
					}
				}

				if (p3 != -1 && p1 != -1 && p2 != -1 && CId != 0)
				{
					string chromosomeName = "Chromosome = " + System.Convert.ToString(CId);
					System.Data.DataRow[] datatRow = datatable1.Select(chromosomeName);
					string chromosomeName0 = this.figures2D.linkage[CId - 1].ChrName;
					double cLength = this.figures2D.linkage[CId - 1].GetLength();
					double pos0 = this.figures2D.linkage[CId - 1].StartPos0();
					for (int j = 0; j < datatRow.Length; j++)
					{
						double xValue = System.Convert.ToDouble(datatRow[j].ItemArray[p2]);
						double yValue = System.Convert.ToDouble(datatRow[j].ItemArray[p3]);

						double xValue0 = xValue;
						double yValue0 = yValue;
						string tag = TName + "(" + xValue.ToString() + "," + yValue0.ToString() + ")";

						List.Add(xValue0, yValue0, tag);
					}
				}
			}
			return List;
		}
		#endregion

		#region Graph Attributes
		private void CreateMasterPane(ref MasterPane myMaster)
		{
			// The master title is hidden when the panes are a chromosome subset, whose x titles
			// name each chromosome, or when ticked traits are overlaid; otherwise the title the
			// caller set is shown. The master legend is always off, and the panes keep their own.
			if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
			{
				myMaster.Title.IsVisible = false;
			}
			else if (traitID == 0 && IsAnyChecked(TS_traitNames))
			{
				myMaster.Title.IsVisible = false;
			}
			//others
			else
			{
				myMaster.Title.IsVisible = true;
			}
			myMaster.Legend.IsShowLegendSymbols = false;
			myMaster.Border.IsVisible = false;
			myMaster.Legend.IsVisible = false;

            myMaster.Title.FontSpec.Family = "Times New Roman";
		}

		private void CreatePane(ref GraphPane myPane, int num)
		{
			// num 0 marks a pane shown alone. Any other value marks a pane inside a master pane,
			// whose own title is hidden because the master title replaces it.
			if (num == 0)
			{
				if (traitID == 0 && IsAnyChecked(TS_traitNames))
				{
					myPane.Title.IsVisible = false;
				}
				else
				{
					myPane.Title.IsVisible = true;
				}
			}
			else
			{
				myPane.Title.IsVisible = false;
			}
			// The legend and both grids follow the toolbar buttons' Checked state at the moment of
			// drawing.
			if (toolStripButton_L.Checked)
			{
				myPane.Legend.IsVisible = true;
			}
			else
			{
				myPane.Legend.IsVisible = false;
			}
			// With marker names on, bar charts switch to a text axis with the names turned 90
			// degrees at size 10; with names off, every chart uses a linear axis.
			if (isShowMarkName)
			{
				if (method == 1 || method == 5)
				{
					myPane.XAxis.Type = ZedGraph.AxisType.Text;
					myPane.XAxis.Scale.FontSpec.Angle = 90;
					myPane.XAxis.Scale.FontSpec.Size = 10;
				}
			}
			else
			{
				myPane.XAxis.Type = ZedGraph.AxisType.Linear;
			}
			if (toolStripButton_XG.Checked)
			{
				myPane.XAxis.MajorGrid.IsVisible = true;
			}
			else
			{
				myPane.XAxis.MajorGrid.IsVisible = false;
			}
			if (toolStripButton_YG.Checked)
			{
				myPane.YAxis.MajorGrid.IsVisible = true;
			}
			else
			{
				myPane.YAxis.MajorGrid.IsVisible = false;
			}
			// For IM and ICIM, CrossAuto false draws the x-axis where y equals its Cross value,
			// ZedGraph's default 0, instead of at the bottom edge, so negative values fall below
			// it. The y-axis is fixed the same way for every method.
			if (method == 2 || method == 3)
			{
                myPane.XAxis.CrossAuto = false;
			}
            myPane.YAxis.CrossAuto = false;

			// Tics are drawn outside the chart and only on the main side of each axis.
			myPane.XAxis.MajorTic.IsOpposite = false;
			myPane.XAxis.MinorTic.IsOpposite = false;
			myPane.YAxis.MajorTic.IsOpposite = false;
			myPane.YAxis.MinorTic.IsOpposite = false;
			myPane.XAxis.MajorTic.IsInside = false;
			myPane.XAxis.MinorTic.IsInside = false;
			myPane.YAxis.MajorTic.IsInside = false;
			myPane.YAxis.MinorTic.IsInside = false;
			myPane.XAxis.Title.IsTitleAtCross = false;
			myPane.YAxis.Title.IsTitleAtCross = false;
			myPane.Border.IsVisible = false;
			myPane.Chart.Border.IsVisible = false;

            myPane.Title.FontSpec.Family = "Times New Roman";
            ((ZedGraph.Label)myPane.XAxis.Title).FontSpec.Family = "Times New Roman";
            ((ZedGraph.Label)myPane.YAxis.Title).FontSpec.Family = "Times New Roman";
            myPane.XAxis.Scale.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Scale.FontSpec.Family = "Times New Roman";
		}

		private void CreateBarItem(ref BarItem myBar, int id)
		{
			// Bars use a solid fill of the color given to AddBar.
			myBar.Bar.Fill.Type = FillType.Solid;
		}

		private void CreateLineItem(ref LineItem myCurve, int i, int tNum)
		{
			myCurve.Line.Style = DashStyle.Solid;
		}

		private void CreateLineChromosome(ref LineItem myCurve)
		{
			// Chromosome separators are drawn in mid grey (125, 125, 125) with a custom dash
			// style.
			myCurve.Line.Style = DashStyle.Custom;
			myCurve.Line.Color = Color.FromArgb(125, 125, 125);
		}

		private void CreateLineLOD(ref LineItem myCurve, int Tid, int tNum)
		{
			// Threshold lines are dashed and 1 unit wide.
			myCurve.Line.Style = DashStyle.Dash;
			myCurve.Line.Width = 1F;
		}

		/// <summary>
		/// Show the curve as marker points
		/// </summary>
		private void CreatPoint(ref LineItem myCurve)
		{
			// Markers appear as size-6 diamonds only, with the connecting line hidden.
			myCurve.Line.IsVisible = false;
			myCurve.Symbol.Type = GetSymbolType("Point");
			myCurve.Symbol.IsAntiAlias = true;
			myCurve.Symbol.Size = 6;
			myCurve.Symbol.Fill = new Fill(Color.Red, Color.Blue);
			myCurve.Symbol.Fill.Type = FillType.GradientByZ;
		}

		private void CreateTextObj(ref TextObj text)
		{
			// Style for marker names under the axis: bold 10-point Times New Roman, with no box,
			// turned 90 degrees.
			text.FontSpec.Border.IsVisible = false;
			text.FontSpec.FontColor = Color.Black;
			text.FontSpec.Fill.IsVisible = false;
			text.FontSpec.Size = 10f;
			text.FontSpec.Angle = 90;
			text.FontSpec.IsBold = true;
			text.FontSpec.IsDropShadow = false;
			text.FontSpec.IsItalic = false;
			text.FontSpec.IsUnderline = false;
            text.FontSpec.Family = "Times New Roman";
        }

		private void CreatePaneLinkageMap(ref GraphPane myPane)
		{
			// Hides both axes and their grids, because map panes draw their own scales and labels
			// as curves and text. The title stays visible, and the legend follows the legend
			// button.
			myPane.Chart.Border.IsVisible = false;
			myPane.XAxis.MajorTic.IsOpposite = false;
			myPane.XAxis.MinorTic.IsOpposite = false;
			myPane.YAxis.MajorTic.IsOpposite = false;
			myPane.YAxis.MinorTic.IsOpposite = false;
			myPane.XAxis.IsVisible = false;
			myPane.YAxis.IsVisible = false;
			myPane.XAxis.MajorGrid.IsVisible = false;
			myPane.YAxis.MajorGrid.IsVisible = false;
			myPane.Title.IsVisible = true;
			myPane.Border.IsVisible = false;
			myPane.Legend.IsVisible = false;
			if (toolStripButton_L.Checked)
			{
				myPane.Legend.IsVisible = true;
			}
			else
			{
				myPane.Legend.IsVisible = false;
			}
		}
		
		private void CreateLineItemLinkageMap(ref LineItem myCurve)
		{
			// Map outlines, cross lines and leaders share one 1.4 line width.
			myCurve.Line.Width = 1.4F;
		}

		private void CreateTextObjLinkageMap(ref TextObj text)
		{
			// 16-point bold labels for map positions, names and LOD ticks; callers may shrink
			// them, as the tick labels do by 2 points.
			text.FontSpec.Border.IsVisible = false;
			text.FontSpec.Fill.IsVisible = false;
			text.FontSpec.FontColor = Color.Black;
			text.FontSpec.Size = 16f;
			text.FontSpec.IsBold = true;
			text.FontSpec.IsDropShadow = false;
			text.FontSpec.IsItalic = false;
            text.FontSpec.Family = "Times New Roman";
		}

		private void CreatePointLinkageMapQTL(ref LineItem myCurve, int TID)
		{
			// Eleven symbols and eleven colors give 121 distinct marks by trait number before they
			// repeat.
			List<SymbolType> symbolT = new List<SymbolType>();
			symbolT.Add(SymbolType.Circle); symbolT.Add(SymbolType.Triangle); symbolT.Add(SymbolType.Diamond);
			symbolT.Add(SymbolType.TriangleDown); symbolT.Add(SymbolType.HDash); symbolT.Add(SymbolType.Plus);
			symbolT.Add(SymbolType.Square); symbolT.Add(SymbolType.Star); symbolT.Add(SymbolType.UserDefined);
			symbolT.Add(SymbolType.VDash); symbolT.Add(SymbolType.XCross);
			List<Color> colorT = new List<Color>();
			colorT.Add(Color.Black); colorT.Add(Color.Red); colorT.Add(Color.Blue); colorT.Add(Color.Green);
			colorT.Add(Color.HotPink); colorT.Add(Color.Orange); colorT.Add(Color.Pink);
			colorT.Add(Color.Salmon); colorT.Add(Color.SkyBlue); colorT.Add(Color.Yellow);
			colorT.Add(Color.Violet);

			myCurve.Line.IsVisible = false;
			myCurve.Symbol.IsAntiAlias = true;
			myCurve.Symbol.Size = 13;
			myCurve.Symbol.Fill.Type = FillType.Solid;
			myCurve.Symbol.Border.Width = 1F;

			int itSymbol;
			int itColorInternal;
			// The symbol index is (TID - 1) % 11 and the color index ((TID - 1) / 11) % 11,
			// whatever the variable names suggest. Trait 1 is a black circle, trait 12 a red
			// circle, trait 13 a red triangle, and trait 122 a black circle again.
			itColorInternal = (TID - 1) % 11;
			itSymbol = ((TID - 1) / 11) % 11;
			myCurve.Symbol.Type = symbolT[itColorInternal];
			myCurve.Color = colorT[itSymbol];
		}

		private Fill GetFill(string type)
		{
			// "Chart" and "Master" give plain white, and "Bar" is a five-color brush keyed to the
			// range 0 to 4. An unknown name returns null.
			if (type == "Bar")
			{
				Fill fill = new Fill(new Color[] {
					Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Purple });
				fill.Type = FillType.Brush;
				fill.RangeMin = 0;
				fill.RangeMax = 4;
				return fill;
			}
			else if (type == "Curve")
			{
				return new Fill(new Color[] { Color.Blue });
			}
			else if (type == "Chart")
			{
				return new Fill(Color.White, Color.White, 45F);
			}
			else if (type == "Pane")
			{
				return new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
			}
			else if (type == "Master")
			{
				return new Fill(Color.White, Color.White, 45F);
			}
			return null;
		}

		private SymbolType GetSymbolType(string type)
		{
			// Only "Point" gives a symbol, the diamond; every other name, known or not, gives
			// None.
			if (type == "Bar")
			{
				return SymbolType.None;
			}
			else if (type == "Line")
			{
				return SymbolType.None;
			}
			else if (type == "Point")
			{
				return SymbolType.Diamond;
			}
			return SymbolType.None;
		}

		private Color GetColor(int i)
		{
			// Numbers 0 to 11 index this palette; 0 is black, which single-series panes use.
			Color[] allColor = { Color.Black, Color.Red, Color.Green, Color.Blue,
								 Color.Yellow, Color.DarkGreen, Color.Coral, Color.Aqua, Color.Aquamarine, Color.MidnightBlue,
								 Color.Beige, Color.BlanchedAlmond};
			if (this.traitNum >= 0)
			{
				if (this.traitNum == 0)
				{
					if (i < 12 && i >= 0)
					{
						return allColor[i];
					}
					return Color.Black;
				}
				else if (this.traitNum <= 12)
				{
					if (i < 12 && i >= 0)
					{
						return allColor[i];
					}
					return Color.Black;
				}
				else
				{
					// With more than 12 traits, numbers from 12 up get a random color from a new
					// Random on each call, so such a trait's color can differ between redraws.
					// Other out-of-range numbers, and a negative traitNum, give black.
					if (i < 12 && i >= 0)
					{
						return allColor[i];
					}
					else
					{
						Random rand = new Random();
						return Color.FromArgb(255 - rand.Next(255), rand.Next(255), rand.Next(125));
					}
				}
			}
			return Color.Black;
		}

		/// <summary>
		/// Return tile 
		/// </summary>
		private string GetTile(int traitID, string tName)
		{
			// Overlaid traits share the title "All Traits"; a single trait shows its own name.
			if (traitID == 0)
			{
				return "All Traits";
			}
			return tName;
		}

		/// <summary>
		/// Return XAxis title 
		/// </summary>
		private string GetXAxisTitle(bool isMaster, bool isEmpty, int chromosomeID)
		{
			// Builds "Markers in …" for codes 1 and 5 or "Position in …" for 2 and 3, ending with
			// the chromosome name or "the whole genome". Method 3 with chromosome 2 named chr2
			// gives "Position in chr2".
			string str = String.Empty;
			if (method == 1 || method == 5)
			{
				str = "Markers in ";
			}
			else if (method == 2 || method == 3)
			{
				str = "Position in ";
			}
			if (isMaster)
			{
				// In a stacked master pane, isEmpty true returns null so that upper panes carry no
				// x title; otherwise isMaster changes nothing.
				if (isEmpty)
				{
					return null;
				}
				else
				{
					if (chromosomeID == 0)
					{
						return str + "the whole genome";
					}
					else if (chromosomeID > 0)
					{
						return str + this.figures2D.linkage[chromosomeID - 1].ChrName;
					}
					else
					{
						return "            ";
					}
				}
			}
			if (chromosomeID == 0)
			{
				return str + "the whole genome";
			}
			else if (chromosomeID > 0)
			{
				return str + this.figures2D.linkage[chromosomeID - 1].ChrName;
			}
			else
			{
				// A negative chromosome ID gives a title of blanks.
				return "            ";
			}
		}

		/// <summary>
		/// Return YAxis title 
		/// </summary>
		private string GetYAxisTitle(int dataNum, string dataType)
		{
			// dataNum 2 gives "Effect" whatever the dataType; any combination not listed returns
			// null, which leaves the axis without a title.
			if (dataNum == 1 && dataType == "LOD")
			{
				return "LOD Score";
			}
			else if (dataNum == 1 && dataType == "EstA")
			{
				return "Additive Effect";
			}
			else if (dataNum == 1 && dataType == "EstD")
			{
				return "Dominance Effect";
			}
			else if (dataNum == 2)
			{
				return "Effect";
			}
			else if (dataNum == 1 && dataType == "FreqDiff")
			{
				return "Frequency Difference";
			}
			return null;
		}

		/// <summary>
		/// Make Add and Dom full name
		/// </summary>
		private string GetL(string text)
		{
			// Expands EstA and EstD to full names for legends; any other text, such as LOD, is
			// returned unchanged.
			if (text == "EstA")
			{
				return "Additive Effect";
			}
			else if (text == "EstD")
			{
				return "Dominance Effect";
			}
			return text;
		}

		/// <summary>
		/// return true if any trait or chromosome is true
		/// </summary>
		private bool IsAnyChecked(List<bool> names)
		{
			// This returns true as soon as any flag in the list is set. It
			// returns false for an empty list or one that is all false. So the test chromosomeID
			// == 0 && IsAnyChecked(...), used throughout, means whole-genome mode with a subset of
			// chromosomes ticked in the drop-down.
			bool isIn = false;
			for (int i = 0; i < names.Count; i ++)
			{
				if (names[i] == true)
				{
					isIn = true;
				}
			}
			return isIn;
		}

		/// <summary>
		/// return true if all traits or chromosomes is true
		/// </summary>
		private bool IstrueAll(List<bool> names)
		{
			// True when no flag is false, which includes an empty list.
			bool isIn = true;
			for (int i = 0; i < names.Count; i++)
			{
				if (names[i] == false)
				{
					isIn = false;
				}
			}
			return isIn;
		}

		/// <summary>
		/// return if just one of list
		/// </summary>
		private int GetIsOne(List<bool> names)
		{
			// Returns the index of the only true entry, and -1 when none or more than one is true:
			// [false, true, false] gives 1 and [true, true] gives -1.
			int index = -1;
			int num = 0;
			for (int i = 0; i < names.Count; i++)
			{
				if (names[i] == true)
				{
					num++;
					index = i;
				}
			}
			if (num == 1)
			{
				return index;
			}
			return -1;
		}

		/// <summary>
		/// Refresh the toolstrip for chromosome
		/// </summary>
		private void Change_C_ToolStrip()
		{
			// -1 means no clicked item, so the flags are only resynced to chromosomeID.
			Change_C_ToolStrip(-1);
		}

		/// <summary>
		/// Refresh the toolstrip for chromosome
		/// </summary>
		private void Change_C_ToolStrip(int NumID)
		{
			// In whole-genome mode, a valid clicked index toggles that chromosome in the subset,
			// so clicking item 2 twice ticks it and then unticks it. Otherwise the item becomes
			// the only tick and the current chromosome. With chromosomeID -1, before Load, the
			// flags are left alone.
			if (NumID >= 0 && NumID < TS_chromosomeNames.Count)
			{
				if (chromosomeID != -1)
				{
					if (chromosomeID == 0)
					{
						if (TS_chromosomeNames[NumID])
						{
							TS_chromosomeNames[NumID] = false;
						}
						else
						{
							TS_chromosomeNames[NumID] = true;
						}
					}
					else
					{
						for (int i = 0; i < TS_chromosomeNames.Count; i++)
						{
							if (NumID == i)
							{
								TS_chromosomeNames[i] = true;
								chromosomeID = i + 1;
							}
							else
							{
								TS_chromosomeNames[i] = false;
							}
						}
					}
				}
			}
			else
			{
				// Without a click, whole-genome mode clears every tick, which means all
				// chromosomes, and single mode ticks only the current one.
				if (chromosomeID != -1)
				{
					if (chromosomeID == 0)
					{
						for (int i = 0; i < TS_chromosomeNames.Count; i++)
						{
							TS_chromosomeNames[i] = false;
						}
					}
					else
					{
						for (int i = 0; i < TS_chromosomeNames.Count; i++)
						{
							if ((chromosomeID - 1) == i)
							{
								TS_chromosomeNames[i] = true;
							}
							else
							{
								TS_chromosomeNames[i] = false;
							}
						}
					}
				}
			}

			// With a subset only one series per family may stay: LOD wins over the effects, the
			// effects win if LOD is off, and LOD wins over the frequency difference.
			if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
			{
				if (this.isLod)
				{
					toolStripButton_EstA.Checked = false;
					toolStripButton_EstD.Checked = false;
					isEstA = false;
					isEstD = false;
				}
				else if (this.isEstA || this.isEstD)
				{
					toolStripButton_LOD.Checked = false;
					isLod = false;
				}
				if (this.isLodSGM && this.isFreqDiff)
				{
					toolStripButton_FreqDiff.Checked = false;
					isFreqDiff = false;
				}
			}

			// Items are rebuilt from the flags after every change, replacing whatever check the
			// click toggled. The loop counter is a local named like the field, and the field is
			// left unchanged.
			toolStripSplitButton_C.DropDownItems.Clear();
			for (int chromosomeID = 0; chromosomeID < TS_chromosomeNames.Count; chromosomeID++)
			{
				ToolStripMenuItem subItem = new ToolStripMenuItem(figures2D.linkage[chromosomeID].ChrName);
				subItem.CheckOnClick = true;
				if (TS_chromosomeNames[chromosomeID])
				{
					subItem.Checked = true;
				}
				toolStripSplitButton_C.DropDownItems.Add(subItem);
			}
		}

		/// <summary>
		/// Refresh the toolstrip for trait
		/// </summary>
		private void Change_T_ToolStrip()
		{
			Change_T_ToolStrip(-1);
		}

		/// <summary>
		/// Refresh the toolstrip for trait
		/// </summary>
		private void Change_T_ToolStrip(int NumID)
		{
			// Same rules as the chromosome version, applied to TS_traitNames and traitID.
			if (NumID >= 0 && NumID < TS_traitNames.Count)
			{
				if (traitID != -1)
				{
					if (traitID == 0)
					{
						if (TS_traitNames[NumID])
						{
							TS_traitNames[NumID] = false;
						}
						else
						{
							TS_traitNames[NumID] = true;
						}
					}
					else
					{
						for (int i = 0; i < TS_traitNames.Count; i++)
						{
							if (NumID == i)
							{
								TS_traitNames[i] = true;
								traitID = i + 1;
							}
							else
							{
								TS_traitNames[i] = false;
							}
						}
					}
				}
			}
			else
			{
				if (traitID != -1)
				{
					if (traitID == 0)
					{
						for (int i = 0; i < TS_traitNames.Count; i++)
						{
							TS_traitNames[i] = false;
						}
					}
					else
					{
						for (int i = 0; i < TS_traitNames.Count; i++)
						{
							if ((traitID - 1) == i)
							{
								TS_traitNames[i] = true;
							}
							else
							{
								TS_traitNames[i] = false;
							}
						}
					}
				}
			}

			// Overlaying all traits allows only one effect per pane, so Dom is dropped when both
			// effects are on.
			if (traitID == 0 && isEstA && isEstD)
			{
				toolStripButton_EstD.Checked = false;
				isEstD = false;
			}

			toolStripSplitButton_T.DropDownItems.Clear();
			for (int i = 0; i < TS_traitNames.Count; i ++)
			{
				// Item names follow the same rule as in Load: real names only when there is one
				// per trait.
				ToolStripMenuItem subItem = new ToolStripMenuItem(figures2D.traitName.Count == figures2D.traitNum ? figures2D.traitName[i] : "trait" + (i + 1).ToString());
				subItem.CheckOnClick = true;
				if (TS_traitNames[i] == true)
				{
					subItem.Checked = true;
				}
				toolStripSplitButton_T.DropDownItems.Add(subItem);
			}
		}

		/// <summary>
		/// Change X and Y
		/// </summary>
		private PointPairList ChangePoint(PointPairList List)
		{
			// Rotates each point from (x, y) to (y, -x) and keeps its tag, so (25, 3.1) becomes
			// (3.1, -25) and position runs downward with LOD to the right. Every point from
			// GetData_R carries a tag, which the ToString call here needs.
			PointPairList pList = new PointPairList();

			for (int i = 0; i < List.Count; i++)
			{
				double dt1 = List[i].X;
				double dt2 = List[i].Y;
				string str1 = List[i].Tag.ToString();
				double d1 = 0;
				double d2 = 0;
				d1 = dt2;
				d2 = 0 - dt1;
				pList.Add(d1, d2, str1);
			}
			return pList;
		}

		/// <summary>
		/// Shift the points by X and Y
		/// </summary>
		private PointPairList ChangePointLinkageMap(PointPairList List, double X, double Y)
		{
			// Shifts every point by (X, Y) and keeps its tag as text, leaving a null tag null; (5,
			// 2) moved by (1, -3) becomes (6, -1).
			PointPairList pList = new PointPairList();

			for (int i = 0; i < List.Count; i++)
			{
				double dt1 = List[i].X;
				double dt2 = List[i].Y;
				string str1 = null;
				if (List[i].Tag != null)
				{
					str1 = List[i].Tag.ToString();
				}
				double d1 = 0;
				double d2 = 0;
				d1 = dt1 + X;
				d2 = dt2 + Y;
				pList.Add(d1, d2, str1);
			}

			return pList;
		}

		/// <summary>
		/// Change XNumMin, XNumMax, YNumMin, YNumMax
		/// </summary>
		private void ChangeXY(ref double XNumMin, ref double XNumMax, ref double YNumMin, ref double YNumMax)
		{
			// Applies ChangePoint's rotation to a box: the new x bounds are the old y bounds, and
			// the new y bounds are the old x bounds negated and swapped. Bounds 0, 120, 0, 12
			// become 0, 12, -120, 0.
			double temp1 = XNumMin;
			double temp2 = XNumMax;
			double temp3 = YNumMin;
			double temp4 = YNumMax;
			XNumMin = temp3;
			XNumMax = temp4;
			YNumMin = 0 - temp2;
			YNumMax = 0 - temp1;
		}

		/// <summary>
		/// Get the tick scale for a length
		/// </summary>
		private double GetScale(double length)
		{
			// Picks a tick step from the 1-2-5 series by the leading digits of the length. Below
			// 1.5 it gives 0.2, below 3 gives 0.5, below 6 gives 1 and below 10 gives 2, each
			// times the power of ten. Lengths 12, 40 and 7 give steps 2, 10 and 2.
			double length1 = Math.Floor(Math.Log10(length));
			double length2 = length / Math.Pow(10, length1);
			double length3 = 0;
			if (length2 >= 1 && length2 < 1.5)
			{
				length3 = 0.2 * Math.Pow(10, length1);
			}
			else if (length2 >= 1.5 && length2 < 3)
			{
				length3 = 0.5 * Math.Pow(10, length1);
			}
			else if (length2 >= 3 && length2 < 6)
			{
				length3 = 1 * Math.Pow(10, length1);
			}
			else if (length2 >= 6 && length2 < 10)
			{
				length3 = 2 * Math.Pow(10, length1);
			}
			else
			{
				length3 = 1 * Math.Pow(10, length1);
			}
			return length3;
		}

		private double GetTextSize(string text)
		{
			// Measures the text's width with the form's Graphics and MeasureString and returns it.
			Graphics grap = this.CreateGraphics();
			Font font = new Font(text, 16.0f, FontStyle.Regular);
			SizeF sizeTearm = grap.MeasureString(text, font);
			return sizeTearm.Width;
		}

		/// <summary>
		/// Change the form's size
		/// </summary>
		private void SetFormSize(bool islinkage)
		{
			// Each view remembers its own size: entering a linkage view stores the current size as
			// the plain-chart size and applies the linkage size, and leaving does the reverse.
			if (islinkage == true)
			{
				thisW1 = this.Width;
				thisH1 = this.Height;
				this.Width = thisW2;
				this.Height = thisH2;

				// For IM and ICIM, the threshold, name and grid buttons are hidden in the linkage
				// views, whose panes draw no axes.
				if (method == 2 || method == 3)
				{
					toolStripButton_LOD_Line.Visible = false;
					toolStripButton_MName.Visible = false;
					toolStripButton_CName.Visible = false;
					toolStripButton_XG.Visible = false;
					toolStripButton_YG.Visible = false;
				}
			}
			else
			{
				thisW2 = this.Width;
				thisH2 = this.Height;
				this.Width = thisW1;
				this.Height = thisH1;

				if (method == 2 || method == 3)
				{
					toolStripButton_LOD_Line.Visible = true;
					toolStripButton_MName.Visible = true;
					toolStripButton_CName.Visible = true;
					toolStripButton_XG.Visible = true;
					toolStripButton_YG.Visible = true;
				}
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposes the component container along with the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the toolbar buttons in display order, hosts zed1 docked in the content panel,
		/// and wires every Click and DropDownItemClicked handler plus the Load handler. Initial
		/// Checked states here must match the field defaults: only the marker-name button starts
		/// checked, as isShowMarkName starts true.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NAMFormGraphics2D));
			this.toolStripButton_T_All = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.PrinttoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.HelptoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.GraphicsLinkageLOD = new System.Windows.Forms.ToolStripButton();
			this.GraphicsLinkageQTL = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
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
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveToolStripButton,
            this.PrinttoolStripButton,
            this.HelptoolStripButton,
            this.toolStripSeparator2,
            this.GraphicsLinkageLOD,
            this.GraphicsLinkageQTL,
            this.toolStripSeparator1,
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
            this.toolStrip1.Size = new System.Drawing.Size(851, 38);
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
			// GraphicsLinkageLOD
			// 
			this.GraphicsLinkageLOD.Image = global::ICIM.Properties.Resources.linkageAndLod;
			this.GraphicsLinkageLOD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.GraphicsLinkageLOD.Name = "GraphicsLinkageLOD";
			this.GraphicsLinkageLOD.Size = new System.Drawing.Size(67, 35);
			this.GraphicsLinkageLOD.Text = "Map&&LOD";
			this.GraphicsLinkageLOD.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.GraphicsLinkageLOD.ToolTipText = "Linkage Map and LOD Profile";
			this.GraphicsLinkageLOD.Click += new System.EventHandler(this.GraphicsLinkageLOD_Click);
			// 
			// GraphicsLinkageQTL
			// 
			this.GraphicsLinkageQTL.Image = global::ICIM.Properties.Resources.linkageAndQtl;
			this.GraphicsLinkageQTL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.GraphicsLinkageQTL.Name = "GraphicsLinkageQTL";
			this.GraphicsLinkageQTL.Size = new System.Drawing.Size(65, 35);
			this.GraphicsLinkageQTL.Text = "Map&&QTL";
			this.GraphicsLinkageQTL.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.GraphicsLinkageQTL.ToolTipText = "Linkage Map and QTL";
			this.GraphicsLinkageQTL.Click += new System.EventHandler(this.GraphicsLinkageQTL_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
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
			// toolStripSplitButton_T
			// 
			this.toolStripSplitButton_T.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.toolStripSplitButton_T.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_T.Image")));
			this.toolStripSplitButton_T.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton_T.Name = "toolStripSplitButton_T";
			this.toolStripSplitButton_T.Size = new System.Drawing.Size(13, 35);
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
			this.toolStripButton_LOD_Line.ToolTipText = "Show LOD threshold";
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
			this.toolStripContainer1.TabIndex = 1;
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
			this.zed1.ScrollGrace = 0;
			this.zed1.ScrollMaxX = 0;
			this.zed1.ScrollMaxY = 0;
			this.zed1.ScrollMaxY2 = 0;
			this.zed1.ScrollMinX = 0;
			this.zed1.ScrollMinY = 0;
			this.zed1.ScrollMinY2 = 0;
            this.zed1.Size = new System.Drawing.Size(1014, 664);
			this.zed1.TabIndex = 0;
			// 
			// NAMFormGraphics2D
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 702);
			this.Controls.Add(this.toolStripContainer1);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "NAMFormGraphics2D";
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

        private ToolStripButton toolStripButton_T_All;
		/// <summary>
		/// Disabled as a whole by RefreshButton for every method other than IM and ICIM.
		/// </summary>
		private ToolStrip toolStrip1;
		private ToolStripButton SaveToolStripButton;
        private ToolStripButton PrinttoolStripButton;
        private ToolStripButton HelptoolStripButton;

		/// <summary>
		/// Container disposed in Dispose.
		/// </summary>
		private IContainer components;
		private ToolStripButton toolStripButton_LOD;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton GraphicsLinkageQTL;
        private ToolStripButton GraphicsLinkageLOD;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripContainer toolStripContainer1;
        private ToolStripButton toolStripButton_EstA;
        private ToolStripButton toolStripButton_EstD;
        private ToolStripSeparator toolStripSeparator_1;
		/// <summary>
		/// The single chart control; every CreateGraph call replaces its panes and resizes it to
		/// the client area.
		/// </summary>
		private ZedGraphControl zed1;
        private ToolStripButton toolStripButton_SGM_LOD;
        private ToolStripButton toolStripButton_FreqDiff;
        private ToolStripSeparator toolStripSeparator_3;
		private ToolStripButton toolStripButton_C_Previous;
		private ToolStripButton toolStripButton_C_Next;
		private ToolStripButton toolStripButton_C_Genome;
        /// <summary>
        /// Drop-down whose items are rebuilt from TS_chromosomeNames after every change, so an
        /// item's index always matches its flag.
        /// </summary>
        private ToolStripDropDownButton toolStripSplitButton_C;
        private ToolStripSeparator toolStripSeparator_C;
		private ToolStripButton toolStripButton_T_Previous;
        private ToolStripButton toolStripButton_T_Next;
        private ToolStripDropDownButton toolStripSplitButton_T;
        private ToolStripSeparator toolStripSeparator_T;
        private ToolStripButton toolStripButton_LOD_Line;
		private ToolStripButton toolStripButton_MName;
		private ToolStripButton toolStripButton_CName;
		private ToolStripButton toolStripButton_XG;
		private ToolStripButton toolStripButton_YG;
		private ToolStripButton toolStripButton_L;
	}
}
