/*
 * Draws an optional filled rectangle spanning two canvas corner points, and supports selection,
 * hit testing and resizing. Both SetBound and SetCanvsBound store the top-left and the exclusive
 * right/bottom corner, and GetBound rebuilds the same rectangle from them. The fill is painted
 * only when m_IsBackColor is set. When selected, a grey border and four corner handles are drawn.
 * ResizeControl records the change in width as m_ScaleSize.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MLDraw
{
    public class BackgroundObj : DrawBase
    {
        public struct DefaultBackgroundObj
        {
            static public bool IsBackColor = false;
            static public Color BackColor = Color.Empty;
        }

        /// <summary>
        /// New instances copy the static defaults at construction, so changing the defaults later
        /// only affects objects created afterwards.
        /// </summary>
        public BackgroundObj()
        {
            m_IsBackColor = DefaultBackgroundObj.IsBackColor;
            m_BackFill.Color = DefaultBackgroundObj.BackColor;
        }
        public override Rectangle GetBound()
        {
            // Width and height are the end corner minus the start corner; start (10,20) and end
            // (110,70) give a 100x50 rectangle.
            return new Rectangle(m_StartPointCanvs.X, m_StartPointCanvs.Y, m_EndPointCanvs.X - m_StartPointCanvs.X, m_EndPointCanvs.Y - m_StartPointCanvs.Y);
        }
        public override void Draw(Graphics g)
        {
            if (m_IsBackColor)
            {
                // The brush spans the two corners, so any gradient follows the rectangle, and it
                // is disposed after the single fill.
                using (Brush brush = m_BackFill.MakeBrush(m_StartPointCanvs, m_EndPointCanvs))
                {
                    g.FillRectangle(brush, GetBound());
                }

            }
        }
        public override bool Near(int x, int y)
        {
            GraphicsPath myGraphicsPath = new GraphicsPath();
            // The margin added to each side grows with the rectangle's width, so clicks slightly
            // outside the drawn area still hit.
            int Arc = (int)(((1 - DefaultArc.RingSize / 100) * (m_EndPointCanvs.X - m_StartPointCanvs.X)) * 0.3) + 1;
            Rectangle r = this.GetBound();
            r.Inflate(Arc, Arc);
            myGraphicsPath.AddRectangle(r);
            if (myGraphicsPath.IsVisible(new Point(x, y)))
            {
                return true;
            }
            return false;
        }
        public override void DrawSelected(Graphics g)
        {
            if (m_IsSelected)
            {
                using (Pen pen = BorderSelected.GetPen())
                {
                    Rectangle r = GetBound();
                    g.DrawRectangle(pen, r);
                    // Each handle starts as a 1x1 square on a corner pixel and is inflated by
                    // m_HalfGrab; a value of 3 gives a 7x7 circle centred on that pixel.
                    Rectangle TopLeft = new Rectangle(m_StartPointCanvs.X, m_StartPointCanvs.Y, 1, 1);
                    TopLeft.Inflate(m_HalfGrab, m_HalfGrab);
                    // The end corner is exclusive, so the last pixel inside the rectangle is at
                    // End - 1.
                    Rectangle BottomRight = new Rectangle(m_EndPointCanvs.X - 1, m_EndPointCanvs.Y - 1, 1, 1);
                    BottomRight.Inflate(m_HalfGrab, m_HalfGrab);

                    Rectangle TopRight = new Rectangle(m_EndPointCanvs.X - 1, m_StartPointCanvs.Y, 1, 1);
                    TopRight.Inflate(m_HalfGrab, m_HalfGrab);
                    Rectangle BottomLeft = new Rectangle(m_StartPointCanvs.X, m_EndPointCanvs.Y - 1, 1, 1);
                    BottomLeft.Inflate(m_HalfGrab, m_HalfGrab);

                    FillSelectedPoint FSP = new FillSelectedPoint();
                    g.FillEllipse(FSP.MakeBrush(TopLeft), TopLeft);
                    g.DrawEllipse(pen, TopLeft);
                    g.FillEllipse(FSP.MakeBrush(BottomRight), BottomRight);
                    g.DrawEllipse(pen, BottomRight);
                    g.FillEllipse(FSP.MakeBrush(TopRight), TopRight);
                    g.DrawEllipse(pen, TopRight);
                    g.FillEllipse(FSP.MakeBrush(BottomLeft), BottomLeft);
                    g.DrawEllipse(pen, BottomLeft);
                    

                }

            }
        }
        public override void SetBound(Rectangle bound)
        {
            m_StartPointCanvs = new Point(bound.X, bound.Y);
            // Right and Bottom are stored rather than width and height so GetBound recovers the
            // exact rectangle.
            m_EndPointCanvs = new Point(bound.Right, bound.Bottom);
        }
        public override void SetCanvsBound(Rectangle bound)
        {
            m_StartPointCanvs = new Point(bound.X, bound.Y);
            m_EndPointCanvs = new Point(bound.Right, bound.Bottom);
        }
        public override void ResizeControl(int w, int h)
        {
            m_IsSelected = false;
            float OriginalWidth = m_EndPointCanvs.X - m_StartPointCanvs.X;
            Resize(w, h);
            float NewWidth = m_EndPointCanvs.X - m_StartPointCanvs.X;
            // Skipping the ratio when either width is zero avoids division by zero; a width going
            // from 200 to 300 gives a scale of 1.5.
            if (OriginalWidth != 0f && NewWidth != 0f)
            {
                m_ScaleSize = NewWidth / OriginalWidth;
            }
        }
       
    }
}
