/*
 * Shows one linkage map as a single bitmap inside a scrolling panel. All three constructors build
 * the controls, then pass a list of ChrData to SetData, which stores it and swaps in a new image
 * from GetImage. GetImage turns each ChrData into a LinkagePlot through GetPlotData and lays the
 * plots out left to right with their names on top. In the project view the list starts empty and
 * is replaced each time a file is picked in the tool bar; Save and Print pass the current bitmap
 * to MLDraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QTLPlot;

namespace ICIM
{
    /// <summary>
    /// Linkage map document: the chromosomes side by side, each drawn by QTLPlot.LinkagePlot with
    /// its markers' names and positions. Opened for one input file's map, for one chromosome, or
    /// for the project, where the user picks the input file whose map is shown.
    /// </summary>
    public class FormPlotLinkageMap : FormBasePlot
    {
        /// <summary>
        /// Set only by the project constructor; the file list handler needs it to resolve and read
        /// the picked file.
        /// </summary>
        private Project project;
        private List<ChrData> chromosomes;
        private ToolStrip toolStrip1;
        private ToolStripButton SaveToolStripButton;
        private ToolStripButton PrinttoolStripButton;
        private ToolStripComboBox FiletoolStripComboBox;
        private Panel panelPlot;
        private PictureBox pictureBoxPlot;

        public FormPlotLinkageMap(FileBase fileBase)
        {
            InitializeComponent();
            this.Text = fileBase.fileName;
            SetData(fileBase.GetChromosomes());
        }

        public FormPlotLinkageMap(ChrData chr)
        {
            InitializeComponent();
            this.Text = chr.ChrName;
            SetData(new List<ChrData> { chr });
        }

        /// <summary>
        /// The project's input files are offered in the tool bar; picking one shows its map.
        /// </summary>
        public FormPlotLinkageMap(Project project)
        {
            InitializeComponent();
            this.project = project;
            this.Text = "Show LinkageMap";
            // The file list is hidden by InitializeComponent and shown only in this project view.
            FiletoolStripComboBox.Visible = true;
            foreach (string path in project.Project_file_paths)
            {
                FiletoolStripComboBox.Items.Add(path);
            }
            // No map is shown until a file is picked, so the view starts with an empty image.
            SetData(new List<ChrData>());
        }

        public void SetData(List<ChrData> chromosomes)
        {
            this.chromosomes = chromosomes;
            // The PictureBox does not dispose a replaced image, so the old bitmap is freed here
            // before the new one takes its place.
            if (pictureBoxPlot.Image != null)
            {
                pictureBoxPlot.Image.Dispose();
            }
            pictureBoxPlot.Image = GetImage();
        }

        /// <summary>
        /// Draws every chromosome at its own size, left to right, on a white bitmap.
        /// </summary>
        public Bitmap GetImage()
        {
            const int margin = 20;
            List<LinkagePlot> plots = new List<LinkagePlot>();
            // Width sums each plot's width plus a margin after it, after an initial margin; for
            // two plots 100 and 80 wide that is 20+100+20+80+20 = 240. Height is the tallest plot.
            int width = margin, height = 0;
            foreach (ChrData chr in chromosomes)
            {
                LinkagePlot plot = new LinkagePlot(GetPlotData(chr), GetPlotPar());
                plots.Add(plot);
                width += plot.Width() + margin;
                height = Math.Max(height, plot.Height());
            }

            // One margin of room above and below the tallest plot; with no chromosomes the bitmap
            // is 20 by 40 pixels and stays white.
            Bitmap bmp = new Bitmap(Math.Max(width, 1), height + 2 * margin);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                int left = margin;
                foreach (LinkagePlot plot in plots)
                {
                    int w = plot.Width(), h = plot.Height();
                    // Each plot gets a box from left to left+w across and from margin to margin+h
                    // down; the x axis lies along its bottom edge.
                    PhysicalAxis xAxis = new PhysicalAxis(plot.SuggestXAxis(), new Point(left, margin + h), new Point(left + w, margin + h));
                    // The y axis is given from the bottom corner to the top, the reverse of screen
                    // coordinates.
                    PhysicalAxis yAxis = new PhysicalAxis(plot.SuggestYAxis(), new Point(left, margin + h), new Point(left, margin));
                    plot.Draw(g, xAxis, yAxis);
                    // The plot leaves a line above the bar for the chromosome name.
                    FormPlot name = plot.Par.GetFormPlot(PlotFormType.ChromosomeName);
                    using (Brush brush = new SolidBrush(name.cFont))
                    using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                    {
                        g.DrawString(plot.Data.dataLinkageName, name.font, brush, left + w / 2f, margin, format);
                    }
                    left += w + margin;
                }
            }
            return bmp;
        }

        private static LinkagePlotData GetPlotData(ChrData chr)
        {
            LinkagePlotData data = new LinkagePlotData();
            data.dataLinkageName = chr.ChrName;
            data.dataLinkageID = chr.ID;
            data.dataMarkerPosition = chr.Dis.ToArray();
            data.dataSpaceType = chr.SpaceType;
            data.dataSpaceUnit = chr.SpaceUnit;
            data.dataMarkerName = chr.MarkerNames.ToArray();
            data.dataCentromerePos = (float)chr.CentromerePos;
            // Positions kept in cM x 100 are turned into cM.
            data.Initialize();
            return data;
        }

        private static LinkagePlotPar GetPlotPar()
        {
            LinkagePlotPar par = new LinkagePlotPar();
            par.isMarkerName = true;
            par.isMarkerPositionName = true;
            return par;
        }

        /// <summary>
        /// Reads the picked input file as FormMain does (ICIM.&lt;TYPE&gt;File) and shows its map.
        /// </summary>
        private void FiletoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string relative = FiletoolStripComboBox.SelectedItem.ToString();
            string path = project.GetPathAbs(relative);
            string type = Path.GetExtension(path).TrimStart('.').ToLower();
            // The class is found by name, e.g. a file ending in .abc needs a class ICIM.ABCFile; a
            // type with no such class ends in the no-map message.
            string nameSpaceClass = this.GetType().Namespace + "." + type.ToUpper() + "File";
            Type fileClass = Assembly.GetExecutingAssembly().GetType(nameSpaceClass);
            List<ChrData> map = null;
            if (fileClass != null)
            {
                FileBase reading = (FileBase)Activator.CreateInstance(fileClass);
                // Initialization comes first, with in-out type 1 for a project input file, so the
                // reader has the project path and file type before LoadData.
                reading.Initialization(1, project.Project_path, type);
                reading.LoadData(path);
                map = reading.GetChromosomes();
            }
            // A missing reader and an empty map are treated alike: the user is told and the
            // picture is cleared.
            if (map == null || map.Count == 0)
            {
                MessageBox.Show(relative + " has no linkage map.", "Linkage Map");
                map = new List<ChrData>();
            }
            SetData(map);
        }

        /// <summary>
        /// Save and Print act on the current bitmap, including the blank one shown before any map.
        /// </summary>
        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            MLDraw.MLDrawControl.SaveImage(pictureBoxPlot.Image, this.Text);
        }

        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            MLDraw.MLDrawControl.PrintImage(pictureBoxPlot.Image);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.SaveToolStripButton = new ToolStripButton();
            this.PrinttoolStripButton = new ToolStripButton();
            this.FiletoolStripComboBox = new ToolStripComboBox();
            this.panelPlot = new Panel();
            this.pictureBoxPlot = new PictureBox();
            this.toolStrip1.SuspendLayout();
            this.panelPlot.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Arial", 9F);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.SaveToolStripButton,
            this.PrinttoolStripButton,
            this.FiletoolStripComboBox});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Text = "Save";
            this.SaveToolStripButton.Click += new EventHandler(this.SaveToolStripButton_Click);
            // 
            // PrinttoolStripButton
            // 
            this.PrinttoolStripButton.Name = "PrinttoolStripButton";
            this.PrinttoolStripButton.Text = "Print";
            this.PrinttoolStripButton.Click += new EventHandler(this.PrinttoolStripButton_Click);
            // 
            // FiletoolStripComboBox
            // 
            this.FiletoolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FiletoolStripComboBox.Name = "FiletoolStripComboBox";
            this.FiletoolStripComboBox.Size = new Size(240, 23);
            this.FiletoolStripComboBox.ToolTipText = "Input file";
            this.FiletoolStripComboBox.Visible = false;
            this.FiletoolStripComboBox.SelectedIndexChanged += new EventHandler(this.FiletoolStripComboBox_SelectedIndexChanged);
            // 
            // panelPlot
            // 
            this.panelPlot.AutoScroll = true;
            this.panelPlot.BackColor = Color.White;
            this.panelPlot.Controls.Add(this.pictureBoxPlot);
            this.panelPlot.Dock = DockStyle.Fill;
            this.panelPlot.Name = "panelPlot";
            // 
            // pictureBoxPlot
            // 
            this.pictureBoxPlot.Location = new Point(0, 0);
            this.pictureBoxPlot.Name = "pictureBoxPlot";
            this.pictureBoxPlot.SizeMode = PictureBoxSizeMode.AutoSize;
            // 
            // FormPlotLinkageMap
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panelPlot);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Arial", 9F);
            this.Name = "FormPlotLinkageMap";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelPlot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
