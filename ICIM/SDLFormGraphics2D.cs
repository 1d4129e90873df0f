/*
 * Draws QTL mapping results as ZedGraph charts in a dockable window, with a toolbar that switches
 * chromosome, trait, data types and display options. SetData must supply figures2D before the Load
 * event, because the Load handler reads it at once to set method, Step, chromosomeNum and
 * traitNum, start on chromosome 1 and trait 1, build the dropdowns and draw. Chart-changing
 * handlers update shared view fields such as chromosomeID, traitID, the isLod-style flags and the
 * two tick lists, then call CreateGraph. CreateGraph reconciles button states in RefreshMenu and
 * picks a builder by method and by the linkage flags. Builders pull points and bounds from the
 * dataR and dataQ tables through GetData_R and GetData_Q, assemble GraphPane or MasterPane
 * objects, and style them through the Create* helpers, while Change_C_ToolStrip and
 * Change_T_ToolStrip keep the tick lists and dropdown items in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Timers;

using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;

namespace ICIM
{
	/// <summary>
	/// Dockable chart window. Every toolbar action updates the view flags and then calls
	/// CreateGraph, which rebuilds all panes from figures2D.
	/// </summary>
	public class SDLFormGraphics2D : WeifenLuo.WinFormsUI.Docking.DockContent
	{
        /// <summary>
        /// CheckOnClick button for all-traits mode. Its click handler reads the already toggled
        /// Checked state and sets traitID to 0 when it is on and back to 1 when it is off.
        /// </summary>
        private ToolStripButton toolStripButton_T_All;
        /// <summary>
        /// The strip holding every chart button. RefreshButton disables it as a whole when called
        /// with isUse false, instead of hiding buttons one by one.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton SaveToolStripButton;
        private ToolStripButton PrinttoolStripButton;
        private ToolStripButton HelptoolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Switches the map-plus-LOD view on and off. Its handler clears the QTL view when turning
        /// this one on, so at most one linkage flag is set, and it swaps the remembered form sizes
        /// through SetFormSize.
        /// </summary>
        private ToolStripButton GraphicsLinkageLOD;
        private ToolStripButton GraphicsLinkageQTL;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// CheckOnClick data-type buttons. WinForms flips Checked before raising Click, so each
        /// handler reads the new state and mirrors it into isLod, isEstA or isEstD before
        /// redrawing.
        /// </summary>
        private ToolStripButton toolStripButton_LOD;
        private ToolStripButton toolStripButton_EstA;
        private ToolStripButton toolStripButton_EstD;
        private ToolStripSeparator toolStripSeparator_1;
        /// <summary>
        /// SGM data-type pair. Their handlers keep isLodSGM and isFreqDiff in step with the buttons
        /// and keep at least one of the two switched on.
        /// </summary>
        private ToolStripButton toolStripButton_SGM_LOD;
        private ToolStripButton toolStripButton_FreqDiff;
        private ToolStripSeparator toolStripSeparator_3;
        /// <summary>
        /// Plain buttons without CheckOnClick. RefreshMenu enables or disables them on every redraw
        /// from chromosomeID and chromosomeNum, so they carry no state of their own.
        /// </summary>
        private ToolStripButton toolStripButton_C_Previous;
        private ToolStripButton toolStripButton_C_Next;
        private ToolStripButton toolStripButton_C_Genome;
        /// <summary>
        /// Dropdown whose items stand for chromosomes in figures2D.linkage order.
        /// Change_C_ToolStrip clears and regenerates the items after every change, so item i always
        /// reflects TS_chromosomeNames[i].
        /// </summary>
        private ToolStripDropDownButton toolStripSplitButton_C;
        private ToolStripSeparator toolStripSeparator_C;
        private ToolStripButton toolStripButton_T_Previous;
        private ToolStripButton toolStripButton_T_Next;
        /// <summary>
        /// Trait dropdown. Change_T_ToolStrip regenerates its items from TS_traitNames and
        /// figures2D.traitName after every trait change.
        /// </summary>
        private ToolStripDropDownButton toolStripSplitButton_T;
        private ToolStripSeparator toolStripSeparator_T;
        /// <summary>
        /// Threshold toggle. Its state is mirrored into isShowLodLine, and RefreshMenu disables it
        /// when no LOD pane would show the threshold.
        /// </summary>
        private ToolStripButton toolStripButton_LOD_Line;
        /// <summary>
        /// Starts checked in the designer, which matches isShowMarkName starting as true, so the
        /// first chart shows marker names.
        /// </summary>
        private ToolStripButton toolStripButton_MName;
        /// <summary>
        /// Starts unchecked, matching isShowChromosome starting false, so chromosome names are off
        /// on the whole-genome axis until the user turns them on.
        /// </summary>
        private ToolStripButton toolStripButton_CName;
        /// <summary>
        /// Grid buttons keep no mirrored field. CreatePane reads their Checked state directly each
        /// time a pane is styled.
        /// </summary>
        private ToolStripButton toolStripButton_XG;
        private ToolStripButton toolStripButton_YG;
        /// <summary>
        /// Legend toggle, read directly by CreatePane and CreatePaneLinkageMap whenever a pane is
        /// styled.
        /// </summary>
        private ToolStripButton toolStripButton_L;
        private ToolStripContainer toolStripContainer1;
        /// <summary>
        /// The single chart control. CreateGraph replaces its MasterPane and GraphPane on each
        /// redraw and then resizes it to the client area.
        /// </summary>
        private ZedGraphControl zed1;

        /// <summary>
        /// Source of all plotted data: the linkage list, the dataR and dataQ tables, trait names,
        /// threshold, step and method name. Only SetData assigns it, and every drawing path
        /// dereferences it without a null check.
        /// </summary>
        private Figures2D figures2D;

        /// <summary>
        /// Selects the drawing branch in CreateGraph: 0 draws the linkage map, 1 SMA, 2 SIM, 3 ACIM
        /// and 5 SGM. Methods 1 and 5 draw bars, while 2 and 3 draw line curves, and GetData_R
        /// reads a different table layout for each group.
        /// </summary>
        private int method = -1;							//作图方法
        /// <summary>
        /// Upper bound for chromosomeID and for every per-chromosome range scan. It is set only
        /// when the method name is recognised on load, otherwise it keeps the default 0 and those
        /// loops do nothing.
        /// </summary>
        private int chromosomeNum;                          //染色体总个数
        /// <summary>
        /// Upper bound for traitID and the trait loops. GetColor also reads it to decide whether
        /// traits beyond index 11 get black or a random colour.
        /// </summary>
        private int traitNum;                               //性状总个数
        /// <summary>
        /// Used as the rounding unit for line-chart X ranges, so it must not be zero.
        /// </summary>
        private double Step = 1;								//横坐标间距

        /// <summary>
        /// One tick flag per chromosome, set from the dropdown. In whole-genome mode a tick selects
        /// a chromosome for the grid; in single mode only the current chromosome is ticked.
        /// </summary>
        private List<Boolean> TS_chromosomeNames = new List<Boolean>();
        /// <summary>
        /// Trait counterpart of TS_chromosomeNames. When any entry is true in all-traits mode,
        /// GetMyPane and the linkage builders draw only the ticked traits, and with none ticked
        /// they draw every trait.
        /// </summary>
        private List<Boolean> TS_traitNames = new List<Boolean>();

        /// <summary>
        /// 0 is the whole genome, 1..chromosomeNum is a 1-based index into figures2D.linkage, and
        /// -1 means not loaded.
        /// </summary>
        private int chromosomeID = -1;                      //染色体标志
        /// <summary>
        /// 0 is all traits, 1..traitNum is a single trait, and -1 means not set.
        /// </summary>
        private int traitID = -1;                           //性状标志
        /// <summary>
        /// Read only by MyPaneAddChromosome, which then writes each chromosome's name above its
        /// span on the concatenated whole-genome axis.
        /// </summary>
        private bool isShowChromosome = false;				//不显示染色体名字
        /// <summary>
        /// Read by MyPaneAddMarkers to label markers on single-chromosome line charts, and by
        /// CreatePane to choose a text X axis for bar methods.
        /// </summary>
        private bool isShowMarkName = true;					//显示标记名字
        /// <summary>
        /// Together with isLinkageQTL this picks the builder in CreateGraph. The two click handlers
        /// set at most one of them to true.
        /// </summary>
        private bool isLinkageLOD = false;					//不添加图谱
        private bool isLinkageQTL = false;					//不添加图谱
        /// <summary>
        /// These three flags choose which data types the SMA, SIM and ACIM builders draw. The click
        /// handlers keep at least one of them on, so the flag mapping in those builders normally
        /// yields a non-empty layout.
        /// </summary>
        private bool isLod = true;
        private bool isEstA = false;
        private bool isEstD = false;
        /// <summary>
        /// SGM pair used by CreateGraph_SGM and RefreshMenu. Their handlers switch the other one on
        /// when the last one is turned off.
        /// </summary>
        private bool isLodSGM = false;
        private bool isFreqDiff = false;
        /// <summary>
        /// Starts true, so the threshold line appears on LOD panes until the threshold button is
        /// turned off.
        /// </summary>
        private bool isShowLodLine = true;

        /// <summary>
        /// Remembered size of the ordinary chart view. SetFormSize saves the current size here
        /// before entering a linkage view and restores it on the way back.
        /// </summary>
        private int thisW1 = 1036;                          //主窗体宽度
        private int thisH1 = 647;                           //主窗体高度
        /// <summary>
        /// These give the starting size of the linkage views. SetFormSize overwrites them with the
        /// user's size.
        /// </summary>
        private int thisW2 = Convert.ToInt32(497) + 30;     //更改为对应染色体长度的最小窗体宽度
        private int thisH2 = Convert.ToInt32(702) + 60;		//更改为对应染色体长度的最小窗体高度

        /// <summary>
        /// GetData_R rejects data names with IndexOf on this text, which is a substring search, so
        /// a name passes whenever it appears anywhere inside this list.
        /// </summary>
        private string dataTypes = "LOD,EstA,EstD,FreqDiff";//数据种类

        //------------------------------------------------------
		
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the controls only. No data is loaded and nothing is drawn until SetData runs and
        /// the Load event fires.
        /// </summary>
        public SDLFormGraphics2D()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        /// <summary>
        /// Must be called before the form loads, because Form_figures_Load reads figures2D
        /// directly.
        /// </summary>
        public void SetData(FileBase data, string method)
        {
            // GetFiguresDataClass is called with the method string and its result is cast to
            // Figures2D. An object of another reference type makes this cast throw
            // InvalidCastException.
            figures2D = (Figures2D)(data.GetFiguresDataClass(method));
        }

		/// <summary>
		/// 装载作图数据与图形参数
		/// </summary>
        private void Form_figures_Load(object sender, System.EventArgs e)
        {
            // One unticked dropdown entry and flag is added per chromosome. Flag index i is
            // chromosome i + 1.
            for (int i = 0; i < figures2D.linkage.Count; i++)
            {
                // These first items are short-lived. RefreshButton calls Change_C_ToolStrip later
                // in this handler, which clears the dropdown and regenerates it with the tick
                // states.
                ToolStripMenuItem item = new ToolStripMenuItem(figures2D.linkage[i].ChrName);
                item.CheckOnClick = true;
                toolStripSplitButton_C.DropDownItems.Add(item);
                TS_chromosomeNames.Add(false);
            }

            // The comparison is exact and case-sensitive, so a method name such as "sma" matches
            // neither branch and method stays -1.
            if (figures2D.methodName == "SMA")
            {
                // The window title carries the analysis name and the absolute input path, so
                // several chart windows can be told apart when docked together.
                this.Text = "[Graph] Single Marker Analysis - " + figures2D.inputfilePathAbs;
                // Only "SMA" and "IMADD" set a method here. For other names method stays -1 and
                // nothing is drawn.
                method = 1;
                Step = figures2D.step;
                // chromosomeNum and traitNum are set only in these two branches. With another
                // method name both keep their default 0, and the navigation and range loops have
                // nothing to iterate.
                chromosomeNum = figures2D.linkage.Count;
                traitNum = figures2D.traitNum;
            }
            else if (figures2D.methodName == "IMADD")
            {
                // IMADD uses method 2, so CreateGraph sends it through the SIM builders, and
                // GetData_R reads it with the Chromosome and Position column layout.
                this.Text = "[Graph] IM Additive Mapping - " + figures2D.inputfilePathAbs;
                method = 2;
                Step = figures2D.step;
                chromosomeNum = figures2D.linkage.Count;
                traitNum = figures2D.traitNum;
            }

            // init
            chromosomeID = 1;
            // The view starts on chromosome 1 and trait 1. This must be set before RefreshButton,
            // which builds the dropdowns from these IDs.
            traitID = 1;
            // LOD is the only data type at start. The Load handler does not touch the SGM flags,
            // so they keep their field defaults.
            isLod = true;
            isEstA = false;
            isEstD = false;

            // isUse is true here, so the toolbar is configured and both dropdowns are rebuilt
            // instead of the whole strip being disabled. The first chart is drawn right after.
            RefreshButton(method, figures2D.isDominance, true);
            CreateGraph(zed1);
         }

        private void RefreshButton(int method1, bool isDom1, bool isUse)
        {
            // With isUse true, the dropdowns are rebuilt from the current IDs and a fixed set of
            // buttons is hidden. With isUse false nothing is hidden and the strip is disabled
            // instead.
            if (isUse == true)
            {
                Change_C_ToolStrip();
                Change_T_ToolStrip();
                // With the data-type buttons hidden, the toolbar offers no way to change isLod,
                // isEstA or isEstD, so the chart keeps the data types set in Form_figures_Load.
                this.toolStripButton_LOD.Visible = false;
                this.toolStripButton_EstA.Visible = false;
                this.toolStripButton_EstD.Visible = false;
                this.toolStripSeparator_1.Visible = false;
                this.toolStripButton_SGM_LOD.Visible = false;
                this.toolStripButton_FreqDiff.Visible = false;
                this.toolStripSeparator_3.Visible = false;
                // Trait navigation is hidden too. traitID therefore stays at the trait chosen on
                // load unless other handlers change it.
                this.toolStripButton_T_Previous.Visible = false;
                this.toolStripButton_T_Next.Visible = false;
                this.toolStripButton_T_All.Visible = false;
                this.toolStripSplitButton_T.Visible = false;
                this.toolStripSeparator_T.Visible = false;

                // For SMA the linkage buttons, threshold button and chromosome-name button are
                // hidden. For IMADD they are made visible, though the statements after this branch
                // hide the linkage pair again.
                if (method1 == 1)
                {
                    GraphicsLinkageLOD.Visible = false;
                    GraphicsLinkageQTL.Visible = false;
                    this.toolStripSeparator1.Visible = false;
                    this.toolStripButton_LOD_Line.Visible = false;
                    this.toolStripButton_CName.Visible = false;
                }
                else if (method1 == 2)
                {
                    GraphicsLinkageLOD.Visible = true;
                    GraphicsLinkageQTL.Visible = true;
                    this.toolStripSeparator1.Visible = true;
                    this.toolStripButton_LOD_Line.Visible = true;
                    this.toolStripButton_CName.Visible = true;
                }
                // Whatever method1 is, the two linkage buttons and their separator end hidden once
                // this block finishes.
                GraphicsLinkageLOD.Visible = false;
                GraphicsLinkageQTL.Visible = false;
                this.toolStripSeparator1.Visible = false;
            }
            else
            {
                // Disabling the strip greys out every button, including Save, Print and Help, in
                // one step.
                toolStrip1.Enabled = false;
            }
        }

        /// <summary>
        /// 刷新工具条状态
        /// </summary>
        private void RefreshMenu()
        {
            // 染色体
            toolStripButton_C_Previous.Enabled = true;
            // Both buttons are re-enabled at the start of each refresh and then switched off by
            // the checks below, so no state from an earlier refresh survives.
            toolStripButton_C_Next.Enabled = true;

            // chromosomeID 0 means the whole genome, where stepping does not apply. Otherwise the
            // buttons stop at 1 and at chromosomeNum.
            if (chromosomeID == 0)
            {
                toolStripButton_C_Previous.Enabled = false;
                toolStripButton_C_Next.Enabled = false;
            }
            else
            {
                // At chromosome 1 only Previous is disabled and at the last chromosome only Next.
                // With a single chromosome both checks hold and both buttons end disabled.
                if (chromosomeID == 1)
                {
                    toolStripButton_C_Previous.Enabled = false;
                }
                if (chromosomeID == chromosomeNum)
                {
                    toolStripButton_C_Next.Enabled = false;
                }
            }

            // 性状
            toolStripButton_T_Previous.Enabled = true;
            // Trait buttons follow the same reset-then-disable pattern as the chromosome buttons
            // above.
            toolStripButton_T_Next.Enabled = true;
            // traitID -1 means no trait chosen yet, so both trait buttons stay enabled.
            if (traitID != -1)
            {
                // traitID 0 is all traits, where stepping does not apply, so both buttons are
                // disabled just as in whole-genome mode.
                if (traitID == 0)
                {
                    toolStripButton_T_Previous.Enabled = false;
                    toolStripButton_T_Next.Enabled = false;
                }
                else
                {
                    // Example: with traitNum 3, trait 1 disables only Previous, trait 3 only Next,
                    // and trait 2 leaves both enabled.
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

            //参数
            if (method == 1)
            {
                // Whole-genome mode with some chromosomes ticked draws a grid of panes with one
                // data type each, so LOD clears the effect flags.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    if (isLod == true)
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
                // With a linkage view shown, the same one-data-type rule applies to the chromosome
                // grid.
                if (isLinkageLOD == true && isLinkageQTL == false)
                {
                    if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                    {
                        if (isLod == true)
                        {
                            toolStripButton_EstA.Checked = false;
                            toolStripButton_EstD.Checked = false;
                            isEstA = false;
                            isEstD = false;
                        }
                    }
                }
                else if (isLinkageLOD == false && isLinkageQTL == true)
                {
                    if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                    {
                        if (isLod == true)
                        {
                            toolStripButton_EstA.Checked = false;
                            toolStripButton_EstD.Checked = false;
                            isEstA = false;
                            isEstD = false;
                        }
                    }
                }
                else if (isLinkageLOD == false && isLinkageQTL == false)
                {
                    // Name buttons depend on the view. A grid of ticked chromosomes allows neither
                    // name. The concatenated genome allows chromosome names only, and a single
                    // chromosome allows marker names only. The threshold button needs LOD shown.
                    toolStripButton_MName.Enabled = true;
                    // These three buttons are re-enabled here on each refresh and only then
                    // narrowed by the view checks below, so their state always reflects the
                    // current view.
                    toolStripButton_CName.Enabled = true;
                    toolStripButton_LOD_Line.Enabled = true;

                    if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                    {
                        toolStripButton_CName.Enabled = false;
                        toolStripButton_MName.Enabled = false;

                        if (isLod == true)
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
                        // On the concatenated genome no per-marker labels are drawn, so the
                        // marker-name button is disabled there, while the chromosome-name button
                        // stays usable.
                        toolStripButton_MName.Enabled = false;
                        if (isLod == false)
                        {
                            toolStripButton_LOD_Line.Enabled = false; 
                        }
                    }
                    else
                    {
                        // A single chromosome has no chromosome dividers or names to show, so the
                        // chromosome-name button is disabled, and the threshold button follows
                        // LOD.
                        toolStripButton_CName.Enabled = false;
                        if (isLod == false)
                        {
                            toolStripButton_LOD_Line.Enabled = false; 
                        }
                    }
                }
            }
            else if (method == 5)
            {
                // For SGM, LOD and FreqDiff pair the same way as LOD and the effects.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    // The SGM check runs only when method is 5. The click handlers and
                    // Change_C_ToolStrip apply the same rule when the state changes by other
                    // routes.
                    if (isLodSGM == true)
                    {
                        toolStripButton_FreqDiff.Checked = false;
                        isFreqDiff = false;
                    }
                }
            }
        }

        //-------------------------------
        // Main Menu
        //-------------------------------

        /// <summary>
        /// 保存为文件
        /// </summary>
        private void SaveToolStripButton_Click(object sender, System.EventArgs e)
        {
            // The upper-cased input file type is passed to ZedGraph as the default file name
            // offered in the save dialog.
            zed1.SaveAs(figures2D.inputFileType.ToUpper());
        }

        /// <summary>
        /// 打印图形
        /// </summary>
        private void PrinttoolStripButton_Click(object sender, System.EventArgs e)
        {
            // Prints the panes the control currently holds. Nothing is rebuilt first, so the
            // printout matches what is on screen.
            zed1.DoPrint();
        }

        /// <summary>
        /// 帮助界面
        /// </summary>
        private void HelptoolStripButton_Click(object sender, System.EventArgs e)
        {
            // Opens the manual only. No chart state or view field is touched.
            OpenHelp.OpenManual();
        }

        //-------------------------------
        // ToolStrip
        //-------------------------------

        /// <summary>
        /// 与连锁图谱图形联系Button Click
        /// </summary>
        private void GraphicsLinkageLOD_Click(object sender, System.EventArgs e)
        {
            // The size is switched only when coming from the ordinary chart. Going directly from
            // QTL to LOD keeps the current size and the saved ordinary size.
            if (isLinkageLOD == false)
            {
                if (isLinkageQTL == false)
                {
                    SetFormSize(true);
                }

                // Only one linkage view can be active, so turning LOD on also clears the QTL flag
                // and unchecks its button.
                isLinkageLOD = true;
                isLinkageQTL = false;
                GraphicsLinkageLOD.Checked = true;
                GraphicsLinkageQTL.Checked = false;
            }
            else
            {
                // A second click on the active view returns to the ordinary chart. SetFormSize
                // stores the linkage size and restores the remembered ordinary size.
                isLinkageLOD = false;
                isLinkageQTL = false;
                GraphicsLinkageLOD.Checked = false;
                GraphicsLinkageQTL.Checked = false;
                SetFormSize(false);
            }

            // The chart is redrawn in both cases. CreateGraph picks the builder from the two
            // linkage flags just updated.
            CreateGraph(zed1);
        }

        /// <summary>
        /// 与连锁图谱图形联系Button Click
        /// </summary>
        private void GraphicsLinkageQTL_Click(object sender, System.EventArgs e)
        {
            // The size is switched only when coming from the ordinary chart. Going directly from
            // LOD to QTL keeps the current size and the saved ordinary size.
            if (isLinkageQTL == false)
            {
                if (isLinkageLOD == false)
                {
                    SetFormSize(true);
                }

                // Mirror of the LOD handler: turning the QTL view on clears isLinkageLOD and
                // unchecks the LOD view button.
                isLinkageLOD = false;
                isLinkageQTL = true;
                GraphicsLinkageLOD.Checked = false;
                GraphicsLinkageQTL.Checked = true;
            }
            else
            {
                // Leaving the QTL view clears both flags and restores the ordinary chart size, as
                // in the LOD handler.
                isLinkageLOD = false;
                isLinkageQTL = false;
                GraphicsLinkageLOD.Checked = false;
                GraphicsLinkageQTL.Checked = false;
                SetFormSize(false);
            }

            // Redrawn after the flags change, so the QTL or ordinary builder runs right away.
            CreateGraph(zed1);
        }

        //--- LOD EstA EstD  ---

        private void toolStripButton_LOD_Click(object sender, EventArgs e)
        {
            // Whole-genome mode with ticked chromosomes allows only one data type. Turning LOD on
            // there clears the effects.
            if (toolStripButton_LOD.Checked == true)
            {
                isLod = true;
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
                // At least one data type always stays on. Turning LOD off with nothing else on
                // switches EstA on.
                isLod = false;
                if (isEstA == false && isEstD == false)
                {
                    isEstA = true;
                    toolStripButton_EstA.Checked = true;
                }
            }
            // After the flags change, the redraw runs RefreshMenu, which may clear the effects
            // again when a chromosome grid is showing.
            CreateGraph(zed1);
        }

        private void toolStripButton_EstA_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked when this runs, so Checked is the state the
            // user just chose.
            if (toolStripButton_EstA.Checked == true)
            {
                isEstA = true;
                // In a chromosome grid each pane shows one data type, so switching an effect on
                // there turns LOD off.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    toolStripButton_LOD.Checked = false;
                    isLod = false;
                }
                // With all traits, only one effect is shown at a time.
                if (traitID == 0)
                {
                    toolStripButton_EstD.Checked = false;
                    isEstD = false;
                }
            }
            else
            {
                isEstA = false;
                // Turning off the last effect brings LOD back, so the chart is never empty.
                if (isLod == false && isEstD == false)
                {
                    isLod = true;
                    toolStripButton_LOD.Checked = true;
                }
            }
            // Redrawn so the new combination of flags picks its layout in the builder.
            CreateGraph(zed1);
        }

        /// <summary>
        /// Mirror of the EstA handler with the roles of EstA and EstD swapped.
        /// </summary>
        private void toolStripButton_EstD_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EstD.Checked == true)
            {
                isEstD = true;
                // In a chromosome grid, Dominance replaces LOD, keeping one data type per pane.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    toolStripButton_LOD.Checked = false;
                    isLod = false;
                }
                // With all traits, switching EstD on clears EstA, the reverse of the EstA handler,
                // so the most recent choice wins.
                if (traitID == 0)
                {
                    toolStripButton_EstA.Checked = false;
                    isEstA = false;
                }
            }
            else
            {
                isEstD = false;
                // Turning off the last effect while LOD is off brings LOD back, so the three flags
                // are never all false after this handler.
                if (isLod == false && isEstA == false)
                {
                    isLod = true;
                    toolStripButton_LOD.Checked = true;
                }
            }
            // Redrawn with the updated flags.
            CreateGraph(zed1);
        }
        //----------------------------

        private void toolStripButton_SGM_LOD_Click(object sender, EventArgs e)
        {
            if (toolStripButton_SGM_LOD.Checked == true)
            {
                // Checked is already the new state when this runs, because the button uses
                // CheckOnClick.
                isLodSGM = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    toolStripButton_FreqDiff.Checked = false;
                    isFreqDiff = false;
                }
            }
            else
            {
                // Turning SGM LOD off with FreqDiff also off switches FreqDiff on, so one of the
                // pair always remains.
                isLodSGM = false;
                // One of SGM LOD and FreqDiff always stays on.
                if (isFreqDiff == false)
                {
                    toolStripButton_FreqDiff.Checked = true;
                    isFreqDiff = true;
                }
            }
            // Redrawn so CreateGraph_SGM picks the single-pane or stacked layout from the pair.
            CreateGraph(zed1);
        }

        private void toolStripButton_FreqDiff_Click(object sender, EventArgs e)
        {
            if (toolStripButton_FreqDiff.Checked == true)
            {
                // Mirror of the SGM LOD handler with the two flags swapped.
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
                // One of SGM LOD and FreqDiff always stays on.
                if (isLodSGM == false)
                {
                    toolStripButton_SGM_LOD.Checked = true;
                    isLodSGM = true;
                }
            }
            // Redrawn with the updated SGM flags.
            CreateGraph(zed1);
        }
        //----------------------------

        private void toolStripButton_C_Previous_Click(object sender, EventArgs e)
        {
            // Stops at chromosome 1. In whole-genome mode (0) this does nothing.
            if (chromosomeID > 1)
            {
                chromosomeID--;
                // Change_C_ToolStrip moves the single tick to the new chromosome and rebuilds the
                // dropdown before the redraw.
                Change_C_ToolStrip();
                CreateGraph(zed1);
            }
        }

        private void toolStripButton_C_Next_Click(object sender, EventArgs e)
        {
            // RefreshMenu disables this button in whole-genome mode and on the last chromosome.
            // The check here also stops at chromosomeNum.
            if (chromosomeID < chromosomeNum)
            {
                chromosomeID++;
                Change_C_ToolStrip();
                CreateGraph(zed1);
            }
        }

        private void toolStripButton_C_Genome_Click(object sender, EventArgs e)
        {
            // Leaving whole-genome mode returns to the first chromosome. Change_C_ToolStrip then
            // resets the ticks for the new mode.
            if (toolStripButton_C_Genome.Checked == true)
            {
                // Entering whole-genome mode. Change_C_ToolStrip clears every tick, so the
                // concatenated genome is shown until chromosomes are ticked in the dropdown.
                chromosomeID = 0;
            }
            else
            {
                // Leaving whole-genome mode returns to chromosome 1, and Change_C_ToolStrip ticks
                // only that chromosome.
                chromosomeID = 1;
            }
            Change_C_ToolStrip();
            CreateGraph(zed1);
        }

        private void toolStripSplitButton_C_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The index is read before Change_C_ToolStrip clears and rebuilds the dropdown items.
            int NumID = toolStripSplitButton_C.DropDownItems.IndexOf(e.ClickedItem);
            // In whole-genome mode a click toggles one tick. Once at least one chromosome is
            // ticked, the builders draw a grid of ticked chromosomes instead of the concatenated
            // genome.
            Change_C_ToolStrip(NumID);
            CreateGraph(zed1);
        }

        //---------------------------

        private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
        {
            // Stops at trait 1. In all-traits mode traitID is 0, which also fails this check, so
            // nothing happens.
            if (traitID > 1)
            {
                traitID--;
                Change_T_ToolStrip();
                CreateGraph(zed1);
            }
        }

        private void toolStripButton_T_Next_Click(object sender, EventArgs e)
        {
            // Stops at traitNum, the last trait.
            if (traitID < traitNum)
            {
                traitID++;
                Change_T_ToolStrip();
                CreateGraph(zed1);
            }
        }

        private void toolStripButton_T_All_Click(object sender, EventArgs e)
        {
            // Leaving all-traits mode returns to the first trait.
            if (toolStripButton_T_All.Checked == true)
            {
                // All-traits mode. Change_T_ToolStrip then clears the trait ticks and, if both
                // effects are on, drops EstD.
                traitID = 0;
            }
            else
            {
                // Leaving all-traits mode returns to trait 1 and ticks only that trait.
                traitID = 1;
            }
            Change_T_ToolStrip();
            CreateGraph(zed1);
        }

        private void toolStripSplitButton_T_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The index is read before Change_T_ToolStrip clears and rebuilds the dropdown items.
            int NumID = toolStripSplitButton_T.DropDownItems.IndexOf(e.ClickedItem);
            // Redrawn after the trait ticks and possibly the effect flags have changed.
            Change_T_ToolStrip(NumID);
            CreateGraph(zed1);
        }
        //-------- Frame ---------------

        private void toolStripButton_LOD_Line_Click(object sender, EventArgs e)
        {
            // The flag copies the button's new Checked state. MyPaneAddLODlines reads it during
            // the redraw that follows.
            if (toolStripButton_LOD_Line.Checked == true)
            {
                isShowLodLine = true;
            }
            else
            {
                isShowLodLine = false;
            }
            CreateGraph(zed1);
        }

        private void toolStripButton_MName_Click(object sender, EventArgs e)
        {
            // isShowMarkName is read during the redraw by MyPaneAddMarkers and CreatePane.
            if (toolStripButton_MName.Checked == true)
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
        /// isShowChromosome is read during the redraw by MyPaneAddChromosome, which only runs for
        /// the whole genome.
        /// </summary>
        private void toolStripButton_CName_Click(object sender, EventArgs e)
        {
            if (toolStripButton_CName.Checked == true)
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
        /// The grid toggles keep no field. CreatePane reads the button's Checked state while
        /// styling the panes in this redraw.
        /// </summary>
        private void toolStripButton_XG_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }

        /// <summary>
        /// Same as the X grid: the redraw reads the Y grid button directly.
        /// </summary>
        private void toolStripButton_YG_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }

        /// <summary>
        /// The legend toggle is read directly by CreatePane and CreatePaneLinkageMap during the
        /// redraw.
        /// </summary>
        private void toolStripButton_L_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }

        //-------------------------------
        // 作图
        //-------------------------------

        /// <summary>
        /// 生成ZedGraph图形
        /// </summary>
        /// <param name="zgc"></param>
        private void CreateGraph(ZedGraphControl zgc)
        {
            // Runs first because it can clear isEstA and isEstD before the drawing branch reads
            // them.
            RefreshMenu();

            // Fresh panes are created so a branch that adds nothing leaves an empty chart, not the
            // previous one. A method value with no branch, such as -1, also ends up empty.
            zgc.MasterPane = new MasterPane();
            zgc.GraphPane = new GraphPane();

            // Method 0 draws the linkage map alone, so none of the data-type flags or linkage
            // flags are read.
            if (method == 0)
            {
                // 图谱
                CreateGraph_LinkageMap(zgc);
            }
            else if (method == 1)
            {
                // SMA
                if (isLinkageLOD == true)
                {
                    CreateGraph_SMA_LinkageLOD(zgc);
                }
                else if (isLinkageQTL == true)
                {
                    CreateGraph_SMA_LinkageQTL(zgc);
                }
                else
                {
                    // With neither linkage flag set, the ordinary SMA bar chart is drawn from the
                    // current data-type flags.
                    CreateGraph_SMA(zgc);
                }
            }
            else if (method == 2)
            {
                // SIM
                if (isLinkageLOD == true)
                {
                    CreateGraph_SIM_LinkageLOD(zgc);
                }
                else if (isLinkageQTL == true)
                {
                    CreateGraph_SIM_LinkageQTL(zgc);
                }
                else
                {
                    // Ordinary SIM line chart, drawn when neither linkage view is active.
                    CreateGraph_SIM(zgc);
                }
            }
            else if (method == 3)
            {
                // ACIM
                if (isLinkageLOD == true)
                {
                    CreateGraph_ADD_LinkageLOD(zgc);
                }
                else if (isLinkageQTL == true)
                {
                    CreateGraph_ADD_LinkageQTL(zgc);
                }
                else
                {
                    // Ordinary ACIM line chart, drawn through the same layout rules as SIM.
                    CreateGraph_ADD(zgc);
                }
            }
            else if (method == 5)
            {
                // SGM
                if (isLinkageLOD == true)
                {
                    CreateGraph_SGM_LinkageLOD(zgc);
                }
                else if (isLinkageQTL == true)
                {
                    CreateGraph_SGM_LinkageQTL(zgc);
                }
                else
                {
                    // Ordinary SGM chart, which uses the isLodSGM and isFreqDiff pair instead of
                    // the three LOD and effect flags.
                    CreateGraph_SGM(zgc);
                }
            }
            
            // The control is placed and sized to fill the form's client area on each redraw, even
            // though it is also docked in the container.
            zgc.Location = this.ClientRectangle.Location;
            zgc.Size = new Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
            // The control border is removed along with the pane borders set below.
            zgc.BorderStyle = BorderStyle.None;
            // Borders are switched off after drawing because every branch replaces the panes set
            // above.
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
        /// 显示连锁图谱
        /// </summary>
        private void CreateGraph_LinkageMap(ZedGraphControl zgc)
        {
            // Whole-genome mode draws one map pane per chromosome. With no ticks every chromosome
            // is drawn, otherwise only ticked ones.
            if (chromosomeID == 0)
            {
                MasterPane myMaster = new MasterPane();
                
                // k is 1-based here, matching GetMyPane_LinkageMap's chromosomeID, while the tick
                // list is read at k - 1.
                for (int k = 1; k <= chromosomeNum; k++)
                {
                    if (IsAnyChecked(TS_chromosomeNames))
                    {
                        if (TS_chromosomeNames[k - 1] == true)
                        {
                            string cName = string.Empty;
                            double cLength = 0;
                            // GetMyPane_LinkageMap fills cName with the chromosome name, which
                            // becomes the pane title below.
                            GraphPane myPane = GetMyPane_LinkageMap(k, ref cName, ref cLength);
                            // Map styling hides axes and grid lines, and sets the legend from the
                            // L button.
                            CreatePaneLinkageMap(ref myPane);
                            myPane.Title.Text = cName;
                            myMaster.Add(myPane);
                        }
                    }
                    else
                    {
                        string cName = string.Empty;
                        double cLength = 0;
                        GraphPane myPane = GetMyPane_LinkageMap(k, ref cName, ref cLength);
                        CreatePaneLinkageMap(ref myPane);
                        myPane.Title.Text = cName;
                        myMaster.Add(myPane);
                    }
                }

                // The master title is fixed text. CreateMasterPane hides it when chromosomes are
                // ticked in whole-genome mode.
                myMaster.Title.Text = "All Chromosomes";
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                    zgc.AxisChange();
                }
            }
            else
            {
                string cName = string.Empty;
                double cLength = 0;
                // Single-chromosome mode draws one map pane for chromosomeID, which must be
                // between 1 and the number of chromosomes.
                GraphPane myPane = GetMyPane_LinkageMap(chromosomeID, ref cName, ref cLength);
                CreatePaneLinkageMap(ref myPane);
                myPane.Title.Text = cName;
                myPane.Chart.Fill = GetFill("Chart");
                // CreatePane runs after CreatePaneLinkageMap and sets title visibility and legend
                // again, so its settings win where both touch the same property.
                CreatePane(ref myPane, 0);
                zgc.GraphPane = myPane;
                zgc.AxisChange();
            }
        }

        //--------------------------------
        // SMA IMADD SGM 作图
        //--------------------------------

        /// <summary>
        /// 显示SMA
        /// </summary>
        private void CreateGraph_SMA(ZedGraphControl zgc)
        {
            // These three locals carry the layout chosen from the flags into the drawing branches
            // below: whether panes stack, how many data types there are, and their names in order.
            bool isSpanChart = false;
            int categoryNum = 0;
            string datatypes = string.Empty;

            // Maps the three flags to a layout. One type gives a single pane (or a grid). LOD with
            // effects gives a column of stacked panes. EstA with EstD fits one pane for a single
            // trait, but needs two stacked panes for all traits.
            if (isLod == false && isEstA == false && isEstD == false)
            {
                // No type selected gives categoryNum 0. The single-pane branch then draws an empty
                // pane with no Y title, and the grid branch draws a master with no panes.
                isSpanChart = false;
                categoryNum = 0;
                datatypes = string.Empty;
            }
            else if (isLod == true && isEstA == false && isEstD == false)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "LOD";
            }
            else if (isLod == false && isEstA == true && isEstD == false)
            {
                // A lone effect is drawn like LOD, as one data type in one pane, or one pane per
                // ticked chromosome.
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "EstA";
            }
            else if (isLod == false && isEstA == false && isEstD == true)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "EstD";
            }
            else if (isLod == false && isEstA == true && isEstD == true)
            {
                // Each all-traits pane already holds one curve per trait, so two effects cannot
                // share a pane and are stacked instead.
                if (traitID == 0)
                {
                    isSpanChart = true;
                    categoryNum = 2;
                }
                else
                {
                    isSpanChart = false;
                    categoryNum = 2;
                }
                datatypes = "EstA,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == false)
            {
                // LOD with an effect always stacks, whether for one trait or all traits.
                isSpanChart = true;
                categoryNum = 2;
                datatypes = "LOD,EstA";
            }
            else if (isLod == true && isEstA == false && isEstD == true)
            {
                isSpanChart = true;
                categoryNum = 2;
                datatypes = "LOD,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == true)
            {
                // All three types for one trait give two panes, LOD above a shared effects pane.
                // For all traits they give three panes, one per type.
                isSpanChart = true;
                categoryNum = 3;
                datatypes = "LOD,EstA,EstD";
            }

            // Non-stacked layouts draw either a grid of ticked chromosomes or one pane. Stacked
            // layouts always use the current chromosomeID in a single column.
            if (isSpanChart == false)
            {
                // Whole-genome mode with ticked chromosomes gives one pane per ticked chromosome.
                // Otherwise a single pane is drawn, which for chromosomeID 0 covers the
                // concatenated genome.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    // Grid of ticked chromosomes, one pane each, laid out in rows below.
                    MasterPane myMaster = new MasterPane();
                    string tName = string.Empty;
                    // k is 0-based here, so each pane is built for chromosome k + 1 and the tick
                    // list is read at k.
                    for (int k = 0; k < chromosomeNum; k++)
                    {
                        if (TS_chromosomeNames[k] == true)
                        {
                            // categoryNum 1 draws one data type. With traitID 0 it uses GetMyPane
                            // for all traits, and with traitID above 0 it uses GetMyPane_Lod for
                            // the one trait.
                            if (categoryNum == 1)
                            {
                                // Starts as an empty pane, so a traitID matching neither branch
                                // still yields a pane to title and style.
                                GraphPane gp = new GraphPane();
                                if (traitID == 0)
                                {
                                    if (categoryNum == 1)
                                    {
                                        gp = GetMyPane(method, traitNum, k + 1, datatypes, ref tName);
                                    }
                                }
                                else if (traitID > 0)
                                {
                                    if (categoryNum == 1)
                                    {
                                        // GetMyPane_Lod draws whichever single data type datatypes
                                        // names, such as "EstA", for the one trait.
                                        gp = GetMyPane_Lod(method, traitNum, k + 1, traitID, datatypes, ref tName);
                                    }
                                    else if (categoryNum == 2)
                                    {
                                        gp = GetMyPane_Est(method, traitNum, k + 1, traitID, ref tName);
                                    }
                                }

                                // Grid panes get a per-chromosome X title. isSpanChart is false
                                // here, so the isEmpty argument does not change the result.
                                gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, k + 1);
                                gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                                gp.Title.Text = GetTile(traitID, tName);
                                gp.Chart.Fill = GetFill("Chart");
                                CreatePane(ref gp, k + 1);
                                myMaster.Add(gp);
                            }
                            else if (categoryNum == 2)
                            {
                                GraphPane gp = GetMyPane_Est(method, traitNum, k + 1, traitID, ref tName);

                                gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, k + 1);
                                gp.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");

                                gp.Title.Text = GetTile(traitID, tName);
                                gp.Chart.Fill = GetFill("Chart");
                                CreatePane(ref gp, k + 1);
                                myMaster.Add(gp);
                            }
                        }
                    }

                    // The master title uses tName from the last pane built.
                    myMaster.Title.Text = GetTile(traitID, tName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);

                    zgc.MasterPane = myMaster;
                    using (Graphics g = this.CreateGraphics())
                    {
                        // The chromosome grid uses SquareRowPreferred, so panes fill rows of a
                        // near-square grid.
                        myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                        zgc.AxisChange();
                    }
                }
                else
                {
                    // Single pane for chromosomeID. For chromosomeID 0 this is the concatenated
                    // genome, because no chromosome is ticked.
                    GraphPane gp = new GraphPane();
                    string tName = string.Empty;

                    // traitID 0 never arrives here with categoryNum 2, because that combination is
                    // mapped to a stacked layout.
                    if (traitID == 0)
                    {
                        if (categoryNum == 1)
                        {
                            gp = GetMyPane(method, traitNum, chromosomeID, datatypes, ref tName);
                        }
                    }
                    else if (traitID > 0)
                    {
                        if (categoryNum == 1)
                        {
                            gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, datatypes, ref tName);
                        }
                        else if (categoryNum == 2)
                        {
                            gp = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);
                        }
                    }

                    // For chromosomeID 0 the X title reads "the whole genome", otherwise it names
                    // the chromosome.
                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 0);
                    zgc.GraphPane = gp;
                    zgc.AxisChange();
                }
            }
            else
            {
                // Stacked layout: one column of panes for the current chromosomeID, sharing X
                // alignment through SingleColumn.
                MasterPane myMaster = new MasterPane();
                string tName = string.Empty;
                // Upper stacked panes pass isEmpty = true, so only the bottom pane of the column
                // carries the X title.
                if (datatypes == "EstA,EstD" && traitID == 0)
                {
                    // All traits with both effects: EstA on top and EstD below, each pane holding
                    // one curve per trait.
                    GraphPane gp = GetMyPane(method, traitNum, chromosomeID, "EstA", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "EstA");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    // CreatePane only checks num against 0, so the values 1, 2 and 3 serve to hide
                    // the pane titles in the stack.
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, "EstD", ref tName);

                    gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp1.YAxis.Title.Text = GetYAxisTitle(1, "EstD");

                    gp1.Title.Text = GetTile(traitID, tName);
                    gp1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp1, 2);
                    myMaster.Add(gp1);
                }
                else if (traitID == 0)
                {
                    // All traits with LOD: the LOD pane is on top, followed by the chosen effect
                    // or effects in the order they appear in datatypes.
                    GraphPane gp = GetMyPane(method, traitNum, chromosomeID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    // dataType[1] is the effect that follows "LOD" in datatypes.
                    if (categoryNum == 2)
                    {
                        string[] dataType = datatypes.Split(',');
                        GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                    else if (categoryNum == 3)
                    {
                        // For three types the split gives LOD, EstA and EstD, and the two effects
                        // go into panes 2 and 3 below LOD.
                        string[] dataType = datatypes.Split(',');

                        GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);

                        GraphPane gp2 = GetMyPane(method, traitNum, chromosomeID, dataType[2], ref tName);

                        gp2.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp2.YAxis.Title.Text = GetYAxisTitle(1, dataType[2]);

                        gp2.Title.Text = GetTile(traitID, tName);
                        gp2.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp2, 3);
                        myMaster.Add(gp2);
                    }
                }
                else if (traitID > 0)
                {
                    // Single trait: GetMyPane_Lod draws the LOD curve or bars for traitID in the
                    // top pane.
                    GraphPane gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    if (categoryNum == 2)
                    {
                        string[] dataType = datatypes.Split(',');

                        // With two types the effect pane also uses GetMyPane_Lod, which handles
                        // any single data type for one trait.
                        GraphPane gp1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                    else if (categoryNum == 3)
                    {
                        // For one trait, both effects share the second pane through GetMyPane_Est.
                        GraphPane gp1 = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                }

                // GetTile gives "All Traits" for traitID 0, otherwise the trait name from the last
                // pane built. CreateMasterPane decides whether it shows.
                myMaster.Title.Text = GetTile(traitID, tName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    // Stacked panes use one column so their X axes line up. SetLayout needs a
                    // Graphics, and AxisChange must follow it.
                    myMaster.SetLayout(g, PaneLayout.SingleColumn);
                    zgc.AxisChange();
                }
            }
        }

        /// <summary>
        /// 显示SIM
        /// </summary>
        private void CreateGraph_SIM(ZedGraphControl zgc)
        {
            // The body repeats CreateGraph_SMA step for step. The pane builders draw line curves
            // here, because CreateGraph reaches this method with method 2.
            bool isSpanChart = false;
            int categoryNum = 0;
            string datatypes = string.Empty;

            // Same flag-to-layout mapping as CreateGraph_SMA.
            if (isLod == false && isEstA == false && isEstD == false)
            {
                isSpanChart = false;
                categoryNum = 0;
                datatypes = string.Empty;
            }
            else if (isLod == true && isEstA == false && isEstD == false)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "LOD";
            }
            else if (isLod == false && isEstA == true && isEstD == false)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "EstA";
            }
            else if (isLod == false && isEstA == false && isEstD == true)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "EstD";
            }
            else if (isLod == false && isEstA == true && isEstD == true)
            {
                if (traitID == 0)
                {
                    isSpanChart = true;
                    categoryNum = 2;
                }
                else
                {
                    isSpanChart = false;
                    categoryNum = 2;
                }
                datatypes = "EstA,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == false)
            {
                isSpanChart = true;
                categoryNum = 2;
                datatypes = "LOD,EstA";
            }
            else if (isLod == true && isEstA == false && isEstD == true)
            {
                isSpanChart = true;
                categoryNum = 2;
                datatypes = "LOD,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == true)
            {
                isSpanChart = true;
                categoryNum = 3;
                datatypes = "LOD,EstA,EstD";
            }

            if (isSpanChart == false)
            {
                // Grid of ticked chromosomes, built exactly as in the SMA chart. Each pane's X
                // range comes from its own chromosome, snapped to Step by GetMyPane.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    MasterPane myMaster = new MasterPane();
                    string tName = string.Empty;
                    for (int k = 0; k < chromosomeNum; k++)
                    {
                        if (TS_chromosomeNames[k] == true)
                        {
                            if (categoryNum == 1)
                            {
                                GraphPane gp = new GraphPane();
                                if (traitID == 0)
                                {
                                    if (categoryNum == 1)
                                    {
                                        gp = GetMyPane(method, traitNum, k + 1, datatypes, ref tName);
                                    }
                                }
                                else if (traitID > 0)
                                {
                                    if (categoryNum == 1)
                                    {
                                        gp = GetMyPane_Lod(method, traitNum, k + 1, traitID, datatypes, ref tName);
                                    }
                                    else if (categoryNum == 2)
                                    {
                                        gp = GetMyPane_Est(method, traitNum, k + 1, traitID, ref tName);
                                    }
                                }

                                gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, k + 1);
                                gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                                gp.Title.Text = GetTile(traitID, tName);
                                gp.Chart.Fill = GetFill("Chart");
                                CreatePane(ref gp, k + 1);
                                myMaster.Add(gp);
                            }
                            else if (categoryNum == 2)
                            {
                                GraphPane gp = GetMyPane_Est(method, traitNum, k + 1, traitID, ref tName);

                                gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, k + 1);
                                gp.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");

                                gp.Title.Text = GetTile(traitID, tName);
                                gp.Chart.Fill = GetFill("Chart");
                                CreatePane(ref gp, k + 1);
                                myMaster.Add(gp);
                            }
                        }
                    }

                    myMaster.Title.Text = GetTile(traitID, tName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);

                    zgc.MasterPane = myMaster;
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                        zgc.AxisChange();
                    }
                }
                else
                {
                    // Single pane for chromosomeID. For chromosomeID 0 the line builders
                    // concatenate all chromosomes and add dividers.
                    GraphPane gp = new GraphPane();
                    string tName = string.Empty;

                    if (traitID == 0)
                    {
                        if (categoryNum == 1)
                        {
                            gp = GetMyPane(method, traitNum, chromosomeID, datatypes, ref tName);
                        }
                    }
                    else if (traitID > 0)
                    {
                        if (categoryNum == 1)
                        {
                            gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, datatypes, ref tName);
                        }
                        else if (categoryNum == 2)
                        {
                            gp = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);
                        }
                    }

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 0);
                    zgc.GraphPane = gp;
                    zgc.AxisChange();
                }
            }
            else
            {
                MasterPane myMaster = new MasterPane();
                string tName = string.Empty;
                // All traits with both effects stack EstA above EstD, one curve per trait in each
                // pane.
                if (datatypes == "EstA,EstD" && traitID == 0)
                {
                    GraphPane gp = GetMyPane(method, traitNum, chromosomeID, "EstA", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "EstA");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);


                    GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, "EstD", ref tName);

                    gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp1.YAxis.Title.Text = GetYAxisTitle(1, "EstD");

                    gp1.Title.Text = GetTile(traitID, tName);
                    gp1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp1, 2);
                    myMaster.Add(gp1);
                }
                else if (traitID == 0)
                {
                    GraphPane gp = GetMyPane(method, traitNum, chromosomeID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    if (categoryNum == 2)
                    {
                        string[] dataType = datatypes.Split(',');
                        GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                    else if (categoryNum == 3)
                    {
                        string[] dataType = datatypes.Split(',');

                        GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);

                        GraphPane gp2 = GetMyPane(method, traitNum, chromosomeID, dataType[2], ref tName);

                        gp2.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp2.YAxis.Title.Text = GetYAxisTitle(1, dataType[2]);

                        gp2.Title.Text = GetTile(traitID, tName);
                        gp2.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp2, 3);
                        myMaster.Add(gp2);
                    }
                }
                else if (traitID > 0)
                {
                    // Single trait with LOD on top. GetMyPane_Lod uses the data's X range as
                    // returned, without Step rounding.
                    GraphPane gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    if (categoryNum == 2)
                    {
                        string[] dataType = datatypes.Split(',');

                        GraphPane gp1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                    else if (categoryNum == 3)
                    {
                        // Both effects for one trait share the second pane, drawn by GetMyPane_Est
                        // in black and red.
                        GraphPane gp1 = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                }

                // Master title and styling as in the SMA chart, then a single-column layout below.
                myMaster.Title.Text = GetTile(traitID, tName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SingleColumn);
                    zgc.AxisChange();
                }
            }
        }

        /// <summary>
        /// 显示ACIM
        /// </summary>
        private void CreateGraph_ADD(ZedGraphControl zgc)
        {
            // Drawn for method 3. GetData_R and the pane builders handle method 3 exactly like
            // method 2, so this repeats CreateGraph_SIM.
            bool isSpanChart = false;
            int categoryNum = 0;
            string datatypes = string.Empty;

            // Same flag-to-layout mapping as CreateGraph_SMA.
            if (isLod == false && isEstA == false && isEstD == false)
            {
                isSpanChart = false;
                categoryNum = 0;
                datatypes = string.Empty;
            }
            else if (isLod == true && isEstA == false && isEstD == false)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "LOD";
            }
            else if (isLod == false && isEstA == true && isEstD == false)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "EstA";
            }
            else if (isLod == false && isEstA == false && isEstD == true)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "EstD";
            }
            else if (isLod == false && isEstA == true && isEstD == true)
            {
                if (traitID == 0)
                {
                    isSpanChart = true;
                    categoryNum = 2;
                }
                else
                {
                    isSpanChart = false;
                    categoryNum = 2;
                }
                datatypes = "EstA,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == false)
            {
                isSpanChart = true;
                categoryNum = 2;
                datatypes = "LOD,EstA";
            }
            else if (isLod == true && isEstA == false && isEstD == true)
            {
                isSpanChart = true;
                categoryNum = 2;
                datatypes = "LOD,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == true)
            {
                isSpanChart = true;
                categoryNum = 3;
                datatypes = "LOD,EstA,EstD";
            }

            if (isSpanChart == false)
            {
                // Grid of ticked chromosomes, built as in the SIM chart.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    MasterPane myMaster = new MasterPane();
                    string tName = string.Empty;
                    for (int k = 0; k < chromosomeNum; k++)
                    {
                        if (TS_chromosomeNames[k] == true)
                        {
                            if (categoryNum == 1)
                            {
                                GraphPane gp = new GraphPane();
                                if (traitID == 0)
                                {
                                    if (categoryNum == 1)
                                    {
                                        gp = GetMyPane(method, traitNum, k + 1, datatypes, ref tName);
                                    }
                                }
                                else if (traitID > 0)
                                {
                                    if (categoryNum == 1)
                                    {
                                        gp = GetMyPane_Lod(method, traitNum, k + 1, traitID, datatypes, ref tName);
                                    }
                                    else if (categoryNum == 2)
                                    {
                                        gp = GetMyPane_Est(method, traitNum, k + 1, traitID, ref tName);
                                    }
                                }

                                gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, k + 1);
                                gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                                gp.Title.Text = GetTile(traitID, tName);
                                gp.Chart.Fill = GetFill("Chart");
                                CreatePane(ref gp, k + 1);
                                myMaster.Add(gp);
                            }
                            else if (categoryNum == 2)
                            {
                                GraphPane gp = GetMyPane_Est(method, traitNum, k + 1, traitID, ref tName);

                                gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, k + 1);
                                gp.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");

                                gp.Title.Text = GetTile(traitID, tName);
                                gp.Chart.Fill = GetFill("Chart");
                                CreatePane(ref gp, k + 1);
                                myMaster.Add(gp);
                            }
                        }
                    }

                    myMaster.Title.Text = GetTile(traitID, tName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);

                    zgc.MasterPane = myMaster;
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                        zgc.AxisChange();
                    }
                }
                else
                {
                    // Single pane for chromosomeID, built as in the SIM chart.
                    GraphPane gp = new GraphPane();
                    string tName = string.Empty;

                    if (traitID == 0)
                    {
                        if (categoryNum == 1)
                        {
                            gp = GetMyPane(method, traitNum, chromosomeID, datatypes, ref tName);
                        }
                    }
                    else if (traitID > 0)
                    {
                        if (categoryNum == 1)
                        {
                            gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, datatypes, ref tName);
                        }
                        else if (categoryNum == 2)
                        {
                            gp = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);
                        }
                    }

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 0);
                    zgc.GraphPane = gp;
                    zgc.AxisChange();
                }
            }
            else
            {
                MasterPane myMaster = new MasterPane();
                string tName = string.Empty;
                // All traits with both effects: EstA above EstD, as in the SIM chart.
                if (datatypes == "EstA,EstD" && traitID == 0)
                {
                    GraphPane gp = GetMyPane(method, traitNum, chromosomeID, "EstA", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "EstA");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);


                    GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, "EstD", ref tName);

                    gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp1.YAxis.Title.Text = GetYAxisTitle(1, "EstD");

                    gp1.Title.Text = GetTile(traitID, tName);
                    gp1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp1, 2);
                    myMaster.Add(gp1);
                }
                else if (traitID == 0)
                {
                    GraphPane gp = GetMyPane(method, traitNum, chromosomeID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    if (categoryNum == 2)
                    {
                        string[] dataType = datatypes.Split(',');
                        GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                    else if (categoryNum == 3)
                    {
                        string[] dataType = datatypes.Split(',');

                        GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);

                        GraphPane gp2 = GetMyPane(method, traitNum, chromosomeID, dataType[2], ref tName);

                        gp2.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp2.YAxis.Title.Text = GetYAxisTitle(1, dataType[2]);

                        gp2.Title.Text = GetTile(traitID, tName);
                        gp2.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp2, 3);
                        myMaster.Add(gp2);
                    }
                }
                else if (traitID > 0)
                {
                    // Single trait with LOD on top, followed by one or two effect panes.
                    GraphPane gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    if (categoryNum == 2)
                    {
                        string[] dataType = datatypes.Split(',');

                        GraphPane gp1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, dataType[1], ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                    else if (categoryNum == 3)
                    {
                        // Both effects for the one trait share the second pane.
                        GraphPane gp1 = GetMyPane_Est(method, traitNum, chromosomeID, traitID, ref tName);

                        gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                        gp1.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");

                        gp1.Title.Text = GetTile(traitID, tName);
                        gp1.Chart.Fill = GetFill("Chart");
                        CreatePane(ref gp1, 2);
                        myMaster.Add(gp1);
                    }
                }

                myMaster.Title.Text = GetTile(traitID, tName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SingleColumn);
                    zgc.AxisChange();
                }
            }
        }

        /// <summary>
        /// 显示SGM
        /// </summary>
        private void CreateGraph_SGM(ZedGraphControl zgc)
        {
            // Same three locals as the other builders, but the mapping uses only the SGM pair and
            // never reaches three types.
            bool isSpanChart = false;
            int categoryNum = 0;
            string datatypes = string.Empty;

            // SGM has two flags. Both together give two stacked panes, LOD above FreqDiff. Either
            // one alone gives a single pane or a grid.
            if (isLodSGM == false && isFreqDiff == false)
            {
                isSpanChart = false;
                categoryNum = 0;
                datatypes = string.Empty;
            }
            else if (isLodSGM == true && isFreqDiff == false)
            {
                // SGM LOD alone gives one pane of LOD bars, or one per ticked chromosome.
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "LOD";
            }
            else if (isLodSGM == false && isFreqDiff == true)
            {
                isSpanChart = false;
                categoryNum = 1;
                datatypes = "FreqDiff";
            }
            else if (isLodSGM == true && isFreqDiff == true)
            {
                // Both SGM types always stack, with LOD on top and FreqDiff below.
                isSpanChart = true;
                categoryNum = 2;
                datatypes = "LOD,FreqDiff";
            }

            if (isSpanChart == false)
            {
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    MasterPane myMaster = new MasterPane();
                    string tName = string.Empty;
                    for (int k = 0; k < chromosomeNum; k++)
                    {
                        // Only single-type panes are added to the grid. The flag rules keep this
                        // branch at one data type.
                        if (TS_chromosomeNames[k] == true && categoryNum == 1)
                        {
                            // Inside this branch categoryNum is already 1, so the inner
                            // categoryNum checks always hold.
                            GraphPane gp = new GraphPane();
                            if (traitID == 0)
                            {
                                if (categoryNum == 1)
                                {
                                    gp = GetMyPane(method, traitNum, k + 1, datatypes, ref tName);
                                }
                            }
                            else if (traitID > 0 && categoryNum == 1)
                            {
                                // One trait: GetMyPane_Lod reads the named SGM column for traitID.
                                gp = GetMyPane_Lod(method, traitNum, k + 1, traitID, datatypes, ref tName);
                            }

                            gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, k + 1);
                            gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                            gp.Title.Text = GetTile(traitID, tName);
                            gp.Chart.Fill = GetFill("Chart");
                            CreatePane(ref gp, k + 1);
                            myMaster.Add(gp);
                        }
                    }

                    myMaster.Title.Text = GetTile(traitID, tName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);

                    zgc.MasterPane = myMaster;
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                        zgc.AxisChange();
                    }
                }
                else
                {
                    GraphPane gp = new GraphPane();
                    string tName = string.Empty;

                    // With neither SGM type selected categoryNum is 0, so no builder runs and the
                    // new pane stays empty.
                    if (traitID == 0)
                    {
                        if (categoryNum == 1)
                        {
                            gp = GetMyPane(method, traitNum, chromosomeID, datatypes, ref tName);
                        }
                    }
                    else if (traitID > 0 && categoryNum == 1)
                    {
                        gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, datatypes, ref tName);
                    }

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(categoryNum, datatypes);

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 0);
                    zgc.GraphPane = gp;
                    zgc.AxisChange();
                }
            }
            else
            {
                MasterPane myMaster = new MasterPane();
                string tName = string.Empty;

                // Both types with all traits: LOD above FreqDiff, each holding one bar series per
                // trait or per ticked trait.
                if (traitID == 0)
                {
                    GraphPane gp = GetMyPane(method, traitNum, chromosomeID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    // Splitting "LOD,FreqDiff" gives "FreqDiff" at index 1 for the lower pane.
                    string[] dataType = datatypes.Split(',');
                    GraphPane gp1 = GetMyPane(method, traitNum, chromosomeID, dataType[1], ref tName);

                    gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                    gp1.Title.Text = GetTile(traitID, tName);
                    gp1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp1, 2);
                    myMaster.Add(gp1);
                }
                else if (traitID > 0)
                {
                    // Both types for one trait: LOD then FreqDiff, each drawn by GetMyPane_Lod in
                    // colour 0.
                    GraphPane gp = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, "LOD", ref tName);

                    gp.XAxis.Title.Text = GetXAxisTitle(isSpanChart, true, chromosomeID);
                    gp.YAxis.Title.Text = GetYAxisTitle(1, "LOD");

                    gp.Title.Text = GetTile(traitID, tName);
                    gp.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp, 1);
                    myMaster.Add(gp);

                    string[] dataType = datatypes.Split(',');

                    GraphPane gp1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID, dataType[1], ref tName);

                    gp1.XAxis.Title.Text = GetXAxisTitle(isSpanChart, false, chromosomeID);
                    gp1.YAxis.Title.Text = GetYAxisTitle(1, dataType[1]);

                    gp1.Title.Text = GetTile(traitID, tName);
                    gp1.Chart.Fill = GetFill("Chart");
                    CreatePane(ref gp1, 2);
                    myMaster.Add(gp1);
                }

                myMaster.Title.Text = GetTile(traitID, tName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SingleColumn);
                    zgc.AxisChange();
                }
            }
        }

        /// <summary>
        /// 连锁图谱 LOD score
        /// </summary>
        private void CreateGraph_SMA_LinkageLOD(ZedGraphControl zgc)
        {
            return;
        }

        /// <summary>
        /// 连锁图谱 LOD score
        /// </summary>
        private void CreateGraph_SIM_LinkageLOD(ZedGraphControl zgc)
        {
            // Whole-genome mode draws one map-plus-LOD pane per chromosome, filtered by the ticks
            // exactly as in CreateGraph_LinkageMap.
            if (chromosomeID == 0)
            {
                MasterPane myMaster = new MasterPane();

                for (int k = 1; k <= chromosomeNum; k++)
                {
                    if (IsAnyChecked(TS_chromosomeNames))
                    {
                        if (TS_chromosomeNames[k - 1] == true)
                        {
                            string cName = string.Empty;
                            // method is passed as methodData, so GetData_R reads the Chromosome
                            // and Position layout used by methods 2 and 3.
                            GraphPane myPane = GetMyPane_LinkageMap_LOD(method, k, ref cName);
                            CreatePaneLinkageMap(ref myPane);
                            myPane.Title.Text = cName;
                            myMaster.Add(myPane);
                        }
                    }
                    else
                    {
                        string cName = string.Empty;
                        GraphPane myPane = GetMyPane_LinkageMap_LOD(method, k, ref cName);
                        CreatePaneLinkageMap(ref myPane);
                        myPane.Title.Text = cName;
                        myMaster.Add(myPane);
                    }
                }

                myMaster.Title.Text = "All Chromosomes";
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                    zgc.AxisChange();
                }
            }
            else
            {
                string cName = string.Empty;
                // Single-chromosome mode draws one map-plus-LOD pane for chromosomeID.
                GraphPane myPane = GetMyPane_LinkageMap_LOD(method, chromosomeID, ref cName);
                CreatePaneLinkageMap(ref myPane);
                // CreatePane runs before the title text and chart fill are set. CreatePane sets
                // neither of them, so the order does not affect them.
                CreatePane(ref myPane, 0);
                myPane.Title.Text = cName;
                myPane.Chart.Fill = GetFill("Chart");
                zgc.GraphPane = myPane;
                zgc.AxisChange();
            }
        }

        /// <summary>
        /// 连锁图谱 LOD score
        /// </summary>
        private void CreateGraph_ADD_LinkageLOD(ZedGraphControl zgc)
        {
            // Same as the SIM version. method is 3 here, which GetData_R reads the same way as
            // method 2.
            if(chromosomeID == 0)
            {
                MasterPane myMaster = new MasterPane();

                for (int k = 1; k <= chromosomeNum; k++)
                {
                    if (IsAnyChecked(TS_chromosomeNames))
                    {
                        if (TS_chromosomeNames[k - 1] == true)
                        {
                            string cName = string.Empty;
                            GraphPane myPane = GetMyPane_LinkageMap_LOD(method, k, ref cName);
                            CreatePaneLinkageMap(ref myPane);
                            myPane.Title.Text = cName;
                            myMaster.Add(myPane);
                        }
                    }
                    else
                    {
                        string cName = string.Empty;
                        GraphPane myPane = GetMyPane_LinkageMap_LOD(method, k, ref cName);
                        CreatePaneLinkageMap(ref myPane);
                        myPane.Title.Text = cName;
                        myMaster.Add(myPane);
                    }
                }

                myMaster.Title.Text = "All Chromosomes";
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                    zgc.AxisChange();
                }
            }
            else
            {
                string cName = string.Empty;
                GraphPane myPane = GetMyPane_LinkageMap_LOD(method, chromosomeID, ref cName);
                CreatePaneLinkageMap(ref myPane);
                CreatePane(ref myPane, 0);
                myPane.Title.Text = cName;
                myPane.Chart.Fill = GetFill("Chart");
                zgc.GraphPane = myPane;
                zgc.AxisChange();
            }
        }

        /// <summary>
        /// 显示SGM
        /// </summary>
        private void CreateGraph_SGM_LinkageLOD(ZedGraphControl zgc)
        {
            return;
        }

        //---------------------------------

        /// <summary>
        /// 连锁图谱 QTL
        /// </summary>
        private void CreateGraph_SMA_LinkageQTL(ZedGraphControl zgc)
        {
            return;
        }

        /// <summary>
        /// 连锁图谱 QTL
        /// </summary>
        private void CreateGraph_SIM_LinkageQTL(ZedGraphControl zgc)
        {
            // QTL panes use GetMyPane_LinkageMap_QTL, which places QTL symbols in columns beside
            // the map instead of a LOD profile.
            if (chromosomeID == 0)
            {
                MasterPane myMaster = new MasterPane();

                for (int k = 1; k <= chromosomeNum; k++)
                {
                    if (IsAnyChecked(TS_chromosomeNames))
                    {
                        if (TS_chromosomeNames[k - 1] == true)
                        {
                            string cName = string.Empty;
                            // Each ticked chromosome, or every chromosome when none is ticked,
                            // gets its own QTL pane in the grid.
                            GraphPane myPane = GetMyPane_LinkageMap_QTL(method, k, ref cName);
                            CreatePaneLinkageMap(ref myPane);
                            myPane.Title.Text = cName;
                            myMaster.Add(myPane);
                        }
                    }
                    else
                    {
                        string cName = string.Empty;
                        GraphPane myPane = GetMyPane_LinkageMap_QTL(method, k, ref cName);
                        CreatePaneLinkageMap(ref myPane);
                        myPane.Title.Text = cName;
                        myMaster.Add(myPane);
                    }
                }

                myMaster.Title.Text = "All Chromosomes";
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                    zgc.AxisChange();
                }
            }
            else
            {
                string cName = string.Empty;
                // Single chromosome: one QTL pane styled first as a map and then as an ordinary
                // pane.
                GraphPane myPane = GetMyPane_LinkageMap_QTL(method, chromosomeID, ref cName);
                CreatePaneLinkageMap(ref myPane);
                CreatePane(ref myPane, 0);
                myPane.Title.Text = cName;
                myPane.Chart.Fill = GetFill("Chart");
                zgc.GraphPane = myPane;
                zgc.AxisChange();
            }
        }

        /// <summary>
        /// 连锁图谱 QTL
        /// </summary>
        private void CreateGraph_ADD_LinkageQTL(ZedGraphControl zgc)
        {
            // Same as the SIM QTL builder. GetData_Q treats method 3 like method 2.
            if (chromosomeID == 0)
            {
                MasterPane myMaster = new MasterPane();

                for (int k = 1; k <= chromosomeNum; k++)
                {
                    if (IsAnyChecked(TS_chromosomeNames))
                    {
                        if (TS_chromosomeNames[k - 1] == true)
                        {
                            string cName = string.Empty;
                            GraphPane myPane = GetMyPane_LinkageMap_QTL(method, k, ref cName);
                            CreatePaneLinkageMap(ref myPane);
                            myPane.Title.Text = cName;
                            myMaster.Add(myPane);
                        }
                    }
                    else
                    {
                        string cName = string.Empty;
                        GraphPane myPane = GetMyPane_LinkageMap_QTL(method, k, ref cName);
                        CreatePaneLinkageMap(ref myPane);
                        myPane.Title.Text = cName;
                        myMaster.Add(myPane);
                    }
                }

                myMaster.Title.Text = "All Chromosomes";
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, PaneLayout.SquareRowPreferred);
                    zgc.AxisChange();
                }
            }
            else
            {
                string cName = string.Empty;
                GraphPane myPane = GetMyPane_LinkageMap_QTL(method, chromosomeID, ref cName);
                CreatePaneLinkageMap(ref myPane);
                CreatePane(ref myPane, 0);
                myPane.Title.Text = cName;
                myPane.Chart.Fill = GetFill("Chart");
                zgc.GraphPane = myPane;
                zgc.AxisChange();
            }
        }

        /// <summary>
        /// 连锁图谱 QTL
        /// </summary>
        private void CreateGraph_SGM_LinkageQTL(ZedGraphControl zgc)
        {
            return;
        }


        //-------------------------------
        // 返回GraphPane
        //-------------------------------

        /// <summary>
        /// 生成连锁图谱(GraphPane)
        /// </summary>
        private GraphPane GetMyPane_LinkageMap(int chromosomeID, ref string cName, ref double cLength)
        {
            // Returns a map-only pane. cName receives the chromosome name, and cLength is raised
            // to the longest last-marker position over all chromosomes.
            GraphPane paneLinkagemap = new GraphPane();
            // chromosomeID is 1-based. A value of 0 would index -1 in figures2D.linkage and throw.
            cName = figures2D.linkage[chromosomeID - 1].ChrName;
            int markerNum = figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
            List<string> markerNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
            // Raw marker positions, not shifted by startPos. The last one, rounded up, sets the
            // frame length below.
            List<double> markerPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
            // Rounded up so the map's frame ends on a whole unit beyond the last marker.
            double length = Math.Ceiling(markerPos[markerNum - 1]);

            // cLength is only ever raised here, so callers pass 0 to get the true maximum over all
            // chromosomes.
            for (int k = 0; k < figures2D.linkage.Count; k++)
            {
                int kNum = figures2D.linkage[k].MarkerNames.Count;
                // Each chromosome must have at least one marker, since the last position is read
                // by index.
                if (cLength < figures2D.linkage[k].GetMarkerPos()[kNum - 1])
                {
                    cLength = figures2D.linkage[k].GetMarkerPos()[kNum - 1];
                }
            }

            // The X range -5..0 has a negative midpoint, so MyPaneAddLinkageMap puts the bar on
            // the negative side, with X0 equal to one half.
            double XNumMin = -5;
            double XNumMax = 0;
            // The bar runs from YNumMax = length + 5 down to 5. Markers are placed below YNumMax
            // by their shifted positions.
            double YNumMin = 5;
            double YNumMax = length + 5;

            // isLOD false keeps X0 at one tenth of the X range for the connectors and labels.
            MyPaneAddLinkageMap(ref paneLinkagemap, chromosomeID, XNumMin, XNumMax, YNumMin, YNumMax, false);
            paneLinkagemap.XAxis.Scale.Min = XNumMin;
            paneLinkagemap.XAxis.Scale.Max = XNumMax;
            // Every chromosome pane gets a Y range as tall as the longest chromosome's last
            // marker, so maps share one vertical scale. Example: length 88 and longest 150 give Y
            // from 93 - 150 - 5.87 ≈ -62.9 to 98.9.
            paneLinkagemap.YAxis.Scale.Min = YNumMax - cLength - length / 15;
            paneLinkagemap.YAxis.Scale.Max = YNumMax + length / 15;
            return paneLinkagemap;
        }

        /// <summary>
        /// 生成SGM SIM ACIM图形(Bar)(GraphPane)
        /// </summary>
        private GraphPane GetMyPane(int methodData, int traitNum, int chromosomeID, string datatype, ref string tName)
        {
            // Mnum tracks the longest point list among the drawn traits. Bar charts size their X
            // axis from it.
            int Mnum = 0;
            GraphPane paneSGM = new GraphPane();
            string[] mNames = new string[0];
            // All bounds start at 0, so the merged ranges always include zero even if every
            // trait's data lies on one side.
            double XNumMin = 0;
            double XNumMax = 0;
            double YNumMin = 0;
            double YNumMax = 0;

            // Traits are 1-based. With any trait ticked only those are added, otherwise every
            // trait is added.
            for (int i = 1; i <= traitNum; i++)
            {
                if (IsAnyChecked(TS_traitNames))
                {
                    if (TS_traitNames[i - 1] == true)
                    {
                        double X_NumMin = 0;
                        double X_NumMax = 0;
                        double Y_NumMin = 0;
                        double Y_NumMax = 0;
                        PointPairList list = GetData_R(method, i, chromosomeID, datatype, ref tName, ref mNames, ref X_NumMin, ref X_NumMax, ref Y_NumMin, ref Y_NumMax);
                        // Any selected trait without data ends the method at once. The pane keeps
                        // only the curves added so far and its axis scales are left unset.
                        if (list == null || list.Count == 0)
                        {
                            return paneSGM;
                        }
                        // Each drawn trait can widen Mnum and the four bounds. The wider values
                        // win, so the pane covers every drawn series.
                        if (Mnum < list.Count)
                        {
                            Mnum = list.Count;
                        }
                        // Bounds are merged by taking the smaller minimum and the larger maximum
                        // across traits.
                        if (XNumMin > X_NumMin)
                        {
                            XNumMin = X_NumMin;
                        }
                        if (XNumMax < X_NumMax)
                        {
                            XNumMax = X_NumMax;
                        }
                        if (YNumMin > Y_NumMin)
                        {
                            YNumMin = Y_NumMin;
                        }
                        if (YNumMax < Y_NumMax)
                        {
                            YNumMax = Y_NumMax;
                        }
                        // Bar methods add one bar series per trait and line methods one curve per
                        // trait, each coloured by the trait index.
                        if (methodData == 1 || methodData == 5)
                        {
                            // tName, filled by GetData_R from the trait's rows, names the series,
                            // so the legend lists trait names.
                            BarItem bar = paneSGM.AddBar(tName, list, GetColor(i));
                            CreateBarItem(ref bar, i);
                        }
                        else if (methodData == 2 || methodData == 3)
                        {
                            LineItem line = paneSGM.AddCurve(tName, list, GetColor(i), GetSymbolType("Line"));
                            CreateLineItem(ref line, i, traitNum);
                        }
                    }
                }
                else
                {
                    // With no traits ticked every trait is added, with the same early return when
                    // a trait has no data.
                    double X_NumMin = 0;
                    double X_NumMax = 0;
                    double Y_NumMin = 0;
                    double Y_NumMax = 0;
                    PointPairList list = GetData_R(method, i, chromosomeID, datatype, ref tName, ref mNames, ref X_NumMin, ref X_NumMax, ref Y_NumMin, ref Y_NumMax);
                    if (list == null || list.Count == 0)
                    {
                        return paneSGM;
                    }
                    if (Mnum < list.Count)
                    {
                        Mnum = list.Count;
                    }
                    if (XNumMin > X_NumMin)
                    {
                        XNumMin = X_NumMin;
                    }
                    if (XNumMax < X_NumMax)
                    {
                        XNumMax = X_NumMax;
                    }
                    if (YNumMin > Y_NumMin)
                    {
                        YNumMin = Y_NumMin;
                    }
                    if (YNumMax < Y_NumMax)
                    {
                        YNumMax = Y_NumMax;
                    }
                    if (methodData == 1 || methodData == 5)
                    {
                        BarItem bar = paneSGM.AddBar(tName, list, GetColor(i));
                        CreateBarItem(ref bar, i);
                    }
                    else if (methodData == 2 || methodData == 3)
                    {
                        LineItem line = paneSGM.AddCurve(tName, list, GetColor(i), GetSymbolType("Line"));
                        CreateLineItem(ref line, i, traitNum);
                    }
                }
            }

            // The final Y range comes from this scan over all chromosomes and traits, not from the
            // drawn series merged above.
            double YMin = 0.0;  //纵坐标最小值
            double YMax = 0.0;  //纵坐标最大值
            // The Y range is gathered over every chromosome and every trait, not just the ones
            // drawn. This keeps the scale fixed while stepping through chromosomes or traits.
            for (int k = 1; k <= chromosomeNum; k++)
            {
                string[] mName = new string[0];
                double X_NumMin = 0;
                double X_NumMax = 0;
                double Y_NumMin = 0;
                double Y_NumMax = 0;
                // Per-chromosome bounds also start at 0, so YMin never rises above 0 and YMax
                // never falls below 0.
                for (int i = 1; i <= traitNum; i++)
                {
                    double x_NumMin = 0;
                    double x_NumMax = 0;
                    double y_NumMin = 0;
                    double y_NumMax = 0;
                    // The returned list is ignored, and only the range outputs are used. A null
                    // return leaves the bounds at 0.
                    GetData_R(method, i, k, datatype, ref tName, ref mName, ref x_NumMin, ref x_NumMax, ref y_NumMin, ref y_NumMax);
                    if (X_NumMin > x_NumMin)
                    {
                        X_NumMin = x_NumMin;
                    }
                    if (X_NumMax < x_NumMax)
                    {
                        X_NumMax = x_NumMax;
                    }
                    if (Y_NumMin > y_NumMin)
                    {
                        Y_NumMin = y_NumMin;
                    }
                    if (Y_NumMax < y_NumMax)
                    {
                        Y_NumMax = y_NumMax;
                    }
                }
                // Example: chromosome 1 reaching 12 and chromosome 2 reaching 15 give YMax 15 for
                // every chromosome's pane.
                if (YMin > Y_NumMin)
                {
                    YMin = Y_NumMin;
                }
                if (YMax < Y_NumMax)
                {
                    YMax = Y_NumMax;
                }
            }

            // Adds one thirtieth of the span on each side. Example: 0..15 becomes -0.5..15.5. Bar
            // charts use the unpadded YMin and YMax.
            double YNumMin0 = YMin - (YMax - YMin) / (30);
            double YNumMax0 = YMax + (YMax - YMin) / (30);

            if (methodData == 1 || methodData == 5)
            {
                // Bars sit at X 1..Mnum, so 0..Mnum + 1 leaves one unit of room at each end.
                paneSGM.XAxis.Scale.Min = 0;
                paneSGM.XAxis.Scale.Max = Mnum + 1;
                paneSGM.YAxis.Scale.Min = YMin;
                paneSGM.YAxis.Scale.Max = YMax;
                // Bars sit at 1..n, so with a text axis they line up with these labels. mNames
                // holds the names from the last trait read.
                paneSGM.XAxis.Scale.TextLabels = mNames;
            }
            else if (methodData == 2 || methodData == 3)
            {
                // The X range is snapped outward to whole steps. Example with Step = 5: a minimum
                // of 3 becomes 0, a maximum of 97 becomes 100, and a maximum of 100 becomes 105.
                // An exact multiple therefore still gets one extra step. Step must not be zero.
                paneSGM.XAxis.Scale.Min = Math.Floor(XNumMin / Step) * Step;
                if (XNumMax % Step == 0)
                {
                    paneSGM.XAxis.Scale.Max = Math.Ceiling(XNumMax / Step) * Step + Step;
                }
                else
                {
                    paneSGM.XAxis.Scale.Max = Math.Ceiling(XNumMax / Step) * Step;
                }
                // Line charts use the padded Y range, so curves do not touch the top or bottom
                // edge.
                paneSGM.YAxis.Scale.Min = YNumMin0;
                paneSGM.YAxis.Scale.Max = YNumMax0;

                // These must come after the axis scales are set. Marker labels and chromosome
                // dividers are sized from YAxis.Scale, and the threshold line spans XAxis.Scale.
                MyPaneAddMarkers(ref paneSGM, chromosomeID);
                if (chromosomeID == 0)
                {
                    // Dividers and chromosome names apply only to the concatenated genome.
                    MyPaneAddChromosome(ref paneSGM);
                }
                // The threshold line is drawn only on LOD panes, never on effect panes.
                if (datatype == "LOD")
                {
                    MyPaneAddLODlines(ref paneSGM, traitID, traitNum);
                }
            }

            return paneSGM;
        }

        /// <summary>
        /// 生成EstA EstD图形(Bar)(GraphPane)
        /// </summary>
        private GraphPane GetMyPane_Est(int methodData, int traitNum, int chromosomeID, int traitID, ref string tName)
        {
            // Both effects of one trait in one pane. The Y range merges EstA and EstD over every
            // chromosome.
            int Mnum = 0;
            GraphPane paneSGM = new GraphPane();
            string[] mNames = new string[0];
            double XNumMin = 0;
            double XNumMax = 0;
            double YNumMin = 0;
            double YNumMax = 0;

            string[] mNames1 = new string[0];
            double X_NumMin = 0;
            double X_NumMax = 0;
            double Y_NumMin = 0;
            double Y_NumMax = 0;

            // The Y range covers both EstA and EstD over every chromosome for this trait.
            PointPairList list = GetData_R(method, traitID, chromosomeID, "EstA", ref tName, ref mNames, ref XNumMin, ref XNumMax, ref YNumMin, ref YNumMax);
            // The EstD read fills its own labels and bounds. Only its points and Y range are used
            // below.
            PointPairList list1 = GetData_R(method, traitID, chromosomeID, "EstD", ref tName, ref mNames1, ref X_NumMin, ref X_NumMax, ref Y_NumMin, ref Y_NumMax);
            // Missing EstA data returns an empty pane before any series is added.
            if (list == null || list.Count == 0)
            {
                return paneSGM;
            }
            if (Mnum < list.Count)
            {
                Mnum = list.Count;
            }
            if (YNumMin > Y_NumMin)
            {
                YNumMin = Y_NumMin;
            }
            if (YNumMax < Y_NumMax)
            {
                YNumMin = Y_NumMin;
            }

            double YMin = 0.0;  //纵坐标最小值
            double YMax = 0.0;  //纵坐标最大值
            // For each chromosome the EstA and EstD bounds are merged first, and then folded into
            // YMin and YMax.
            for (int k = 1; k <= chromosomeNum; k++)
            {
                string[] mName = new string[0];
                double x_NumMin = 0;
                double x_NumMax = 0;
                double y_NumMin = 0;
                double y_NumMax = 0;

                double xx_NumMin = 0;
                double xx_NumMax = 0;
                double yy_NumMin = 0;
                double yy_NumMax = 0;

                GetData_R(method, traitID, k, "EstA", ref tName, ref mName, ref xx_NumMin, ref xx_NumMax, ref yy_NumMin, ref yy_NumMax);
                GetData_R(method, traitID, k, "EstD", ref tName, ref mName, ref x_NumMin, ref x_NumMax, ref y_NumMin, ref y_NumMax);

                // Merges EstD's range into EstA's for this chromosome before the totals are
                // updated.
                if (yy_NumMin > y_NumMin)
                {
                    yy_NumMin = y_NumMin;
                }
                if (yy_NumMax < y_NumMax)
                {
                    yy_NumMax = y_NumMax;
                }

                // The totals start at 0, so the range always includes zero.
                if (YMin > yy_NumMin)
                {
                    YMin = yy_NumMin;
                }
                if (YMax < yy_NumMax)
                {
                    YMax = yy_NumMax;
                }
            }

            // Same one-thirtieth padding as GetMyPane, used only by the line branch.
            double YNumMin0 = YMin - (YMax - YMin) / (30);
            double YNumMax0 = YMax + (YMax - YMin) / (30);

            // 添加曲线
            if (methodData == 1 || methodData == 5)
            {
                // EstA is drawn in black and EstD in red, in that order.
                BarItem bar = paneSGM.AddBar(GetL("EstA"), list, Color.Black);
                CreateBarItem(ref bar, 1);
                BarItem bar1 = paneSGM.AddBar(GetL("EstD"), list1, Color.Red);
                CreateBarItem(ref bar1, 2);
                // The bar X range uses EstA's point count, with one unit of room at each end.
                paneSGM.XAxis.Scale.Min = 0;
                paneSGM.XAxis.Scale.Max = Mnum + 1;
                paneSGM.YAxis.Scale.Min = YMin;
                paneSGM.YAxis.Scale.Max = YMax;
                // Labels come from the EstA read, which covers the same markers as EstD.
                paneSGM.XAxis.Scale.TextLabels = mNames;
            }
            else if (methodData == 2 || methodData == 3)
            {
                // Line methods draw EstA and then EstD as curves in the same black and red as the
                // bars.
                LineItem line = paneSGM.AddCurve(GetL("EstA"), list, Color.Black, GetSymbolType("Line"));
                CreateLineItem(ref line, 1, traitNum);
                LineItem line1 = paneSGM.AddCurve(GetL("EstD"), list1, Color.Red, GetSymbolType("Line"));
                CreateLineItem(ref line1, 2, traitNum);

                // The X range is snapped to Step from the EstA range, as in GetMyPane.
                paneSGM.XAxis.Scale.Min = Math.Floor(XNumMin / Step) * Step;
                if (XNumMax % Step == 0)
                {
                    paneSGM.XAxis.Scale.Max = Math.Ceiling(XNumMax / Step) * Step + Step;
                }
                else
                {
                    paneSGM.XAxis.Scale.Max = Math.Ceiling(XNumMax / Step) * Step;
                }
                paneSGM.YAxis.Scale.Min = YNumMin0;
                paneSGM.YAxis.Scale.Max = YNumMax0;

                // Effect panes get marker positions and, for the whole genome, dividers, but no
                // threshold line.
                MyPaneAddMarkers(ref paneSGM, chromosomeID);
                if (chromosomeID == 0)
                {
                    MyPaneAddChromosome(ref paneSGM);
                }
            }

            return paneSGM;
        }

        /// <summary>
        /// 生成LOD图形(Bar)(GraphPane)
        /// </summary>
        private GraphPane GetMyPane_Lod(int methodData, int traitNum, int chromosomeID, int traitID, string datatype, ref string tName)
        {
            // One trait and one data type in one pane. The Y range is shared across chromosomes so
            // stepping keeps the scale.
            int Mnum = 0;
            GraphPane paneSGM = new GraphPane();
            string[] mNames = new string[0];
            double XNumMin = 0;
            double XNumMax = 0;
            double YNumMin = 0;
            double YNumMax = 0;

            // The same read supplies the curve and this chromosome's X range.
            PointPairList list = GetData_R(method, traitID, chromosomeID, datatype, ref tName, ref mNames, ref XNumMin, ref XNumMax, ref YNumMin, ref YNumMax);
            if (list == null || list.Count == 0)
            {
                return paneSGM;
            }
            if (Mnum < list.Count)
            {
                Mnum = list.Count;
            }

            double YMin = 0.0;  //纵坐标最小值
            double YMax = 0.0;  //纵坐标最大值
            // The Y range covers every chromosome for this trait and data type only.
            for (int k = 1; k <= chromosomeNum; k++)
            {
                string[] mName = new string[0];
                double X_NumMin = 0;
                double X_NumMax = 0;
                double Y_NumMin = 0;
                double Y_NumMax = 0;

                GetData_R(method, traitID, k, datatype, ref tName, ref mName, ref X_NumMin, ref X_NumMax, ref Y_NumMin, ref Y_NumMax);

                if (YMin > Y_NumMin)
                {
                    YMin = Y_NumMin;
                }
                if (YMax < Y_NumMax)
                {
                    YMax = Y_NumMax;
                }
            }
            // Same one-thirtieth padding as the other line panes.
            double YNumMin0 = YMin - (YMax - YMin) / (30);
            double YNumMax0 = YMax + (YMax - YMin) / (30);

            // 添加曲线
            if (methodData == 1 || methodData == 5)
            {
                // Colour 0 (black) is used because only one trait is drawn.
                BarItem bar = paneSGM.AddBar(GetL(datatype), list, GetColor(0));
                CreateBarItem(ref bar, 1);
                // Bars sit at 1..n with one unit of room at each end, labelled with this
                // chromosome's marker names.
                paneSGM.XAxis.Scale.Min = 0;
                paneSGM.XAxis.Scale.Max = Mnum + 1;
                paneSGM.YAxis.Scale.Min = YMin;
                paneSGM.YAxis.Scale.Max = YMax;
                paneSGM.XAxis.Scale.TextLabels = mNames;
            }
            else if (methodData == 2 || methodData == 3)
            {
                // The curve label comes from GetL, so effects read "Additive Effect" or "Dominance
                // Effect" in the legend.
                LineItem line = paneSGM.AddCurve(GetL(datatype), list, GetColor(0), GetSymbolType("Line"));
                CreateLineItem(ref line, 1, traitNum);
                // Unlike GetMyPane, the X range is used as returned, with no rounding to Step.
                paneSGM.XAxis.Scale.Min = XNumMin;
                paneSGM.XAxis.Scale.Max = XNumMax;
                paneSGM.YAxis.Scale.Min = YNumMin0;
                paneSGM.YAxis.Scale.Max = YNumMax0;

                // Marker positions must be added after the Y scale is set, because
                // MyPaneAddMarkers sizes its labels from it.
                MyPaneAddMarkers(ref paneSGM, chromosomeID);
                if (chromosomeID == 0)
                {
                    MyPaneAddChromosome(ref paneSGM);
                }
                // The threshold is drawn only when this pane shows LOD.
                if (datatype == "LOD")
                {
                    MyPaneAddLODlines(ref paneSGM, traitID, traitNum);
                }
            }

            return paneSGM;
        }

        /// <summary>
        /// 生成LOD Score图形(Line)(GraphPane)
        /// </summary>
        private GraphPane GetMyPane_LinkageMap_LOD(int methodData, int chromosomeID, ref string cName)
        {
            // Builds one pane with a vertical linkage map on the left and a rotated LOD profile on
            // the right, sharing one Y scale for position.
            GraphPane paneLinkageMap_LOD = new GraphPane();
            cName = figures2D.linkage[chromosomeID - 1].ChrName;
            int markerNum = figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
            List<string> markerNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
            List<double> markerPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
            // length is the chromosome span, used to scale the header, ticks and padding.
            double length = figures2D.linkage[chromosomeID - 1].GetLength();
            double startPos = figures2D.linkage[chromosomeID - 1].StartPos0();
            // A zero length would make every offset that is a fraction of length collapse onto the
            // frame, so 5 is used instead.
            if (length == 0)
            {
                length = 5;
            }

            // These bounds start at 0, so the LOD range always includes zero.
            string tName = string.Empty;
            string[] mNames = new string[0];
            double XNumMin = 0;
            double XNumMax = 0;
            double YNumMin = 0;
            double YNumMax = 0;
            // traitID 0 draws one rotated LOD curve per trait, otherwise only the current trait in
            // colour 0.
            if (traitID == 0)
            {
                for (int i = 1; i <= traitNum; i++)
                {
                    // With traits ticked only those are drawn. With none ticked every trait is
                    // drawn.
                    if (IsAnyChecked(TS_traitNames))
                    {
                        if (TS_traitNames[i - 1] == true)
                        {
                            double X_NumMin = 0;
                            double X_NumMax = 0;
                            double Y_NumMin = 0;
                            double Y_NumMax = 0;
                            PointPairList list = GetData_R(methodData, i, chromosomeID, "LOD", ref tName, ref mNames, ref X_NumMin, ref X_NumMax, ref Y_NumMin, ref Y_NumMax);
                            // A trait without data is skipped and the loop continues, unlike
                            // GetMyPane, which returns at the first missing trait.
                            if (list == null || list.Count == 0)
                            {
                                continue;
                            }
                            if (XNumMin > X_NumMin)
                            {
                                XNumMin = X_NumMin;
                            }
                            if (XNumMax < X_NumMax)
                            {
                                XNumMax = X_NumMax;
                            }
                            if (YNumMin > Y_NumMin)
                            {
                                YNumMin = Y_NumMin;
                            }
                            if (YNumMax < Y_NumMax)
                            {
                                YNumMax = Y_NumMax;
                            }
                            // Points are rotated so the profile runs down beside the map.
                            LineItem line = paneLinkageMap_LOD.AddCurve("LOD", ChangePoint(list), GetColor(i), GetSymbolType("Line"));
                            // Style calls are shared with the ordinary line charts.
                            CreateLineItem(ref line, i, traitNum);
                        }
                    }
                    else
                    {
                        double X_NumMin = 0;
                        double X_NumMax = 0;
                        double Y_NumMin = 0;
                        double Y_NumMax = 0;
                        PointPairList list = GetData_R(methodData, i, chromosomeID, "LOD", ref tName, ref mNames, ref X_NumMin, ref X_NumMax, ref Y_NumMin, ref Y_NumMax);
                        if (list == null || list.Count == 0)
                        {
                            continue;
                        }
                        if (XNumMin > X_NumMin)
                        {
                            XNumMin = X_NumMin;
                        }
                        if (XNumMax < X_NumMax)
                        {
                            XNumMax = X_NumMax;
                        }
                        if (YNumMin > Y_NumMin)
                        {
                            YNumMin = Y_NumMin;
                        }
                        if (YNumMax < Y_NumMax)
                        {
                            YNumMax = Y_NumMax;
                        }

                        LineItem line = paneLinkageMap_LOD.AddCurve("LOD", ChangePoint(list), GetColor(i), GetSymbolType("Line"));
                        CreateLineItem(ref line, i, traitNum);
                    }
                }
            }
            else
            {
                // Single trait: the returned bounds go straight into XNumMin and the others.
                PointPairList list = GetData_R(methodData, traitID, chromosomeID, "LOD", ref tName, ref mNames, ref XNumMin, ref XNumMax, ref YNumMin, ref YNumMax);
                if (list == null || list.Count == 0)
                {
                    // No data returns an empty pane, with no map, frame or ticks.
                    return paneLinkageMap_LOD;
                }
                LineItem line = paneLinkageMap_LOD.AddCurve("LOD", ChangePoint(list), GetColor(0), GetSymbolType("Line"));
                CreateLineItem(ref line, 1, traitNum);
            }

            double YMin = 0.0;  //纵坐标最小值
            double YMax = 0.0;  //纵坐标最大值
            // The Y range is gathered over every chromosome and every trait. This keeps the scale
            // fixed when stepping between chromosomes. It costs chromosomeNum * traitNum calls to
            // GetData_R per pane.
            for (int k = 1; k <= chromosomeNum; k++)
            {
                string[] mName = new string[0];
                double X_NumMin = 0;
                double X_NumMax = 0;
                double Y_NumMin = 0;
                double Y_NumMax = 0;
                for (int i = 1; i <= traitNum; i++)
                {
                    double x_NumMin = 0;
                    double x_NumMax = 0;
                    double y_NumMin = 0;
                    double y_NumMax = 0;
                    // Only the range outputs of this call are used; its points are not drawn.
                    GetData_R(methodData, i, k, "LOD", ref tName, ref mName, ref x_NumMin, ref x_NumMax, ref y_NumMin, ref y_NumMax);
                    if (X_NumMin > x_NumMin)
                    {
                        X_NumMin = x_NumMin;
                    }
                    if (X_NumMax < x_NumMax)
                    {
                        X_NumMax = x_NumMax;
                    }
                    if (Y_NumMin > y_NumMin)
                    {
                        Y_NumMin = y_NumMin;
                    }
                    if (Y_NumMax < y_NumMax)
                    {
                        Y_NumMax = y_NumMax;
                    }
                }
                if (YMin > Y_NumMin)
                {
                    YMin = Y_NumMin;
                }
                if (YMax < Y_NumMax)
                {
                    YMax = Y_NumMax;
                }
            }

            // Unpadded, so the LOD frame fits the largest LOD across all chromosomes exactly.
            double YNumMin0 = YMin;
            double YNumMax0 = YMax;

            // After this swap, XNumMin and XNumMax hold the LOD range across all chromosomes.
            // YNumMin0 and YNumMax0 hold the negated position range of this chromosome.
            ChangeXY(ref XNumMin, ref XNumMax, ref YNumMin0, ref YNumMax0);

            // The frame is a top line along the chromosome start and a vertical line down the LOD
            // zero side at XNumMin.
            PointPairList frameUpLeft = new PointPairList();
            frameUpLeft.Add(XNumMin, YNumMax0);
            // The top frame line extends one thirtieth of the LOD width past the profile.
            frameUpLeft.Add(XNumMax + (XNumMax - XNumMin) / 30, YNumMax0);
            LineItem frameUpLeft0 = paneLinkageMap_LOD.AddCurve(null, frameUpLeft, Color.Black, SymbolType.None);
            CreateLineItemLinkageMap(ref frameUpLeft0);

            // The vertical frame line spans the whole chromosome from YNumMax0 down to YNumMin0.
            PointPairList frameDownLeft = new PointPairList();
            frameDownLeft.Add(XNumMin, YNumMax0);
            frameDownLeft.Add(XNumMin, YNumMin0);
            LineItem frameDownLeft0 = paneLinkageMap_LOD.AddCurve(null, frameDownLeft, Color.Black, SymbolType.None);
            CreateLineItemLinkageMap(ref frameDownLeft0);

            // The header and tick offsets are fractions of the chromosome length, so they grow
            // with the map.
            TextObj lod = new TextObj("LOD Score", (XNumMin + XNumMax) / 2, YNumMax0 + (length / 8), CoordType.AxisXYScale);
            CreateTextObjLinkageMap(ref lod);
            paneLinkageMap_LOD.GraphObjList.Add(lod);

            // GetScale picks a round tick step for the LOD axis. Example: a range of 7.3 gives a
            // step of 2, so lodScalesNum = 3 and ticks fall at 0, 2, 4 and 6 past XNumMin.
            double lodScales = GetScale(YMax - YMin);
            int lodScalesNum = Convert.ToInt32(Math.Floor((YMax - YMin) / lodScales));
            for (int k = 0; k <= lodScalesNum; k++)
            {
                double lods = XNumMin + lodScales * k;

                PointPairList lodScale = new PointPairList();
                lodScale.Add(lods, YNumMax0);
                // Tick marks rise one eightieth of length above the top frame, and their labels
                // sit one twentieth above it.
                lodScale.Add(lods, YNumMax0 + (length / 80));
                LineItem lodScale0 = paneLinkageMap_LOD.AddCurve(null, lodScale, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref lodScale0);

                TextObj scaleText = new TextObj(lods.ToString(), lods, YNumMax0 + (length / 20), CoordType.AxisXYScale);
                CreateTextObjLinkageMap(ref scaleText);
                // Tick labels are two points smaller than the header text.
                scaleText.FontSpec.Size = scaleText.FontSpec.Size - 2;
                paneLinkageMap_LOD.GraphObjList.Add(scaleText);
            }

            // The map occupies one LOD-width strip immediately left of the profile. The axis
            // starts two widths to the left to leave room for its labels. Example: LOD 0..8 puts
            // the map in -8..0, with the axis running from -16 to 8.8.
            MyPaneAddLinkageMap(ref paneLinkageMap_LOD, chromosomeID, XNumMin * 2 - XNumMax, XNumMin, YNumMin0, YNumMax0, true);
            paneLinkageMap_LOD.XAxis.Scale.Min = XNumMin * 2 - 2 * XNumMax;
            paneLinkageMap_LOD.XAxis.Scale.Max = XNumMax + (XNumMax - XNumMin) / 10;
            // Vertical padding is one tenth of length below and one fifth above, leaving room for
            // the header at one eighth above.
            paneLinkageMap_LOD.YAxis.Scale.Min = YNumMin0 - length / 10;
            paneLinkageMap_LOD.YAxis.Scale.Max = YNumMax0 + length / 5;

            // For short chromosomes, the vertical padding comes from the LOD width instead, so the
            // header text and ticks still have room.
            if (length <= 5)
            {
                paneLinkageMap_LOD.YAxis.Scale.Min = YNumMin0 - (XNumMax - XNumMin) / 5;
                paneLinkageMap_LOD.YAxis.Scale.Max = YNumMax0 + (XNumMax - XNumMin) / 5;
            }

            return paneLinkageMap_LOD;
        }

        /// <summary>
        /// 生成QTL图形(Point)(GraphPane)
        /// </summary>
        private GraphPane GetMyPane_LinkageMap_QTL(int methodData, int chromosomeID, ref string cName)
        {
            // Builds one pane with the vertical linkage map on the left and the trait's QTL
            // symbols in columns to its right.
            GraphPane paneLinkageMap_Q = new GraphPane();

            cName = figures2D.linkage[chromosomeID - 1].ChrName;
            int markerNum = figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
            List<string> markerNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
            List<double> markerPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
            double length = figures2D.linkage[chromosomeID - 1].GetLength();
            double startPos = figures2D.linkage[chromosomeID - 1].StartPos0();

            // The map fills X -10..0. QTL columns are placed to the right of zero.
            double XaxisMin = 0;
            double XaxisMax = 10;
            // The map is drawn from Y = 0 downward to -length, matching the negated positions used
            // for QTL.
            double YaxisMin = -length;
            double YaxisMax = 0;
            double XNumMin = -XaxisMax;
            double XNumMax = XaxisMin;
            double YNumMin = YaxisMin;
            double YNumMax = YaxisMax;

            // Here X0 is 1, so the bar spans -5.2 to -4.8, and the marker names start just right
            // of -3.4.
            MyPaneAddLinkageMap(ref paneLinkageMap_Q, chromosomeID, XNumMin, XNumMax, YNumMin, YNumMax, false);

            // The QTL columns are one thirtieth of the 10-unit X range apart.
            double kCeil = (XNumMax - XNumMin) / 30;
            // kCount starts at 1, so the first trait with QTL sits at X = 1/3 and the second at X
            // = 2/3.
            int kCount = 1;
            // One unit of label spacing is used when the chromosome length is zero.
            double kUnit = (XNumMax - XNumMin) / 10;
            if (length != 0)
            {
                // kUnit matches length1 in MyPaneAddLinkageMap, so QTL rows use the same label
                // spacing as the marker names. Example: length 30 with 3 markers gives 15 per
                // slot.
                kUnit = length / (markerNum - 1);
            }

            // traitID 0 places QTL of every trait, or of the ticked traits, in separate columns.
            // Otherwise only the current trait is placed.
            if (traitID == 0)
            {
                // i is 0-based here, so the trait ID passed on is i + 1.
                for (int i = 0; i < traitNum; i++)
                {
                    if (IsAnyChecked(TS_traitNames))
                    {
                        if (TS_traitNames[i] == true)
                        {
                            string tName = string.Empty;
                            // Only the "LOD" column of dataQ is read, for this chromosome.
                            PointPairList listQ = GetData_Q(methodData, i + 1, chromosomeID, "LOD", ref tName);
                            if (listQ == null || listQ.Count == 0)
                            {
                                continue;
                            }
                            if (listQ.Count > 0)
                            {
                                PointPairList listQ1 = new PointPairList();
                                for (int k = 0; k < listQ.Count; k++)
                                {
                                    #region
                                    double kX = listQ[k].X;
                                    // The source tag is carried over to the placed point.
                                    string Tag = Convert.ToString(listQ[k].Tag);
                                    // Finds the marker interval that holds the QTL: cNum ends as
                                    // the count of markers at or before kX. It is clamped to
                                    // markerNum - 1 so that markerPos[cNum] exists even when the
                                    // QTL lies at or past the last marker. This needs at least two
                                    // markers on the chromosome.
                                    int cNum = 1;
                                    for (int j = 0; j < markerNum; j++)
                                    {
                                        if (kX >= markerPos[j])
                                        {
                                            cNum = j + 1;
                                        }
                                    }
                                    if (cNum == markerNum)
                                    {
                                        cNum--;
                                    }

                                    // Positions are negated because the map is drawn downward from
                                    // Y = 0. With markers at 0, 10 and 30 and kUnit = 15, a QTL at
                                    // 20 gives m1x = -10, m2x = -30 and mx = -20. That yields ky =
                                    // -15 - 15 * 10 / 20 = -22.5, halfway between the second and
                                    // third label slots.
                                    double mx = -kX;
                                    double m1x = -markerPos[cNum - 1];
                                    double m2x = -markerPos[cNum];
                                    double m1y = -kUnit * (cNum - 1);
                                    double m2y = -kUnit * cNum;

                                    // Each trait's QTL are placed in their own column right of the
                                    // map. Columns are kCeil apart, and kCount moves one column
                                    // per trait that has QTL.
                                    double kx = XaxisMin + kCount * kCeil;
                                    double ky = 0;
                                    if (mx == m1x)
                                    {
                                        ky = m1y;
                                    }
                                    else if (mx == m2x)
                                    {
                                        ky = m2y;
                                    }
                                    else if (mx < m1x && mx > m2x)
                                    {
                                        ky = m1y - (kUnit * (m1x - mx) / (m1x - m2x));
                                    }

                                    // ky is in label-slot space (kUnit per marker), not in map
                                    // distance. The point therefore lines up with the evenly
                                    // spaced marker labels. A QTL outside every marker interval
                                    // stays at ky = 0.
                                    PointPair point = new PointPair(kx, ky, Tag);
                                    listQ1.Add(point);
                                    #endregion
                                }

                                // The points are drawn as symbols only. CreatePointLinkageMapQTL
                                // picks the symbol and colour from the trait number.
                                LineItem curve0 = paneLinkageMap_Q.AddCurve("QTL", listQ1, Color.Black);
                                CreatePointLinkageMapQTL(ref curve0, i + 1);
                                // kCount only advances for traits that produced points, so traits
                                // without QTL leave no empty column.
                                kCount += 1;
                            }
                        }
                    }
                    else
                    {
                        string tName = string.Empty;
                        // Same placement as the ticked branch, for every trait.
                        PointPairList listQ = GetData_Q(methodData, i + 1, chromosomeID, "LOD", ref tName);
                        if (listQ == null || listQ.Count == 0)
                        {
                            continue;
                        }
                        if (listQ.Count > 0)
                        {
                            PointPairList listQ1 = new PointPairList();
                            for (int k = 0; k < listQ.Count; k++)
                            {
                                #region
                                double kX = listQ[k].X;
                                string Tag = Convert.ToString(listQ[k].Tag);
                                // Same interval search and clamping as in the ticked-trait branch
                                // above.
                                int cNum = 1;
                                for (int j = 0; j < markerNum; j++)
                                {
                                    if (kX >= markerPos[j])
                                    {
                                        cNum = j + 1;
                                    }
                                }
                                if (cNum == markerNum)
                                {
                                    cNum--;
                                }

                                double mx = -kX;
                                double m1x = -markerPos[cNum - 1];
                                double m2x = -markerPos[cNum];
                                double m1y = -kUnit * (cNum - 1);
                                double m2y = -kUnit * cNum;

                                double kx = XaxisMin + kCount * kCeil;
                                double ky = 0;
                                if (mx == m1x)
                                {
                                    ky = m1y;
                                }
                                else if (mx == m2x)
                                {
                                    ky = m2y;
                                }
                                else if (mx < m1x && mx > m2x)
                                {
                                    ky = m1y - (kUnit * (m1x - mx) / (m1x - m2x));
                                }

                                PointPair point = new PointPair(kx, ky, Tag);
                                listQ1.Add(point);
                                #endregion
                            }

                            LineItem curve0 = paneLinkageMap_Q.AddCurve("QTL", listQ1, Color.Black);
                            CreatePointLinkageMapQTL(ref curve0, i + 1);
                            kCount += 1;
                        }
                    }
                }
            }
            else
            {
                string tName = string.Empty;
                // Single trait: its QTL go in the first column.
                PointPairList listQ = GetData_Q(methodData, traitID, chromosomeID, "LOD", ref tName);
                if (listQ == null || listQ.Count == 0)
                {
                    return paneLinkageMap_Q;
                }
                if (listQ.Count > 0)
                {
                    PointPairList listQ1 = new PointPairList();
                    for (int k = 0; k < listQ.Count; k++)
                    {
                        #region
                        double kX = listQ[k].X;
                        string Tag = Convert.ToString(listQ[k].Tag);
                        // Same interval search and clamping as in the all-traits branch above.
                        int cNum = 1;
                        for (int j = 0; j < markerNum; j++)
                        {
                            if (kX >= markerPos[j])
                            {
                                cNum = j + 1;
                            }
                        }
                        if (cNum == markerNum)
                        {
                            cNum--;
                        }

                        double mx = -kX;
                        double m1x = -markerPos[cNum - 1];
                        double m2x = -markerPos[cNum];
                        double m1y = -kUnit * (cNum - 1);
                        double m2y = -kUnit * cNum;

                        double kx = XaxisMin + kCount * kCeil;
                        double ky = 0;
                        if (mx == m1x)
                        {
                            ky = m1y;
                        }
                        else if (mx == m2x)
                        {
                            ky = m2y;
                        }
                        else if (mx < m1x && mx > m2x)
                        {
                            ky = m1y - (kUnit * (m1x - mx) / (m1x - m2x));
                        }

                        PointPair point = new PointPair(kx, ky, Tag);
                        listQ1.Add(point);
                        #endregion
                    }

                    LineItem curve0 = paneLinkageMap_Q.AddCurve("QTL", listQ1, Color.Black);
                    CreatePointLinkageMapQTL(ref curve0, traitID);
                    // Advanced so the X axis extends past this column.
                    kCount += 1;
                }
            }

            paneLinkageMap_Q.XAxis.Scale.Min = XNumMin;
            // The X axis ends one tenth of the range past the last QTL column used.
            paneLinkageMap_Q.XAxis.Scale.Max = (XaxisMin + kCount * kCeil) + (XNumMax - XNumMin) / 10;
            // With zero length no Y scale is set here, and the range comes from ZedGraph's
            // automatic scaling in AxisChange.
            if (length != 0)
            {
                paneLinkageMap_Q.YAxis.Scale.Min = YNumMin - length / 10;
                paneLinkageMap_Q.YAxis.Scale.Max = YNumMax + length / 5;
            }

            return paneLinkageMap_Q;
        }

        //-------------------------------
        // 作图数据
        //-------------------------------

        /// <summary>
        /// 给作图框添加标记位置坐标
        /// </summary>
        /// <param name="myPane"></param>
        private void MyPaneAddMarkers(ref GraphPane myPane, int chromosomeID)
        {
            // Adds a red marker symbol at y = 0 for each marker. For a single chromosome it also
            // adds upright name labels and adjusts the axis.
            if (chromosomeID == 0)
            {
                // Whole genome: markers are laid along the concatenated axis, and no name labels
                // are added.
                PointPairList mPoints = new PointPairList();
                double sumLength = 0;
                for (int i = 0; i < figures2D.linkage.Count; i++)
                {
                    string chrName = figures2D.linkage[i].ChrName;
                    List<double> mPos = figures2D.linkage[i].GetMarkerPos();
                    List<string> mName = figures2D.linkage[i].MarkerNames;
                    double chrLength = figures2D.linkage[i].GetLength();
                    double startPos = figures2D.linkage[i].StartPos0();

                    for (int j = 0; j < mPos.Count; j++)
                    {
                        // Whole-genome X places chromosomes end to end. This must match the
                        // concatenation in GetData_R and the dividers in MyPaneAddChromosome.
                        // Example: chromosome 1 of length 120 puts a chromosome 2 marker at 15
                        // (startPos 0) at x = 135.
                        double x = mPos[j] - startPos + sumLength;
                        double y = 0;
                        // Tags read chromosome, colon, marker and raw position in parentheses.
                        string tag = chrName + ":" + mName[j] + "(" + mPos[j] + ")";
                        mPoints.Add(x, y, tag);
                    }
                    // Each chromosome advances the offset by its full length, not its last marker,
                    // matching GetData_R.
                    sumLength = chrLength + sumLength;
                }
                // The series is named, so it appears in the legend when the legend is on.
                LineItem markerPos = myPane.AddCurve("Markers' Position", mPoints, Color.Red);
                CreatPoint(ref markerPos);
            }
            else
            {
                // Single chromosome: chromosomeID is 1-based and shifted to a list index here.
                int chromosomeID1 = chromosomeID - 1;
                PointPairList mPoints = new PointPairList();
                string chrName = figures2D.linkage[chromosomeID1].ChrName;
                List<double> mPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
                List<string> mName = figures2D.linkage[chromosomeID1].MarkerNames;
                double chrLength = figures2D.linkage[chromosomeID1].GetLength();
                double startPos = figures2D.linkage[chromosomeID1].StartPos0();
                for (int j = 0; j < mPos.Count; j++)
                {
                    // The shift by startPos matches the single-chromosome X used by GetData_R for
                    // methods 2 and 3.
                    double x = mPos[j] - startPos;
                    double y = 0;
                    string tag = chrName + ":" + mName[j] + "(" + mPos[j] + ")";
                    mPoints.Add(x, y, tag);
                }
                LineItem markerPos = myPane.AddCurve("Markers' Position", mPoints, Color.Red);
                CreatPoint(ref markerPos);

                if (isShowMarkName)
                {
                    // Label offsets are a sixty-fifth of the current Y span, so the Y scale must
                    // already be set.
                    double length1 = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 65;
                    int tagNum = 0;
                    for (int k = 0; k < mPos.Count; k++)
                    {
                        // Names hang just below y = 0 at each marker's X, rotated upright by
                        // CreateTextObj.
                        TextObj tag = new TextObj(mName[k], mPoints[k].X, -(length1), CoordType.AxisXYScale, AlignH.Right, AlignV.Center);
                        CreateTextObj(ref tag);
                        myPane.GraphObjList.Add(tag);
                        if (tagNum < chrName.Length)
                        {
                            tagNum = chrName.Length;
                        }
                    }
                    // Extends the Y minimum so the vertical names below the axis stay inside the
                    // chart.
                    myPane.YAxis.Scale.Min = myPane.YAxis.Scale.Min - length1 * (tagNum + 2);
                    // The marker names take the place of the numeric X labels while they are
                    // shown.
                    myPane.XAxis.Scale.IsVisible = false;
                }
                else
                {
                    myPane.XAxis.Scale.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// 给作图框添加染色体  
        /// </summary>
        /// <param name="myPane"></param>
        private void MyPaneAddChromosome(ref GraphPane myPane)
        {
            PointPairList block = new PointPairList();
            // Offsets accumulate chromosome lengths in linkage order, as in MyPaneAddMarkers.
            double sumLength = 0;
            for (int i = 0; i < figures2D.linkage.Count; i++)
            {
                // Dividers are drawn only between chromosomes, not before the first one. They span
                // the Y scale as it is when this runs.
                if (i >= 1)
                {
                    PointPair frameUp = new PointPair(sumLength, myPane.YAxis.Scale.Min);
                    PointPair frameDown = new PointPair(sumLength, myPane.YAxis.Scale.Max);
                    PointPairList framePoint = new PointPairList();
                    framePoint.Add(frameUp);
                    framePoint.Add(frameDown);
                    LineItem line = myPane.AddCurve(null, framePoint, Color.Black, SymbolType.None);
                    CreateLineChromosome(ref line);
                }
                // Offsets use GetLength, matching MyPaneAddMarkers and GetData_R.
                sumLength += figures2D.linkage[i].GetLength();
            }
            if (isShowChromosome)
            {
                double blockShow = myPane.YAxis.Scale.Max - (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 30;
                double begin = 0;
                for (int k = 0; k < figures2D.linkage.Count; k++)
                {
                    // Each name is centred on its chromosome's span along the concatenated axis,
                    // one thirtieth of the Y span below the top.
                    double mid = (begin + begin + figures2D.linkage[k].GetLength()) / 2;
                    TextObj chrName = new TextObj(figures2D.linkage[k].ChrName, mid, blockShow, CoordType.AxisXYScale);
                    chrName.FontSpec.FontColor = Color.Black;
                    chrName.FontSpec.Border.IsVisible = false;
                    chrName.FontSpec.Fill.IsVisible = false;
                    // Chromosome names are 10 point black text without box or fill.
                    chrName.FontSpec.Size = 10;
                    myPane.GraphObjList.Add(chrName);
                    begin += figures2D.linkage[k].GetLength();
                }
            }
        }

        /// <summary>
        /// 给作图框添加LOD线  
        /// </summary>
        /// <param name="myPane"></param>
        private void MyPaneAddLODlines(ref GraphPane myPane, int Tid, int TNum)
        {
            // The threshold is drawn only when the Lod button is on and figures2D.isThreshold is
            // false. It spans the X scale as set at call time.
            if (isShowLodLine == true && figures2D.isThreshold == false)
            {
                // A two-point horizontal line at figures2D.threshold across the whole X scale.
                PointPairList line = new PointPairList();
                line.Add(myPane.XAxis.Scale.Min, figures2D.threshold);
                line.Add(myPane.XAxis.Scale.Max, figures2D.threshold);
                // The legend text carries the threshold value.
                LineItem curve = myPane.AddCurve("Threshold:" + figures2D.threshold.ToString(), line, GetColor(0), SymbolType.None);
                CreateLineLOD(ref curve, Tid, TNum);
            }
        }

        /// <summary>
        /// 连锁图谱数据
        /// </summary>
        /// <param name="myPane"></param>
        private void MyPaneAddLinkageMap(ref GraphPane myPane, int chromosomeID, double XNumMin, double XNumMax, double YNumMin, double YNumMax, bool isLOD)
        {
            // Draws the chromosome bar with rounded caps, a crossbar per marker, and connectors to
            // evenly spaced labels, with positions on the left and names on the right.
            string cName = figures2D.linkage[chromosomeID - 1].ChrName;
            int markerNum = figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
            List<string> markerNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
            List<double> markerPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
            double length = figures2D.linkage[chromosomeID - 1].GetLength();
            // startPos shifts marker positions so the chromosome start sits at YMax.
            double startPos = figures2D.linkage[chromosomeID - 1].StartPos0();

            // This fallback spacing is used only when length is not positive.
            double length1 = (XNumMax - XNumMin) / 10;
            if (length > 0)
            {
                // Labels are spaced evenly so the last one lines up with the bar's far end. Close
                // markers then do not overlap. Example: length 100 with 11 markers gives one label
                // every 10 units. With zero or negative length, length becomes 1 and the spacing
                // stays one tenth of the X range.
                length1 = length / (markerNum - 1);
            }
            else
            {
                length = 1;
            }

            double XCeil = (XNumMax - XNumMin);
            double X0 = XCeil / 10;
            // Example: a range of -8..0 with isLOD gives X0 = 1.6 and a bar from -8.32 to -7.68.
            if (isLOD)
            {
                X0 = XCeil / 5;
            }
            double XCeil_L = 0;
            double XCeil_R = 0;
            // The bar is placed 5 * X0 from zero, on whichever side the X range lies, and is 0.4 *
            // X0 wide. Example: with XNumMin = -5 and XNumMax = 0, X0 = 0.5, which gives a left
            // edge of -2.6 and a right edge of -2.4.
            if ((XNumMax + XNumMin) / 2 > 0)
            {
                XCeil_L = 4.8 * X0;
                XCeil_R = 5.2 * X0;
            }
            else
            {
                XCeil_L = -5.2 * X0;
                XCeil_R = -4.8 * X0;
            }

            // YMax is the top of the bar, where shifted position 0 is drawn. Positions grow
            // downward toward YMin.
            double YMin = YNumMin;
            double YMax = YNumMax;

            // Cap height is one thirtieth of the chromosome length.
            double YXscale = length / 30;
            // For maps of length 1 or less, the cap height follows the X range instead, so the
            // ends stay visible.
            if (length <= 1)
            {
                YXscale = 0.08 * X0;
            }

            // scale splits the bar width into 20 steps for the cap outline. scale1 is one
            // hundredth of the cap height.
            double scale = (XCeil_R - XCeil_L) / 20;
            double scale1 = YXscale / 100;

            // -----------------
            // 外框
            // -----------------

            PointPairList frameLay = new PointPairList();
            // The outline runs down the left edge, round the bottom cap, up the right edge and
            // round the top cap back to the start.
            frameLay.Add(XCeil_L, YMax, cName);
            frameLay.Add(XCeil_L, YMin, cName);
            // The caps at each end follow 100 - (10 - k)^2 hundredths of YXscale (19, 36, 51, …
            // 99, then 100 at the centre), so the chromosome bar has rounded ends. Example: with
            // YXscale = 3, the point at k = 5 sits 0.75 below YMin.
            frameLay.Add(XCeil_L + scale * 1, YMin - scale1 * 19, cName);
            frameLay.Add(XCeil_L + scale * 2, YMin - scale1 * 36, cName);
            frameLay.Add(XCeil_L + scale * 3, YMin - scale1 * 51, cName);
            frameLay.Add(XCeil_L + scale * 4, YMin - scale1 * 64, cName);
            frameLay.Add(XCeil_L + scale * 5, YMin - scale1 * 75, cName);
            frameLay.Add(XCeil_L + scale * 6, YMin - scale1 * 84, cName);
            frameLay.Add(XCeil_L + scale * 7, YMin - scale1 * 91, cName);
            frameLay.Add(XCeil_L + scale * 8, YMin - scale1 * 96, cName);
            frameLay.Add(XCeil_L + scale * 9, YMin - scale1 * 99, cName);
            // The cap's lowest point is a full YXscale below YMin at the bar centre.
            frameLay.Add((XCeil_L + XCeil_R) / 2, YMin - YXscale, cName);
            frameLay.Add(XCeil_L + scale * 11, YMin - scale1 * 99, cName);
            frameLay.Add(XCeil_L + scale * 12, YMin - scale1 * 96, cName);
            frameLay.Add(XCeil_L + scale * 13, YMin - scale1 * 91, cName);
            frameLay.Add(XCeil_L + scale * 14, YMin - scale1 * 84, cName);
            frameLay.Add(XCeil_L + scale * 15, YMin - scale1 * 75, cName);
            frameLay.Add(XCeil_L + scale * 16, YMin - scale1 * 64, cName);
            frameLay.Add(XCeil_L + scale * 17, YMin - scale1 * 51, cName);
            frameLay.Add(XCeil_L + scale * 18, YMin - scale1 * 36, cName);
            frameLay.Add(XCeil_L + scale * 19, YMin - scale1 * 19, cName);
            frameLay.Add(XCeil_R, YMin, cName);
            frameLay.Add(XCeil_R, YMax, cName);
            frameLay.Add(XCeil_L + scale * 19, YMax + scale1 * 19, cName);
            frameLay.Add(XCeil_L + scale * 18, YMax + scale1 * 36, cName);
            frameLay.Add(XCeil_L + scale * 17, YMax + scale1 * 51, cName);
            frameLay.Add(XCeil_L + scale * 16, YMax + scale1 * 64, cName);
            frameLay.Add(XCeil_L + scale * 15, YMax + scale1 * 75, cName);
            frameLay.Add(XCeil_L + scale * 14, YMax + scale1 * 84, cName);
            frameLay.Add(XCeil_L + scale * 13, YMax + scale1 * 91, cName);
            frameLay.Add(XCeil_L + scale * 12, YMax + scale1 * 96, cName);
            frameLay.Add(XCeil_L + scale * 11, YMax + scale1 * 99, cName);
            frameLay.Add((XCeil_L + XCeil_R) / 2, YMax + YXscale, cName);
            frameLay.Add(XCeil_L + scale * 9, YMax + scale1 * 99, cName);
            frameLay.Add(XCeil_L + scale * 8, YMax + scale1 * 96, cName);
            frameLay.Add(XCeil_L + scale * 7, YMax + scale1 * 91, cName);
            frameLay.Add(XCeil_L + scale * 6, YMax + scale1 * 84, cName);
            frameLay.Add(XCeil_L + scale * 5, YMax + scale1 * 75, cName);
            frameLay.Add(XCeil_L + scale * 4, YMax + scale1 * 64, cName);
            frameLay.Add(XCeil_L + scale * 3, YMax + scale1 * 51, cName);
            frameLay.Add(XCeil_L + scale * 2, YMax + scale1 * 36, cName);
            frameLay.Add(XCeil_L + scale * 1, YMax + scale1 * 19, cName);
            // This last point closes the outline and carries no tag.
            frameLay.Add(XCeil_L, YMax);
            LineItem frameLay0 = myPane.AddCurve(null, frameLay, Color.Black, SymbolType.None);
            CreateLineItemLinkageMap(ref frameLay0);

            // 内框
            for (int k = 0; k < markerNum; k++)
            {
                // Each marker gets a crossbar across the bar at its shifted position.
                PointPairList frameIn = new PointPairList();
                double markerPos0 = markerPos[k] - startPos;
                string marker = markerNames[k];
                // Crossbars sit at YMax minus the shifted position, which in the LOD view equals
                // the -X that ChangePoint gives the profile, so peaks line up with markers.
                frameIn.Add(XCeil_L, YMax - markerPos0, marker + ":" + markerPos0);
                frameIn.Add(XCeil_R, YMax - markerPos0, marker + ":" + markerPos0);
                LineItem frameIn0 = myPane.AddCurve(null, frameIn, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref frameIn0);

            }

            // 位点线
            for (int k = 0; k < markerNum; k++)
            {
                #region
                double markerPos0 = markerPos[k] - startPos;
                string marker = markerNames[k];

                // 左边
                PointPairList xl = new PointPairList();
                // Each connector runs from the marker's true position on the bar to its evenly
                // spaced label slot at length1 * k.
                xl.Add(XCeil_L, YMax - markerPos0, marker + ":" + markerPos0);
                // A connector is a short stub off the bar, a slanted run to the label slot, and a
                // short stub at the label.
                xl.Add(XCeil_L - 0.2 * X0, YMax - markerPos0, marker + ":" + markerPos0);
                xl.Add(XCeil_L - 1.4 * X0 + 0.2 * X0, YMax - length1 * k, marker + ":" + markerPos0);
                xl.Add(XCeil_L - 1.4 * X0, YMax - length1 * k, marker + ":" + markerPos0);
                LineItem xl0 = myPane.AddCurve(null, xl, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref xl0);

                double xLine = GetTextSize(Convert.ToString(markerPos0)) / 2;
                // The left label shows the raw marker position. The connector uses the position
                // shifted by startPos.
                TextObj xText = new TextObj(Convert.ToString(markerPos[k]), XCeil_L - 1.4 * X0 - X0 * 0.2, YMax - length1 * k, CoordType.AxisXYScale, AlignH.Right, AlignV.Center);
                CreateTextObjLinkageMap(ref xText);
                myPane.GraphObjList.Add(xText);

                // 右边
                PointPairList xr = new PointPairList();
                xr.Add(XCeil_R, YMax - markerPos0, marker + ":" + markerPos0);
                // The right connector mirrors the left one.
                xr.Add(XCeil_R + 0.2 * X0, YMax - markerPos0, marker + ":" + markerPos0);
                xr.Add(XCeil_R + 1.4 * X0 - 0.2 * X0, YMax - length1 * k, marker + ":" + markerPos0);
                xr.Add(XCeil_R + 1.4 * X0, YMax - length1 * k, marker + ":" + markerPos0);
                LineItem xr0 = myPane.AddCurve(null, xr, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref xr0);

                double xrLine = GetTextSize(Convert.ToString(marker)) / 2;
                // Marker names are left-aligned just past the right connector.
                TextObj xrText = new TextObj(Convert.ToString(marker), XCeil_R + 1.4 * X0 + X0 * 0.2, YMax - length1 * k, CoordType.AxisXYScale, AlignH.Left, AlignV.Center);
                CreateTextObjLinkageMap(ref xrText);
                myPane.GraphObjList.Add(xrText);
                #endregion
            }
        }

        /// <summary>
        /// (点的坐标值,最小横坐标值,最大横坐标值,最小纵坐标值,最大纵坐标值,)
        /// </summary>
        private PointPairList GetData_R(int methodData, int TId, int CId, string dataType, ref string TName, ref string[] lableX, ref double XAxisMin, ref double XAxisMax, ref double YAxisMin, ref double YAxisMax)
        {
            // Returns points for one trait, chromosome and data type. The X and Y bounds and the
            // labels come back through the ref parameters.
            PointPairList list = new PointPairList();

            // Only data names found in dataTypes are read. Any other name returns null before the
            // table is touched.
            if (dataTypes.IndexOf(dataType) == -1)
            {
                return null;
            }

            // Methods 1 and 5 read marker-indexed rows using MarkerID and MarkerName. Methods 2
            // and 3 read position-indexed rows using Chromosome and Position.
            if (methodData == 1)
            {
                // TId is numeric, so the Select filter needs no quoting.
                string strWhere1 = "TraitID = " + Convert.ToString(TId);
                DataRow[] result = figures2D.dataR.Select(strWhere1);
                // A trait with no rows returns null, which callers treat as having no data.
                if (result.Length == 0)
                {
                    return null;
                }
                // The trait's rows are copied into a clone of the schema so the chromosome Select
                // below runs on this trait only. TName is taken from column 1 of the first row.
                DataTable dt = figures2D.dataR.Clone();
                TName = result[0].ItemArray[1].ToString();
                for (int i = 0; i < result.Length; i++)
                {
                    dt.Rows.Add(result[i].ItemArray);
                }

                // Column indexes are looked up by name on each call.
                int n0 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "MarkerID")
                    {
                        n0 = i;
                    }
                }
                int n1 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dataType == dt.Columns[i].ColumnName)
                    {
                        n1 = i;
                    }
                }
                int n2 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "MarkerName")
                    {
                        n2 = i;
                    }
                }
                // Method 1 needs the MarkerID, data and MarkerName columns. If any is missing, the
                // method returns null.
                if (n0 != -1 && n1 != -1 && n2 != -1)
                {
                    // Whole genome: every row of the trait is used, with MarkerID as X and labels
                    // for all markers.
                    if (CId == 0)
                    {
                        #region
                        int lNum = dt.Rows.Count;
                        lableX = new string[lNum];
                        // Both limits start at 0, so the reported Y range always includes zero.
                        double Y_min = 0;
                        double Y_max = 0;
                        for (int i = 0; i < lNum; i++)
                        {
                            double x = Convert.ToDouble(dt.Rows[i].ItemArray[n0]);
                            double y = Convert.ToDouble(dt.Rows[i].ItemArray[n1]);
                            // Tags show the marker name, the X value and the data value to four
                            // decimals.
                            string tag = Convert.ToString(dt.Rows[i].ItemArray[n2]) + "(" + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(dt.Rows[i].ItemArray[n2]);
                            list.Add(x, y, tag);
                            if (y < Y_min)
                            {
                                Y_min = y;
                            }
                            if (y > Y_max)
                            {
                                Y_max = y;
                            }
                        }
                        // The X bounds come from the first and last rows. This assumes the rows
                        // are ordered by MarkerID.
                        XAxisMin = Convert.ToDouble(dt.Rows[0].ItemArray[n0]);
                        XAxisMax = Convert.ToDouble(dt.Rows[lNum - 1].ItemArray[n0]);
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                    else
                    {
                        #region
                        // Rows are selected for one chromosome by its number in the Chromosome
                        // column.
                        string strWhere = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] result1 = dt.Select(strWhere);
                        // A chromosome with no rows for this trait returns null.
                        if (result1.Length == 0)
                        {
                            return null;
                        }
                        int lNum = result1.Length;
                        lableX = new string[lNum];
                        double Y_min = 0;
                        double Y_max = 0;
                        for (int i = 0; i < lNum; i++)
                        {
                            double x = Convert.ToDouble(result1[i].ItemArray[n0]);
                            double y = Convert.ToDouble(result1[i].ItemArray[n1]);
                            string tag = Convert.ToString(result1[i].ItemArray[n2]) + "(" + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(result1[i].ItemArray[n2]);
                            // Within one chromosome, X is the 1-based row index rather than
                            // MarkerID. Bars then fall on 1..n to match the text labels.
                            list.Add(Convert.ToDouble(i + 1), y, tag);
                            if (y < Y_min)
                            {
                                Y_min = y;
                            }
                            if (y > Y_max)
                            {
                                Y_max = y;
                            }
                        }
                        // The bounds report the index range 1..n.
                        XAxisMin = Convert.ToDouble(1);
                        XAxisMax = Convert.ToDouble(lNum);
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                }
                else
                {
                    return null;
                }
            }
            else if (methodData == 2)
            {
                // Method 2 reads the trait's rows into a cloned table, as method 1 does.
                string strWhere1 = "TraitID = " + Convert.ToString(TId);
                DataRow[] result = figures2D.dataR.Select(strWhere1);
                if (result.Length == 0)
                {
                    return null;
                }
                DataTable dt = figures2D.dataR.Clone();
                TName = result[0].ItemArray[1].ToString();
                for (int i = 0; i < result.Length; i++)
                {
                    dt.Rows.Add(result[i].ItemArray);
                }

                int n0 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Chromosome")
                    {
                        n0 = i;
                    }
                }
                int n1 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Position")
                    {
                        n1 = i;
                    }
                }
                int n2 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dataType == dt.Columns[i].ColumnName)
                    {
                        n2 = i;
                    }
                }
                // This reads Position from the trait's first two rows, so methods 2 and 3 need at
                // least two rows per trait and a Position column.
                double distance = Convert.ToDouble(result[1].ItemArray[n1]) - Convert.ToDouble(result[0].ItemArray[n1]);
                // For methods 2 and 3, missing columns return an empty list rather than null, and
                // lableX is left as passed in.
                if (n2 != -1 && n0 != -1 && n1 != -1)
                {
                    // Whole genome walks figures2D.linkage in order and selects rows by chromosome
                    // number, so rows whose Chromosome lies outside 1 to the chromosome count are
                    // not drawn.
                    if (CId == 0)
                    {
                        #region
                        double Y_min = 0;
                        double Y_max = 0;
                        int lNum = figures2D.linkage.Count;
                        // cLength accumulates chromosome lengths as the X offset for the next
                        // chromosome.
                        double cLength = 0;
                        for (int i = 0; i < lNum; i++)
                        {
                            string cName = figures2D.linkage[i].ChrName;
                            double length = figures2D.linkage[i].GetLength();
                            double startPos = figures2D.linkage[i].StartPos0();

                            // The Chromosome column is taken as a 1-based index into
                            // figures2D.linkage. Chromosomes are laid end to end in linkage order.
                            string strWhere = "Chromosome = " + Convert.ToString(i + 1);
                            DataRow[] results = dt.Select(strWhere);
                            for (int j = 0; j < results.Length; j++)
                            {
                                int cN = Convert.ToInt32(results[j].ItemArray[n0]);
                                double x = Convert.ToDouble(results[j].ItemArray[n1]);
                                double y = Convert.ToDouble(results[j].ItemArray[n2]);

                                // Example: with chromosome 1 of length 120, a chromosome 2 row at
                                // position 15 with startPos 0 gives X = 135.
                                double X = cLength + x - startPos;
                                double Y = y;

                                // Tags show the trait, the chromosome and the raw position.
                                string tag = TName + " " + cName + " (" + x.ToString() + "," + Y.ToString() + ")";
                                list.Add(X, Y, tag);
                                if (Y < Y_min)
                                {
                                    Y_min = Y;
                                }
                                if (Y > Y_max)
                                {
                                    Y_max = Y;
                                }
                            }
                            cLength = cLength + length;
                        }
                        // The X bounds span 0 to the sum of all chromosome lengths.
                        XAxisMin = 0;
                        XAxisMax = cLength;
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                    else
                    {
                        #region
                        double Y_min = 0;
                        double Y_max = 0;

                        string strWhere = "Chromosome = " + Convert.ToString(CId);
                        // An empty selection gives an empty list rather than null, unlike methods
                        // 1 and 5.
                        DataRow[] results = dt.Select(strWhere);

                        string cName = figures2D.linkage[CId - 1].ChrName;
                        double cLength = figures2D.linkage[CId - 1].GetLength();
                        double startPos = figures2D.linkage[CId - 1].StartPos0();

                        for (int j = 0; j < results.Length; j++)
                        {
                            double x = Convert.ToDouble(results[j].ItemArray[n1]);
                            double y = Convert.ToDouble(results[j].ItemArray[n2]);

                            // Positions are shifted by startPos, so the chromosome starts at X = 0
                            // and XAxisMax is its length.
                            double X = x - startPos;
                            double Y = y;

                            string tag = TName + " " + cName + " (" + x.ToString() + "," + Y.ToString() + ")";
                            list.Add(X, Y, tag);
                            if (Y < Y_min)
                            {
                                Y_min = Y;
                            }
                            if (Y > Y_max)
                            {
                                Y_max = Y;
                            }
                        }
                        // The X bound is the chromosome length, not the last data position.
                        XAxisMin = 0;
                        XAxisMax = cLength;
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                }
            }
            else if (methodData == 3)
            {
                // Method 3 repeats the method 2 reading exactly.
                string strWhere1 = "TraitID = " + Convert.ToString(TId);
                DataRow[] result = figures2D.dataR.Select(strWhere1);
                if (result.Length == 0)
                {
                    return null;
                }
                DataTable dt = figures2D.dataR.Clone();
                TName = result[0].ItemArray[1].ToString();
                for (int i = 0; i < result.Length; i++)
                {
                    dt.Rows.Add(result[i].ItemArray);
                }

                int n0 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Chromosome")
                    {
                        n0 = i;
                    }
                }
                int n1 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Position")
                    {
                        n1 = i;
                    }
                }
                int n2 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dataType == dt.Columns[i].ColumnName)
                    {
                        n2 = i;
                    }
                }
                double distance = Convert.ToDouble(result[1].ItemArray[n1]) - Convert.ToDouble(result[0].ItemArray[n1]);
                // Same layout as method 2: end to end for the whole genome, shifted by startPos
                // for one chromosome.
                if (n2 != -1 && n0 != -1 && n1 != -1)
                {
                    if (CId == 0)
                    {
                        #region
                        double Y_min = 0;
                        double Y_max = 0;
                        int lNum = figures2D.linkage.Count;
                        double cLength = 0;
                        for (int i = 0; i < lNum; i++)
                        {
                            string cName = figures2D.linkage[i].ChrName;
                            double length = figures2D.linkage[i].GetLength();
                            double startPos = figures2D.linkage[i].StartPos0();

                            string strWhere = "Chromosome = " + Convert.ToString(i + 1);
                            DataRow[] results = dt.Select(strWhere);
                            for (int j = 0; j < results.Length; j++)
                            {
                                int cN = Convert.ToInt32(results[j].ItemArray[n0]);
                                double x = Convert.ToDouble(results[j].ItemArray[n1]);
                                double y = Convert.ToDouble(results[j].ItemArray[n2]);

                                double X = cLength + x - startPos;
                                double Y = y;

                                string tag = TName + " " + cName + " (" + x.ToString() + "," + Y.ToString() + ")";
                                list.Add(X, Y, tag);
                                if (Y < Y_min)
                                {
                                    Y_min = Y;
                                }
                                if (Y > Y_max)
                                {
                                    Y_max = Y;
                                }
                            }
                            cLength = cLength + length;
                        }
                        XAxisMin = 0;
                        XAxisMax = cLength;
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                    else
                    {
                        #region
                        double Y_min = 0;
                        double Y_max = 0;

                        string strWhere = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] results = dt.Select(strWhere);

                        string cName = figures2D.linkage[CId - 1].ChrName;
                        double cLength = figures2D.linkage[CId - 1].GetLength();
                        double startPos = figures2D.linkage[CId - 1].StartPos0();

                        for (int j = 0; j < results.Length; j++)
                        {
                            double x = Convert.ToDouble(results[j].ItemArray[n1]);
                            double y = Convert.ToDouble(results[j].ItemArray[n2]);

                            double X = x - startPos;
                            double Y = y;

                            string tag = TName + " " + cName + " (" + x.ToString() + "," + Y.ToString() + ")";
                            list.Add(X, Y, tag);
                            if (Y < Y_min)
                            {
                                Y_min = Y;
                            }
                            if (Y > Y_max)
                            {
                                Y_max = Y;
                            }
                        }
                        XAxisMin = 0;
                        XAxisMax = cLength;
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                }
            }
            else if (methodData == 5)
            {
                // Method 5 repeats the method 1 reading exactly.
                string strWhere1 = "TraitID = " + Convert.ToString(TId);
                DataRow[] result = figures2D.dataR.Select(strWhere1);
                if (result.Length == 0)
                {
                    return null;
                }
                DataTable dt = figures2D.dataR.Clone();
                TName = result[0].ItemArray[1].ToString();
                for (int i = 0; i < result.Length; i++)
                {
                    dt.Rows.Add(result[i].ItemArray);
                }

                int n0 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "MarkerID")
                    {
                        n0 = i;
                    }
                }
                int n1 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dataType == dt.Columns[i].ColumnName)
                    {
                        n1 = i;
                    }
                }
                int n2 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "MarkerName")
                    {
                        n2 = i;
                    }
                }
                // Same rules as method 1: missing columns return null, and single-chromosome X is
                // the 1-based row index.
                if (n0 != -1 && n1 != -1 && n2 != -1)
                {
                    // Whole genome uses every row of the trait, as in method 1.
                    if (CId == 0)
                    {
                        #region
                        int lNum = dt.Rows.Count;
                        lableX = new string[lNum];
                        double Y_min = 0;
                        double Y_max = 0;
                        for (int i = 0; i < lNum; i++)
                        {
                            double x = Convert.ToDouble(dt.Rows[i].ItemArray[n0]);
                            double y = Convert.ToDouble(dt.Rows[i].ItemArray[n1]);
                            string tag = Convert.ToString(dt.Rows[i].ItemArray[n2]) + "(" + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(dt.Rows[i].ItemArray[n2]);
                            list.Add(x, y, tag);
                            if (y < Y_min)
                            {
                                Y_min = y;
                            }
                            if (y > Y_max)
                            {
                                Y_max = y;
                            }
                        }
                        XAxisMin = Convert.ToDouble(dt.Rows[0].ItemArray[n0]);
                        XAxisMax = Convert.ToDouble(dt.Rows[lNum - 1].ItemArray[n0]);
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                    else
                    {
                        #region
                        string strWhere = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] result1 = dt.Select(strWhere);
                        if (result1.Length == 0)
                        {
                            return null;
                        }
                        int lNum = result1.Length;
                        lableX = new string[lNum];
                        double Y_min = 0;
                        double Y_max = 0;
                        for (int i = 0; i < lNum; i++)
                        {
                            double x = Convert.ToDouble(result1[i].ItemArray[n0]);
                            double y = Convert.ToDouble(result1[i].ItemArray[n1]);
                            string tag = Convert.ToString(result1[i].ItemArray[n2]) + "(" + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(result1[i].ItemArray[n2]);
                            list.Add(Convert.ToDouble(i + 1), y, tag);
                            if (y < Y_min)
                            {
                                Y_min = y;
                            }
                            if (y > Y_max)
                            {
                                Y_max = y;
                            }
                        }
                        XAxisMin = Convert.ToDouble(1);
                        XAxisMax = Convert.ToDouble(lNum);
                        YAxisMin = Y_min;
                        YAxisMax = Y_max;
                        #endregion
                    }
                }
                else
                {
                    return null;
                }
            }

            // Methods other than 1, 2, 3 and 5 reach here with an empty list and untouched bounds.
            return list;
        }

        /// <summary>
        /// (点的坐标值)
        /// </summary>
        private PointPairList GetData_Q(int methodData, int TId, int CId, string dataType, ref string TName)
        {
            // Reads QTL rows from dataQ for methods 2 and 3. Other methods return an empty list.
            PointPairList list = new PointPairList();
            if (methodData == 2)
            {
                // Rows are selected for the trait, as in GetData_R.
                string strWhere = "TraitID = " + Convert.ToString(TId);
                DataRow[] result = figures2D.dataQ.Select(strWhere);
                if (result.Length == 0)
                {
                    // A trait with no rows gives an empty list, not null.
                    return list;
                }
                // The trait name's column depends on mappingOrSimulation: column 1 when it is 1,
                // otherwise column 2.
                if (figures2D.mappingOrSimulation == 1)
                {
                    TName = result[0].ItemArray[1].ToString();
                }
                else
                {
                    TName = result[0].ItemArray[2].ToString();
                }
                // Copies the trait's rows so the chromosome Select runs on this trait only.
                DataTable dt = figures2D.dataQ.Clone();
                for (int i = 0; i < result.Length; i++)
                {
                    dt.Rows.Add(result[i].ItemArray);
                }

                int n0 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Chromosome")
                    {
                        n0 = i;
                    }
                }
                int n1 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Position")
                    {
                        n1 = i;
                    }
                }
                int n2 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dataType == dt.Columns[i].ColumnName)
                    {
                        n2 = i;
                    }
                }
                // Missing columns leave the list empty.
                if (n2 != -1 && n0 != -1 && n1 != -1)
                {
                    // Points are produced only for one chromosome. The whole genome (CId 0) gives
                    // an empty list.
                    if (CId != 0)
                    {
                        string strWhere1 = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] results = dt.Select(strWhere1);

                        string cName = figures2D.linkage[CId - 1].ChrName;
                        double cLength = figures2D.linkage[CId - 1].GetLength();
                        double startPos = figures2D.linkage[CId - 1].StartPos0();

                        for (int j = 0; j < results.Length; j++)
                        {
                            double x = Convert.ToDouble(results[j].ItemArray[n1]);
                            double y = Convert.ToDouble(results[j].ItemArray[n2]);

                            // X is the raw position, not shifted by startPos, because the QTL
                            // layout locates it against raw marker positions.
                            double X = x;
                            double Y = y;

                            // Tags give the trait name plus the raw position and value.
                            string tag = TName + "(" + x.ToString() + "," + Y.ToString() + ")";
                            list.Add(X, Y, tag);
                        }
                    }
                }
            }
            else if (methodData == 3)
            {
                // Method 3 repeats the method 2 reading.
                string strWhere = "TraitID = " + Convert.ToString(TId);
                DataRow[] result = figures2D.dataQ.Select(strWhere);
                if (result.Length == 0)
                {
                    return list;
                }
                if (figures2D.mappingOrSimulation == 1)
                {
                    TName = result[0].ItemArray[1].ToString();
                }
                else
                {
                    TName = result[0].ItemArray[2].ToString();
                }
                DataTable dt = figures2D.dataQ.Clone();
                for (int i = 0; i < result.Length; i++)
                {
                    dt.Rows.Add(result[i].ItemArray);
                }

                int n0 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Chromosome")
                    {
                        n0 = i;
                    }
                }
                int n1 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Position")
                    {
                        n1 = i;
                    }
                }
                int n2 = -1;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dataType == dt.Columns[i].ColumnName)
                    {
                        n2 = i;
                    }
                }
                if (n2 != -1 && n0 != -1 && n1 != -1)
                {
                    if (CId != 0)
                    {
                        string strWhere1 = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] results = dt.Select(strWhere1);

                        string cName = figures2D.linkage[CId - 1].ChrName;
                        double cLength = figures2D.linkage[CId - 1].GetLength();
                        double startPos = figures2D.linkage[CId - 1].StartPos0();

                        for (int j = 0; j < results.Length; j++)
                        {
                            double x = Convert.ToDouble(results[j].ItemArray[n1]);
                            double y = Convert.ToDouble(results[j].ItemArray[n2]);

                            double X = x;
                            double Y = y;

                            string tag = TName + "(" + x.ToString() + "," + Y.ToString() + ")";
                            list.Add(X, Y, tag);
                        }
                    }
                }
            }

            // Returns an empty list when no rows, columns or chromosome matched.
            return list;
        }

        /// <summary>
        /// 创建MasterPane
        /// </summary>
        private void CreateMasterPane(ref MasterPane myMaster)
        {
            // The master title is hidden for a grid of ticked chromosomes or ticked traits.
            if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
            {
                myMaster.Title.IsVisible = false;
            }
            else if(traitID == 0 && IsAnyChecked(TS_traitNames))    
            {
                myMaster.Title.IsVisible = false;
            }
            else
            {
                myMaster.Title.IsVisible = true;
            }

            // The master legend and border are always off. Each pane's own legend follows the L
            // button.
            myMaster.Legend.IsShowLegendSymbols = false;
            myMaster.Border.IsVisible = false;
            myMaster.Legend.IsVisible = false;

            // Same font family as the pane titles set in CreatePane.
            myMaster.Title.FontSpec.Family = "Times New Roman";
        }

        /// <summary>
        /// 创建GraphPane
        /// </summary>
        private void CreatePane(ref GraphPane myPane, int num)
        {
            // A lone pane (num 0) shows its title unless traits are ticked in all-traits mode.
            // Stacked or grid panes always hide it and the master title carries it.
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

            // The legend follows the L button on every redraw.
            if (toolStripButton_L.Checked == true)
            {
                myPane.Legend.IsVisible = true;
            }
            else
            {
                myPane.Legend.IsVisible = false;
            }

            if (isShowMarkName)
            {

                // A text X axis is used only for bar methods (1 and 5). Bars at 1..n then take the
                // marker names, rotated upright.
                if (method == 1 || method == 5)
                {
                    myPane.XAxis.Type = AxisType.Text;
                    myPane.XAxis.Scale.FontSpec.Angle = 90;
                    myPane.XAxis.Scale.FontSpec.Size = 10;
                }
            }
            else
            {
                // Turning names off forces a linear X axis, so bar panes fall back to numeric
                // positions.
                myPane.XAxis.Type = AxisType.Linear;
            }

            // The X and Y grid buttons switch major grid lines for every pane styled in this
            // redraw.
            if (toolStripButton_XG.Checked == true)
            {
                myPane.XAxis.MajorGrid.IsVisible = true;
            }
            else
            {
                myPane.XAxis.MajorGrid.IsVisible = false;
            }

            // The Y grid follows its own button.
            if (toolStripButton_YG.Checked == true)
            {
                myPane.YAxis.MajorGrid.IsVisible = true;
            }
            else
            {
                myPane.YAxis.MajorGrid.IsVisible = false;
            }

            // Line methods pin the X axis crossing rather than letting ZedGraph place it. The Y
            // axis is always pinned.
            if (method == 2 || method == 3)
            {
                myPane.XAxis.CrossAuto = false;
            }
            myPane.YAxis.CrossAuto = false;

            // 刻度线
            myPane.XAxis.MajorTic.IsOpposite = false;
            // Tick marks are drawn only on the axis side, not on the opposite edge.
            myPane.XAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            // Tick marks point outward, so they stay off the bars and curves.
            myPane.XAxis.MajorTic.IsInside = false;
            myPane.XAxis.MinorTic.IsInside = false;
            myPane.YAxis.MajorTic.IsInside = false;
            myPane.YAxis.MinorTic.IsInside = false;

            // 标题

            myPane.XAxis.Title.IsTitleAtCross = false;
            // Axis titles are placed at the chart edge rather than at the axis crossing point.
            myPane.YAxis.Title.IsTitleAtCross = false;

            // 边框

            myPane.Border.IsVisible = false;
            // Pane and chart borders are hidden. CreateGraph also hides the control-level borders.
            myPane.Chart.Border.IsVisible = false;

            // 字体

            myPane.Title.FontSpec.Family = "Times New Roman";
            // All titles and scale labels use Times New Roman.
            myPane.XAxis.Title.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Title.FontSpec.Family = "Times New Roman";
            myPane.XAxis.Scale.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Scale.FontSpec.Family = "Times New Roman";
        }

        /// <summary>
        /// 创建BatItem
        /// </summary>
        private void CreateBarItem(ref BarItem myBar, int id)
        {
            // Bars get a solid fill in their series colour.
            myBar.Bar.Fill.Type = FillType.Solid;
        }

        /// <summary>
        /// 创建LineItem
        /// </summary>
        private void CreateLineItem(ref LineItem myCurve, int i, int tNum)
        {
            // Line
            myCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
        }

        /// <summary>
        /// 创建染色体分割线 
        /// </summary>
        private void CreateLineChromosome(ref LineItem myCurve )
        {
            // Dividers are drawn in mid grey.
            myCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Custom;
            myCurve.Line.Color = System.Drawing.Color.FromArgb(125, 125, 125);
        }

        /// <summary>
        /// 创建LOD线 
        /// </summary>
        private void CreateLineLOD(ref LineItem myCurve, int Tid, int tNum)
        {
            // The threshold line is dashed and one pixel wide.
            myCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            myCurve.Line.Width = 1;
        }

        /// <summary>
        /// 创建点
        /// </summary>
        private void CreatPoint(ref LineItem myCurve)
        {
            // Markers show as symbols only, with no connecting line.
            myCurve.Line.IsVisible = false;
            myCurve.Symbol.Type = GetSymbolType("Point");
            myCurve.Symbol.IsAntiAlias = true;
            // Small diamonds on y = 0 mark marker positions.
            myCurve.Symbol.Size = 6;
            myCurve.Symbol.Fill = new Fill(Color.Red, Color.Blue);
            myCurve.Symbol.Fill.Type = FillType.GradientByZ;
        }

        /// <summary>
        /// 创建TextObj(字符串) 
        /// </summary>
        private void CreateTextObj(ref TextObj text)
        {
            // Marker-name labels are black, 10 point, bold and rotated 90 degrees, with no box.
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.FontColor = Color.Black;
            text.FontSpec.Fill.IsVisible = false;
            text.FontSpec.Size = 10;
            text.FontSpec.Angle = 90;
            text.FontSpec.IsBold = true;
            text.FontSpec.IsDropShadow = false;
            text.FontSpec.IsItalic = false;
            text.FontSpec.IsUnderline = false;
            text.FontSpec.Family = "Times New Roman";
        }

        /// <summary>
        /// 创建连锁图谱GraphPane
        /// </summary>
        private void CreatePaneLinkageMap(ref GraphPane myPane)
        {
            // 边框
            myPane.Chart.Border.IsVisible = false;

            // 刻度线
            myPane.XAxis.MajorTic.IsOpposite = false;
            myPane.XAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            // 坐标显现
            myPane.XAxis.IsVisible = false;
            // Map panes hide both axes. Everything visible is drawn as curves and text objects.
            myPane.YAxis.IsVisible = false;

            myPane.XAxis.MajorGrid.IsVisible = false;
            myPane.YAxis.MajorGrid.IsVisible = false;

            // 标题
            myPane.Title.IsVisible = true;

            // 图例
            myPane.Border.IsVisible = false;
            myPane.Legend.IsVisible = false;

            // The legend follows the L button.
            if (toolStripButton_L.Checked == true)
            {
                myPane.Legend.IsVisible = true;
            }
            else
            {
                myPane.Legend.IsVisible = false;
            }
        }

        /// <summary>
        /// 创建连锁图谱LineItem
        /// </summary>
        private void CreateLineItemLinkageMap(ref LineItem myCurve)
        {
            myCurve.Line.Width = 1.4F;
        }

        /// <summary>
        /// 创建连锁图谱TextObj(字符串)
        /// </summary>
        private void CreateTextObjLinkageMap(ref TextObj text)
        {
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.Fill.IsVisible = false;
            text.FontSpec.FontColor = Color.Black;
            // Text is 16 point bold; tick labels reduce this by two points.
            text.FontSpec.Size = 16;
            text.FontSpec.IsBold = true;
            text.FontSpec.IsDropShadow = false;
            text.FontSpec.IsItalic = false;
            text.FontSpec.Family = "Times New Roman";
        }

        /// <summary>
        /// 创建连锁图谱QTL
        /// </summary>
        private void CreatePointLinkageMapQTL(ref LineItem myCurve, int TID)
        {
            // Eleven symbols and eleven colours combine into the per-trait style.
            List<SymbolType> types = new List<SymbolType>();
            types.Add(SymbolType.Circle);
            types.Add(SymbolType.Default);
            types.Add(SymbolType.Diamond);
            types.Add(SymbolType.HDash);
            types.Add(SymbolType.XCross);
            types.Add(SymbolType.Plus);
            types.Add(SymbolType.Star);
            types.Add(SymbolType.Square);
            types.Add(SymbolType.Triangle);
            types.Add(SymbolType.TriangleDown);
            types.Add(SymbolType.VDash);

            List<Color> colors = new List<Color>();
            colors.Add(Color.Black);
            colors.Add(Color.Red);
            colors.Add(Color.Blue);
            colors.Add(Color.Green);
            colors.Add(Color.HotPink);
            colors.Add(Color.Orange);
            colors.Add(Color.Pink);
            colors.Add(Color.Salmon);
            colors.Add(Color.SkyBlue);
            colors.Add(Color.Yellow);
            colors.Add(Color.Violet);

            // QTL are shown as large solid symbols with no connecting line.
            myCurve.Line.IsVisible = false;
            myCurve.Symbol.IsAntiAlias = true;
            myCurve.Symbol.Size = 13;
            myCurve.Symbol.Fill.Type = FillType.Solid;
            myCurve.Symbol.Border.Width = 1;

            // Every 11 traits the symbol cycles once and the colour advances, giving 121 distinct
            // styles. Example: TID 13 gives symbol index 1 (Default) with Red.
            int typeId = (TID - 1) % 11;
            int colorId = ((TID - 1) / 11) % 11;

            myCurve.Symbol.Type = types[typeId];
            myCurve.Color = colors[colorId];
        }

        /// <summary>
        /// 获取Fill
        /// </summary>
        private Fill GetFill(string type)
        {
            // Unknown names return null.
            if (type == "Bar")
            {
                // A five-colour brush fill over the range 0..4.
                Fill tempF = new Fill();
                tempF = new Fill(new Color[] { System.Drawing.Color.Red, System.Drawing.Color.Yellow, System.Drawing.Color.Green, System.Drawing.Color.Blue, System.Drawing.Color.Purple });
                tempF.Type = FillType.Brush;
                tempF.RangeMin = 0;
                tempF.RangeMax = 4;
                return tempF;
            }
            else if (type == "Curve")
            {
                Fill tempF = new Fill();
                // A single blue colour.
                tempF = new Fill(new Color[] { System.Drawing.Color.Blue });
                return tempF;
            }
            else if (type == "Chart")
            {
                // Chart and Master fills are plain white, so the gradient angle has no visible
                // effect.
                return new Fill(System.Drawing.Color.White, System.Drawing.Color.White, 45.0F);
            }
            else if (type == "Pane")
            {
                // The Pane fill runs from white to light goldenrod at 45 degrees.
                return new Fill(System.Drawing.Color.White, System.Drawing.Color.LightGoldenrodYellow, 45.0f);
            }
            else if (type == "Master")
            {
                return new Fill(System.Drawing.Color.White, System.Drawing.Color.White, 45.0f);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取SymbolType
        /// </summary>
        private SymbolType GetSymbolType(string type)
        {
            // Bars and lines get no symbols. Unknown names also get none.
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
                // Only "Point" gives a diamond.
                return SymbolType.Diamond;
            }
            else
            {
                return SymbolType.None;
            }
        }



        /// <summary>
        /// 获取颜色
        /// </summary>
        private Color GetColor(int i)
        {
            // Indexes 0..11 map to fixed colours. Past that, only more than 12 traits get a random
            // colour; otherwise black is used.
            Color[] colors = new Color[12]{Color.Black,    Color.Red,        Color.Green,  Color.Blue, Color.Yellow,       Color.DarkGreen,  
                                            Color.Coral,    Color.Aqua,       Color.Aquamarine, Color.MidnightBlue, Color.Beige, Color.BlanchedAlmond	
            };

            // A negative traitNum always gives black.
            if (traitNum >= 0)
            {
                if (traitNum == 0)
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
                    if (traitNum <= 12)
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
                            Random a = new Random();
                            return Color.FromArgb(255 - a.Next(255), a.Next(255), a.Next(125));
                        }
                    }
                }
            }
            else
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// 获取性状名称
        /// </summary>
        private string GetTile(int traitID, string tName)
        {
            // Trait 0 means all traits.
            if (traitID == 0)
            {
                return "All Traits";
            }
            else
            {
                // Otherwise this is the trait name filled in by GetData_R, which is empty if no
                // data was read.
                return tName;
            }
        }

        /// <summary>
        /// 获取x坐标标题
        /// </summary>
        private string GetXAxisTitle(bool isMaster, bool isEmpty, int chromosomeID)
        {
            // The prefix depends on method: markers for bar methods, positions for line methods,
            // and empty for other values such as 0.
            string x_Name = string.Empty;
            if (method == 1 || method == 5)
            {
                x_Name = "Markers in ";
            }
            else if (method == 2 || method == 3)
            {
                x_Name = "Position in ";
            }

            // isEmpty gives no title for the upper panes of a stack. A negative chromosomeID gives
            // a blank title.
            if (isMaster)
            {
                if (isEmpty)
                {
                    return null;
                }
                else
                {
                    if (chromosomeID == 0)
                    {
                        return x_Name + "the whole genome";
                    }
                    else if (chromosomeID > 0)
                    {
                        // Chromosome titles use the 1-based ID into figures2D.linkage.
                        return x_Name + figures2D.linkage[chromosomeID - 1].ChrName;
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
                    return x_Name + "the whole genome";
                }
                else if (chromosomeID > 0)
                {
                    return x_Name + figures2D.linkage[chromosomeID - 1].ChrName;
                }
                else
                {
                    return "            ";
                }
            }
        }

        /// <summary>
        /// 获取y坐标标题
        /// </summary>
        private string GetYAxisTitle(int dataNum, string dataType)
        {
            // Two data types in one pane always read "Effect". Any other combination gives no
            // title.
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
        /// 获取性状名
        /// </summary>
        private string GetL(string text)
        {
            // Other names, such as "LOD", are shown as they are.
            if (text == "EstA")
            {
                // Effect codes become readable legend labels.
                return "Additive Effect";
            }
            else if (text == "EstD")
            {
                return "Dominance Effect";
            }
            else
            {
                // Any other name, such as "FreqDiff", is returned as it is.
                return text;
            }
        }

        /// <summary>
        /// 判断true是否到达一个值
        /// </summary>
        private bool IsAnyChecked(List<Boolean> names)
        {
            // Scans the whole list even after a hit. An empty list returns false.
            bool isTrue = false;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i] == true)
                {
                    isTrue = true;
                }
            }
            return isTrue;
        }

        /// <summary>
        /// 判断ture是否都到达
        /// </summary>
        private bool IstrueAll(List<Boolean> names)
        {
            // True when every entry is true. An empty list also gives true.
            bool isTrue = true;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i] != true)
                {
                    isTrue = false;
                }
            }
            return isTrue;
        }

        /// <summary>
        /// 判断true是否至少到达一个值并返回其下标
        /// </summary>
        private int GetIsOne(List<Boolean> names)
        {
            // Returns the index of the only true entry, or -1 when none or more than one are true.
            // Example: [false, true, false] gives 1, and [true, true] gives -1.
            int result = -1;
            // aa counts the true entries, and result keeps the last true index.
            int aa = 0;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i] == true)
                {
                    aa = aa + 1;
                    result = i;
                }
            }
            if (aa == 1)
            {
                return result;
            }
            else
            {
                return -1;
            }
        }

        private void Change_C_ToolStrip()
        {
            // Navigation overload: it refreshes the ticks from chromosomeID without a click index.
            Change_C_ToolStrip(-1);
        }

        private void Change_C_ToolStrip(int NumID)
        {
            // A dropdown click (NumID >= 0) behaves by mode. In whole-genome mode it toggles that
            // chromosome's tick. In single mode it jumps to the clicked chromosome and leaves only
            // that one ticked.
            if (NumID >= 0 && NumID < TS_chromosomeNames.Count)
            {
                // Before the Load handler sets chromosomeID it is -1, and clicks change nothing.
                if (chromosomeID != -1)
                {
                    if (chromosomeID == 0)
                    {
                        // Toggles the clicked chromosome's tick in whole-genome mode.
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
                                // Jumping also moves chromosomeID to the clicked item, which is
                                // 1-based.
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
                // A navigation call (NumID -1) also depends on the mode. Whole-genome clears every
                // tick; single mode ticks only the current chromosome.
                if (chromosomeID != -1)
                {
                    if (chromosomeID == 0)
                    {
                        // Whole genome clears every tick, so the concatenated view is shown.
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
                                // Single mode ticks only the current chromosome.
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

            // A grid of ticked chromosomes shows one data type per pane. LOD therefore wins over
            // the effects, and SGM LOD wins over FreqDiff.
            if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
            {
                if (isLod == true)
                {
                    toolStripButton_EstA.Checked = false;
                    toolStripButton_EstD.Checked = false;
                    isEstA = false;
                    isEstD = false;
                }
                else if (isEstA == true || isEstD == true)
                {
                    // If an effect is on but LOD is not, LOD's button is cleared to match.
                    toolStripButton_LOD.Checked = false;
                    isLod = false;
                }

                // In a grid FreqDiff is dropped when both SGM types are on.
                if (isLodSGM == true && isFreqDiff == true)
                {
                    toolStripButton_FreqDiff.Checked = false;
                    isFreqDiff = false;
                }
            }
            
            // The dropdown is rebuilt from the flags because CheckOnClick items flip themselves
            // and would otherwise drift from TS_chromosomeNames.
            toolStripSplitButton_C.DropDownItems.Clear();
            for (int i = 0; i < TS_chromosomeNames.Count; i++)
            {
                // Names come from figures2D.linkage by index, so the tick list must not be longer
                // than linkage.
                ToolStripMenuItem item = new ToolStripMenuItem(figures2D.linkage[i].ChrName);
                item.CheckOnClick = true;
                if (TS_chromosomeNames[i])
                {
                    item.Checked = true;
                }
                toolStripSplitButton_C.DropDownItems.Add(item);
            }
        }

        private void Change_T_ToolStrip()
        {
            // Navigation overload for traits.
            Change_T_ToolStrip(-1);
        }

        private void Change_T_ToolStrip(int NumID)
        {
            // Same toggle-or-jump rule as Change_C_ToolStrip, applied to traits.
            if (NumID >= 0 && NumID < TS_traitNames.Count)
            {
                // Clicks change nothing until traitID is set.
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
                                // Jumping moves traitID to the clicked item, which is 1-based.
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

            // With all traits, each effect pane holds one curve per trait. Only one of EstA and
            // EstD is kept, and EstA is preferred.
            if (traitID == 0)
            {
                if (isEstA == true && isEstD == true)
                {
                    toolStripButton_EstD.Checked = false;
                    isEstD = false;
                }
            }

            // Rebuilt for the same reason as the chromosome dropdown.
            toolStripSplitButton_T.DropDownItems.Clear();
            for (int i = 0; i < TS_traitNames.Count; i++)
            {
                // There must be one traitName entry for each trait flag.
                ToolStripMenuItem item = new ToolStripMenuItem(figures2D.traitName[i]);
                item.CheckOnClick = true;
                if (TS_traitNames[i])
                {
                    item.Checked = true;
                }
                toolStripSplitButton_T.DropDownItems.Add(item);
            }
        }


        /// <summary>
        /// 标记必须转置 
        /// </summary> 
        private PointPairList ChangePoint(PointPairList List)
        {
            // 重新设置坐标
            PointPairList List1 = new PointPairList();
            // Each point is rotated into a new list; the input list is left unchanged.
            for (int k = 0; k < List.Count; k++)
            {
                double X = List[k].X;
                double Y = List[k].Y;
                // Every point must carry a tag, because Tag.ToString() is called without a null
                // check.
                string tag = List[k].Tag.ToString();

                double x = 0;
                double y = 0;

                // Rotates each point a quarter turn: position becomes negative Y and the value
                // becomes X. The LOD profile then runs down the page beside the vertical map.
                // Example: (12.5, 3.1) becomes (3.1, -12.5).
                x = Y;
                y = -X;

                List1.Add(x, y, tag);
            }
            return List1;
        }

        /// <summary>
        /// 标记必须转置 
        /// </summary> 
        private PointPairList ChangePointLinkageMap(PointPairList List, double X, double Y)
        {
            // 重新设置坐标
            PointPairList List1 = new PointPairList();
            // Translates every point by (X, Y). Null tags stay null.
            for (int k = 0; k < List.Count; k++)
            {
                double XX = List[k].X;
                double YY = List[k].Y;
                string tag = null;
                if (List[k].Tag != null)
                {
                    tag = List[k].Tag.ToString();
                }

                double x = 0;
                double y = 0;

                // Shifts by the given offsets.
                x = XX + X;
                y = YY + Y;

                List1.Add(x, y, tag);
            }
            return List1;
        }

        /// <summary>
        /// 调换横纵坐标位置 
        /// </summary> 
        private void ChangeXY(ref double XNumMin, ref double XNumMax, ref double YNumMin, ref double YNumMax)
        {
            // The originals are copied first because the outputs overwrite the inputs.
            double temp_X_Min = XNumMin;
            double temp_X_Max = XNumMax;
            double temp_Y_Min = YNumMin;
            double temp_Y_Max = YNumMax;
            // Applies the same rotation to the bounds as ChangePoint applies to the points.
            // Example: X 0..120 with Y 0..8 becomes X 0..8 with Y -120..0.
            XNumMin = temp_Y_Min;
            XNumMax = temp_Y_Max;
            YNumMin = -temp_X_Max;
            YNumMax = -temp_X_Min;
        }

        /// <summary>
        /// 获取lod LOD score 刻度大小 
        /// </summary> 
        private double GetScale(double length)
        {
            // Splits length into a power of ten and a leading factor, then picks a step from the
            // factor. Examples: 7.3 gives factor 7.3 and step 2, 0.12 gives factor 1.2 and step
            // 0.02, and 250 gives factor 2.5 and step 50.
            double exponent = Math.Floor(Math.Log10(length));
            double factor = length / (Math.Pow(10, exponent));
            double scale = 0;
            // Each factor band maps to a step of 0.2, 0.5, 1 or 2 times the power of ten, which
            // keeps the count of steps between three and seven.
            if (factor >= 1 && factor < 1.5)
            {
                scale = 0.2 * (Math.Pow(10, exponent));
            }
            else if (factor >= 1.5 && factor < 3)
            {
                scale = 0.5 * (Math.Pow(10, exponent));
            }
            else if (factor >= 3 && factor < 6)
            {
                scale = 1 * (Math.Pow(10, exponent));
            }
            else if (factor >= 6 && factor < 10)
            {
                scale = 2 * (Math.Pow(10, exponent));
            }
            else
            {
                scale = 1 * (Math.Pow(10, exponent));
            }
            return scale;
        }

        /// <summary>
        /// 获取字符串长度 
        /// </summary> 
        private double GetTextSize(string text)
        {
            // Measures the string's width with the form's Graphics at 16 points.
            return CreateGraphics().MeasureString(text, new Font(text, 16)).Width;
        }

        /// <summary>
        /// 设置窗体大小 
        /// </summary> 
        private void SetFormSize(bool islinkage)
        {
            // Switches between two remembered sizes. The size being left is stored first, so each
            // view returns to the user's last size for it.
            if (islinkage)
            {
                thisW1 = this.Width;
                thisH1 = this.Height;
                // Applies the remembered linkage size.
                this.Width = thisW2;
                this.Height = thisH2;
                // For line methods, the linkage views hide buttons that only affect the ordinary
                // chart.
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
                // Restores the ordinary chart size.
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
        
        /// <summary>
        /// Standard WinForms disposal: components are released only when disposing is true, then
        /// the DockContent base is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose is skipped when components is null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDLFormGraphics2D));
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
            this.toolStripButton_T_All.Size = new System.Drawing.Size(29, 35);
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
            this.toolStrip1.Size = new System.Drawing.Size(852, 38);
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
            // SDLFormGraphics2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 702);
            this.Controls.Add(this.toolStripContainer1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SDLFormGraphics2D";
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
	}
}
