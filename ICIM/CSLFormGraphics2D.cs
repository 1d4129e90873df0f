/*
 * Shows a docked window that draws ZedGraph bar charts of per-marker LOD or EstA values, read from
 * the Figures2D table dataR, for a chosen trait and environment. SetData must run before the form
 * loads, because the Load handler and every redraw read figures2D. Toolbar handlers change a small
 * set of shared fields (isLod, isEstA, environmentsID, traitID and the two flag lists). They keep
 * the buttons in step through RefreshMenu and the Change_E_ToolStrip and Change_T_ToolStrip
 * methods, then call CreateGraph. CreateGraphCSL picks the layout: one pane, one pane per flagged
 * environment when two or more are flagged, or an LOD pane above an EstA pane when both types are
 * on. Panes get their bars and axis ranges from GetGetMyPane or GetGetMyPane1, which read rows
 * through GetData_R.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

namespace ICIM
{
    /// <summary>
    /// Dockable form in which figures2D supplies all data and zed1 is the only drawing surface;
    /// every toolbar action that changes what is shown ends by rebuilding zed1's panes from
    /// scratch.
    /// </summary>
    public class CSLFormGraphics2D : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Set by SetData and read by Load, RefreshMenu and the graph builders; it carries the
        /// environment and trait counts, the environment names and the dataR table that GetData_R
        /// filters by TraitID and Environment.
        /// </summary>
        private Figures2D figures2D;

        /// <summary>
        /// 1 when methodName is ICIMADD and 2 when it is SMA, set in Load; any other methodName
        /// leaves -1, for which GetData_R returns an empty list and panes come back without bars.
        /// </summary>
        private int method = -1;

        /// <summary>
        /// Which value columns are drawn. The toggle handlers keep at least one of the pair true,
        /// and when both are true CreateGraphCSL stacks an LOD pane over an EstA pane.
        /// </summary>
        private bool isLod;
        /// <summary>
        /// Paired with isLod; GetData_R uses the strings "LOD" or "EstA" as the name of the column
        /// to read.
        /// </summary>
        private bool isEstA;

        /// <summary>
        /// One flag per environment, index i meaning environment i+1; when two or more are true
        /// IsMarster reports true and the graph becomes a master pane with one sub-pane per flagged
        /// environment.
        /// </summary>
        List<bool> TS_environmentsNames = new List<bool>();
        /// <summary>
        /// One flag per trait, index i meaning trait i+1; they matter only in all-traits mode
        /// (traitID 0), where GetGetMyPane overlays just the flagged traits, or every trait if none
        /// is flagged.
        /// </summary>
        List<bool> TS_traitNames = new List<bool>();

        /// <summary>
        /// Zero is passed to GetData_R as the filter Environment = 0 and labelled Mean there;
        /// Previous and Next keep it within 1..environmentNum.
        /// </summary>
        private int environmentsID = -1; //-1 nothing else:0 is genome; and 1,2,3..n is index
        /// <summary>
        /// Same scheme for traits: -1 none, 0 all traits overlaid, 1..traitNum a single trait
        /// matched against the TraitID column.
        /// </summary>
        private int traitID = -1;

        /// <summary>
        /// When true, CreatePane uses a text X axis labelled with marker names; only
        /// toolStripButton2_Click changes it, and InitializeComponent creates that button with
        /// Visible = false.
        /// </summary>
        private bool isDisplayMarkName = true;

        /// <summary>
        /// GetData_R accepts a data type only if it occurs in this string, through an IndexOf
        /// substring test, so "LOD" and "EstA" both pass.
        /// </summary>
        string dataTypes = "LOD,EstA";

        public CSLFormGraphics2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fetches the figures object for method1 and casts it to Figures2D; must be called before
        /// the form is shown, since the Load handler dereferences figures2D straight away.
        /// </summary>
        public void SetData(FileBase data, string method1)
        {
            this.figures2D = (Figures2D)data.GetFiguresDataClass(method1);
        }

        /// <summary>
        /// Builds one drop-down item per environment and per trait and sets the title and method
        /// code from methodName. It then starts on LOD only, environment 1 and trait 1, and draws
        /// the first graph.
        /// </summary>
        private void FormGraphics2DCSL_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < figures2D.environmentNum; i++)
            {
                ToolStripMenuItem toolStrip = new ToolStripMenuItem("Environment" + (i + 1).ToString());
                toolStrip.CheckOnClick = true;
                this.toolStripSplitButton_E.DropDownItems.Add(toolStrip);

                // Flags start false, so no item is checked until a Change_E_ToolStrip or
                // Change_T_ToolStrip call syncs them to the current IDs; Change_E_ToolStrip also
                // relabels these EnvironmentN items with figures2D.environmentName.
                TS_environmentsNames.Add(false);
            }
            for (int i = 0; i < figures2D.traitNum; i++)
            {
                ToolStripMenuItem toolStrip = new ToolStripMenuItem("Trait" + (i + 1).ToString());
                toolStrip.CheckOnClick = true;
                this.toolStripSplitButton_T.DropDownItems.Add(toolStrip);

                TS_traitNames.Add(false);
            }

            // Any other methodName leaves the window text set by InitializeComponent and method at
            // -1.
            if (figures2D.methodName == "ICIMADD")
            {
                this.Text = "[Graph] RSTEP-LRT-ADD" + " - " + figures2D.inputfilePathAbs;
                method = 1;
            }
            else if (figures2D.methodName == "SMA")//adtable
            {
                this.Text = "[Graph] SMA for CSS lines" + " - " + figures2D.inputfilePathAbs;
                method = 2;
            }

            isLod = true;
            isEstA = false;

            // Both IDs start at the first entry, so RefreshMenu enables Next but not Previous when
            // there is more than one environment or trait.
            environmentsID = 1;
            traitID = 1;

            RefreshMenu();
            CreateGraph(zed1);
        }

        /// <summary>
        /// Mirrors isLod and isEstA onto their buttons and enables the environment and trait
        /// navigation buttons from the current IDs, so it has to run after any change to
        /// environmentsID or traitID.
        /// </summary>
        private void RefreshMenu()
        {
            if (isLod)
            {
                toolStripButton_LOD.Checked = true;
            }
            else
            {
                toolStripButton_LOD.Checked = false;
            }
            if (isEstA)
            {
                toolStripButton_EstA.Checked = true;
            }
            else
            {
                toolStripButton_EstA.Checked = false;
            }

            // With a single environment there is nowhere to step, so only the average button stays
            // usable.
            if (figures2D.environmentNum == 1)
            {
                toolStripButton_E_Previous.Enabled = false;
                toolStripButton_E_Next.Enabled = false;
                toolStripButton_E_Genome.Enabled = true;
            }
            else
            {
                // Example with environmentNum = 4: ID 1 enables Next and AE, ID 4 enables Previous
                // and AE, ID 2 or 3 enables all three, ID 0 leaves only AE, and -1 disables all of
                // them.
                if (environmentsID == -1)
                {
                    toolStripButton_E_Previous.Enabled = false;
                    toolStripButton_E_Next.Enabled = false;
                    toolStripButton_E_Genome.Enabled = false;
                }
                else if (environmentsID == 0)
                {
                    toolStripButton_E_Previous.Enabled = false;
                    toolStripButton_E_Next.Enabled = false;
                    toolStripButton_E_Genome.Enabled = true;
                }
                else if (environmentsID == 1)
                {
                    toolStripButton_E_Previous.Enabled = false;
                    toolStripButton_E_Next.Enabled = true;
                    toolStripButton_E_Genome.Enabled = true;
                }
                else if (environmentsID == figures2D.environmentNum)
                {
                    toolStripButton_E_Previous.Enabled = true;
                    toolStripButton_E_Next.Enabled = false;
                    toolStripButton_E_Genome.Enabled = true;
                }
                else
                {
                    toolStripButton_E_Previous.Enabled = true;
                    toolStripButton_E_Next.Enabled = true;
                    toolStripButton_E_Genome.Enabled = true;
                }
            }
            // Trait buttons follow the same rules, with T_All in place of the average button and
            // traitNum as the upper end.
            if (figures2D.traitNum == 1)
            {
                toolStripButton_T_Previous.Enabled = false;
                toolStripButton_T_Next.Enabled = false;
                toolStripButton_T_All.Enabled = true;
            }
            else
            {
                if (traitID == -1)
                {
                    toolStripButton_T_Previous.Enabled = false;
                    toolStripButton_T_Next.Enabled = false;
                    toolStripButton_T_All.Enabled = false;
                }
                else if (traitID == 0)
                {
                    toolStripButton_T_Previous.Enabled = false;
                    toolStripButton_T_Next.Enabled = false;
                    toolStripButton_T_All.Enabled = true;
                }
                else if (traitID == 1)
                {
                    toolStripButton_T_Previous.Enabled = false;
                    toolStripButton_T_Next.Enabled = true;
                    toolStripButton_T_All.Enabled = true;
                }
                else if (traitID == figures2D.traitNum)
                {
                    toolStripButton_T_Previous.Enabled = true;
                    toolStripButton_T_Next.Enabled = false;
                    toolStripButton_T_All.Enabled = true;
                }
                else
                {
                    toolStripButton_T_Previous.Enabled = true;
                    toolStripButton_T_Next.Enabled = true;
                    toolStripButton_T_All.Enabled = true;
                }
            }
        }

        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            // Hands ZedGraph's SaveAs the upper-cased input file type as its argument; what is
            // saved is whatever zed1 currently draws.
            zed1.SaveAs(figures2D.inputFileType.ToUpper());
        }

        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            zed1.DoPrint();
        }

        private void HelptoolStripButton_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenManual();
        }

        /// <summary>
        /// CheckOnClick has already flipped the button when this runs, so Checked is the new state.
        /// Turning LOD on while two or more environments are flagged switches EstA off, because the
        /// multi-environment layout draws one type. Turning LOD off forces EstA on so that a type
        /// stays selected.
        /// </summary>
        private void toolStripButton_LOD_Click(object sender, EventArgs e)
        {
            if (toolStripButton_LOD.Checked == true)
            {
                isLod = true;
                if (IsMarster(TS_environmentsNames) == true && isEstA == true)
                {
                    isEstA = false;
                    toolStripButton_EstA.Checked = false;
                }
            }
            else
            {
                isLod = false;
                if (isEstA == false)
                {
                    isEstA = true;
                    toolStripButton_EstA.Checked = true;
                }
            }

            CreateGraph(zed1);
        }
        /// <summary>
        /// Mirror of the LOD handler with the roles swapped: EstA on clears LOD when environments
        /// are multi-selected, and EstA off turns LOD back on.
        /// </summary>
        private void toolStripButton_EstA_Click(object sender, EventArgs e)
        {
            if (toolStripButton_EstA.Checked == true)
            {
                isEstA = true;
                if (IsMarster(TS_environmentsNames) == true && isLod == true)
                {
                    isLod = false;
                    toolStripButton_LOD.Checked = false;
                }
            }
            else
            {
                isEstA = false;
                if (isLod == false)
                {
                    isLod = true;
                    toolStripButton_LOD.Checked = true;
                }
            }

            CreateGraph(zed1);
        }

        /// <summary>
        /// Steps down one environment but not below 1. Change_E_ToolStrip then flags only the new
        /// environment, dropping any multi-selection, before the menu and graph are rebuilt.
        /// </summary>
        private void toolStripButton_E_Previous_Click(object sender, EventArgs e)
        {
            if (environmentsID > 1)
            {
                environmentsID--;
                Change_E_ToolStrip();
                RefreshMenu();
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Steps up one environment but not past environmentNum; from 0, the average, it moves to
        /// 1.
        /// </summary>
        private void toolStripButton_E_Next_Click(object sender, EventArgs e)
        {
            if (environmentsID < figures2D.environmentNum)
            {
                environmentsID++;
                Change_E_ToolStrip();
                RefreshMenu();
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Checked selects environment 0, which GetData_R reads as the rows with Environment = 0;
        /// unchecking returns to environment 1. The parameterless Change_E_ToolStrip then clears
        /// every flag for 0, or flags only environment 1.
        /// </summary>
        private void toolStripButton_E_Genome_Click(object sender, EventArgs e)
        {
            if (toolStripButton_E_Genome.Checked == true)
            {
                environmentsID = 0;//Average Environments
            }
            else
            {
                environmentsID = 1;
            }
            Change_E_ToolStrip();
            RefreshMenu();
            CreateGraph(zed1);
        }
        /// <summary>
        /// Toggles the flag of the clicked environment so that several can be drawn side by side.
        /// environmentsID and RefreshMenu are not touched here, and while environmentsID is 0 the
        /// click leaves the flags as they were.
        /// </summary>
        private void toolStripSplitButton_E_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The index is read before Change_E_ToolStrip clears and rebuilds the items, while
            // e.ClickedItem is still in the collection.
            int ItemID = this.toolStripSplitButton_E.DropDownItems.IndexOf(e.ClickedItem);

            Change_E_ToolStrip(ItemID);

            CreateGraph(zed1);

        }

        /// <summary>
        /// Steps down one trait, not below 1, and re-flags only that trait.
        /// </summary>
        private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
        {
            if (traitID > 1)
            {
                traitID--;
                Change_T_ToolStrip();
                RefreshMenu();
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Steps up one trait, not past traitNum; from 0, all traits, it moves to 1.
        /// </summary>
        private void toolStripButton_T_Next_Click(object sender, EventArgs e)
        {
            if (traitID < figures2D.traitNum)
            {
                traitID++;
                Change_T_ToolStrip();
                RefreshMenu();
                CreateGraph(zed1);
            }
        }
        /// <summary>
        /// Checked switches to all-traits mode (traitID 0) and clears every trait flag, so
        /// GetGetMyPane overlays every trait until some are picked from the drop-down; unchecking
        /// returns to trait 1.
        /// </summary>
        private void toolStripButton_T_All_Click(object sender, EventArgs e)
        {
            if (toolStripButton_T_All.Checked == true)
            {
                traitID = 0;
            }
            else
            {
                traitID = 1;
            }
            Change_T_ToolStrip();
            RefreshMenu();
            CreateGraph(zed1);
        }
        /// <summary>
        /// In all-traits mode the click toggles that trait's flag to build the overlay set.
        /// Otherwise the click selects that trait alone and sets traitID to its number. RefreshMenu
        /// is not called here.
        /// </summary>
        private void toolStripSplitButton_T_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int ItemID = this.toolStripSplitButton_T.DropDownItems.IndexOf(e.ClickedItem);

            Change_T_ToolStrip(ItemID);

            CreateGraph(zed1);

        }

        /// <summary>
        /// Copies the marker-name button's checked state into isDisplayMarkName, then redraws.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (toolStripButton2.Checked == true)
            {
                this.isDisplayMarkName = true;
            }
            else
            {
                this.isDisplayMarkName = false;
            }
            CreateGraph(zed1);
        }

        /// <summary>
        /// The X-grid, Y-grid and legend buttons only redraw, because CreatePane and
        /// CreateMasterPane read their Checked state while building.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }

        private void toolStripSplitButton1_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            CreateGraph(zed1);
        }

        //Graph functions
        #region Graph functions

        private void CreateGraph(ZedGraph.ZedGraphControl zgc)
        {
            // Fresh panes first, so a branch of CreateGraphCSL that sets no pane leaves an empty
            // graph instead of the previous one.
            zgc.MasterPane = new ZedGraph.MasterPane();
            zgc.GraphPane = new ZedGraph.GraphPane();

            CreateGraphCSL(zgc);

            // After building, the control is also sized to the form's client rectangle, in
            // addition to the Fill docking set in InitializeComponent.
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

        /// <summary>
        /// Maps the two type flags to typedata, then builds one of three layouts. These are a
        /// master pane with one pane per flagged environment, a single pane for environmentsID, or,
        /// with both types on, a master pane of an LOD pane over an EstA pane.
        /// </summary>
        private void CreateGraphCSL(ZedGraph.ZedGraphControl zgc)
        {
            bool IstrueAllLodAndEstA = false;
            string typedata = string.Empty;
            // If both flags are false typedata stays empty and the method sets no pane.
            if (this.isLod == true || this.isEstA == true)
            {
                if (this.isLod == true && this.isEstA == true)
                {
                    IstrueAllLodAndEstA = true;
                    typedata = "LOD,EstA";
                }
                else if (this.isLod == true && this.isEstA == false)
                {
                    IstrueAllLodAndEstA = false;
                    typedata = "LOD";
                }
                else if (this.isLod == false && this.isEstA == true)
                {
                    IstrueAllLodAndEstA = false;
                    typedata = "EstA";
                }
            }

            if (IstrueAllLodAndEstA == false)
            {
                if (typedata != string.Empty)
                {
                    // Two or more environment flags: each flagged index i becomes a pane for
                    // environment i+1 in the current trait mode, and tName ends up holding the
                    // last pane's name, which the master title uses.
                    if (IsMarster(TS_environmentsNames) == true) //masterpane
                    {
                        ZedGraph.MasterPane myMaster = new ZedGraph.MasterPane();
                        string tName = string.Empty;
                        for (int i = 0; i < TS_environmentsNames.Count; i++)
                        {
                            if (TS_environmentsNames[i])
                            {
                                ZedGraph.GraphPane myPane = new ZedGraph.GraphPane();

                                if (traitID == 0) //All traits
                                {
                                    myPane = GetGetMyPane(figures2D.traitNum, i + 1, typedata, ref tName, true);
                                }
                                else
                                {
                                    myPane = GetGetMyPane1(traitID, i + 1, typedata, ref tName, true);
                                }

                                // Each sub-pane's X title names its environment, because
                                // CreatePane hides sub-pane titles when num is above 0.
                                myPane.XAxis.Title.Text = GetXAxisTitleMaster(i + 1, true);
                                myPane.YAxis.Title.Text = GetYAxisTitle(typedata);
                                myPane.Title.Text = GetTile(traitID, tName);
                                myPane.Chart.Fill = GetFill("Chart");

                                CreatePane(ref myPane, i + 1); //(current number i+1 >0  MasterGraph number 0)

                                myMaster.Add(myPane);

                            }
                        }
                        myMaster.Title.Text = GetTile(traitID, tName);
                        CreateMasterPane(ref myMaster);

                        // The combined title is built but hidden in this layout, leaving the X
                        // titles to tell the panes apart.
                        myMaster.Title.IsVisible = false;
                        zgc.MasterPane = myMaster;
                        using (Graphics g = this.CreateGraphics())
                        {
                            // SetLayout needs a Graphics to measure text, so one is borrowed from
                            // the form and disposed by the using block; AxisChange then
                            // recalculates the scales of the panes.
                            myMaster.SetLayout(g, ZedGraph.PaneLayout.SquareRowPreferred);
                            zgc.AxisChange();
                        }
                    }
                    else//graphpane
                    {
                        // Fewer than two environment flags: one pane for environmentsID, built
                        // with num 0 so that its title shows, and its legend shows when
                        // toolStripButton4 is checked.
                        ZedGraph.GraphPane myPane = new ZedGraph.GraphPane();

                        string tName = string.Empty;

                        if (traitID == 0) //All traits
                        {
                            myPane = GetGetMyPane(figures2D.traitNum, environmentsID, typedata, ref tName, true);
                        }
                        else
                        {
                            myPane = GetGetMyPane1(traitID, environmentsID, typedata, ref tName, true);
                        }

                        myPane.XAxis.Title.Text = GetXAxisTitle(environmentsID, true);
                        myPane.YAxis.Title.Text = GetYAxisTitle(typedata);
                        myPane.Title.Text = GetTile(traitID, tName);
                        myPane.Chart.Fill = GetFill("Chart");

                        CreatePane(ref myPane, 0);

                        zgc.GraphPane = myPane;
                        zgc.AxisChange();
                    }
                }
            }
            else
            {
                // Both types on: typedata is "LOD,EstA", so types[0] is LOD and types[1] is EstA.
                // The top LOD pane gets no X title and the bottom EstA pane gets no legend labels
                // (isShowL false), so the marker title appears once, under the lower pane.
                string[] types = typedata.Split(',');
                ZedGraph.MasterPane myMaster = new ZedGraph.MasterPane();
                string tName = string.Empty;


                ZedGraph.GraphPane myPane1 = new ZedGraph.GraphPane();

                if (traitID == 0) //All traits
                {
                    myPane1 = GetGetMyPane(figures2D.traitNum, environmentsID, types[0], ref tName, true);
                }
                else
                {
                    myPane1 = GetGetMyPane1(traitID, environmentsID, types[0], ref tName, true);
                }

                myPane1.XAxis.Title.Text = GetXAxisTitle(environmentsID, false);
                myPane1.YAxis.Title.Text = GetYAxisTitle(types[0]);
                myPane1.Title.Text = GetTile(traitID, tName);
                myPane1.Chart.Fill = GetFill("Chart");

                CreatePane(ref myPane1, 1); //(current number i+1 >0  MasterGraph number 0)

                myMaster.Add(myPane1);

                ZedGraph.GraphPane myPane2 = new ZedGraph.GraphPane();

                if (traitID == 0) //All traits
                {
                    myPane2 = GetGetMyPane(figures2D.traitNum, environmentsID, types[1], ref tName, false);
                }
                else
                {
                    myPane2 = GetGetMyPane1(traitID, environmentsID, types[1], ref tName, false);
                }

                myPane2.XAxis.Title.Text = GetXAxisTitle(environmentsID, true);
                myPane2.YAxis.Title.Text = GetYAxisTitle(types[1]);
                myPane2.Title.Text = GetTile(traitID, tName);
                myPane2.Chart.Fill = GetFill("Chart");

                CreatePane(ref myPane2, 2); //(current number i+1 >0  MasterGraph number 0)

                myMaster.Add(myPane2);

                // Unlike the multi-environment branch, this branch does not set the master
                // Title.IsVisible.
                myMaster.Title.Text = GetTile(traitID, tName);
                CreateMasterPane(ref myMaster);
                zgc.MasterPane = myMaster;
                using (Graphics g = this.CreateGraphics())
                {
                    myMaster.SetLayout(g, ZedGraph.PaneLayout.SquareRowPreferred);
                    zgc.AxisChange();
                }
            }
        }

        /// <summary>
        /// Overlays one bar series per trait, either every trait or just the flagged ones, for a
        /// single environment. Each trait's points come from GetData_R, and the X limits are folded
        /// from per-trait limits starting at 0. The returned tName and marker labels are those of
        /// the last trait read.
        /// </summary>
        private ZedGraph.GraphPane GetGetMyPane(int traitNum, int environmentsID, string datatype, ref string tName, bool isShowL)
        {
            ZedGraph.GraphPane myPane = new ZedGraph.GraphPane();
            string[] lableX = new string[0];

            //get XY min max
            double XAxisMin = 0, XAxisMax = 0;
            double YAxisMin = 0, YAxisMax = 0;
            for (int i = 1; i <= traitNum; i++)
            {
                // IsAnyChecked returns true when at least one flag is set. So only checked traits
                // are overlaid when some are checked, and with none checked every trait from 1 to
                // traitNum is drawn.
                if (IsAnyChecked(TS_traitNames) == true)
                {
                    if (TS_traitNames[i - 1])
                    {
                        double tempXAxisMin = 0, tempXAxisMax = 0;
                        double tempYAxisMin = 0, tempYAxisMax = 0;
                        ZedGraph.PointPairList List = GetData_R(method, i, environmentsID, datatype, ref tName, ref lableX, ref tempXAxisMin, ref tempXAxisMax, ref tempYAxisMin, ref tempYAxisMax);
                        // A trait with no rows for this environment ends the method at once,
                        // returning the pane with the series added so far and no axis limits set.
                        if (List == null || List.Count == 0)
                        {
                            return myPane;
                        }
                        if (XAxisMin > tempXAxisMin) { XAxisMin = tempXAxisMin; }
                        if (XAxisMax < tempXAxisMax) { XAxisMax = tempXAxisMax; }
                        if (YAxisMin > tempYAxisMin) { YAxisMin = tempYAxisMin; }
                        if (YAxisMax < tempYAxisMax) { YAxisMax = tempYAxisMax; }

                        string tNames = null;
                        // Legend text becomes null when isShowL is false, as for the lower pane of
                        // the LOD and EstA pair.
                        if (isShowL == true)
                        {
                            tNames = tName;
                        }
                        // Color index is i-1 and traitNum picks the scheme: up to 12 traits use
                        // the fixed palette and more get random colors. Example: trait 2 of 3 gets
                        // index 1, Red.
                        ZedGraph.BarItem myCurve = myPane.AddBar(tNames, List, GetColor(i - 1, traitNum));
                        CreateBarItem(ref myCurve, i);
                    }

                }
                else
                {
                    double tempXAxisMin = 0, tempXAxisMax = 0;
                    double tempYAxisMin = 0, tempYAxisMax = 0;
                    ZedGraph.PointPairList List = GetData_R(method, i, environmentsID, datatype, ref tName, ref lableX, ref tempXAxisMin, ref tempXAxisMax, ref tempYAxisMin, ref tempYAxisMax);
                    if (List == null || List.Count == 0)
                    {
                        return myPane;
                    }
                    if (XAxisMin > tempXAxisMin) { XAxisMin = tempXAxisMin; }
                    if (XAxisMax < tempXAxisMax) { XAxisMax = tempXAxisMax; }
                    if (YAxisMin > tempYAxisMin) { YAxisMin = tempYAxisMin; }
                    if (YAxisMax < tempYAxisMax) { YAxisMax = tempYAxisMax; }

                    string tNames = null;
                    if (isShowL == true)
                    {
                        tNames = tName;
                    }
                    ZedGraph.BarItem myCurve = myPane.AddBar(tNames, List, GetColor(i - 1, traitNum));
                    CreateBarItem(ref myCurve, i);
                }
            }

            //for All Environments get YAxisMin YAxisMax
            string tName1 = string.Empty;
            double YAxisMinAll = 0, YAxisMaxAll = 0;
            // Y limits are taken over environments 0 through environmentNum and every trait, not
            // just the ones drawn, so the Y scale stays put while stepping environments or
            // changing trait flags. Both limits start at 0 and a trait without data contributes 0,
            // so the range includes zero.
            for (int Environemntsid = 0; Environemntsid <= figures2D.environmentNum; Environemntsid++)
            {
                string[] ls = new string[0];
                double XAxisMin1 = 0; double XAxisMax1 = 0;
                double YAxisMin1 = 0, YAxisMax1 = 0;
                for (int i = 1; i <= traitNum; i++)
                {
                    double tempXAxisMin = 0, tempXAxisMax = 0;
                    double tempYAxisMin = 0, tempYAxisMax = 0;
                    // The returned list is discarded here; only the min and max outputs are used.
                    GetData_R(method, i, Environemntsid, datatype, ref tName1, ref ls, ref tempXAxisMin, ref tempXAxisMax, ref tempYAxisMin, ref tempYAxisMax);
                    if (XAxisMin1 > tempXAxisMin) { XAxisMin1 = tempXAxisMin; }
                    if (XAxisMax1 < tempXAxisMax) { XAxisMax1 = tempXAxisMax; }
                    if (YAxisMin1 > tempYAxisMin) { YAxisMin1 = tempYAxisMin; }
                    if (YAxisMax1 < tempYAxisMax) { YAxisMax1 = tempYAxisMax; }
                }
                if (YAxisMinAll > YAxisMin1) { YAxisMinAll = YAxisMin1; }
                if (YAxisMaxAll < YAxisMax1) { YAxisMaxAll = YAxisMax1; }
            }


            // Floor and Ceiling by 1 round to whole numbers. XAxisMin folds down from 0, so the
            // minimum is 0, and the extra 1 leaves room after the last bar. Example: 25 markers
            // give an X range of 0 to 26.
            myPane.XAxis.Scale.Min = Math.Floor(XAxisMin / 1) * 1;
            myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / 1) * 1.0 + 1.0;
            myPane.YAxis.Scale.Min = YAxisMinAll;
            myPane.YAxis.Scale.Max = YAxisMaxAll;

            // Marker labels come from the last GetData_R call in the first loop, because the
            // all-environment scan writes into a separate array.
            myPane.XAxis.Scale.TextLabels = lableX;

            return myPane;
        }

        /// <summary>
        /// Single-trait counterpart of GetGetMyPane: one bar series for traitID in one environment,
        /// with the same all-environment Y scale and palette index 0 as its color.
        /// </summary>
        private ZedGraph.GraphPane GetGetMyPane1(int traitID, int environmentsID, string datatype, ref string tName, bool isShowL)
        {
            ZedGraph.GraphPane myPane = new ZedGraph.GraphPane();
            string[] lableX = new string[0];
            double XAxisMin = 0; double XAxisMax = 0;
            double YAxisMin = 0, YAxisMax = 0;

            ZedGraph.PointPairList List = GetData_R(method, traitID, environmentsID, datatype, ref tName, ref lableX, ref XAxisMin, ref XAxisMax, ref YAxisMin, ref YAxisMax);
            // No rows for the trait or environment, or a missing column, yields an empty pane with
            // default axes.
            if (List == null || List.Count == 0)
            {
                return myPane;
            }

            //for all environments get YAxisMin YAxisMax
            string tName1 = string.Empty;
            double YAxisMinAll = 0, YAxisMaxAll = 0;
            // Same Y scan as in GetGetMyPane but for this trait only; zero stays inside the range
            // because both limits start at 0.
            for (int Environemntsid = 0; Environemntsid <= figures2D.environmentNum; Environemntsid++)
            {
                string[] ls = new string[0];
                double XAxisMin1 = 0; double XAxisMax1 = 0;
                double YAxisMin1 = 0, YAxisMax1 = 0;
                GetData_R(method, traitID, Environemntsid, datatype, ref tName1, ref ls, ref XAxisMin1, ref XAxisMax1, ref YAxisMin1, ref YAxisMax1);

                if (YAxisMinAll > YAxisMin1) { YAxisMinAll = YAxisMin1; }
                if (YAxisMaxAll < YAxisMax1) { YAxisMaxAll = YAxisMax1; }
            }

            string tNames = null;
            if (isShowL == true)
            {
                tNames = tName;
            }
            ZedGraph.BarItem myCurve = myPane.AddBar(tNames, List, GetColor(0));
            CreateBarItem(ref myCurve, 1);

            // Here XAxisMin comes straight from GetData_R as 1, so subtracting 1 starts the range
            // at 0: with 25 markers it runs from 0 to 26.
            myPane.XAxis.Scale.Min = Math.Floor(XAxisMin / 1) * 1 - 1;
            myPane.XAxis.Scale.Max = Math.Ceiling(XAxisMax / 1) * 1.0 + 1.0;
            myPane.YAxis.Scale.Min = YAxisMinAll;
            myPane.YAxis.Scale.Max = YAxisMaxAll;

            myPane.XAxis.Scale.TextLabels = lableX;

            return myPane;
        }

    
        /// <summary>
        /// Reads the rows for trait TId and environment EId and turns the dataType column into one
        /// point per row at X = 1, 2, 3 and so on. TName gets column 1 of the first trait row plus
        /// an environment suffix, and lableX gets the marker names. Returns null for a rejected
        /// type, no matching rows or a missing column, and an empty list when methodData is neither
        /// 1 nor 2.
        /// </summary>
        private ZedGraph.PointPairList GetData_R(int methodData, int TId, int EId, string dataType, ref string TName, ref string[] lableX,
            ref double XAxisMin, ref double XAxisMax, ref double YAxisMin, ref double YAxisMax)
        {
            ZedGraph.PointPairList myList = new ZedGraph.PointPairList();

            if (this.dataTypes.IndexOf(dataType) == -1)
            {
                return null;
            }

            if (methodData == 1)
            {
                // Filters compare numerically in DataTable expression syntax, for example TraitID
                // = 2 and then Environment = 0 for the mean rows of trait 2.
                string filterRow = "TraitID = " + Convert.ToString(TId);
                DataRow[] dRow = this.figures2D.dataR.Select(filterRow);

                if (dRow.Length == 0)
                {
                    return null;
                }
                // Clone copies only the columns; the loop below adds the trait rows so that the
                // environment filter runs on that subset.
                DataTable dataTable = this.figures2D.dataR.Clone();
                // The trait name is read by position, column 1, not by column name, before the
                // environment suffix is appended.
                TName = dRow[0].ItemArray[1].ToString();
                for (int i = 0; i < dRow.Length; i++)
                {
                    dataTable.Rows.Add(dRow[i].ItemArray);
                }

                string filterEnvironment = string.Empty;
                filterEnvironment = "Environment = " + Convert.ToString(EId);

                DataRow[] dRowE = dataTable.Select(filterEnvironment);

                if (dRowE.Length == 0)
                {
                    return null;
                }
                string Environmentstr = string.Empty;
                // Environment 0 is labelled Mean, so a trait name N in environment 0 yields TName
                // "N Environment:Mean", and in environment 3 "N Environment:3".
                if (EId == 0)
                {
                    Environmentstr = "Mean";
                }
                else
                {
                    Environmentstr = EId.ToString();
                }
                TName = TName + " Environment:" + Environmentstr;

                // Column positions are found by exact name; the dataType column is located the
                // same way, so the table needs a column literally named LOD or EstA.
                int MarkerID = -1; for (int i = 0; i < dataTable.Columns.Count; i++) { if (dataTable.Columns[i].ColumnName == "MarkerID") { MarkerID = i; } }
                int TypeID = -1; for (int i = 0; i < dataTable.Columns.Count; i++) { if (dataType == dataTable.Columns[i].ColumnName) { TypeID = i; } }
                int MarkerIDName = -1; for (int i = 0; i < dataTable.Columns.Count; i++) { if (dataTable.Columns[i].ColumnName == "MarkerName") { MarkerIDName = i; } }

                if (MarkerID != -1 && TypeID != -1 && MarkerIDName != -1)
                {
                    int MarkerNumber = dRowE.Length;
                    lableX = new string[MarkerNumber];
                    double YAxisMin1 = 0, YAxisMax1 = 0;
                    for (int i = 0; i < MarkerNumber; i++)
                    {
                        // Example: the fourth row with MarkerName M5, MarkerID 37 and LOD 2.71828
                        // adds point (4, 2.71828) tagged "M5(37,2.7183)" and sets lableX[3] to
                        // "M5". MarkerID appears only in the tag; X is the row's position in
                        // dRowE.
                        double MarkerLoc = Convert.ToDouble(dRowE[i].ItemArray[MarkerID]);
                        double Type = Convert.ToDouble(dRowE[i].ItemArray[TypeID]);
                        string Label = Convert.ToString(dRowE[i].ItemArray[MarkerIDName]) + "(" + MarkerLoc.ToString() + "," + Type.ToString("F4") + ")";
                        lableX[i] = Convert.ToString(dRowE[i].ItemArray[MarkerIDName]);

                        myList.Add(Convert.ToDouble(i + 1), Type, Label);

                        // Extremes start at 0, so a list of only positive values still reports
                        // YAxisMin 0.
                        if (Type < YAxisMin1)
                        {
                            YAxisMin1 = Type;
                        }
                        if (Type > YAxisMax1)
                        {
                            YAxisMax1 = Type;
                        }
                    }

                    // X limits are the first and last bar positions, 1 and the row count.
                    XAxisMin = Convert.ToDouble(1);
                    XAxisMax = Convert.ToDouble(MarkerNumber);
                    YAxisMin = YAxisMin1;
                    YAxisMax = YAxisMax1;
                }
                else
                {
                    return null;
                }
            }
            else if (methodData == 2)//adtable
            {
                string filterRow = "TraitID = " + Convert.ToString(TId);
                DataRow[] dRow = this.figures2D.dataR.Select(filterRow);

                if (dRow.Length == 0)
                {
                    return null;
                }
                DataTable dataTable = this.figures2D.dataR.Clone();
                TName = dRow[0].ItemArray[1].ToString();
                for (int i = 0; i < dRow.Length; i++)
                {
                    dataTable.Rows.Add(dRow[i].ItemArray);
                }

                string filterEnvironment = string.Empty;
                filterEnvironment = "Environment = " + Convert.ToString(EId);

                DataRow[] dRowE = dataTable.Select(filterEnvironment);

                if (dRowE.Length == 0)
                {
                    return null;
                }
                string Environmentstr = string.Empty;
                if (EId == 0)
                {
                    Environmentstr = "Mean";
                }
                else
                {
                    Environmentstr = EId.ToString();
                }
                TName = TName + " Environment:" + Environmentstr;

                int MarkerID = -1; for (int i = 0; i < dataTable.Columns.Count; i++) { if (dataTable.Columns[i].ColumnName == "MarkerID") { MarkerID = i; } }
                int TypeID = -1; for (int i = 0; i < dataTable.Columns.Count; i++) { if (dataType == dataTable.Columns[i].ColumnName) { TypeID = i; } }
                int MarkerIDName = -1; for (int i = 0; i < dataTable.Columns.Count; i++) { if (dataTable.Columns[i].ColumnName == "MarkerName") { MarkerIDName = i; } }

                if (MarkerID != -1 && TypeID != -1 && MarkerIDName != -1)
                {
                    int MarkerNumber = dRowE.Length;
                    lableX = new string[MarkerNumber];
                    double YAxisMin1 = 0, YAxisMax1 = 0;
                    for (int i = 0; i < MarkerNumber; i++)
                    {
                        double MarkerLoc = Convert.ToDouble(dRowE[i].ItemArray[MarkerID]);
                        double Type = Convert.ToDouble(dRowE[i].ItemArray[TypeID]);
                        string Label = Convert.ToString(dRowE[i].ItemArray[MarkerIDName]) + "(" + MarkerLoc.ToString() + "," + Type.ToString("F4") + ")";
                        lableX[i] = Convert.ToString(dRowE[i].ItemArray[MarkerIDName]);

                        myList.Add(Convert.ToDouble(i + 1), Type, Label);

                        if (Type < YAxisMin1)
                        {
                            YAxisMin1 = Type;
                        }
                        if (Type > YAxisMax1)
                        {
                            YAxisMax1 = Type;
                        }
                    }

                    XAxisMin = Convert.ToDouble(1);
                    XAxisMax = Convert.ToDouble(MarkerNumber);
                    YAxisMin = YAxisMin1;
                    YAxisMax = YAxisMax1;
                }
                else
                {
                    return null;
                }
            }
            // Reached with the filled list for methods 1 and 2, or with an empty list for any
            // other method value.
            return myList;
        }

        //graph API
        private void CreateMasterPane(ref ZedGraph.MasterPane myMaster)
        {
            // Master-level styling; the combined legend follows the Show Legend button,
            // toolStripButton4.
            myMaster.Border.IsVisible = false;
            if (toolStripButton4.Checked)
            {
                myMaster.Legend.IsVisible = true;
            }
            else
            {
                myMaster.Legend.IsVisible = false;
            }

            //通用样式
            myMaster.Title.FontSpec.Family = "Times New Roman";
        }

        /// <summary>
        /// if num 0 ,graph is only one
        /// </summary>
        /// <param name="myPane"></param>
        /// <param name="num"></param>
        private void CreatePane(ref ZedGraph.GraphPane myPane, int num)
        {
            // Only the sole pane on the control may show a legend and title; panes inside a master
            // pane (num 1, 2 and so on) hide both, leaving the master legend and X titles to
            // identify them.
            if (num == 0)
            {
                if (toolStripButton4.Checked)
                {
                    myPane.Legend.IsVisible = true;
                }
                else
                {
                    myPane.Legend.IsVisible = false;
                }
            }
            else
            {
                myPane.Legend.IsVisible = false;
            }
            myPane.Chart.Border.IsVisible = false;

            myPane.XAxis.MajorTic.IsOpposite = false;
            myPane.XAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;

            // A text axis puts the lableX strings at bar positions 1..n, turned 90 degrees at size
            // 10; the linear alternative shows plain position numbers.
            if (this.isDisplayMarkName == true)
            {
                myPane.XAxis.Type = ZedGraph.AxisType.Text;
                myPane.XAxis.Scale.FontSpec.Angle = 90;
                myPane.XAxis.Scale.FontSpec.Size = 10;
            }
            else
            {
                myPane.XAxis.Type = ZedGraph.AxisType.Linear;
            }

            // Grid visibility is read from the toolbar buttons at build time, which is why their
            // click handlers only redraw.
            if (toolStripButton10.Checked == true)
            {
                myPane.XAxis.MajorGrid.IsVisible = true;
            }
            else
            {
                myPane.XAxis.MajorGrid.IsVisible = false;
            }

            if (toolStripSplitButton1.Checked == true)
            {
                myPane.YAxis.MajorGrid.IsVisible = true;
            }
            else
            {
                myPane.YAxis.MajorGrid.IsVisible = false;
            }


            if (num == 0)
            {
                myPane.Title.IsVisible = true;
            }
            else
            {
                myPane.Title.IsVisible = false;
            }

            myPane.XAxis.Title.IsTitleAtCross = false;
            myPane.Border.IsVisible = false;

            //通用样式
            myPane.Title.FontSpec.Family = "Times New Roman";

            myPane.XAxis.Title.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Title.FontSpec.Family = "Times New Roman";

            myPane.XAxis.Scale.FontSpec.Family = "Times New Roman";
            myPane.YAxis.Scale.FontSpec.Family = "Times New Roman";


        }
        /// <summary>
        /// Gives each bar series a solid fill in the color chosen when it was added.
        /// </summary>
        private void CreateBarItem(ref ZedGraph.BarItem myBar, int num)
        {
            myBar.Bar.Fill.Type = ZedGraph.FillType.Solid;
        }
        private void CreateLineItem(ref ZedGraph.LineItem myCurve, int num)
        {

        }

        /// <summary>
        /// Returns null to hide the X title, as for the upper LOD pane; environmentsID does not
        /// change the text.
        /// </summary>
        private string GetXAxisTitle(int environmentsID, bool isShow)
        {
            if (isShow == true)
            {
                return "Markers";
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Example: environment 3 gives "Markers in Environments 3".
        /// </summary>
        private string GetXAxisTitleMaster(int environmentsID, bool isShow)
        {
            if (isShow == true)
            {
                return "Markers in Environments " + environmentsID.ToString();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Maps column names to axis titles; any other string is returned as it is.
        /// </summary>
        private string GetYAxisTitle(string typedata)
        {
            if (typedata == "LOD")
            {
                return "LOD Score";
            }
            else if (typedata == "EstA")
            {
                return "Additive Effect";
            }
            else
            {
                return typedata;
            }
        }

        /// <summary>
        /// when trait is all
        /// </summary>
        /// <param name="traitID"></param>
        /// <param name="tName"></param>
        /// <returns></returns>
        private string GetTile(int traitID, string tName)
        {
            // Only in all-traits mode, where one title covers several traits, is the text before
            // the first space replaced. Example: "Yield Environment:2" becomes "All Traits "
            // followed by " Environment:2", so the kept space gives two spaces. Other modes return
            // tName unchanged.
            if (traitID == 0 && tName.IndexOf(" ") >= 0)
            {
                return "All Traits " + tName.Remove(0, tName.IndexOf(" "));
            }
            else
            {
                return tName;
            }
        }

        /// <summary>
        /// Returns a Fill by name. Chart and Master are plain white, Pane is a white to light
        /// yellow gradient, Curve is blue, Bar is a brush spread from red to purple, and unknown
        /// names give null. This file requests only "Chart".
        /// </summary>
        private ZedGraph.Fill GetFill(string type)
        {
            if (type == "Bar")
            {
                ZedGraph.Fill myFill = new ZedGraph.Fill(new System.Drawing.Color[] { System.Drawing.Color.Red,
                    System.Drawing.Color.Yellow, System.Drawing.Color.Green,
                    System.Drawing.Color.Blue, System.Drawing.Color.Purple });
                myFill.Type = ZedGraph.FillType.Brush;
                myFill.RangeMin = 0;
                myFill.RangeMax = 4; //表示从红到紫很多段都有颜色
                return myFill;
            }
            else if (type == "Curve")
            {
                ZedGraph.Fill myFill = new ZedGraph.Fill(new System.Drawing.Color[] { System.Drawing.Color.Blue });
                return myFill;
            }
            else if (type == "Chart")
            {
                ZedGraph.Fill myFill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 45F);
                return myFill;
            }
            else if (type == "Pane")
            {
                ZedGraph.Fill myFill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.LightGoldenrodYellow, 45F);
                return myFill;
            }
            else if (type == "Master")
            {
                ZedGraph.Fill myFill = new ZedGraph.Fill(System.Drawing.Color.White, System.Drawing.Color.White, 45f);
                return myFill;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Maps a series kind to a marker symbol: only Point gets a diamond, and Bar, Line and
        /// anything else get none.
        /// </summary>
        private ZedGraph.SymbolType GetSymbolType(string type)
        {
            if (type == "Bar")
            {
                return ZedGraph.SymbolType.None;
            }
            else if (type == "Line")
            {
                return ZedGraph.SymbolType.None;
            }
            else if (type == "Point")
            {
                return ZedGraph.SymbolType.Diamond;
            }
            else
            {
                return ZedGraph.SymbolType.None;
            }
        }

        /// <summary>
        /// Shorthand for the fixed palette, tNum 0.
        /// </summary>
        private System.Drawing.Color GetColor(int i)
        {
            return GetColor(i, 0);
        }
        /// <summary>
        /// Picks a color for series i. tNum from 0 to 12 uses the same 12-color palette, with
        /// indexes outside 0..11 falling back to black, and negative tNum gives black. Above 12 a
        /// new Random is made per call. Example: GetColor(2, 5) is Green and GetColor(13, 5) is
        /// Black.
        /// </summary>
        private System.Drawing.Color GetColor(int i, int tNum)
        {
            if (tNum >= 0)
            {
                if (tNum == 0) //different environment
                {
                    System.Drawing.Color[] mcolor = new System.Drawing.Color[] {
                System.Drawing.Color.Black,
                System.Drawing.Color.Red,
                System.Drawing.Color.Green,
                System.Drawing.Color.Blue,
                System.Drawing.Color.Yellow,
                System.Drawing.Color.DarkGreen,
                System.Drawing.Color.Coral,
                System.Drawing.Color.Aqua,
                System.Drawing.Color.Aquamarine,
                System.Drawing.Color.MidnightBlue,
                System.Drawing.Color.Beige,
                System.Drawing.Color.BlanchedAlmond
            };

                    if (i < 12 && i >= 0)
                    {
                        return mcolor[i];
                    }
                    else
                    {
                        return System.Drawing.Color.Black;
                    }
                }
                else
                {
                    if (tNum <= 12)
                    {
                        System.Drawing.Color[] mcolor = new System.Drawing.Color[] {
                System.Drawing.Color.Black,
                 System.Drawing.Color.Red,
                System.Drawing.Color.Green,
                System.Drawing.Color.Blue,
                System.Drawing.Color.Yellow,
                System.Drawing.Color.DarkGreen,
                System.Drawing.Color.Coral,
                System.Drawing.Color.Aqua,
                System.Drawing.Color.Aquamarine,
                System.Drawing.Color.MidnightBlue,
                System.Drawing.Color.Beige,
                System.Drawing.Color.BlanchedAlmond
            };

                        if (i < 12 && i >= 0)
                        {
                            return mcolor[i];
                        }
                        else
                        {
                            return System.Drawing.Color.Black;
                        }
                    }
                    else
                    {
                        //random
                        Random ra = new Random();
                        // Next(n) returns 0 to n-1, so red falls in 1..255, green in 0..254 and
                        // blue in 0..124.
                        return System.Drawing.Color.FromArgb(255 - ra.Next(255), ra.Next(255), ra.Next(125));
                    }

                }
            }
            else
            {
                return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Maps EstA to the Additive Effect label; other text comes back unchanged.
        /// </summary>
        private string GetL(string text)
        {
            if (text == "EstA")
            {
                return "Additive Effect";
            }
            else
            {
                return text;
            }
        }

        /// <summary>
        /// Resyncs the flags to environmentsID without a clicked item, since -1 lies outside the
        /// index range.
        /// </summary>
        private void Change_E_ToolStrip()
        {
            Change_E_ToolStrip(-1);
        }
        /// <summary>
        /// Updates TS_environmentsNames and rebuilds the drop-down to match. A valid NumID toggles
        /// that one flag unless environmentsID is 0. Otherwise the flags are reset from
        /// environmentsID: none for 0, only index environmentsID-1 for a real environment,
        /// unchanged for -1.
        /// </summary>
        private void Change_E_ToolStrip(int NumID)
        {
            if (NumID >= 0 && NumID < TS_environmentsNames.Count)
            {
                if (environmentsID != 0)
                {
                    if (TS_environmentsNames[NumID] == true)
                    {
                        TS_environmentsNames[NumID] = false;
                    }
                    else
                    {
                        TS_environmentsNames[NumID] = true;
                    }
                }
            }
            else
            {
                if (environmentsID != -1)
                {
                    if (environmentsID == 0)
                    {
                        for (int i = 0; i < TS_environmentsNames.Count; i++)
                        {
                            TS_environmentsNames[i] = false;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < TS_environmentsNames.Count; i++)
                        {
                            if (environmentsID - 1 == i)
                            {
                                TS_environmentsNames[i] = true;
                            }
                            else
                            {
                                TS_environmentsNames[i] = false;
                            }
                        }
                    }
                }
            }

            // Limits the multi-environment layout to one data type: if the flags now select two or
            // more environments while both types are on, EstA is switched off.
            if (IsMarster(TS_environmentsNames) == true && isLod == true && isEstA == true)
            {
                isEstA = false;
                toolStripButton_EstA.Checked = false;
            }

            // Items are recreated rather than updated and labelled from figures2D.environmentName,
            // so that array needs at least environmentNum entries.
            this.toolStripSplitButton_E.DropDownItems.Clear();
            for (int i = 0; i < TS_environmentsNames.Count; i++)
            {
                ToolStripMenuItem toolStrip = new ToolStripMenuItem(figures2D.environmentName[i]);
                toolStrip.CheckOnClick = true;
                if (TS_environmentsNames[i] == true)
                {
                    toolStrip.Checked = true;
                }
                this.toolStripSplitButton_E.DropDownItems.Add(toolStrip);
            }
        }

        /// <summary>
        /// Resyncs trait flags to traitID with no clicked item.
        /// </summary>
        private void Change_T_ToolStrip()
        {
            Change_T_ToolStrip(-1);
        }
        /// <summary>
        /// A valid NumID toggles that trait's flag in all-traits mode, or else makes it the single
        /// selected trait and sets traitID. Without one, the flags are reset from traitID: all
        /// cleared for 0, only traitID-1 for a single trait. The drop-down is then rebuilt as
        /// Trait1..TraitN, with checks matching the flags.
        /// </summary>
        private void Change_T_ToolStrip(int NumID)
        {

            if (NumID >= 0 && NumID < TS_traitNames.Count)
            {
                if (traitID != -1)
                {
                    if (traitID == 0)
                    {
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
                                // Picking from the trait drop-down can change traitID here,
                                // whereas the environment drop-down leaves environmentsID alone.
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

            this.toolStripSplitButton_T.DropDownItems.Clear();
            for (int i = 0; i < TS_traitNames.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem("Trait" + (i + 1).ToString());
                item.CheckOnClick = true;
                if (TS_traitNames[i] == true)
                {
                    item.Checked = true;
                }
                this.toolStripSplitButton_T.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// True when any flag is set; false for an empty list.
        /// </summary>
        private bool IsAnyChecked(List<bool> names)
        {
            bool bo = false;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i] == true)
                {
                    bo = true;
                }
            }
            return bo;
        }
        /// <summary>
        /// True when no flag is false, which includes an empty list.
        /// </summary>
        private bool IstrueAll(List<bool> names)
        {
            bool bo = true;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i] == false)
                {
                    bo = false;
                }
            }
            return bo;
        }
        /// <summary>
        /// True when at least two flags are set; zero or one means a single-pane layout. Example:
        /// flags {true, false, true} count 2 and select the master pane.
        /// </summary>
        private bool IsMarster(List<bool> names)
        {
            int bo = 0;
            for (int i = 0; i < names.Count; i++)
            {
                if (names[i] == true)
                {
                    bo = bo + 1;
                }
            }
            if (bo >= 2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit Dispose, not from a finalizer,
            // then lets DockContent release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and the ZedGraph control, sets each button's text, tooltip and check
        /// behaviour, and wires the click handlers and the Load event. The LOD, EstA, AE, T-=,
        /// grid, legend and marker-name buttons use CheckOnClick, so their Checked state has
        /// already flipped when the handlers above read it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSLFormGraphics2D));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.zed1 = new ZedGraph.ZedGraphControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PrinttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.HelptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_LOD = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EstA = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_E_Previous = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_E_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_E = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton_E_Genome = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_C = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_T_Previous = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_T_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_T_All = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_T = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator_T = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.zed1);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1014, 664);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1014, 702);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // zed1
            // 
            this.zed1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zed1.EditModifierKeys = System.Windows.Forms.Keys.None;
            this.zed1.LinkModifierKeys = System.Windows.Forms.Keys.None;
            this.zed1.Location = new System.Drawing.Point(0, 0);
            this.zed1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
            this.SaveToolStripButton,
            this.PrinttoolStripButton,
            this.HelptoolStripButton,
            this.toolStripSeparator1,
            this.toolStripButton_LOD,
            this.toolStripButton_EstA,
            this.toolStripSeparator_1,
            this.toolStripButton_E_Previous,
            this.toolStripButton_E_Next,
            this.toolStripSplitButton_E,
            this.toolStripButton_E_Genome,
            this.toolStripSeparator_C,
            this.toolStripButton_T_Previous,
            this.toolStripButton_T_Next,
            this.toolStripButton_T_All,
            this.toolStripSplitButton_T,
            this.toolStripSeparator_T,
            this.toolStripButton2,
            this.toolStripButton10,
            this.toolStripSplitButton1,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(510, 38);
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
            // toolStripSeparator_1
            // 
            this.toolStripSeparator_1.Name = "toolStripSeparator_1";
            this.toolStripSeparator_1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton_E_Previous
            //
            this.toolStripButton_E_Previous.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_E_Previous.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_E_Previous.Image")));
            this.toolStripButton_E_Previous.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_E_Previous.Name = "toolStripButton_E_Previous";
            this.toolStripButton_E_Previous.Size = new System.Drawing.Size(33, 35);
            this.toolStripButton_E_Previous.Text = "E<<";
            this.toolStripButton_E_Previous.ToolTipText = "Previous Environment";
            this.toolStripButton_E_Previous.Click += new System.EventHandler(this.toolStripButton_E_Previous_Click);
            // 
            // toolStripButton_E_Next
            //
            this.toolStripButton_E_Next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_E_Next.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_E_Next.Image")));
            this.toolStripButton_E_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_E_Next.Name = "toolStripButton_E_Next";
            this.toolStripButton_E_Next.Size = new System.Drawing.Size(33, 35);
            this.toolStripButton_E_Next.Text = "E>>";
            this.toolStripButton_E_Next.ToolTipText = "Next Environment";
            this.toolStripButton_E_Next.Click += new System.EventHandler(this.toolStripButton_E_Next_Click);
            // 
            // toolStripSplitButton_E
            //
            this.toolStripSplitButton_E.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton_E.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_E.Image")));
            this.toolStripSplitButton_E.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_E.Name = "toolStripSplitButton_E";
            this.toolStripSplitButton_E.Size = new System.Drawing.Size(28, 35);
            this.toolStripSplitButton_E.Text = "E";
            this.toolStripSplitButton_E.ToolTipText = "Select Environment";
            this.toolStripSplitButton_E.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton_E_DropDownItemClicked);
            // 
            // toolStripButton_E_Genome
            //
            this.toolStripButton_E_Genome.CheckOnClick = true;
            this.toolStripButton_E_Genome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_E_Genome.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_E_Genome.Image")));
            this.toolStripButton_E_Genome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_E_Genome.Name = "toolStripButton_E_Genome";
            this.toolStripButton_E_Genome.Size = new System.Drawing.Size(26, 35);
            this.toolStripButton_E_Genome.Text = "AE";
            this.toolStripButton_E_Genome.ToolTipText = "Average Environment";
            this.toolStripButton_E_Genome.Click += new System.EventHandler(this.toolStripButton_E_Genome_Click);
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
            // toolStripSplitButton_T
            //
            this.toolStripSplitButton_T.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripSplitButton_T.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_T.Image")));
            this.toolStripSplitButton_T.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_T.Name = "toolStripSplitButton_T";
            this.toolStripSplitButton_T.Size = new System.Drawing.Size(13, 35);
            this.toolStripSplitButton_T.Text = "Select Trait";
            this.toolStripSplitButton_T.ToolTipText = "Select Trait";
            this.toolStripSplitButton_T.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton_T_DropDownItemClicked);
            // 
            // toolStripSeparator_T
            // 
            this.toolStripSeparator_T.Name = "toolStripSeparator_T";
            this.toolStripSeparator_T.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton2
            //
            this.toolStripButton2.CheckOnClick = true;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton2.Text = "N'";
            this.toolStripButton2.ToolTipText = "Show Marker Names";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton10
            //
            this.toolStripButton10.CheckOnClick = true;
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton10.Text = "||";
            this.toolStripButton10.ToolTipText = "X-axis Grid";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSplitButton1
            //
            this.toolStripSplitButton1.CheckOnClick = true;
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(23, 35);
            this.toolStripSplitButton1.Text = "=";
            this.toolStripSplitButton1.ToolTipText = "Y-axis Grid";
            this.toolStripSplitButton1.Click += new System.EventHandler(this.toolStripSplitButton1_Click);
            // 
            // toolStripButton4
            //
            this.toolStripButton4.CheckOnClick = true;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 35);
            this.toolStripButton4.Text = "L'";
            this.toolStripButton4.ToolTipText = "Show Legend";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // FormGraphics2DCSL
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 702);
            this.Controls.Add(this.toolStripContainer1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CSLFormGraphics2D";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graphics2DCSL";
            this.Load += new System.EventHandler(this.FormGraphics2DCSL_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container disposed in Dispose; the fields below hold the controls that
        /// InitializeComponent creates.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_LOD;
        private System.Windows.Forms.ToolStripButton toolStripButton_EstA;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_1;
        private System.Windows.Forms.ToolStripButton toolStripButton_E_Previous;
        private System.Windows.Forms.ToolStripButton toolStripButton_E_Next;
        private System.Windows.Forms.ToolStripButton toolStripButton_E_Genome;
        /// <summary>
        /// ToolStripDropDownButton whose items are added in Load and rebuilt by Change_E_ToolStrip.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton_E;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_C;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Previous;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_Next;
        private System.Windows.Forms.ToolStripButton toolStripButton_T_All;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton_T;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_T;
        /// <summary>
        /// Marker-name toggle, created hidden.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        /// <summary>
        /// Y-axis grid toggle, read by CreatePane.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Show Legend toggle, read by CreatePane and CreateMasterPane.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        /// <summary>
        /// The single ZedGraph surface whose panes every CreateGraph call replaces.
        /// </summary>
        private ZedGraph.ZedGraphControl zed1;
        private System.Windows.Forms.ToolStripButton SaveToolStripButton;
        private System.Windows.Forms.ToolStripButton PrinttoolStripButton;
        private System.Windows.Forms.ToolStripButton HelptoolStripButton;
    }
}
