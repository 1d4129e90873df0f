/*
 * Lays out and paints one linkage group as a vertical rounded bar, with marker ticks, marker
 * position and name labels, an optional LOD profile axis, and QTL bands whose names hang on leader
 * lines. Initialize derives every cached position, width and height from the data and parameter
 * objects, so it must run again after either changes; the constructor calls it once. GetWidth and
 * GetHeight fill the column offsets (pChromosomeX, pPositionX, pMarkerX, pLODX, pQTLX,
 * pChromosomeY), which Draw, SuggestXAxis and SuggestYAxis then read. GetNewPos pushes label
 * positions apart so neighbouring texts keep at least one font height between them. GetP_Cen
 * shifts map positions past the centromere gap before they are transformed to pixels, and the
 * tooltip and mouse methods undo that shift to report map positions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QTLPlot
{
    /// <summary>
    /// Two scales are in play. Lengths follow map positions, and widths are in their own world
    /// units. Fields ending in _T hold those values multiplied by sizeLength or sizeWidth, which
    /// gives the sizes that Width and Height report.
    /// </summary>
    public class LinkagePlot : IPlot, IDrawable
    {
        /// <summary>
        /// Label of the horizontal LOD axis drawn above the bar.
        /// </summary>
        private string lodTitle = "LOD Score";

        private LinkagePlotData dataLinkage;
        private LinkagePlotPar parLinkage;

        /// <summary>
        /// Marker positions as absolute map coordinates, built by GetPos either from positions or
        /// from cumulative intervals.
        /// </summary>
        private Double[] dataPos;
        /// <summary>
        /// Distance of each marker from the previous one; entry 0 holds the first position itself.
        /// In interval mode these values are printed as the label text.
        /// </summary>
        private Double[] dataInterval;
        /// <summary>
        /// Midpoint between each marker and its predecessor, with entry 0 holding the first
        /// position; interval labels are anchored here.
        /// </summary>
        private Double[] dataIntervalPos;
        /// <summary>
        /// Map position of the first marker: the top end of the bar, and the point the y axis range
        /// is offset from.
        /// </summary>
        private float chromosomeL0;

        /// <summary>
        /// Marker positions after GetNewPos has spread them, so that labels one marker-name font
        /// height tall do not overlap; marker and position texts are drawn at these y values.
        /// </summary>
        private Double[] newPosNamePos;
        /// <summary>
        /// Gaps between consecutive spread label positions.
        /// </summary>
        private Double[] newInterval;
        /// <summary>
        /// Spread label positions for interval texts, aligned so that index i belongs to the
        /// interval ending at marker i.
        /// </summary>
        private Double[] newIntervalPos;

        /// <summary>
        /// Bar width in width units; barL is the length reported by the data object, in map units.
        /// </summary>
        private float barW;
        private float barL;

        /// <summary>
        /// Pixel values: barW_T is the on-screen bar width, barW_T_L is the same width read on the
        /// length scale, and barL_T is the on-screen bar length.
        /// </summary>
        private float barW_T;
        private float barW_T_L;
        private float barL_T;

        /// <summary>
        /// Margin in world units on each scale, derived from the pixel margin space; the _T
        /// versions convert it back to pixels.
        /// </summary>
        private float spaceW;
        private float spaceL;
        private float spaceW_T;
        private float spaceL_T;

        /// <summary>
        /// Width reserved for one column of marker positions or marker names, in width units.
        /// </summary>
        private float widthWord;
        private float widthWord_T;

        /// <summary>
        /// Centromere map position and its length-scaled form; -1 means the data object reported no
        /// centromere at the last Initialize.
        /// </summary>
        private float centromereH = -1;
        private float centromereH_T = -1;

        /// <summary>
        /// Largest LOD value, and the LOD axis width after scaling by sizeLOD.
        /// </summary>
        private float lodMax;
        private float lodMax_Size;

        /// <summary>
        /// Width reserved for the QTL name column, in width units and scaled.
        /// </summary>
        private float widthWordQTL;
        private float widthWordQTL_T;

        /// <summary>
        /// QTL label records sorted by leader-line position; filled only when QTL data exist.
        /// </summary>
        private List<QTLNamePos> newQTLPos = new List<QTLNamePos>();

        /// <summary>
        /// One color per trait, indexed like the trait names and the isTrait flags.
        /// </summary>
        private List<Color> traitColor = new List<Color>();

        /// <summary>
        /// Total plot size in world units and scaled, filled by GetWidth and GetHeight.
        /// </summary>
        private float width;
        private float width_T;
        private float height;
        private float height_T;

        /// <summary>
        /// Left edge of the bar, and the distance from the top of the plot down to the first
        /// marker.
        /// </summary>
        private float pChromosomeX;
        private float pChromosomeY;

        /// <summary>
        /// Left x of each column in width units. A value of 0 means the column is not laid out,
        /// which Draw tests with &gt; 0 and &lt; pChromosomeX checks.
        /// </summary>
        private float pPositionX;
        private float pMarkerX;
        private float pLODX;
        private float pQTLX;

        /// <summary>
        /// Last pointer position converted to a map position by GetMousePoint; -1000 marks a
        /// pointer outside the bar.
        /// </summary>
        private float mousePoint = -1000f;

        private string label_ = "";


        private bool showInLegend_;

        /// <summary>
        /// Keeps the data and parameter objects by reference and computes the whole layout
        /// immediately. basePlotPar must actually be a LinkagePlotPar, or the cast throws.
        /// </summary>
        public LinkagePlot(LinkagePlotData basePlotData, BasePlotPar basePlotPar)
        {
            this.dataLinkage = basePlotData;
            this.parLinkage = (LinkagePlotPar)basePlotPar;
            this.Initialize();
        }

        // <property>
        public string Label
        {
            get { return label_; }
            set { label_ = value; }
        }

        public bool ShowInLegend
        {
            get { return showInLegend_; }
            set { showInLegend_ = value; }
        }

        /// <summary>
        /// Replacing Data or Par does not recompute the cached layout; call Initialize afterwards.
        /// </summary>
        public LinkagePlotData Data
        {
            get { return this.dataLinkage; }
            set { this.dataLinkage = value; }
        }

        public LinkagePlotPar Par
        {
            get { return this.parLinkage; }
            set { this.parLinkage = value; }
        }

        

        // <SetPar>
        private void SetDefaultPar()
        {
            // Clears every cached value so a repeated Initialize starts fresh. When the marker
            // list is empty, Initialize stops right after this, leaving zero sizes and null
            // arrays.
            this.dataPos = null;
            this.dataInterval = null;
            this.dataIntervalPos = null;
            this.newPosNamePos = null;
            this.newInterval = null;
            this.newIntervalPos = null;

            this.chromosomeL0 = 0;

            this.barW = 0;
            this.barL = 0;

            this.barW_T = 0;
            this.barW_T_L = 0;
            this.barL_T = 0;

            this.spaceW = 0;
            this.spaceL = 0;
            this.spaceW_T = 0;
            this.spaceL_T = 0;

            this.widthWord = 0;
            this.widthWord_T = 0;

            // -1 is the no-centromere sentinel, matching the field initialiser.
            this.centromereH = -1;
            this.centromereH_T = -1;

            this.lodMax = 0;
            this.lodMax_Size = 0;

            this.widthWordQTL = 0;
            this.widthWordQTL_T = 0;

            this.newQTLPos = new List<QTLNamePos>();
            this.traitColor = new List<Color>();


            this.width = 0;
            this.width_T = 0;
            this.height = 0;
            this.height_T = 0;

            this.pChromosomeX = 0;
            this.pChromosomeY = 0;
            this.pPositionX = 0;
            this.pMarkerX = 0;
            this.pLODX = 0;
            this.pQTLX = 0;
        }

        public void Initialize()
        {
            // Order matters here. Positions come first, then spread label positions, then sizes,
            // and GetWidth and GetHeight run last because they read widthWord, lodMax_Size,
            // widthWordQTL, centromereH and newPosNamePos.
            this.SetDefaultPar();

            // Every later step indexes dataPos[0] or the last marker, so with no markers the plot
            // keeps zero size and null arrays.
            if (this.dataLinkage.dataMarkerPosition.Length == 0)
            {
                return;
            }


            // A spaceType of 2 keeps the values as absolute positions; any other value treats them
            // as intervals and sums them.
            this.dataPos = this.GetPos(this.dataLinkage.dataMarkerPosition, this.dataLinkage.dataSpaceType);
            this.dataInterval = this.GetInterval(this.dataPos);
            this.dataIntervalPos = this.GetIntervalPos(this.dataPos);

            this.chromosomeL0 = (float)this.dataPos[0];

            // The minimum label gap is the marker-name font height divided by sizeLength, that is,
            // one text line expressed in map units.
            this.newPosNamePos = this.GetNewPos(this.dataPos, parLinkage.GetFormPlot(PlotFormType.MarkerName).font.Height / this.parLinkage.sizeLength);
            this.newInterval = this.GetNewInterval(this.newPosNamePos);
            this.newIntervalPos = this.GetNewIntervalPos(this.dataPos, parLinkage.GetFormPlot(PlotFormType.MarkerName).font.Height / this.parLinkage.sizeLength);
            

            this.barW = this.parLinkage.barWidth;
            // barL is in map units and barW in width units; the scaled forms follow from them.
            this.barL = this.dataLinkage.GetDataLength();

            this.barW_T = this.barW * this.parLinkage.sizeWidth;
            this.barW_T_L = this.barW * this.parLinkage.sizeLength;
            this.barL_T = this.barL * this.parLinkage.sizeLength;

            // space is given on the scaled side. Dividing by each scale gives the margin in world
            // units, so spaceW_T and spaceL_T come back to space up to rounding.
            this.spaceW = this.parLinkage.space / this.parLinkage.sizeWidth;
            this.spaceL = this.parLinkage.space / this.parLinkage.sizeLength;
            this.spaceW_T = this.spaceW * this.parLinkage.sizeWidth;
            this.spaceL_T = this.spaceL * this.parLinkage.sizeLength;

            this.widthWord = this.GetWidthWord();
            this.widthWord_T = this.widthWord * this.parLinkage.sizeWidth;

            // centromereH stays at -1 unless the data object reports a centromere.
            if (this.dataLinkage.IsCentromere())
            {
                this.centromereH = (float)this.dataLinkage.dataCentromerePos;
                this.centromereH_T = this.centromereH * this.parLinkage.sizeLength;
            }

            if (this.dataLinkage.dataLOD != null)
            {
                this.lodMax = this.dataLinkage.lodMax;
                this.lodMax_Size = this.lodMax * this.parLinkage.sizeLOD;
            }

            if (this.dataLinkage.dataQTL != null)
            {
                this.widthWordQTL = this.GetWidthWordQTL();
                this.widthWordQTL_T = this.widthWordQTL * this.parLinkage.sizeWidth;
                // QTL name labels use their own font height as their minimum gap.
                this.newQTLPos = this.GetNewQTLNamePos(parLinkage.GetFormPlot(PlotFormType.QTLName).font.Height / this.parLinkage.sizeLength, parLinkage.GetFormPlot(PlotFormType.QTLNameLine).lineWidth);
            }

            if (this.dataLinkage.dataTraitName != null 
                && this.dataLinkage.dataTraitName.Count > 0)
            {
                ColorQTL cQTL = new ColorQTL();
                // One color per trait name, honouring the gray-scale setting.
                this.traitColor = cQTL.GetColorS(this.dataLinkage.dataTraitName.Count, this.parLinkage.isGray, this.parLinkage.colorGray);
            }


            // GetWidth and GetHeight also set the column offsets and pChromosomeY as side effects.
            this.width = GetWidth();
            this.width_T = this.width * this.parLinkage.sizeWidth;
            this.height = GetHeight();
            this.height_T = this.height * this.parLinkage.sizeLength;
        }

        // <Width_Height>
        public int Width()
        {
            // Truncates the scaled size to a whole number.
            return (int)this.width_T;
        }

        public int Height()
        {
            return (int)this.height_T;
        }
        
        // <Mouse ToolTip>
        public string GetToolTipText(float x, float y)
        {
            // x is not used. y is a world coordinate on the length axis, so the gap opened at the
            // centromere must be removed to get a map position. Example with centromereH 30 and
            // barW 4: y 28 stays 28, y 32 falls inside the gap and reads 30, and y 40 reads 36.
            string tooltip = this.dataLinkage.dataLinkageName;

            // The accepted range is barL + barW long, which covers the whole drawn bar including a
            // centromere gap.
            if (y >= this.chromosomeL0 && y <= this.chromosomeL0 + this.barL + this.barW)
            {
                float yk = y;
                if (this.dataLinkage.IsCentromere())
                {
                    if (y <= this.centromereH)
                    {
                        yk = y;
                    }
                    else if (y > this.centromereH && y < this.centromereH + this.barW)
                    {
                        yk = this.centromereH;
                    }
                    else
                    {
                        yk = y - this.barW;
                    }
                }

                tooltip = tooltip + ":" + yk.ToString("F2");

                if (this.parLinkage.isLOD && this.dataLinkage.dataLOD != null)
                {
                    tooltip = tooltip + "\r\n" + "LOD:";

                    // GetLODValue returns one value per trait, indexed like isTrait.
                    List<float> yLOD = this.dataLinkage.dataLOD.GetLODValue(yk);
                    for (int i = 0; i < this.parLinkage.isTrait.Count; i++)
                    {
                        if (this.parLinkage.isTrait[i])
                        {
                            tooltip = tooltip + this.dataLinkage.dataTraitName[i] + "(" + yLOD[i].ToString("F2") + "),";
                        }
                    }
                }

                if (this.parLinkage.isQTL && this.dataLinkage.dataQTL != null)
                {
                    // Lists every QTL of a visible trait whose highlighted span contains y, each
                    // name followed by a comma.
                    tooltip = tooltip + "\r\n" + "QTL:";

                    for (int i = 0; i < this.parLinkage.isTrait.Count; i++)
                    {
                        if (this.parLinkage.isTrait[i])
                        {
                            // Only QTLs with positive LOD are drawn, so only those are tested.
                            // Their positions get the same centromere shift as in Draw before
                            // their span is compared with y.
                            double[] lod = this.dataLinkage.dataQTL.dataQTL_lod[i];
                            double[] pos = this.GetPos_Cen(this.dataLinkage.dataQTL.dataQTL_Pos[i]);

                            for (int j = 0; j < lod.Length; j++)
                            {
                                if (lod[j] > 0)
                                {
                                    double qtlS = 0;
                                    double qtlE = 0;

                                    this.GetPosRange(pos[j], out qtlS, out qtlE);

                                    if (y >= qtlS && y <= qtlE)
                                    {
                                        string strTT = "(" + this.GetQTLName(this.dataLinkage.dataTraitName[i], j) + "),";
                                        tooltip = tooltip + strTT;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return tooltip;
        }

        public void GetMousePoint(float y)
        {
            // -1000 is the outside-the-bar sentinel that SetCentromere checks.
            float value = -1000;
            if (y >= this.chromosomeL0 && y <= this.chromosomeL0 + this.barL + this.barW)
            {
                // Same inversion of the centromere gap as in GetToolTipText.
                float yk = y;
                if (this.dataLinkage.IsCentromere())
                {
                    if (y <= this.centromereH)
                    {
                        yk = y;
                    }
                    else if (y > this.centromereH && y < this.centromereH + this.barW)
                    {
                        yk = this.centromereH;
                    }
                    else
                    {
                        yk = y - this.barW;
                    }
                }

                value = yk;
            }
            
            this.mousePoint = value;
        }

        public void SetCentromere(bool isShow)
        {
            // Turning the centromere on uses the last mapped mouse position. Turning it off, or
            // having no valid mouse position, stores -100. A valid mouse position outside the
            // marker span leaves the stored centromere unchanged. The cached centromereH and the
            // layout change only when Initialize runs again.
            if (this.mousePoint != -1000 & isShow)
            {
                // The bound is barL, not barL + barW, because mousePoint is already a map position
                // with the gap removed.
                if (this.mousePoint >= this.chromosomeL0 && this.mousePoint <= this.chromosomeL0 + this.barL)
                {
                    this.dataLinkage.dataCentromerePos = this.mousePoint;
                }
            }
            else
            {
                this.dataLinkage.dataCentromerePos = -100;
            }
        }

        public bool IsCentromere()
        {
            // Tests the stored centromere against the first and last marker positions. dataPos
            // must be filled, so this needs a non-empty marker list.
            float s = (float)this.dataPos[0];
            float e = (float)this.dataPos[this.dataPos.Length - 1];

            if (this.dataLinkage.dataCentromerePos >= s
                & this.dataLinkage.dataCentromerePos <= e)
            {
                return true;
            }
            return false;
        }

        public PlotFormType GetPlotForm(double x, double y)
        {
            // Every point reports the chromosome-name form, whatever its coordinates.
            return PlotFormType.ChromosomeName;
        }

        // <Width_Height>
        private float GetWidth()
        {
            // The bitmap exists only to provide a Graphics object for MeasureString.
            Bitmap b = new Bitmap(500, 500);
            Graphics g = Graphics.FromImage(b);
            this.pChromosomeX = 0;
            this.pPositionX = 0;
            this.pMarkerX = 0;
            this.pLODX = 0;
            this.pQTLX = 0;

            // Default with no label columns: a margin on each side plus three bar widths. Example
            // with spaceW 10 and barW 4: widthR is 32 and pChromosomeX is (32 - 4 - 10) / 2 = 9.
            float widthR = this.spaceW * 2 + this.barW * 3;
            this.pChromosomeX = (widthR - this.barW - this.spaceW) / 2;


            // With a LOD axis, all label columns go to the left of the bar and the LOD axis to its
            // right. No QTL name column is laid out, which matches Draw: it draws QTL names only
            // when LOD is off.
            if (this.parLinkage.isLOD && this.dataLinkage.dataLOD != null)
            {
                // lodtitle Width
                float lodW = g.MeasureString(this.lodMax_Size.ToString(), parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).font).Width / this.parLinkage.sizeWidth;

                // The last term is the measured width of the largest LOD value text, reserved past
                // the end of the LOD axis.
                widthR = this.spaceW * 2 + this.barW + this.barW + this.barW + this.lodMax_Size + lodW;
                this.pChromosomeX = this.spaceW + this.barW;

                // Both label kinds share x = spaceW in this layout, so Draw merges them into one
                // name:position text, and twice widthWord is reserved for it.
                if (this.parLinkage.isMarkerPositionName && this.parLinkage.isMarkerName)
                {
                    widthR = this.spaceW * 2 + this.widthWord * 2 + this.barW / 2 + this.barW + this.barW + this.barW + this.lodMax_Size + lodW;
                    this.pChromosomeX = this.spaceW + this.widthWord * 2 + this.barW + this.barW / 2;
                }
                else if (this.parLinkage.isMarkerPositionName && !this.parLinkage.isMarkerName)
                {
                    widthR = this.spaceW * 2 + this.widthWord + this.barW / 2 + this.barW + this.barW + this.barW + this.lodMax_Size + lodW;
                    this.pChromosomeX = this.spaceW + this.widthWord + this.barW + this.barW / 2;
                }
                else if (!this.parLinkage.isMarkerPositionName && this.parLinkage.isMarkerName)
                {
                    widthR = this.spaceW * 2 + this.widthWord + this.barW / 2 + this.barW + this.barW + this.barW + this.lodMax_Size + lodW;
                    this.pChromosomeX = this.spaceW + this.widthWord + this.barW + this.barW / 2;
                }

                if (this.parLinkage.isMarkerPositionName)
                {
                    this.pPositionX = this.spaceW;
                }
                if (this.parLinkage.isMarkerName)
                {
                    this.pMarkerX = this.spaceW;
                }

                // The LOD axis starts one bar width to the right of the bar's right edge.
                this.pLODX = this.pChromosomeX + this.barW + this.barW;
            }
            else
            {
                // Without LOD, each label column takes its configured side. QTL names get a column
                // only when marker names are shown, and that column sits outside the marker-name
                // column on the same side.
                if (this.parLinkage.isMarkerPositionName && this.parLinkage.isMarkerName)
                {
                    // Opposite sides: one word column on each side of the bar.
                    if (this.parLinkage.dirMarkerPositionName != this.parLinkage.dirMarkerName)
                    {
                        widthR = this.spaceW * 2 + this.widthWord * 2 + this.barW * 3 + this.barW;
                        this.pChromosomeX = this.spaceW + this.widthWord + this.barW + this.barW / 2;

                        if (this.parLinkage.dirMarkerPositionName == DirectionType.Left)
                        {
                            this.pPositionX = this.spaceW;
                            // Marker names start two and a half bar widths right of the bar's left
                            // edge, which is past the bar and its leader lines.
                            this.pMarkerX = this.pChromosomeX + this.barW + this.barW + this.barW / 2;

                            if (this.parLinkage.isQTLName && this.dataLinkage.dataQTL != null)
                            {
                                // QTL names go to the right of the marker-name column, after its
                                // word width and a gap of 1.5 bar widths for the leader lines.
                                widthR = widthR + this.widthWordQTL + this.barW + this.barW / 2;
                                
                                this.pQTLX = this.pMarkerX + this.widthWord + this.barW + this.barW / 2;
                            }
                        }
                        else
                        {
                            this.pPositionX = this.pChromosomeX + this.barW + this.barW + this.barW / 2;
                            this.pMarkerX = this.spaceW;

                            if (this.parLinkage.isQTLName && this.dataLinkage.dataQTL != null)
                            {
                                widthR = widthR + this.widthWordQTL + this.barW + this.barW / 2;

                                // QTL names take the far left, so the bar and both label columns
                                // shift right by the QTL column width plus the leader gap.
                                this.pChromosomeX = this.pChromosomeX + this.widthWordQTL + this.barW + this.barW / 2;
                                this.pPositionX = this.pPositionX + this.widthWordQTL + this.barW + this.barW / 2;
                                this.pMarkerX = this.pMarkerX + this.widthWordQTL + this.barW + this.barW / 2;

                                this.pQTLX = this.spaceW;
                            }
                        }
                    }
                    else
                    {
                        // Same side: both labels share one column with pPositionX equal to
                        // pMarkerX. Draw detects this and renders name:position, and two word
                        // widths are reserved for the combined text.
                        widthR = widthR = this.spaceW * 2 + this.widthWord * 2 + this.barW + this.barW / 2 + this.barW + this.barW;

                        if (this.parLinkage.dirMarkerPositionName == DirectionType.Left)
                        {
                            this.pChromosomeX = this.spaceW + this.widthWord * 2 + this.barW + this.barW / 2;
                            this.pPositionX = this.spaceW;
                            this.pMarkerX = this.pPositionX;

                            if (this.parLinkage.isQTLName && this.dataLinkage.dataQTL != null)
                            {
                                widthR = widthR + this.widthWordQTL + this.barW + this.barW / 2;

                                this.pChromosomeX = this.pChromosomeX + this.widthWordQTL + this.barW + this.barW / 2;
                                this.pPositionX = this.pPositionX + this.widthWordQTL + this.barW + this.barW / 2;
                                this.pMarkerX = this.pMarkerX + this.widthWordQTL + this.barW + this.barW / 2;

                                this.pQTLX = this.spaceW;
                            }
                        }
                        else
                        {
                            // Right side: the bar sits near the left margin, with the shared label
                            // column to its right.
                            this.pChromosomeX = this.spaceW + this.barW;
                            this.pPositionX = this.pChromosomeX + this.barW + this.barW + this.barW / 2;
                            this.pMarkerX = this.pPositionX;

                            if (this.parLinkage.isQTLName && this.dataLinkage.dataQTL != null)
                            {
                                widthR = widthR + this.widthWordQTL + this.barW + this.barW / 2;

                                // The QTL column is placed past the double-width combined label
                                // column.
                                this.pQTLX = this.pMarkerX + this.widthWord * 2 + this.barW + this.barW / 2;
                            }
                        }
                    }
                }
                else if (this.parLinkage.isMarkerPositionName && !this.parLinkage.isMarkerName)
                {
                    // Only position labels are shown: one word column on the chosen side, and
                    // never a QTL column.
                    widthR = this.spaceW * 2 + this.widthWord + this.barW + this.barW / 2 + this.barW + this.barW;
                    if (this.parLinkage.dirMarkerPositionName == DirectionType.Left)
                    {
                        this.pChromosomeX = this.spaceW + this.widthWord + this.barW + this.barW / 2;
                        this.pPositionX = this.spaceW;
                    }
                    else
                    {
                        this.pChromosomeX = this.spaceW + this.barW;
                        this.pPositionX = this.pChromosomeX + this.barW + this.barW + this.barW / 2;
                    }
                }
                else if (!this.parLinkage.isMarkerPositionName && this.parLinkage.isMarkerName)
                {
                    // Only marker names are shown: one word column on the chosen side, with the
                    // QTL column outside it when QTL names are on.
                    widthR = this.spaceW * 2 + this.widthWord + this.barW + this.barW / 2 + this.barW + this.barW;
                    if (this.parLinkage.dirMarkerName == DirectionType.Left)
                    {
                        this.pChromosomeX = this.spaceW + this.widthWord + this.barW + this.barW / 2;
                        this.pMarkerX = this.spaceW;

                        if (this.parLinkage.isQTLName && this.dataLinkage.dataQTL != null)
                        {
                            widthR = widthR + this.widthWordQTL + this.barW + this.barW / 2;

                            this.pChromosomeX = this.pChromosomeX + this.widthWordQTL + this.barW + this.barW / 2;
                            this.pMarkerX = this.pMarkerX + this.widthWordQTL + this.barW + this.barW / 2;

                            this.pQTLX = this.spaceW;
                        }
                    }
                    else
                    {
                        this.pChromosomeX = this.spaceW + this.barW;
                        this.pMarkerX = this.pChromosomeX + this.barW + this.barW + this.barW / 2;

                        if (this.parLinkage.isQTLName && this.dataLinkage.dataQTL != null)
                        {
                            widthR = widthR + this.widthWordQTL + this.barW + this.barW / 2;

                            this.pQTLX = this.pMarkerX + this.widthWord + this.barW + this.barW / 2;
                        }
                    }
                }
            }


            // The chromosome name must fit too. When it is wider, the width grows to it and the
            // bar is re-centred, while the other column offsets keep their values.
            float widthK = g.MeasureString(this.dataLinkage.dataLinkageName, parLinkage.GetFormPlot(PlotFormType.ChromosomeName).font).Width / this.parLinkage.sizeWidth;
            if (widthR < (widthK + this.spaceW * 2))
            {
                widthR = widthK + this.spaceW * 2;

                this.pChromosomeX = (widthR - this.barW) / 2;
            }

            return widthR;
        }

        private float GetHeight()
        {
            // Base height is the two margins, the bar length, and one bar width for the two
            // half-round end caps. pChromosomeY starts past the top margin and the upper cap.
            float heightR = this.spaceL * 2 + this.barL + this.barW;

            // A centromere opens a gap of one bar width inside the bar.
            if (this.dataLinkage.IsCentromere())
            {
                this.pChromosomeY = this.spaceL + this.barW / 2;
                heightR = heightR + this.barW;
            }
            else
            {
                this.pChromosomeY = this.spaceL + this.barW / 2;
            }


            float fonth = parLinkage.GetFormPlot(PlotFormType.ChromosomeName).font.Height / this.parLinkage.sizeLength;
            // The chromosome name is drawn above the bar, so the bar moves down by one font
            // height.
            if (this.parLinkage.isChromosomeName)
            {
                heightR = heightR + fonth;
                this.pChromosomeY = this.pChromosomeY + fonth;
            }

            // The LOD axis title and tick texts take two title-font heights above the bar.
            float lodH = parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).font.Height * 2 / this.parLinkage.sizeLength;
            if (this.parLinkage.isLOD && this.dataLinkage.dataLOD != null)
            {
                heightR = heightR + lodH;
                this.pChromosomeY = this.pChromosomeY + lodH;
            }

            // Spreading the labels can make the label stack longer than the bar. When any label
            // column is shown, the overflow plus half a label height is added below. Example: barL
            // 100, spread span 110 and markerH 4 give 110 + 2 - 100 = 12 extra units.
            float markerH = parLinkage.GetFormPlot(PlotFormType.MarkerPositionText).font.Height / this.parLinkage.sizeLength;
            float dmaxMarker = (float)this.newPosNamePos[this.newPosNamePos.Length - 1] - (float)this.newPosNamePos[0];
            if (dmaxMarker + markerH / 2 > this.barL)
            {
                float dscL = dmaxMarker + markerH / 2 - this.barL;
                if (this.parLinkage.isMarkerName || this.parLinkage.isMarkerPositionName || this.parLinkage.isQTLName)
                {
                    heightR = heightR + dscL;
                }
            }


            // posCen is the wanted distance from the first marker to the centromere. When the
            // actual distance is shorter, the bar is pushed down by the difference so the
            // centromeres of several plots line up. Example: posCen 50 with the centromere 30
            // units below the first marker adds 20 to both the offset and the height.
            if (this.dataLinkage.IsCentromere() && this.parLinkage.isAlignByCen)
            {
                float dcL = this.dataLinkage.dataCentromerePos - this.chromosomeL0;
                if (this.parLinkage.posCen > dcL)
                {
                    this.pChromosomeY = this.pChromosomeY + this.parLinkage.posCen - dcL;
                    heightR = heightR + this.parLinkage.posCen - dcL;
                }
            }

            return heightR;
        }

        // <GetWidthWord>
        private float GetWidthWord()
        {
            // Starts at 1, so an empty list still yields a positive width.
            float rW = 1;

            Bitmap b = new Bitmap(500, 500);
            Graphics g = Graphics.FromImage(b);

            float mWidthP = 1;
            float mWidthM = 1;
            for (int i = 0; i < this.dataLinkage.dataMarkerPosition.Length; i++)
            {
                // Positions are measured as their default ToString text, not the F2 form that Draw
                // prints.
                float mWP = g.MeasureString(this.dataLinkage.dataMarkerPosition[i].ToString(), parLinkage.GetFormPlot(PlotFormType.MarkerPositionText).font).Width;
                if (mWidthP < mWP)
                {
                    mWidthP = mWP;
                }
            }

            for (int i = 0; i < this.dataLinkage.dataMarkerName.Length; i++)
            {
                float mWM = g.MeasureString(this.dataLinkage.dataMarkerName[i], parLinkage.GetFormPlot(PlotFormType.MarkerName).font).Width;
                if (mWidthM < mWM)
                {
                    mWidthM = mWM;
                }
            }

            // The wider of the two columns wins and is converted to width units; the measured
            // width of one "0" is then added as padding.
            if (mWidthP > mWidthM)
            {
                rW = mWidthP / this.parLinkage.sizeWidth;
            }
            else
            {
                rW = mWidthM / this.parLinkage.sizeWidth;
            }

            float wH = g.MeasureString("0", parLinkage.GetFormPlot(PlotFormType.MarkerPositionText).font).Width;
            rW = rW + wH;

            return rW;
        }

        private float GetWidthWordQTL()
        {
            // Each trait's QTL name is measured with id 100, so the measured text carries a
            // three-digit suffix; the widest result sets the column.
            float rW = 1;

            Bitmap b = new Bitmap(500, 500);
            Graphics g = Graphics.FromImage(b);

            for (int i = 0; i < this.dataLinkage.dataTraitName.Count; i++)
            {
                float qW = g.MeasureString(this.GetQTLName(this.dataLinkage.dataTraitName[i]), parLinkage.GetFormPlot(PlotFormType.QTLName).font).Width;
                if (rW < qW)
                {
                    rW = qW;
                }
            }

            // Measured on the scaled side, then converted to width units.
            rW = rW / this.parLinkage.sizeWidth;

            return rW;
        }

        // <GetData>
        private Double[] GetPos(Double[] data, int spaceType)
        {
            // Example in interval mode: [0, 5, 3] becomes [0, 5, 8]. With spaceType 2 the values
            // are copied unchanged.
            Double[] dNew = new Double[data.Length];

            if (spaceType == 2)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    dNew[i] = data[i];
                }
            }
            else
            {
                Double val = 0;

                for (int i = 0; i < data.Length; i++)
                {
                    val = val + data[i];
                    dNew[i] = val;
                }
            }

            return dNew;
        }

        private Double[] GetInterval(Double[] data)
        {
            // Inverse of the cumulative sum: [0, 5, 8] gives [0, 5, 3]. An empty input gives an
            // empty array.
            Double[] dNew = new Double[data.Length];

            if (data.Length != 0)
            {
                dNew[0] = data[0];
                for (int i = 1; i < data.Length; i++)
                {
                    dNew[i] = data[i] - data[i - 1];
                }
            }

            return dNew;
        }

        private Double[] GetIntervalPos(Double[] data)
        {
            // Midpoints: [0, 5, 8] gives [0, 2.5, 6.5]. Entry 0 stays the first position so that
            // indices match markers.
            Double[] dNew = new Double[data.Length];

            if (data.Length != 0)
            {
                dNew[0] = data[0];
                for (int i = 1; i < data.Length; i++)
                {
                    dNew[i] = (data[i] + data[i - 1]) / 2;
                }
            }

            return dNew;
        }

        private Double[] GetNewPos(Double[] dataPos, Double size)
        {
            // Spreads sorted positions so that every neighbouring pair ends up at least size
            // apart, without reordering them. When the gap before entry i is short by dif, earlier
            // entries are first shifted toward the start, using only the slack above size from
            // wider earlier gaps. Whatever is still missing shifts entry i and later ones toward
            // the end, using slack from later wide gaps, and any remainder pushes the whole tail.
            // Entry 0 never moves, and the input is untouched because the work is done on a clone.
            Double[] dNew = (Double[])dataPos.Clone();
            for (int i = 1; i < dNew.Length; i++)
            {
                Double value = dNew[i] - dNew[i - 1];
                // Example with size 3 and positions [0, 10, 11]: the last gap is 1, so dif is 2.
                // The gap 0 to 10 has slack 7, which is more than needed, so entry 1 moves back by
                // 2, giving [0, 8, 11].
                if (value < size)
                {
                    Double dif = size - value;

                    Double difL = 0;
                    // Walks left from the short gap. Moving entries j..i-1 back narrows gap j-1..j
                    // and widens gap i-1..i by the same amount; only slack above size is taken, so
                    // gaps already fixed stay at least size.
                    for (int j = (i - 1); j > 0; j = j - 1)
                    {
                        if (dif > difL)
                        {
                            Double markerL = dNew[j] - dNew[j - 1];
                            if (markerL > size)
                            {
                                Double valueM = markerL - size;
                                if ((difL + valueM) <= dif)
                                {
                                    this.MoveData(ref dNew, j, i - 1, valueM, true);
                                }
                                else
                                {
                                    this.MoveData(ref dNew, j, i - 1, dif - difL, true);
                                }

                                // difL grows by the full slack even after a partial move. At that
                                // point difL already covers dif, so no further left moves happen.
                                difL = difL + valueM;
                            }
                        }
                    }

                    if (dif > difL)
                    {
                        Double dif_A = dif - difL;

                        Double difR = 0;
                        // Right-side pass: moving entries i..j forward widens the short gap and
                        // narrows gap j..j+1, again only by that gap's slack above size.
                        for (int j = i; j < (dNew.Length - 1); j++)
                        {
                            if (dif_A > difR)
                            {
                                Double markerR = dNew[j + 1] - dNew[j];
                                if (markerR > size)
                                {
                                    Double valueM = markerR - size;
                                    if (dif_A - difR >= valueM)
                                    {
                                        this.MoveData(ref dNew, i, j, valueM, false);
                                    }
                                    else
                                    {
                                        this.MoveData(ref dNew, i, j, dif_A - difR, false);
                                    }
                                    difR = difR + valueM;
                                }
                            }
                        }

                        // With no slack left anywhere, the tail is pushed, so the spread can end
                        // past the last original position. Example: [0, 1] with size 3 becomes [0,
                        // 3].
                        if (dif_A > difR)
                        {
                            this.MoveData(ref dNew, i, dNew.Length - 1, dif_A - difR, false);
                        }

                    }
                }
            }

            return dNew;
        }

        private void MoveData(ref Double[] data, int start, int end, Double dis, bool isForward)
        {
            // Shifts entries start..end inclusive, subtracting dis when isForward is true and
            // adding it otherwise.
            for (int i = start; i <= end; i++)
            {
                if (isForward)
                {
                    data[i] = data[i] - dis;
                }
                else
                {
                    data[i] = data[i] + dis;
                }
            }
        }

        private Double[] GetNewInterval(Double[] data)
        {
            // Entry 0 is written unconditionally, so at least one entry is required; Initialize
            // ensures this through its empty check.
            Double[] dNew = new Double[data.Length];

            dNew[0] = data[0];
            for (int i = 1; i < data.Length; i++)
            {
                dNew[i] = data[i] - data[i - 1];
            }

            return dNew;
        }

        private Double[] GetNewIntervalPos(Double[] dataPos, Double size)
        {
            // Builds the n-1 interval midpoints and spreads them like marker labels. It then puts
            // the first position in front, so the result has one entry per marker and index i
            // refers to the interval ending at marker i, as Draw expects when it skips index 0.
            // Example: positions [0, 10, 11] give midpoints [5, 10.5].
            Double[] data = new Double[dataPos.Length - 1];
            for (int i = 1; i < dataPos.Length; i++)
            {
                data[i - 1] = (dataPos[i] + dataPos[i - 1]) / 2;
            }

            Double[] dNew = this.GetNewPos(data, size);
            Double[] rNew = new Double[dataPos.Length];
            rNew[0] = dataPos[0];
            for (int i = 1; i < dataPos.Length; i++)
            {
                rNew[i] = dNew[i - 1];
            }
            return rNew;
        }

        private List<QTLNamePos> GetNewQTLNamePos(double size, double lineH)
        {
            // Builds one label record per QTL of each visible trait. Each record keeps the QTL's
            // map position, a leader-line position clamped between the two spread marker labels
            // that flank it, and a name position spread so QTL texts do not overlap. The records
            // are returned sorted by leader-line position.
            double[] pos_cen = this.GetPos_Cen(this.newPosNamePos);

            List<QTLNamePos> qtlPosL = new List<QTLNamePos>();
            for (int i = 0; i < this.dataLinkage.dataQTL.dataQTL_Pos.Count; i++)
            {
                if (this.parLinkage.isTrait[i])
                {
                    for (int j = 0; j < this.dataLinkage.dataQTL.dataQTL_Pos[i].Length; j++)
                    {
                        double pOld = this.dataLinkage.dataQTL.dataQTL_Pos[i][j];
                        double pNew = pOld;
                        // Finds the marker interval holding the QTL and keeps the leader line at
                        // least half a label height away from both neighbouring spread marker
                        // labels, which are centromere-shifted. Positions already inside that
                        // window stay where they are.
                        for (int k = 1; k < this.dataPos.Length; k++)
                        {
                            if (pOld >= this.dataPos[k - 1] && pOld <= this.dataPos[k])
                            {
                                if (pNew >= (pos_cen[k - 1] + size / 2) && pNew <= (pos_cen[k] - size / 2))
                                {

                                }
                                else if (pNew < (pos_cen[k - 1] + size / 2))
                                {
                                    pNew = pos_cen[k - 1] + size / 2;
                                }
                                else if (pNew > (pos_cen[k] - size / 2))
                                {
                                    pNew = pos_cen[k] - size / 2;
                                }
                            }
                        }

                        QTLNamePos qNP = new QTLNamePos();
                        qNP.traitID = i;
                        qNP.qtlID = j;
                        qNP.name = this.GetQTLName(this.dataLinkage.dataTraitName[i], j);
                        qNP.pos = pOld;
                        qNP.posLine = pNew;

                        // Insertion keeps the list sorted by map position, with equal positions
                        // placed after those already present.
                        int index = 0;
                        for (int k = 0; k < qtlPosL.Count; k++)
                        {
                            if (qNP.pos >= qtlPosL[k].pos)
                            {
                                index = k + 1;
                            }
                        }

                        qtlPosL.Insert(index, qNP);
                    }
                }
            }

            // Re-sorts by leader-line position, inserting each record after existing records with
            // an equal posLine. Records that share one leader line therefore stay grouped for
            // GetNewQTLPosName.
            List<QTLNamePos> qtlPosLK = new List<QTLNamePos>();
            if (qtlPosL.Count > 0)
            {
                qtlPosLK.Add(qtlPosL[0]);
                for (int i = 1; i < qtlPosL.Count; i++)
                {
                    double pos = qtlPosL[i].posLine;

                    if (pos < qtlPosLK[0].posLine)
                    {
                        qtlPosLK.Insert(0, qtlPosL[i]);
                    }
                    else if (pos >= qtlPosLK[0].posLine & pos < qtlPosLK[qtlPosLK.Count - 1].posLine)
                    {
                        int count = qtlPosLK.Count;
                        bool isOK = false;
                        for (int k = 1; k < count; k++)
                        {
                            if (!isOK)
                            {
                                if (pos >= qtlPosLK[k - 1].posLine && pos < qtlPosLK[k].posLine)
                                {
                                    qtlPosLK.Insert(k, qtlPosL[i]);
                                    isOK = true;
                                }
                            }
                        }
                    }
                    else if (pos >= qtlPosLK[qtlPosLK.Count - 1].posLine)
                    {
                        qtlPosLK.Add(qtlPosL[i]);
                    }
                }
            }

            Double[] pos2 = new Double[qtlPosLK.Count];
            for (int i = 0; i < qtlPosLK.Count; i++)
            {
                pos2[i] = qtlPosLK[i].posLine;
            }

            // Spreads the sorted leader positions by the QTL font height to get the y at which
            // each name text is written.
            Double[] dNew = this.GetNewPos(pos2, size);
            for (int i = 0; i < qtlPosLK.Count; i++)
            {
                qtlPosLK[i].posName = dNew[i];
            }

            return qtlPosLK;
        }

        private void GetPosRange(double pos, out double start, out double end)
        {
            // Returns the y span highlighted for a QTL, which depends on the mapping method. For
            // methods other than the four handled here, start and end stay 0.
            start = 0;
            end = 0;

            // For CIM and SGM, the QTL snaps to its nearest flanking marker, taking the right one
            // on a tie. The span is a thin band, the marker line width plus 2, around that marker,
            // clamped to the bar ends. Example: dataPos [0, 10, 20], line width 2 and pos 13 snap
            // to 10, giving 8 to 12.
            if (this.parLinkage.mapMethod == ICIMMethod.CIM || this.parLinkage.mapMethod == ICIMMethod.SGM)
            {
                for (int i = 1; i < this.dataPos.Length; i++)
                {
                    if (pos > this.dataPos[i - 1] && pos <= this.dataPos[i])
                    {
                        if (Math.Abs(this.dataPos[i - 1] - pos) < Math.Abs(this.dataPos[i] - pos))
                        {
                            pos = this.dataPos[i - 1];
                        }
                        else
                        {
                            pos = this.dataPos[i];
                        }
                    }

                    if (pos == this.dataPos[i - 1])
                    {
                        if (i == 1)
                        {
                            start = this.dataPos[i - 1];
                            end = start + this.parLinkage.GetFormPlot(PlotFormType.MarkerPositionLine).lineWidth + 2;
                        }
                        else
                        {
                            start = this.dataPos[i - 1] - this.parLinkage.GetFormPlot(PlotFormType.MarkerPositionLine).lineWidth / 2f - 1;
                            end = start + this.parLinkage.GetFormPlot(PlotFormType.MarkerPositionLine).lineWidth + 2;
                        }
                    }
                }

                if (pos == this.dataPos[this.dataPos.Length - 1])
                {
                    end = this.dataPos[this.dataPos.Length - 1];
                    start = end - this.parLinkage.GetFormPlot(PlotFormType.MarkerPositionLine).lineWidth - 2;
                }

                if (start < this.dataPos[0])
                {
                    start = this.dataPos[0];
                }
                if (end > this.dataPos[this.dataPos.Length - 1])
                {
                    end = this.dataPos[this.dataPos.Length - 1];
                }
            }
            else if (this.parLinkage.mapMethod == ICIMMethod.IMADD || this.parLinkage.mapMethod == ICIMMethod.ICIMADD)
            {
                // For IMADD and ICIMADD, spans come from the LOD scan positions. A QTL between two
                // scan points covers that step. A QTL on a scan point covers from the midpoint
                // with the previous point to the midpoint with the next, while the first and last
                // points cover one full step. Example: scan [0, 1, 2, 3] and pos 2 give 1.5 to
                // 2.5.
                double[] lodPos = this.dataLinkage.dataLOD.dataLOD_Pos;

                for (int i = 1; i < lodPos.Length; i++)
                {
                    if (pos > lodPos[i - 1] & pos < lodPos[i])
                    {
                        start = lodPos[i - 1];
                        end = lodPos[i];
                    }
                    if (pos == lodPos[i - 1])
                    {
                        if (i == 1)
                        {
                            start = lodPos[i - 1];
                            end = lodPos[i];
                        }
                        else
                        {
                            start = (lodPos[i - 2] + lodPos[i - 1]) / 2;
                            end = (lodPos[i] + lodPos[i - 1]) / 2;
                        }
                    }
                }
                // Reads index Length - 2, so at least two scan points are needed.
                if (pos == lodPos[lodPos.Length - 1])
                {
                    start = lodPos[lodPos.Length - 2];
                    end = lodPos[lodPos.Length - 1];
                }
            }
        }

        private void GetNewQTLPos(int tID, int qtlID, out int id, out int num)
        {
            // Counts the QTL records whose highlight span equals that of the given QTL, and
            // returns the given QTL's rank among them. Draw divides the bar width by this count so
            // overlapping bands stay distinguishable. Spans are compared by exact equality of
            // doubles.
            id = 0;
            num = 0;
            double pS = 0, pE = 0;

            for (int i = 0; i < this.newQTLPos.Count; i++)
            {
                if (this.newQTLPos[i].traitID == tID && this.newQTLPos[i].qtlID == qtlID)
                {
                    double pos = this.newQTLPos[i].pos;
                    this.GetPosRange(pos, out pS, out pE);
                }
            }

            for (int i = 0; i < this.newQTLPos.Count; i++)
            {
                double pSS = 0, pSE = 0;
                double pos = this.newQTLPos[i].pos;
                this.GetPosRange(pos, out pSS, out pSE);

                if (pS == pSS && pE == pSE)
                {
                    if (this.newQTLPos[i].traitID == tID && this.newQTLPos[i].qtlID == qtlID)
                    {
                        id = num;
                    }
                    num = num + 1;
                }
            }
        }

        private void GetNewQTLPosName(int tID, int qtlID, out double qtlLine, out double qtlName, out int id, out int num)
        {
            // Looks up the leader-line and name positions of the given QTL. It then counts the
            // records sharing exactly that leader-line position and returns the QTL's rank among
            // them; Draw uses the count and rank to join stacked names with one bracket.
            id = 0;
            num = 0;

            qtlLine = 0;
            qtlName = 0;
            for (int i = 0; i < this.newQTLPos.Count; i++)
            {
                if (this.newQTLPos[i].traitID == tID && this.newQTLPos[i].qtlID == qtlID)
                {
                    qtlLine = this.newQTLPos[i].posLine;
                    qtlName = this.newQTLPos[i].posName;
                }
            }

            for (int i = 0; i < this.newQTLPos.Count; i++)
            {
                if (this.newQTLPos[i].posLine == qtlLine)
                {
                    if (this.newQTLPos[i].traitID == tID && this.newQTLPos[i].qtlID == qtlID)
                    {
                        id = num;
                    }
                    num = num + 1;
                }
            }
        }

        /// <summary>
        /// Label record per QTL: pos is the map position, posLine the clamped leader-line position,
        /// and posName the spread text position. -1 means unset.
        /// </summary>
        private class QTLNamePos
        {
            public int traitID = -1;
            public int qtlID = -1;
            public string name = string.Empty;
            public double pos = -1;
            public double posLine = -1;
            public double posName = -1;
        }

        private string GetQTLName(string tName)
        {
            // Used only for width measuring; id 100 gives the suffix 101.
            return this.GetQTLName(tName, 100);
        }

        private string GetQTLName(string tName, int id)
        {
            // A null trait name becomes empty, and the label still carries the linkage ID and
            // number. Example: trait Yield, linkage 3 and id 0 give qYield-3-1.
            if (tName == null)
            {
                tName = string.Empty;
            }

            return "q" + tName.Trim() + "-" + this.dataLinkage.dataLinkageID + "-" + (id + 1).ToString();
        }

        private PointF[] GetPoints_Cen(ITransform2D t, float x, Double[] data)
        {
            // Shifts each map position past the centromere gap, then transforms it at the given x.
            PointF[] points = new PointF[data.Length];

            for (int i = 0; i < data.Length; i++)
            {
                points[i] = t.Transform(x, this.GetP_Cen(data[i]));
            }

            return points;
        }

        private Double[] GetPos_Cen(Double[] data)
        {
            Double[] ret = new Double[data.Length];

            for (int i = 0; i < data.Length; i++)
            {
                ret[i] = this.GetP_Cen(data[i]);
            }

            return ret;
        }

        private double GetP_Cen(double data)
        {
            // Positions up to the centromere keep their value, and later ones move down by barW,
            // which opens the gap drawn between the arms. Example with centromereH 30 and barW 4:
            // 30 stays 30 and 35 becomes 39. A centromere outside 0..barL causes no shift.
            double pos = data;

            if (this.dataLinkage.IsCentromere())
            {
                if (this.centromereH >= 0 && (this.centromereH <= this.barL))
                {
                    if (pos > this.centromereH)
                    {
                        pos = pos + this.barW;
                    }
                }
            }

            return pos;
        }



        public void Draw(Graphics g, PhysicalAxis xAxis, PhysicalAxis yAxis)
        {
            // Paints in this order: background outline, bar, marker ticks, position labels, marker
            // names, LOD axes and profiles, then QTL bands and names, so later items cover earlier
            // ones. World coordinates go through the transform built from the two axes, while
            // screen lengths use the _T fields.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            ITransform2D transform = Transform2D.GetTransformer(xAxis, yAxis);
            PointF pointF1 = transform.Transform(xAxis.Axis.WorldMin, yAxis.Axis.WorldMin);
            PointF pointF2 = transform.Transform(xAxis.Axis.WorldMax, yAxis.Axis.WorldMax);
            Rectangle myRect = new Rectangle((int)pointF1.X, (int)pointF1.Y, (int)(pointF2.X - pointF1.X), (int)(pointF2.Y - pointF1.Y));

            // spacerect
            Pen spp = this.parLinkage.GetFormPlot(PlotFormType.Background).GetBorderPen();
            Brush spb = this.parLinkage.GetFormPlot(PlotFormType.Background).GetFillBrush(myRect);
            Pen spf = new Pen(this.parLinkage.GetFormPlot(PlotFormType.Background).GetFillColor());
            // The background outline is drawn in the fill color, and the border pen appears on top
            // only when the plot is selected.
            g.DrawRectangle(spf, myRect);
            if (this.parLinkage.isSelected)
            {
                g.DrawRectangle(spp, myRect);
            }

            // chromosome
            PointF chr = transform.Transform(this.pChromosomeX, this.chromosomeL0);
            PointF chrA = transform.Transform(this.pPositionX, this.chromosomeL0);
            PointF chrB = transform.Transform(this.pMarkerX, this.chromosomeL0);
            PointF chrC = transform.Transform(this.pLODX, this.chromosomeL0);
            PointF chrD = transform.Transform(this.pQTLX, this.chromosomeL0);
            // Tick anchors sit at true positions and label anchors at spread positions, each at
            // the x of its column.
            PointF[] chrAArray = this.GetPoints_Cen(transform, this.pChromosomeX, this.dataPos);
            PointF[] chrIArray = this.GetPoints_Cen(transform, this.pChromosomeX, this.dataIntervalPos);
            PointF[] chrAArray2 = this.GetPoints_Cen(transform, this.pPositionX, this.newPosNamePos);
            PointF[] chrIArray2 = this.GetPoints_Cen(transform, this.pPositionX, this.newIntervalPos);
            PointF[] chrAArray3 = this.GetPoints_Cen(transform, this.pMarkerX, this.newPosNamePos);

            // chromosome
            Pen chrp = this.parLinkage.GetFormPlot(PlotFormType.Chromosome).GetBorderPen();
            Brush chrb = this.parLinkage.GetFormPlot(PlotFormType.Chromosome).GetFillBrush(myRect);
            Pen chr1p = this.parLinkage.GetFormPlot(PlotFormType.ShortArm).GetBorderPen();
            Pen chr2p = this.parLinkage.GetFormPlot(PlotFormType.LongArm).GetBorderPen();
            Pen chrcp = this.parLinkage.GetFormPlot(PlotFormType.Centromere).GetBorderPen();
            Brush chr1b = this.parLinkage.GetFormPlot(PlotFormType.ShortArm).GetFillBrush(myRect);
            Brush chr2b = this.parLinkage.GetFormPlot(PlotFormType.LongArm).GetFillBrush(myRect);
            Brush chrcb = this.parLinkage.GetFormPlot(PlotFormType.Centromere).GetFillBrush(myRect);

            // position
            Pen chrAp = this.parLinkage.GetFormPlot(PlotFormType.MarkerPositionLine).GetBorderPen();
            Brush chrAb = this.parLinkage.GetFormPlot(PlotFormType.MarkerPositionText).GetFontBrush(myRect);
            Font chrAf = this.parLinkage.GetFormPlot(PlotFormType.MarkerPositionText).font;

            // marker
            Pen chrBp = this.parLinkage.GetFormPlot(PlotFormType.MarkerNameLine).GetBorderPen();
            Brush chrBb = this.parLinkage.GetFormPlot(PlotFormType.MarkerName).GetFontBrush(myRect);
            Font chrBf = this.parLinkage.GetFormPlot(PlotFormType.MarkerName).font;

            // chromosome
            if (this.dataLinkage.IsCentromere())
            {
                // With a centromere, the bar is drawn as two capsules: the short arm runs from the
                // first marker to the centromere, and the long arm from the end of the gap to the
                // bar end. A circle half the bar width across sits in the gap. Each arc is a half
                // circle of the bar width, centred on its end point.
                PointF chr1 = transform.Transform(this.pChromosomeX, this.centromereH);
                PointF chr2 = transform.Transform(this.pChromosomeX, (this.centromereH + this.barW));
                PointF chr3 = transform.Transform((this.pChromosomeX), (this.chromosomeL0 + this.barL + this.barW));

                GraphicsPath chrGP1 = new GraphicsPath();
                chrGP1.AddLine(chr.X, chr1.Y, chr.X, chr.Y);
                chrGP1.AddArc(chr.X, chr.Y - this.barW_T / 2, this.barW_T, this.barW_T, 0, -180);
                chrGP1.AddLine(chr.X + this.barW_T, chr.Y, chr.X + this.barW_T, chr1.Y);
                chrGP1.AddArc(chr.X, chr1.Y - this.barW_T / 2, this.barW_T, this.barW_T, 0, 180);
                // Gray mode outlines the arms without filling them; the centromere circle is then
                // filled with its border color instead.
                if (this.parLinkage.isFillChromosome && !this.parLinkage.isGray)
                {
                    g.FillPath(chr1b, chrGP1);
                }
                g.DrawPath(chr1p, chrGP1);

                GraphicsPath chrGP2 = new GraphicsPath();
                chrGP2.AddArc(chr.X, chr2.Y - this.barW_T / 2, this.barW_T, this.barW_T, 0, -180);
                chrGP2.AddLine(chr.X, chr2.Y, chr.X, chr3.Y);
                chrGP2.AddArc(chr.X, chr3.Y - this.barW_T / 2, this.barW_T, this.barW_T, 0, 180);
                chrGP2.AddLine(chr.X + this.barW_T, chr3.Y, chr.X + this.barW_T, chr2.Y);
                if (this.parLinkage.isFillChromosome && !this.parLinkage.isGray)
                {
                    g.FillPath(chr2b, chrGP2);
                }
                g.DrawPath(chr2p, chrGP2);

                GraphicsPath chrGP3 = new GraphicsPath();
                chrGP3.AddEllipse(chr.X + this.barW_T / 4, chr1.Y + this.barW_T / 4, this.barW_T / 2, this.barW_T / 2);
                if (this.parLinkage.isFillChromosome)
                {
                    if (!this.parLinkage.isGray)
                    {
                        g.FillPath(chrcb, chrGP3);
                    }
                    else
                    {
                        g.FillPath(new RectangleBrushes.Solid(chrcp.Color).Get(myRect), chrGP3);
                    }
                }
                g.DrawPath(chrcp, chrGP3);
            }
            else
            {
                // Without a centromere, a single capsule covers the span from the first marker to
                // the first marker + barL.
                PointF chr1 = transform.Transform(this.pChromosomeX, (this.chromosomeL0 + this.barL));
                GraphicsPath chrGP = new GraphicsPath();
                chrGP.AddArc(chr.X, chr.Y - this.barW_T / 2, this.barW_T, this.barW_T, 0, -180);
                chrGP.Reverse();
                chrGP.AddLine(chr.X + this.barW_T, chr.Y, chr.X + this.barW_T, chr1.Y);
                chrGP.AddArc(chr.X, chr1.Y - this.barW_T / 2, this.barW_T, this.barW_T, 0, 180);
                chrGP.AddLine(chr.X, chr1.Y, chr.X, chr.Y);
                if (this.parLinkage.isFillChromosome && !this.parLinkage.isGray)
                {
                    g.FillPath(chrb, chrGP);
                }
                g.DrawPath(chrp, chrGP);
            }

            Pen yp = this.parLinkage.GetFormPlot(PlotFormType.MarkerCalibrator).GetBorderPen();

            // One tick across the bar at each marker, with the centromere shift applied.
            for (int i = 0; i < chrAArray.Length; i++)
            {
                g.DrawLine(yp, chr.X, chrAArray[i].Y, chr.X + this.barW_T, chrAArray[i].Y);
            }

            // marker(new14)
            if (this.parLinkage.isMarkerPositionName && this.pPositionX != this.pMarkerX)
            {
                // Position labels get their own pass only when they have their own column. When
                // pPositionX equals pMarkerX, they are folded into the marker name texts below.
                for (int i = 0; i < this.dataPos.Length; i++)
                {
                    string strPos = string.Empty;
                    // Positions mode prints the absolute position, and interval mode prints the
                    // distance from the previous marker.
                    if (this.parLinkage.spaceType == SpaceType.Positions)
                    {
                        strPos = this.dataPos[i].ToString("F2");
                    }
                    else
                    {
                        strPos = this.dataInterval[i].ToString("F2");
                    }
                    float strPosW = g.MeasureString(strPos, chrAf).Width;

                    PointF chrAArrayT = chrAArray[i];
                    PointF chrAArray2T = chrAArray2[i];
                    PointF chrIArrayT = chrIArray[i];
                    PointF chrIArray2T = chrIArray2[i];

                    // A pPositionX of 0 means there is no column, hence the > 0 test for the left
                    // side. The leader runs from the tick diagonally across one bar width to the
                    // spread label height, then a short horizontal stub follows, and the text is
                    // right-aligned against the stub using its measured width.
                    if (this.pPositionX < this.pChromosomeX && this.pPositionX > 0) //left
                    {
                        if (this.parLinkage.spaceType == SpaceType.Positions)
                        {
                        	g.DrawLine(chrAp, chrAArrayT.X, chrAArrayT.Y, chrAArrayT.X - this.barW_T, chrAArray2T.Y);
                        	g.DrawLine(chrAp, chrAArrayT.X - this.barW_T, chrAArray2T.Y, chrAArrayT.X - this.barW_T - this.barW_T / 2, chrAArray2T.Y);
                        	g.DrawString(strPos, chrAf, chrAb, chrAArrayT.X - this.barW_T - this.barW_T / 2 - strPosW, chrAArray2T.Y - chrAf.Height / 2);
                        }
                        else
                        {
                        	// Index 0 holds the first position, not an interval, so no label is
                        	// drawn for it.
                        	if(i > 0)
                        	{
                            	g.DrawLine(chrAp, chrIArrayT.X - this.barW_T / 8, chrIArrayT.Y, chrIArrayT.X - this.barW_T, chrIArray2T.Y);
                            	g.DrawLine(chrAp, chrIArrayT.X - this.barW_T, chrIArray2T.Y, chrIArrayT.X - this.barW_T - this.barW_T / 2, chrIArray2T.Y);
                            	g.DrawString(strPos, chrAf, chrAb, chrIArrayT.X - this.barW_T - this.barW_T / 2 - strPosW, chrIArray2T.Y - chrAf.Height / 2);
                        	}
                        }
                    }
                    else if (this.pPositionX > this.pChromosomeX) //right
                    {
                        if (this.parLinkage.spaceType == SpaceType.Positions)
                        {
                            // On the right, the leader starts at the bar's right edge and the text
                            // starts at the column's x.
                            g.DrawLine(chrAp, chrAArrayT.X + this.barW_T, chrAArrayT.Y, chrAArrayT.X + this.barW_T + this.barW_T, chrAArray2T.Y);
                            g.DrawLine(chrAp, chrAArrayT.X + this.barW_T + this.barW_T, chrAArray2T.Y, chrAArrayT.X + this.barW_T + this.barW_T + this.barW_T / 4, chrAArray2T.Y);
                            g.DrawString(strPos, chrAf, chrAb, chrAArray2T.X, chrAArray2T.Y - chrAf.Height / 2);
                        }
                        else
                        {
                        	if(i > 0)
                        	{
                            	g.DrawLine(chrAp, chrIArrayT.X + this.barW_T + this.barW_T / 8, chrIArrayT.Y, chrIArrayT.X + this.barW_T + this.barW_T, chrIArray2T.Y);
                            	g.DrawLine(chrAp, chrIArrayT.X + this.barW_T + this.barW_T, chrIArray2T.Y, chrIArrayT.X + this.barW_T + this.barW_T + this.barW_T / 4, chrIArray2T.Y);
                            	g.DrawString(strPos, chrAf, chrAb, chrIArray2T.X, chrIArray2T.Y - chrAf.Height / 2);
                        	}
                        }
                    }
                }
            }

            if (this.parLinkage.isMarkerName)
            {
                for (int i = 0; i < this.dataPos.Length; i++)
                {
                    string strName = this.dataLinkage.dataMarkerName[i];
                    // Shared column: the position is appended to the marker name with two
                    // decimals.
                    if (this.parLinkage.isMarkerPositionName && this.pPositionX == this.pMarkerX)
                    {
                        strName = this.dataLinkage.dataMarkerName[i] + ":" + this.dataPos[i].ToString("F2");
                    }
                    float strNameW = g.MeasureString(strName, chrBf).Width;

                    PointF chrAArrayT = chrAArray[i];
                    PointF chrAArray3T = chrAArray3[i];

                    if (this.pMarkerX < this.pChromosomeX && this.pMarkerX > 0) //left
                    {
                        g.DrawLine(chrBp, chrAArrayT.X, chrAArrayT.Y, chrAArrayT.X - this.barW_T, chrAArray3T.Y);
                        g.DrawLine(chrBp, chrAArrayT.X - this.barW_T, chrAArray3T.Y, chrAArrayT.X - this.barW_T - this.barW_T / 2, chrAArray3T.Y);
                        g.DrawString(strName, chrBf, chrBb, chrAArrayT.X - this.barW_T - this.barW_T / 2 - strNameW, chrAArray3T.Y - chrBf.Height / 2);
                    }
                    else if (this.pMarkerX > this.pChromosomeX) // right
                    {
                        g.DrawLine(chrBp, chrAArrayT.X + this.barW_T, chrAArrayT.Y, chrAArrayT.X + this.barW_T + this.barW_T, chrAArray3T.Y);
                        g.DrawLine(chrBp, chrAArrayT.X + this.barW_T + this.barW_T, chrAArray3T.Y, chrAArrayT.X + this.barW_T + this.barW_T + this.barW_T / 4, chrAArray3T.Y);
                        g.DrawString(strName, chrBf, chrBb, chrAArray3T.X, chrAArray3T.Y - chrBf.Height / 2);
                    }
                }
            }


            if (this.parLinkage.isLOD && this.dataLinkage.dataLOD != null)
            {
                // Along the LOD column's left edge runs a vertical axis the length of the bar,
                // with its tick text hidden; it is drawn in two pieces around the centromere gap
                // when there is one.
                PointF lod0 = transform.Transform(this.pLODX, this.chromosomeL0);
                PointF lod1 = transform.Transform(this.pLODX, (this.chromosomeL0 + this.barL));
                if (this.dataLinkage.IsCentromere())
                {
                    lod1 = transform.Transform(this.pLODX, (this.chromosomeL0 + this.barL + this.barW));
                }

                PointF lod2 = transform.Transform((this.pLODX + this.lodMax_Size), this.chromosomeL0);
                PointF lod3 = transform.Transform(this.pLODX, this.centromereH);
                PointF lod4 = transform.Transform(this.pLODX, (this.centromereH + this.barW));
                Point lodp0 = new Point((int)lod0.X, (int)lod0.Y);
                Point lodp1 = new Point((int)lod1.X, (int)lod1.Y);
                Point lodp2 = new Point((int)lod2.X, (int)lod2.Y);
                Point lodp3 = new Point((int)lod3.X, (int)lod3.Y);
                Point lodp4 = new Point((int)lod4.X, (int)lod4.Y);
                Rectangle rLOD;

                if (this.dataLinkage.IsCentromere())
                {
                    LinearAxis axisLOD = new LinearAxis(0, this.barL);
                    axisLOD.TickTextNextToAxis = false;
                    axisLOD.HideTickText = true;
                    axisLOD.AxisPen = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetBorderPen();
                    axisLOD.LabelFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).font;
                    axisLOD.LabelColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).GetFontColor();
                    axisLOD.TickTextFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).font;
                    axisLOD.TickTextColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetLineColor();
                    Rectangle rLOD2 = new Rectangle();
                    axisLOD.Draw(g, lodp0, lodp3, out rLOD2);

                    LinearAxis axisLOD2 = new LinearAxis(0, this.barL);
                    axisLOD2.TickTextNextToAxis = false;
                    axisLOD2.HideTickText = true;
                    axisLOD2.AxisPen = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetBorderPen();
                    axisLOD2.LabelFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).font;
                    axisLOD2.LabelColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).GetFontColor();
                    axisLOD2.TickTextFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).font;
                    axisLOD2.TickTextColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetLineColor();
                    Rectangle rLOD3 = new Rectangle();
                    axisLOD.Draw(g, lodp4, lodp1, out rLOD3);
                }
                else
                {
                    LinearAxis axisLOD = new LinearAxis(0, this.barL);
                    axisLOD.TickTextNextToAxis = false;
                    axisLOD.HideTickText = true;
                    axisLOD.AxisPen = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetBorderPen();
                    axisLOD.LabelFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).font;
                    axisLOD.LabelColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).GetFontColor();
                    axisLOD.TickTextFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).font;
                    axisLOD.TickTextColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetLineColor();
                    Rectangle rLOD2 = new Rectangle();
                    axisLOD.Draw(g, lodp0, lodp1, out rLOD2);
                }

                // The horizontal axis spans lodMax_Size width units for 0..lodMax, so one LOD unit
                // equals sizeLOD width units, matching the profile scaling below.
                LinearAxis axisLOD1 = new LinearAxis(0, this.lodMax);
                axisLOD1.Label = this.lodTitle;
                axisLOD1.AxisPen = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetBorderPen();
                axisLOD1.LabelColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).GetFontColor();
                axisLOD1.LabelFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxisTitle).font;
                axisLOD1.TickTextFont = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).font;
                axisLOD1.TickTextColor = this.parLinkage.GetFormPlot(PlotFormType.LODAxis).GetLineColor();
                rLOD = new Rectangle();
                axisLOD1.Draw(g, lodp0, lodp2, out rLOD);

                // Profiles are drawn only for these two methods, along the LOD scan positions
                // shifted past the centromere.
                if (this.parLinkage.mapMethod == ICIMMethod.IMADD || this.parLinkage.mapMethod == ICIMMethod.ICIMADD)
                {
                    Double[] lodPos = this.GetPos_Cen(this.dataLinkage.dataLOD.dataLOD_Pos);
                    for (int i = 0; i < this.parLinkage.isTrait.Count; i++)
                    {
                        if (this.parLinkage.isTrait[i])
                        {
                            // The shared LODProfile form is recoloured for each trait before its
                            // pen is fetched, so afterwards it keeps the colour of the last trait
                            // drawn.
                            this.parLinkage.GetFormPlot(PlotFormType.LODProfile).SetColor(this.traitColor[i]);
                            Pen lodp = this.parLinkage.GetFormPlot(PlotFormType.LODProfile).GetBorderPen();
                            Double[] lodValue = this.dataLinkage.dataLOD.dataLOD_LOD[i];
                            Point[] pp = new Point[lodValue.Length];
                            for (int j = 0; j < lodValue.Length; j++)
                            {
                                // x grows with LOD from the axis origin as pLODX + LOD * sizeLOD.
                                PointF p1 = transform.Transform(this.pLODX + lodValue[j] * this.parLinkage.sizeLOD, lodPos[j]);
                                pp[j] = new Point((int)p1.X, (int)p1.Y);
                            }
                            g.DrawLines(lodp, pp);
                        }
                    }
                }
            }

            if (this.parLinkage.isQTL && this.dataLinkage.dataQTL != null)
            {
                for (int i = 0; i < this.parLinkage.isTrait.Count; i++)
                {
                    if (this.parLinkage.isTrait[i])
                    {
                        this.parLinkage.GetFormPlot(PlotFormType.QTLCalibrator).SetColor(this.traitColor[i]);
                        this.parLinkage.GetFormPlot(PlotFormType.QTLName).SetColor(this.traitColor[i]);

                        Brush qtlcb = this.parLinkage.GetFormPlot(PlotFormType.QTLCalibrator).GetFillBrush(myRect);
                        Pen qtlnlp = this.parLinkage.GetFormPlot(PlotFormType.QTLNameLine).GetBorderPen();
                        Brush qtlb = this.parLinkage.GetFormPlot(PlotFormType.QTLName).GetFontBrush(myRect);
                        Font qtlf = this.parLinkage.GetFormPlot(PlotFormType.QTLName).font;
                        Double[] qtlLOD = this.dataLinkage.dataQTL.dataQTL_lod[i];
                        Double[] qtlPos = this.GetPos_Cen(this.dataLinkage.dataQTL.dataQTL_Pos[i]);

                        for (int j = 0; j < qtlLOD.Length; j++)
                        {
                            // QTLs with a LOD of 0 or less are skipped.
                            if (qtlLOD[j] > 0)
                            {
                                double qtlS = 0, qtlE = 0;
                                this.GetPosRange(qtlPos[j], out qtlS, out qtlE);

                                int ID = 0;
                                int Num = 1;

                                this.GetNewQTLPos(i, j, out ID, out Num);

                                PointF qtlS_Value = transform.Transform(this.pChromosomeX, qtlS);
                                PointF qtlE_Value = transform.Transform(this.pChromosomeX, qtlE);

                                // QTLs sharing one span split the bar: rank ID starts ID/Num of
                                // the way across and runs to the right edge. Example with Num 3:
                                // rank 0 fills the full width, rank 1 the right two thirds and
                                // rank 2 the right third, leaving three visible stripes.
                                float qtlW = this.barW_T / Num;

                                g.FillRectangle(qtlcb, qtlS_Value.X + qtlW * ID, qtlS_Value.Y, this.barW_T - qtlW * ID, qtlE_Value.Y - qtlS_Value.Y);

                                // Names are drawn only with LOD off, because the LOD layout
                                // reserves no QTL column.
                                if (this.parLinkage.isQTLName && !this.parLinkage.isLOD)
                                {
                                    double qtlLine = 0, qtlName = 0;
                                    int qtlID = 0;
                                    int qtlNum = 0;
                                    this.GetNewQTLPosName(i, j, out qtlLine, out qtlName, out qtlID, out qtlNum);

                                    string qtlStr = GetQTLName(this.dataLinkage.dataTraitName[i], j);

                                    // Right-side leader: from the bar's right edge at the QTL,
                                    // diagonally to the leader-line height, horizontally to just
                                    // before the QTL column, then into the bracket that joins
                                    // stacked names.
                                    if (this.pQTLX > this.pChromosomeX)
                                    {
                                        PointF qtlS_Value2 = transform.Transform(this.pChromosomeX + this.barW, qtlPos[j]);
                                        PointF qtlM_Value2 = transform.Transform(this.pQTLX - this.barW - this.barW / 2, qtlLine);
                                        PointF qtlE_Value2 = transform.Transform(this.pQTLX, qtlName);

                                        g.DrawLine(qtlnlp, qtlS_Value2.X, qtlS_Value2.Y, qtlS_Value2.X + this.barW_T, qtlM_Value2.Y);
                                        g.DrawLine(qtlnlp, qtlS_Value2.X + this.barW_T, qtlM_Value2.Y, qtlM_Value2.X, qtlM_Value2.Y);

                                        // Only one member of a group sharing a leader line draws
                                        // the diagonal to the name stack. For an odd count it is
                                        // the middle one; for an even count it is the one just
                                        // before the middle, with its end offset by half a font
                                        // height. Example: counts 3 and 4 both pick rank 1.
                                        if ((qtlNum % 2) == 1)
                                        {
                                            if (qtlID == ((qtlNum - 1) / 2))
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X, qtlM_Value2.Y, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y);
                                            }
                                        }
                                        else if ((qtlNum % 2) == 0)
                                        {
                                            if (qtlID == (qtlNum / 2) - 1)
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X, qtlM_Value2.Y, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y + qtlf.Height / 2);
                                            }
                                        }

                                        // Vertical bracket pieces: the first name extends down,
                                        // the last extends up, and middle names extend both ways,
                                        // so together they form one line through the stack.
                                        if (qtlNum > 1)
                                        {
                                            if (qtlID == 0)
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y + qtlf.Height / 2);
                                            }
                                            else if (qtlID == (qtlNum - 1))
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y - qtlf.Height / 2);
                                            }
                                            else
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y - qtlf.Height, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y + qtlf.Height / 2);
                                            }
                                        }

                                        // A horizontal stub leads into each name, and the text is
                                        // written at the column's x, centred on the name height.
                                        g.DrawLine(qtlnlp, qtlM_Value2.X + this.barW_T, qtlE_Value2.Y, qtlE_Value2.X - this.barW_T / 4, qtlE_Value2.Y);

                                        Brush b = new RectangleBrushes.Solid(this.traitColor[i]).Get(myRect);
                                        g.DrawString(qtlStr, qtlf, b, qtlE_Value2.X, qtlE_Value2.Y - qtlf.Height / 2);
                                    }
                                    else if (this.pQTLX > 0 & this.pQTLX < this.pChromosomeX)
                                    {
                                        // The left-side leader mirrors the right one, with its
                                        // horizontal segment ending at the marker-name column's x.
                                        PointF qtlS_Value2 = transform.Transform(this.pChromosomeX, qtlPos[j]);
                                        PointF qtlM_Value2 = transform.Transform(this.pMarkerX, qtlLine);
                                        PointF qtlE_Value2 = transform.Transform(this.pQTLX, qtlName);

                                        g.DrawLine(qtlnlp, qtlS_Value2.X, qtlS_Value2.Y, qtlS_Value2.X - this.barW_T, qtlM_Value2.Y);
                                        g.DrawLine(qtlnlp, qtlS_Value2.X - this.barW_T, qtlM_Value2.Y, qtlM_Value2.X, qtlM_Value2.Y);

                                        if ((qtlNum % 2) == 1)
                                        {
                                            if (qtlID == ((qtlNum - 1) / 2))
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X, qtlM_Value2.Y, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y);
                                            }
                                        }
                                        else if ((qtlNum % 2) == 0)
                                        {
                                            if (qtlID == (qtlNum / 2) - 1)
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X, qtlM_Value2.Y, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y + qtlf.Height / 2);
                                            }
                                        }

                                        if (qtlNum > 1)
                                        {
                                            if (qtlID == 0)
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y + qtlf.Height / 2);
                                            }
                                            else if (qtlID == (qtlNum - 1))
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y - qtlf.Height / 2);
                                            }
                                            else
                                            {
                                                g.DrawLine(qtlnlp, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y - qtlf.Height / 2, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y + qtlf.Height / 2);
                                            }
                                        }

                                        g.DrawLine(qtlnlp, qtlM_Value2.X - this.barW_T, qtlE_Value2.Y, qtlM_Value2.X - this.barW_T - this.barW_T / 4, qtlE_Value2.Y);

                                        Brush b = new RectangleBrushes.Solid(this.traitColor[i]).Get(myRect);
                                        float qWw = g.MeasureString(qtlStr, qtlf).Width;
                                        // The text is right-aligned within the QTL column width so
                                        // that names end next to their stubs.
                                        g.DrawString(qtlStr, qtlf, b, qtlE_Value2.X + this.widthWordQTL_T - qWw, qtlE_Value2.Y - qtlf.Height / 2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public Axis SuggestXAxis()
        {
            // The x world range is 0..width; the axis is hidden because it only positions the
            // drawing.
            Double l0 = 0;
            Double xmax = this.width + l0;
            LinearAxis axis = new LinearAxis(l0, xmax);
            axis.Hidden = true;
            return axis;
        }

        public Axis SuggestYAxis()
        {
            // y starts pChromosomeY above the first marker, leaving room for the top margin, the
            // chromosome name and the LOD title. The axis is reversed so map positions grow
            // downward.
            Double h0 = this.chromosomeL0 - this.pChromosomeY;
            Double hmax = this.height + h0;
            LinearAxis axis = new LinearAxis(h0, hmax);
            axis.Hidden = true;
            axis.Reversed = true;
            return axis;
        }

        public virtual void DrawInLegend(Graphics g, Rectangle startEnd)
        {
        }

        public void WriteData(System.Text.StringBuilder sb, RectangleD region, bool onlyInRegion)
        {
            // Writes the linkage name, then one line per marker: the name padded on the left to 20
            // characters, followed by the raw position with four decimals.
            sb.AppendLine(this.dataLinkage.dataLinkageName);
            for (int i = 0; i < this.dataLinkage.dataMarkerPosition.Length; i++)
            {
                sb.AppendLine(this.dataLinkage.dataMarkerName[i].PadLeft(20, ' ') + " " + this.dataLinkage.dataMarkerPosition[i].ToString("F4").PadRight(12, ' '));
            }

        }
    }
}
