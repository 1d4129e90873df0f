/*
 * Shows analysis-of-variance results as charts in a dockable window, using a ZedGraph control that
 * fills the content panel. SetData loads the FiguresAOV data and its setting object and picks the
 * first chart kind from the method code. On Load, RefreshMenu enables the toolbar buttons that
 * have data, then ShowGraph draws the chart. ShowGraph builds a new MasterPane with one GraphPane
 * per selection, all in a single row: frequency bars, Q-Q scatter with a diagonal, or GGE/AMMI
 * biplots. Toolbar clicks and the settings window change the shared setting and then call
 * ShowGraph again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    public partial class AOVFormGraphics2D : DockContent
    {
        /// <summary>
        /// Holds the point lists and axis extents the charts are drawn from; SetData replaces it.
        /// </summary>
        FiguresAOV figures;
        /// <summary>
        /// Drives ShowGraph: type is 1 for frequency, 2 for Q-Q and 3 for biplot, and 0 draws
        /// nothing; it also holds the per-chart selection lists and the GGE/AMMI flags.
        /// </summary>
        AOVSetting setting;
        ZedGraphControl zed;
        /// <summary>
        /// Kept so that only one settings window is open at a time; a new one is created once this
        /// one has been disposed.
        /// </summary>
        AOVFormSetting setForm;

        public AOVFormGraphics2D()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it clears the ContentPanel the designer
            // built and puts the chart control in its place.
            Initialize();
        }

        private void Initialize() 
        {
            figures = new FiguresAOV();
            setting = new AOVSetting();
            zed = new ZedGraphControl();
            toolStripContainer1.ContentPanel.Controls.Clear();
            toolStripContainer1.ContentPanel.Controls.Add(zed);
            zed.Dock = DockStyle.Fill;
            zed.EditModifierKeys = Keys.None;
            zed.Font = new Font("Arial", 15.75F);
            zed.ForeColor = SystemColors.ActiveCaptionText;
            zed.LinkModifierKeys = Keys.None;
            zed.Location = new Point(0, 0);
            zed.Margin = new System.Windows.Forms.Padding(6);
            zed.Name = "zed";
            zed.PanModifierKeys = Keys.None;
            zed.ScrollGrace = 0;
            zed.ScrollMaxX = 0;
            zed.ScrollMaxY = 0;
            zed.ScrollMaxY2 = 0;
            zed.ScrollMinX = 0;
            zed.ScrollMinY = 0;
            zed.ScrollMinY2 = 0;
            zed.Size = new Size(1014, 664);
            zed.TabIndex = 0;
        }

        /// <summary>
        /// The method code picks both the figures data class and the chart type shown first. The
        /// cast throws if GetFiguresDataClass returns a class other than FiguresAOV.
        /// </summary>
        public void SetData(FileBase data, string method)
        {
            figures = (FiguresAOV)data.GetFiguresDataClass(method);
            setting = figures.GetSetting();
            setting.type = GetType(method);
        }

        /// <summary>
        /// Maps "AOVFRQ" to 1, "AOVQQP" to 2 and "AOVPCA" to 3. Any other string gives 0, so
        /// ShowGraph adds no panes and the axis titles fall back to "X" and "Y".
        /// </summary>
        private int GetType(string method)
        {
            if (method == "AOVFRQ") return 1;
            else if (method == "AOVQQP") return 2;
            else if (method == "AOVPCA") return 3;
            else return 0;
        }

        private void Form_figures_Load(object sender, EventArgs e)
        {
            // Menu state is set before drawing so the check marks match the chart that appears.
            RefreshMenu();
            ShowGraph();
        }

        private void RefreshMenu()
        {
            // A chart button is enabled only when its list has entries. For example, an empty
            // figures.qqp disables the Q-Q button, but setting.type is not changed.
            if (figures.frq.Count == 0) toolStripButtonFRQ.Enabled = false;
            else toolStripButtonFRQ.Enabled = true;
            if (figures.qqp.Count == 0) toolStripButtonQQP.Enabled = false;
            else toolStripButtonQQP.Enabled = true;
            if (figures.pca.Count == 0) toolStripButtonPCA.Enabled = false;
            else toolStripButtonPCA.Enabled = true;

            // Both toggle buttons are cleared before one is checked again, so at most one of them
            // shows as checked. The split button is never checked; its two menu items mirror the
            // GGE and AMMI flags instead.
            toolStripButtonFRQ.Checked = false;
            toolStripButtonQQP.Checked = false;
            gGEToolStripMenuItem1.Checked = setting.isGGE;
            aMMIToolStripMenuItem1.Checked = setting.isAMMI;

            if (setting.type == 1) toolStripButtonFRQ.Checked = true;
            else if (setting.type == 2) toolStripButtonQQP.Checked = true;
            else if (setting.type == 3) { gGEToolStripMenuItem1.Checked = setting.isGGE; aMMIToolStripMenuItem1.Checked = setting.isAMMI; }
        }

        #region ToolStrip

        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            // Passes the upper-cased input file type to ZedGraph's SaveAs, which saves an image of
            // the current chart.
            zed.SaveAs(figures.inputFileType.ToUpper());
        }

        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            zed.DoPrint();
        }

        private void HelptoolStripButton_Click(object sender, EventArgs e)
        {
            // The click already runs on the UI thread, so Invoke calls OpenPDF at once and waits
            // for it.
            this.Invoke(new OpenPDFEventHandler(OpenPDF));
        }

        public delegate void OpenPDFEventHandler();

        private void OpenPDF()
        {
            OpenHelp.OpenManual();
        }

        private void toolStripButtonFRQ_Click(object sender, EventArgs e)
        {
            // Each chart button sets the type, updates the check marks through RefreshMenu and
            // then redraws.
            setting.type = 1;
            RefreshMenu();
            ShowGraph();
        }

        private void toolStripButtonQQP_Click(object sender, EventArgs e)
        {
            setting.type = 2;
            RefreshMenu();
            ShowGraph();
        }

        private void toolStripButtonPCA_Click(object sender, EventArgs e)
        {
            // Clicking the main part of the split button opens the biplot and keeps the current
            // GGE/AMMI choice.
            setting.type = 3;
            RefreshMenu();
            ShowGraph();
        }

        private void gGEToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // GGE and AMMI are kept mutually exclusive. RefreshMenu is not called, so the chart
            // type stays the same; the flags only change the picture when a biplot is shown.
            gGEToolStripMenuItem1.Checked = true;
            aMMIToolStripMenuItem1.Checked = false;
            setting.isGGE = true;
            setting.isAMMI = false;
            ShowGraph();
        }

        private void aMMIToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            gGEToolStripMenuItem1.Checked = false;
            aMMIToolStripMenuItem1.Checked = true;
            setting.isGGE = false;
            setting.isAMMI = true;
            ShowGraph();
        }

        private void toolStripButtonSetting_Click(object sender, EventArgs e)
        {
            // If the window is still open it is shown again and keeps its existing handlers. The
            // current setting object is passed to the new window, so edits made there can reach
            // this form.
            if (setForm == null || setForm.IsDisposed)
            {
                setForm = new AOVFormSetting(setting);
                setForm.TopMost = true;
                setForm.FormClosed += new FormClosedEventHandler(setForm_FormClosed);
                setForm.reloadGraphics += new AOVFormSetting.OutHandler(setForm_reloadGraphics);
                setForm.Show();
            }
            else 
            {
                setForm.Show(); 
            }
        }

        private void setForm_reloadGraphics(object sender, EventArgs e)
        {
            // Live preview: each time the settings window raises reloadGraphics, its Data replaces
            // setting and the chart is redrawn.
            AOVFormSetting form = (AOVFormSetting)sender;
            setting = form.Data;
            ShowGraph();
        }


        private void setForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            AOVFormSetting form = (AOVFormSetting)sender;
            // When the window closes without IsOK, nothing is undone: a setting already assigned
            // by an earlier reloadGraphics stays in place.
            if (form.IsOK)
            {
                setting = form.Data;
                ShowGraph();
            }
        }
        #endregion
        #region ShowGraph

        /// <summary>
        /// Each call builds a whole new MasterPane and replaces the previous one. The form's
        /// Graphics object is only needed so SetLayout can measure text while it arranges the
        /// panes.
        /// </summary>
        private void ShowGraph()
        {
            using (Graphics g = CreateGraphics())
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                MasterPane mp = CreateMasterPane();
                if (setting.type == 1)
                {
                    // One bar pane is made for each selected frequency item, and its bar colour
                    // comes from the loop index through GetColor.
                    for (int z = 0; z < setting.selectionsFRQ.Count; z++)
                    {
                        GraphPane pane = CreateGraphPane();
                        List<AOVPoint> list = figures.GetPointFRQ(setting.selectionsFRQ[z]); 
                        PointPairList pointsList = GetPointData(list);
                        AOVSize size = figures.GetSizeFRQ(setting);
                        BarItem bar = pane.AddBar("", pointsList, GetColor(z));
                        bar.Bar.Fill.Type = FillType.Solid;
                        // On a text axis the bars sit at even ordinal positions, so uneven
                        // mid-group values are spaced evenly and shown only as labels from
                        // GetXText.
                        pane.XAxis.Type = AxisType.Text;
                        // The Y axis starts at 0 and its top gets 5% of the range as headroom. For
                        // example, yMin 0 and yMax 40 give a maximum of 40 + 40/20 = 42.
                        pane.YAxis.Scale.Min = 0;
                        pane.YAxis.Scale.Max = size.yMax + (size.yMax - size.yMin) / 20;
                        pane.XAxis.Scale.TextLabels = GetXText(pointsList);
                        pane.XAxis.Title.Text = GetXAxisTitle();
                        pane.YAxis.Title.Text = GetYAxisTitle();
                        pane.Title.Text = setting.selectionsFRQ[z];
                        pane.Chart.Fill = GetFill();
                        mp.Add(pane);
                    }
                }
                else if (setting.type == 2)
                {
                    for (int z = 0; z < setting.selectionsQQP.Count; z++)
                    {
                        GraphPane pane = CreateGraphPane();
                        List<AOVPoint> list = figures.GetPointQQP(setting.selectionsQQP[z]);
                        AOVSize size = figures.GetSizeQQP(setting);
                        PointPairList pointsList = GetPointData(list);
                        LineItem line = pane.AddCurve(string.Empty, pointsList, GetColor(z));
                        line.Line.IsVisible = false;
                        line.Symbol.IsAntiAlias = true;
                        line.Symbol.Size = 8;
                        line.Symbol.Fill.Type = FillType.Solid;
                        line.Symbol.Fill = new Fill(GetColor(z));
                        line.Symbol.Type = SymbolType.Circle;
                        pane.XAxis.Type = AxisType.Linear;
                        // Each side gets one twentieth of the range as padding. For example, xMin
                        // −2 and xMax 2 give an axis from −2.2 to 2.2.
                        pane.XAxis.Scale.Min = size.xMin - (size.xMax - size.xMin) / 20;
                        pane.XAxis.Scale.Max = size.xMax + (size.xMax - size.xMin) / 20;
                        pane.YAxis.Scale.Min = size.yMin - (size.yMax - size.yMin) / 20;
                        pane.YAxis.Scale.Max = size.yMax + (size.yMax - size.yMin) / 20;
                        pane.XAxis.CrossAuto = false;
                        pane.YAxis.CrossAuto = false;

                        // A dashed reference line y = x runs from the smaller of the two minima,
                        // through the origin, to the larger of the two maxima. For example, xMin
                        // −1.5 and yMin −2 give a minimum of −2, and xMax 3 and yMax 2.5 give a
                        // maximum of 3, so the points are (−2,−2), (0,0) and (3,3).
                        PointPairList pointsList2 = new PointPairList();
                        double min = size.xMin;
                        if (min > size.yMin) min = size.yMin;
                        double max = size.xMax;
                        if (max < size.yMax) max = size.yMax;
                        pointsList2.Add(min, min);
                        pointsList2.Add(0, 0);
                        pointsList2.Add(max, max);
                        LineItem line2 = pane.AddCurve(string.Empty, pointsList2, Color.Black);
                        line2.Line.Style = DashStyle.Dash;
                        line2.Symbol.IsVisible = false;

                        pane.XAxis.Title.Text = GetXAxisTitle();
                        pane.YAxis.Title.Text = GetYAxisTitle();
                        pane.Title.Text = setting.selectionsQQP[z];
                        pane.Chart.Fill = GetFill();
                        mp.Add(pane);
                    }
                }
                else if (setting.type == 3)
                {
                    // The first space-separated word of each selection names the trait, and the
                    // distinct traits are collected in first-seen order. For example, "Yield a"
                    // and "Yield b" give one pane, for "Yield".
                    List<string> selectionsPCAtrait = new List<string>();
                    for (int k = 0; k < setting.selectionsPCA.Count; k++)
                    {
                        string[] tem = setting.selectionsPCA[k].Split(' ');
                        if (!selectionsPCAtrait.Contains(tem[0])) selectionsPCAtrait.Add(tem[0]);
                    }
                    for (int z = 0; z < selectionsPCAtrait.Count; z++) //paint graphic 
                    {
                        GraphPane pane = CreateGraphPane();
                        // Find returns the first selection with a matching trait, so later
                        // selections with the same trait are never drawn. The pane title is that
                        // whole selection string.
                        string selection = setting.selectionsPCA.Find(s => s.Split(' ')[0] == selectionsPCAtrait[z]);
                        List<AOVPoint> list = figures.GetPointPCA(selection, setting);
                        AOVSize size = figures.GetSize(list);

                        // Points whose id starts with "G" are drawn as red circles (colour 0), and
                        // points whose id starts with "E" are drawn further down as blue squares
                        // (colour 2). Each point gets a text label.
                        PointPairList speList = GetPointData(list, "G");
                        LineItem speLine = pane.AddCurve("", speList, GetColor(0));
                        speLine.Line.IsVisible = false;
                        speLine.Symbol.IsAntiAlias = true;
                        speLine.Symbol.Size = 6;
                        speLine.Symbol.Fill.Type = FillType.Solid;
                        speLine.Symbol.Fill = new Fill(GetColor(0));
                        speLine.Symbol.Type = SymbolType.Circle;
                        for (int j = 0; j < speList.Count; j++)
                        {
                            // Tag holds the id set by the three-argument PointPair in
                            // GetPointData. The top-left corner of the label is anchored at the
                            // point, so the text runs right and down from it.
                            TextObj text = new TextObj(speList[j].Tag.ToString(), speList[j].X, speList[j].Y);
                            text.Location.AlignH = AlignH.Left;
                            text.Location.AlignV = AlignV.Top;
                            text.FontSpec.FontColor = Color.Black;
                            text.FontSpec.Fill.IsVisible = false;
                            text.FontSpec.Border.IsVisible = false;
                            text.FontSpec.StringAlignment = StringAlignment.Near;
                            pane.GraphObjList.Add(text);
                        }

                        PointPairList envList = GetPointData(list, "E");
                        LineItem envLine = pane.AddCurve("", envList, GetColor(2));
                        envLine.Line.IsVisible = false;
                        envLine.Symbol.IsAntiAlias = true;
                        envLine.Symbol.Size = 8;
                        envLine.Symbol.Fill.Type = FillType.Solid;
                        envLine.Symbol.Fill = new Fill(GetColor(2));
                        envLine.Symbol.Type = SymbolType.Square;

                        for (int j = 0; j < envList.Count; j++)
                        {
                            TextObj text = new TextObj(envList[j].Tag.ToString(), envList[j].X, envList[j].Y);
                            text.Location.AlignH = AlignH.Left;
                            text.Location.AlignV = AlignV.Top;
                            text.FontSpec.FontColor = Color.Black;
                            text.FontSpec.Fill.IsVisible = false;
                            text.FontSpec.Border.IsVisible = false;
                            text.FontSpec.StringAlignment = StringAlignment.Near;
                            pane.GraphObjList.Add(text);
                        }

                        pane.XAxis.Type = AxisType.Linear;
                        pane.XAxis.Scale.Min = size.xMin - (size.xMax - size.xMin) / 20;
                        pane.XAxis.Scale.Max = size.xMax + (size.xMax - size.xMin) / 20;
                        pane.YAxis.Scale.Min = size.yMin - (size.yMax - size.yMin) / 20;
                        pane.YAxis.Scale.Max = size.yMax + (size.yMax - size.yMin) / 20;
                        pane.XAxis.CrossAuto = true;
                        pane.YAxis.CrossAuto = true;

                        // The vertical black line uses the padded Y range set just above, so it
                        // has to come after those scale assignments. It is drawn at x = 0 for GGE
                        // and at size.xMiddle otherwise.
                        PointPairList middleList = new PointPairList();
                        if (setting.isGGE)
                        {
                            middleList.Add(0, pane.YAxis.Scale.Min);
                            middleList.Add(0, pane.YAxis.Scale.Max);
                        }
                        else
                        {
                            middleList.Add(size.xMiddle, pane.YAxis.Scale.Min);
                            middleList.Add(size.xMiddle, pane.YAxis.Scale.Max);
                        }
                        LineItem middleLine = pane.AddCurve("", middleList, Color.Black);
                        middleLine.Symbol.IsVisible = false;

                        pane.XAxis.Title.Text = GetXAxisTitle();
                        pane.YAxis.Title.Text = GetYAxisTitle();
                        pane.Title.Text = selection;
                        pane.Chart.Fill = GetFill();
                        mp.Add(pane);
                    }
                }
                zed.MasterPane = mp;
                // The layout is applied after the MasterPane is assigned, so all panes sit side by
                // side in a single row.
                zed.MasterPane.SetLayout(g, PaneLayout.SingleRow);
            }
            // AxisChange works out the scale values that were left automatic, such as the tick
            // steps. The Min and Max values set explicitly above are kept.
            zed.AxisChange();
            zed.Location = this.ClientRectangle.Location;
            zed.Size = new Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
            zed.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        private MasterPane CreateMasterPane()
        {
            MasterPane mp = new MasterPane();
            mp.Border.IsVisible = false;
            mp.Title.FontSpec.Family = "Times New Roman";
            return mp;
        }

        private GraphPane CreateGraphPane()
        {
            GraphPane pane = new GraphPane();
            pane.Border.IsVisible = false;
            pane.Title.IsVisible = true;
            pane.Legend.IsVisible = true;
            pane.XAxis.MajorGrid.IsVisible = false;
            pane.YAxis.MajorGrid.IsVisible = false;
            pane.XAxis.MajorTic.IsOpposite = false;
            pane.XAxis.MinorTic.IsOpposite = false;
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;
            pane.XAxis.MajorTic.IsInside = false;
            pane.XAxis.MinorTic.IsInside = false;
            pane.YAxis.MajorTic.IsInside = false;
            pane.YAxis.MinorTic.IsInside = false;
            pane.XAxis.Title.IsTitleAtCross = false;
            pane.YAxis.Title.IsTitleAtCross = false;
            pane.Border.IsVisible = false;
            pane.Chart.Border.IsVisible = false;
            pane.Title.FontSpec.Family = "Times New Roman";
            pane.XAxis.Title.FontSpec.Family = "Times New Roman";
            pane.YAxis.Title.FontSpec.Family = "Times New Roman";
            pane.XAxis.Scale.FontSpec.Family = "Times New Roman";
            pane.YAxis.Scale.FontSpec.Family = "Times New Roman";
            return pane;
        }

        /// <summary>
        /// A plain conversion with no tags and no filtering, used by the frequency and Q-Q charts.
        /// </summary>
        private PointPairList GetPointData(List<AOVPoint> data)
        {
            PointPairList pointsList = new PointPairList();
            for (int i = 0; i < data.Count; i++)
            {
                PointPair point = new PointPair(data[i].x, data[i].y);
                pointsList.Add(point);
            }
            return pointsList;
        }

        /// <summary>
        /// Labels of the text X axis of the frequency bars: the mid-group values.
        /// </summary>
        private string[] GetXText(PointPairList list)
        {
            string[] text = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                // The "0.##" format drops trailing zeros. For example, 12.5 gives "12.5", 3 gives
                // "3" and 2.456 gives "2.46".
                text[i] = list[i].X.ToString("0.##");
            }
            return text;
        }

        private PointPairList GetPointData(List<AOVPoint> data, string type)
        {
            // Points must match the active set: "AMMI" if isAMMI is set, otherwise "GGE". AMMI
            // wins when both flags are true.
            string type2 = "GGE";
            if (setting.isGGE) type2 = "GGE";
            if (setting.isAMMI) type2 = "AMMI";
            PointPairList pointsList = new PointPairList();
            for (int i = 0; i < data.Count; i++)
            {
                PointPair point = new PointPair(data[i].x, data[i].y, data[i].id);
                // A point is kept only when its id starts with the given prefix and its type
                // equals the active set. For example, id "G12" with type "GGE" is kept when only
                // isGGE is set. IndexOf here is a culture-sensitive comparison.
                if (data[i].id.IndexOf(type) == 0 && data[i].type == type2)
                {
                    pointsList.Add(point);
                }
            }
            return pointsList;
        }

        private Color GetColor(int i)
        {
            Color[] colorList = new Color[] { Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Coral, Color.Aqua, Color.Aquamarine, Color.MidnightBlue, Color.Beige, Color.BlanchedAlmond };
            // Indexes 0 to 9 map to the fixed palette. Any other index gets a random colour whose
            // red is 1–255, green 0–254 and blue 0–124.
            if (i < 10 && i >= 0) return colorList[i];
            else
            {
                Random rand = new Random();
                return Color.FromArgb(255 - rand.Next(255), rand.Next(255), rand.Next(125));
            }
        }

        private string GetXAxisTitle()
        {
            // The axis titles follow the chart type. For biplots they also follow the GGE flag:
            // GGE uses PCA1 and PCA2, and otherwise MeanValue and PCA1.
            if (setting.type == 1) return "Mid-group value";
            else if (setting.type == 2) return "Expected error effect";
            else if (setting.type == 3)
            {
                if (setting.isGGE) return "PCA1";
                else return "MeanValue";
            }
            else return "X";
        }

        private string GetYAxisTitle()
        {
            if (setting.type == 1) return "Frequency"; 
            else if (setting.type == 2) return "Observed error effect"; 
            else if (setting.type == 3)
            {
                if (setting.isGGE) return "PCA2";
                else return "PCA1";
            }
            else return "Y";
        }

        private string GetDataUsed()
        {
            // Here GGE takes precedence when both flags are set, unlike GetPointData, where AMMI
            // wins.
            if (setting.isGGE) return "GGE";
            else if (setting.isAMMI) return "AMMI";
            else return "GGE";
        }

        private Fill GetFill()
        {
            Color[] color = new Color[] { Color.White, Color.Yellow, Color.Green, Color.Blue, Color.Purple };
            // The fill is made from the first colour only, so the chart background is solid white;
            // the other array entries are never passed to it.
            Fill fill = new Fill(color[0]);
            fill.Type = FillType.Solid;
            fill.RangeMin = 0;
            fill.RangeMax = 4;
            return fill;
        }

        #endregion


    }
}
