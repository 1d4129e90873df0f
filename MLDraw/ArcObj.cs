/*
 * Draws one ring slice between two angles inside a rectangle held by the DrawBase base class, and
 * handles hit tests and selection drawing for it. The constructor turns the given angles into GDI+
 * arc angles. InitData copies the canvas corners into m_Start and m_End; SetCanvsBound and
 * ResizeControl resync them the same way, while SetBound overwrites only m_Start and m_End. Draw
 * and DrawSelected build the same ring path from those corners. Near tests a point against the
 * ring's radii and angle range. The optional value label sits midway across the ring and is scaled
 * by m_ScaleSize, which ResizeControl updates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MLDraw
{
    internal class ArcObj: DrawBase
    {
        //--------------------------
        private float m_TextSizeW;
        /// <summary>
        /// 刻度文本宽;
        /// </summary>
        public float TextSizeW
        {
            // Multiplier on the ring thickness: Draw makes the label box this many thicknesses
            // wide, e.g. thickness 40 × 4 = 160 pixels.
            get { return m_TextSizeW; }
            set { m_TextSizeW = value; }            
        }
        private float m_TextSizeH;
        /// <summary>
        /// 刻度文本高;
        /// </summary>
        public float TextSizeH
        {
            // Multiplier on the ring thickness for the label box height, used the same way as
            // TextSizeW.
            get { return m_TextSizeH; }
            set {  m_TextSizeH =value; }
            
        }
        //----------------------
        private Point m_Start;
        /// <summary>
        /// Draw uses Start as the top-left of the outer ellipse and the absolute differences to End
        /// as its width and height.
        /// </summary>
        public Point  Start
        {
            get { return m_Start; }
            set { m_Start = value; }
        }
        private Point  m_End;
        public Point End
        {
            get { return m_End; }
            set { m_End = value; }
        }
        private float m_SAngle;
        /// <summary>
        /// Start angle in GDI+ degrees, already offset by the constructor; Draw sweeps from SAngle
        /// to EAngle, so an EAngle below SAngle gives a negative sweep, which GDI+ draws
        /// counter-clockwise.
        /// </summary>
        public float SAngle
        {
            get { return m_SAngle; }
            set { m_SAngle = value; }        
        }
        private float m_EAngle;
        public float EAngle
        {
            get { return m_EAngle; }
            set { m_EAngle = value; }            
        }
        public ArcObj(float sAngle,float eAngle,
            Color foreColor,
            string text, string topText)
        {            
            // The DefaultArcObj statics are read here, so changing them affects only objects built
            // afterwards.
            m_TextSizeW =DefaultArcObj.TextSizeW;
            m_TextSizeH =DefaultArcObj.TextSizeH;
            m_IsDrowText =DefaultArcObj.IsDrowText;
            m_TextLength = DefaultArcObj.TextLength;

            m_SAngle = sAngle;
            m_EAngle = eAngle;
            // With m_IsCW the offset m_StartAngle is added; otherwise the angle is measured back
            // from it and negated. Example: sAngle 30 and m_StartAngle 90 give 120 in the first
            // case and -(30 - 90) = 60 in the second.
            if (m_IsCW)
            {
                m_SAngle =m_SAngle + m_StartAngle;
                m_EAngle =m_EAngle + m_StartAngle;
            }
            else
            {
                m_SAngle = -(m_SAngle-m_StartAngle);
                m_EAngle = -(m_EAngle - m_StartAngle);
            }
            
            m_ForeFill = new Fill(foreColor);
            m_Text = text;
            m_TopText = topText;
            // Runs last, copying whichever canvas corners the base holds at this point.
            InitData();
        }
        private void InitData()
        {
            // Makes the drawn rectangle equal to the canvas rectangle; SetBound can later move it
            // away, while the label position in Draw still reads the canvas corners.
            m_Start = m_StartPointCanvs;
            m_End = m_EndPointCanvs;
        }
        public override Rectangle GetBound()
        {
            // Orders the corners per axis so the result never has negative size, e.g. Start
            // (50,80) and End (10,20) give left 10, top 20, right 50, bottom 80.
            int left = m_Start.X < m_End.X ? m_Start.X : m_End.X;
            int top = m_Start.Y < m_End.Y ? m_Start.Y : m_End.Y;
            int right = m_Start.X < m_End.X ? m_End.X : m_Start.X;
            int bottom = m_Start.Y < m_End.Y ? m_End.Y : m_Start.Y;
            return Rectangle.FromLTRB(left, top, right, bottom);
        }
        public override void Draw(Graphics g)
        {
            float x=m_Start.X;
            float y=m_Start.Y;
            float wide = Math.Abs(m_Start.X - m_End.X);
            float high=Math.Abs(m_Start.Y-m_End.Y);
            float innerX;
            float innerY;
            float innerWide;
            float innerHigh;
            // m_RingSize is a percentage of the outer size, and the inner ellipse is centred in
            // the outer one: width 200 with ring 60 gives inner width 120, offset 40 from the
            // left.
            innerWide = (float)wide *m_RingSize /100;//设置内环的宽高
            innerHigh = (float)high *m_RingSize /100;
            innerX = (float)(m_Start.X + (wide - innerWide) / 2f); //设置内环的坐标位置
            innerY = (float)(m_Start.Y + (high - innerHigh) / 2f);
            GraphicsPath objPath = new GraphicsPath();  //设置绘图文件的路径
            objPath.ClearMarkers();

            objPath.AddArc(x, y, wide, high,m_SAngle  , m_EAngle-m_SAngle);
            // Reversing the outer arc makes it run from the end angle back to the start angle, so
            // the inner arc added next starts beside it and CloseFigure joins the ends with
            // straight radial edges; without it the joining lines would cross the ring.
            objPath.Reverse();
            objPath.AddArc(innerX, innerY, innerWide, innerHigh, m_SAngle , m_EAngle-m_SAngle );
            objPath.CloseFigure();

            //填充文件的路径
            if (m_IsBackColor)
            {
                // The background fills the whole bounding rectangle, not just the ring; the ring
                // fill, border and label then paint over it in that order.
                using (Brush brush = m_BackFill.MakeBrush(m_Start, m_End))
                {
                    g.FillRectangle(brush, GetBound());
                }
            }

            if (m_IsForeColor)
            {

                using (Brush backBrush = m_ForeFill.MakeBrush(m_Start, m_End))
                {
                    g.FillPath(backBrush, objPath);
                }
            }
            //--------------------
            //绘制文件的路径
            if (m_IsBorder)
            {
                using (Pen pen = m_Border.GetPen())
                {
                    g.DrawPath(pen, objPath);
                }
            }
            //----------------
            if (m_IsDrowText)
            {
                // The label centre lies on the circle halfway between the inner and outer radius
                // at the mean angle. GDI+ angles grow clockwise with y pointing down, so cos and
                // sin point the same way as the arc. Example: canvas width 200 and ring 60 give R
                // 100, Ri 60, a centre 80 from the middle and a thickness of 40.
                double angle = (double)((m_SAngle + m_EAngle) / 2f) *3.141592653589793 / 180.0;
                // The radius comes from the canvas width alone and is halved in integer arithmetic
                // before becoming a double, so an odd width loses half a pixel; the centre below
                // is truncated the same way.
                double R = Math.Abs(m_EndPointCanvs.X - m_StartPointCanvs.X) / 2;
                double Ri = R * m_RingSize / 100;
                double middleAngle = (R + Ri) / 2;
                double myR = R - Ri;
                double x0 = (m_StartPointCanvs.X + m_EndPointCanvs.X) / 2;
                double y0 = (m_StartPointCanvs.Y + m_EndPointCanvs.Y) / 2;
                int xx = (int)(x0 + Math.Cos(angle) * middleAngle);
                int yy = (int)(y0 + Math.Sin(angle) * middleAngle);

                // The label box grows with the ring thickness: thickness 40 and the default
                // factors 4 and 3 give a 160 × 120 box centred on the point above.
                double width = (myR) * m_TextSizeW;
                double height = (myR) * m_TextSizeH;

                int X = (int)(xx - width / 2);
                int Y = (int)(yy - height / 2);

                Rectangle RRect = new Rectangle(X, Y,(int) width,(int) height);

                m_FontBase.Drow(g, RRect,
                    Convert.ToDouble(m_Text).ToString("F" + m_TextLength.ToString()),
                    m_ScaleSize, 0f);
            }
        }
        /// <summary>
        /// Hit-tests the ring with m_HalfGrab of slack on both radii. Each radius averages width
        /// and height with integer division by 4, so a 200 × 200 rectangle with ring 60 accepts
        /// distances from 60 - m_HalfGrab to 100 + m_HalfGrab from the centre.
        /// </summary>
        public override bool Near(int x, int y)
        {
            float xx = (m_Start.X + m_End.X) / 2f;
            float yy = (m_Start.Y + m_End.Y) / 2f;
            float R = (float)Math.Sqrt((x - xx) * (x - xx) + (y - yy) * (y - yy));
            float OutWide = (Math.Abs(m_Start.X - m_End.X) + Math.Abs(m_Start.Y - m_End.Y)) / 4 + m_HalfGrab;
            float InWide = (Math.Abs(m_Start.X - m_End.X) + Math.Abs(m_Start.Y - m_End.Y)) / 4*m_RingSize/100- m_HalfGrab;

            if (R <= OutWide && R >= InWide)
            {
                // Asin of |dy|/R gives 0 to 90 degrees, and the branches below map it onto 0 to
                // 360 measured clockwise on screen, e.g. 30 degrees below-left of the centre
                // becomes 150. At the exact centre R is 0 and sinRate is NaN, so the range test
                // fails and the method returns false.
                double sinRate = (double)Math.Abs(y - yy) / R;
                float angle =(float)( Math.Asin(sinRate) * 180 / Math.PI);
                if (sinRate >= 0 && sinRate <= 1)
                {
                    if (x >= xx && y >= yy)
                    {
                    }
                    else if (x < xx && y >= yy)
                    {
                        angle = 180 - angle;
                    }
                    else if (x < xx && y < yy)
                    {
                        angle = 180 + angle;
                    }
                    else if (x >= xx && y < yy)
                    {
                        angle = 360 - angle;
                    }
                    // There is no wrap at 360.
                    if (angle >= Math.Min(m_SAngle, m_EAngle) && angle <= Math.Max(m_SAngle, m_EAngle))
                        return true;                    
                }
            }
            return false;
        }        
        public override void SetBound(Rectangle bound)
        {
            // Moves only the drawn rectangle. The canvas corners stay as they are, so the next
            // SetCanvsBound or ResizeControl replaces this bound through InitData.
            m_Start = new Point(bound.X, bound.Y);
            m_End = new Point(bound.Right, bound.Bottom);
        }
        public override void DrawSelected(Graphics g)
        {
            // Redraws the ring path with each ellipse moved and resized by one pixel, then puts a
            // round handle at both ends of each arc.
            if (m_IsSelected)
            {
                using (Pen pen = this.BorderSelected.GetPen())
                {
                    float x = m_Start.X;
                    float y = m_Start.Y;
                    float wide = Math.Abs(m_Start.X - m_End.X);
                    float high = Math.Abs(m_Start.Y - m_End.Y);
                    float innerX;
                    float innerY;
                    float innerWide;
                    float innerHigh;
                    innerWide = (float)wide * m_RingSize / 100;//设置内环的宽高
                    innerHigh = (float)high * m_RingSize / 100;
                    innerX = (float)(m_Start.X + (wide - innerWide) / 2f); //设置内环的坐标位置
                    innerY = (float)(m_Start.Y + (high - innerHigh) / 2f);
                    GraphicsPath objPath = new GraphicsPath();  //设置绘图文件的路径
                    objPath.ClearMarkers();

                    objPath.AddArc(x - 1, y - 1, wide + 1, high + 1, m_SAngle, m_EAngle - m_SAngle);
                    objPath.Reverse();
                    objPath.AddArc(innerX + 1, innerY + 1, innerWide - 1, innerHigh - 1, m_SAngle, m_EAngle - m_SAngle);
                    objPath.CloseFigure();
                    g.DrawPath(pen, objPath);

                    GraphicsPath arc1 = new GraphicsPath();
                    arc1.AddArc(x - 1, y - 1, wide + 1, high + 1, m_SAngle, m_EAngle - m_SAngle);
                    // PathPoints[0] and GetLastPoint are the arc's first and last points, i.e. its
                    // positions at the start and end angle.
                    Point p1 = new Point((int)arc1.PathPoints[0].X, (int)arc1.PathPoints[0].Y);
                    Point p2 = new Point((int)arc1.GetLastPoint().X, (int)arc1.GetLastPoint().Y);

                    Rectangle recStart = new Rectangle(p1.X, p1.Y, 1, 1);
                    // A 1 × 1 rectangle inflated by m_HalfGrab on each side, so m_HalfGrab 3 gives
                    // a 7 × 7 handle centred on the point.
                    recStart.Inflate(m_HalfGrab, m_HalfGrab);
                    Rectangle recEnd = new Rectangle(p2.X, p2.Y, 1, 1);
                    recEnd.Inflate(m_HalfGrab, m_HalfGrab);

                    GraphicsPath arc2 = new GraphicsPath();
                    arc2.AddArc(innerX + 1, innerY + 1, innerWide - 1, innerHigh - 1, m_SAngle, m_EAngle - m_SAngle);
                    Point p3 = new Point((int)arc2.PathPoints[0].X, (int)arc2.PathPoints[0].Y);
                    Point p4 = new Point((int)arc2.GetLastPoint().X, (int)arc2.GetLastPoint().Y);

                    Rectangle inrecStart = new Rectangle(p3.X, p3.Y, 1, 1);
                    inrecStart.Inflate(m_HalfGrab, m_HalfGrab);
                    Rectangle inrecEnd = new Rectangle(p4.X, p4.Y, 1, 1);
                    inrecEnd.Inflate(m_HalfGrab, m_HalfGrab);

                    FillSelectedPoint fill = new FillSelectedPoint();
                    g.FillEllipse(fill.MakeBrush(recStart), recStart);
                    g.DrawEllipse(pen, recStart);
                    g.FillEllipse(fill.MakeBrush(recEnd), recEnd);
                    g.DrawEllipse(pen, recEnd);

                    g.FillEllipse(fill.MakeBrush(inrecStart), inrecStart);
                    g.DrawEllipse(pen, inrecStart);
                    g.FillEllipse(fill.MakeBrush(inrecEnd), inrecEnd);
                    g.DrawEllipse(pen, inrecEnd);
                }
            }
        }

        public override void ResizeControl(int w, int h)
        {
            // The object is deselected, the base resizes the canvas, and InitData copies the new
            // corners into Start and End.
            m_IsSelected = false;

            float xx=m_EndPointCanvs.X - m_StartPointCanvs.X;
            Resize(w, h);
            InitData();
            float xx1 = m_EndPointCanvs.X - m_StartPointCanvs.X;
            // The ratio of new to old canvas width becomes the label scale, e.g. 200 to 300 pixels
            // gives 1.5; a zero width on either side keeps the previous scale.
            if (xx != 0 && xx1 != 0)
            {
                m_ScaleSize = xx1 / xx;
            }
        }

        public override void SetCanvsBound(Rectangle bound)
        {
            // Replaces the canvas corners and, through InitData, the drawn rectangle as well,
            // discarding any earlier SetBound.
            m_StartPointCanvs = new Point(bound.X, bound.Y);
            m_EndPointCanvs = new Point(bound.Right, bound.Bottom);

            InitData();
        }

        //-------------------------------------------------
        public struct DefaultArcObj
        {
            /// <summary>
            /// Mutable statics that each new ArcObj copies in its constructor; objects already
            /// built keep their own values.
            /// </summary>
            public static bool IsDrowText =false;

            public static float TextSizeW = 4f;
            public static float TextSizeH = 3f;

            public static int TextLength = 0;
        }
    }
}
