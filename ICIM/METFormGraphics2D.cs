/*
 * Draws interval-mapping results held in a Figures2D object as ZedGraph line or bar charts of LOD
 * scores and additive or dominance effects against map position, controlled from a toolbar.
 * SetData must run before the form loads, because Form_figures_Load reads figures2D to build the
 * chromosome and trait menus, choose the plot mode and draw the first graph. Each toolbar handler
 * updates shared state (chromosomeID, traitID, the series flags and the TS_ selection lists) and
 * calls CreateGraph. CreateGraph refreshes button states, then CreateGraph_ADD chooses between one
 * pane and a multi-pane MasterPane. The pane builders pull their points through GetData_R from
 * figures2D.dataR.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using ZedGraph;
using System.Drawing.Drawing2D;
using WeifenLuo.WinFormsUI.Docking;
namespace ICIM
{
    public partial class METFormGraphics2D : DockContent
    {
        /// <summary>
        /// Result set supplied by SetData. Every handler and pane builder reads its linkage list,
        /// trait count, trait names and data tables, so it must be set before the Load event fires,
        /// or the first access throws NullReferenceException.
        /// </summary>
        Figures2D figures2D;
        /// <summary>
        /// Plot-mode code chosen in Form_figures_Load: 2 for "IMADD", 3 for "ICIMADD". Modes 2 and
        /// 3 draw curves against position, and 1 and 5 draw bars. Any other method name leaves -1.
        /// GetData_R then returns empty lists, so the panes get no data series.
        /// </summary>
        int method = -1;
        /// <summary>
        /// X-axis rounding unit for curve modes, replaced by figures2D.step on load for both
        /// recognised methods. GetMyPane and GetMyPane_Est floor the axis minimum to a multiple of
        /// it and round the maximum up to one. It is used as a divisor there, so a Step of 0 would
        /// make those limits NaN.
        /// </summary>
        double Step = 1.0;
        /// <summary>
        /// Set by the C' button. When true, MyPaneAddChromosome writes each chromosome name above
        /// its segment of a whole-genome plot. RefreshMenu disables the button for
        /// single-chromosome panes.
        /// </summary>
        bool isShowChromosome = false;
        /// <summary>
        /// Selection flags parallel to the chromosome drop-down items and to figures2D.linkage,
        /// filled one per linkage group on load. With a single chromosome shown, Change_C_ToolStrip
        /// keeps exactly the current one true. In whole-genome mode (chromosomeID 0), any true
        /// entry switches CreateGraph_ADD to one pane per checked chromosome.
        /// </summary>
        List<bool> TS_chromosomeNames = new List<bool>();
        /// <summary>
        /// Series flags read by CreateGraph_ADD to choose the panes: isLod, isLoda and isLodae form
        /// the LOD group, and isEstA and isEstD the effect group. When a click would leave all five
        /// false, the click handlers fall back to EstA or LOD. Change_C_ToolStrip and RefreshMenu
        /// clear some of them in the per-chromosome genome layout.
        /// </summary>
        bool isLod = false;
        bool isLoda = false;
        bool isLodae = false;
        bool isEstA = false;
        /// <summary>
        /// Forced false, with its button hidden, by RefreshButton when figures2D.isDominance is
        /// false.
        /// </summary>
        bool isEstD = false;
        /// <summary>
        /// One flag per trait, parallel to the trait drop-down. GetMyPane plots only the checked
        /// traits when any is checked, and every trait otherwise. CreatePane and CreateMasterPane
        /// also hide titles when traitID is 0 and any trait is checked.
        /// </summary>
        List<bool> TS_traitNames = new List<bool>();
        /// <summary>
        /// 1-based index into figures2D.linkage of the chromosome on screen. 0 selects the whole
        /// genome, with chromosomes laid end to end. The initial -1 lasts only until Load sets 1,
        /// and while it holds, Change_C_ToolStrip leaves the selection flags alone.
        /// </summary>
        int chromosomeID = -1;
        /// <summary>
        /// 1-based trait number used for TraitID filtering in GetData_R. 0 means all traits, which
        /// sends single-series panes through GetMyPane instead of GetMyPane_Lod. Starts at -1 and
        /// becomes 1 on load.
        /// </summary>
        int traitID = -1;
        /// <summary>
        /// Starts true to match the N' button, which the designer creates checked.
        /// </summary>
        bool isShowMarkName = true;
        /// <summary>
        /// Set by the Lod button. MyPaneAddLODlines draws the threshold line only while it is true.
        /// </summary>
        bool isShowLodLine = false;
        /// <summary>
        /// Whitelist checked by GetData_R with string.IndexOf, which is a substring test, so "LOD"
        /// or "Est" pass as well as the full names. Any type that passes must still match a column
        /// name in dataR to yield points.
        /// </summary>
        string dataTypes = "LOD,LODa,LODae,EstA,EstD,FreqDiff";
        /// <summary>
        /// Only builds the controls. The data arrives through SetData, which must be called before
        /// the form is shown.
        /// </summary>
        public METFormGraphics2D()
        {   
            InitializeComponent();            
        }
        #region Graph Method
        /// <summary>
        /// Asks the file object for the figure data of the named method and casts it. The explicit
        /// cast throws InvalidCastException if the returned object is not a Figures2D.
        /// </summary>
        public void SetData(FileBase data, string method)
        {
            figures2D = (Figures2D)data.GetFiguresDataClass(method);
        }
        /// <summary>
        /// Runs once on the Load event. It fills the chromosome and trait drop-downs and their flag
        /// lists, and sets the title, method code and Step from figures2D. It then selects
        /// chromosome 1 and trait 1 with all three LOD series on, syncs the toolbar and draws. The
        /// flag lists must be filled before RefreshButton, because Change_C_ToolStrip and
        /// Change_T_ToolStrip index them and rebuild the menus from them.
        /// </summary>
        private void Form_figures_Load(object sender, EventArgs e)
        {           
            for (int i = 0; i < figures2D.linkage.Count; i++)
            {
                // One checkable item per linkage group in list order, so item index i matches
                // TS_chromosomeNames[i] and chromosome id i + 1.
                ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem(figures2D.linkage[i].ChrName);
                toolStripMenuItem1.CheckOnClick = true;
                toolStripSplitButton_C.DropDownItems.Add(toolStripMenuItem1);
                // Starts unchecked. Change_C_ToolStrip, called through RefreshButton below, marks
                // the chromosome chosen by chromosomeID.
                TS_chromosomeNames.Add(false);
            }
            for (int i = 0; i < figures2D.traitNum; i++)
            {
                // Default name, used unless figures2D.traitName has exactly one entry per trait.
                // With traitNum 3 and only two names, the menu shows trait1, trait2 and trait3.
                string traitName = "trait" + (i + 1).ToString();
                if (figures2D.traitName.Count == figures2D.traitNum)
                {
                    traitName = figures2D.traitName[i];
                }
                ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem(traitName);
                toolStripMenuItem1.CheckOnClick = true;
                toolStripSplitButton_T.DropDownItems.Add(toolStripMenuItem1);
                TS_traitNames.Add(false);
            }
            // The method name chooses the title and plot mode. For any other name, the designer
            // title, method -1 and Step 1.0 remain.
            if (figures2D.methodName == "IMADD")
            {
                this.Text = "[Graph] IM Additive Mapping - " + figures2D.inputfilePathAbs;
                method = 2;
                Step = figures2D.step;
            }
            else if (figures2D.methodName == "ICIMADD")
            {
                this.Text = "[Graph] ICIM Additive Mapping - " + figures2D.inputfilePathAbs;
                method = 3;
                Step = figures2D.step;
            }
            // Initial view: first chromosome, first trait, all LOD series. Effects start off
            // because isEstA and isEstD keep their false defaults.
            chromosomeID = 1;
            traitID = 1;
            isLod = true;
            isLoda = true;
            isLodae = true;
            // Passing true syncs menus and button checks with the flags just set. CreateGraph must
            // come after, since it reads both.
            RefreshButton(method, figures2D.isDominance, true);            
            CreateGraph(zed1);
        }
        /// <summary>
        /// Brings the toolbar in line with the state fields. With isUse false, the whole strip is
        /// disabled and nothing else changes. With true, it rebuilds both drop-downs, makes the
        /// series and display buttons visible and hides EstD when there is no dominance data. It
        /// also copies each series flag into its button's Checked state.
        /// </summary>
        private void RefreshButton(int method1,bool isDom1, bool isUse)
        {
            if (isUse)
            {
                Change_C_ToolStrip();
                Change_T_ToolStrip();
                toolStripButton_LOD.Visible = true;
                toolStripButton_LODa.Visible = true;
                toolStripButton_LODae.Visible = true;
                toolStripButton_EstA.Visible = true;
                toolStripButton_EstD.Visible = true;
                toolStripButton_LOD_Line.Visible = true;
                toolStripButton_MName.Visible = true;
                toolStripButton_CName.Visible = true;
                toolStripButton_XG.Visible = true;
                toolStripButton_YG.Visible = true;
                toolStripButton_L.Visible = true;
                // EstD is shown only when figures2D.isDominance is true. Otherwise its flag and
                // check are cleared as well, so CreateGraph_ADD does not choose the layouts that
                // need isEstD.
                if (isDom1)
                {
                    toolStripButton_EstD.Visible = true;
                }
                else
                {
                    isEstD = false;
                    toolStripButton_EstD.Checked = false;
                    toolStripButton_EstD.Visible = false;
                }
                // Mirrors the flags onto the buttons. CheckOnClick updates Checked only on user
                // clicks, so flag changes made in code need this step for the buttons to match.
                if (isLod)
                {
                    toolStripButton_LOD.Checked = true;
                }
                else
                {
                    toolStripButton_LOD.Checked = false;
                }
                if (isLoda)
                {
                    toolStripButton_LODa.Checked = true;
                }
                else
                {
                    toolStripButton_LODa.Checked = false;
                }
                if (isLodae)
                {
                    toolStripButton_LODae.Checked = true;
                }
                else
                {
                    toolStripButton_LODae.Checked = false;
                }
                if (isEstA)
                {
                    toolStripButton_EstA.Checked = true;
                }
                else
                {
                    toolStripButton_EstA.Checked = false;
                }
                if (isEstD)
                {
                    toolStripButton_EstD.Checked = true;
                }
                else
                {
                    toolStripButton_EstD.Checked = false;
                }
            }
            else
            {
                // isUse false disables the whole toolbar, including Save, Print and Help.
                toolStrip1.Enabled = false;
            }
        }
        /// <summary>
        /// Enables or disables navigation and display buttons from the current state; CreateGraph
        /// calls it before every redraw. In the per-chromosome genome layout it may also clear the
        /// effect flags, which changes the layout CreateGraph_ADD then picks.
        /// </summary>
        private void RefreshMenu()
        {
            //C
                toolStripButton_C_Previous.Enabled = true;
                toolStripButton_C_Next.Enabled = true;
                // Chromosome navigation with five chromosomes: id 1 disables C<<, id 5 disables
                // C>>, and id 0 (whole genome) disables both.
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
                    if (chromosomeID == figures2D.linkage.Count)
                    {
                        toolStripButton_C_Next.Enabled = false;
                    }
                }
            //T
                toolStripButton_T_Previous.Enabled = true;
                toolStripButton_T_Next.Enabled = true;                
                // Same rule for traits against figures2D.traitNum; traitID -1 leaves both enabled.
                // These buttons are hidden by the designer settings.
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
                        if (traitID == figures2D.traitNum)
                        {
                            toolStripButton_T_Next.Enabled = false;
                        }
                    }
                }
            //StepBar
                if (method == 1)
                {
                    // Bar mode (method 1): in the per-chromosome genome layout with LOD on, the
                    // effect flags and buttons are switched off, as in Change_C_ToolStrip.
                    if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) && isLod)
                    {
                        toolStripButton_EstA.Checked = false;
                        toolStripButton_EstD.Checked = false;
                        isEstA = false;
                        isEstD = false;
                    }
                }
                else if (method == 2 || method == 3)
                {
                    // Curve modes: the three display toggles are re-enabled here and then narrowed
                    // by layout below. In every layout, the threshold toggle is disabled while the
                    // plain LOD series is off.
                    toolStripButton_MName.Enabled = true;
                    toolStripButton_CName.Enabled = true;
                    toolStripButton_LOD_Line.Enabled = true;
                    // Whole genome split into one pane per checked chromosome. Both name toggles
                    // are disabled. With LOD on, the effect flags are cleared; otherwise the
                    // threshold toggle is disabled.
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
                        {this.toolStripButton_LOD_Line.Enabled = false; }
                    }
                    else if (chromosomeID == 0 && !IsAnyChecked(TS_chromosomeNames))
                    {
                        // Whole genome as one pane: marker names are disabled, as MyPaneAddMarkers
                        // writes marker-name text only for a nonzero chromosome id.
                        toolStripButton_MName.Enabled = false;
                        if (!isLod)
                        {  
                          this.toolStripButton_LOD_Line.Enabled = false; 
                        }
                    }
                    else
                    {
                        // Single chromosome: chromosome names are disabled, as MyPaneAddChromosome
                        // is called only for chromosomeID 0.
                        toolStripButton_CName.Enabled = false;
                        if (!isLod)
                        {  
                            this.toolStripButton_LOD_Line.Enabled = false;  
                        }
                    }
                }     
        }
        /// <summary>
        /// Passes the upper-cased input file type string to ZedGraph's SaveAs.
        /// </summary>
        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            zed1.SaveAs(figures2D.inputFileType.ToUpper());
        }
        /// <summary>
        /// Prints the current graph through ZedGraph.
        /// </summary>
        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            zed1.DoPrint();
        }
        /// <summary>
        /// Opens the manual through OpenHelp.
        /// </summary>
        private void HelptoolStripButton_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenManual();
        }
        
        /// <summary>
        /// CheckOnClick has already toggled Checked when Click fires, so the flag is copied from
        /// it. If that leaves all five series off, EstA is turned on so the next graph still has a
        /// series. The graph is then redrawn.
        /// </summary>
        private void toolStripButton_LOD_Click(object sender, EventArgs e)
        {
            if (toolStripButton_LOD.Checked)
            {
                isLod = true;
            }
            else
            {
                isLod = false;
            }
            if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == false) && (isEstD == false))
            {
                isEstA = true;
                toolStripButton_EstA.Checked = true;
            }
            CreateGraph(zed1);           
        }
        /// <summary>
        /// Same pattern as the LOD button, for the LOD(A) series that GetMyPane_Lod draws from the
        /// LODa column.
        /// </summary>
        private void toolStripButton_LODa_Click(object sender, EventArgs e)
        {
            if (toolStripButton_LODa.Checked)
            {
                isLoda = true;     
            }
            else
            {
                isLoda = false;
            }
            if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == false) && (isEstD == false))
            {
                isEstA = true;
                toolStripButton_EstA.Checked = true;
            }
                CreateGraph(zed1);
        }
        /// <summary>
        /// Same pattern, for the LOD(AbyE) series drawn from the LODae column.
        /// </summary>
        private void toolStripButton_LODae_Click(object sender, EventArgs e)
        {
            if (toolStripButton_LODae.Checked)
            {
                isLodae = true;
            }
            else
            {
                isLodae = false;
            }
            if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == false) && (isEstD == false))
            {
                isEstA = true;
                toolStripButton_EstA.Checked = true;
            }
            CreateGraph(zed1);
        }
        /// <summary>
        /// Turning EstA on clears all three LOD flags in the per-chromosome genome layout, and
        /// clears EstD in all-traits mode. Turning it off falls back to LOD when no series would
        /// remain.
        /// </summary>
        private void toolStripButton_EstA_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EstA.Checked)
            {
                isEstA = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    toolStripButton_LOD.Checked = false;
                    isLod = false;
                    toolStripButton_LODa.Checked = false;
                    isLoda = false;
                    toolStripButton_LODae.Checked = false;
                    isLodae = false;
                }
                if (traitID == 0)
                {
                    toolStripButton_EstD.Checked = false;
                    isEstD = false;
                }
            }
            else
            {
                isEstA = false;
                if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == false) && (isEstD == false))
                {
                    toolStripButton_LOD.Checked = true;
                    isLod = true;
                }
            }            
            CreateGraph(zed1);
        }
        /// <summary>
        /// Mirror of the EstA handler. Turned on, it clears the LOD flags in the per-chromosome
        /// genome layout and EstA in all-traits mode. Turned off, it falls back to LOD when nothing
        /// else is selected.
        /// </summary>
        private void toolStripButton_EstD_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EstD.Checked)
            {
                isEstD = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    toolStripButton_LOD.Checked = false;
                    isLod = false;
                    toolStripButton_LODa.Checked = false;
                    isLoda = false;
                    toolStripButton_LODae.Checked = false;
                    isLodae = false;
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
                if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == false) && (isEstD == false))
                {
                    isLod = true;
                    toolStripButton_LOD.Checked = true;
                }
            }            
            CreateGraph(zed1);
        }
        /// <summary>
        /// Steps to the previous chromosome, stopping at 1; in whole-genome mode (0) nothing
        /// happens. Change_C_ToolStrip then moves the single selection flag to the new id before
        /// redrawing.
        /// </summary>
        private void toolStripButton_C_Previous_Click(object sender, EventArgs e)
        {
            if (chromosomeID > 1)
            {
                chromosomeID--;
                Change_C_ToolStrip();                
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Steps to the next chromosome, up to figures2D.linkage.Count. The click is ignored at the
        /// last one.
        /// </summary>
        private void toolStripButton_C_Next_Click(object sender, EventArgs e)
        {
            if (chromosomeID < figures2D.linkage.Count)
            {
                chromosomeID++;
                Change_C_ToolStrip();
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Checked switches to the whole genome (0), and unchecked returns to chromosome 1.
        /// Change_C_ToolStrip then clears all flags or selects chromosome 1 to match.
        /// </summary>
        private void toolStripButton_C_Genome_Click(object sender, EventArgs e)
        {
            if (toolStripButton_C_Genome.Checked)
            {
                chromosomeID = 0;
            }
            else
            {
                chromosomeID = 1;
            }
            Change_C_ToolStrip();
            CreateGraph(zed1);
        }
        /// <summary>
        /// The index of the clicked item equals its 0-based chromosome index. In whole-genome mode
        /// it toggles that chromosome's flag; otherwise it makes that chromosome the current one.
        /// The index is read before Change_C_ToolStrip, which clears and rebuilds the items.
        /// </summary>
        private void toolStripSplitButton_C_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int NumID = toolStripSplitButton_C.DropDownItems.IndexOf(e.ClickedItem);
            Change_C_ToolStrip(NumID);
            CreateGraph(zed1);
        }
        /// <summary>
        /// Trait counterpart of C&lt;&lt;, stopping at trait 1.
        /// </summary>
        private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
        {
            if (traitID > 1)
            {
                traitID--;
                Change_T_ToolStrip();
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Trait counterpart of C&gt;&gt;, stopping at figures2D.traitNum.
        /// </summary>
        private void toolStripButton_T_Next_Click(object sender, EventArgs e)
        {
            if (traitID < figures2D.traitNum)
            {
                traitID++;
                Change_T_ToolStrip();
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Checked selects all traits (0), and unchecked returns to trait 1. Change_T_ToolStrip
        /// then syncs the trait flags.
        /// </summary>
        private void toolStripButton_T_All_Click(object sender, EventArgs e)
        {
            if (toolStripButton_T_All.Checked)
            {
                traitID = 0;
            }
            else
            {
                traitID = 1;
            }
            Change_T_ToolStrip();
            CreateGraph(zed1);
        }
        /// <summary>
        /// Trait drop-down click: in all-traits mode it toggles the trait; otherwise it selects it
        /// as the current trait.
        /// </summary>
        private void toolStripSplitButton_T_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int NumID = toolStripSplitButton_T.DropDownItems.IndexOf(e.ClickedItem);
            Change_T_ToolStrip(NumID);
            CreateGraph(zed1);
        }
        /// <summary>
        /// Copies the Lod button state into isShowLodLine and redraws.
        /// </summary>
        private void toolStripButton_LOD_Line_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Copies the N' button state into isShowMarkName, which MyPaneAddMarkers and CreatePane
        /// read.
        /// </summary>
        private void toolStripButton_MName_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Copies the C' button state into isShowChromosome, which MyPaneAddChromosome reads.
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
            CreateGraph(zed1);
        }
        /// <summary>
        /// The grid and legend buttons keep no flag of their own. CreatePane reads their Checked
        /// state while building each pane, so these handlers only need to redraw.
        /// </summary>
        private void toolStripButton_XG_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }
        private void toolStripButton_YG_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }
        /// <summary>
        /// The legend state is read from toolStripButton_L in CreatePane and CreatePaneLinkageMap.
        /// </summary>
        private void toolStripButton_L_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="zgc"></param>
        private void CreateGraph(ZedGraphControl zgc)
        {
            // RefreshMenu runs first because it may clear effect flags, which changes the layout
            // CreateGraph_ADD picks.
            RefreshMenu();
            // Fresh panes discard the previous graph's curves and text objects. CreateGraph_ADD
            // then installs either a single GraphPane or a MasterPane.
            zgc.MasterPane = new MasterPane();
            zgc.GraphPane = new GraphPane();
            CreateGraph_ADD(zgc);
            // The control is sized to the form's client area and drawn without borders on the
            // control, the pane or the master.
            zgc.Location = this.ClientRectangle.Location;
            zgc.Size = new System.Drawing.Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
            zgc.BorderStyle = BorderStyle.None;
            if (zgc.GraphPane != null)
            {
                zgc.GraphPane.Border.IsVisible = false;
            }
            if (zgc.MasterPane != null)
            {
                zgc.MasterPane.Border.IsVisible = false;
            }
        }
        /// <summary>
        /// 操作抹图
        /// </summary>
        /// <param name="zgc"></param>
        private void CreateGraph_ADD(ZedGraphControl zgc)
        {
            // Chooses the layout from the five series flags, then builds it. A single GraphPane is
            // used for one kind of data. A stacked MasterPane is used when LOD and effects are
            // both requested, or both effects over all traits. A single-row MasterPane holds one
            // pane per checked chromosome in the per-chromosome genome layout. dataType names the
            // series as LOD, EstA, EstD or a comma-joined list, which is later split to pick each
            // pane's column.
            int traitNum = figures2D.traitNum;
            bool isMaster = false;
            int myPaneNum = 0;
            
            string dataType = "";
            // Nothing selected: myPaneNum stays 0, so the single-pane path below adds no data and
            // only sets titles and styling.
            if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == false) && (isEstD == false))
            {
                isMaster = false;
                myPaneNum = 0;
                dataType = "";
            }
            else if (((isLod == true) || (isLoda == true) || (isLodae == true)) && (isEstA == false) && (isEstD == false))
            {
                // Any LOD series without effects gives one LOD pane. GetMyPane_Lod decides from
                // the individual flags which of LOD, LOD(A) and LOD(AbyE) are drawn.
                isMaster = false;
                myPaneNum = 1;
                dataType = "LOD";
            }
            else if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == true) && (isEstD == false))
            {
                // A single effect gives one pane named after that column.
                isMaster = false;
                myPaneNum = 1;
                dataType = "EstA";
            }
            else if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == false) && (isEstD == true))
            {
                isMaster = false;
                myPaneNum = 1;
                dataType = "EstD";
            }
            else if ((isLod == false) && (isLoda == false) && (isLodae == false) && (isEstA == true) && (isEstD == true))
            {
                // Both effects over all traits need two master panes, because GetMyPane draws one
                // column per call. For one trait, GetMyPane_Est draws both curves in one pane.
                if (traitID == 0)
                {
                    isMaster = true;
                    myPaneNum = 2;
                }
                else
                {
                    isMaster = false;
                    myPaneNum = 2;
                }
                dataType = "EstA,EstD";
            }
            else if (((isLod == true) || (isLoda == true) || (isLodae == true)) && (isEstA == true) && (isEstD == false))
            {
                // LOD with one effect gives a master with a LOD pane and an effect pane. For
                // example, "LOD,EstA" is later split so that datas[1] is "EstA".
                isMaster = true;
                myPaneNum = 2;
                dataType = "LOD,EstA";
            }
            else if (((isLod == true) || (isLoda == true) || (isLodae == true)) && (isEstA == false) && (isEstD == true))
            {
                isMaster = true;
                myPaneNum = 2;
                dataType = "LOD,EstD";
            }
            else if (((isLod == true) || (isLoda == true) || (isLodae == true)) && (isEstA == true) && (isEstD == true))
            {
                // LOD with both effects gives three panes for all traits, or, for one trait, a LOD
                // pane plus one combined effect pane.
                isMaster = true;
                myPaneNum = 3;
                dataType = "LOD,EstA,EstD";
            }
            // Single-kind layouts: one pane, or one pane per checked chromosome when the genome is
            // split.
            if (isMaster == false)
            {
                // Per-chromosome genome layout: each checked chromosome gets its own pane, built
                // with chromosome id chrN + 1, and the panes are laid out side by side in a single
                // row.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    MasterPane myMaster = new MasterPane();
                    string tName = string.Empty;
                    for (int chrN = 0; chrN < figures2D.linkage.Count; chrN++)
                    {
                        if (TS_chromosomeNames[chrN])
                        {
                            // One data kind: all traits go through GetMyPane and one trait through
                            // GetMyPane_Lod. GetMyPane_Lod handles EstA or EstD as well as LOD,
                            // because it passes the column name through.
                            if (myPaneNum == 1)
                            {
                                GraphPane myPane = new GraphPane();
                                if (traitID == 0)
                                {
                                    if (myPaneNum == 1)
                                    {
                                        myPane = GetMyPane(method, traitNum, chrN + 1, dataType, ref tName);
                                    }
                                }
                                else if (traitID > 0)
                                {
                                    if (myPaneNum == 1)
                                    {
                                        myPane = GetMyPane_Lod(method, traitNum, chrN + 1, traitID, dataType, ref tName);
                                    }
                                    else if (myPaneNum == 2)
                                    {
                                        myPane = GetMyPane_Est(method, traitNum, chrN + 1, traitID, ref tName);
                                    }
                                }                               
                                // Neither this call nor the one in the two-effect branch marks the
                                // pane empty, so each pane gets its chromosome's X title.
                                myPane.XAxis.Title.Text = GetXAxisTitle(true, false, chrN + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(myPaneNum, dataType);
                                myPane.Title.Text = GetTile(traitID, tName);
                                myPane.Chart.Fill = GetFill("Chart");
                                // A nonzero pane number makes CreatePane hide each pane's own
                                // title.
                                CreatePane(ref myPane, chrN + 1);
                                myMaster.Add(myPane);
                            }
                            else if (myPaneNum == 2)
                            {
                                // Both effects: GetMyPane_Est draws EstA and EstD on a shared
                                // Effect axis.
                                GraphPane myPane = GetMyPane_Est(method, traitNum, chrN + 1, traitID, ref tName);
                                myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chrN + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                                myPane.Title.Text = GetTile(traitID, tName);
                                myPane.Chart.Fill = GetFill("Chart");
                                CreatePane(ref myPane, chrN + 1);
                                myMaster.Add(myPane);
                            }                       
                        }
                    }
                    // The master title is set here, but CreateMasterPane hides it in this layout.
                    myMaster.Title.Text = GetTile(traitID, tName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);
                    zgc.MasterPane = myMaster;
                    // SetLayout needs a Graphics to measure the panes, and the using block
                    // disposes it. AxisChange afterwards recalculates the axes for the new layout.
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SingleRow);
                        zgc.AxisChange();
                    }
                }
                else
                {
                    // Single pane. The pane starts empty, so with myPaneNum 0 it is shown without
                    // data. CreatePane with 0 keeps the title, except in all-traits mode with
                    // traits checked.
                    GraphPane myPane = new GraphPane();
                    string tName = string.Empty;
                    if (traitID == 0)
                    {
                        if (myPaneNum == 1)
                        {
                            myPane = GetMyPane(method, traitNum, chromosomeID, dataType, ref tName);
                        }
                    }
                    else if (traitID > 0)
                    {
                        if (myPaneNum == 1)
                        {
                            myPane = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, dataType, ref tName);
                        }
                        else if (myPaneNum == 2)
                        {
                            myPane = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);
                        }
                    }
                    myPane.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
                    myPane.YAxis.Title.Text = GetYAxisTitle(myPaneNum, dataType);
                    myPane.Title.Text = GetTile(traitID, tName);
                    myPane.Chart.Fill = GetFill("Chart");
                    CreatePane(ref myPane,0);
                    zgc.GraphPane = myPane;
                    zgc.AxisChange();
                }
            }
            else
            {
                // Stacked master layout. Each sub-pane hides its title (pane numbers 1 to 3), only
                // the last pane gets an X-axis title, and the panes are arranged with ZedGraph's
                // ExplicitCol12 layout.
                MasterPane myMaster = new MasterPane();
                string tName = string.Empty;
                // All traits with both effects: an Additive Effect pane and a Dominance Effect
                // pane, each overlaying every trait.
                if (dataType == "EstA,EstD" && traitID == 0)
                {
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "EstA", ref tName);
                    // isEmpty true makes GetXAxisTitle return null, leaving this upper pane
                    // without an X title.
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "EstA");
                    myPane1.Title.Text = GetTile(traitID, tName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref myPane1, 1);
                    myMaster.Add(myPane1);

                    GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID, "EstD", ref tName);
                    myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
                    myPane2.YAxis.Title.Text = GetYAxisTitle(1, "EstD");
                    myPane2.Title.Text = GetTile(traitID, tName);
                    myPane2.Chart.Fill = GetFill("Chart");
                    CreatePane(ref myPane2,2);
                    myMaster.Add(myPane2);
                }
                else if (traitID == 0)
                {
                    // All traits with LOD: first a LOD pane from GetMyPane, then one pane for each
                    // remaining entry of dataType.
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "LOD", ref tName);
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, tName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref myPane1,1);
                    myMaster.Add(myPane1);
                    if (myPaneNum == 2)
                    {
                        // "LOD,EstA" splits into {"LOD", "EstA"}, so index 1 names the second
                        // pane's column.
                        string[] datas = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID, datas[1], ref tName);
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, datas[1]);
                        myPane2.Title.Text = GetTile(traitID, tName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        CreatePane(ref myPane2,2);
                        myMaster.Add(myPane2);
                    }
                    else if (myPaneNum == 3)
                    {
                        // For "LOD,EstA,EstD", datas[1] and datas[2] give the middle and bottom
                        // panes. The middle one also gets no X title.
                        string[] datas = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID, datas[1], ref tName);
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, datas[1]);
                        myPane2.Title.Text = GetTile(traitID, tName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        CreatePane(ref myPane2,2);
                        myMaster.Add(myPane2);
                        GraphPane myPane3 = GetMyPane(method, traitNum, chromosomeID, datas[2], ref tName);
                        myPane3.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
                        myPane3.YAxis.Title.Text = GetYAxisTitle(1, datas[2]);
                        myPane3.Title.Text = GetTile(traitID, tName);
                        myPane3.Chart.Fill = GetFill("Chart");
                        CreatePane(ref myPane3,3);
                        myMaster.Add(myPane3);
                    }
                }
                else if (traitID>0)
                {
                    // One trait with LOD: GetMyPane_Lod draws the LOD series. A second pane
                    // follows, showing either the single effect column named in dataType or, for
                    // both effects, a GetMyPane_Est pane.
                    GraphPane myPane1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, "LOD", ref tName);
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isMaster, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, tName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref myPane1,1);
                    myMaster.Add(myPane1);
                    if (myPaneNum == 2)
                    {
                        string[] datas = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, datas[1], ref tName);
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, datas[1]);
                        myPane2.Title.Text = GetTile(traitID, tName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        CreatePane(ref myPane2, 2);
                        myMaster.Add(myPane2);
                    }
                    else if (myPaneNum == 3)
                    {
                        GraphPane myPane2 = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isMaster, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                        myPane2.Title.Text = GetTile(traitID, tName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        CreatePane(ref myPane2, 2);
                        myMaster.Add(myPane2);
                    }
                }                
                // The master title is the trait name or "All Traits". CreateMasterPane decides
                // whether it shows.
                myMaster.Title.Text = GetTile(traitID, tName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);
                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    // AxisChange follows the layout, once the pane rectangles are known.
                    myMaster.SetLayout(g, PaneLayout.ExplicitCol12);
                    zgc.AxisChange();
                }
            }
        }
        /// <summary>
        /// MyPane
        /// </summary>
        /// <param name="methodData"></param>
        /// <param name="traitNum"></param>
        /// <param name="chromosomeID"></param>
        /// <param name="datatype"></param>
        /// <param name="tName"></param>
        /// <returns></returns>
        private GraphPane GetMyPane(int methodData, int traitNum, int chromosomeID, string datatype, ref string tName)
        {
            // Builds one pane that overlays a series per trait for one data column: only the
            // checked traits if any trait is checked, otherwise all of them. The first trait with
            // no points ends the loop, and the pane is returned as built so far, without scales or
            // markers. The Y range is then taken over every chromosome and trait, so switching
            // chromosome keeps the same Y scale. The X range comes from the chromosome being
            // drawn.
            int pointNum = 0;
            GraphPane myPane = new GraphPane();
            string[] lable = new string[0];
            // Running bounds start at 0 and are only widened, so the ranges always include 0. For
            // all-positive LOD scores, the Y minimum stays 0.
            double XAxisMin = 0, XAxisMax = 0, YAxisMin = 0, YAxisMax = 0;
            for (int TraitID = 1; TraitID <= traitNum; TraitID++)
            {
                // The checked-trait test is repeated for each trait. Apart from the trait filter,
                // both branches do the same work.
                if (IsAnyChecked(TS_traitNames))
                {
                    if (TS_traitNames[TraitID - 1])
                    {
                        double XAxisMin3 = 0, XAxisMax3 = 0, YAxisMin3 = 0, YAxisMax3 = 0;
                        // GetData_R is called with the form's method field rather than methodData.
                        // tName receives this trait's name and becomes the series label.
                        PointPairList List = GetData_R(method, TraitID, chromosomeID, datatype, ref tName, ref lable, ref XAxisMin3, ref XAxisMax3, ref YAxisMin3, ref YAxisMax3);
                        if (List == null || List.Count == 0)
                        {
                            return myPane;
                        }
                        else
                        {
                            if (pointNum < List.Count)
                            {
                                pointNum = List.Count;
                            }
                            if (XAxisMin > XAxisMin3)
                            {
                                XAxisMin = XAxisMin3;
                            }
                            if (XAxisMax < XAxisMax3)
                            {
                                XAxisMax = XAxisMax3;
                            }
                            if (YAxisMin > YAxisMin3)
                            {
                                YAxisMin = YAxisMin3;
                            }
                            if (YAxisMax < YAxisMax3)
                            {
                                YAxisMax = YAxisMax3;
                            }
                            if (methodData == 1 || methodData == 5)
                            {
                                // Bars in bar modes, curves in curve modes. The colour comes from
                                // GetColor(TraitID), so trait 1 is red, trait 2 green and trait 3
                                // blue.
                                BarItem myBar = myPane.AddBar(tName, List, GetColor(TraitID));
                                CreateBarItem(ref myBar, TraitID);
                            }
                            else if (methodData == 2 || methodData == 3)
                            {
                                LineItem myCurve = myPane.AddCurve(tName, List, GetColor(TraitID), GetSymbolType("Line"));
                                CreateLineItem(ref myCurve, TraitID, traitNum);
                            }
                        }
                    }
                }
                else
                {
                    double XAxisMin3 = 0, XAxisMax3 = 0, YAxisMin3 = 0, YAxisMax3 = 0;
                    PointPairList List = GetData_R(method, TraitID, chromosomeID, datatype, ref tName, ref lable, ref XAxisMin3, ref XAxisMax3, ref YAxisMin3, ref YAxisMax3);
                    if (List == null || List.Count == 0)
                    {
                        return myPane;
                    }
                    else
                    {
                        if (pointNum < List.Count)
                        {
                            pointNum = List.Count;
                        }
                        if (XAxisMin > XAxisMin3)
                        {
                            XAxisMin = XAxisMin3;
                        }
                        if (XAxisMax < XAxisMax3)
                        {
                            XAxisMax = XAxisMax3;
                        }
                        if (YAxisMin > YAxisMin3)
                        {
                            YAxisMin = YAxisMin3;
                        }
                        if (YAxisMax < YAxisMax3)
                        {
                            YAxisMax = YAxisMax3;
                        }
                        if (methodData == 1 || methodData == 5)
                        {
                            BarItem myBar = myPane.AddBar(tName, List, GetColor(TraitID));
                            CreateBarItem(ref myBar, TraitID);
                        }
                        else if (methodData == 2 || methodData == 3)
                        {
                            LineItem myCurve = myPane.AddCurve(tName, List, GetColor(TraitID), GetSymbolType("Line"));
                            CreateLineItem(ref myCurve, TraitID, traitNum);
                        }
                    }
                }
            }            
            // Second pass: the Y range of this column over every chromosome and every trait,
            // ignoring the trait filter. The returned lists are discarded; only the bounds are
            // used.
            double YAxisMin1 = 0, YAxisMax1 = 0;
            for (int chromosomeID1 = 1; chromosomeID1 <= figures2D.linkage.Count; chromosomeID1++)
            {
                string[] lable1 = new string[0];
                double XAxisMin1 = 0, XAxisMax1 = 0;
                double YAxisMin2 = 0, YAxisMax2 = 0;
                for (int TraitID = 1; TraitID <= traitNum; TraitID++)
                {
                    double XAxisMin3 = 0, XAxisMax3 = 0, YAxisMin3 = 0, YAxisMax3 = 0;
                    GetData_R(method, TraitID, chromosomeID1, datatype, ref tName, ref lable1, ref XAxisMin3, ref XAxisMax3, ref YAxisMin3, ref YAxisMax3);
                    if (XAxisMin1 > XAxisMin3)
                    {
                        XAxisMin1 = XAxisMin3;
                    }
                    if (XAxisMax1 < XAxisMax3)
                    {
                        XAxisMax1 = XAxisMax3;
                    }
                    if (YAxisMin2 > YAxisMin3)
                    {
                        YAxisMin2 = YAxisMin3;
                    }
                    if (YAxisMax2 < YAxisMax3)
                    {
                        YAxisMax2 = YAxisMax3;
                    }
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
            // Pads the Y range by a thirtieth on each side, so a range of 0 to 6 becomes -0.2 to
            // 6.2.
            double YAxisMin0 = YAxisMin1 - (YAxisMax1 - YAxisMin1) / 30;
            double YAxisMax0 = YAxisMax1 + (YAxisMax1 - YAxisMin1) / 30;
            if (methodData == 1 || methodData == 5)
            {
                // Bar modes: one X slot per point plus a margin on each side, and the unpadded Y
                // range.
                myPane.XAxis.Scale.Min = 0;
                myPane.XAxis.Scale.Max = pointNum + 1;
                myPane.YAxis.Scale.Min = YAxisMin1;
                myPane.YAxis.Scale.Max = YAxisMax1;
                myPane.XAxis.Scale.TextLabels = lable;
            }
            else if (methodData == 2 || methodData == 3)
            {
                // Curve modes: the X minimum is floored to a multiple of Step, and the maximum is
                // raised to the next one, gaining a whole extra Step when it is already a
                // multiple. With Step 1, a maximum of 120 gives 121, and 120.4 also gives 121.
                // With Step 2, 120 gives 122.
                myPane.XAxis.Scale.Min = Math.Floor(XAxisMin / Step) * Step;
                if (XAxisMax % Step == 0)
                {
                    myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step + Step;
                }
                else
                {
                    myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step;
                }
                myPane.YAxis.Scale.Min = YAxisMin0;
                myPane.YAxis.Scale.Max = YAxisMax0;
                // Markers are added after the Y scale is set, because MyPaneAddMarkers reads it to
                // place names and may lower the minimum. The chromosome separators follow, so they
                // span that final range. The threshold line reads the X scale set above.
                MyPaneAddMarkers(ref myPane, chromosomeID);
                if (chromosomeID == 0)
                {
                    MyPaneAddChromosome(ref myPane);
                }
                if (datatype == "LOD")
                {
                    // The threshold line is passed the traitID field. MyPaneAddLODlines draws it
                    // only when the toggle allows.
                    MyPaneAddLODlines(ref myPane, traitID, traitNum);
                }
            }
            return myPane;            
        }
        /// <summary>
        /// Builds one pane for a single trait and one column. For the LOD column it can overlay
        /// LOD, LOD(A) and LOD(AbyE), following isLod, isLoda and isLodae; any other column (EstA,
        /// EstD) gives one curve. The Y range is taken over all chromosomes for this trait,
        /// including the LODa and LODae columns only when their flags are set. It is padded by a
        /// thirtieth, as in GetMyPane.
        /// </summary>
        private GraphPane GetMyPane_Lod(int methodData, int traitNum, int chromosomeID, int traitID, string datatype, ref string tName)
        {
            int pointNum = 0;
            GraphPane myPane = new GraphPane();
            string[] lable = new string[0];
            double XAxisMin = 0, XAxisMax = 0, YAxisMin = 0, YAxisMax = 0;
            // The three fetches share the same ref bounds. Each call that finds its column sets
            // the X bounds to 0 and the chromosome or genome length, so the final X range is that
            // length.
            PointPairList List = GetData_R(method, traitID, chromosomeID, datatype, ref tName, ref lable, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);            
            // The LOD(A) and LOD(AbyE) lists are fetched for every column type, but drawn only in
            // the LOD branch below.
            PointPairList List_a = GetData_R(method, traitID, chromosomeID, "LODa", ref tName, ref lable, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
            PointPairList List_ae = GetData_R(method, traitID, chromosomeID, "LODae", ref tName, ref lable, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
            // Without points for the main column, the pane is returned empty, with no scales,
            // markers or threshold.
            if (List == null || List.Count == 0)
            {
                return myPane;
            }
            else
            {
                if (pointNum < List.Count)
                {
                    pointNum = List.Count;
                }               
                double YAxisMin2 = 0, YAxisMax2 = 0, XAxisMin1 = 0, XAxisMax1 = 0;
                // The Y range is taken across every chromosome for this trait, so stepping between
                // chromosomes keeps one Y scale.
                for (int chromosomeID1 = 1; chromosomeID1 <= figures2D.linkage.Count; chromosomeID1++)
                {
                    string[] lable1 = new string[0];
                    double XAxisMin1_1 = 0, XAxisMax1_1 = 0;
                    double YAxisMin2_1 = 0, YAxisMax2_1 = 0;
                    GetData_R(method, traitID, chromosomeID1, datatype, ref tName, ref lable1, ref XAxisMin1_1, ref XAxisMax1_1, ref YAxisMin2_1, ref YAxisMax2_1);
                    if (YAxisMin2 > YAxisMin2_1)
                    {
                        YAxisMin2 = YAxisMin2_1;
                    }
                    if (YAxisMax2 < YAxisMax2_1)
                    {
                        YAxisMax2 = YAxisMax2_1;
                    }
                    if (XAxisMin1 > XAxisMin1_1)
                    {
                        XAxisMin1 = XAxisMin1_1;
                    }
                    if (XAxisMax1 < XAxisMax1_1)
                    {
                        XAxisMax1 = XAxisMax1_1;
                    }
                    if (datatype == "LOD")
                    {
                        if (isLoda)
                        {
                            GetData_R(method, traitID, chromosomeID1, "LODa", ref tName, ref lable1, ref XAxisMin1_1, ref XAxisMax1_1, ref YAxisMin2_1, ref YAxisMax2_1);
                            if (YAxisMin2 > YAxisMin2_1)
                            {
                                YAxisMin2 = YAxisMin2_1;
                            }
                            if (YAxisMax2 < YAxisMax2_1)
                            {
                                YAxisMax2 = YAxisMax2_1;
                            }
                            if (XAxisMin1 > XAxisMin1_1)
                            {
                                XAxisMin1 = XAxisMin1_1;
                            }
                            if (XAxisMax1 < XAxisMax1_1)
                            {
                                XAxisMax1 = XAxisMax1_1;
                            }
                        }
                        if (isLodae)
                        {
                            GetData_R(method, traitID, chromosomeID1, "LODae", ref tName, ref lable1, ref XAxisMin1_1, ref XAxisMax1_1, ref YAxisMin2_1, ref YAxisMax2_1);
                            if (YAxisMin2 > YAxisMin2_1)
                            {
                                YAxisMin2 = YAxisMin2_1;
                            }
                            if (YAxisMax2 < YAxisMax2_1)
                            {
                                YAxisMax2 = YAxisMax2_1;
                            }
                            if (XAxisMin1 > XAxisMin1_1)
                            {
                                XAxisMin1 = XAxisMin1_1;
                            }
                            if (XAxisMax1 < XAxisMax1_1)
                            {
                                XAxisMax1 = XAxisMax1_1;
                            }
                        }
                    }
                }
                double YAxisMin0 = YAxisMin2 - (YAxisMax2 - YAxisMin2) / 30;
                double YAxisMax0 = YAxisMax2 + (YAxisMax2 - YAxisMin2) / 30;
                if (methodData == 1 || methodData == 5)
                {
                    // Bar modes draw only the main column, in black.
                    BarItem myBar = myPane.AddBar(GetL(datatype), List, GetColor(0));
                    CreateBarItem(ref myBar, 1);
                    myPane.XAxis.Scale.Min = 0;
                    myPane.XAxis.Scale.Max = pointNum + 1;
                    myPane.YAxis.Scale.Min = YAxisMin2;
                    myPane.YAxis.Scale.Max = YAxisMax2;
                    myPane.XAxis.Scale.TextLabels = lable;
                }
                else if (methodData == 2 || methodData == 3)
                {
                    // Curve modes with the LOD column: LOD in black, LOD(A) in red and LOD(AbyE)
                    // in green (GetColor 0, 1 and 2). Each is drawn only while its flag is set.
                    if (datatype == "LOD")
                    {
                        if (isLod)
                        {
                            LineItem myCurve = myPane.AddCurve(GetL(datatype), List, GetColor(0), GetSymbolType("Line"));
                            CreateLineItem(ref myCurve, 1, traitNum);
                        }
                        if (isLoda)
                        {
                            LineItem myCurve1 = myPane.AddCurve(GetL("LOD(A)"), List_a, GetColor(1), GetSymbolType("Line"));
                            CreateLineItem(ref myCurve1, 1, traitNum);
                        }
                        if (isLodae)
                        {
                            LineItem myCurve1 = myPane.AddCurve(GetL("LOD(AbyE)"), List_ae, GetColor(2), GetSymbolType("Line"));
                            CreateLineItem(ref myCurve1, 1, traitNum);
                        }
                    }
                    else
                    {
                        LineItem myCurve = myPane.AddCurve(GetL(datatype), List, GetColor(0), GetSymbolType("Line"));
                        CreateLineItem(ref myCurve, 1, traitNum);
                    }
                    // Unlike GetMyPane, this uses the X range as fetched, without rounding to
                    // Step.
                    myPane.XAxis.Scale.Min = XAxisMin;
                    myPane.XAxis.Scale.Max = XAxisMax;
                    myPane.YAxis.Scale.Min = YAxisMin0;
                    myPane.YAxis.Scale.Max = YAxisMax0;
                    MyPaneAddMarkers(ref myPane, chromosomeID);
                    if (chromosomeID == 0)
                    {
                        MyPaneAddChromosome(ref myPane);
                    }
                    if (datatype == "LOD")
                    {
                        MyPaneAddLODlines(ref myPane, traitID, traitNum);
                    }
                }
            }
            return myPane;
        }
        /// <summary>
        /// Builds one pane with the additive effect (black) and dominance effect (red) of a single
        /// trait. Only the EstA list is checked for points. The Y range combines both columns on
        /// every chromosome for this trait and is padded by a thirtieth. X rounding to Step works
        /// as in GetMyPane.
        /// </summary>
        private GraphPane GetMyPane_Est(int methodData, int traitNum, int chromosomeID, int traitID, ref string tName)
        {
            int pointNum = 0;
            GraphPane myPane = new GraphPane();
            string[] lable = new string[0];
            double XAxisMin = 0, XAxisMax = 0, YAxisMin = 0, YAxisMax = 0;
            string[] lable3 = new string[0];
            double XAxisMin3 = 0, XAxisMax3 = 0, YAxisMin3 = 0, YAxisMax3 = 0;
            PointPairList List = GetData_R(method, traitID, chromosomeID, "EstA", ref tName, ref lable, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
            PointPairList List3 = GetData_R(method, traitID, chromosomeID, "EstD", ref tName, ref lable3, ref XAxisMin3, ref XAxisMax3, ref YAxisMin3, ref YAxisMax3);
            if (List == null || List.Count == 0)
            {
                return myPane;
            }
            else
            {
                if (pointNum < List.Count)
                {
                    pointNum = List.Count;
                }
                if (YAxisMin > YAxisMin3)
                {
                    YAxisMin = YAxisMin3;
                }
                if (YAxisMax < YAxisMax3)
                {
                    YAxisMin = YAxisMin3;
                }
                double YAxisMin2 = 0, YAxisMax2 = 0, XAxisMin1 = 0, XAxisMax1 = 0;
                // For each chromosome, the EstA and EstD bounds are merged first and then folded
                // into the overall Y range.
                for (int chromosomeID1 = 1; chromosomeID1 <= figures2D.linkage.Count; chromosomeID1++)
                {
                    string[] lable1 = new string[0];
                    double XAxisMin1_1 = 0, XAxisMax1_1 = 0;
                    double YAxisMin2_1 = 0, YAxisMax2_1 = 0;
                    double XAxisMin1_2 = 0, XAxisMax1_2 = 0;
                    double YAxisMin2_2 = 0, YAxisMax2_2 = 0;
                    GetData_R(method, traitID, chromosomeID1, "EstA", ref tName, ref lable1, ref XAxisMin1_1, ref XAxisMax1_1, ref YAxisMin2_1, ref YAxisMax2_1);
                    GetData_R(method, traitID, chromosomeID1, "EstD", ref tName, ref lable1, ref XAxisMin1_2, ref XAxisMax1_2, ref YAxisMin2_2, ref YAxisMax2_2);
                    if (YAxisMin2_1 > YAxisMin2_2)
                    {
                        YAxisMin2_1 = YAxisMin2_2;
                    }
                    if (YAxisMax2_1 < YAxisMax2_2)
                    {
                        YAxisMax2_1 = YAxisMax2_2;
                    }
                    if (XAxisMin1 > XAxisMin1_1)
                    {
                        XAxisMin1 = XAxisMin1_1;
                    }
                    if (XAxisMax1 < XAxisMax1_1)
                    {
                        XAxisMax1 = XAxisMax1_1;
                    }
                    if (YAxisMin2 > YAxisMin2_1)
                    {
                        YAxisMin2 = YAxisMin2_1;
                    }
                    if (YAxisMax2 < YAxisMax2_1)
                    {
                        YAxisMax2 = YAxisMax2_1;
                    }
                }
                double YAxisMin0 = YAxisMin2 - (YAxisMax2 - YAxisMin2) / 30;
                double YAxisMax0 = YAxisMax2 + (YAxisMax2 - YAxisMin2) / 30;
                if (methodData == 1 || methodData == 5)
                {
                    // Bar modes draw both effects as bars, with the unpadded Y range.
                    BarItem myBar = myPane.AddBar(GetL("EstA"), List, Color.Black);
                    CreateBarItem(ref myBar, 1);
                    BarItem myBar3 = myPane.AddBar(GetL("EstD"), List3, Color.Red);
                    CreateBarItem(ref myBar3, 2);
                    myPane.XAxis.Scale.Min = 0;
                    myPane.XAxis.Scale.Max = pointNum + 1;
                    myPane.YAxis.Scale.Min = YAxisMin2;
                    myPane.YAxis.Scale.Max = YAxisMax2;
                    myPane.XAxis.Scale.TextLabels = lable;
                }
                else if (methodData == 2 || methodData == 3)
                {
                    // Curve modes: EstA in black, EstD in red, then markers and, for the whole
                    // genome, chromosome separators. No threshold line is added here.
                    LineItem myCurve = myPane.AddCurve(GetL("EstA"), List, Color.Black, GetSymbolType("Line"));
                    CreateLineItem(ref myCurve, 1, traitNum);
                    LineItem myCurve3 = myPane.AddCurve(GetL("EstD"), List3, Color.Red, GetSymbolType("Line"));
                    CreateLineItem(ref myCurve3, 2, traitNum);
                    myPane.XAxis.Scale.Min = Math.Floor(XAxisMin / Step) * Step;
                    if (XAxisMax % Step == 0)
                    {
                        myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step + Step;
                    }
                    else
                    {
                        myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / Step) * Step;
                    }
                    myPane.YAxis.Scale.Min = YAxisMin0;
                    myPane.YAxis.Scale.Max = YAxisMax0;
                    MyPaneAddMarkers(ref myPane, chromosomeID);
                    if (chromosomeID == 0)
                    {
                        MyPaneAddChromosome(ref myPane);
                    }
                }
            }
            return myPane;
        }
        /// <summary>
        /// Adds the marker positions as red points at y = 0, tagged as chromosome:marker(position).
        /// For the whole genome, each chromosome's positions are shifted by the summed lengths of
        /// the chromosomes before it. For one chromosome, they are measured from its start, and
        /// marker names can be written under the axis.
        /// </summary>
        private void MyPaneAddMarkers(ref GraphPane myPane, int chromosomeID)
        {
            if (chromosomeID == 0)
            {
                PointPairList myPointList = new PointPairList();
                double length = 0;
                for (int i = 0; i < figures2D.linkage.Count; i++)
                {
                    string chrName = figures2D.linkage[i].ChrName;
                    List<double> pos = figures2D.linkage[i].GetMarkerPos();
                    List<string> posName = figures2D.linkage[i].MarkerNames;
                    double length1 = figures2D.linkage[i].GetLength();
                    double startPos = figures2D.linkage[i].StartPos0();
                    for (int j = 0; j < pos.Count; j++)
                    {
                        // Genome x is the position, minus the chromosome's start, plus the lengths
                        // before it. If chr1 is 100 long and chr2 starts at 5, a chr2 marker at 15
                        // lands at 15 - 5 + 100 = 110. These are the same offsets GetData_R uses.
                        double x = pos[j] - startPos + length;
                        double y = 0;                       
                        string tag = chrName + ":" + posName[j] + "(" + pos[j] + ")";
                        myPointList.Add(x, y, tag);                        
                    }
                    length = length1 + length;
                }
                LineItem myCurve1 = myPane.AddCurve("Markers' Position", myPointList, Color.Red);
                CreatPoint(ref myCurve1);
            }
            else
            {
                // chromosomeID is 1-based, so the list index is one less. An id above
                // linkage.Count indexes past the end.
                int id = chromosomeID - 1;
                PointPairList myPointList = new PointPairList();                
                string chrName = figures2D.linkage[id].ChrName;
                List<double> pos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
                List<string> posName = figures2D.linkage[id].MarkerNames;
                double length = figures2D.linkage[id].GetLength();
                double startPos = figures2D.linkage[id].StartPos0();
                for (int i = 0; i < pos.Count; i++)
                {
                    double x = pos[i] - startPos;
                    double y = 0;                   
                    string tag = chrName + ":" + posName[i] + "(" + pos[i] + ")";
                    myPointList.Add(x, y, tag);
                }
                LineItem myCurve1 = myPane.AddCurve("Markers' Position", myPointList, Color.Red);
                CreatPoint(ref myCurve1);
                if (isShowMarkName)
                {
                    // Names are placed one sixty-fifth of the Y span below zero and rotated by
                    // CreateTextObj. To make room, the Y minimum is lowered by textAdjust times
                    // the chromosome name's length plus 2. With a span of 6.5 and a name "chr1",
                    // textAdjust is 0.1 and the minimum drops by 0.6. The numeric X labels are
                    // hidden while names are shown.
                    double textAdjust = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 65;
                    int length1 = 0;
                    for (int i = 0; i < pos.Count; i++)
                    {
                        TextObj text = new TextObj(posName[i], myPointList[i].X, -textAdjust, CoordType.AxisXYScale, AlignH.Right, AlignV.Center);
                        CreateTextObj(ref text);                       
                        myPane.GraphObjList.Add(text);
                        if (length1 < chrName.Length)
                        {
                            length1 = chrName.Length;
                        }
                    }
                    myPane.YAxis.Scale.Min = myPane.YAxis.Scale.Min - textAdjust * (length1 + 2);
                    myPane.XAxis.Scale.IsVisible = false;
                }
                else
                {
                    myPane.XAxis.Scale.IsVisible = true;
                }
            }
        }
        /// <summary>
        /// Draws grey vertical lines at each boundary between consecutive chromosomes, spanning the
        /// Y scale as it stands when called. It can also write each chromosome name just below the
        /// top, at the middle of its segment. With lengths 100, 80 and 120, lines fall at 100 and
        /// 180 and names at 50, 140 and 240.
        /// </summary>
        private void MyPaneAddChromosome(ref GraphPane myPane)
        {
            PointPairList myPointList = new PointPairList();            
            double length = 0;
            for (int i = 0; i < figures2D.linkage.Count; i++)
            {
                // There is no line before the first chromosome; boundaries start at the end of
                // chromosome 1.
                if (i >= 1)
                {
                    PointPair start = new PointPair(length, myPane.YAxis.Scale.Min);
                    PointPair end = new PointPair(length, myPane.YAxis.Scale.Max);
                    PointPairList PointList = new PointPairList();
                    PointList.Add(start);
                    PointList.Add(end);
                    LineItem myCurve = myPane.AddCurve(null, PointList, Color.Black, SymbolType.None);
                    CreateLineChromosome(ref myCurve);         
                }
                length = length + figures2D.linkage[i].GetLength();
            }
            if (isShowChromosome)
            {
                // Names sit one thirtieth of the Y span below the top of the scale.
                double y_n = myPane.YAxis.Scale.Max - (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 30;
                double length1 = 0;
                for (int i = 0; i < figures2D.linkage.Count; i++)
                {
                    double x = (length1 + length1 + figures2D.linkage[i].GetLength()) / 2;
                    TextObj text = new TextObj(figures2D.linkage[i].ChrName, x, y_n, CoordType.AxisXYScale);
                    text.FontSpec.FontColor = Color.Black;
                    text.FontSpec.Border.IsVisible = false;
                    text.FontSpec.Fill.IsVisible = false;
                    text.FontSpec.Size = 10f;
                    myPane.GraphObjList.Add(text);
                    length1 = length1 + figures2D.linkage[i].GetLength();
                }
            }
        }
        /// <summary>
        /// Adds a dashed horizontal line at figures2D.threshold across the current X scale, so the
        /// X scale must be set before this runs. The line is drawn only when the Lod toggle is on
        /// and figures2D.isThreshold is false. Its legend entry shows the threshold value.
        /// </summary>
        private void MyPaneAddLODlines(ref GraphPane myPane,int Tid,int TNum)
        {
            if (isShowLodLine)
            {
                if (!figures2D.isThreshold)
                {
                    PointPairList start = new PointPairList();
                    start.Add(myPane.XAxis.Scale.Min, figures2D.threshold);
                    start.Add(myPane.XAxis.Scale.Max, figures2D.threshold);
                    LineItem myCurve = myPane.AddCurve("Threshold:" + figures2D.threshold.ToString(), start, GetColor(0), SymbolType.None);
                    CreateLineLOD(ref myCurve, Tid, TNum);
                }
            }
        }
        //Get Data
        private PointPairList GetData_R(int methodData, int TId, int CId, string dataType, ref string TName, ref string[] lableX, ref double XAxisMin, ref double XAxisMax, ref double YAxisMin, ref double YAxisMax)
        {
            // Returns the (position, value) points of one column for one trait, on one chromosome
            // or, when CId is 0, on the whole genome, and writes that column's bounds to the ref
            // arguments. It returns null for a type outside dataTypes or a trait with no rows. It
            // returns an empty list for a method other than 2 or 3, or when the table lacks the
            // requested or Chromosome column, and then leaves the bounds as passed in. The two
            // method branches run the same steps on dataR.
            PointPairList myPointList = new PointPairList();
            if (dataTypes.IndexOf(dataType) == -1)
            {
                return null;
            }
            else
            {
                if (methodData == 2)
                {
                    // DataTable.Select with a filter expression; the trait number is inserted as
                    // an integer literal.
                    string queryValue0 = "TraitID = " + Convert.ToString(TId);
                    DataRow[] rows = figures2D.dataR.Select(queryValue0);
                    double TempData = 0;
                    if (rows.Length == 0)
                    {
                        return null;
                    }
                    // The trait label is read from the second column of the first matching row.
                    TName = rows[0].ItemArray[1].ToString();
                    // Clone copies only the schema. The trait's rows are then added, so the
                    // per-chromosome Select below sees only this trait.
                    DataTable myDT = figures2D.dataR.Clone();
                    for (int i = 0; i < rows.Length; i++)
                    {
                        myDT.Rows.Add(rows[i].ItemArray);
                    }

                    //确定该数据集中Position,Score的colomn
                    int index_c = -1;
                    // Columns are found by name; if names repeat, the last match wins.
                    for (int i = 0; i < myDT.Columns.Count; i++)
                    {
                        if (myDT.Columns[i].ColumnName == "Chromosome")
                        {
                            index_c = i;
                        }
                    }
                    int index_p = -1;
                    for (int i = 0; i < myDT.Columns.Count; i++)
                    {
                        if (myDT.Columns[i].ColumnName == "Position")
                        {
                            index_p = i;
                        }
                    }

                    int index_lod = -1;
                    for (int i = 0; i < myDT.Columns.Count; i++)
                    {
                        if (dataType == myDT.Columns[i].ColumnName)
                        {
                            index_lod = i;
                        }
                    }

                    TempData = Convert.ToDouble(rows[1].ItemArray[index_p]);
                    TempData = Convert.ToDouble(rows[0].ItemArray[index_p]);

                    if ((index_lod != -1) && (index_c != -1) && (index_p != -1))
                    {
                        // Whole genome: chromosomes are walked in linkage order and queried as
                        // Chromosome = i + 1. The Chromosome column must therefore hold 1-based
                        // ids in that order.
                        if (CId == 0)
                        {
                            double YAxisMin1 = 0;
                            double YAxisMax1 = 0;
                            int count = figures2D.linkage.Count;
                            double count1 = 0;
                            for (int i = 0; i < count; i++)
                            {
                                string chrName = figures2D.linkage[i].ChrName;
                                double chrLength = figures2D.linkage[i].GetLength();
                                double chrStartPos = figures2D.linkage[i].StartPos0();

                                string queryValue = "Chromosome = " + Convert.ToString(i + 1);
                                DataRow[] rows1 = myDT.Select(queryValue);
                                for (int j = 0; j < rows1.Length; j++)
                                {
                                    Convert.ToInt32(rows1[j].ItemArray[index_c]);
                                    double p = Convert.ToDouble(rows1[j].ItemArray[index_p]);
                                    double d = Convert.ToDouble(rows1[j].ItemArray[index_lod]);                                    
                                    // Same offset as MyPaneAddMarkers, where count1 is the summed
                                    // length of the earlier chromosomes. With chr1 of length 100
                                    // and chr2 starting at 0, a chr2 point at 12.5 gets x = 112.5.
                                    // The tag keeps the original position.
                                    double x = count1 + p - chrStartPos;
                                    double y = d;                                    
                                    String tag = TName + " " + chrName + " (" + p.ToString() + "," + y.ToString() + ")";
                                    myPointList.Add(x, y, tag);                                
                                    if (y < YAxisMin1)
                                    {
                                        YAxisMin1 = y;
                                    }
                                    if (y > YAxisMax1)
                                    {
                                        YAxisMax1 = y;
                                    }
                                }
                                count1 = count1 + chrLength;
                            }
                            // X runs from 0 to the total genome length. The Y bounds start at 0,
                            // so they include zero.
                            XAxisMin = 0;
                            XAxisMax = count1;
                            YAxisMin = YAxisMin1;
                            YAxisMax = YAxisMax1;
                        }
                        else
                        {
                            double YAxisMin1 = 0;
                            double YAxisMax1 = 0;
                            // Single chromosome: x is the position minus the chromosome's start,
                            // and the X range runs from 0 to its length.
                            string queryValue = "Chromosome = " + Convert.ToString(CId);
                            DataRow[] rows1 = myDT.Select(queryValue);
                            string chrName = figures2D.linkage[CId - 1].ChrName;
                            double chrLength = figures2D.linkage[CId - 1].GetLength();
                            double chrStartPos = figures2D.linkage[CId - 1].StartPos0();
                            for (int i = 0; i < rows1.Length; i++)
                            {
                                double p = Convert.ToDouble(rows1[i].ItemArray[index_p]);
                                double d = Convert.ToDouble(rows1[i].ItemArray[index_lod]);
                                
                                double x = p - chrStartPos;
                                double y = d;                                
                                String tag = TName + " " + chrName + " (" + p.ToString() + "," + y.ToString() + ")";
                                myPointList.Add(x, y, tag);
                                
                                if (y < YAxisMin1)
                                {
                                    YAxisMin1 = y;
                                }
                                if (y > YAxisMax1)
                                {
                                    YAxisMax1 = y;
                                }
                            }
                            XAxisMin = 0;
                            XAxisMax = chrLength;
                            YAxisMin = YAxisMin1;
                            YAxisMax = YAxisMax1;
                        }
                    }
                }
                else if (methodData == 3)
                {
                    // Same steps as the method-2 branch, on the same dataR table.
                    string queryValue0 = "TraitID = " + Convert.ToString(TId);
                    DataRow[] rows = figures2D.dataR.Select(queryValue0);
                    double TempData = 0;
                    if (rows.Length == 0)
                    {
                        return null;
                    }
                    TName = rows[0].ItemArray[1].ToString();
                    DataTable myDT = figures2D.dataR.Clone();
                    for (int i = 0; i < rows.Length; i++)
                    {
                        myDT.Rows.Add(rows[i].ItemArray);
                    }
                    //确定该数据集中Position,Score的colomn
                    int index_c = -1;
                    for (int i = 0; i < myDT.Columns.Count; i++)
                    {
                        if (myDT.Columns[i].ColumnName == "Chromosome")
                        {
                            index_c = i;
                        }
                    }

                    int index_p = -1;
                    for (int i = 0; i < myDT.Columns.Count; i++)
                    {
                        if (myDT.Columns[i].ColumnName == "Position")
                        {
                            index_p = i;
                        }
                    }

                    int index_lod = -1;
                    for (int i = 0; i < myDT.Columns.Count; i++)
                    {
                        if (dataType == myDT.Columns[i].ColumnName)
                        {
                            index_lod = i;
                        }
                    }

                    TempData = Convert.ToDouble(rows[1].ItemArray[index_p]);
                    TempData = Convert.ToDouble(rows[0].ItemArray[index_p]);

                    if ((index_lod != -1) && (index_c != -1) && (index_p != -1))
                    {
                        if (CId == 0)
                        {
                            double YAxisMin1 = 0;
                            double YAxisMax1 = 0;
                            int count = figures2D.linkage.Count;
                            double count1 = 0;
                            for (int i = 0; i < count; i++)
                            {
                                string chrName = figures2D.linkage[i].ChrName;
                                double chrLength = figures2D.linkage[i].GetLength();
                                double chrStartPos = figures2D.linkage[i].StartPos0();

                                string queryValue = "Chromosome = " + Convert.ToString(i + 1);
                                DataRow[] rows1 = myDT.Select(queryValue);
                                for (int j = 0; j < rows1.Length; j++)
                                {
                                    Convert.ToInt32(rows1[j].ItemArray[index_c]);
                                    double p = Convert.ToDouble(rows1[j].ItemArray[index_p]);
                                    double d = Convert.ToDouble(rows1[j].ItemArray[index_lod]);

                                    double x = count1 + p - chrStartPos;
                                    double y = d;
                                    String tag = TName + " " + chrName + " (" + p.ToString() + "," + y.ToString() + ")";
                                    myPointList.Add(x, y, tag);
                                    if (y < YAxisMin1)
                                    {
                                        YAxisMin1 = y;
                                    }
                                    if (y > YAxisMax1)
                                    {
                                        YAxisMax1 = y;
                                    }
                                }
                                count1 = count1 + chrLength;
                            }
                            XAxisMin = 0;
                            XAxisMax = count1;
                            YAxisMin = YAxisMin1;
                            YAxisMax = YAxisMax1;
                        }
                        else
                        {
                            double YAxisMin1 = 0;
                            double YAxisMax1 = 0;
                            string queryValue = "Chromosome = " + Convert.ToString(CId);
                            DataRow[] rows1 = myDT.Select(queryValue);
                            string chrName = figures2D.linkage[CId - 1].ChrName;
                            double chrLength = figures2D.linkage[CId - 1].GetLength();
                            double chrStartPos = figures2D.linkage[CId - 1].StartPos0();
                            for (int i = 0; i < rows1.Length; i++)
                            {
                                double p = Convert.ToDouble(rows1[i].ItemArray[index_p]);
                                double d = Convert.ToDouble(rows1[i].ItemArray[index_lod]);

                                double x = p - chrStartPos;
                                double y = d;
                                String tag = TName + " " + chrName + " (" + p.ToString() + "," + y.ToString() + ")";
                                myPointList.Add(x, y, tag);
                                if (y < YAxisMin1)
                                {
                                    YAxisMin1 = y;
                                }
                                if (y > YAxisMax1)
                                {
                                    YAxisMax1 = y;
                                }
                            }
                            XAxisMin = 0;
                            XAxisMax = chrLength;
                            YAxisMin = YAxisMin1;
                            YAxisMax = YAxisMax1;
                        }
                    }
                }
            }
            return myPointList;
        }
        private PointPairList GetData_Q(int methodData, int TId, int CId, string dataType, ref string TName)
        {
            // Reads the points of one column for one trait and one chromosome from
            // figures2D.dataQ, with x as the raw position (no start offset) and tags of the form
            // name(position,value). It returns an empty list, not null, when the trait has no
            // rows, when CId is 0, when a column is absent, or for methods other than 2 and 3. It
            // sets no bounds.
            PointPairList myPointList = new PointPairList();
            if (methodData == 3)
            {
                string queryValue = "TraitID = " + Convert.ToString(TId);
                DataRow[] rows = figures2D.dataQ.Select(queryValue);
                if (rows.Length == 0)
                {
                    return myPointList;
                }
                // The trait label column depends on mappingOrSimulation: 1 reads the second column
                // and 2 the third. Any other value leaves TName as passed in.
                if (figures2D.mappingOrSimulation == 1)
                {
                    TName = rows[0].ItemArray[1].ToString();
                }
                else if (figures2D.mappingOrSimulation == 2)
                {
                    TName = rows[0].ItemArray[2].ToString();
                }


                DataTable myDT = figures2D.dataQ.Clone();
                for (int i = 0; i < rows.Length; i++)
                {
                    myDT.Rows.Add(rows[i].ItemArray);
                }

                //确定该数据集中Position,Score的colomn
                int index_c = -1;
                for (int i = 0; i < myDT.Columns.Count; i++)
                {
                    if (myDT.Columns[i].ColumnName == "Chromosome")
                    {
                        index_c = i;
                    }
                }

                int index_p = -1;
                for (int i = 0; i < myDT.Columns.Count; i++)
                {
                    if (myDT.Columns[i].ColumnName == "Position")
                    {
                        index_p = i;
                    }
                }

                int index_lod = -1;
                for (int i = 0; i < myDT.Columns.Count; i++)
                {
                    if (dataType == myDT.Columns[i].ColumnName)
                    {
                        index_lod = i;
                    }
                }

                if ((index_lod != -1) && (index_c != -1) && (index_p != -1))
                {
                    if (CId != 0)
                    {
                        queryValue = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] rows1 = myDT.Select(queryValue);
                        string chrName = figures2D.linkage[CId - 1].ChrName;
                        double chrLength = figures2D.linkage[CId - 1].GetLength();
                        double chrStartPos = figures2D.linkage[CId - 1].StartPos0();
                        for (int i = 0; i < rows1.Length; i++)
                        {
                            double p = Convert.ToDouble(rows1[i].ItemArray[index_p]);
                            double d = Convert.ToDouble(rows1[i].ItemArray[index_lod]);

                            double x = p;
                            double y = d;
                            String tag = TName + "(" + p.ToString() + "," + y.ToString() + ")";
                            myPointList.Add(x, y, tag);                            
                        }
                    }
                }
            }
            else if (methodData == 2)
            {
                // Same steps as the method-3 branch.
                string queryValue = "TraitID = " + Convert.ToString(TId);
                DataRow[] rows = figures2D.dataQ.Select(queryValue);
                if (rows.Length == 0)
                {
                    return myPointList;
                }
                if (figures2D.mappingOrSimulation == 1)
                {
                    TName = rows[0].ItemArray[1].ToString();
                }
                else if (figures2D.mappingOrSimulation == 2)
                {
                    TName = rows[0].ItemArray[2].ToString();
                }


                DataTable myDT = figures2D.dataQ.Clone();
                for (int i = 0; i < rows.Length; i++)
                {
                    myDT.Rows.Add(rows[i].ItemArray);
                }

                //确定该数据集中Position,Score的colomn
                int index_c = -1;
                for (int i = 0; i < myDT.Columns.Count; i++)
                {
                    if (myDT.Columns[i].ColumnName == "Chromosome")
                    {
                        index_c = i;
                    }
                }

                int index_p = -1;
                for (int i = 0; i < myDT.Columns.Count; i++)
                {
                    if (myDT.Columns[i].ColumnName == "Position")
                    {
                        index_p = i;
                    }
                }

                int index_lod = -1;
                for (int i = 0; i < myDT.Columns.Count; i++)
                {
                    if (dataType == myDT.Columns[i].ColumnName)
                    {
                        index_lod = i;
                    }
                }

                if ((index_lod != -1) && (index_c != -1) && (index_p != -1))
                {
                    if (CId != 0)
                    {
                        queryValue = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] rows1 = myDT.Select(queryValue);
                        string chrName = figures2D.linkage[CId - 1].ChrName;
                        double chrLength = figures2D.linkage[CId - 1].GetLength();
                        double chrStartPos = figures2D.linkage[CId - 1].StartPos0();
                        for (int i = 0; i < rows1.Length; i++)
                        {
                            double p = Convert.ToDouble(rows1[i].ItemArray[index_p]);
                            double d = Convert.ToDouble(rows1[i].ItemArray[index_lod]);

                            double x = p;
                            double y = d;
                            String tag = TName + "(" + p.ToString() + "," + y.ToString() + ")";
                            myPointList.Add(x, y, tag);
                        }
                    }
                }
            }
            return myPointList;
        }

        private void CreateMasterPane(ref MasterPane myMaster)
        {
            // Hides the master title in the per-chromosome genome layout and in all-traits mode
            // with traits checked, and shows it otherwise. The master legend is always hidden;
            // each sub-pane's legend follows CreatePane.
            if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
            {
                myMaster.Title.IsVisible = false;
            }
            else
            {
                if (traitID == 0 && IsAnyChecked(TS_traitNames))
                {
                    myMaster.Title.IsVisible = false;
                }
                else
                {
                    myMaster.Title.IsVisible = true;
                }
            }
            myMaster.Legend.IsShowLegendSymbols = false;
            myMaster.Border.IsVisible = false;            
            myMaster.Legend.IsVisible = false;
            myMaster.Title.FontSpec.Family = "Times New Roman";
        }
        private void CreatePane(ref GraphPane myPane, int num)
        {
            // Applies the toolbar display choices and fixed styling to one pane. num 0 marks the
            // single-pane layout, which keeps its title unless all traits are shown with some
            // checked. Any other num is a master sub-pane and loses its title.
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
            // Legend and grids follow the L', || and = buttons directly, which is why their click
            // handlers only redraw.
            if (toolStripButton_L.Checked)
            {
                myPane.Legend.IsVisible = true;
            }
            else
            {
                myPane.Legend.IsVisible = false;
            }
            // With marker names on in bar modes, the X axis becomes a text axis with labels turned
            // 90 degrees. With names off, it is linear in every mode.
            if (isShowMarkName)
            {
                if (method == 1 || method == 5)
                {
                    myPane.XAxis.Type = AxisType.Text;
                    myPane.XAxis.Scale.FontSpec.Angle = 90;
                    myPane.XAxis.Scale.FontSpec.Size = 10f;
                }
            }
            else
            {
                myPane.XAxis.Type = AxisType.Linear;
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
            // Curve modes turn off automatic crossing for the X axis; the Y axis is set the same
            // way in every mode.
            if (method == 2 || method == 3)
            {
                myPane.XAxis.CrossAuto = false;
            }
            myPane.YAxis.CrossAuto = false;
            // Tics point outward on the near side only, axis titles are not placed at the
            // crossing, and all pane text uses Times New Roman.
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
            myPane.XAxis.Title.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Title.FontSpec.Family = "Times New Roman";
            myPane.XAxis.Scale.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Scale.FontSpec.Family = "Times New Roman";

        }
        private void CreateBarItem(ref BarItem myBar, int id)
        {
            // Gives bars a solid fill.
            myBar.Bar.Fill.Type = FillType.Solid;
        }
        private void CreateLineItem(ref LineItem myCurve, int i, int tNum)
        {
            // Draws the data curve as a solid line.
            myCurve.Line.Style = DashStyle.Solid;
        }
        private void CreateLineChromosome(ref LineItem myCurve)
        {
            // Chromosome boundary lines use a custom dash style in mid grey (125, 125, 125).
            myCurve.Line.Style = DashStyle.Custom;
            myCurve.Line.Color = Color.FromArgb(125,125,125);
        }
        private void CreateLineLOD(ref LineItem myCurve,int Tid,int tNum)
        {
            // The threshold line is dashed, with width 1.
            myCurve.Line.Style = DashStyle.Dash;
            myCurve.Line.Width = 1f;
        }
        private void CreatPoint(ref LineItem myCurve)
        {
            // Marker-position curve: no connecting line, only antialiased diamond symbols of size
            // 6 with a red-to-blue gradient fill by Z.
            myCurve.Line.IsVisible = false;
            myCurve.Symbol.Type = GetSymbolType("Point");
            myCurve.Symbol.IsAntiAlias = true;
            myCurve.Symbol.Size = 6f;
            myCurve.Symbol.Fill = new Fill(Color.Red, Color.Blue);
            myCurve.Symbol.Fill.Type = FillType.GradientByZ;
        }
        private void CreateTextObj(ref TextObj text)
        {
            // Marker-name text is vertical, bold, 10 pt Times New Roman in black, with no border
            // or background.
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.FontColor = Color.Black;
            text.FontSpec.Fill.IsVisible = false;
            text.FontSpec.Size = 10f;
            text.FontSpec.Angle =90f;
            text.FontSpec.IsBold = true;
            text.FontSpec.IsDropShadow = false;
            text.FontSpec.IsItalic = false;
            text.FontSpec.IsUnderline = false;
            text.FontSpec.Family = "Times New Roman";
        }
        private void CreatePaneLinkageMap(ref GraphPane myPane)
        {
            // Linkage-map pane styling: axes and grids hidden, title shown, and the legend
            // following the L' button.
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
            // Linkage-map lines are drawn 1.4 wide.
            myCurve.Line.Width = 1.4f;
        }
        private void CreateTextObjLinkageMap(ref TextObj text)
        {
            // Linkage-map labels are bold 16 pt Times New Roman in black, with no border or fill.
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
            // Picks a symbol and colour per trait id from eleven symbols and eleven colours, with
            // the symbol cycling fastest. TID 1 is a black triangle, TID 11 a black star, TID 12 a
            // red triangle and TID 13 a red square; from TID 122 the pairs repeat. TID must be at
            // least 1, because (0 - 1) % 11 is -1 in C# and the list index would throw.
            List<SymbolType> symbType = new List<SymbolType>();
            symbType.Add(SymbolType.Triangle);
            symbType.Add(SymbolType.Square);
            symbType.Add(SymbolType.Circle);
            symbType.Add(SymbolType.Diamond);
            symbType.Add(SymbolType.HDash);
            symbType.Add(SymbolType.Plus);
            symbType.Add(SymbolType.TriangleDown);
            symbType.Add(SymbolType.VDash);
            symbType.Add(SymbolType.XCross);
            symbType.Add(SymbolType.Plus);
            symbType.Add(SymbolType.Star);

            List<Color> symbColor = new List<Color>();
            symbColor.Add(Color.Black);
            symbColor.Add(Color.Red);
            symbColor.Add(Color.Blue);
            symbColor.Add(Color.Green);
            symbColor.Add(Color.HotPink);
            symbColor.Add(Color.Orange);
            symbColor.Add(Color.Pink);
            symbColor.Add(Color.Salmon);
            symbColor.Add(Color.SkyBlue);
            symbColor.Add(Color.Yellow);
            symbColor.Add(Color.Violet);

            myCurve.Line.IsVisible = false;
            myCurve.Symbol.IsAntiAlias = true;
            myCurve.Symbol.Size = 13f;
            myCurve.Symbol.Fill.Type = FillType.Solid;
            myCurve.Symbol.Border.Width = 1f;
            int a = (TID - 1) % 11;
            int b = ((TID - 1) / 11) % 11;
            myCurve.Symbol.Type = symbType[a];
            myCurve.Color = symbColor[b];
        }
        #region Graph Other

        private Fill GetFill(string type)
        {
            // Returns a new fill for the named element: a five-colour brush for bars, blue for
            // curves, white for chart and master backgrounds, and a white-to-light-yellow gradient
            // for panes. Any other name returns null.
            if (type == "Bar")
            {
                Fill myFill = new Fill(new Color[] { Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Purple });
                myFill.Type = FillType.Brush;
                myFill.RangeMin = 0;
                myFill.RangeMax = 4;
                return myFill;
            }
            else if (type == "Curve")
            {
                Fill myFill = new Fill(new Color[] { Color.Blue });
                return myFill;
            }
            else if (type == "Chart")
            {
                Fill myFill = new Fill(Color.White, Color.White, 45F);
                return myFill;
            }
            else if (type == "Pane")
            {
                Fill myFill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
                return myFill;
            }
            else if (type == "Master")
            {
                Fill myFill = new Fill(Color.White, Color.White, 45F);
                return myFill;
            }
            return null;
        }
        private SymbolType GetSymbolType(string type)
        {
            // "Point" gives diamonds. Every other name, including "Bar" and "Line", gives no
            // symbol, so data curves are drawn as bare lines.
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
            else
            {
                return SymbolType.None;
            }
        }
        private Color GetColor(int i)
        {
            // Maps an index to one of twelve fixed colours: index 0 is black, 1 red and 2 green.
            // An out-of-range index gives black, unless there are more than twelve traits. In that
            // case a new Random picks red 1 to 255, green 0 to 254 and blue 0 to 124, so the
            // colour can differ between redraws. A negative trait count also gives black.
            Color[] colors = new Color[12] {    Color.Black,Color.Red,Color.Green,Color.Blue, Color.Yellow,Color.DarkGreen,Color.Coral,Color.Aqua, 
                                                    Color.Aquamarine,Color.MidnightBlue,Color.Beige,Color.BlanchedAlmond};
            if (figures2D.traitNum >= 0)
            {
                if (figures2D.traitNum == 0)
                {
                    if (i < 12 && i >= 0)
                    {
                        return colors[i];
                    }
                    else
                    {
                        return Color.Black;
                    }
                }
                else if (figures2D.traitNum <= 12)
                {
                    if (i < 12 && i >= 0)
                    {
                        return colors[i];
                    }
                    else
                    {
                        return Color.Black;
                    }
                }
                else
                {
                    if (i < 12 && i >= 0)
                    {
                        return colors[i];
                    }
                    else
                    {
                        Random ran = new Random();
                        return Color.FromArgb((255 - ran.Next(255)), ran.Next(255), ran.Next(125));
                    }
                }
            }
            return Color.Black;
        }
        private string GetTile(int traitID, string tName)
        {
            // Title text: "All Traits" when traitID is 0, otherwise the trait name set by the data
            // fetch, or empty if no fetch set it.
            if (traitID == 0)
            {
                return "All Traits";
            }
            else
            {
                return tName;
            }
        }
        private string GetXAxisTitle(bool isMaster,bool isEmpty,int chromosomeID)
        {
            // The X title prefix depends on plot mode: "Markers in " for bar modes, "Position in "
            // for curve modes, and nothing otherwise. Master sub-panes marked isEmpty get null, so
            // only the bottom pane has a title. Otherwise, 0 appends "the whole genome", a
            // positive id appends that chromosome's name (for example "Position in chr1"), and a
            // negative id gives a run of spaces.
            string xText = string.Empty;
            if (method == 1 || method == 5)
            {
                xText = "Markers in ";
            }
            else if (method == 2 || method == 3)
            {
                xText = "Position in ";
            }            
            if (isMaster)
            {
                if (isEmpty == true)
                {
                    return null;
                }
                else
                {
                    if (chromosomeID == 0)
                    {
                        return xText + "the whole genome";
                    }
                    else if (chromosomeID > 0)
                    {
                        return xText + figures2D.linkage[(chromosomeID - 1)].ChrName;
                    }
                    else
                    {
                        return "            ";
                    }
                }
            }
            else
            {
                if (chromosomeID == 0)
                {
                    return xText + "the whole genome";
                }
                else if (chromosomeID > 0)
                {
                    return xText + figures2D.linkage[(chromosomeID - 1)].ChrName;
                }
                else
                {
                    return "            ";
                }
            }
        }
        private string GetYAxisTitle(int dataNum,string dataType)
        {
            // Two-series panes are titled "Effect" whatever the type. Single-series panes map LOD,
            // EstA, EstD and FreqDiff to readable names, and any other type, such as LODa, gets
            // null.
            if ((dataNum == 1) && (dataType == "LOD"))
                return "LOD Score";
            else if ((dataNum == 1) && (dataType == "EstA"))
                return "Additive Effect";
            else if ((dataNum == 1) && (dataType == "EstD"))
                return "Dominance Effect";
            else if ((dataNum == 2))
                return "Effect";
            else if ((dataNum == 1) && (dataType == "FreqDiff"))
                return "Frequency Difference";
            else return null;
        }
        private string GetL(string text)
        {
            // Legend label: EstA and EstD become their long names, and any other text, such as
            // "LOD(A)", is returned unchanged.
            if (text == "EstA")
            {
                return "Additive Effect";
            }
            else if (text == "EstD")
            {
                return "Dominance Effect";
            }
            else
            {
                return text;
            }
        }
        private bool IsAnyChecked(List<bool> names)
        {
            // True when at least one flag is true; an empty list gives false.
            bool isAll = false;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i])
                {
                    isAll = true;
                }
            }
            return isAll;
        }
        private bool IstrueAll(List<bool> names)
        {
            // True only when no flag is false; an empty list gives true.
            bool isAll = true;
            for (int i = 0; i < names.Count; i++)
            {
                if (!names[i])
                {
                    isAll = false;
                }
            }
            return isAll;
        }
        private int GetIsOne(List<bool> names)
        {
            // Returns the index of the only true flag, or -1 when none or several are true.
            // [false, true, false] gives 1, [true, true] gives -1, and an empty list gives -1.
            int trueOne = -1;
            int getTrueNum = 0;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i])
                {
                    getTrueNum++;
                    trueOne = i;
                }
            }
            if (getTrueNum == 1)
            {
                return trueOne;
            }
            else
            {
                return -1;
            }
        }
        #region ToolStrip
        private void Change_C_ToolStrip()
        {
            // Resyncs the chromosome flags with chromosomeID without a menu click, since -1 falls
            // outside every valid index.
            Change_C_ToolStrip(-1);
        }
        private void Change_C_ToolStrip(int NumID)
        {         
            // A valid item index means a drop-down click. In whole-genome mode it toggles that
            // chromosome's flag. Otherwise it selects that chromosome alone and sets chromosomeID
            // to NumID + 1, so clicking the first item while on chromosome 3 gives id 1 and flags
            // [true, false, ...].
            if (NumID < TS_chromosomeNames.Count && NumID >= 0)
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
                // No click: in whole-genome mode every flag is cleared, which returns to the
                // single whole-genome pane. Otherwise only the current chromosome's flag is set.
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
                            if (chromosomeID - 1 == i)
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
            // In the per-chromosome genome layout, with LOD or LOD(AbyE) on, the effect flags and
            // buttons are cleared. Otherwise, with an effect on, LOD and LOD(AbyE) are cleared and
            // isLoda is left as it is.
            if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
            {
                if (isLod || isLodae)
                {
                    toolStripButton_EstA.Checked = false;
                    toolStripButton_EstD.Checked = false;
                    isEstA = false;
                    isEstD = false;
                }
                else if (isEstA || isEstD)
                {
                    toolStripButton_LOD.Checked = false;
                    isLod = false;
                    isLodae = false;
                }
            }
            // The drop-down is rebuilt from the flags, so after this call its checks match
            // TS_chromosomeNames. Item names come from figures2D.linkage in the same order.
            toolStripSplitButton_C.DropDownItems.Clear();
            for (int i = 0; i < TS_chromosomeNames.Count; i++)
            {
                ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem(figures2D.linkage[i].ChrName);
                toolStripMenuItem1.CheckOnClick = true;
                if (TS_chromosomeNames[i])
                {
                    toolStripMenuItem1.Checked = true;
                }
                    toolStripSplitButton_C.DropDownItems.Add(toolStripMenuItem1);
            }
        }
        private void Change_T_ToolStrip()
        {
            Change_T_ToolStrip(-1);
        }
        private void Change_T_ToolStrip(int NumID)
        {
            
            // Trait counterpart of Change_C_ToolStrip. A valid index toggles a trait in all-traits
            // mode, or makes it the current trait (traitID = NumID + 1). Otherwise the flags are
            // cleared for all traits, or set for the current trait only.
            if (NumID < TS_traitNames.Count && NumID >= 0)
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
                            if (traitID - 1 == i)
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
            // In all-traits mode only one effect is kept, and here EstD is the one dropped.
            if (traitID == 0 && isEstA && isEstD)
            {
                toolStripButton_EstD.Checked = false;
                isEstD = false;
            }            
            toolStripSplitButton_T.DropDownItems.Clear();
            for (int i = 0; i < TS_traitNames.Count; i++)
            {
                // Default names here read "Trait1", "Trait2" and so on. Real names are used only
                // when traitName has one entry per flag.
                string traitName = "Trait" + (i + 1).ToString();
                if (figures2D.traitName.Count == TS_traitNames.Count)
                {
                    traitName = figures2D.traitName[i];
                }
                ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem(traitName);
                toolStripMenuItem1.CheckOnClick = true;
                if (TS_traitNames[i])
                {
                    toolStripMenuItem1.Checked = true;
                }
                toolStripSplitButton_T.DropDownItems.Add(toolStripMenuItem1);
            }
            // Each call ends with all five trait-selection controls disabled. RefreshMenu, which
            // runs on the next redraw, re-enables the trait previous and next buttons where the
            // trait position allows.
            toolStripButton_T_Previous.Enabled = false;
            toolStripButton_T_Next.Enabled = false;
            toolStripButton_T_All.Enabled = false;
            toolStripSplitButton_T.Enabled = false;
            toolStripSeparator_T.Enabled = false;
        }
        #endregion
        #region Calculate
        private PointPairList ChangePoint(PointPairList List)
        {
            // Rotates every point a quarter turn clockwise, so (x, y) becomes (y, -x) and (3, 5)
            // becomes (5, -3). Tags are converted with ToString, so every input point needs a
            // non-null Tag.
            PointPairList myList = new PointPairList();          
            for (int i = 0; i < List.Count; i++)
            {
                double x_org = List[i].X;
                double y_org = List[i].Y;
                string tag = List[i].Tag.ToString();
                double x_new = 0;
                double y_new = 0;
                x_new = y_org;
                y_new = -x_org;
                myList.Add(x_new, y_new, tag); 
            }
            return myList;
        }
        private PointPairList ChangePointLinkageMap(PointPairList List, double X, double Y)
        {
            // Shifts every point by (X, Y), keeping tags and allowing null ones. For example, (3,
            // 5) shifted by (10, -2) becomes (13, 3).
            PointPairList myList = new PointPairList();            
            for (int i = 0; i < List.Count; i++)
            {
                double x_org = List[i].X;
                double y_org = List[i].Y;
                string tag = null;
                if (List[i].Tag != null)
                {
                    tag = List[i].Tag.ToString();
                }
                double x_new = 0;
                double y_new = 0;
                x_new = x_org + X;
                y_new = y_org + Y;
                myList.Add(x_new, y_new, tag);
            }
            return myList;
        }
        private void ChangeXY(ref double XNumMin, ref double XNumMax, ref double YNumMin, ref double YNumMax)
        {
            // Turns axis bounds the same way ChangePoint turns points: the new X range is the old
            // Y range, and the new Y range is the old X range negated and swapped. X 0 to 100 with
            // Y 0 to 5 becomes X 0 to 5 with Y -100 to 0. The old values are copied first because
            // each one is overwritten.
            double XNumMinOld = XNumMin;
            double XNumMaxOld = XNumMax;
            double YNumMinOld = YNumMin;
            double YNumMaxOld = YNumMax;
            XNumMin = YNumMinOld;
            XNumMax = YNumMaxOld;
            YNumMin = -XNumMaxOld;
            YNumMax = -XNumMinOld;
        }
        private double GetScale(double length)
        {
            // Returns a tick step that gives about three to seven and a half steps over the
            // length. The length is split into a power of ten and a leading factor from 1 up to
            // 10, and the factor's band picks 0.2, 0.5, 1 or 2 times that power. 250 gives 2.5 ×
            // 100, hence 50; 1200 gives 200; 7 gives 2. A length of 0 gives 0, and a negative
            // length gives NaN.
            double Grade = Math.Floor(Math.Log10((length)));
            double YouXie = length / (Math.Pow(10, Grade));
            double scale = 0;
            if (YouXie >= 1 && YouXie < 1.5)
            {
                scale = 0.2 * Math.Pow(10, Grade);
            }
            else if (YouXie >= 1.5 && YouXie < 3)
            {
                scale = 0.5 * Math.Pow(10, Grade);
            }
            else if (YouXie >= 3 && YouXie < 6)
            {
                scale = 1 * Math.Pow(10, Grade);
            }
            else if (YouXie >= 6 && YouXie < 10)
            {
                scale = 2 * Math.Pow(10, Grade);
            }
            else
            {
                scale = 1 * Math.Pow(10, Grade);
            }
            return scale;
        }
        #endregion
        #endregion
        #endregion
    }
}
