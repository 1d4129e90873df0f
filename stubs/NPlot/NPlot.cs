// Stand-in for the parts of the NPlot plotting library that QTLPlot.LinkagePlot is written against
// (NPlot is not served by any registry here). Only the members the project calls: a linear
// world-to-pixel transform, and axes that draw their line, ticks, tick text and label.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QTLPlot
{
    public interface IDrawable
    {
        void Draw(Graphics g, PhysicalAxis xAxis, PhysicalAxis yAxis);
    }

    public interface IPlot : IDrawable
    {
        string Label { get; set; }
        bool ShowInLegend { get; set; }
        Axis SuggestXAxis();
        Axis SuggestYAxis();
        void DrawInLegend(Graphics g, Rectangle startEnd);
        void WriteData(System.Text.StringBuilder sb, RectangleD region, bool onlyInRegion);
    }

    public struct RectangleD
    {
    }

    public interface ITransform2D
    {
        PointF Transform(double x, double y);
    }

    public static class Transform2D
    {
        public static ITransform2D GetTransformer(PhysicalAxis xAxis, PhysicalAxis yAxis)
        {
            return new AxesTransform(xAxis, yAxis);
        }

        private class AxesTransform : ITransform2D
        {
            private readonly PhysicalAxis x;
            private readonly PhysicalAxis y;

            public AxesTransform(PhysicalAxis x, PhysicalAxis y)
            {
                this.x = x;
                this.y = y;
            }

            public PointF Transform(double wx, double wy)
            {
                return new PointF(x.WorldToPhysical(wx).X, y.WorldToPhysical(wy).Y);
            }
        }
    }

    /// <summary>
    /// An axis placed on the page: world values map linearly from PhysicalMin to PhysicalMax
    /// (swapped when the axis is Reversed).
    /// </summary>
    public class PhysicalAxis
    {
        public PhysicalAxis(Axis axis, Point physicalMin, Point physicalMax)
        {
            Axis = axis;
            PhysicalMin = physicalMin;
            PhysicalMax = physicalMax;
        }

        public Axis Axis { get; private set; }
        public Point PhysicalMin { get; private set; }
        public Point PhysicalMax { get; private set; }

        /// <summary>
        /// This stub never clips and takes no clip flag, unlike NPlot's
        /// PhysicalAxis.WorldToPhysical(double, bool), whose flag can hold the point to the ends of
        /// the axis.
        /// </summary>
        public PointF WorldToPhysical(double w)
        {
            return Axis.WorldToPhysical(w, PhysicalMin, PhysicalMax);
        }

        public double PhysicalToWorld(Point p, bool clip)
        {
            Point min = Axis.Reversed ? PhysicalMax : PhysicalMin;
            Point max = Axis.Reversed ? PhysicalMin : PhysicalMax;
            double dx = max.X - min.X, dy = max.Y - min.Y;
            double len2 = dx * dx + dy * dy;
            double t = len2 > 0 ? ((p.X - min.X) * dx + (p.Y - min.Y) * dy) / len2 : 0;
            if (clip)
            {
                t = Math.Max(0, Math.Min(1, t));
            }
            return Axis.WorldMin + t * (Axis.WorldMax - Axis.WorldMin);
        }
    }

    public abstract class Axis
    {
        protected Axis(double worldMin, double worldMax)
        {
            WorldMin = worldMin;
            WorldMax = worldMax;
            AxisPen = Pens.Black;
            LabelFont = new Font("Arial", 10);
            LabelColor = Color.Black;
            TickTextFont = new Font("Arial", 8);
            TickTextColor = Color.Black;
            Label = string.Empty;
        }

        public double WorldMin { get; set; }
        public double WorldMax { get; set; }
        public bool Hidden { get; set; }
        public bool Reversed { get; set; }
        public string Label { get; set; }
        public bool TickTextNextToAxis { get; set; }
        public bool HideTickText { get; set; }
        public Pen AxisPen { get; set; }
        public Font LabelFont { get; set; }
        public Color LabelColor { get; set; }
        public Font TickTextFont { get; set; }
        public Color TickTextColor { get; set; }

        internal PointF WorldToPhysical(double w, Point physicalMin, Point physicalMax)
        {
            Point min = Reversed ? physicalMax : physicalMin;
            Point max = Reversed ? physicalMin : physicalMax;
            double span = WorldMax - WorldMin;
            double t = span != 0 ? (w - WorldMin) / span : 0;
            return new PointF((float)(min.X + t * (max.X - min.X)), (float)(min.Y + t * (max.Y - min.Y)));
        }

        /// <summary>
        /// Draws the axis line, ticks at 1, 2 or 5 times a power of ten, the tick values and the
        /// label. Ticks and text stand on the upper (or left) side of the line.
        /// </summary>
        public void Draw(Graphics g, Point physicalMin, Point physicalMax, out Rectangle boundingBox)
        {
            boundingBox = Rectangle.FromLTRB(Math.Min(physicalMin.X, physicalMax.X), Math.Min(physicalMin.Y, physicalMax.Y),
                Math.Max(physicalMin.X, physicalMax.X), Math.Max(physicalMin.Y, physicalMax.Y));
            if (Hidden)
            {
                return;
            }
            g.DrawLine(AxisPen, physicalMin, physicalMax);

            double dx = physicalMax.X - physicalMin.X, dy = physicalMax.Y - physicalMin.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length < 1)
            {
                return;
            }
            // Unit normal pointing up for a horizontal axis and left for a vertical one.
            float nx = (float)(dy / length), ny = (float)(-dx / length);
            if (ny > 0 || (ny == 0 && nx > 0))
            {
                nx = -nx;
                ny = -ny;
            }
            const float tickSize = 4;
            // Only large ticks are drawn in this stub; NPlot's LinearAxis also draws small ticks
            // between them.
            double step = TickStep(Math.Abs(WorldMax - WorldMin));
            using (Brush tickBrush = new SolidBrush(TickTextColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                double lo = Math.Min(WorldMin, WorldMax), hi = Math.Max(WorldMin, WorldMax);
                for (double v = Math.Ceiling(lo / step) * step; v <= hi + step * 1e-9; v += step)
                {
                    PointF p = WorldToPhysical(v, physicalMin, physicalMax);
                    PointF end = new PointF(p.X + nx * tickSize, p.Y + ny * tickSize);
                    g.DrawLine(AxisPen, p, end);
                    Include(ref boundingBox, end);
                    if (!HideTickText)
                    {
                        string text = Math.Round(v, 10).ToString();
                        SizeF size = g.MeasureString(text, TickTextFont);
                        PointF c = new PointF(end.X + nx * size.Width / 2, end.Y + ny * size.Height / 2);
                        g.DrawString(text, TickTextFont, tickBrush, c, sf);
                        Include(ref boundingBox, new PointF(c.X + nx * size.Width / 2, c.Y + ny * size.Height / 2));
                    }
                }
                if (!string.IsNullOrEmpty(Label))
                {
                    float offset = tickSize + (HideTickText ? 0 : TickTextFont.GetHeight(g)) + LabelFont.GetHeight(g) / 2;
                    PointF c = new PointF((physicalMin.X + physicalMax.X) / 2f + nx * offset, (physicalMin.Y + physicalMax.Y) / 2f + ny * offset);
                    using (Brush labelBrush = new SolidBrush(LabelColor))
                    {
                        g.DrawString(Label, LabelFont, labelBrush, c, sf);
                    }
                    SizeF size = g.MeasureString(Label, LabelFont);
                    Include(ref boundingBox, new PointF(c.X - size.Width / 2, c.Y - size.Height / 2));
                    Include(ref boundingBox, new PointF(c.X + size.Width / 2, c.Y + size.Height / 2));
                }
            }
        }

        private static double TickStep(double span)
        {
            if (span <= 0)
            {
                return 1;
            }
            double rough = span / 5;
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double m = rough / power;
            return (m < 1.5 ? 1 : m < 3.5 ? 2 : m < 7.5 ? 5 : 10) * power;
        }

        private static void Include(ref Rectangle box, PointF p)
        {
            box = Rectangle.FromLTRB(Math.Min(box.Left, (int)Math.Floor(p.X)), Math.Min(box.Top, (int)Math.Floor(p.Y)),
                Math.Max(box.Right, (int)Math.Ceiling(p.X)), Math.Max(box.Bottom, (int)Math.Ceiling(p.Y)));
        }
    }

    public class LinearAxis : Axis
    {
        public LinearAxis(double worldMin, double worldMax) : base(worldMin, worldMax)
        {
        }
    }

    public class RectangleBrushes
    {
        public class Solid
        {
            private readonly Color color;

            public Solid(Color c)
            {
                color = c;
            }

            public Brush Get(Rectangle r)
            {
                return new SolidBrush(color);
            }
        }

        /// <summary>Base of the two-colour brushes.</summary>
        public abstract class TwoColors
        {
            protected readonly Color c1, c2;

            protected TwoColors(Color c1, Color c2)
            {
                this.c1 = c1;
                this.c2 = c2;
            }
        }

        public class Horizontal : TwoColors
        {
            public Horizontal(Color c1, Color c2) : base(c1, c2) { }

            public Brush Get(Rectangle r)
            {
                return new LinearGradientBrush(NonEmpty(r), c1, c2, LinearGradientMode.Horizontal);
            }
        }

        public class Vertical : TwoColors
        {
            public Vertical(Color c1, Color c2) : base(c1, c2) { }

            public Brush Get(Rectangle r)
            {
                return new LinearGradientBrush(NonEmpty(r), c1, c2, LinearGradientMode.Vertical);
            }
        }

        /// <summary>c1 at both edges, c2 at the centre.</summary>
        public class HorizontalCenterFade : TwoColors
        {
            public HorizontalCenterFade(Color c1, Color c2) : base(c1, c2) { }

            public Brush Get(Rectangle r)
            {
                return CenterFade(r, c1, c2, LinearGradientMode.Horizontal);
            }
        }

        /// <summary>c1 at both edges, c2 at the centre.</summary>
        public class VerticalCenterFade : TwoColors
        {
            public VerticalCenterFade(Color c1, Color c2) : base(c1, c2) { }

            public Brush Get(Rectangle r)
            {
                return CenterFade(r, c1, c2, LinearGradientMode.Vertical);
            }
        }

        private static Rectangle NonEmpty(Rectangle r)
        {
            return new Rectangle(r.X, r.Y, Math.Max(1, r.Width), Math.Max(1, r.Height));
        }

        private static Brush CenterFade(Rectangle r, Color c1, Color c2, LinearGradientMode mode)
        {
            LinearGradientBrush b = new LinearGradientBrush(NonEmpty(r), c1, c2, mode);
            b.SetBlendTriangularShape(0.5f);
            return b;
        }
    }
}
