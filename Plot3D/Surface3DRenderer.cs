/*
 * Draws a square grid of values as coloured quads in perspective onto a Graphics, with labelled
 * axes. The constructor, and ReCalculateTransformationsCoeficients later, turn an observer
 * position and a screen size into coefficients that Project uses to map a world point to a pixel.
 * Before RenderSurface runs, the caller must set PointData, Chrs, Poss, CPos, CPos0 and Length,
 * plus CNum and CNames for the axis labels. RenderSurface builds an (n+1) × (n+1) lattice of
 * projected corners and heights and fills each cell that is not all zero with a brush chosen by
 * its mean height. It then draws the axes, ticks, labels and title over the cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Plot3D
{
    public class Surface3DRenderer
    {
        /// <summary>
        /// All set by ReCalculateTransformationsCoeficients: sf/cf and st/ct are the sine and
        /// cosine of the observer's azimuth and of its angle from the z axis, R is its distance
        /// from the origin, and A to D map projected coordinates to pixels.
        /// </summary>
        double screenDistance;
        double sf;
        double cf;
        double st;
        double ct;
        double R;
        double A, B, C, D;

        private Color penColor = Color.Black;
        private PointF startPoint = new PointF(0, 0);
        private PointF endPoint = new PointF(1, 1);

        private ColorSchema colorSchema = ColorSchema.Autumn;
        /// <summary>
        /// Starts as defaultFunction; SetFunction or the Function property replace it.
        /// </summary>
        private RendererFunction function = new RendererFunction(defaultFunction);
        bool isfunction = false;

        /// <summary>
        /// Heights indexed [row, column]; RenderSurface reads chrs.Length rows and columns and
        /// flips the rows, so data row n-1-i feeds lattice row i.
        /// </summary>
        private double[,] pointData;
        /// <summary>
        /// Each entry is a 1-based index into cPos and cPos0 for the entry at the same position in
        /// poss, which needs at least as many entries.
        /// </summary>
        private int[] chrs;
        private double[] poss;
        private List<string> cNames = new List<string>();
        private List<double> cPos = new List<double>();
        private List<double> cPos0 = new List<double>();
        private int cNum = 0;
        /// <summary>
        /// A datum d is drawn at height d × zHigh / 8, and the z tick spacing comes from length /
        /// zHigh.
        /// </summary>
        private double zHigh = 1;
        /// <summary>
        /// 1 or 2 draws an upward-only z axis; any other value draws it both above and below zero.
        /// </summary>
        private int isEPI = 1;
        /// <summary>
        /// Common extent of all three axes; the lattice border lies at 0 and at length.
        /// </summary>
        private double length = 0;
        private string title = string.Empty;
        private string xAxisTitle = string.Empty;
        private string yAxisTitle = string.Empty;
        private string zAxisTitle = string.Empty;
        /// <summary>
        /// Pixel size from the last coefficient calculation; only the title placement reads it.
        /// </summary>
        int screenWidth1;
        int screenHeight1;

        private bool isShowChromosome = false;
        private bool isShowPosition = true;
        private bool isShowXGrid = false;
        private bool isShowYGrid = false;

        public Color PenColor
        {
            get { return penColor; }
            set { penColor = value; }
        }

        public PointF StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public PointF EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        public ColorSchema ColorSchema
        {
            get { return colorSchema; }
            set { colorSchema = value; }
        }

        public bool Isfunction
        {
            get { return isfunction; }
            set { isfunction = value; }
        }

        public RendererFunction Function
        {
            get { return function; }
            set { function = value; }
        }

        public double[,] PointData
        {
            get { return pointData; }
            set { pointData = value; }
        }

        public int[] Chrs
        {
            get { return chrs; }
            set { chrs = value; }
        }

        public double[] Poss
        {
            get { return poss; }
            set { poss = value; }
        }

        public double ZHigh
        {
            get { return zHigh; }
            set { zHigh = value; }
        }

        public int IsEPI
        {
            get { return isEPI; }
            set { isEPI = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string XAxisTitle
        {
            get { return xAxisTitle; }
            set { xAxisTitle = value; }
        }

        public string YAxisTitle
        {
            get { return yAxisTitle; }
            set { yAxisTitle = value; }
        }

        public string ZAxisTitle
        {
            get { return zAxisTitle; }
            set { zAxisTitle = value; }
        }

        public List<string> CNames
        {
            set
            {
                // Empties the renderer's own copy before taking a copy of the new list, so the
                // caller's list is never cleared, even when the same list is assigned again.
                cNames.Clear();
                this.cNames = new List<string>(value);
            }
        }

        public List<double> CPos
        {
            set
            {
                // cPos[k-1] is added to the position of every poss entry whose chrs value is k,
                // and each cPos entry gets a tick on both horizontal axes.
                cPos.Clear();
                this.cPos = new List<double>(value);
            }
        }

        public List<double> CPos0
        {
            set
            {
                // cPos0[k-1] is subtracted from those same positions, so an entry whose poss
                // equals it lands exactly on cPos[k-1]; the dashed grid lines are drawn there.
                cPos0.Clear();
                this.cPos0 = new List<double>(value);
            }
        }

        public int CNum
        {
            get { return cNum; }
            set { cNum = value; }
        }

        public double Length
        {
            set { length = value; }
        }

        public bool IsShowChromosome
        {
            get { return isShowChromosome; }
            set { isShowChromosome = value; }
        }

        public bool IsShowPosition
        {
            get { return isShowPosition; }
            set { isShowPosition = value; }
        }

        public bool IsShowXGrid
        {
            get { return isShowXGrid; }
            set { isShowXGrid = value; }
        }

        public bool IsShowYGrid
        {
            get { return isShowYGrid; }
            set { isShowYGrid = value; }
        }

        public Surface3DRenderer(double obsX, double obsY, double obsZ, int xs0, int ys0, int screenWidth, int screenHeight, double screenDistance, double screenWidthPhys, double screenHeightPhys)
        {
            ReCalculateTransformationsCoeficients(obsX, obsY, obsZ, xs0, ys0, screenWidth, screenHeight, screenDistance, screenWidthPhys, screenHeightPhys);
        }

        public void ReCalculateTransformationsCoeficients(double obsX, double obsY, double obsZ, int xs0, int ys0, int screenWidth, int screenHeight, double screenDistance, double screenWidthPhys, double screenHeightPhys)
        {
            // A physical size of zero or less is derived from the pixel count as count × 0.0257 /
            // 72.
            if (screenWidthPhys <= 0)
            {
                screenWidthPhys = screenWidth * 0.0257 / 72;
            }
            if (screenHeightPhys <= 0)
            {
                screenHeightPhys = screenHeight * 0.0257 / 72;
            }
            double tmpR1 = obsX * obsX + obsY * obsY;
            double tmpR = Math.Sqrt(tmpR1);
            this.R = Math.Sqrt(tmpR1 + obsZ * obsZ);
            // On the z axis itself the azimuth is undefined, so sf 0 and cf 1 are used instead of
            // dividing by zero.
            if (tmpR != 0)
            {
                this.sf = obsY / tmpR;
                this.cf = obsX / tmpR;
            }
            else
            {
                this.sf = 0;
                this.cf = 1;
            }
            this.st = tmpR / R;
            this.ct = obsZ / R;
            // A converts physical units to pixels and B is the pixel column of the screen centre,
            // xs0 + screenWidth / 2. C is negative so larger projected y goes up the screen, and D
            // is ys0 + screenHeight / 2. Example: width 800 and xs0 0 give B = 400.
            this.A = screenWidth / screenWidthPhys;
            this.B = xs0 + A * screenWidthPhys / 2;
            this.C = -(screenHeight / screenHeightPhys);
            this.D = ys0 - this.C * screenHeightPhys / 2;
            this.screenDistance = screenDistance;
            this.screenWidth1 = screenWidth;
            this.screenHeight1 = screenHeight;
        }

        public PointF Project(double x, double y, double z)
        {
            // Rotates the point into viewer coordinates: xs1 runs across, ys1 runs up, and tmp1 is
            // the depth along the line of sight. The origin gets xs1 = ys1 = 0 and depth R, so it
            // lands on (B, D), the screen centre.
            double xs1 = (-sf) * x + (cf) * y;
            double ys1 = (-cf * ct) * x - (sf * ct) * y + st * z;
            double tmp1 = (-cf * st) * x - (sf * st) * y - ct * z + R;
            // A depth of exactly zero would divide by zero in the perspective step, so 0.01 is
            // used instead.
            if (tmp1 == 0) tmp1 = 0.01;
            return new PointF((float)(A * xs1 * screenDistance / tmp1 + B), (float)(C * ys1 * screenDistance / tmp1 + D));
        }

        public void RenderSurface(Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;

            // One brush per colour in the schema: the highest cell means use index 0 and the
            // lowest use the last index. The brushes are disposed at the end of the method.
            SolidBrush[] bs = new SolidBrush[this.colorSchema.Length];
            for (int i = 0; i < bs.Length; i++)
            {
                bs[i] = new SolidBrush(this.colorSchema[i]);
            }

            double f1, f2, f3, f4;
            PointF[] polygonPoint = new PointF[4];

            double centerX, centerY;
            double min = Double.PositiveInfinity;
            double max = Double.NegativeInfinity;

            // One more row and column than there are entries: row n is the far border at length
            // and column 0 the near border at 0, both at height 0, and corner [n, 0] is (length,
            // 0).
            double[,] zDatas = new double[this.chrs.Length+1, this.chrs.Length+1];
            PointF[,] pf = new PointF[this.chrs.Length + 1, this.chrs.Length + 1];

            for (int i = 0; i < this.chrs.Length+1; i++)
            {
                for (int j = 0; j < (this.chrs.Length + 1); j++)
                {
                    double z = 0;
                    if (i < this.chrs.Length && j > 0)
                    {
                        // centerX comes from entry i as cPos[k-1] + poss[i] - cPos0[k-1] with k =
                        // chrs[i]. centerY comes from entry j-1 the same way, subtracted from
                        // length, so columns run from length down to 0. Project then takes centerY
                        // as world x and centerX as world y.
                        z = this.pointData[this.chrs.Length - 1 - i, j - 1] * zHigh / 8;
                        centerX = this.cPos[this.chrs[i] - 1] + this.poss[i] - cPos0[this.chrs[i] - 1];
                        centerY = this.length - (this.cPos[this.chrs[j - 1] - 1] + this.poss[j - 1] - cPos0[this.chrs[j - 1] - 1]);
                    }
                    else if (i == this.chrs.Length && j > 0)
                    {
                        centerX = this.length;
                        centerY = this.length - (this.cPos[this.chrs[j - 1] - 1] + this.poss[j - 1] - cPos0[this.chrs[j - 1] - 1]);
                    }
                    else if (i < this.chrs.Length && j == 0)
                    {
                        centerX = this.cPos[this.chrs[i] - 1] + this.poss[i] - cPos0[this.chrs[i] - 1];
                        centerY = 0;
                    }
                    else
                    {
                        centerX = this.length;
                        centerY = 0;
                    }
                    zDatas[i,j] = z;
                    pf[i, j] = Project(centerY, centerX, z);
                    // Border points are 0, so min never exceeds 0 and max is never below it.
                    if (min > z) min = z;
                    if (max < z) max = z;
                }
            }

            double dis = 1;
            // dis is the height covered by one colour step; a completely flat lattice keeps 1 to
            // avoid dividing by zero.
            if(max > min) dis = (max - min) / (bs.Length - 1);
            using (Pen p1 = new Pen(penColor))
            {
                Pen p2 = new Pen(Color.FromArgb(125, 125, 125));
                p2.DashStyle = DashStyle.DashDotDot;

                SolidBrush brush = new SolidBrush(Color.Black);
                //draw the coodinate system
                double xLen = this.length;
                double yLen = this.length;
                double zLen = this.length;
                // A round tick step from GetScale, e.g. length 1000 and zHigh 10 give
                // GetScale(100) = 20.
                double unitZVal = GetScale(this.length / this.zHigh);

                graphics.DrawLine(p1, Project(0, 0, 0), Project(xLen, 0, 0));
                graphics.DrawLine(p1, Project(0, 0, 0), Project(0, yLen, 0));
                // Each cell joins lattice points [i, j] to [i+1, j+1] for i and j from 1 to n-1,
                // and polygonPoint walks its four corners in order around the quad.
                for (int i = 1; i < zDatas.GetLength(0) - 1; i++)
                {
                    for (int j = 1; j < zDatas.GetLength(1) - 1; j++)
                    {
                        f1 = zDatas[i, j];
                        f2 = zDatas[i, j + 1];
                        f3 = zDatas[i + 1, j];
                        f4 = zDatas[i + 1, j + 1];

                        polygonPoint[0] = pf[i, j];
                        polygonPoint[1] = pf[i, j + 1];
                        polygonPoint[2] = pf[i+1, j+1];
                        polygonPoint[3] = pf[i+1, j];

                        // Cells with all four corners at 0 stay unfilled. The brush index is how
                        // far the mean lies below max, in colour steps, truncated: min 0, max 10
                        // and 11 colours give dis 1, so a mean of 7.5 picks brush 2. The mean lies
                        // between min and max, so the index stays within the brushes.
                        if (f1 != 0 || f2 != 0 || f3 != 0 || f4 != 0)
                        {
                            // Fills are drawn without anti-aliasing; after any fill the mode is
                            // HighSpeed, which then also applies to the grid lines and to
                            // everything drawn after the loop.
                            graphics.SmoothingMode = SmoothingMode.None;
                            graphics.FillPolygon(bs[(int)(((max - (f1 + f2 + f3 + f4) / 4) / dis))], polygonPoint);
                            graphics.SmoothingMode = SmoothingMode.HighSpeed;

                            // Dashed lines run along the cell edges whose entry at i-1 or j-1 sits
                            // exactly at its cPos0 base, i.e. on a cPos position.
                            if (isShowXGrid && (poss[i - 1] - cPos0[this.chrs[i - 1] - 1]) == 0)
                            {
                                graphics.DrawLine(p2, polygonPoint[0], polygonPoint[3]);
                            }
                            if (isShowYGrid && (poss[j - 1] - cPos0[this.chrs[j - 1] - 1]) == 0)
                            {
                                graphics.DrawLine(p2, polygonPoint[0], polygonPoint[1]);
                            }
                        }
                    }
                }

                // The axes follow the lattice's mirroring: ticks along world y sit at the cPos
                // values, and ticks along world x sit at xLen - cPos. Tick marks are xLen/50 long,
                // numbers sit 2/50 out and names 3/50 out.
                graphics.DrawLine(p1, Project(xLen, yLen, 0), Project(xLen, 0, 0));
                graphics.DrawString(xAxisTitle, new Font("Times New Roman", 10, FontStyle.Bold), brush, Project(xLen + xLen / 4, yLen / 2, 0));

                for (int i = 0; i < this.cNum; i++)
                {
                    double fposi = cPos[i];
                    string sposi = cPos[i].ToString().Trim();
                    graphics.DrawLine(p1, Project(xLen, fposi, 0), Project(xLen + xLen / 50, fposi, 0));
                    if (isShowPosition)
                    {
                        graphics.DrawString(sposi, new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen + xLen / 50*2, fposi, 0));
                    }
                }
                graphics.DrawLine(p1, Project(xLen, yLen, 0), Project(xLen + xLen / 40, yLen, 0));
                if (isShowPosition)
                {
                    graphics.DrawString(yLen.ToString(), new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen + xLen / 50*2, yLen, 0));
                }

                if (isShowChromosome)
                {
                    // Each name is centred between its cPos and the next one, and the last between
                    // its cPos and the axis end. cNames needs at least cNum entries, and cNum must
                    // be at least 1 when names are shown.
                    for (int i = 0; i < this.cNum - 1; i++)
                    {
                        double center_i = (cPos[i] + cPos[i + 1]) / 2;
                        string scenter_i = this.cNames[i];
                        graphics.DrawString(scenter_i, new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen + xLen / 50 * 3, center_i, 0));
                    }
                    graphics.DrawString(this.cNames[this.cNum - 1], new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen + xLen / 50 * 3, (yLen + cPos[this.cNum - 1]) / 2, 0));
                }

                graphics.DrawLine(p1, Project(xLen, yLen, 0), Project(0, yLen, 0));
                graphics.DrawString(yAxisTitle, new Font("Times New Roman", 10, FontStyle.Bold), brush, Project(yLen / 2, yLen + yLen / 8, 0));
                for (int i = 0; i < this.cNum; i++)
                {
                    double fposi = cPos[i];
                    string sposi = cPos[i].ToString().Trim();
                    graphics.DrawLine(p1, Project(xLen - fposi, yLen, 0), Project(xLen - fposi, yLen + yLen / 50, 0));
                    if (isShowPosition)
                    {
                        graphics.DrawString(sposi, new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen - fposi, yLen + yLen / 50 * 2, 0));
                    }
                }
                graphics.DrawLine(p1, Project(xLen - xLen, yLen, 0), Project(xLen - xLen, yLen + yLen / 50, 0));
                if (isShowPosition)
                {
                    graphics.DrawString(yLen.ToString(), new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen - xLen, yLen + yLen / 50 * 2, 0));
                }

                if (isShowChromosome)
                {
                    for (int i = 0; i < this.cNum - 1; i++)
                    {
                        double center_i = (cPos[i] + cPos[i + 1]) / 2;
                        string scenter_i = this.cNames[i];
                        graphics.DrawString(scenter_i, new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen - center_i, yLen + yLen / 50 * 3, 0));
                    }
                    graphics.DrawString(this.cNames[this.cNum - 1], new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen - (xLen + cPos[this.cNum - 1]) / 2, yLen + yLen / 50 * 3, 0));
                }

                // A plotted height h stands for the value 8h/zHigh, because the data were scaled
                // by zHigh/8, and the tick count makes the top tick reach zLen/2. Example: length
                // 1000, zHigh 10 and unitZVal 20 give ticks every 50 units up to 500, labelled 40,
                // 80, … 400.
                if (this.isEPI == 1 || this.isEPI == 2)
                {
                    graphics.DrawLine(p1, Project(xLen, 0, 0), Project(xLen, 0, zLen / 2));
                    graphics.DrawString(zAxisTitle.PadLeft(25), new Font("Times New Roman", 10, FontStyle.Bold), brush, Project(xLen + xLen * 4 / 8, 0, (zLen) / 4));
                    int segmentationNum = Convert.ToInt32(Math.Floor((zLen * 2) / this.zHigh / unitZVal));
                    for (int i = 0; i <= segmentationNum; i++)
                    {
                        graphics.DrawLine(p1, Project(xLen, 0, unitZVal * zHigh * i / 4), Project(xLen + xLen / 50, 0, unitZVal * zHigh * i / 4));
                        double segmentationlen = unitZVal * 8; // tick i: height unitZVal * zHigh * i / 4, value 2 * unitZVal * i
                        string scenter_i = (segmentationlen * i / 4).ToString();
                        // The zero tick gets no label.
                        if (segmentationlen * i / 4 != 0)
                        {
                            graphics.DrawString(scenter_i, new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen + xLen / 50 * 4, 0, unitZVal * zHigh * i / 4));
                        }
                    }
                }
                else
                {
                    // Other isEPI values draw the axis from -zLen/4 to zLen/4 with mirrored
                    // negative ticks; the count uses zLen instead of 2·zLen, so the top tick
                    // reaches zLen/4.
                    graphics.DrawLine(p1, Project(xLen, 0, -zLen / 4), Project(xLen, 0, zLen / 4));
                    graphics.DrawString(zAxisTitle.PadLeft(25), new Font("Times New Roman", 10, FontStyle.Bold), brush, Project(xLen + xLen * 4 / 8, 0, zLen / 32));
                    int segmentationNum = Convert.ToInt32(Math.Floor((zLen) / this.zHigh / unitZVal));
                    for (int i = 0; i <= segmentationNum; i++)
                    {
                        graphics.DrawLine(p1, Project(xLen, 0, unitZVal * zHigh * i / 4), Project(xLen + xLen / 50, 0, unitZVal * zHigh * i / 4));
                        graphics.DrawLine(p1, Project(xLen, 0, -unitZVal * zHigh * i / 4), Project(xLen + xLen / 50, 0, -unitZVal * zHigh * i / 4));
                        {
                            double segmentationlen = unitZVal * 8; // tick i: height unitZVal * zHigh * i / 4, value 2 * unitZVal * i
                            string scenter_i = (segmentationlen * i / 4).ToString();
                            string scenter_i2 = (-segmentationlen * i / 4).ToString();
                            if (segmentationlen * i != 0 )
                            {
                                graphics.DrawString(scenter_i, new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen + xLen / 50 * 4, 0, unitZVal * zHigh * i / 4));
                                graphics.DrawString(scenter_i2, new Font("Times New Roman", 8, FontStyle.Bold), brush, Project(xLen + xLen / 50 * 4, 0, -unitZVal * zHigh * i / 4));
                            }
                        }
                    }
                }

                // The title x allows a sixtieth of the width per character and uses integer
                // divisions: width 600 and a 10-character title give 300 - 10·10/2 = 250. The
                // title sits an eighth of the height down.
                graphics.DrawString(title, new Font("Times New Roman", 20, FontStyle.Bold), brush, Convert.ToSingle(screenWidth1 / 2 - screenWidth1 / 60 * title.Length / 2), Convert.ToSingle(screenHeight1 / 8));
                for (int i = 0; i < bs.Length; i++)
                {
                    bs[i].Dispose();
                }
            }
        }

        private double GetScale(double length)
        {
            // The mantissa of length picks 0.2, 0.5, 1 or 2 times the power of ten below it: 450
            // has mantissa 4.5 and gives 100, and 1200 has 1.2 and gives 200. A mantissa outside 1
            // to 10, such as NaN from a non-positive length, takes the last branch.
            double tmp = Math.Floor(Math.Log10(length));
            double value = length / Math.Pow(10, tmp);
            double val = 0;
            if (value >= 1 && value < 1.5)
            {
                val = 0.2 * Math.Pow(10, tmp);
            }
            else if (value >= 1.5 && value < 3)
            {
                val = 0.5 * Math.Pow(10, tmp);
            }
            else if (value >= 3 && value < 6)
            {
                val = 1 * Math.Pow(10, tmp);
            }
            else if (value >= 6 && value < 10)
            {
                val = 2 * Math.Pow(10, tmp);
            }
            else
            {
                val = 1 * Math.Pow(10, tmp);
            }
            return val;
        }

        public static RendererFunction GetFunctionHandle(string formula)
        {
            // Compiles the formula with FunctionCompiler.Compile, passing 2, and wraps the result
            // in a RendererFunction that packs x and y into a two-element array on each call.
            CompiledFunction fn = FunctionCompiler.Compile(2, formula);
            return (RendererFunction)(delegate(double x, double y) { return fn(new double[] { x, y }); });
        }

        public void SetFunction(string formula)
        {
            // Replaces Function with the delegate built by GetFunctionHandle.
            this.function = GetFunctionHandle(formula);
        }

        private static double defaultFunction(double a, double b)
        {
            double m1 = a;
            double m2 = b;
            double mean;
            short n = 0;
            // Each pass sets m1 to the arithmetic mean and m2 to the geometric mean of the pair,
            // repeating while the two stay within 0.1 of each other. Example: 1 and 9 give 5 and 3
            // and exit with 5, while 4 and 4 stay equal and return 4 once the counter passes 1000.
            do
            {
                mean = (m1 + m2) / 2;
                m2 = System.Math.Sqrt(m1 * m2);
                m1 = mean;
                if (n++ > 1000) return m1;
            }
            while (Math.Abs(m1 - m2) < 0.1);
            return m1;
        }
    }
}
