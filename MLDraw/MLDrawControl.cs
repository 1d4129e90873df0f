using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using GAQTLPlot.PlotRing;
using ICIM;

namespace MLDraw
{
    /// <summary>
    /// Ring chart of digenic epistasis: the chromosomes as arcs of a ring, each epistatic pair whose
    /// LOD reaches LODValue as a chord between its two positions, a legend of the chromosomes and
    /// a title. GetObjsData loads a result, Draw rebuilds the shapes from the current filters.
    /// </summary>
    public class MLDrawControl : UserControl
    {
        private DrawList m_DrawList;
        private List<ChrData> m_Linkage;          //染色体
        private List<ResultEPI_QTL> m_Pairs;      //上位性QTL对

        private List<Color> m_Colors;
        private ColorRingType m_ColorType;
        private Rectangle m_CurBound;
        private Rectangle m_LastBound;
        private DrawBase m_CurDraw;
        private int m_Id;
        private bool m_IsEnableEdit;
        private bool m_IsShowLegend;
        private bool m_IsShowPointValue;
        private float m_LODValue;
        private List<bool> m_Trait;
        private List<string> m_Traits;
        private int m_TraitID;
        private int m_TraitNum;

        #region 成员属性

        /// <summary>
        /// Chromosome colours used when ColorType is Custom; null or empty falls back to HSL.
        /// </summary>
        public List<Color> Colors
        {
            get { return m_Colors; }
            set { m_Colors = value; }
        }

        public ColorRingType ColorType
        {
            get { return m_ColorType; }
            set { m_ColorType = value; }
        }

        public Rectangle CurBound
        {
            get { return m_CurBound; }
            set { m_CurBound = value; }
        }

        public Rectangle LastBound
        {
            get { return m_LastBound; }
            set { m_LastBound = value; }
        }

        /// <summary>
        /// The selected shape in edit mode, with its index Id (-1 none).
        /// </summary>
        public DrawBase CurDraw
        {
            get { return m_CurDraw; }
            set { m_CurDraw = value; }
        }

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public bool IsEnableEdit
        {
            get { return m_IsEnableEdit; }
            set { m_IsEnableEdit = value; }
        }

        public bool IsShowLegend
        {
            get { return m_IsShowLegend; }
            set { m_IsShowLegend = value; }
        }

        public bool IsShowPointValue
        {
            get { return m_IsShowPointValue; }
            set { m_IsShowPointValue = value; }
        }

        /// <summary>
        /// LOD cut-off: only pairs with a LOD of at least this value are drawn.
        /// </summary>
        public float LODValue
        {
            get { return m_LODValue; }
            set { m_LODValue = value; }
        }

        /// <summary>
        /// Show flag of each trait, in trait order. The designer may set null: an empty list is kept.
        /// </summary>
        public List<bool> Trait
        {
            get { return m_Trait; }
            set { m_Trait = value ?? new List<bool>(); }
        }

        /// <summary>
        /// Trait names, in trait order. The designer may set null: an empty list is kept.
        /// </summary>
        public List<string> Traits
        {
            get { return m_Traits; }
            set { m_Traits = value ?? new List<string>(); }
        }

        /// <summary>
        /// -1 not loaded, 0 all traits, k (1-based) trait k only.
        /// </summary>
        public int TraitID
        {
            get { return m_TraitID; }
            set { m_TraitID = value; }
        }

        public int TraitNum
        {
            get { return m_TraitNum; }
        }

        #endregion

        public MLDrawControl()
        {
            m_DrawList = new DrawList(this);
            m_Linkage = new List<ChrData>();
            m_Pairs = new List<ResultEPI_QTL>();
            m_ColorType = ColorRingType.HSL;
            m_Id = -1;
            m_IsShowLegend = true;
            m_LODValue = 2.5f;
            m_Trait = new List<bool>();
            m_Traits = new List<string>();
            m_TraitID = -1;
            m_TraitNum = 0;
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Takes the chromosomes and the epistatic pairs of a result, names the traits (the stored
        /// names when there is one per trait, else trait1, trait2 ...), shows them all and starts at
        /// trait 1. The cut-off starts at the result's threshold.
        /// </summary>
        public void GetObjsData(FiguresRing figures)
        {
            m_Linkage = figures.linkage ?? new List<ChrData>();
            m_Pairs = figures.pairs ?? new List<ResultEPI_QTL>();
            m_TraitNum = figures.traitNum;

            m_Traits = new List<string>();
            m_Trait = new List<bool>();
            for (int i = 0; i < m_TraitNum; i++)
            {
                if (figures.traitName.Count == m_TraitNum)
                    m_Traits.Add(figures.traitName[i]);
                else
                    m_Traits.Add("trait" + (i + 1).ToString());
                m_Trait.Add(true);
            }
            m_TraitID = 1;
            if (figures.threshold > 0 && figures.threshold <= 100)
            {
                m_LODValue = (float)figures.threshold;
            }
        }

        /// <summary>
        /// Rebuilds every shape at the control's present size and repaints.
        /// </summary>
        public void Draw()
        {
            if (ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                // Every shape takes its canvas from these shared defaults when it is made.
                DrawBase.Default.Width = ClientSize.Width;
                DrawBase.Default.Heigth = ClientSize.Height;
            }

            m_DrawList.Clear();
            m_DrawList.Add(new BackgroundObj());

            List<Color> colors = GetChrColors();
            List<string> names = new List<string>();
            List<float> startAngles = new List<float>();
            float unit = GetAngleUnit();
            float angle = StartAngle;
            for (int i = 0; i < m_Linkage.Count; i++)
            {
                float sweep = (float)GetChrLength(i) * unit;
                m_DrawList.Add(new ArcObj(angle, angle + sweep, colors[i], (i + 1).ToString(), m_Linkage[i].ChrName));
                names.Add(m_Linkage[i].ChrName);
                startAngles.Add(angle);
                angle += sweep + GapAngle;
            }

            foreach (ResultEPI_QTL pair in m_Pairs)
            {
                int trait = pair.m_TraitID - 1;
                if (trait < 0 || trait >= m_Trait.Count || !m_Trait[trait] || pair.m_LOD < m_LODValue)
                    continue;
                int chr1 = pair.m_Chromosome1 - 1;
                int chr2 = pair.m_Chromosome2 - 1;
                if (chr1 < 0 || chr1 >= m_Linkage.Count || chr2 < 0 || chr2 >= m_Linkage.Count)
                    continue;
                float angle1 = GetPointAngle(chr1, pair.m_Position1, startAngles[chr1], unit);
                float angle2 = GetPointAngle(chr2, pair.m_Position2, startAngles[chr2], unit);
                // The LOD is written in the current culture: the shapes read their text back as a number.
                string lod = pair.m_LOD.ToString();
                m_DrawList.Add(new LineObj(colors[chr1], angle1, angle2, lod, ""));
                MarkPointObj mark1 = new MarkPointObj(angle1, colors[chr1], lod, "");
                MarkPointObj mark2 = new MarkPointObj(angle2, colors[chr2], lod, "");
                mark1.IsDrowText = m_IsShowPointValue;
                mark2.IsDrowText = m_IsShowPointValue;
                m_DrawList.Add(mark1);
                m_DrawList.Add(mark2);
            }

            if (m_IsShowLegend && m_Linkage.Count > 0)
            {
                m_DrawList.Add(new LegendObj(colors, names));
            }
            m_DrawList.Add(new TitleObj(GetTitle(), ""));

            Invalidate();
        }

        /// <summary>
        /// Asks for a file name and saves the chart as a PNG, BMP or JPEG image.
        /// </summary>
        public void SaveImage()
        {
            using (Bitmap bmp = GetImage())
            {
                SaveImage(bmp, "Ring");
            }
        }

        /// <summary>
        /// Prints the chart fitted into the page margins.
        /// </summary>
        public void PrintImage()
        {
            using (Bitmap bmp = GetImage())
            {
                PrintImage(bmp);
            }
        }

        /// <summary>
        /// Asks for a file name (starting with name) and saves image as a PNG, BMP or JPEG file.
        /// </summary>
        public static void SaveImage(Image image, string name)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg";
                dialog.FileName = name;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ImageFormat[] formats = { ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Jpeg };
                    image.Save(dialog.FileName, formats[dialog.FilterIndex - 1]);
                }
            }
        }

        /// <summary>
        /// Prints image fitted into the page margins; a failure (no printer) is reported.
        /// </summary>
        public static void PrintImage(Image image)
        {
            try
            {
                using (PrintDocument document = new PrintDocument())
                using (PrintDialog dialog = new PrintDialog())
                {
                    document.PrintPage += delegate (object sender, PrintPageEventArgs e)
                    {
                        Rectangle r = e.MarginBounds;
                        float scale = Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height);
                        e.Graphics.DrawImage(image, r.X, r.Y, image.Width * scale, image.Height * scale);
                    };
                    dialog.Document = document;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print");
            }
        }

        /// <summary>
        /// The chart as a bitmap of the control's size on its background colour.
        /// </summary>
        public Bitmap GetImage()
        {
            Bitmap bmp = new Bitmap(Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                m_DrawList.Draw(g);
            }
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            m_DrawList.Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                m_DrawList.ResizeControls(ClientSize.Width, ClientSize.Height);
                Invalidate();
            }
        }

        //-------------------------------------------------
        // The ring starts at 12 o'clock (angles run clockwise from 3 o'clock) with a gap after each chromosome.
        private const float StartAngle = -90f;
        private const float GapAngle = 2f;

        /// <summary>
        /// A chromosome without length (one marker) still gets a thin arc.
        /// </summary>
        private double GetChrLength(int i)
        {
            return Math.Max(m_Linkage[i].GetLength(), 1);
        }

        private float GetAngleUnit()
        {
            double total = 0;
            for (int i = 0; i < m_Linkage.Count; i++)
            {
                total += GetChrLength(i);
            }
            return total > 0 ? (float)((360 - GapAngle * m_Linkage.Count) / total) : 0;
        }

        /// <summary>
        /// Positions are raw map positions; the arc begins at the chromosome's first marker.
        /// </summary>
        private float GetPointAngle(int chr, double position, float startAngle, float unit)
        {
            double offset = Math.Min(Math.Max(position - m_Linkage[chr].StartPos0(), 0), GetChrLength(chr));
            return startAngle + (float)offset * unit;
        }

        private List<Color> GetChrColors()
        {
            List<Color> colors = new List<Color>();
            for (int i = 0; i < m_Linkage.Count; i++)
            {
                if (m_ColorType == ColorRingType.Custom && m_Colors != null && m_Colors.Count > 0)
                    colors.Add(m_Colors[i % m_Colors.Count]);
                else
                    colors.Add(FromHue(360.0 * i / m_Linkage.Count));
            }
            return colors;
        }

        /// <summary>
        /// A strong colour of the given hue (saturation 1, lightness 0.45).
        /// </summary>
        private static Color FromHue(double hue)
        {
            double c = 0.9, x = c * (1 - Math.Abs(hue / 60 % 2 - 1)), m = 0.45 - c / 2;
            double[] rgb = hue < 60 ? new[] { c, x, 0 } : hue < 120 ? new[] { x, c, 0 } : hue < 180 ? new[] { 0, c, x }
                : hue < 240 ? new[] { 0, x, c } : hue < 300 ? new[] { x, 0, c } : new[] { c, 0, x };
            return Color.FromArgb((int)((rgb[0] + m) * 255), (int)((rgb[1] + m) * 255), (int)((rgb[2] + m) * 255));
        }

        private string GetTitle()
        {
            if (m_TraitID > 0 && m_TraitID <= m_Traits.Count)
                return m_Traits[m_TraitID - 1];
            if (m_TraitID == 0)
                return "All traits";
            return string.Empty;
        }
    }
}
