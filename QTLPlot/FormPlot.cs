/*
 * Describes how one plot element is drawn: line, fill and font settings, each with a solid color,
 * two gradient colors and an alpha. The constructor stores the element name and type before
 * calling SetDefaultData, because the defaults differ by name. The getters turn these settings
 * into colors, pens and brushes through the private SetColor. SetColor applies the stored alpha
 * and, when IsGray has been set, swaps in the gray color. LinkagePlotPar.GetFormPlot is what sets
 * IsGray and CGray.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace QTLPlot
{
    /// <summary>
    /// 绘图样式类
    /// </summary>
    public class FormPlot
    {
        public FormPlot(string formName1, FormType formType1)
        {
            this.formName = formName1;
            this.formType = formType1;
            SetDefaultData();
        }
        /// <summary>
        /// Set by the owning LinkagePlotPar on each GetFormPlot lookup. While it is true, every
        /// color this class produces uses cGray's RGB with the element's own alpha.
        /// </summary>
        private bool isGray = false;
        private Color cGray = Color.Black;
        public bool IsGray
        {
            get
            {
                return isGray;
            }
            set
            {
                isGray = value;
            }
        }
        public Color CGray
        {
            get
            {
                return cGray;
            }
            set
            {
                cGray = value;
            }
        }
        #region 参数
        public string formName;
        public FormType formType;
        /// <summary>
        /// 线条
        /// </summary>
        public int lineAlpha;
        public LineType lineType;
        public Color cL;//纯色
        public Color cL1;//渐变色1
        public Color cL2;//渐变色2
        public DashStyle lineDashStyle;
        public float lineWidth;
        /// <summary>
        /// 填充
        /// </summary>
        public int fillAlpha;
        public FillType fillType;
        public Color cF;//纯色
        public Color cF1;//渐变色1
        public Color cF2;//渐变色2
        /// <summary>
        /// 字体
        /// </summary>
        public int fontAlpha;
        public FontsType fontsType;
        public Color cFont;
        public Font font;
        #endregion
        /// <summary>
        /// 重置默认
        /// </summary>
        public void SetDefaultData()
        {
            // Defaults shared by every element. The checks below then adjust the ChromosomeName
            // font, the Background colors and dash style, and the MarkerCalibrator line width.
            lineType = QTLPlot.LineType.Solid;
            cL = Color.FromArgb(56, 93, 138);
            cL1 = cL;
            cL2 = cL;
            lineAlpha = 255;
            lineWidth = 2;
            lineDashStyle = DashStyle.Solid;
            fillType = QTLPlot.FillType.Solid;
            cF = Color.FromArgb(79, 129, 189);
            cF1 = cF;
            cF2 = cF;
            fillAlpha = 255;
            fontsType = QTLPlot.FontsType.Solid;
            font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            cFont = Color.FromArgb(56, 93, 138);
            fontAlpha = 255;
            if (formName == PlotFormType.ChromosomeName.ToString())
            {
                font = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            if (formName == PlotFormType.Background.ToString())
            {
                cF = Color.White;
                cF1 = cF;
                cF2 = cF;
                cL = Color.FromArgb(247, 150, 70);
                cL1 = cL;
                cL2 = cL;
                lineDashStyle = DashStyle.DashDotDot;
            }
            if (formName == PlotFormType.MarkerCalibrator.ToString())
            {
                lineWidth = 1;
            }
        }
        /// <summary>
        /// Sets all line, fill and font colors to one color. The alphas, the line and fill types
        /// and the gray settings are unchanged.
        /// </summary>
        public void SetColor(Color c)
        {
            cF = c;
            cF1 = cF;
            cF2 = cF;

            cL = c;
            cL1 = cL;
            cL2 = cL;

            cFont = c;
        }
        /// <summary>
        /// Each of presets 0 to 5 gives a pair whose second color has lower R, G and B than the
        /// first; the first color fills and the second draws lines and text. Any other ID leaves
        /// both as an empty Color, whose RGB is 0, so the element turns black at its stored alpha.
        /// </summary>
        public void SetColorChromosome(int colorID)
        {
            Color c1 = new Color();
            Color c2 = new Color();
            if (colorID == 0)
            {
                c1 = Color.FromArgb(84, 84, 212);
                c2 = Color.FromArgb(26, 3, 197);
            }
            else if (colorID == 1)
            {
                c1 = Color.FromArgb(92, 254, 107);
                c2 = Color.FromArgb(0, 172, 0);
            }
            else if (colorID == 2)
            {
                c1 = Color.FromArgb(254, 63, 48);
                c2 = Color.FromArgb(222, 5, 0);
            }
            else if (colorID == 3)
            {
                c1 = Color.FromArgb(242, 254, 130);
                c2 = Color.FromArgb(198, 203, 1);
            }
            else if (colorID == 4)
            {
                c1 = Color.FromArgb(255, 115, 233);
                c2 = Color.FromArgb(190, 2, 177);
            }
            else if (colorID == 5)
            {
                c1 = Color.FromArgb(147, 233, 255);
                c2 = Color.FromArgb(0, 168, 176);
            }
            cF = c1;
            cF1 = c1;
            cF2 = c1;

            cL = c2;
            cL1 = c2;
            cL2 = c2;

            cFont = c2;
        }
        public void ReadData(string path)
        {
            if (File.Exists(path))
            {

            }
        }
        public void WriteData(string path)
        {

        }
        /// <summary>
        /// 获取填充图刷
        /// </summary>
        /// <returns></returns>
        public Brush GetFillBrush(Rectangle rectangle)
        {
            // Solid fills use cF; each gradient type runs from cF1 to cF2, and all of them use
            // fillAlpha. A fillType not listed here yields null.
            if (fillType == QTLPlot.FillType.Solid)
            {
                RectangleBrushes.Solid s = new RectangleBrushes.Solid(SetColor(cF, fillAlpha));
                return s.Get(rectangle);
            }
            if (fillType == FillType.Horizontal)
            {
                RectangleBrushes.Horizontal h = new RectangleBrushes.Horizontal(SetColor(cF1, fillAlpha), SetColor(cF2, fillAlpha));
                return h.Get(rectangle);
            }
            if (fillType == FillType.Vertical)
            {
                RectangleBrushes.Vertical v = new RectangleBrushes.Vertical(SetColor(cF1, fillAlpha), SetColor(cF2, fillAlpha));
                return v.Get(rectangle);
            }
            if (fillType == FillType.HorizontalCenterFade)
            {
                RectangleBrushes.HorizontalCenterFade h = new RectangleBrushes.HorizontalCenterFade(SetColor(cF1, fillAlpha), SetColor(cF2, fillAlpha));
                return h.Get(rectangle);
            }
            if (fillType == FillType.VerticalCenterFade)
            {
                RectangleBrushes.VerticalCenterFade v = new RectangleBrushes.VerticalCenterFade(SetColor(cF1, fillAlpha), SetColor(cF2, fillAlpha));
                return v.Get(rectangle);
            }
            return null;
        }
        /// <summary>
        /// 获取边框画笔
        /// </summary>
        /// <returns></returns>
        public Pen GetBorderPen()
        {
            Pen pen = null;
            // Only Solid uses cL. Every other lineType draws with cL1 alone, because a Pen built
            // from a Color has a single color.
            if (lineType == QTLPlot.LineType.Solid)
            {
                pen = new Pen(SetColor(cL, lineAlpha), lineWidth);
            }
            else
            {
                pen = new Pen(SetColor(cL1, lineAlpha), lineWidth);
            }
            return SetPen(pen, lineDashStyle);
        }
        /// <summary>
        /// 获取边框渐变色
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public Pen GetBorderPen(Rectangle rectangle)
        {
            // This plain pen is the fallback for a lineType other than Solid, Horizontal or
            // Vertical. Those three replace it with a pen built on a brush for the given
            // rectangle.
            Pen pen = GetBorderPen();
            if (lineType == LineType.Solid)
            {
                pen = new Pen(new RectangleBrushes.Solid(SetColor(cL, lineAlpha)).Get(rectangle), lineWidth);
            }
            else if (lineType == LineType.Horizontal)
            {
                pen = new Pen(new RectangleBrushes.Horizontal(SetColor(cL1, lineAlpha), SetColor(cL2, lineAlpha)).Get(rectangle), lineWidth);
            }
            else if (lineType == LineType.Vertical)
            {
                pen = new Pen(new RectangleBrushes.Vertical(SetColor(cL1, lineAlpha), SetColor(cL2, lineAlpha)).Get(rectangle), lineWidth);
            }
            return SetPen(pen, lineDashStyle);
        }
        /// <summary>
        /// 获取文本图刷
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public Brush GetFontBrush(Rectangle rectangle)
        {
            // Text is always drawn in one solid color here; fontsType is not consulted.
            return new RectangleBrushes.Solid(SetColor(cFont, fontAlpha)).Get(rectangle);
        }
        /// <summary>
        /// 获取文本颜色
        /// </summary>
        /// <returns></returns>
        public Color GetFontColor()
        {
            return SetColor(cFont, fontAlpha);
        }
        /// <summary>
        /// 获取边框颜色
        /// </summary>
        /// <returns></returns>
        public Color GetLineColor()
        {
            return SetColor(cL, lineAlpha);
        }
        /// <summary>
        /// 获取填充颜色
        /// </summary>
        /// <returns></returns>
        public Color GetFillColor()
        {
            // For a gradient fill, the start color cF1 stands in for the whole fill.
            if (fillType == QTLPlot.FillType.Solid)
            {
                return SetColor(cF, fillAlpha);
            }
            return SetColor(cF1, fillAlpha);
        }
        /// <summary>
        /// Accepts null and passes it through. Every pen from GetBorderPen goes through here to
        /// pick up lineDashStyle.
        /// </summary>
        private Pen SetPen(Pen p, DashStyle dashStyle)
        {
            if (p != null)
            {
                p.DashStyle = dashStyle;
            }
            return p;
        }
        /// <summary>
        /// With isGray true, cGray black and alpha 128, any input gives ARGB (128, 0, 0, 0). With
        /// isGray false, (56, 93, 138) at alpha 255 stays unchanged. The input color's own alpha is
        /// always dropped.
        /// </summary>
        private Color SetColor(Color c, int alpha)
        {
            if (isGray)
            {
                c = cGray;
            }
            return Color.FromArgb(alpha, c.R, c.G, c.B);
        }
    }
}
