/*
 * Shows mapping and selective-genotyping results as ZedGraph charts in a docked window. SetData
 * fetches a Figures2D object, and the Load handler then builds the chromosome and trait menus,
 * turns methodName into a numeric method code, and draws the first chromosome and first trait.
 * Every toolbar click changes a few shared fields (chromosomeID, traitID, the two pick lists and
 * the series flags) and then calls CreateGraph. CreateGraph re-enables buttons through RefreshMenu
 * and hands off to one builder per method. Each builder turns the flags into a single pane, a row
 * of per-chromosome panes, or a master of stacked panes. The panes come from GetMyPane,
 * GetMyPane_Lod or GetMyPane_Est, which read DataTable rows through GetData_R and add markers,
 * chromosome dividers and threshold lines. SetData must run before the form loads, because the
 * Load handler and every drawing path read figures2D.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;

namespace ICIM
{
    /// <summary>
    /// 绘图窗口
    /// </summary>
    public partial class BIPFormGraphics2D : DockContent
    {
        /// <summary>
        /// 图类的实例化
        /// </summary>
        private Figures2D figures2D;
        /// <summary>
        /// 方法类型
        /// </summary>
        private int method;
        /// <summary>
        /// 显示染色体
        /// </summary>
        private bool isShowChromosome;
        /// <summary>
        /// 数据类型为LOD
        /// </summary>
        bool isLod;
        /// <summary>
        /// 数据类型为EstA
        /// </summary>
        bool isEstA;
        /// <summary>
        /// 数据类型为EstD
        /// </summary>
        bool isEstD;
        /// <summary>
        /// 数据类型为LOD
        /// </summary>
        bool isLodSGM;
        /// <summary>
        /// 数据类型为等位基因频率差异
        /// </summary>
        bool isFreqDiff;
        /// <summary>
        /// 标记mian工程中所选对应的染色体名称
        /// </summary>
        List<bool> TS_chromosomeNames = new List<bool>();
        /// <summary>
        /// 标记mian工程中所选对应的性状名称
        /// </summary>
        List<bool> TS_traitNames = new List<bool>();
        /// <summary>
        /// 判断表示染色体号
        /// </summary>
        int chromosomeID = -1;
        /// <summary>
        /// 判断表示性状号
        /// </summary>
        int traitID = -1;
        /// <summary>
        /// 显示标记名称
        /// </summary>
        bool isShowMarkName = true;
        /// <summary>
        /// Only the LOD threshold button sets this flag, and only MyPaneAddLODlines reads it. It
        /// starts false, which matches the designer leaving that button unchecked, so no threshold
        /// line is drawn until the user asks for one.
        /// </summary>
        private bool isShowLodLine;
        int thisW2 = (Convert.ToInt32(497) + 30);

        int thisH2 = (Convert.ToInt32(702) + 60);

        /// <summary>
        /// GetData_R checks the requested data type against this list with IndexOf, so it is a
        /// substring match. LOD, EstA, EstD and FreqDiff all pass, and a name that does not occur
        /// anywhere in this text makes GetData_R return null before any table is read.
        /// </summary>
        string dataTypes = "LOD,EstA,EstD,FreqDiff";
        /// <summary>
        /// 绘图窗口
        /// </summary>
        public BIPFormGraphics2D()
        {
            // Builds only the toolbar and the chart control. The menus, pick flags and series
            // flags stay empty or at their defaults until SetData supplies figures2D and the Load
            // event runs.
            InitializeComponent();    
            
        }
        /// <summary>
        /// 为Form绘图窗口加载数据
        /// </summary>
        /// <param name="data">绘图数据</param>
        /// <param name="method">分析方法</param>
        public void SetData(FileBase data, string method)
        {
            // The object returned for the method string is cast directly, so anything that is not
            // a Figures2D raises InvalidCastException here. This must run before the form is
            // shown, because Form_figures_Load dereferences figures2D straight away.
            this.figures2D = (Figures2D)data.GetFiguresDataClass(method);
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_figures_Load(object sender, EventArgs e)
        {
            //加载数据
            for (int i = 0; i < figures2D.linkage.Count; i++)//设置染色体菜单
            {
                // Adds one unchecked menu item and one false pick flag per linkage entry. Item
                // index i, flag index i and chromosome number i + 1 therefore all refer to the
                // same chromosome, and GetData_R relies on that numbering when it filters the
                // table by chromosome.
                ToolStripMenuItem item = new ToolStripMenuItem(this.figures2D.linkage[i].ChrName);
                item.CheckOnClick = true;
                toolStripSplitButton_C.DropDownItems.Add(item);
                // The flag list has to be filled here. Change_C_ToolStrip sizes its menu rebuild
                // from this list's Count, and every picked-chromosome loop in the builders indexes
                // it by linkage position.
                TS_chromosomeNames.Add(false);
            }
            for (int i = 0; i < figures2D.traitNum; i++)//设置性状菜单
            {
                // The default name is one-based, so the first trait is trait1, matching the
                // TraitID values that GetData_R filters on.
                string TraitName = "trait" + (i + 1).ToString();

                // Custom names are used only when the name list is exactly traitNum long. A
                // shorter or longer list makes every trait fall back to trait1, trait2 and so on,
                // rather than mixing real and default names.
                if (figures2D.traitName.Count == figures2D.traitNum)
                {
                    TraitName = figures2D.traitName[i];
                }
                ToolStripMenuItem item = new ToolStripMenuItem(TraitName);
                item.CheckOnClick = true;
                toolStripSplitButton_T.DropDownItems.Add(item);
                // Mirrors the chromosome flags: flag i belongs to trait i + 1, and
                // Change_T_ToolStrip later rebuilds the items from these flags.
                TS_traitNames.Add(false);
            }
            //设置窗口标题
            if (this.figures2D.methodName == "SMA")
            {
                // Each recognised methodName sets the window caption and the numeric method code
                // that every later branch tests: 1, 2, 3 or 5. An unrecognised name leaves method
                // at 0. CreateGraph then draws nothing, and RefreshButton hides no button.
                this.Text = "[Graph] Single Marker Analysis - " + this.figures2D.inputfilePathAbs;
                //设置方法
                method = 1;//SMA
            }
            else if (this.figures2D.methodName == "IMADD")
            {
                this.Text = "[Graph] IM Additive Mapping - " + this.figures2D.inputfilePathAbs;
                //设置方法
                method = 2;//IMADD
            }
            else if (this.figures2D.methodName == "ICIMADD")
            {
                this.Text = "[Graph] ICIM Additive Mapping - " + this.figures2D.inputfilePathAbs;
                //设置方法
                method = 3;//ICIMADD
            }
            else if (this.figures2D.methodName == "SGM")
            {
                this.Text = "[Graph] Selective Genotyping - " + this.figures2D.inputfilePathAbs;
                //设置方法
                method = 5;//SGM
            }
            // Moves off the -1 not-loaded state to chromosome 1 and trait 1. While the ids are -1,
            // the Change_*_ToolStrip methods leave the pick flags alone. After this line, methods
            // 1 to 3 start with the LOD series. Any other code, including 0, sets only the
            // selective-genotyping LOD flag, which only CreateGraph_SGM reads.
            chromosomeID = 1;
            traitID = 1;
            //设置状态
            if (method == 1 || method == 2 || method == 3) isLod = true;
            else isLodSGM = true;
            //设置按钮
            RefreshButton(method, figures2D.isDominance, true);
            //绘制图形
            CreateGraph(zed1);
        }
        /// <summary>
        /// 设置Form界面上的按钮
        /// </summary>
        /// <param name="method1">分析方法</param>
        /// <param name="isDom1">是否有显性</param>
        /// <param name="isUse">是否可用</param>
        void RefreshButton(int method1, bool isDom1, bool isUse)
        {
            // The only call shown, from the Load handler, passes true. False would disable the
            // whole toolbar instead of choosing which buttons to show.
            if (isUse)
            {
                // Syncs the pick flags and dropdown check marks to the starting chromosome and
                // trait, so chromosome 1 and trait 1 appear checked before any button is shown.
                Change_C_ToolStrip();
                Change_T_ToolStrip();
                //设置可见
                this.toolStripButton_LOD.Visible = true;
                this.toolStripButton_EstA.Visible = true;
                this.toolStripButton_EstD.Visible = true;
                this.toolStripSeparator_1.Visible = true;
                this.toolStripButton_SGM_LOD.Visible = true;
                this.toolStripButton_FreqDiff.Visible = true;
                this.toolStripSeparator_3.Visible = true;
                this.toolStripButton_LOD_Line.Visible = true;
                this.toolStripButton_MName.Visible = true;
                this.toolStripButton_CName.Visible = true;
                this.toolStripButton_XG.Visible = true;
                this.toolStripButton_YG.Visible = true;
                this.toolStripButton_L.Visible = true;

                // Every button is first made visible, then each method hides what it cannot draw.
                // Method codes other than 1, 2, 3 and 5 keep the full toolbar.
                if (method1 == 1)//设置SMA
                {
                    // Single marker analysis draws bars by marker, and GetMyPane adds threshold
                    // lines and chromosome labels only for methods 2 and 3. So the threshold
                    // toggle and the chromosome-name toggle are hidden, along with the
                    // selective-genotyping pair and its separator.
                    this.toolStripButton_SGM_LOD.Visible = false;
                    this.toolStripButton_FreqDiff.Visible = false;
                    this.toolStripSeparator_3.Visible = false;
                    this.toolStripButton_LOD_Line.Visible = false;
                    toolStripButton_CName.Visible = false;
                    // The Dominance button shows only when mappingOrSimulation is 1 and isDom1 is
                    // true. Simulation results (2) or any other value always hide it.
                    if (this.figures2D.mappingOrSimulation == 1)
                    {
                        if (!isDom1)
                        {
                            this.toolStripButton_EstD.Visible = false;
                        }
                        else
                        {
                            this.toolStripButton_EstD.Visible = true;
                        }
                    }
                    else
                    {
                        this.toolStripButton_EstD.Visible = false;
                    }
                    //选择显示图的种类
                    if (isLod)
                        toolStripButton_LOD.Checked = true;
                    else
                        this.toolStripButton_LOD.Checked = false;

                    // Check marks are copied from the flags so the toolbar and the drawing agree.
                    // At load this leaves only LOD checked, because only isLod was set.
                    if (isEstA)
                        this.toolStripButton_EstA.Checked = true;
                    else
                        this.toolStripButton_EstA.Checked = false;

                    if (isEstD)
                        this.toolStripButton_EstD.Checked = true;
                    else
                        this.toolStripButton_EstD.Checked = false;
                }
                else if (method1 == 2 || method1 == 3)//设置IM和ICIM
                {
                    // Interval mapping keeps the threshold and chromosome-name toggles that SMA
                    // hides, because its curve panes are the ones that get MyPaneAddLODlines and
                    // MyPaneAddChromosome.
                    this.toolStripButton_SGM_LOD.Visible = false;
                    this.toolStripButton_FreqDiff.Visible = false;
                    this.toolStripSeparator_3.Visible = false;
                    // Same Dominance rule as for SMA: visible only for mapping results that carry
                    // a dominance effect.
                    if (this.figures2D.mappingOrSimulation == 1)
                    {
                        if (!isDom1)
                        {
                            this.toolStripButton_EstD.Visible = false;
                        }
                        else
                        {
                            this.toolStripButton_EstD.Visible = true;
                        }
                    }
                    else
                    {
                        this.toolStripButton_EstD.Visible = false;
                    }
                    //选择显示图的种类
                    if (isLod)
                    {
                        toolStripButton_LOD.Checked = true;
                    }
                    else 
                    {
                        this.toolStripButton_LOD.Checked = false;
                    }

                    if (isEstA)
                        this.toolStripButton_EstA.Checked = true;
                    else
                        this.toolStripButton_EstA.Checked = false;

                    if (isEstD)
                        this.toolStripButton_EstD.Checked = true;
                    else
                        this.toolStripButton_EstD.Checked = false;
                }
                else if (method1 == 5)//设置SGM
                {
                    // Selective genotyping draws only LOD and frequency-difference series. The
                    // three mapping series buttons, their separator, the threshold toggle and the
                    // chromosome-name toggle are all hidden.
                    this.toolStripButton_LOD.Visible = false;
                    this.toolStripButton_EstA.Visible = false;
                    this.toolStripButton_EstD.Visible = false;
                    this.toolStripSeparator_1.Visible = false;
                    this.toolStripButton_LOD_Line.Visible = false;
                    toolStripButton_CName.Visible = false;
                    //选择显示图的种类
                    if (isLodSGM)
                        this.toolStripButton_SGM_LOD.Checked = true;
                    else
                        this.toolStripButton_SGM_LOD.Checked = false;

                    // The check states of the two SGM buttons follow isLodSGM and isFreqDiff. At
                    // load only the LOD button is checked.
                    if (isFreqDiff)
                        this.toolStripButton_FreqDiff.Checked = true;
                    else
                        this.toolStripButton_FreqDiff.Checked = false;
                }
            }
            else
            {
                // Disabling the whole ToolStrip stops every click handler, so the view can no
                // longer change.
                this.toolStrip1.Enabled = false;
            }
        }
        /// <summary>
        /// 控制染色体按钮
        /// </summary>
        void RefreshMenu()
        {
            // Both chromosome arrows are re-enabled and then turned off at the ends. Id 0 (whole
            // genome) disables both, 1 disables Previous, and linkage.Count disables Next. A map
            // with one chromosome therefore has both arrows off.
            this.toolStripButton_C_Previous.Enabled = true;
            this.toolStripButton_C_Next.Enabled = true;
            if (chromosomeID == 0)
            {
                this.toolStripButton_C_Previous.Enabled = false;
                this.toolStripButton_C_Next.Enabled = false;
            }
            else
            {
                if (chromosomeID == 1)
                    this.toolStripButton_C_Previous.Enabled = false;
                if (chromosomeID == figures2D.linkage.Count)
                    this.toolStripButton_C_Next.Enabled = false;
            }

            // Trait arrows follow the same end rules, but only after load: while traitID is -1
            // both stay enabled. In all-traits mode (0) both are disabled.
            this.toolStripButton_T_Previous.Enabled = true;
            this.toolStripButton_T_Next.Enabled = true;
            if (traitID != -1)
            {
                if (traitID == 0)
                {
                    this.toolStripButton_T_Previous.Enabled = false;
                    this.toolStripButton_T_Next.Enabled = false;
                }
                else
                {
                    if (traitID == 1)
                        this.toolStripButton_T_Previous.Enabled = false;
                    if (traitID == figures2D.traitNum)
                        this.toolStripButton_T_Next.Enabled = false;
                }
            }
            //按钮操作
            if (method == 1)
            {
                // In the picked-chromosome row with LOD shown, SMA clears both effect flags and
                // their buttons. This keeps the flag table on a single-series case, the only kind
                // that row is built for. RefreshMenu runs before the builders read the flags, so
                // the change takes effect in the same redraw.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) && isLod)
                {
                    this.toolStripButton_EstA.Checked = false;
                    this.toolStripButton_EstD.Checked = false;
                    this.isEstA = false;
                    this.isEstD = false;
                }
            }
            else if (method == 2 || method == 3)
            {
                // The three label toggles are enabled first and then narrowed by view. In the
                // picked row both name toggles are off. The unpicked whole genome disables marker
                // names, which MyPaneAddMarkers labels only for one chromosome. A single
                // chromosome disables chromosome names, which MyPaneAddChromosome draws only for
                // the whole genome.
                this.toolStripButton_MName.Enabled = true;
                this.toolStripButton_CName.Enabled = true;
                this.toolStripButton_LOD_Line.Enabled = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
                {
                    toolStripButton_CName.Enabled = false;
                    toolStripButton_MName.Enabled = false;
                    // With LOD shown, the effect flags are cleared as in SMA. Without LOD the
                    // threshold toggle is disabled, because MyPaneAddLODlines is only called for
                    // LOD data. The two branches below apply the same threshold rule.
                    if (isLod)
                    {
                        this.toolStripButton_EstA.Checked = false;
                        this.toolStripButton_EstD.Checked = false;
                        this.isEstA = false;
                        this.isEstD = false;
                    }
                    else
                    {
                        this.toolStripButton_LOD_Line.Enabled = false;
                    }
                }
                else if (chromosomeID == 0 && !IsAnyChecked(TS_chromosomeNames))
                {
                    this.toolStripButton_MName.Enabled = false;
                    if (!isLod)
                    {
                        this.toolStripButton_LOD_Line.Enabled = false;
                    }
                }
                else
                {
                    this.toolStripButton_CName.Enabled = false;
                    if (!isLod)
                    {
                        this.toolStripButton_LOD_Line.Enabled = false;
                    }
                }
            }
            else if (method == 5)
            {
                // Same single-series rule for selective genotyping: in the picked row with LOD on,
                // frequency difference is switched off together with its button.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) && isLodSGM)
                {
                    this.toolStripButton_FreqDiff.Checked = false;
                    this.isFreqDiff = false;
                }
            }
        }
        /// <summary>
        /// 保存当前图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            // The upper-cased input file type is passed to ZedGraphControl.SaveAs as the default
            // file name. The panes saved are whichever ones the last CreateGraph left on the
            // control.
            zed1.SaveAs(figures2D.inputFileType.ToUpper());
        }
        /// <summary>
        /// 打印当前图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            // Prints through ZedGraph using the panes built by the last CreateGraph.
            zed1.DoPrint();
        }
        /// <summary>
        /// 打开帮助文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelptoolStripButton_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenManual();
        }
        /// <summary>
        /// 显示LOD图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_LOD_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked by the time Click fires, so the handler
            // reads the new state. Turning LOD on in the picked-chromosome row clears both effect
            // series, so the row stays single-series.
            if (this.toolStripButton_LOD.Checked)
            {
                this.isLod = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) == true)
                {
                    this.toolStripButton_EstA.Checked = false;
                    this.isEstA = false;
                    this.toolStripButton_EstD.Checked = false;
                    this.isEstD = false;
                }
            }
            else
            {
                // Turning LOD off while no effect is shown switches Additive on. A click here
                // therefore never leaves all three flags false, and the builders' empty case is
                // not reached from this handler.
                this.isLod = false;
                if (this.isEstA == false && this.isEstD == false)
                {
                    this.isEstA = true;
                    // Setting Checked from code updates the button without raising its Click
                    // handler, so there is no second handler run and no extra redraw.
                    this.toolStripButton_EstA.Checked = true;
                }
            }
            //重新绘图
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示加性图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_EstA_Click(object sender, EventArgs e)
        {
            // In the picked-chromosome row an effect cannot share panes with LOD, so LOD is turned
            // off.
            if (this.toolStripButton_EstA.Checked)
            {
                this.isEstA = true;

                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) == true)
                {
                    this.toolStripButton_LOD.Checked = false;
                    this.isLod = false;
                }
                // In all-traits mode Additive and Dominance are kept apart, as Change_T_ToolStrip
                // also does, so Dominance is dropped.
                if (traitID == 0)
                {
                    this.toolStripButton_EstD.Checked = false;
                    this.isEstD = false;
                }
            }
            else
            {
                // Unchecking Additive when neither LOD nor Dominance is on falls back to LOD, so
                // one series always remains.
                this.isEstA = false;
                if (this.isLod == false && this.isEstD == false)
                {
                    this.isLod = true;
                    this.toolStripButton_LOD.Checked = true;
                }
            }
            //重新绘图
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示显性图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_EstD_Click(object sender, EventArgs e)
        {
            // Mirror of the Additive handler with the two effects swapped. Turning Dominance on
            // drops LOD in the picked row and Additive in all-traits mode, and the fallback when
            // it is unchecked is LOD, not Additive.
            if (this.toolStripButton_EstD.Checked)
            {
                this.isEstD = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) == true)
                {
                    this.toolStripButton_LOD.Checked = false;
                    this.isLod = false;
                }
                if (traitID == 0)
                {
                    this.toolStripButton_EstA.Checked = false;
                    this.isEstA = false;
                }
            }
            else
            {
                this.isEstD = false;
                if (this.isLod == false && this.isEstA == false)
                {
                    this.isLod = true;
                    this.toolStripButton_LOD.Checked = true;
                }
            }
            //重新绘图
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示LOD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_SGM_LOD_Click(object sender, EventArgs e)
        {
            // LOD and frequency difference exclude each other only in the picked-chromosome row.
            // Elsewhere both may be on, and CreateGraph_SGM stacks them in a two-pane master.
            if (this.toolStripButton_SGM_LOD.Checked)
            {
                this.isLodSGM = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) == true)
                {
                    this.toolStripButton_FreqDiff.Checked = false;
                    this.isFreqDiff = false;
                }
            }
            else
            {
                // Unchecking the last SGM series turns the other one on, so CreateGraph_SGM's
                // empty case is not reached from a click.
                this.isLodSGM = false;
                if (this.isFreqDiff == false)
                {
                    this.toolStripButton_FreqDiff.Checked = true;
                    this.isFreqDiff = true;
                }
            }
            //重新绘图
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示频率差异
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_FreqDiff_Click(object sender, EventArgs e)
        {
            // Mirror of the SGM LOD handler: turning frequency difference on in the picked row
            // drops LOD, and unchecking it with LOD off brings LOD back.
            if (this.toolStripButton_FreqDiff.Checked)
            {
                this.isFreqDiff = true;
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames) == true)
                {
                    this.toolStripButton_SGM_LOD.Checked = false;
                    this.isLodSGM = false;
                }
            }
            else
            {
                this.isFreqDiff = false;
                if (this.isLodSGM == false)
                {
                    this.toolStripButton_SGM_LOD.Checked = true;
                    this.isLodSGM = true;
                }
            }
            //重新绘图
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示前一条染色体的数据图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_C_Previous_Click(object sender, EventArgs e)
        {
            //设置染色体
            if (chromosomeID > 1)
            {
                // The guard keeps the id at 1 or above, so in whole-genome mode (0) this handler
                // does nothing. The no-index Change_C_ToolStrip call then moves the single pick
                // flag and its menu check to the new chromosome before the redraw.
                chromosomeID--;
                Change_C_ToolStrip();
                //重新绘图
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// 显示下一条染色体的数据图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_C_Next_Click(object sender, EventArgs e)
        {
            // Stops at linkage.Count. RefreshMenu has already disabled this button at that end and
            // in whole-genome mode.
            if (chromosomeID < figures2D.linkage.Count)
            {
                chromosomeID++;
                Change_C_ToolStrip();
                //重新绘图
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// 显示整个染色体组的数据图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_C_Genome_Click(object sender, EventArgs e)
        {
            // Checking enters whole-genome mode with id 0. Unchecking always returns to chromosome
            // 1, not to the chromosome that was shown before.
            if (this.toolStripButton_C_Genome.Checked)
            {
                chromosomeID = 0;
            }
            else
            {
                chromosomeID = 1;
            }
            // With id 0 the no-index call clears every pick, so genome mode starts as one
            // continuous pane. Picks added later from the dropdown switch the builders to one pane
            // per picked chromosome.
            Change_C_ToolStrip();
            //重新绘图
            CreateGraph(zed1);
        }

        private void toolStripSplitButton_C_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // IndexOf gives the item's position in the rebuilt menu, which matches the pick-flag
            // index. In genome mode the click toggles that chromosome's pick; otherwise it jumps
            // to that chromosome. An item that is not found gives -1, which only resyncs the
            // flags.
            int i = toolStripSplitButton_C.DropDownItems.IndexOf(e.ClickedItem);
            Change_C_ToolStrip(i);
            //重新绘图
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示前一条性状的数据图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
        {
            //设置性状
            if (traitID > 1)
            {
                // Same guard as the chromosome arrows: traitID stays at 1 or above, so all-traits
                // mode (0) ignores the click, and Change_T_ToolStrip moves the single trait flag.
                traitID--;
                Change_T_ToolStrip();
                //重新绘图
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// 显示下一条性状的数据图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_T_Next_Click(object sender, EventArgs e)
        {
            // Stops at traitNum, the last trait. RefreshMenu disables the button there and in
            // all-traits mode.
            if (traitID < figures2D.traitNum)
            {
                traitID++;
                Change_T_ToolStrip();
                //重新绘图
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// 显示整个性状组的数据图形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_T_All_Click(object sender, EventArgs e)
        {
            // All-traits mode is traitID 0. Unchecking returns to trait 1 regardless of the trait
            // shown before.
            if (this.toolStripButton_T_All.Checked)
            {
                traitID = 0;
            }
            else
            {
                traitID = 1;
            }
            // With traitID 0 this clears every trait pick, so all traits are drawn until some are
            // picked. It also drops Dominance when both effects are on.
            Change_T_ToolStrip();
            //重新绘图
            CreateGraph(zed1);
        }

        private void toolStripSplitButton_T_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // In all-traits mode a menu click toggles that trait's pick, and GetMyPane then draws
            // only picked traits. Otherwise the click jumps to the chosen trait.
            int i = toolStripSplitButton_T.DropDownItems.IndexOf(e.ClickedItem);
            Change_T_ToolStrip(i);
            //重新绘图
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示LOD阈值线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_LOD_Line_Click(object sender, EventArgs e)
        {
            // The flag is read by MyPaneAddLODlines during the redraw. Only LOD curve panes of
            // methods 2 and 3 draw the line, at the threshold held in figures2D.
            if (this.toolStripButton_LOD_Line.Checked)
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
        /// 显示标记标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_MName_Click(object sender, EventArgs e)
        {
            // Read by MyPaneAddMarkers for single-chromosome curve panes, and by CreatePane, which
            // turns SMA and SGM bar panes into a text axis of marker names.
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
        /// 显示染色体组标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_CName_Click(object sender, EventArgs e)
        {
            // Read only by MyPaneAddChromosome, so it affects only whole-genome curve panes of
            // methods 2 and 3.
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
        /// 显示X轴方向线条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_XG_Click(object sender, EventArgs e)
        {
            // No flag is kept for the grid: CreatePane reads toolStripButton_XG.Checked directly,
            // so redrawing is enough.
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示Y轴方向线条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_YG_Click(object sender, EventArgs e)
        {
            // Same as the X grid: CreatePane reads toolStripButton_YG.Checked on the redraw.
            CreateGraph(zed1);
        }
        /// <summary>
        /// 显示图例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_L_Click(object sender, EventArgs e)
        {
            // The legend button is read directly by CreatePane for every pane it styles.
            CreateGraph(zed1);
        }
        /// <summary>
        /// 绘制图形
        /// </summary>
        /// <param name="zgc">控件</param>
        private void CreateGraph(ZedGraphControl zgc)
        {
            // RefreshMenu must come first. It can clear effect or frequency flags and button
            // checks, and the builders below read those flags to pick their layout.
            RefreshMenu();
            //一定要重新new
            zgc.MasterPane = new MasterPane();
            // Both panes are replaced on every redraw because the builders only add curves, text
            // objects and titles; reusing the old panes would stack earlier items. If method is 0,
            // or a code with no builder, the control is left with these blank panes.
            zgc.GraphPane = new GraphPane();
            //分析方法判断
            if (method != 0)
            {

                //***********************SMA*************************
                if (method == 1)
                {
                    CreateGraph_SMA(zgc);
                }
                //***********************IMADD*************************
                else if (method == 2)
                {
                    CreateGraph_SIM(zgc);
                }
                //***********************ICIMADD*************************
                else if (method == 3)
                {
                    CreateGraph_ADD(zgc);
                }
                //***********************SGM*************************
                else if (method == 5)
                {
                    CreateGraph_SGM(zgc);
                }
            }
            //设置图形控件位置和大小
            zgc.Location = this.ClientRectangle.Location;
            zgc.Size = new Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
            //去掉图形控件外围边框
            zgc.BorderStyle = BorderStyle.None;
            // Borders are hidden on whatever the builder left on the control: the standalone
            // GraphPane and the master.
            if (zgc.GraphPane != null)
            {
                //去掉图形上的所有线条
                zgc.GraphPane.Border.IsVisible = false;
            }
            if (zgc.MasterPane != null)
            {
                zgc.MasterPane.Border.IsVisible = false;
            }
        }
        /// <summary>
        /// 绘制SMA的二维图
        /// </summary>
        /// <param name="zgc">控件</param>
        private void CreateGraph_SMA(ZedGraphControl zgc)
        {
            //性状数量
            int traitNum = figures2D.traitNum;
            //数据总数
            //Master
            bool isM = false;//false表示GraphPane,true表示MasterPane
            int dataNum = 0;//0表示为空,1表示画一张图,2表示画二张图,3表示画三张图
            string dataType = string.Empty;
            //期望值
            if (isLod == false && isEstA == false && isEstD == false)
            {
                // Flag table, repeated in the SIM and ADD builders. No flag gives an empty pane,
                // and one flag gives one series type. LOD with an effect, or all three flags,
                // needs a master of stacked panes. Additive plus Dominance needs a master only for
                // all traits; for one trait, GetMyPane_Est overlays both in a single pane.
                isM = false;
                dataNum = 0;
                dataType = string.Empty;
            }
            else if (isLod == true && isEstA == false && isEstD == false)
            {
                isM = false;
                dataNum = 1;
                dataType = "LOD";
            }
            else if (isLod == false && isEstA == true && isEstD == false)
            {
                isM = false;
                dataNum = 1;
                dataType = "EstA";
            }
            else if (isLod == false && isEstA == false && isEstD == true)
            {
                isM = false;
                dataNum = 1;
                dataType = "EstD";
            }
            else if (isLod == false && isEstA == true && isEstD == true)
            {
                //所有性状都使用MasterPane
                if (traitID == 0)
                {
                    isM = true;
                    dataNum = 2;
                }
                else
                {
                    isM = false;
                    dataNum = 2;
                }
                // The comma list doubles as a lookup key: the master branch compares it with
                // EstA,EstD to choose the two-effect layout.
                dataType = "EstA,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == false)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 2;
                dataType = "LOD,EstA";
            }
            else if (isLod == true && isEstA == false && isEstD == true)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 2;
                dataType = "LOD,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == true)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 3;
                // These strings are split on commas later, so their order decides which pane gets
                // which series: LOD always comes first, then EstA, then EstD.
                dataType = "LOD,EstA,EstD";
            }
            //绘图
            if (isM == false)//只需要画一张图或者全部控件为空
            {
                // The picked-chromosome row is used only in genome mode with at least one pick.
                // Genome mode with no picks falls to the single-pane branch with chromosome id 0,
                // which draws all chromosomes on one axis.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))//所有染色体
                {
                    MasterPane myMaster = new MasterPane();//总图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    // Panes are added in linkage order for each picked flag, with i + 1 passed to
                    // the readers as the chromosome number.
                    for (int i = 0; i < figures2D.linkage.Count; i++)
                    {
                        if (TS_chromosomeNames[i])
                        {
                            if (dataNum == 1)
                            {
                                GraphPane myPane = new GraphPane();//小图层
                                //绘图
                                if (traitID == 0)//全体性状
                                {
                                    if (dataNum == 1)
                                    {
                                        myPane = GetMyPane(method, traitNum, i + 1, dataType,
                                       ref firstTraitName);//traitNum性状数
                                    }
                                }
                                else if (traitID > 0)//单个性状
                                {
                                    if (dataNum == 1)
                                    {
                                        // For one trait GetMyPane_Lod is used. It draws whichever
                                        // single dataType it is given, EstA and EstD included,
                                        // with the legend text taken from GetL.
                                        myPane = GetMyPane_Lod(method, traitNum, i + 1, traitID,
                                      dataType, ref firstTraitName);
                                    }
                                    else if (dataNum == 2)
                                    {
                                        myPane = GetMyPane_Est(method, traitNum, i + 1, traitID,
                                      ref firstTraitName);
                                    }
                                }
                                //一定要先设置好instance的属性才可以add
                                myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, i + 1);
                                // Titles and fill are set before the pane is styled and added. The
                                // pane number i + 1 is nonzero, so CreatePane hides each pane's
                                // own title, and CreateMasterPane hides the master title in this
                                // mode too.
                                myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                                myPane.Title.Text = GetTile(traitID, firstTraitName);
                                myPane.Chart.Fill = GetFill("Chart");
                                //去掉上下左右坐标
                                CreatePane(ref myPane, i + 1);
                                //添加
                                myMaster.Add(myPane);
                            }
                            else if (dataNum == 2)
                            {
                                // Additive plus Dominance reaches this non-master path only when
                                // one trait is selected. Each picked chromosome then gets one pane
                                // overlaying both effects under the Effect Y title.
                                GraphPane myPane = GetMyPane_Est(method, traitNum, i + 1, traitID,
                                    ref firstTraitName);
                                //一定要先设置好instance的属性才可以add
                                myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, i + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                                myPane.Title.Text = GetTile(traitID, firstTraitName);
                                myPane.Chart.Fill = GetFill("Chart");
                                //去掉上下左右坐标
                                CreatePane(ref myPane, i + 1);
                                //添加
                                myMaster.Add(myPane);
                            }
                        }
                    }
                    //添加总图参数
                    myMaster.Title.Text = GetTile(traitID, firstTraitName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);
                    //复制
                    zgc.MasterPane = myMaster;
                    // SetLayout needs a Graphics to measure text. The using block disposes it once
                    // the layout and AxisChange are done. SingleRow places the picked chromosomes
                    // side by side.
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SingleRow);
                        zgc.AxisChange();
                    }
                }
                else//单个染色体
                {
                    // With chromosomeID 0 here the readers draw all chromosomes on one axis;
                    // otherwise only that chromosome is read.
                    GraphPane myPane = new GraphPane();//单独的一个图层不需要画大图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    //绘图
                    if (traitID == 0)//全体性状
                    {
                        // When no series flag is set (dataNum 0), the blank pane created above is
                        // kept and only receives titles, fill and styling.
                        if (dataNum == 1)
                        {
                            myPane = GetMyPane(method, traitNum, chromosomeID, dataType,
                           ref firstTraitName);//traitNum性状数
                        }
                    }
                    else if (traitID > 0)//单个性状
                    {
                        if (dataNum == 1)
                        {
                            myPane = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                          dataType, ref firstTraitName);
                        }
                        else if (dataNum == 2)
                        {
                            myPane = GetMyPane_Est(method, traitNum, chromosomeID, traitID,
                          ref firstTraitName);
                        }
                    }
                    //一定要先设置好instance的属性才可以add
                    myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                    myPane.Title.Text = GetTile(traitID, firstTraitName);
                    myPane.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane, 0);
                    //复制
                    zgc.GraphPane = myPane;
                    zgc.AxisChange();
                }
            }
            else//需要画多张图
            {
                MasterPane myMaster = new MasterPane();//总图层
                string firstTraitName = string.Empty;//记录第一个性状的名称
                // Both effects for all traits: one pane per effect, each holding every trait.
                // isEmpty true makes GetXAxisTitle return null for the first pane, so only the
                // second pane carries the X title.
                if (dataType == "EstA,EstD" && traitID == 0)
                {
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "EstA",
                   ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "EstA");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID, "EstD",
                   ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane2.YAxis.Title.Text = GetYAxisTitle(1, "EstD");
                    myPane2.Title.Text = GetTile(traitID, firstTraitName);
                    myPane2.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane2, 2);
                    //添加
                    myMaster.Add(myPane2);
                }
                else if (traitID == 0)
                {
                    // LOD pane first for all traits. The other panes take their types from the
                    // split dataType.
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "LOD",
                  ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    //两张图
                    if (dataNum == 2)
                    {
                        // For LOD,EstD the split gives LOD and EstD, so index 1 selects the
                        // Dominance pane.
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[1], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                    }//三张图
                    else if (dataNum == 3)
                    {
                        // For LOD,EstA,EstD, indices 1 and 2 give the Additive and Dominance
                        // panes. The middle pane's X title is suppressed as well, so only the
                        // third pane is labelled.
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[1], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                        //最后一个不属于关键字
                        GraphPane myPane3 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[2], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane3.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane3.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[2]);
                        myPane3.Title.Text = GetTile(traitID, firstTraitName);
                        myPane3.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane3, 3);
                        //添加
                        myMaster.Add(myPane3);
                    }
                }
                else if (traitID > 0)
                {
                    // One trait: LOD pane first, then either one more single-series pane or, with
                    // all three flags, a single pane overlaying both effects. Three series
                    // therefore fit in two panes here.
                    GraphPane myPane1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                     "LOD", ref firstTraitName);
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    //两张图
                    if (dataNum == 2)
                    {
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                     anotherDataType[1], ref firstTraitName);
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                    }
                    else if (dataNum == 3)
                    {
                        // The combined effect pane uses GetMyPane_Est and the two-series Y title
                        // Effect, and gets pane number 2 because it is the second pane in the
                        // master.
                        GraphPane myPane3 = GetMyPane_Est(method, traitNum, chromosomeID, traitID,
                     ref firstTraitName);
                        //一定要先设置好instance的属性才可以add
                        myPane3.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane3.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                        myPane3.Title.Text = GetTile(traitID, firstTraitName);
                        myPane3.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane3, 2);
                        //添加
                        myMaster.Add(myPane3);
                    }
                }
                //添加总图参数
                myMaster.Title.Text = GetTile(traitID, firstTraitName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                //复制
                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    // Every stacked-series master uses ZedGraph's ExplicitCol12 layout, while the
                    // picked-chromosome row uses SingleRow.
                    myMaster.SetLayout(g, PaneLayout.ExplicitCol12);
                    zgc.AxisChange();
                }
            }
        }
        /// <summary>
        /// 绘制SIM的二维图
        /// </summary>
        /// <param name="zgc">控件</param>
        private void CreateGraph_SIM(ZedGraphControl zgc)
        {
            //性状数量
            int traitNum = figures2D.traitNum;
            //数据总数
            //Master
            bool isM = false;//false表示GraphPane,true表示MasterPane
            int dataNum = 0;//0表示为空,1表示画一张图,2表示画二张图,3表示画三张图
            string dataType = string.Empty;
            //期望值
            if (isLod == false && isEstA == false && isEstD == false)
            {
                // Same flag table as CreateGraph_SMA. The output differs because method is 2:
                // GetMyPane then draws curves, marker points, chromosome dividers and threshold
                // lines instead of bars.
                isM = false;
                dataNum = 0;
                dataType = string.Empty;
            }
            else if (isLod == true && isEstA == false && isEstD == false)
            {
                isM = false;
                dataNum = 1;
                dataType = "LOD";
            }
            else if (isLod == false && isEstA == true && isEstD == false)
            {
                isM = false;
                dataNum = 1;
                dataType = "EstA";
            }
            else if (isLod == false && isEstA == false && isEstD == true)
            {
                isM = false;
                dataNum = 1;
                dataType = "EstD";
            }
            else if (isLod == false && isEstA == true && isEstD == true)
            {
                //所有性状都使用MasterPane
                if (traitID == 0)
                {
                    isM = true;
                    dataNum = 2;
                }
                else
                {
                    isM = false;
                    dataNum = 2;
                }
                dataType = "EstA,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == false)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 2;
                dataType = "LOD,EstA";
            }
            else if (isLod == true && isEstA == false && isEstD == true)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 2;
                dataType = "LOD,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == true)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 3;
                dataType = "LOD,EstA,EstD";
            }
            //绘图
            if (isM == false)//只需要画一张图或者全部控件为空
            {
                // Picked-chromosome row: each picked chromosome gets its own curve pane, with its
                // own position axis running from 0 to that chromosome's length.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))//所有染色体
                {
                    MasterPane myMaster = new MasterPane();//总图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    for (int i = 0; i < figures2D.linkage.Count; i++)
                    {
                        if (TS_chromosomeNames[i])
                        {
                            if (dataNum == 1)
                            {
                                GraphPane myPane = new GraphPane();//小图层
                                //绘图
                                if (traitID == 0)//全体性状
                                {
                                    if (dataNum == 1)
                                    {
                                        myPane = GetMyPane(method, traitNum, i + 1, dataType,
                                       ref firstTraitName);//traitNum性状数
                                    }
                                }
                                else if (traitID > 0)//单个性状
                                {
                                    if (dataNum == 1)
                                    {
                                        myPane = GetMyPane_Lod(method, traitNum, i + 1, traitID,
                                      dataType, ref firstTraitName);
                                    }
                                    else if (dataNum == 2)
                                    {
                                        myPane = GetMyPane_Est(method, traitNum, i + 1, traitID,
                                      ref firstTraitName);
                                    }
                                }
                                //一定要先设置好instance的属性才可以add
                                myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, i + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                                myPane.Title.Text = GetTile(traitID, firstTraitName);
                                myPane.Chart.Fill = GetFill("Chart");
                                //去掉上下左右坐标
                                CreatePane(ref myPane, i + 1);
                                //添加
                                myMaster.Add(myPane);
                            }
                            else if (dataNum == 2)
                            {
                                // Two-effect pane for one trait on one picked chromosome: Additive
                                // in black and Dominance in red, sharing the genome-wide Y range.
                                GraphPane myPane = GetMyPane_Est(method, traitNum, i + 1, traitID,
                                    ref firstTraitName);
                                //一定要先设置好instance的属性才可以add
                                myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, i + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                                myPane.Title.Text = GetTile(traitID, firstTraitName);
                                myPane.Chart.Fill = GetFill("Chart");
                                //去掉上下左右坐标
                                CreatePane(ref myPane, i + 1);
                                //添加
                                myMaster.Add(myPane);
                            }
                        }
                    }
                    //添加总图参数
                    myMaster.Title.Text = GetTile(traitID, firstTraitName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);
                    //复制
                    zgc.MasterPane = myMaster;
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SingleRow);
                        zgc.AxisChange();
                    }
                }
                else//单个染色体
                {
                    GraphPane myPane = new GraphPane();//单独的一个图层不需要画大图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    //绘图
                    if (traitID == 0)//全体性状
                    {
                        if (dataNum == 1)
                        {
                            // With chromosomeID 0, GetData_R places each chromosome after the
                            // summed lengths of those before it, so every trait appears on one
                            // genome-wide position axis.
                            myPane = GetMyPane(method, traitNum, chromosomeID, dataType,
                           ref firstTraitName);//traitNum性状数
                        }
                    }
                    else if (traitID > 0)//单个性状
                    {
                        if (dataNum == 1)
                        {
                            myPane = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                          dataType, ref firstTraitName);
                        }
                        else if (dataNum == 2)
                        {
                            myPane = GetMyPane_Est(method, traitNum, chromosomeID, traitID,
                          ref firstTraitName);
                        }
                    }
                    //一定要先设置好instance的属性才可以add
                    myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                    myPane.Title.Text = GetTile(traitID, firstTraitName);
                    myPane.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane, 0);
                    //复制
                    zgc.GraphPane = myPane;
                    zgc.AxisChange();
                }
            }
            else//需要画多张图
            {
                MasterPane myMaster = new MasterPane();//总图层
                string firstTraitName = string.Empty;//记录第一个性状的名称
                // Master cases as in CreateGraph_SMA. The pane numbers 1 to 3 passed to CreatePane
                // only hide each pane's own title.
                if (dataType == "EstA,EstD" && traitID == 0)
                {
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "EstA",
                   ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "EstA");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID, "EstD",
                   ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane2.YAxis.Title.Text = GetYAxisTitle(1, "EstD");
                    myPane2.Title.Text = GetTile(traitID, firstTraitName);
                    myPane2.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane2, 2);
                    //添加
                    myMaster.Add(myPane2);
                }
                else if (traitID == 0)
                {
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "LOD",
                  ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    //两张图
                    if (dataNum == 2)
                    {
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[1], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                    }//三张图
                    else if (dataNum == 3)
                    {
                        // With all three flags and all traits, three stacked panes follow: LOD,
                        // Additive and Dominance, each with every trait.
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[1], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                        //最后一个不属于关键字
                        GraphPane myPane3 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[2], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane3.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane3.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[2]);
                        myPane3.Title.Text = GetTile(traitID, firstTraitName);
                        myPane3.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane3, 3);
                        //添加
                        myMaster.Add(myPane3);
                    }
                }
                else if (traitID > 0)
                {
                    // A single trait uses GetMyPane_Lod for the LOD pane, so its colour is black
                    // rather than the trait's own colour.
                    GraphPane myPane1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                     "LOD", ref firstTraitName);
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    //两张图
                    if (dataNum == 2)
                    {
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                     anotherDataType[1], ref firstTraitName);
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                    }
                    else if (dataNum == 3)
                    {
                        GraphPane myPane3 = GetMyPane_Est(method, traitNum, chromosomeID, traitID,
                     ref firstTraitName);
                        //一定要先设置好instance的属性才可以add
                        myPane3.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane3.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                        myPane3.Title.Text = GetTile(traitID, firstTraitName);
                        myPane3.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane3, 2);
                        //添加
                        myMaster.Add(myPane3);
                    }
                }
                //添加总图参数
                myMaster.Title.Text = GetTile(traitID, firstTraitName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                //复制
                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    // Same ExplicitCol12 arrangement as the other builders' stacked-series
                    // masters.
                    myMaster.SetLayout(g, PaneLayout.ExplicitCol12);
                    zgc.AxisChange();
                }
            }
        }
        /// <summary>
        /// 绘制新ICIM的二维图
        /// </summary>
        /// <param name="zgc">控件</param>
        private void CreateGraph_ADD(ZedGraphControl zgc)
        {
            //性状数量
            int traitNum = figures2D.traitNum;
            //数据总数
            //Master
            bool isM = false;//false表示GraphPane,true表示MasterPane
            int dataNum = 0;//0表示为空,1表示画一张图,2表示画二张图,3表示画三张图
            string dataType = string.Empty;
            //期望值
            if (isLod == false && isEstA == false && isEstD == false)
            {
                // Same flag table and pane structure as CreateGraph_SIM, used for method 3.
                // GetData_R reads methods 2 and 3 the same way, so the drawings differ only in the
                // data that figures2D holds.
                isM = false;
                dataNum = 0;
                dataType = string.Empty;
            }
            else if (isLod == true && isEstA == false && isEstD == false)
            {
                isM = false;
                dataNum = 1;
                dataType = "LOD";
            }
            else if (isLod == false && isEstA == true && isEstD == false)
            {
                isM = false;
                dataNum = 1;
                dataType = "EstA";
            }
            else if (isLod == false && isEstA == false && isEstD == true)
            {
                isM = false;
                dataNum = 1;
                dataType = "EstD";
            }
            else if (isLod == false && isEstA == true && isEstD == true)
            {
                //所有性状都使用MasterPane
                if (traitID == 0)
                {
                    isM = true;
                    dataNum = 2;
                }
                else
                {
                    isM = false;
                    dataNum = 2;
                }
                dataType = "EstA,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == false)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 2;
                dataType = "LOD,EstA";
            }
            else if (isLod == true && isEstA == false && isEstD == true)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 2;
                dataType = "LOD,EstD";
            }
            else if (isLod == true && isEstA == true && isEstD == true)
            {
                //所有性状都使用MasterPane
                isM = true;
                dataNum = 3;
                dataType = "LOD,EstA,EstD";
            }
            //绘图
            if (isM == false)//只需要画一张图或者全部控件为空
            {
                // Picked-chromosome row for method 3, one curve pane per picked chromosome.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))//所有染色体
                {
                    MasterPane myMaster = new MasterPane();//总图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    for (int i = 0; i < figures2D.linkage.Count; i++)
                    {
                        if (TS_chromosomeNames[i])
                        {
                            if (dataNum == 1)
                            {
                                GraphPane myPane = new GraphPane();//小图层
                                //绘图
                                if (traitID == 0)//全体性状
                                {
                                    if (dataNum == 1)
                                    {
                                        myPane = GetMyPane(method, traitNum, i + 1, dataType,
                                       ref firstTraitName);//traitNum性状数
                                    }
                                }
                                else if (traitID > 0)//单个性状
                                {
                                    if (dataNum == 1)
                                    {
                                        myPane = GetMyPane_Lod(method, traitNum, i + 1, traitID,
                                      dataType, ref firstTraitName);
                                    }
                                    else if (dataNum == 2)
                                    {
                                        myPane = GetMyPane_Est(method, traitNum, i + 1, traitID,
                                      ref firstTraitName);
                                    }
                                }
                                //一定要先设置好instance的属性才可以add
                                myPane.XAxis.Title.Text = GetXAxisTitle(true, false, i + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                                myPane.Title.Text = GetTile(traitID, firstTraitName);
                                myPane.Chart.Fill = GetFill("Chart");
                                //去掉上下左右坐标
                                CreatePane(ref myPane, i + 1);
                                //添加
                                myMaster.Add(myPane);
                            }
                            else if (dataNum == 2)
                            {
                                GraphPane myPane = GetMyPane_Est(method, traitNum, i + 1, traitID,
                                    ref firstTraitName);
                                //一定要先设置好instance的属性才可以add
                                myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, i + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                                myPane.Title.Text = GetTile(traitID, firstTraitName);
                                myPane.Chart.Fill = GetFill("Chart");
                                //去掉上下左右坐标
                                CreatePane(ref myPane, i + 1);
                                //添加
                                myMaster.Add(myPane);
                            }
                        }
                    }
                    //添加总图参数
                    myMaster.Title.Text = GetTile(traitID, firstTraitName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);
                    //复制
                    zgc.MasterPane = myMaster;
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SingleRow);
                        zgc.AxisChange();
                    }
                }
                else//单个染色体
                {
                    GraphPane myPane = new GraphPane();//单独的一个图层不需要画大图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    //绘图
                    if (traitID == 0)//全体性状
                    {
                        if (dataNum == 1)
                        {
                            // All traits, or only the picked ones, are drawn in one pane. With
                            // chromosomeID 0 the pane also gets chromosome dividers from
                            // MyPaneAddChromosome.
                            myPane = GetMyPane(method, traitNum, chromosomeID, dataType,
                           ref firstTraitName);//traitNum性状数
                        }
                    }
                    else if (traitID > 0)//单个性状
                    {
                        if (dataNum == 1)
                        {
                            myPane = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                          dataType, ref firstTraitName);
                        }
                        else if (dataNum == 2)
                        {
                            myPane = GetMyPane_Est(method, traitNum, chromosomeID, traitID,
                          ref firstTraitName);
                        }
                    }
                    //一定要先设置好instance的属性才可以add
                    myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                    myPane.Title.Text = GetTile(traitID, firstTraitName);
                    myPane.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane, 0);
                    //复制
                    zgc.GraphPane = myPane;
                    zgc.AxisChange();
                }
            }
            else//需要画多张图
            {
                MasterPane myMaster = new MasterPane();//总图层
                string firstTraitName = string.Empty;//记录第一个性状的名称
                // Two-effect master for all traits. Change_T_ToolStrip and the effect click
                // handlers clear one of the effects in all-traits mode, so this case is not
                // reached from those clicks.
                if (dataType == "EstA,EstD" && traitID == 0)
                {
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "EstA",
                   ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "EstA");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID, "EstD",
                   ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane2.YAxis.Title.Text = GetYAxisTitle(1, "EstD");
                    myPane2.Title.Text = GetTile(traitID, firstTraitName);
                    myPane2.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane2, 2);
                    //添加
                    myMaster.Add(myPane2);
                }
                else if (traitID == 0)
                {
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "LOD",
                  ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    //两张图
                    if (dataNum == 2)
                    {
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[1], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                    }//三张图
                    else if (dataNum == 3)
                    {
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[1], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                        //最后一个不属于关键字
                        GraphPane myPane3 = GetMyPane(method, traitNum, chromosomeID,
                       anotherDataType[2], ref firstTraitName);//traitNum性状数
                        //一定要先设置好instance的属性才可以add
                        myPane3.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane3.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[2]);
                        myPane3.Title.Text = GetTile(traitID, firstTraitName);
                        myPane3.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane3, 3);
                        //添加
                        myMaster.Add(myPane3);
                    }
                }
                else if (traitID > 0)
                {
                    // Single-trait master: LOD pane first, then a second single-series pane or the
                    // combined effect pane.
                    GraphPane myPane1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                     "LOD", ref firstTraitName);
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    //两张图
                    if (dataNum == 2)
                    {
                        string[] anotherDataType = dataType.Split(',');
                        GraphPane myPane2 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                     anotherDataType[1], ref firstTraitName);
                        //一定要先设置好instance的属性才可以add
                        myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                        myPane2.Title.Text = GetTile(traitID, firstTraitName);
                        myPane2.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane2, 2);
                        //添加
                        myMaster.Add(myPane2);
                    }
                    else if (dataNum == 3)
                    {
                        GraphPane myPane3 = GetMyPane_Est(method, traitNum, chromosomeID, traitID,
                     ref firstTraitName);
                        //一定要先设置好instance的属性才可以add
                        myPane3.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                        myPane3.YAxis.Title.Text = GetYAxisTitle(2, "EstA,EstD");
                        myPane3.Title.Text = GetTile(traitID, firstTraitName);
                        myPane3.Chart.Fill = GetFill("Chart");
                        //去掉上下左右坐标
                        CreatePane(ref myPane3, 2);
                        //添加
                        myMaster.Add(myPane3);
                    }
                }
                //添加总图参数
                myMaster.Title.Text = GetTile(traitID, firstTraitName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                //复制
                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    // ExplicitCol12 layout, as in the other builders.
                    myMaster.SetLayout(g, PaneLayout.ExplicitCol12);
                    zgc.AxisChange();
                }
            }
        }
        /// <summary>
        /// 绘制SGM的二维图
        /// </summary>
        /// <param name="zgc">控件</param>
        private void CreateGraph_SGM(ZedGraphControl zgc)
        {
            //性状数量
            int traitNum = figures2D.traitNum;
            //数据总数
            //Master
            bool isM = false;//false表示GraphPane,true表示MasterPane
            int dataNum = 0;//0表示为空,1表示画一张图,2表示画二张图
            string dataType = string.Empty;
            //期望值
            if (isLodSGM == false && isFreqDiff == false)
            {
                // Two flags give three live cases: neither (empty pane), one (a single series) or
                // both (a two-pane master). FreqDiff is read from the table column of that name.
                isM = false;
                dataNum = 0;
                dataType = string.Empty;
            }
            else if (isLodSGM == true && isFreqDiff == false)
            {
                isM = false;
                dataNum = 1;
                dataType = "LOD";
            }
            else if (isLodSGM == false && isFreqDiff == true)
            {
                isM = false;
                dataNum = 1;
                dataType = "FreqDiff";
            }
            else if (isLodSGM == true && isFreqDiff == true)
            {

                //所有性状都使用MasterPane
                isM = true;
                dataNum = 2;


                dataType = "LOD,FreqDiff";
            }
            //绘图
            if (isM == false)//只需要画一张图或者全部控件为空
            {
                // Picked-chromosome row: one bar pane per picked chromosome, in linkage order.
                if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))//所有染色体
                {
                    MasterPane myMaster = new MasterPane();//总图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    for (int i = 0; i < figures2D.linkage.Count; i++)
                    {
                        if (TS_chromosomeNames[i])
                        {
                            if (dataNum == 1)
                            {
                                GraphPane myPane = new GraphPane();//小图层
                                //绘图
                                if (traitID == 0)//全体性状
                                {
                                    if (dataNum == 1)
                                    {
                                        myPane = GetMyPane(method, traitNum, i + 1, dataType,
                                       ref firstTraitName);//traitNum性状数
                                    }
                                }
                                else if (traitID > 0)//单个性状
                                {
                                    if (dataNum == 1)
                                    {
                                        // SGM has only single-series panes, so the two-effect path
                                        // of the other builders is absent here.
                                        myPane = GetMyPane_Lod(method, traitNum, i + 1, traitID,
                                      dataType, ref firstTraitName);
                                    }
                                }
                                //一定要先设置好instance的属性才可以add
                                myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, i + 1);
                                myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                                myPane.Title.Text = GetTile(traitID, firstTraitName);
                                myPane.Chart.Fill = GetFill("Chart");
                                //去掉上下左右坐标
                                CreatePane(ref myPane, i + 1);
                                //添加
                                myMaster.Add(myPane);
                            }
                        }
                    }
                    //添加总图参数
                    myMaster.Title.Text = GetTile(traitID, firstTraitName);
                    myMaster.Fill = GetFill("Master");
                    CreateMasterPane(ref myMaster);
                    //复制
                    zgc.MasterPane = myMaster;
                    using (Graphics g = this.CreateGraphics())
                    {
                        myMaster.SetLayout(g, PaneLayout.SingleRow);
                        zgc.AxisChange();
                    }
                }
                else//单个染色体
                {
                    GraphPane myPane = new GraphPane();//单独的一个图层不需要画大图层
                    string firstTraitName = string.Empty;//记录第一个性状的名称
                    //绘图
                    if (traitID == 0)//全体性状
                    {
                        if (dataNum == 1)
                        {
                            // One pane for all traits (or only the picked ones). With chromosomeID
                            // 0, GetData_R uses MarkerID as X across the whole genome.
                            myPane = GetMyPane(method, traitNum, chromosomeID, dataType,
                           ref firstTraitName);//traitNum性状数
                        }
                    }
                    else if (traitID > 0)//单个性状
                    {
                        if (dataNum == 1)
                        {
                            myPane = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                          dataType, ref firstTraitName);
                        }
                    }
                    //一定要先设置好instance的属性才可以add
                    myPane.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane.YAxis.Title.Text = GetYAxisTitle(dataNum, dataType);
                    myPane.Title.Text = GetTile(traitID, firstTraitName);
                    myPane.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane, 0);
                    //复制
                    zgc.GraphPane = myPane;
                    zgc.AxisChange();
                }
            }
            else//需要画二张图
            {
                MasterPane myMaster = new MasterPane();//总图层
                string firstTraitName = string.Empty;//记录第一个性状的名称
                // All traits: an LOD pane, then a frequency-difference pane, each drawing every
                // picked trait. Splitting LOD,FreqDiff gives FreqDiff at index 1.
                if (traitID == 0)
                {
                    GraphPane myPane1 = GetMyPane(method, traitNum, chromosomeID, "LOD",
                  ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    string[] anotherDataType = dataType.Split(',');
                    GraphPane myPane2 = GetMyPane(method, traitNum, chromosomeID,
                   anotherDataType[1], ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                    myPane2.Title.Text = GetTile(traitID, firstTraitName);
                    myPane2.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane2, 2);
                    //添加
                    myMaster.Add(myPane2);
                }
                else if (traitID > 0)
                {
                    // One trait: the same two panes via GetMyPane_Lod, each with a single black
                    // bar series.
                    GraphPane myPane1 = GetMyPane_Lod(method, traitNum, chromosomeID, traitID,
                     "LOD", ref firstTraitName);//traitNum性状数
                    //一定要先设置好instance的属性才可以add
                    myPane1.XAxis.Title.Text = GetXAxisTitle(isM, true, chromosomeID);
                    myPane1.YAxis.Title.Text = GetYAxisTitle(1, "LOD");
                    myPane1.Title.Text = GetTile(traitID, firstTraitName);
                    myPane1.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane1, 1);
                    //添加
                    myMaster.Add(myPane1);
                    string[] anotherDataType = dataType.Split(',');
                    GraphPane myPane2 = GetMyPane_Lod(method, traitNum, chromosomeID,
                                        traitID, anotherDataType[1], ref firstTraitName);
                    //一定要先设置好instance的属性才可以add
                    myPane2.XAxis.Title.Text = GetXAxisTitle(isM, false, chromosomeID);
                    myPane2.YAxis.Title.Text = GetYAxisTitle(1, anotherDataType[1]);
                    myPane2.Title.Text = GetTile(traitID, firstTraitName);
                    myPane2.Chart.Fill = GetFill("Chart");
                    //去掉上下左右坐标
                    CreatePane(ref myPane2, 2);
                    //添加
                    myMaster.Add(myPane2);

                }
                //添加总图参数
                myMaster.Title.Text = GetTile(traitID, firstTraitName);
                myMaster.Fill = GetFill("Master");
                CreateMasterPane(ref myMaster);

                //复制
                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    // ExplicitCol12 layout for the two stacked panes.
                    myMaster.SetLayout(g, PaneLayout.ExplicitCol12);
                    zgc.AxisChange();
                }
            }
        }
        /// <summary>
        /// 得到作图的数据
        /// </summary>
        /// <param name="methodData">方法号</param>
        /// <param name="traitNum">性状数</param>
        /// <param name="chromosomeID">染色体号</param>
        /// <param name="datatype">数据类型</param>
        /// <param name="tName">性状名称</param>
        /// <returns>作图的数据列表</returns>
        private GraphPane GetMyPane(int methodData, int traitNum, int chromosomeID,
            string datatype, ref string tName)
        {
            //生成所有性状的图
            int maxNum = 0;//作图数据行中的最大者
            // Builds one pane of several traits for one dataType. It is only called in all-traits
            // mode, so the trait flags here hold the user's picks, not the current trait.
            GraphPane pnlfs = new GraphPane();//总的panel
            string[] lableX = new string[0];//x轴上的小标签
            // All extremes start at 0 and only widen, so the X and Y limits always include 0.
            double XAxisMin = 0;
            double XAxisMax = 0;
            double YAxisMin = 0;
            double YAxisMax = 0;
            for (int i = 1; i <= traitNum; i++)
            {
                // IsAnyChecked is true when at least one trait is picked. Then only picked traits
                // are drawn; otherwise all traits are. Trait i pairs with flag i - 1.
                if (IsAnyChecked(TS_traitNames))
                {
                    if (TS_traitNames[i - 1])
                    {
                        //获取要绘制的性状列
                        double XAxisMin1 = 0;
                        double XAxisMax1 = 0;
                        double YAxisMin1 = 0;
                        double YAxisMax1 = 0;
                        // GetData_R overwrites tName with this trait's name, which becomes the
                        // series label. lableX is overwritten too, so the bar text labels come
                        // from the last trait read.
                        PointPairList currentList = GetData_R(method, i, chromosomeID,
                            datatype, ref tName, ref lableX, ref XAxisMin1, ref XAxisMax1,
                            ref YAxisMin1, ref YAxisMax1);
                        // One empty trait ends the whole pane: later traits are skipped, and the
                        // scales, markers and threshold line below are never applied.
                        if (currentList == null || currentList.Count == 0)
                        {
                            return pnlfs;
                        }
                        // maxNum is the longest list, and it sizes the bar X axis below.
                        if (maxNum < currentList.Count)
                        {
                            maxNum = currentList.Count;
                        }
                        //最小
                        if (XAxisMin > XAxisMin1)
                        {
                            XAxisMin = XAxisMin1;
                        }
                        //最大
                        if (XAxisMax < XAxisMax1)
                        {
                            XAxisMax = XAxisMax1;
                        }
                        //最小
                        if (YAxisMin > YAxisMin1)
                        {
                            YAxisMin = YAxisMin1;
                        }
                        //最大
                        if (YAxisMax < YAxisMax1)
                        {
                            YAxisMax = YAxisMax1;
                        }
                        //增加线段
                        if (methodData == 1 || methodData == 5)
                        {
                            // Bars for SMA and SGM, curves for interval mapping. Colour comes from
                            // the trait number, so trait 2 is green (GetColor(2)) in every pane.
                            BarItem myBar = pnlfs.AddBar(tName, currentList, GetColor(i));
                            CreateBarItem(ref myBar, i);
                        }
                        else if (methodData == 2 || methodData == 3)
                        {
                            // Curves use GetSymbolType("Line"), which is SymbolType.None, so only
                            // the line is drawn.
                            LineItem myCurve = pnlfs.AddCurve(tName, currentList, GetColor(i), GetSymbolType("Line"));
                            CreateLineItem(ref myCurve, i, traitNum);
                        }
                    }
                }
                else
                {
                    //获取要绘制的性状列
                    double XAxisMin1 = 0;
                    double XAxisMax1 = 0;
                    double YAxisMin1 = 0;
                    double YAxisMax1 = 0;
                    // Same steps as above when no trait is picked: every trait from 1 to traitNum
                    // is drawn.
                    PointPairList currentList = GetData_R(method, i, chromosomeID,
                        datatype, ref tName, ref lableX, ref XAxisMin1, ref XAxisMax1,
                        ref YAxisMin1, ref YAxisMax1);
                    if (currentList == null || currentList.Count == 0)
                    {
                        return pnlfs;
                    }
                    if (maxNum < currentList.Count)
                    {
                        maxNum = currentList.Count;
                    }
                    //最小
                    if (XAxisMin > XAxisMin1)
                    {
                        XAxisMin = XAxisMin1;
                    }
                    //最大
                    if (XAxisMax < XAxisMax1)
                    {
                        XAxisMax = XAxisMax1;
                    }
                    //最小
                    if (YAxisMin > YAxisMin1)
                    {
                        YAxisMin = YAxisMin1;
                    }
                    //最大
                    if (YAxisMax < YAxisMax1)
                    {
                        YAxisMax = YAxisMax1;
                    }
                    //增加线段
                    if (methodData == 1 || methodData == 5)
                    {
                        BarItem myBar = pnlfs.AddBar(tName, currentList, GetColor(i));
                        CreateBarItem(ref myBar, i);
                    }
                    else if (methodData == 2 || methodData == 3)
                    {
                        LineItem myCurve = pnlfs.AddCurve(tName, currentList, GetColor(i), GetSymbolType("Line"));
                        CreateLineItem(ref myCurve, i, traitNum);
                    }
                }
            }
            //获取一个性状所有染色体上的最大最小
            //y坐标最大值和最小值
            double XAxisMinMin = 0;
            double XAxisMaxMax = 0;
            // This second pass reads every chromosome for every trait only to find genome-wide
            // value extremes. XAxisMinMin and XAxisMaxMax end up holding Y values, so the Y scale
            // stays fixed while the user steps between chromosomes.
            for (int i = 1; i <= figures2D.linkage.Count; i++)
            {
                string[] lableX1 = new string[0];
                double XAxisMin1 = 0;
                double XAxisMax1 = 0;
                double YAxisMin1 = 0;
                double YAxisMax1 = 0;
                for (int j = 1; j <= traitNum; j++)
                {
                    double XAxisMin2 = 0;
                    double XAxisMax2 = 0;
                    double YAxisMin2 = 0;
                    double YAxisMax2 = 0;
                    //获取要绘制的性状列
                    GetData_R(method, j, i, datatype, ref tName, ref lableX1, ref XAxisMin2, ref XAxisMax2,
                        ref YAxisMin2, ref YAxisMax2);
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
                if (XAxisMinMin > YAxisMin1)
                {
                    XAxisMinMin = YAxisMin1;
                }
                if (XAxisMaxMax < YAxisMax1)
                {
                    XAxisMaxMax = YAxisMax1;
                }
            }
            // Curve panes get 1/30 of the range as a margin on each side. Values from -0.3 to 2.7
            // span 3, so the axis runs from -0.4 to 2.8.
            double YAxisMin3 = XAxisMinMin - (XAxisMaxMax - XAxisMinMin) / 30;
            double YAxisMax3 = XAxisMaxMax + (XAxisMaxMax - XAxisMinMin) / 30;

            //范围
            if (methodData == 1 || methodData == 5)
            {
                // For one chromosome GetData_R numbers bars 1 to n, so a 0 to n + 1 axis leaves an
                // empty slot at each end. The Y range is the unpadded genome-wide one.
                pnlfs.XAxis.Scale.Min = 0;
                pnlfs.XAxis.Scale.Max = maxNum + 1;
                pnlfs.YAxis.Scale.Min = XAxisMinMin;
                pnlfs.YAxis.Scale.Max = XAxisMaxMax;
                pnlfs.XAxis.Scale.TextLabels = lableX;
            }
            else if (methodData == 2 || methodData == 3)
            {
                // Curves use the X range reported by GetData_R: 0 to the chromosome length, or 0
                // to the summed length for the whole genome. The padded Y range is applied here.
                // Markers, dividers and the threshold line come after the scales because they read
                // Scale.Min and Max.
                pnlfs.XAxis.Scale.Min = XAxisMin;
                pnlfs.XAxis.Scale.Max = XAxisMax;
                pnlfs.YAxis.Scale.Min = YAxisMin3;
                pnlfs.YAxis.Scale.Max = YAxisMax3;
                //标记名称
                MyPaneAddMarkers(ref pnlfs, chromosomeID);
                //染色体边框
                if (chromosomeID == 0)
                {
                    // Dividers and chromosome labels only make sense on the concatenated genome
                    // axis, so they are added only when the pane shows all chromosomes.
                    MyPaneAddChromosome(ref pnlfs);
                }
                //LOD阈值线
                if (datatype == "LOD")
                {
                    // The threshold is drawn only for LOD data and only when the toggle is on. It
                    // spans the X scale set just above.
                    MyPaneAddLODlines(ref pnlfs, traitID, traitNum);
                }
            }

            return pnlfs;
        }
        /// <summary>
        /// 得到作图的数据
        /// </summary>
        /// <param name="methodData">方法号</param>
        /// <param name="traitNum">性状数</param>
        /// <param name="chromosomeID">染色体号</param>
        /// <param name="datatype">数据类型</param>
        /// <param name="tName">性状名称</param>
        /// <returns>作图的数据列表</returns>
        private GraphPane GetMyPane_Lod(int methodData, int traitNum, int chromosomeID,
            int traitID, string datatype, ref string tName)
        {
            //生成所有性状的图
            int maxNum = 0;//作图数据行中的最大者
            // Single-trait pane for any one dataType. Unlike GetMyPane it reads only the given
            // traitID, labels the series by data type through GetL, and colours it black through
            // GetColor(0).
            GraphPane pnlfs = new GraphPane();//总的panel
            string[] lableX = new string[0];//x轴上的小标签
            //获取要绘制的性状列
            double XAxisMin = 0;
            double XAxisMax = 0;
            double YAxisMin = 0;
            double YAxisMax = 0;
            // GetData_R receives the form's method field rather than methodData; every call shown
            // passes the same code for both.
            PointPairList currentList = GetData_R(method, traitID, chromosomeID,
                datatype, ref tName, ref lableX, ref XAxisMin, ref XAxisMax,
                ref YAxisMin, ref YAxisMax);
            // An empty or missing list returns a bare pane with ZedGraph's default scales and no
            // markers.
            if (currentList == null || currentList.Count == 0)
            {
                return pnlfs;
            }
            if (maxNum < currentList.Count)
            {
                maxNum = currentList.Count;
            }

            //获取一个性状所有染色体上的最大最小
            //y坐标最大值和最小值
            double YAxisMin1 = 0;
            double YAxisMax1 = 0;
            // Y limits come from the same trait across all chromosomes, so the vertical scale
            // stays the same while the user steps chromosomes.
            for (int i = 1; i <= figures2D.linkage.Count; i++)
            {
                string[] lableX1 = new string[0];
                double XAxisMin1 = 0;
                double XAxisMax1 = 0;
                double YAxisMin2 = 0;
                double YAxisMax2 = 0;
                //获取要绘制的性状列
                GetData_R(method, traitID, i, datatype, ref tName, ref lableX1, ref XAxisMin1, ref XAxisMax1,
                    ref YAxisMin2, ref YAxisMax2);
                if (YAxisMin1 > YAxisMin2)
                {
                    YAxisMin1 = YAxisMin2;
                }
                if (YAxisMax1 < YAxisMax2)
                {
                    YAxisMax1 = YAxisMax2;
                }
            }
            // Same 1/30 padding as GetMyPane, used only for curves.
            double YAxisMin3 = YAxisMin1 - (YAxisMax1 - YAxisMin1) / 30;
            double YAxisMax3 = YAxisMax1 + (YAxisMax1 - YAxisMin1) / 30;
            if (methodData == 1 || methodData == 5)
            {
                // Bars use the unpadded Y range and the 0 to n + 1 slot axis with marker-name
                // labels.
                BarItem myBar = pnlfs.AddBar(GetL(datatype), currentList, GetColor(0));
                CreateBarItem(ref myBar, 1);
                //范围
                pnlfs.XAxis.Scale.Min = 0;
                pnlfs.XAxis.Scale.Max = maxNum + 1;
                pnlfs.YAxis.Scale.Min = YAxisMin1;
                pnlfs.YAxis.Scale.Max = YAxisMax1;
                pnlfs.XAxis.Scale.TextLabels = lableX;

            }
            else if (methodData == 2 || methodData == 3)
            {
                // The curve path adds marker points, genome dividers for id 0, and the threshold
                // for LOD data, after the scales are set.
                LineItem myCurve = pnlfs.AddCurve(GetL(datatype), currentList, GetColor(0), GetSymbolType("Line"));
                CreateLineItem(ref myCurve, 1, traitNum);
                //范围
                pnlfs.XAxis.Scale.Min = XAxisMin;
                pnlfs.XAxis.Scale.Max = XAxisMax;
                pnlfs.YAxis.Scale.Min = YAxisMin3;
                pnlfs.YAxis.Scale.Max = YAxisMax3;
                //标记名称
                MyPaneAddMarkers(ref pnlfs, chromosomeID);
                //染色体边框
                if (chromosomeID == 0)
                {
                    MyPaneAddChromosome(ref pnlfs);
                }
                //LOD阈值线
                if (datatype == "LOD")
                {
                    MyPaneAddLODlines(ref pnlfs, traitID, traitNum);
                }
            }
            return pnlfs;
        }
        private GraphPane GetMyPane_Est(int methodData, int traitNum, int chromosomeID,
             int traitID, ref string tName)
        {
            //生成所有性状的图
            int maxNum = 0;//作图数据行中的最大者
            // Overlays Additive and Dominance for one trait on one chromosome, or on the whole
            // genome when chromosomeID is 0.
            GraphPane pnlfs = new GraphPane();//总的panel
            string[] lableX = new string[0];//x轴上的小标签
            double XAxisMin = 0;
            double XAxisMax = 0;
            double YAxisMin = 0;
            double YAxisMax = 0;
            //获取要绘制的性状列
            string[] lableX1 = new string[0];
            double XAxisMin1 = 0;
            double XAxisMax1 = 0;
            double YAxisMin1 = 0;
            double YAxisMax1 = 0;
            PointPairList currentListA = GetData_R(method, traitID, chromosomeID,
                "EstA", ref tName, ref lableX, ref XAxisMin, ref XAxisMax,
                ref YAxisMin, ref YAxisMax);
            PointPairList currentListD = GetData_R(method, traitID, chromosomeID,
                "EstD", ref tName, ref lableX1, ref XAxisMin1, ref XAxisMax1,
                ref YAxisMin1, ref YAxisMax1);
            // An empty Additive list returns a bare pane, so nothing is drawn for that chromosome.
            if (currentListA == null || currentListA.Count == 0)
            {
                return pnlfs;
            }
            if (maxNum < currentListA.Count)
            {
                maxNum = currentListA.Count;
            }
            //最小
            if (YAxisMin > YAxisMin1)
            {
                YAxisMin = YAxisMin1;
            }
            //最大
            if (YAxisMax < YAxisMax1)
            {
                YAxisMin = YAxisMin1;
            }
            //获取一个性状所有染色体上的最大最小
            //y坐标最大值和最小值
            double YAxisMin2 = 0;
            double YAxisMax2 = 0;
            double YAxisMin3 = 0;
            double YAxisMax3 = 0;
            // Y limits cover both effects of this trait on every chromosome. For each chromosome,
            // the smaller minimum and the larger maximum of the two effects are folded into the
            // running genome-wide pair.
            for (int i = 1; i <= figures2D.linkage.Count; i++)
            {
                string[] lableX3 = new string[0];
                double XAxisMin3 = 0;
                double XAxisMax3 = 0;
                double XAxisMin4 = 0;
                double XAxisMax4 = 0;
                double YAxisMin4 = 0;
                double YAxisMax4 = 0;
                double YAxisMin5 = 0;
                double YAxisMax5 = 0;
                //获取要绘制的性状列
                GetData_R(method, traitID, i, "EstA", ref tName, ref lableX3, ref XAxisMin3, ref XAxisMax3,
                   ref YAxisMin4, ref YAxisMax4);
                GetData_R(method, traitID, i, "EstD", ref tName, ref lableX3, ref XAxisMin4, ref XAxisMax4,
                    ref YAxisMin5, ref YAxisMax5);
                if (YAxisMin4 > YAxisMin5)
                {
                    YAxisMin4 = YAxisMin5;
                }
                if (YAxisMax4 < YAxisMax5)
                {
                    YAxisMax4 = YAxisMax5;
                }
                if (YAxisMin2 > YAxisMin4)
                {
                    YAxisMin2 = YAxisMin4;
                }
                if (YAxisMax2 < YAxisMax4)
                {
                    YAxisMax2 = YAxisMax4;
                }
            }
            // 1/30 padding of the combined effect range, used only by the curve path.
            YAxisMin3 = YAxisMin2 - (YAxisMax2 - YAxisMin2) / 30;
            YAxisMax3 = YAxisMax2 + (YAxisMax2 - YAxisMin2) / 30;
            if (methodData == 1 || methodData == 5)
            {
                // Colours are fixed here (black for Additive, red for Dominance) rather than taken
                // from GetColor, so the two effects look the same in every method.
                BarItem myBar = pnlfs.AddBar(GetL("EstA"), currentListA, Color.Black);
                CreateBarItem(ref myBar, 1);
                BarItem myBar1 = pnlfs.AddBar(GetL("EstD"), currentListD, Color.Red);
                CreateBarItem(ref myBar1, 2);
                //范围
                pnlfs.XAxis.Scale.Min = 0;
                pnlfs.XAxis.Scale.Max = maxNum + 1;
                pnlfs.YAxis.Scale.Min = YAxisMin2;
                pnlfs.YAxis.Scale.Max = YAxisMax2;
                pnlfs.XAxis.Scale.TextLabels = lableX;
            }
            else if (methodData == 2 || methodData == 3)
            {
                // No threshold line is added here, because MyPaneAddLODlines is only for LOD data.
                LineItem myCurve = pnlfs.AddCurve(GetL("EstA"), currentListA, Color.Black, GetSymbolType("Line"));
                CreateLineItem(ref myCurve, 1, traitNum);
                LineItem myCurve1 = pnlfs.AddCurve(GetL("EstD"), currentListD, Color.Red, GetSymbolType("Line"));
                CreateLineItem(ref myCurve1, 2, traitNum);
                //范围
                pnlfs.XAxis.Scale.Min = XAxisMin;
                pnlfs.XAxis.Scale.Max = XAxisMax;
                pnlfs.YAxis.Scale.Min = YAxisMin3;
                pnlfs.YAxis.Scale.Max = YAxisMax3;
                //标记名称
                MyPaneAddMarkers(ref pnlfs, chromosomeID);
                //染色体边框
                if (chromosomeID == 0)
                {
                    MyPaneAddChromosome(ref pnlfs);
                }
            }
            return pnlfs;
        }
        /// <summary>
        /// 得到新的图层
        /// </summary>
        /// <param name="methodData">方法号</param>
        /// <param name="chromosomeID">染色体号</param>
        /// <param name="cName">lable标签</param>
        /// <returns>新的图层</returns>
        private GraphPane GetMyPane_LinkageMap_LOD(int methodData, int chromosomeID, out string cName)
        {
            // Builds a rotated LOD chart beside a drawn linkage map. ChangePoint turns the
            // GetData_R points so position runs downward and LOD runs to the right. Frame lines,
            // LOD tick labels and the chromosome bar are then added as curves and text objects.
            GraphPane myPane = new GraphPane();
            cName = figures2D.linkage[chromosomeID - 1].ChrName;
            int markerCount = figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
            List<string> markerNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
            List<double> markerPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
            double length = figures2D.linkage[chromosomeID - 1].GetLength();
            double Startpos0 = figures2D.linkage[chromosomeID - 1].StartPos0();
            // A zero-length chromosome is given length 5, so the text and tick offsets below,
            // which are fractions of length, stay nonzero.
            if (length == 0)
            {
                length = 5;
            }
            //性状数
            int traitNum = figures2D.traitNum;
            string dataTpye = string.Empty;//数据类型
            string[] lableX = new string[0];//X轴数据标签
            //得到一个X轴最小值和最大值
            double XAxisMin = 0;
            double XAxisMax = 0;
            double YAxisMin = 0;
            double YAxisMax = 0;
            //绘制曲线
            if (traitID == 0)
            {
                // Trait loop as in GetMyPane: only picked traits when any is picked, and an empty
                // list returns the pane at once.
                for (int i = 1; i <= traitNum; i++)
                {
                    if (IsAnyChecked(TS_traitNames))
                    {
                        if (TS_traitNames[i - 1])
                        {//表示绘该性状曲线
                            double XAxisMin1 = 0;
                            double XAxisMax1 = 0;
                            double YAxisMin1 = 0;
                            double YAxisMax1 = 0;
                            PointPairList currentList = GetData_R(methodData, i, chromosomeID, "LOD",
                                ref dataTpye, ref lableX, ref XAxisMin1, ref XAxisMax1, ref YAxisMin1, ref YAxisMax1);
                            if (currentList == null || currentList.Count == 0)
                            {
                                return myPane;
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
                            // ChangePoint maps each (position, LOD) point to (LOD, -position).
                            LineItem myCurve = myPane.AddCurve(dataTpye, ChangePoint(currentList), GetColor(i), GetSymbolType("Line"));
                            CreateLineItem(ref myCurve, i, traitNum);
                        }
                    }
                    else
                    {
                        //获取要绘制的性状列
                        double XAxisMin1 = 0;
                        double XAxisMax1 = 0;
                        double YAxisMin1 = 0;
                        double YAxisMax1 = 0;
                        PointPairList currentList = GetData_R(methodData, i, chromosomeID, "LOD",
                            ref dataTpye, ref lableX, ref XAxisMin1, ref XAxisMax1, ref YAxisMin1, ref YAxisMax1);
                        if (currentList == null || currentList.Count == 0)
                        {
                            return myPane;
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
                        LineItem myBar = myPane.AddCurve(dataTpye, ChangePoint(currentList), GetColor(i), GetSymbolType("Line"));
                        CreateLineItem(ref myBar, i, traitNum);
                    }
                }
            }
            else
            {
                //获取要绘制的性状列
                PointPairList currentList = GetData_R(methodData, traitID, chromosomeID, "LOD",
                    ref dataTpye, ref lableX, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
                // The single-trait curve is drawn in black, the GetColor(0) entry.
                LineItem myBar = myPane.AddCurve(dataTpye, ChangePoint(currentList), GetColor(0), GetSymbolType("Line"));
                CreateLineItem(ref myBar, 1, traitNum);
            }
            //得到Y轴最小值和最大值
            double YAxisMinAll = 0;
            double YAxisMaxAll = 0;
            // Finds the genome-wide LOD extremes over all traits. After ChangeXY these become the
            // horizontal range.
            for (int i = 1; i <= figures2D.linkage.Count; i++)
            {
                string[] lableX1 = new string[0];
                double YAxisMin2 = 0;
                double YAxisMax2 = 0;
                for (int j = 1; j <= traitNum; j++)
                {
                    //获取要绘制的性状列
                    double XAxisMin1 = 0;
                    double XAxisMax1 = 0;
                    double YAxisMin3 = 0;
                    double YAxisMax3 = 0;
                    GetData_R(methodData, j, i, "LOD", ref dataTpye, ref lableX1, ref XAxisMin1, ref XAxisMax1,
                        ref YAxisMin3, ref YAxisMax3);
                    if (YAxisMin2 > YAxisMin3)
                    {
                        YAxisMin2 = YAxisMin3;
                    }
                    if (YAxisMax2 < YAxisMax3)
                    {
                        YAxisMax2 = YAxisMax3;
                    }
                }
                if (YAxisMinAll > YAxisMin2)
                {
                    YAxisMinAll = YAxisMin2;
                }
                if (YAxisMaxAll < YAxisMax2)
                {
                    YAxisMaxAll = YAxisMax2;
                }
            }

            //标尺线变更
            YAxisMin = YAxisMinAll;
            YAxisMax = YAxisMaxAll;
            // ChangeXY applies the same turn to the limits. A position range of 0 to 120 with LOD
            // from 0 to 8 becomes X from 0 to 8 and Y from -120 to 0.
            ChangeXY(ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
            //y轴(竖轴)
            PointPairList yAxis = new PointPairList();
            // Horizontal rule along the top, at position 0, spanning the LOD range plus 1/30
            // extra.
            yAxis.Add(XAxisMin, YAxisMax);
            yAxis.Add(XAxisMax + (XAxisMax - XAxisMin) / 30, YAxisMax);
            LineItem myCurve1 = myPane.AddCurve(null, yAxis, Color.Black, SymbolType.None);
            CreateLineItemLinkageMap(ref myCurve1);
            //x轴(横轴)
            PointPairList xAxis = new PointPairList();
            // Vertical rule down the left edge, from position 0 to the far end of the chromosome.
            xAxis.Add(XAxisMin, YAxisMax);
            xAxis.Add(XAxisMin, YAxisMin);
            LineItem myCurve2 = myPane.AddCurve(null, xAxis, Color.Black, SymbolType.None);
            CreateLineItemLinkageMap(ref myCurve2);
            //LOD score
            TextObj text0 = new TextObj("LOD Score", (XAxisMin + XAxisMax) / 2, YAxisMax + length / 8);
            // The LOD Score title is centred over the LOD range, length/8 above the top rule.
            CreateTextObjLinkageMap(ref text0);
            myPane.GraphObjList.Add(text0);
            //比例尺标注线条(横竖坐标)
            double scale1 = GetScale(YAxisMaxAll - YAxisMinAll);
            //数(取整减一)
            int valueNum = Convert.ToInt32(Math.Floor((YAxisMaxAll - YAxisMinAll) / scale1));
            for (int i = 0; i <= valueNum; i++)
            {
                //具体数值
                double currentNum = XAxisMin + scale1 * i;
                //数值线条
                PointPairList curve = new PointPairList();
                // Each tick rises length/80 above the top rule. Its label sits length/20 above,
                // two points smaller than the other map text.
                curve.Add(currentNum, YAxisMax);
                curve.Add(currentNum, YAxisMax + length / 80);
                LineItem myCurve3 = myPane.AddCurve(null, curve, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref myCurve3);
                //数值显示
                TextObj text = new TextObj(Convert.ToString(currentNum),
                    currentNum, YAxisMax + length / 20, CoordType.AxisXYScale);
                CreateTextObjLinkageMap(ref text);
                text.FontSpec.Size = text.FontSpec.Size - 2;
                myPane.GraphObjList.Add(text);
            }
            //Marker(调用),左右列
            MyPaneAddLinkageMap(ref myPane, chromosomeID, XAxisMin * 2 - XAxisMax, XAxisMin, YAxisMin, YAxisMax, true);
            // The map occupies X from 2 * min - max to min, a band as wide as the LOD range to the
            // left of the chart. The axis starts one more width further left. LOD from 0 to 8 puts
            // the map at -8 to 0 and the axis at -16 to 8.8.
            myPane.XAxis.Scale.Min = XAxisMin * 2 - 2 * XAxisMax;
            myPane.XAxis.Scale.Max = XAxisMax + (XAxisMax - XAxisMin) / 10;
            // Y margins of length/10 below and length/5 above leave room for the bar caps and the
            // LOD title.
            myPane.YAxis.Scale.Min = YAxisMin - length / 10;
            myPane.YAxis.Scale.Max = YAxisMax + length / 5;
            //矫正
            if (length <= 5)
            {
                // Chromosomes of length 5 or less, including the zero-length case set to 5 above,
                // take their margins from the LOD range instead.
                myPane.YAxis.Scale.Min = YAxisMin - (XAxisMax - XAxisMin) / 5;
                myPane.YAxis.Scale.Max = YAxisMax + (XAxisMax - XAxisMin) / 5;
            }
            return myPane;
        }
        /// <summary>
        /// 得到新的图层
        /// </summary>
        /// <param name="methodData">方法号</param>
        /// <param name="chromosomeID">染色体号</param>
        /// <param name="cName">lable标签</param>
        /// <returns>新的图层</returns>
        private GraphPane GetMyPane_LinkageMap_QTL(int methodData, int chromosomeID, out string cName)
        {

            // Draws the linkage map in the X band -10 to 0, with position 0 at the top and -length
            // at the bottom. Each trait's QTLs are then placed as a column of symbols to the
            // right, one column per trait that has QTLs.
            GraphPane myPane = new GraphPane();
            cName = figures2D.linkage[chromosomeID - 1].ChrName;
            int markerCount = figures2D.linkage[chromosomeID - 1].MarkerNames.Count;
            List<string> markerNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
            List<double> markerPos = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
            double length = figures2D.linkage[chromosomeID - 1].GetLength();
            //过滤掉负情况
            double Startpos0 = figures2D.linkage[chromosomeID - 1].StartPos0();

            double XAxisMin = 0;
            double XAxisMax = 10;
            double YAxisMin = -length;
            double YAxisMax = 0;
            double XAxisMin1 = -XAxisMax;
            double YAxisMin1 = XAxisMin;
            double YAxisMax1 = YAxisMax;
            // MyPaneAddLinkageMap gets X from -10 to 0 and Y from -length to 0. With isLOD false,
            // its bar sits at -5.2 to -4.8.
            MyPaneAddLinkageMap(ref myPane, chromosomeID, XAxisMin1, YAxisMin1, YAxisMin, YAxisMax1, false);

            //数据
            //性状数
            int traitNum = figures2D.traitNum;
            // QTL columns are a third of a unit apart: the first at 1/3, the second at 2/3, and so
            // on.
            double scale1 = (YAxisMin1 - XAxisMin1) / 30;
            int lineCount = 1;
            // Vertical step between evenly spaced marker label rows, the same spacing
            // MyPaneAddLinkageMap uses for its labels. A zero-length chromosome falls back to 1.
            double YAxisMin2 = (YAxisMin1 - XAxisMin1) / 10;
            if (length != 0)
            {
                YAxisMin2 = length / (markerCount - 1);
            }
            //绘制曲线
            if (traitID == 0)
            {
                for (int i = 0; i < figures2D.traitNum; i++)
                {
                    if (IsAnyChecked(TS_traitNames))
                    {
                        if (TS_traitNames[i])
                        {//表示绘该性状曲线
                            string TraitName = string.Empty;
                            // Each trait's QTL list comes from GetData_Q. A trait with an empty or
                            // missing list is skipped.
                            PointPairList temp = GetData_Q(methodData, i + 1, chromosomeID, "LOD", ref TraitName);
                            if (temp == null || temp.Count == 0)
                            {
                                continue;
                            }
                            if (temp.Count > 0)
                            {
                                PointPairList YZ = new PointPairList();
                                for (int j = 0; j < temp.Count; j++)
                                {
                                    // idx becomes one more than the index of the last marker at or
                                    // before the QTL. It is then capped at markerCount - 1, so
                                    // markers idx - 1 and idx bracket the QTL.
                                    double data = temp[j].X;
                                    string tag = Convert.ToString(temp[j].Tag);
                                    int idx = 1;
                                    for (int k = 0; k < markerCount; k++)
                                    {
                                        if (data >= markerPos[k])
                                        {
                                            idx = k + 1;
                                        }
                                    }
                                    // A QTL at or beyond the last marker is moved into the last
                                    // marker interval, so markerPos[idx] stays in range.
                                    if (idx == markerCount)
                                    {
                                        idx = idx - 1;
                                    }
                                    // Interpolates into label-row coordinates. Take markers at 0,
                                    // 10 and 40 (length 40, rows 20 apart) and a QTL at 25. Then
                                    // idx is 2, a1 = -25, a2 = -10, a3 = -40 and b1 = -20, so yb1
                                    // = -20 - 20 * 15 / 30 = -30, halfway between rows 2 and 3.
                                    double a1 = -data;
                                    double a2 = -markerPos[idx - 1];
                                    double a3 = -markerPos[idx];
                                    double b1 = -YAxisMin2 * (idx - 1);
                                    double b2 = -YAxisMin2 * (idx);
                                    double ya1 = XAxisMin + lineCount * scale1;
                                    double yb1 = 0;
                                    if (a1 == a2)
                                    {
                                        yb1 = b1;
                                    }
                                    else if (a1 == a3)
                                    {
                                        yb1 = b2;
                                    }
                                    else
                                    {
                                        // A QTL outside the bracketing pair keeps y 0 and is drawn
                                        // at the top of the map.
                                        if (a1 < a2 && a1 > a3)
                                        {
                                            yb1 = b1 - (YAxisMin2 * (a2 - a1) / (a2 - a3));
                                        }
                                    }
                                    PointPair YZX = new PointPair(ya1, yb1, tag);
                                    YZ.Add(YZX);

                                }
                                // Each trait gets a shape and colour by trait number from
                                // CreatePointLinkageMapQTL. lineCount advances only for traits
                                // that had QTLs, so the columns stay packed.
                                LineItem myCurve = myPane.AddCurve(TraitName, YZ, Color.Black);
                                CreatePointLinkageMapQTL(ref myCurve, i + 1);
                                lineCount++;
                            }
                        }
                    }
                    else
                    {
                        //获取要绘制的性状列
                        string TraitName = string.Empty;
                        // Same column placement when no trait is picked: every trait with QTLs on
                        // this chromosome gets its own column.
                        PointPairList temp = GetData_Q(methodData, i + 1, chromosomeID, "LOD", ref TraitName);
                        if (temp == null || temp.Count == 0)
                        {
                            continue;
                        }
                        if (temp.Count > 0)
                        {
                            PointPairList YZ = new PointPairList();
                            for (int j = 0; j < temp.Count; j++)
                            {
                                double data = temp[j].X;
                                string tag = Convert.ToString(temp[j].Tag);
                                int idx = 1;
                                for (int k = 0; k < markerCount; k++)
                                {
                                    if (data >= markerPos[k])
                                    {
                                        idx = k + 1;
                                    }
                                }
                                if (idx == markerCount)
                                {
                                    idx = idx - 1;
                                }
                                double a1 = -data;
                                double a2 = -markerPos[idx - 1];
                                double a3 = -markerPos[idx];
                                double b1 = -YAxisMin2 * (idx - 1);
                                double b2 = -YAxisMin2 * (idx);
                                double ya1 = XAxisMin + lineCount * scale1;
                                double yb1 = 0;
                                if (a1 == a2)
                                {
                                    yb1 = b1;
                                }
                                else if (a1 == a3)
                                {
                                    yb1 = b2;
                                }
                                else
                                {
                                    if (a1 < a2 && a1 > a3)
                                    {
                                        yb1 = b1 - (YAxisMin2 * (a2 - a1) / (a2 - a3));
                                    }
                                }
                                PointPair YZX = new PointPair(ya1, yb1, tag);
                                YZ.Add(YZX);

                            }
                            LineItem myCurve = myPane.AddCurve(TraitName, YZ, Color.Black);
                            CreatePointLinkageMapQTL(ref myCurve, i + 1);
                            lineCount++;
                        }
                    }
                }
            }
            else
            {
                //获取要绘制的性状列
                string TraitName = string.Empty;
                // For a single trait, a trait with no QTLs returns the pane with only the map.
                PointPairList temp = GetData_Q(methodData, traitID, chromosomeID, "LOD", ref TraitName);
                if (temp == null || temp.Count == 0)
                {
                    return myPane;
                }
                if (temp.Count > 0)
                {
                    PointPairList YZ = new PointPairList();
                    for (int j = 0; j < temp.Count; j++)
                    {
                        double data = temp[j].X;
                        string tag = Convert.ToString(temp[j].Tag);
                        int idx = 1;
                        for (int k = 0; k < markerCount; k++)
                        {
                            if (data >= markerPos[k])
                            {
                                idx = k + 1;
                            }
                        }
                        if (idx == markerCount)
                        {
                            idx = idx - 1;
                        }
                        double a1 = -data;
                        double a2 = -markerPos[idx - 1];
                        double a3 = -markerPos[idx];
                        double b1 = -YAxisMin2 * (idx - 1);
                        double b2 = -YAxisMin2 * (idx);
                        double ya1 = XAxisMin + lineCount * scale1;
                        double yb1 = 0;
                        if (a1 == a2)
                        {
                            yb1 = b1;
                        }
                        else if (a1 == a3)
                        {
                            yb1 = b2;
                        }
                        else
                        {
                            if (a1 < a2 && a1 > a3)
                            {
                                yb1 = b1 - (YAxisMin2 * (a2 - a1) / (a2 - a3));
                            }
                        }
                        PointPair YZX = new PointPair(ya1, yb1, tag);
                        YZ.Add(YZX);

                    }
                    LineItem myCurve = myPane.AddCurve(TraitName, YZ, Color.Black);
                    CreatePointLinkageMapQTL(ref myCurve, traitID);
                    lineCount++;
                }
            }
            // X runs from -10 to one unit past the last column. The Y margins leave room above the
            // top cap and below the bottom one.
            myPane.XAxis.Scale.Min = XAxisMin1;
            myPane.XAxis.Scale.Max = XAxisMin + lineCount * scale1 + (YAxisMin1 - XAxisMin1) / 10;
            if (length != 0)
            {
                myPane.YAxis.Scale.Min = YAxisMin - length / 10;
                myPane.YAxis.Scale.Max = YAxisMax + length / 5;
            }
            return myPane;
        }
        /// <summary>
        /// 主图形形添加标记名称
        /// </summary>
        /// <param name="myPane">主图形</param>
        private void MyPaneAddMarkers(ref GraphPane myPane, int chromosomeID)
        {
            // chromosomeID is the pane's: 0 gives the whole-genome layout.
            if (chromosomeID == 0)
            {
                //全部染色体
                PointPairList list = new PointPairList();
                // tempValue is the summed length of earlier chromosomes, the same offset GetData_R
                // adds on the genome axis, so each marker lands under its curve. With chromosome 1
                // of length 100, a chromosome 2 marker at 35 whose map starts at 5 is placed at
                // 130.
                double tempValue = 0;
                for (int i = 0; i < figures2D.linkage.Count; i++)
                {
                    //数据准备
                    string CName = figures2D.linkage[i].ChrName;
                    List<double> mPosition = figures2D.linkage[i].GetMarkerPos();
                    List<string> mNames = figures2D.linkage[i].MarkerNames;
                    double length = figures2D.linkage[i].GetLength();
                    double Startpos0 = figures2D.linkage[i].StartPos0();
                    for (int j = 0; j < mPosition.Count; j++)
                    {
                        double x = mPosition[j] - Startpos0 + tempValue;
                        double y = 0;
                        // The tag reads chromosome:marker(position) and shows the stored position,
                        // not the shifted X.
                        string tag = CName + ":" + mNames[j] + "(" + mPosition[j] + ")";
                        list.Add(x, y, tag);
                    }
                    tempValue = length + tempValue;
                }
                // All markers form one red-diamond series at y 0, so they also appear in the
                // legend as Markers' Position.
                LineItem myCurve = myPane.AddCurve("Markers' Position", list, Color.Red);
                CreatPoint(ref myCurve);
            }
            else
            {
                //某个染色体
                int PaneID = chromosomeID - 1;
                // Single chromosome: markers sit at their distance from that chromosome's start,
                // matching GetData_R's X for one chromosome.
                PointPairList list = new PointPairList();
                //数据准备
                string CName = figures2D.linkage[PaneID].ChrName;
                List<double> mPosition = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
                List<string> mNames = figures2D.linkage[PaneID].MarkerNames;
                double length = figures2D.linkage[PaneID].GetLength();
                double Startpos0 = figures2D.linkage[PaneID].StartPos0();
                for (int i = 0; i < mPosition.Count; i++)
                {
                    double x = mPosition[i] - Startpos0;
                    double y = 0;
                    string tag = CName + ":" + mNames[i] + "(" + mPosition[i] + ")";
                    list.Add(x, y, tag);
                }
                LineItem myCurve = myPane.AddCurve("Markers' Position", list, Color.Red);
                CreatPoint(ref myCurve);

                if (isShowMarkName)//显示名称
                {
                    // The label offset is 1/65 of the current Y span, so the caller must set the Y
                    // scale before calling this. Names are rotated 90 degrees and placed just
                    // below y 0.
                    double offsetY = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 65;
                    int maxLength = 0;
                    for (int i = 0; i < mPosition.Count; i++)
                    {
                        TextObj text = new TextObj(mNames[i], list[i].X, -offsetY, CoordType.AxisXYScale,
                                AlignH.Right, AlignV.Center);
                        CreateTextObj(ref text);
                        myPane.GraphObjList.Add(text);
                        if (maxLength < CName.Length)
                        {
                            maxLength = CName.Length;
                        }
                    }
                    // The Y minimum is lowered by offsetY * (maxLength + 2). With a span of 6.5
                    // and a four-character chromosome name that is 0.1 * 6 = 0.6. The numeric X
                    // labels are hidden because the names take their place.
                    myPane.YAxis.Scale.Min = myPane.YAxis.Scale.Min - offsetY * (maxLength + 2);
                    //不显示X标记
                    myPane.XAxis.Scale.IsVisible = false;
                }
                else//不显示名称
                {
                    //显示X标记
                    myPane.XAxis.Scale.IsVisible = true;
                }
            }
        }
        /// <summary>
        /// 主图形添加染色体
        /// </summary>
        /// <param name="myPane">主图形</param>
        private void MyPaneAddChromosome(ref GraphPane myPane)
        {
            // Dividers are grey vertical lines at each boundary after the first chromosome,
            // spanning the current Y scale, so the caller must set the scale first. Lengths of
            // 100, 80 and 60 give dividers at 100 and 180.
            PointPairList list = new PointPairList();
            double defaultValue = 0;
            for (int i = 0; i < figures2D.linkage.Count; i++)
            {
                if (i >= 1)
                {
                    PointPair p1 = new PointPair(defaultValue, myPane.YAxis.Scale.Min);
                    PointPair p2 = new PointPair(defaultValue, myPane.YAxis.Scale.Max);
                    PointPairList temp = new PointPairList();
                    temp.Add(p1);
                    temp.Add(p2);
                    LineItem myCurve = myPane.AddCurve(null, temp, Color.Black, SymbolType.None);
                    CreateLineChromosome(ref myCurve);
                }
                //染色体长度
                defaultValue += figures2D.linkage[i].GetLength();
            }
            if (isShowChromosome)
            {
                // Labels sit 1/30 of the span below the top of the Y scale, centred on each
                // chromosome: at 50, 140 and 210 for the lengths above.
                double height = (myPane.YAxis.Scale.Max - (myPane.YAxis.Scale.Max -
                    myPane.YAxis.Scale.Min) / 30);
                double defaultValue1 = 0;
                for (int i = 0; i < figures2D.linkage.Count; i++)
                {
                    double xlabel = (defaultValue1 + defaultValue1 +
                        figures2D.linkage[i].GetLength()) / 2;
                    //染色体编号
                    TextObj text = new TextObj(figures2D.linkage[i].ChrName, xlabel, height);
                    text.FontSpec.FontColor = Color.Black;
                    text.FontSpec.Border.IsVisible = false;
                    text.FontSpec.Fill.IsVisible = false;
                    text.FontSpec.Size = 10;
                    myPane.GraphObjList.Add(text);
                    //染色体长度
                    defaultValue1 += figures2D.linkage[i].GetLength();
                }
            }
        }
        /// <summary>
        /// 主图形添加LOD阈值线
        /// </summary>
        /// <param name="myPane">主图形</param>
        /// <param name="Tid">性状编号</param>
        private void MyPaneAddLODlines(ref GraphPane myPane, int Tid, int TNum)
        {
            // The line runs across the X scale the caller has already set. It uses the
            // QTL-specific threshold when isThreshold is set, otherwise the general one, and the
            // legend shows the value as Threshold:3.5 style text.
            if (isShowLodLine)//阈值
            {
                if (figures2D.isThreshold)
                {
                    PointPairList templist1 = new PointPairList();
                    templist1.Add(myPane.XAxis.Scale.Min, figures2D.thresholdQTL);
                    templist1.Add(myPane.XAxis.Scale.Max, figures2D.thresholdQTL);
                    LineItem myCurve1 = myPane.AddCurve("Threshold:" + figures2D.thresholdQTL.ToString(), templist1, GetColor(0), SymbolType.None);
                    CreateLineLOD(ref myCurve1, Tid, TNum);
                }
                else
                {
                    PointPairList templist1 = new PointPairList();
                    templist1.Add(myPane.XAxis.Scale.Min, figures2D.threshold);
                    templist1.Add(myPane.XAxis.Scale.Max, figures2D.threshold);
                    LineItem myCurve1 = myPane.AddCurve("Threshold:" + figures2D.threshold.ToString(), templist1, GetColor(0), SymbolType.None);
                    CreateLineLOD(ref myCurve1, Tid, TNum);
                }
            }
        }
        /// <summary>
        /// 图形添加染色体连锁
        /// </summary>
        /// <param name="myPane">图形</param>
        /// <param name="chromosomeID">染色体号</param>
        /// <param name="XNumMin">X坐标最小</param>
        /// <param name="XNumMax">X坐标最大</param>
        /// <param name="YNumMin">Y坐标最小</param>
        /// <param name="YNumMax">Y坐标最大</param>
        /// <param name="isLOD">isLOD 是否是LOD集合</param>
        private void MyPaneAddLinkageMap(ref GraphPane myPane, int chromosomeID, double XNumMin, double XNumMax,
            double YNumMin, double YNumMax, bool isLOD)
        {
            // Draws one chromosome as a capped vertical bar with a horizontal tick at every
            // marker. On each side an angled connector leads to evenly spaced rows that hold the
            // position (left) and the marker name (right).
            string CName = figures2D.linkage[chromosomeID - 1].ChrName;
            int mCount = (figures2D.linkage[chromosomeID - 1].MarkerNames).Count;
            List<string> mNames = figures2D.linkage[chromosomeID - 1].MarkerNames;
            List<double> mPosition = figures2D.linkage[chromosomeID - 1].GetMarkerPos();
            double length = figures2D.linkage[chromosomeID - 1].GetLength();
            double Startpos0 = figures2D.linkage[chromosomeID - 1].StartPos0();
            // scale1 is the label-row spacing: length divided by the number of gaps, so length 40
            // with 3 markers gives rows 20 apart. With no length it falls back to a tenth of the X
            // band, and length becomes 1.
            double scale1 = (XNumMax - XNumMin) / 10;
            if (length > 0)
            {
                scale1 = length / (mCount - 1);
            }
            else
            {
                length = 1;
            }
            // scale is a tenth of the X band, or a fifth for the LOD chart. It sets the bar width,
            // connector length and text offsets.
            double defaultValue = XNumMax - XNumMin;
            double scale = defaultValue / 10;
            if (isLOD)
            {
                scale = defaultValue / 5;
            }
            double data1 = 0;
            double data2 = 0;
            // The bar goes at 4.8 to 5.2 times scale when the band's middle is positive, and is
            // mirrored otherwise. For the QTL band -10 to 0 (scale 1) it sits at -5.2 to -4.8,
            // centred in the band.
            if ((XNumMax + XNumMin) / 2 > 0)
            {
                data1 = 4.8 * scale;
                data2 = 5.2 * scale;
            }
            else
            {
                data1 = -5.2 * scale;
                data2 = -4.8 * scale;
            }
            double YAxisMin = YNumMin;
            double YAxisMax = YNumMax;
            // iy is how far each rounded cap bulges beyond the bar ends: 1/30 of length, or 0.08 *
            // scale for lengths of 1 or less.
            double iy = (length / 30);
            if (length <= 1)
            {
                iy = 0.08 * scale;
            }
            // The bar width is split into 20 x steps, and y is a hundredth of iy.
            double x = (data2 - data1) / 20;//为了改善竖线
            double y = iy / 100;
            //线型均衡
            PointPairList List = new PointPairList();
            // Cap heights 19, 36, 51, 64, 75, 84, 91, 96, 99 and 100 (the middle point, iy) equal
            // 100 - (10 - k)^2 for k = 1 to 10, so each end is a parabolic arc. The outline goes
            // down the left side, round the bottom cap, up the right side and over the top cap
            // back to the start.
            List.Add(data1, YAxisMax, CName);
            List.Add(data1, YAxisMin, CName);
            //(X增加,Y减少)
            List.Add(data1 + x * 1, YAxisMin - y * 19, CName);
            //y2-x2=4,x2+y2=1
            List.Add(data1 + x * 2, YAxisMin - y * 36, CName);
            //y2-x2=12,x2+y2=1
            List.Add(data1 + x * 3, YAxisMin - y * 51, CName);
            //y2-x2=24,x2+y2=1
            List.Add(data1 + x * 4, YAxisMin - y * 64, CName);
            //y2-x2=40,x2+y2=1
            List.Add(data1 + x * 5, YAxisMin - y * 75, CName);
            //y2-x2=60,x2+y2=1
            List.Add(data1 + x * 6, YAxisMin - y * 84, CName);
            //y2-x2=84,x2+y2=1
            List.Add(data1 + x * 7, YAxisMin - y * 91, CName);
            //y2-x2=112,x2+y2=1
            List.Add(data1 + x * 8, YAxisMin - y * 96, CName);
            //y2-x2=144,x2+y2=1
            List.Add(data1 + x * 9, YAxisMin - y * 99, CName);
            //y2-x2=180,x2+y2=1
            List.Add((data1 + data2) / 2, YAxisMin - iy, CName);
            //y2-x2=180,x2+y2=1
            List.Add(data1 + x * 11, YAxisMin - y * 99, CName);
            //(X减少,Y增加)
            //y2-x2=180,x2+y2=1
            List.Add(data1 + x * 12, YAxisMin - y * 96, CName);
            //y2-x2=144,x2+y2=1
            List.Add(data1 + x * 13, YAxisMin - y * 91, CName);
            //y2-x2=112,x2+y2=1
            List.Add(data1 + x * 14, YAxisMin - y * 84, CName);
            //y2-x2=84,x2+y2=1
            List.Add(data1 + x * 15, YAxisMin - y * 75, CName);
            //y2-x2=60,x2+y2=1
            List.Add(data1 + x * 16, YAxisMin - y * 64, CName);
            //y2-x2=40,x2+y2=1
            List.Add(data1 + x * 17, YAxisMin - y * 51, CName);
            //y2-x2=24,x2+y2=1
            List.Add(data1 + x * 18, YAxisMin - y * 36, CName);
            //y2-x2=12,x2+y2=1
            List.Add(data1 + x * 19, YAxisMin - y * 19, CName);
            //y2-x2=4,x2+y2=1
            List.Add(data2, YAxisMin, CName);
            // The right side is done; from here the outline arcs back over the top cap, mirroring
            // the bottom heights.
            List.Add(data2, YAxisMax, CName);
            //返回
            List.Add(data1 + x * 19, YAxisMax + y * 19, CName);
            //y2-x2=180,x2+y2=1
            List.Add(data1 + x * 18, YAxisMax + y * 36, CName);
            //y2-x2=144,x2+y2=1
            List.Add(data1 + x * 17, YAxisMax + y * 51, CName);
            //y2-x2=112,x2+y2=1
            List.Add(data1 + x * 16, YAxisMax + y * 64, CName);
            //y2-x2=84,x2+y2=1
            List.Add(data1 + x * 15, YAxisMax + y * 75, CName);
            //y2-x2=60,x2+y2=1
            List.Add(data1 + x * 14, YAxisMax + y * 84, CName);
            //y2-x2=40,x2+y2=1
            List.Add(data1 + x * 13, YAxisMax + y * 91, CName);
            //y2-x2=24,x2+y2=1
            List.Add(data1 + x * 12, YAxisMax + y * 96, CName);
            //y2-x2=12,x2+y2=1
            List.Add(data1 + x * 11, YAxisMax + y * 99, CName);
            //y2-x2=4,x2+y2=1
            List.Add((data1 + data2) / 2, YAxisMax + iy, CName);
            //y2-x2=4,x2+y2=1
            List.Add(data1 + x * 9, YAxisMax + y * 99, CName);
            //y2-x2=4,x2+y2=1
            List.Add(data1 + x * 8, YAxisMax + y * 96, CName);
            //y2-x2=12,x2+y2=1
            List.Add(data1 + x * 7, YAxisMax + y * 91, CName);
            //y2-x2=24,x2+y2=1
            List.Add(data1 + x * 6, YAxisMax + y * 84, CName);
            //y2-x2=40,x2+y2=1
            List.Add(data1 + x * 5, YAxisMax + y * 75, CName);
            //y2-x2=60,x2+y2=1
            List.Add(data1 + x * 4, YAxisMax + y * 64, CName);
            //y2-x2=84,x2+y2=1
            List.Add(data1 + x * 3, YAxisMax + y * 51, CName);
            //y2-x2=112,x2+y2=1
            List.Add(data1 + x * 2, YAxisMax + y * 36, CName);
            //y2-x2=144,x2+y2=1
            List.Add(data1 + x * 1, YAxisMax + y * 19, CName);
            //y2-x2=180,x2+y2=1
            List.Add(data1, YAxisMax);
            //画线
            LineItem myCurve = myPane.AddCurve(null, List, Color.Black, SymbolType.None);
            CreateLineItemLinkageMap(ref myCurve);

            // Each marker gets a full-width tick across the bar at its true distance from the
            // chromosome start.
            for (int i = 0; i < mCount; i++)
            {
                //线条数据集合
                PointPairList list = new PointPairList();
                double pos = mPosition[i] - Startpos0;
                string mName = mNames[i];
                list.Add(data1, YAxisMax - pos, mName + ":" + pos.ToString());
                list.Add(data2, YAxisMax - pos, mName + ":" + pos.ToString());
                LineItem myCurve1 = myPane.AddCurve(null, list, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref myCurve1);
            }
            // From the bar edge: a 0.2 * scale stub at the marker's true height, then a diagonal
            // to row i of the even spacing, then a short stub out to 1.4 * scale. Crowded markers
            // therefore still get separate label rows.
            for (int i = 0; i < mCount; i++)
            {
                double pos = mPosition[i] - Startpos0;
                string mName = mNames[i];
                double width = 1.4 * scale;
                //左边
                PointPairList list = new PointPairList();
                list.Add(data1, YAxisMax - pos, mName + ":" + pos.ToString());
                list.Add(data1 - 0.2 * scale, YAxisMax - pos, mName + ":" + pos.ToString());
                list.Add(data1 - width + 0.2 * scale, YAxisMax - scale1 * i, mName + ":" + pos.ToString());
                list.Add(data1 - width, YAxisMax - scale1 * i, mName + ":" + pos.ToString());
                LineItem myCurve1 = myPane.AddCurve(null, list, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref myCurve1);
                double textsize = GetTextSize(Convert.ToString(pos)) / 2;
                // The left label shows the raw position from GetMarkerPos, not the start-adjusted
                // pos used for drawing, and is right-aligned so it ends at the connector.
                TextObj text = new TextObj(Convert.ToString(mPosition[i]),
                    data1 - width - scale * 0.2, YAxisMax - scale1 * i, CoordType.AxisXYScale,
                    AlignH.Right, AlignV.Center);
                CreateTextObjLinkageMap(ref text);
                myPane.GraphObjList.Add(text);
                //右边
                PointPairList list1 = new PointPairList();
                list1.Add(data2, YAxisMax - pos, mName + ":" + pos.ToString());
                list1.Add(data2 + 0.2 * scale, YAxisMax - pos, mName + ":" + pos.ToString());
                list1.Add(data2 + width - 0.2 * scale, YAxisMax - scale1 * i, mName + ":" + pos.ToString());
                list1.Add(data2 + width, YAxisMax - scale1 * i, mName + ":" + pos.ToString());
                LineItem myCurve2 = myPane.AddCurve(null, list1, Color.Black, SymbolType.None);
                CreateLineItemLinkageMap(ref myCurve2);
                double textsize1 = GetTextSize(Convert.ToString(mName)) / 2;
                // The marker name is left-aligned just past the right connector, on the same
                // evenly spaced row.
                TextObj text1 = new TextObj(mName, data2 + width + scale * 0.2,
                    YAxisMax - scale1 * i, CoordType.AxisXYScale, AlignH.Left, AlignV.Center);
                CreateTextObjLinkageMap(ref text1);
                myPane.GraphObjList.Add(text1);
            }
        }
        /// <summary>
        /// 得到X轴的作图数据
        /// </summary>
        /// <param name="methodData">方法号</param>
        /// <param name="TId">性状号</param>
        /// <param name="CId">染色体号</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="TName">性状名称</param>
        /// <param name="lableX">X轴上的小标签</param>
        /// <param name="XAxisMin">x坐标最小</param>
        /// <param name="XAxisMax">x坐标最大</param>
        /// <param name="YAxisMin">y坐标最小</param>
        /// <param name="YAxisMax">y坐标最大</param>
        /// <returns>作图数据</returns>
        private PointPairList GetData_R(int methodData, int TId, int CId, string dataType,
            ref string TName, ref string[] lableX, ref double XAxisMin, ref double XAxisMax,
            ref double YAxisMin, ref double YAxisMax)
        {
            // Returns the points for one trait and data type from figures2D.dataR, and fills
            // tName, the bar labels and the X and Y extremes through the ref parameters. SMA and
            // SGM return null for a missing trait, chromosome or column; the interval methods
            // return an empty list instead.
            PointPairList pointList = new PointPairList();
            // A name that occurs nowhere in dataTypes returns null before any table is read.
            if (dataTypes.IndexOf(dataType) == -1)
            {
                return null;
            }
            //SMA
            if (methodData == 1)
            {
                //获取要绘制的性状列
                string traitIDFilter = "TraitID = " + Convert.ToString(TId);
                // DataTable.Select with a filter such as TraitID = 3 returns that trait's rows, so
                // TraitID values must be the one-based trait numbers.
                DataRow[] tDrs = figures2D.dataR.Select(traitIDFilter);
                if (tDrs.Length == 0)
                {
                    return null;
                }
                // Rows are copied into an empty clone of the table so that a second Select can
                // filter them by chromosome.
                DataTable tDt = figures2D.dataR.Clone();//复制一个表的结构
                // Column 1 of the first row supplies the trait name used for labels and titles.
                TName = tDrs[0].ItemArray[1].ToString();
                for (int r = 0; r < tDrs.Length; r++)
                {
                    //往新的表内添加行，只是位置行以及结构与原表一样
                    tDt.Rows.Add(tDrs[r].ItemArray);
                }
                // Columns are found by name, and -1 marks a column that is absent. If names
                // repeat, the last matching column wins.
                int Mindex = -1;//也会有位置为0时的情况，所以该值不能为0,-1为没找的，索引号
                //MarkerID
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "MarkerID")
                    {
                        Mindex = i;
                    }
                }
                int Dindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (dataType == tDt.Columns[i].ColumnName)
                    {
                        Dindex = i;
                    }
                }
                int Nindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "MarkerName")
                    {
                        Nindex = i;
                    }
                }
                //设置图形
                if (Mindex != -1 && Dindex != -1 && Nindex != -1)
                {
                    if (CId == 0)
                    {
                        // Whole genome: X is the MarkerID value, labels are marker names in row
                        // order, and the X extremes come from the first and last rows. The rows
                        // are therefore taken to be in MarkerID order.
                        int rowCount = tDt.Rows.Count;
                        lableX = new string[rowCount];
                        double ValueMin = 0;
                        double ValueMax = 0;
                        for (int i = 0; i < rowCount; i++)
                        {
                            double x = Convert.ToDouble(tDt.Rows[i].ItemArray[Mindex]);
                            double y = Convert.ToDouble(tDt.Rows[i].ItemArray[Dindex]);
                            // The tag shows the marker name, X and the value to four decimals, as
                            // name(x,y).
                            string showData = Convert.ToString(tDt.Rows[i].ItemArray[Nindex]) + "("
                                + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(tDt.Rows[i].ItemArray[Nindex]);
                            pointList.Add(x, y, showData);
                            // The Y extremes start at 0, so the reported range always includes 0.
                            if (y < ValueMin)
                            {
                                ValueMin = y;
                            }
                            if (y > ValueMax)
                            {
                                ValueMax = y;
                            }
                        }
                        //x坐标最大值和最小值
                        XAxisMin = Convert.ToDouble(tDt.Rows[0].ItemArray[Mindex]);
                        XAxisMax = Convert.ToDouble(tDt.Rows[rowCount - 1].ItemArray[Mindex]);
                        //y坐标最大值和最小值
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                    else
                    {
                        string chromosomeFilter = "Chromosome = " + Convert.ToString(CId);
                        // A chromosome with no rows for this trait returns null, which ends the
                        // caller's pane early.
                        DataRow[] drsT = tDt.Select(chromosomeFilter);
                        if (drsT.Length == 0)
                        {
                            return null;
                        }
                        int rowCount = drsT.Length;
                        lableX = new string[rowCount];
                        double ValueMin = 0;
                        double ValueMax = 0;
                        for (int i = 0; i < rowCount; i++)
                        {
                            double x = Convert.ToDouble(drsT[i].ItemArray[Mindex]);
                            double y = Convert.ToDouble(drsT[i].ItemArray[Dindex]);
                            string showData = Convert.ToString(drsT[i].ItemArray[Nindex]) + "("
                                + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(drsT[i].ItemArray[Nindex]);
                            // One chromosome: bars are numbered 1 to n in row order rather than by
                            // MarkerID, matching the 0 to n + 1 bar axis in GetMyPane.
                            pointList.Add(Convert.ToDouble(i + 1), y, showData);
                            if (y < ValueMin)
                            {
                                ValueMin = y;
                            }
                            if (y > ValueMax)
                            {
                                ValueMax = y;
                            }
                        }
                        //x坐标最大值和最小值
                        XAxisMin = Convert.ToDouble(1);
                        XAxisMax = Convert.ToDouble(rowCount);//工作区数据作图
                        //y坐标最大值和最小值
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                }
                else
                {
                    return null;
                }
            }
            //SIM
            else if (methodData == 2)
            {
                //获取要绘制的性状列
                string traitIDFilter = "TraitID = " + Convert.ToString(TId);
                // Interval mapping is read by position. The Chromosome and Position columns locate
                // each point on the map.
                DataRow[] tDrs = figures2D.dataR.Select(traitIDFilter);
                if (tDrs.Length == 0)
                {
                    return null;
                }
                DataTable tDt = figures2D.dataR.Clone();
                TName = tDrs[0].ItemArray[1].ToString();
                for (int r = 0; r < tDrs.Length; r++)
                {
                    tDt.Rows.Add(tDrs[r].ItemArray);
                }
                // If a column is missing, the branch below is skipped and the empty list is
                // returned; callers treat that like null.
                int Cindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Chromosome")
                    {
                        Cindex = i;
                    }
                }
                int Pindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Position")
                    {
                        Pindex = i;
                    }
                }
                int Dindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (dataType == tDt.Columns[i].ColumnName)
                    {
                        Dindex = i;
                    }
                }

                double XAxisMaxTemp = Convert.ToDouble(tDrs[1].ItemArray[Pindex]);
                double XAxisMinTemp = Convert.ToDouble(tDrs[0].ItemArray[Pindex]);
                //设置图形
                if (Dindex != -1 && Cindex != -1 && Pindex != -1)
                {
                    // Whole genome: chromosomes are laid end to end in linkage order.
                    if (CId == 0)
                    {
                        double ValueMin = 0;
                        double ValueMax = 0;
                        int CCount = figures2D.linkage.Count;
                        // Each point's X is the summed length of earlier chromosomes plus its
                        // position minus that chromosome's start. With chromosome 1 of length 100,
                        // a point at 12 on chromosome 2 starting at 2 sits at 110.
                        double tempValue = 0;
                        for (int i = 0; i < CCount; i++)
                        {
                            string CName = figures2D.linkage[i].ChrName;
                            double length = figures2D.linkage[i].GetLength();
                            double Startpos0 = figures2D.linkage[i].StartPos0();
                            // Chromosome numbers in the table are matched to one-based linkage
                            // positions.
                            string chromosomeFilter = "Chromosome = " + Convert.ToString(i + 1);
                            DataRow[] drsT = tDt.Select(chromosomeFilter);
                            for (int j = 0; j < drsT.Length; j++)
                            {
                                int cid = Convert.ToInt32(drsT[j].ItemArray[Cindex]);
                                //同一性状，两个参数
                                double x = Convert.ToDouble(drsT[j].ItemArray[Pindex]);
                                double y = Convert.ToDouble(drsT[j].ItemArray[Dindex]);
                                double data1 = tempValue + x - Startpos0;
                                double data2 = y;
                                // The tag carries the trait, chromosome name, stored position and
                                // value for hover text.
                                string tag = TName + " " + CName + " (" + x.ToString()
                                    + "," + data2.ToString() + ")";
                                pointList.Add(data1, data2, tag);
                                if (data2 < ValueMin)
                                {
                                    ValueMin = data2;
                                }
                                if (data2 > ValueMax)
                                {
                                    ValueMax = data2;
                                }
                            }
                            //单行长度
                            tempValue += length;
                        }
                        //范围
                        XAxisMin = 0;//0
                        // The genome axis runs from 0 to the total length of all chromosomes.
                        XAxisMax = tempValue;
                        //范围
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                    else
                    {
                        double ValueMin = 0;
                        double ValueMax = 0;
                        string chromosomeFilter = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] drsT = tDt.Select(chromosomeFilter);
                        string CName = figures2D.linkage[CId - 1].ChrName;
                        double length = figures2D.linkage[CId - 1].GetLength();
                        double Startpos0 = figures2D.linkage[CId - 1].StartPos0();
                        for (int j = 0; j < drsT.Length; j++)
                        {
                            //同一性状，两个参数
                            double x = Convert.ToDouble(drsT[j].ItemArray[Pindex]);
                            double y = Convert.ToDouble(drsT[j].ItemArray[Dindex]);
                            // One chromosome: X is the position minus the chromosome start, and
                            // the axis runs from 0 to its length.
                            double data1 = x - Startpos0;
                            double data2 = y;
                            string tag = TName + " " + CName + " (" + x.ToString()
                                + "," + data2.ToString() + ")";
                            pointList.Add(data1, data2, tag);
                            if (data2 < ValueMin)
                            {
                                ValueMin = data2;
                            }
                            if (data2 > ValueMax)
                            {
                                ValueMax = data2;
                            }
                        }
                        //范围
                        XAxisMin = 0;
                        XAxisMax = length;
                        //范围
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                }
            }
            //DCIM
            else if (methodData == 3)
            {
                //获取要绘制的性状列
                string traitIDFilter = "TraitID = " + Convert.ToString(TId);
                // Method 3 is read exactly like method 2, by position with start-shifted X.
                DataRow[] tDrs = figures2D.dataR.Select(traitIDFilter);
                if (tDrs.Length == 0)
                {
                    return null;
                }
                DataTable tDt = figures2D.dataR.Clone();
                TName = tDrs[0].ItemArray[1].ToString();
                for (int r = 0; r < tDrs.Length; r++)
                {
                    tDt.Rows.Add(tDrs[r].ItemArray);
                }
                int Cindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Chromosome")
                    {
                        Cindex = i;
                    }
                }
                int Pindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Position")
                    {
                        Pindex = i;
                    }
                }
                int Dindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (dataType == tDt.Columns[i].ColumnName)
                    {
                        Dindex = i;
                    }
                }

                double XAxisMaxTemp = Convert.ToDouble(tDrs[1].ItemArray[Pindex]);
                double XAxisMinTemp = Convert.ToDouble(tDrs[0].ItemArray[Pindex]);
                //设置图形
                if (Dindex != -1 && Cindex != -1 && Pindex != -1)
                {
                    if (CId == 0)
                    {
                        double ValueMin = 0;
                        double ValueMax = 0;
                        int CCount = figures2D.linkage.Count;
                        double tempValue = 0;
                        for (int i = 0; i < CCount; i++)
                        {
                            string CName = figures2D.linkage[i].ChrName;
                            double length = figures2D.linkage[i].GetLength();
                            double Startpos0 = figures2D.linkage[i].StartPos0();
                            string chromosomeFilter = "Chromosome = " + Convert.ToString(i + 1);
                            DataRow[] drsT = tDt.Select(chromosomeFilter);
                            for (int j = 0; j < drsT.Length; j++)
                            {
                                int cid = Convert.ToInt32(drsT[j].ItemArray[Cindex]);
                                double x = Convert.ToDouble(drsT[j].ItemArray[Pindex]);
                                double y = Convert.ToDouble(drsT[j].ItemArray[Dindex]);
                                // Same end-to-end offset as the method 2 branch, so both methods
                                // share one genome axis.
                                double data1 = tempValue + x - Startpos0;
                                double data2 = y;
                                string tag = TName + " " + CName + " (" + x.ToString()
                                    + "," + data2.ToString() + ")";
                                pointList.Add(data1, data2, tag);
                                if (data2 < ValueMin)
                                {
                                    ValueMin = data2;
                                }
                                if (data2 > ValueMax)
                                {
                                    ValueMax = data2;
                                }
                            }
                            tempValue += length;
                        }
                        //范围
                        XAxisMin = 0;
                        XAxisMax = tempValue;
                        //范围
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                    else
                    {
                        double ValueMin = 0;
                        double ValueMax = 0;
                        string chromosomeFilter = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] drsT = tDt.Select(chromosomeFilter);
                        string CName = figures2D.linkage[CId - 1].ChrName;
                        double length = figures2D.linkage[CId - 1].GetLength();
                        double Startpos0 = figures2D.linkage[CId - 1].StartPos0();
                        for (int j = 0; j < drsT.Length; j++)
                        {
                            double x = Convert.ToDouble(drsT[j].ItemArray[Pindex]);
                            double y = Convert.ToDouble(drsT[j].ItemArray[Dindex]);
                            double data1 = x - Startpos0;
                            double data2 = y;
                            string tag = TName + " " + CName + " (" + x.ToString()
                                + "," + data2.ToString() + ")";
                            pointList.Add(data1, data2, tag);
                            if (data2 < ValueMin)
                            {
                                ValueMin = data2;
                            }
                            if (data2 > ValueMax)
                            {
                                ValueMax = data2;
                            }
                        }
                        //范围
                        XAxisMin = 0;
                        XAxisMax = length;
                        //范围
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                }
            }
            //SGM
            else if (methodData == 5)
            {
                //获取要绘制的性状列
                string traitIDFilter = "TraitID = " + Convert.ToString(TId);
                // Selective genotyping is read exactly like SMA, by marker, from the LOD or
                // FreqDiff column.
                DataRow[] tDrs = figures2D.dataR.Select(traitIDFilter);
                if (tDrs.Length == 0)
                {
                    return null;
                }
                DataTable tDt = figures2D.dataR.Clone();
                TName = tDrs[0].ItemArray[1].ToString();
                for (int r = 0; r < tDrs.Length; r++)
                {
                    //往新的表内添加行，只是位置行以及结构与原表一样
                    tDt.Rows.Add(tDrs[r].ItemArray);
                }
                // The column lookups and the null returns follow the SMA branch, so a missing
                // column also returns null here.
                int Mindex = -1;//也会有位置为0时的情况，所以该值不能为0,-1为没找的，索引号
                //MarkerID
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "MarkerID")
                    {
                        Mindex = i;
                    }
                }
                int Dindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (dataType == tDt.Columns[i].ColumnName)
                    {
                        Dindex = i;
                    }
                }
                int Nindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "MarkerName")
                    {
                        Nindex = i;
                    }
                }
                //设置图形
                if (Mindex != -1 && Dindex != -1 && Nindex != -1)
                {
                    if (CId == 0)
                    {
                        int rowCount = tDt.Rows.Count;
                        lableX = new string[rowCount];
                        double ValueMin = 0;
                        double ValueMax = 0;
                        for (int i = 0; i < rowCount; i++)
                        {
                            double x = Convert.ToDouble(tDt.Rows[i].ItemArray[Mindex]);
                            double y = Convert.ToDouble(tDt.Rows[i].ItemArray[Dindex]);
                            string showData = Convert.ToString(tDt.Rows[i].ItemArray[Nindex]) + "("
                                + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(tDt.Rows[i].ItemArray[Nindex]);
                            pointList.Add(x, y, showData);
                            if (y < ValueMin)
                            {
                                ValueMin = y;
                            }
                            if (y > ValueMax)
                            {
                                ValueMax = y;
                            }
                        }
                        //x坐标最大值和最小值
                        XAxisMin = Convert.ToDouble(tDt.Rows[0].ItemArray[Mindex]);
                        XAxisMax = Convert.ToDouble(tDt.Rows[rowCount - 1].ItemArray[Mindex]);
                        //y坐标最大值和最小值
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                    else
                    {
                        string chromosomeFilter = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] drsT = tDt.Select(chromosomeFilter);
                        if (drsT.Length == 0)
                        {
                            return null;
                        }
                        int rowCount = drsT.Length;
                        lableX = new string[rowCount];
                        double ValueMin = 0;
                        double ValueMax = 0;
                        for (int i = 0; i < rowCount; i++)
                        {
                            double x = Convert.ToDouble(drsT[i].ItemArray[Mindex]);
                            double y = Convert.ToDouble(drsT[i].ItemArray[Dindex]);
                            string showData = Convert.ToString(drsT[i].ItemArray[Nindex]) + "("
                                + x.ToString() + "," + y.ToString("F4") + ")";
                            lableX[i] = Convert.ToString(drsT[i].ItemArray[Nindex]);
                            pointList.Add(Convert.ToDouble(i + 1), y, showData);
                            if (y < ValueMin)
                            {
                                ValueMin = y;
                            }
                            if (y > ValueMax)
                            {
                                ValueMax = y;
                            }
                        }
                        //x坐标最大值和最小值
                        XAxisMin = Convert.ToDouble(1);
                        XAxisMax = Convert.ToDouble(rowCount);//工作区数据作图
                        //y坐标最大值和最小值
                        YAxisMin = ValueMin;
                        YAxisMax = ValueMax;
                    }
                }
                else
                {
                    return null;
                }
            }
            // Unknown method codes fall through to the empty list created at the top.
            return pointList;
        }
        /// <summary>
        /// 得到Y轴的作图数据
        /// </summary>
        /// <param name="methodData">方法号</param>
        /// <param name="TId">性状号</param>
        /// <param name="CId">染色体号</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="TName">性状名称</param>
        /// <returns>作图数据</returns>
        private PointPairList GetData_Q(int methodData, int TId, int CId, string dataType,
            ref string TName)
        {
            // Reads QTL rows from figures2D.dataQ for methods 2 and 3 only. It always returns a
            // list, which is empty when the trait has no rows, the chromosome id is 0, a column is
            // missing or the method is another one.
            PointPairList pointList = new PointPairList();
            //DCIM
            if (methodData == 3)
            {
                string traitIDFilter = "TraitID = " + Convert.ToString(TId);
                DataRow[] tDrs = figures2D.dataQ.Select(traitIDFilter);
                if (tDrs.Length == 0)
                {
                    return pointList;
                }
                // The trait-name column is 1 for mapping results (mappingOrSimulation 1) and 2 for
                // simulation results. Other values leave TName unchanged.
                if (figures2D.mappingOrSimulation == 1)
                {
                    TName = tDrs[0].ItemArray[1].ToString();
                }
                else if (figures2D.mappingOrSimulation == 2)
                {
                    TName = tDrs[0].ItemArray[2].ToString();
                }
                DataTable tDt = figures2D.dataQ.Clone();
                for (int r = 0; r < tDrs.Length; r++)
                {
                    //去除选中染色体之外的行，得到有关染色体行的集合
                    tDt.Rows.Add(tDrs[r].ItemArray);
                }
                int Cindex = -1;//也会有位置为0时的情况，所以该值不能为0,-1为没找的，索引号
                //Chromosome
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Chromosome")
                    {
                        Cindex = i;
                    }
                }
                int PIndex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Position")
                    {
                        PIndex = i;
                    }
                }
                int Dindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (dataType == tDt.Columns[i].ColumnName)
                    {
                        Dindex = i;
                    }
                }
                //设置图形
                if (Dindex != -1 && Cindex != -1 && PIndex != -1)
                {
                    // Only one chromosome at a time is read; id 0 returns the empty list.
                    if (CId != 0)
                    {
                        //遍历总的索引号的集合，判断集合中的每个索引值与染色体号的对应关系
                        string chromosomeFilter = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] drsT = tDt.Select(chromosomeFilter);
                        string CName = figures2D.linkage[CId - 1].ChrName;
                        double length = figures2D.linkage[CId - 1].GetLength();
                        double Startpos0 = figures2D.linkage[CId - 1].StartPos0();
                        for (int i = 0; i < drsT.Length; i++)
                        {
                            double x = Convert.ToDouble(drsT[i].ItemArray[PIndex]);
                            double y = Convert.ToDouble(drsT[i].ItemArray[Dindex]);
                            // Method 3 positions are shifted by the chromosome start, like
                            // GetData_R. The method 2 branch below uses positions as stored.
                            double data1 = x - Startpos0;
                            double data2 = y;
                            string tag = TName + "(" + x.ToString() + "," + data2.ToString() + ")";
                            pointList.Add(data1, data2, tag);
                        }
                    }
                }
            }
            //SIM
            else if (methodData == 2)
            {
                // Same row selection and column lookup as the method 3 branch.
                string traitIDFilter = "TraitID = " + Convert.ToString(TId);
                DataRow[] tDrs = figures2D.dataQ.Select(traitIDFilter);
                if (tDrs.Length == 0)
                {
                    return pointList;
                }
                if (figures2D.mappingOrSimulation == 1)
                {
                    TName = tDrs[0].ItemArray[1].ToString();
                }
                else if (figures2D.mappingOrSimulation == 2)
                {
                    TName = tDrs[0].ItemArray[2].ToString();
                }
                DataTable tDt = figures2D.dataQ.Clone();
                for (int r = 0; r < tDrs.Length; r++)
                {
                    //去除选中染色体之外的行，得到有关染色体行的集合
                    tDt.Rows.Add(tDrs[r].ItemArray);
                }
                int Cindex = -1;//也会有位置为0时的情况，所以该值不能为0,-1为没找的，索引号
                //Chromosome
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Chromosome")
                    {
                        Cindex = i;
                    }
                }
                int PIndex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (tDt.Columns[i].ColumnName == "Position")
                    {
                        PIndex = i;
                    }
                }
                int Dindex = -1;
                for (int i = 0; i < tDt.Columns.Count; i++)
                {
                    if (dataType == tDt.Columns[i].ColumnName)
                    {
                        Dindex = i;
                    }
                }
                //设置图形
                if (Dindex != -1 && Cindex != -1 && PIndex != -1)
                {
                    if (CId != 0)
                    {
                        //遍历总的索引号的集合，判断集合中的每个索引值与染色体号的对应关系
                        string chromosomeFilter = "Chromosome = " + Convert.ToString(CId);
                        DataRow[] drsT = tDt.Select(chromosomeFilter);
                        string CName = figures2D.linkage[CId - 1].ChrName;
                        double length = figures2D.linkage[CId - 1].GetLength();
                        double Startpos0 = figures2D.linkage[CId - 1].StartPos0();
                        for (int i = 0; i < drsT.Length; i++)
                        {
                            double x = Convert.ToDouble(drsT[i].ItemArray[PIndex]);
                            double y = Convert.ToDouble(drsT[i].ItemArray[Dindex]);
                            // Positions are used unshifted here, so X equals the stored position.
                            double data1 = x;
                            double data2 = y;
                            string tag = TName + "(" + x.ToString() + "," + data2.ToString() + ")";
                            pointList.Add(data1, data2, tag);
                        }
                    }
                }
            }
            return pointList;
        }
        /// <summary>
        /// 图形Master图形属性设置
        /// </summary>
        /// <param name="myMaster">图形</param>
        private void CreateMasterPane(ref MasterPane myMaster)
        {
            // Uses IsAnyChecked's meaning of "something picked". The master title is hidden for the
            // picked-chromosome row and for all traits with picks. The legend stays off here; each
            // pane's legend is set in CreatePane.
            if (chromosomeID == 0 && IsAnyChecked(TS_chromosomeNames))
            {
                myMaster.Title.IsVisible = false;
            }
            else if (traitID == 0 && IsAnyChecked(TS_traitNames))
            {
                myMaster.Title.IsVisible = false;
            }
            else
            {
                myMaster.Title.IsVisible = true;
            }
            //隐藏Pane图例标记
            myMaster.Legend.IsShowLegendSymbols = false;
            //画布的边框
            myMaster.Border.IsVisible = false;
            //去掉图例
            myMaster.Legend.IsVisible = false;
            //Master标题字体
            myMaster.Title.FontSpec.Family = "Times New Roman";
        }
        /// <summary>
        /// 图形Pane图形属性设置
        /// </summary>
        /// <param name="myPane">图形</param>
        /// <param name="num">0表示GraphPane,1-3表示图层中的图</param>
        private void CreatePane(ref GraphPane myPane, int num)
        {
            // num 0 marks a standalone pane: its title shows except in all-traits mode with picks.
            // Panes in a row or stack (1 and up) always hide their own title and rely on the
            // master's.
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
            // Legend, grids and the marker-name axis are read straight from toolbar state, so a
            // redraw is all that a toggle needs.
            if (toolStripButton_L.Checked)
            {
                myPane.Legend.IsVisible = true;
            }
            else
            {
                myPane.Legend.IsVisible = false;
            }
            if (isShowMarkName == true)//显示SNP点名
            {
                // For bar methods the X axis becomes a text axis that shows the lableX marker
                // names, rotated 90 degrees at size 10. Curve methods keep their default axis type
                // even with names on.
                if (method == 1 || method == 5)
                {
                    myPane.XAxis.Type = AxisType.Text;
                    myPane.XAxis.Scale.FontSpec.Angle = 90;//文字偏转
                    //文字字号
                    myPane.XAxis.Scale.FontSpec.Size = 10;
                }
            }
            else//不显示坐标轴上的SNP点名
            {
                // Turning names off forces a linear axis for every method.
                myPane.XAxis.Type = AxisType.Linear;
            }
            if (toolStripButton_XG.Checked)//显示x轴方向上的纵线
            {
                myPane.XAxis.MajorGrid.IsVisible = true;
            }
            else//不显示
            {
                myPane.XAxis.MajorGrid.IsVisible = false;
            }
            if (toolStripButton_YG.Checked)//显示y轴方向上的纵线
            {
                myPane.YAxis.MajorGrid.IsVisible = true;
            }
            else//不显示
            {
                myPane.YAxis.MajorGrid.IsVisible = false;
            }
            //x轴在y轴坐标为0处
            if (method == 2 || method == 3)
            {
                // XAxis.CrossAuto is turned off only for the curve methods, while YAxis.CrossAuto
                // is turned off for all methods, so bar panes keep ZedGraph's automatic X-axis
                // placement.
                myPane.XAxis.CrossAuto = false;//x轴在y轴坐标为0处
            }
            myPane.YAxis.CrossAuto = false;
            //坐标刻度线的设置(是否上下两方向显示)
            myPane.XAxis.MajorTic.IsOpposite = false;
            //坐标刻度线的设置(是否上下两方向显示)
            myPane.XAxis.MinorTic.IsOpposite = false;
            //坐标刻度线的设置(是否左右两方向显示)
            myPane.YAxis.MajorTic.IsOpposite = false;
            //坐标刻度线的设置(是否左右两方向显示)
            myPane.YAxis.MinorTic.IsOpposite = false;
            // Ticks point outward on one side only, and axis titles are not placed at the crossing
            // point.
            myPane.XAxis.MajorTic.IsInside = false;
            myPane.XAxis.MinorTic.IsInside = false;
            myPane.YAxis.MajorTic.IsInside = false;
            myPane.YAxis.MinorTic.IsInside = false;
            myPane.XAxis.Title.IsTitleAtCross = false;
            myPane.YAxis.Title.IsTitleAtCross = false;
            //取消pane周边线条
            myPane.Border.IsVisible = false;
            //取消中间容器边框
            myPane.Chart.Border.IsVisible = false;
            //设置字体
            myPane.Title.FontSpec.Family = "Times New Roman";
            myPane.XAxis.Title.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Title.FontSpec.Family = "Times New Roman";
            myPane.XAxis.Scale.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Scale.FontSpec.Family = "Times New Roman";
        }
        /// <summary>
        /// 图形BarItem图形属性设置
        /// </summary>
        /// <param name="myBar">图形</param>
        /// <param name="id">第几个作图点</param>
        private void CreateBarItem(ref BarItem myBar, int id)
        {
            //线条设置
            myBar.Bar.Fill.Type = FillType.Solid;
        }
        /// <summary>
        /// 图形LineItem图形属性设置
        /// </summary>
        /// <param name="myCurve">图形</param>
        /// <param name="i">序号</param>
        /// <param name="tNum">性状数</param>
        private void CreateLineItem(ref LineItem myCurve, int i, int tNum)
        {
            //线条设置
            myCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
        }
        /// <summary>
        /// 图形ChromosomeItem图形属性设置
        /// </summary>
        /// <param name="myCurve">图形</param>
        private void CreateLineChromosome(ref LineItem myCurve)
        {
            // Chromosome boundaries are drawn as grey lines with the custom dash style.
            myCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Custom;
            //填充色
            myCurve.Line.Color = Color.FromArgb(125, 125, 125);
        }
        /// <summary>
        /// 图形LODItem图形属性设置
        /// </summary>
        /// <param name="myCurve">图形</param>
        /// <param name="Tid">性状编号</param>
        /// <param name="tNum">性状数</param>
        private void CreateLineLOD(ref LineItem myCurve, int Tid, int tNum)
        {
            //线条设置
            myCurve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            // Threshold lines are dashed with width 1, drawn in the GetColor(0) black.
            myCurve.Line.Width = 1.0f;
        }
        /// <summary>
        /// 图形Point图形属性设置
        /// </summary>
        /// <param name="myCurve">图形</param>
        private void CreatPoint(ref LineItem myCurve)
        {
            //只显示点，线设置
            myCurve.Line.IsVisible = false;
            // Markers render as red-filled diamonds of size 6 with no connecting line; Point is
            // the only type for which GetSymbolType returns a visible symbol.
            myCurve.Symbol.Type = GetSymbolType("Point");
            myCurve.Symbol.IsAntiAlias = true;
            myCurve.Symbol.Size = 6;
            myCurve.Symbol.Fill = new Fill(Color.Red, Color.Blue);
            myCurve.Symbol.Fill.Type = FillType.GradientByZ;
        }
        /// <summary>
        /// 图形TextObj图形属性设置
        /// </summary>
        /// <param name="text">文字标记</param>
        private void CreateTextObj(ref TextObj text)
        {
            //去掉框
            text.FontSpec.Border.IsVisible = false;
            //文字颜色
            text.FontSpec.FontColor = Color.Black;
            //去掉背景
            text.FontSpec.Fill.IsVisible = false;
            //字体的大小 
            text.FontSpec.Size = 10;
            //文字偏转
            text.FontSpec.Angle = 90;
            //加粗
            text.FontSpec.IsBold = true;
            ////阴影
            text.FontSpec.IsDropShadow = false;
            ////斜体
            text.FontSpec.IsItalic = false;
            ////下划线
            text.FontSpec.IsUnderline = false;
            ////字体
            text.FontSpec.Family = "Times New Roman";
        }
        /// <summary>
        /// 图形LinkageMap图形属性设置
        /// </summary>
        /// <param name="myPane">图形</param>
        private void CreatePaneLinkageMap(ref GraphPane myPane)
        {
            //参数坐标属性设置
            //取消中间容器边框
            myPane.Chart.Border.IsVisible = false;
            // Hides both axes and grids so only the drawn map shows.
            myPane.XAxis.MajorTic.IsOpposite = false;
            myPane.XAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            //取消显示坐标
            myPane.XAxis.IsVisible = false;
            myPane.YAxis.IsVisible = false;
            myPane.XAxis.MajorGrid.IsVisible = false;
            myPane.YAxis.MajorGrid.IsVisible = false;
            //设置线条以及背景
            //标题
            myPane.Title.IsVisible = true;
            //画布的边框
            myPane.Border.IsVisible = false;
            //去掉图例
            myPane.Legend.IsVisible = false;
            // The legend is hidden first and then set from the toolbar's legend button, so the
            // button decides.
            if (toolStripButton_L.Checked)
            {
                myPane.Legend.IsVisible = true;
            }
            else
            {
                myPane.Legend.IsVisible = false;
            }
        }
        /// <summary>
        /// 图形LinkageMapItem图形属性设置
        /// </summary>
        /// <param name="myCurve">图形</param>
        private void CreateLineItemLinkageMap(ref LineItem myCurve)
        {
            //线条粗细
            myCurve.Line.Width = 1.4f;
        }
        /// <summary>
        /// 图形LinkageMapTextObj图形属性设置
        /// </summary>
        /// <param name="text">图形</param>
        private void CreateTextObjLinkageMap(ref TextObj text)
        {
            //去掉框
            text.FontSpec.Border.IsVisible = false;
            //去掉背景
            text.FontSpec.Fill.IsVisible = false;
            //文字颜色
            text.FontSpec.FontColor = Color.Black;
            //字体的大小 
            text.FontSpec.Size = 16;
            ////加粗
            text.FontSpec.IsBold = true;
            ////阴影
            text.FontSpec.IsDropShadow = false;
            ////斜体
            text.FontSpec.IsItalic = false;
            ////字体
            text.FontSpec.Family = "Times New Roman";
        }
        /// <summary>
        /// LinkageMap图形属性设置
        /// </summary>
        /// <param name="myCurve">图形</param>
        /// <param name="TID">性状编号</param>
        private void CreatePointLinkageMapQTL(ref LineItem myCurve, int TID)
        {
            // Eleven shapes and eleven colours give 121 distinct trait symbols before any repeats.
            List<SymbolType> socaTypeList = new List<SymbolType>();
            socaTypeList.Add(SymbolType.Circle);
            socaTypeList.Add(SymbolType.Square);
            socaTypeList.Add(SymbolType.Diamond);
            socaTypeList.Add(SymbolType.Star);
            socaTypeList.Add(SymbolType.Plus);
            socaTypeList.Add(SymbolType.Triangle);
            socaTypeList.Add(SymbolType.Default);
            socaTypeList.Add(SymbolType.TriangleDown);
            socaTypeList.Add(SymbolType.VDash);
            socaTypeList.Add(SymbolType.XCross);
            socaTypeList.Add(SymbolType.HDash);
            List<Color> colorList = new List<Color>();
            colorList.Add(Color.Black);
            colorList.Add(Color.Red);
            colorList.Add(Color.Blue);
            colorList.Add(Color.Green);
            colorList.Add(Color.HotPink);
            colorList.Add(Color.Orange);
            colorList.Add(Color.Pink);
            colorList.Add(Color.Salmon);
            colorList.Add(Color.SkyBlue);
            colorList.Add(Color.Yellow);
            colorList.Add(Color.Violet);
            //只显示点，线设置
            myCurve.Line.IsVisible = false;
            myCurve.Symbol.IsAntiAlias = true;
            myCurve.Symbol.Size = 13;//大小
            myCurve.Symbol.Fill.Type = FillType.Solid;
            myCurve.Symbol.Border.Width = 1;//线条宽度
            // The shape cycles fastest and the colour changes every 11 traits. Trait 1 is a black
            // circle, trait 12 a red circle, and trait 13 a red square.
            int mod = (TID - 1) % 11;
            int idn = ((TID - 1) / 11) % 11;
            myCurve.Symbol.Type = socaTypeList[mod];
            myCurve.Color = colorList[idn];
        }
        /// <summary>
        /// 得到Fill属性
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>Fill属性</returns>
        private Fill GetFill(string type)
        {
            // Returns null for a type name that is not listed. The builders only ask for Chart and
            // Master, both plain white.
            Fill fill = null;
            if (type == "Bar")
            {
                // Bar fill is a brush across five colours over the range 0 to 4.
                fill = new Fill(new Color[] { Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Purple });
                fill.Type = FillType.Brush;
                fill.RangeMin = 0;
                fill.RangeMax = 4;
            }
            else if (type == "Curve")
            {
                fill = new Fill(Color.Blue);
            }
            else if (type == "Chart")
            {
                fill = new Fill(Color.White, Color.White, 45.0f);
            }
            else if (type == "Pane")
            {
                fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);
            }
            else if (type == "Master")
            {
                fill = new Fill(Color.White, Color.White, 45.0f);
            }
            return fill;
        }
        /// <summary>
        /// 得到SymbolType属性
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>SymbolType属性</returns>
        private SymbolType GetSymbolType(string type)
        {
            SymbolType symbolType;
            // Only Point gives a visible symbol (a diamond); Bar, Line and any other name give
            // None.
            if (type == "Bar")
            {
                symbolType = SymbolType.None;
            }
            else if (type == "Line")
            {
                symbolType = SymbolType.None;
            }
            else if (type == "Point")
            {
                symbolType = SymbolType.Diamond;
            }
            else
            {
                symbolType = SymbolType.None;
            }
            return symbolType;
        }
        /// <summary>
        /// 得到颜色
        /// </summary>
        /// <param name="i">序列号</param>
        /// <returns>颜色</returns>
        private Color GetColor(int i)
        {
            // Index 0 is black and is used for single-trait series. Trait i gets entry i, so trait
            // 1 is red and trait 3 blue.
            Color[] temp ={ Color.Black,
                            Color.Red, 
                            Color.Green,
                            Color.Blue,
                            Color.Yellow,
                            Color.DarkGreen,
                            Color.Coral,
                            Color.Aqua,
                            Color.Aquamarine,
                            Color.MidnightBlue,
                            Color.Beige,
                            Color.BlanchedAlmond
                         };
            // Past index 11 the result is black when there are at most 12 traits. A negative
            // traitNum always gives black.
            if (this.figures2D.traitNum >= 0)
            {
                if (figures2D.traitNum == 0)
                {
                    if (i < 12 && i >= 0)
                    {
                        return temp[i];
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
                        return temp[i];
                    }
                    else
                    {
                        return Color.Black;
                    }
                }
                else
                {
                    //暖色系
                    if (i < 12 && i >= 0)
                    {
                        return temp[i];
                    }
                    else
                    {
                        // With more than 12 traits a new random colour is made on each call, so
                        // such traits can change colour from one redraw to the next.
                        Random rnd = new Random();
                        return Color.FromArgb(255 - rnd.Next(255), rnd.Next(255), rnd.Next(125));
                    }
                }
            }
            else
            {
                return Color.Black;
            }
        }
        /// <summary>
        /// 得到总的标题
        /// </summary>
        /// <param name="traitID">性状编号</param>
        /// <param name="tName">性状名称</param>
        /// <returns>标题</returns>
        private string GetTile(int traitID, string tName)
        {
            // Id 0 gives All Traits; any other id returns tName as it is, even when empty.
            if (traitID == 0)
            {
                return "All Traits";
            }
            else
            {
                return tName;
            }
        }
        /// <summary>
        /// X轴方向标签
        /// </summary>
        /// <param name="isMaster">是否MasterPane</param>
        /// <param name="isEmpty">是否有效</param>
        /// <param name="chromosomeID">染色体号</param>
        /// <returns>标签</returns>
        private string GetXAxisTitle(bool isMaster, bool isEmpty, int chromosomeID)
        {
            // The prefix depends on the method, Markers in for bar methods and Position in for
            // curve methods, and is empty for an unknown code.
            string str = string.Empty;
            if (method == 1 || method == 5)
            {
                str = "Markers in ";
            }
            else if (method == 2 || method == 3)
            {
                str = "Position in ";
            }
            // isEmpty only counts for master panes, where it returns null to leave the title off.
            // A negative id gives a string of spaces.
            if (isMaster)
            {
                if (isEmpty)
                {
                    return null;
                }
                else if (chromosomeID == 0)
                {
                    return str + "the whole genome";
                }
                else if (chromosomeID > 0)
                {
                    return str + figures2D.linkage[chromosomeID - 1].ChrName;
                }
                else
                {
                    return "            ";
                }
            }
            else
            {
                if (chromosomeID == 0)
                {
                    return str + "the whole genome";
                }
                else if (chromosomeID > 0)
                {
                    return str + figures2D.linkage[chromosomeID - 1].ChrName;
                }
                else
                {
                    return "            ";
                }
            }
        }
        /// <summary>
        /// Y轴方向标签
        /// </summary>
        /// <param name="dataNum">数据数</param>
        /// <param name="dataType">数据类型</param>
        /// <returns>标签</returns>
        private string GetYAxisTitle(int dataNum, string dataType)
        {
            // dataNum 2 gives Effect whatever dataType holds. dataNum 0, or a type not listed,
            // gives null and no Y title.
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
        /// 缩写
        /// </summary>
        /// <param name="text">数据类型名称</param>
        private string GetL(string text)
        {
            // Legend names for the effect series. Other types are returned unchanged, so LOD stays
            // LOD.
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
        /// 判断是否有被选中的项，都不选时返回false
        /// </summary>
        /// <param name="names">是否被选中</param>
        /// <returns>是否有选中</returns>
        bool IsAnyChecked(List<bool> names)
        {
            // Scans the whole list; an empty list gives false, which the builders treat as no
            // picks.
            bool b = false;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i])
                {
                    b = true;
                }
            }
            return b;
        }
        /// <summary>
        /// 判断是否全部选中，否则就返回false
        /// </summary>
        /// <param name="names">是否被选中</param>
        /// <returns>是否都选</returns>
        bool IstrueAll(List<bool> names)
        {
            // True when no entry is false, so an empty list gives true.
            bool b = true;
            for (int i = 0; i < names.Count; i++)
            {
                if (!names[i])
                {
                    b = false;
                }
            }
            return b;
        }
        /// <summary>
        /// 判断是否只选中了一项
        /// </summary>
        /// <param name="names">是否被选中</param>
        /// <returns>唯一选中项的下标，否则为-1</returns>
        int GetIsOne(List<bool> names)
        {
            // Returns the index only when exactly one entry is true: false, true, false gives 1,
            // while no true entries or two of them give -1.
            int index = -1;
            int count = 0;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i])
                {
                    count++;
                    index = i;
                }
            }
            if (count == 1)
            {
                return index;
            }
            return -1;
        }
        /// <summary>
        /// 菜单染色体选择交互
        /// </summary>
        private void Change_C_ToolStrip()
        {
            // The no-index call passes -1, which skips the toggle branch and only resyncs the
            // flags to chromosomeID before the menu is rebuilt.
            Change_C_ToolStrip(-1);
        }
        /// <summary>
        /// 菜单染色体选择交互
        /// </summary>
        /// <param name="NumID">染色体选择位置</param>
        private void Change_C_ToolStrip(int NumID)
        {
            // A valid index in genome mode toggles that chromosome's pick, so several can be
            // picked. In single mode it makes that chromosome the only pick and moves chromosomeID
            // to it. Before load (-1) the flags are left alone.
            if (NumID >= 0 && NumID < TS_chromosomeNames.Count)
            {
                if (chromosomeID != -1)
                {
                    if (chromosomeID == 0)
                    {
                        //必须先得到下标
                        if (TS_chromosomeNames[NumID] == true)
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
                        // Exclusive pick: exactly one flag ends true, and chromosomeID becomes
                        // that index plus one.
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
                // Out of range or -1: genome mode clears every pick, and single mode keeps only
                // the flag for chromosomeID - 1.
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
            // The dropdown is rebuilt from the flags so its check marks match. The check that a
            // CheckOnClick item set on itself during the click is replaced by this rebuild. Names
            // come from figures2D.linkage, one per flag.
            toolStripSplitButton_C.DropDownItems.Clear();
            for (int i = 0; i < TS_chromosomeNames.Count; i++)//设置染色体菜单
            {
                ToolStripMenuItem item = new ToolStripMenuItem(figures2D.linkage[i].ChrName);
                item.CheckOnClick = true;
                if (TS_chromosomeNames[i])
                {
                    item.Checked = true;
                }
                toolStripSplitButton_C.DropDownItems.Add(item);
            }
        }
        /// <summary>
        /// 菜单性状选择交互
        /// </summary>
        private void Change_T_ToolStrip()
        {
            // No-index call for traits: resyncs the trait flags to traitID and rebuilds the menu.
            Change_T_ToolStrip(-1);
        }
        /// <summary>
        /// 菜单性状选择交互
        /// </summary>
        /// <param name="NumID">性状选择位置</param>
        private void Change_T_ToolStrip(int NumID)
        {
            // Same rules as for chromosomes: toggle a pick in all-traits mode, otherwise make the
            // chosen trait the only one and move traitID to it.
            if (NumID >= 0 && NumID < TS_traitNames.Count)
            {
                if (traitID != -1)
                {
                    if (traitID == 0)
                    {
                        //必须先得到下标
                        if (TS_traitNames[NumID] == true)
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
                // Out of range or -1: all-traits mode clears every pick, and single mode keeps
                // only the flag for traitID - 1.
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
            //如果都选中，使得这个按钮不能点击，只能是加性
            if (traitID == 0 && isEstA && isEstD)
            {
                // In all-traits mode Additive and Dominance are not left on together: Dominance is
                // dropped, as the Additive click handler also does.
                toolStripButton_EstD.Checked = false;
                isEstD = false;
            }
            // Rebuilt with the same names Form_figures_Load used: figures2D.traitName when it
            // holds exactly traitNum names, otherwise the defaults.
            toolStripSplitButton_T.DropDownItems.Clear();
            for (int i = 0; i < TS_traitNames.Count; i++)//设置性状菜单
            {
                string TraitName = "trait" + (i + 1).ToString();
                if (figures2D.traitName.Count == figures2D.traitNum)
                {
                    TraitName = figures2D.traitName[i];
                }
                ToolStripMenuItem item = new ToolStripMenuItem(TraitName);
                item.CheckOnClick = true;
                if (TS_traitNames[i])
                {
                    item.Checked = true;
                }
                toolStripSplitButton_T.DropDownItems.Add(item);
            }
        }
        /// <summary>
        /// 交换数据点交换
        /// </summary>
        /// <param name="List">原数据</param>
        /// <returns>建立后的位置</returns>
        private PointPairList ChangePoint(PointPairList List)
        {
            // Turns each point a quarter turn: (x, y) becomes (y, -x), so (10, 3.2) becomes (3.2,
            // -10) and position then runs downward. Tags are copied as strings, so every point
            // needs a tag, and GetData_R always sets one.
            PointPairList newList = new PointPairList();
            for (int i = 0; i < List.Count; i++)
            {
                double x = List[i].X;
                double y = List[i].Y;
                string tag = List[i].Tag.ToString();
                double newx = 0;
                double newy = 0;
                newx = y;
                newy = -x;
                newList.Add(newx, newy, tag);
            }
            return newList;
        }
        private PointPairList ChangePointLinkageMap(PointPairList List, double X, double Y)
        {
            // Shifts every point by (X, Y) and keeps a null tag as null: (1, 2) shifted by (3, -1)
            // gives (4, 1).
            PointPairList newList = new PointPairList();
            for (int i = 0; i < List.Count; i++)
            {
                double data1 = List[i].X;
                double data2 = List[i].Y;
                string text = null;
                if (List[i].Tag != null)
                {
                    text = List[i].Tag.ToString();
                }
                double newdata1 = 0;
                double newdata2 = 0;
                newdata1 = data1 + X;
                newdata2 = data2 + Y;
                newList.Add(newdata1, newdata2, text);
            }
            return newList;
        }
        /// <summary>
        /// 交换坐标轴
        /// </summary>
        /// <param name="XNumMin">X轴小数</param>
        /// <param name="XNumMax">X轴大数</param>
        /// <param name="YNumMin">Y轴小数</param>
        /// <param name="YNumMax">Y轴大数</param>
        private void ChangeXY(ref double XNumMin, ref double XNumMax, ref double YNumMin, ref double YNumMax)
        {
            //先保存
            double data1 = XNumMin;
            // Applies the quarter turn of ChangePoint to the limits. X 0 to 120 with Y 0 to 8
            // becomes X 0 to 8 and Y -120 to 0.
            double data2 = XNumMax;
            double data3 = YNumMin;
            double data4 = YNumMax;
            //替换
            XNumMin = data3;
            XNumMax = data4;
            YNumMin = -data2;
            YNumMax = -data1;
        }
        /// <summary>
        /// 规范比例尺
        /// </summary>
        /// <param name="length">长度</param>
        /// <returns>比例尺</returns>
        private double GetScale(double length)
        {
            // Picks a tick step from the leading digits of length. 7.3 gives exponent 0, mantissa
            // 7.3 and step 2; 23 gives mantissa 2.3 and step 5; 12 gives mantissa 1.2 and step 2.
            // A range therefore gets between 4 and 8 ticks, counting the one at the start.
            double lenLozg = Math.Floor(Math.Log10(length));
            //除
            double sub = length / Math.Pow(10, lenLozg);
            //比例尺刻度
            double scale = 0;
            if (sub >= 1 && sub < 1.5)
            {
                scale = 0.2 * Math.Pow(10, lenLozg);
            }
            else if (sub >= 1.5 && sub < 3)
            {
                scale = 0.5 * Math.Pow(10, lenLozg);
            }
            else if (sub >= 3 && sub < 6)
            {
                scale = 1.0 * Math.Pow(10, lenLozg);
            }
            else if (sub >= 6 && sub < 10)
            {
                scale = 2.0 * Math.Pow(10, lenLozg);
            }
            else
            {
                //最好不执行这一条
                scale = 1.0 * Math.Pow(10, lenLozg);
            }
            return scale;
        }
        /// <summary>
        /// 求标签的行宽
        /// </summary>
        /// <param name="text">标签文本</param>
        /// <returns>行宽</returns>
        private double GetTextSize(string text)
        {
            // Measures the pixel width of the text with the form's Graphics, which is disposed
            // after measuring.
            float moveX = 0f;
            using (Graphics g = CreateGraphics())
            {
                //计算文本长度
                Font font = new Font(text, 16);
                SizeF size = g.MeasureString(text, font);

                //文本的长度
                moveX = size.Width;
            }
            //偏移量
            return moveX;
        }
    }
}
