using System.Drawing;

namespace MLDraw
{
    /// <summary>
    /// Solid fill of a shape or of text. Color.Empty gives a transparent brush.
    /// </summary>
    public class Fill
    {
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }

        internal Color m_color;

        public Fill() : this(Color.Empty) { }

        public Fill(Color color)
        {
            m_color = color;
        }

        /// <summary>
        /// start and end are the bounding corners of the shape. The caller owns the brush.
        /// </summary>
        public Brush MakeBrush(Point start, Point end)
        {
            return new SolidBrush(m_color);
        }
    }

    /// <summary>
    /// Fill of the grab handles drawn around a selected shape.
    /// </summary>
    public class FillSelectedPoint : Fill
    {
        public FillSelectedPoint() : base(Color.White) { }

        public Brush MakeBrush(Rectangle r)
        {
            return MakeBrush(r.Location, new Point(r.Right, r.Bottom));
        }
    }
}
