/*
 * Places a mark on a ring-shaped dial and draws it with GDI+. The constructor turns a dial angle
 * into a screen angle and derives the colours, then calls InitData. InitData works out the mark's
 * box from the inherited canvas bounds and ring size and stores its two corners in m_Start and
 * m_End. GetBound, Draw, Near and DrawSelected all read those corners. SetCanvsBound and
 * ResizeControl change the canvas, so they rerun InitData.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MLDraw
{
    class MarkPointObj:DrawBase
    {
        private float m_PointSizeW;
        private float m_PointSizeH;
        private MarkPointType m_MarkPointType;

        public float PointSizeW
        {
            get { return m_PointSizeW; }
            set { m_PointSizeW = value; }
        }
        public float PointSizeH
        {
            get { return m_PointSizeH; }
            set { m_PointSizeH = value; }
        }
        public MarkPointType MarkPointType
        {
            get { return m_MarkPointType; }
            set { m_MarkPointType = value; }
        }

        private float m_PointAngle;   
        public float PointAngle{
            get{return m_PointAngle;}
            set
            {
                this.m_PointAngle = value;
            }
        }

       
       
        Point m_Start;
        Point m_End;
        public Point Start
        {
            get
            {
                return this.m_Start;
            }
            set
            {
                this.m_Start = value;
            }
        }
        public Point End
        {
            get
            {
                return this.m_End;
            }
            set
            {
                this.m_End = value;
            }
        }



        /// <summary>
        /// The angle is shifted by the inherited m_StartAngle, using the values those fields hold
        /// when this runs. With angle 30 and start angle 90, the clockwise case gives 120 and the
        /// other case gives -(30-90) = 60.
        /// </summary>
        public MarkPointObj(float pointAngle,Color foreColor,string text,string topText)
        {
            m_PointAngle = pointAngle;
             
            if (m_IsCW)
            {
                m_PointAngle += m_StartAngle;                
            }
            else
            {
                m_PointAngle = -(m_PointAngle - m_StartAngle);
            }

            m_PointSizeW = DefaultMarkPoint.PointSizeW;
            m_PointSizeH = DefaultMarkPoint.PointSizeH;

            m_MarkPointType = DefaultMarkPoint.MarkPType;

            m_IsDrowText = DefaultMarkPoint.IsDrowText;           
            m_TextLength = DefaultMarkPoint.TextLength;

            m_ForeFill = new Fill(DefaultMarkPoint.ForeColor );
         
            m_Border = new Border(DefaultMarkPoint.BorderColor, DefaultMarkPoint.BorderWidth);

            m_Text = text;
            m_TopText = topText;
            
            // Each channel is averaged with 255 to give a lighter fill than the border colour, so
            // R=0 becomes 127 and R=200 becomes 227; FromArgb with three arguments gives an opaque
            // colour.
            int redAdd = (foreColor.R + 255)/2;
            int greenAdd = (foreColor.G + 255) / 2;
            int blueAdd = (foreColor.B + 255) / 2;

            m_ForeFill = new Fill(Color.FromArgb(redAdd,greenAdd,blueAdd));
            m_Border = new Border(foreColor , DefaultMarkPoint.BorderWidth);

            InitData();

        }
        /// <summary>
        /// Only the X extent of the canvas sets the radius, so a canvas wider than it is tall still
        /// gives a circular ring. m_RingSize is read as a percentage of that radius for the inner
        /// edge of the ring. For X from 0 to 200 and RingSize 60: geW=100, inner edge 60, mark
        /// radius 80, ring width 40, so the box is 64 by 36.
        /// </summary>
        public void InitData()
        {
            double rad = m_PointAngle * Math.PI / 180.0;
            // Math.Abs on ints gives an int, so the halving truncates: a width of 201 gives 100.
            double geW = Math.Abs(m_EndPointCanvs.X - m_StartPointCanvs.X) / 2;

            double markGeneralP = geW * m_RingSize / 100.0;
            //标记所在线中心位置，

            double geWH = (geW + markGeneralP) / 2.0;

            double ringDisplayWidth = geW - markGeneralP;
            // This is also integer division before the widening to double.
            double	ovalCenterX = (m_StartPointCanvs.X+ m_EndPointCanvs.X)/2;
            double	ovalCenterY =  (m_StartPointCanvs.Y+ m_EndPointCanvs.Y)/2;

            // GDI+ Y grows downward, so a growing angle moves the mark clockwise on screen; 0
            // degrees is to the right of the centre.
            int centerX = (int)(ovalCenterX + System.Math.Cos(rad) * (geWH));//标记中心线.
            int centerY = (int)(ovalCenterY + System.Math.Sin(rad) * (geWH));//标记中心线.

           // PointSizeW and PointSizeH are multiples of the ring width, not pixels.
           double tw = ringDisplayWidth * m_PointSizeW ;
            double th = ringDisplayWidth * m_PointSizeH ;

            int xs = (int)(centerX - tw / 2.0);
            int ys = (int)(centerY - th / 2.0);

            int xe = (int)(centerX + tw / 2.0);
            int ye = (int)(centerY + th / 2.0);

            m_Start = new Point(xs, ys);
            m_End = new Point(xe, ye);



        }
        /// <summary>
        /// Orders the corners so that the rectangle is valid whichever way m_Start and m_End lie.
        /// </summary>
        public override Rectangle GetBound()
        {
            int sx = m_Start.X < m_End.X ? m_Start.X : m_End.X ;
            int sy = m_Start.Y < m_End.Y ? m_Start.Y : m_End.Y ;

            int ex = m_Start.X < m_End.X ? m_End.X : m_Start.X ;
            int ey = m_Start.Y < m_End.Y ? m_End.Y : m_Start.Y ;

            return Rectangle.FromLTRB(sx, sy, ex, ey);
        }
        /// <summary>
        /// Painting order is background, shape, border, then text, so each layer covers the one
        /// before it.
        /// </summary>
        public override void Draw(Graphics g)
        {
            if (m_IsBackColor)
            {
                using (Brush brush = m_BackFill.MakeBrush(m_Start, m_End))
                {
                    g.FillRectangle(brush, GetBound());
                }
            }
            if (m_IsForeColor)
            {
                using (Brush brush = m_ForeFill.MakeBrush(m_Start, m_End))
                {
                    // Only ellipse and rectangle draw a shape; any other value draws no fill here.
                    switch (m_MarkPointType)
                    {
                        case MarkPointType.ellipse:                               
                            g.FillEllipse(brush, GetBound());
                            break;
                        case MarkPointType.rectangle:
                            g.FillRectangle(brush, GetBound());
                            break;                                       
                    }
                }
            }
            if (m_IsBorder)
            {
                using (Pen pen = m_Border.GetPen())
                {
                    switch (m_MarkPointType)
                    {
                        case MarkPointType.ellipse:
                            g.DrawEllipse(pen, GetBound());
                            break;
                        case MarkPointType.rectangle:
                            g.DrawRectangle(pen, GetBound());
                            break;
                           
                    }
                }
            }
            if (m_IsDrowText)
            {
                // The text is inset by 2 pixels on each side.
                Rectangle textRect = GetBound();
                textRect.Inflate(-2, -2);
                m_FontBase.Drow(g, textRect, Convert.ToDouble(m_Text).ToString("F" + m_TextLength.ToString()), m_ScaleSize,0);
            }
           
        }   
        /// <summary>
        /// Hit testing uses the ellipse inscribed in the bound whatever the mark type, so the
        /// corners of a rectangle mark do not hit.
        /// </summary>
        public override bool Near(int x, int y)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(GetBound());
            if (path.IsVisible(new Point(x, y)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// These corners last only until the next InitData, which recomputes them from the angle.
        /// </summary>
        public override void SetBound(Rectangle bound)
        {
            m_Start = new Point(bound.X, bound.Y);
            m_End = new Point(bound.Right, bound.Bottom);
        }
        /// <summary>
        /// Draws a frame 1 pixel outside the bound and a round grab handle at each corner. Each
        /// handle is 2*m_HalfGrab+1 pixels square, so m_HalfGrab 3 gives 7 by 7.
        /// </summary>
        public override void DrawSelected(Graphics g)
        {
            if (m_IsSelected)
            {
                using (Pen pen = this.BorderSelected.GetPen())
                {
                    Rectangle m_Bound = GetBound();
                    m_Bound.Inflate(1, 1 );

                    g.DrawRectangle(pen, m_Bound);

                    Rectangle start = new Rectangle(m_Start.X, m_Start.Y, 1, 1);
                    start.Inflate(m_HalfGrab, m_HalfGrab);
                    Rectangle end = new Rectangle(m_End.X, m_End.Y, 1, 1);
                    end.Inflate(m_HalfGrab, m_HalfGrab);
                    Rectangle topRight = new Rectangle(m_End.X, m_Start.Y, 1, 1);
                    topRight.Inflate(m_HalfGrab, m_HalfGrab);
                    Rectangle bottomLeft = new Rectangle(m_Start.X, m_End.Y, 1, 1);
                    bottomLeft.Inflate(m_HalfGrab, m_HalfGrab);

                    FillSelectedPoint fsp = new FillSelectedPoint();

                    g.FillEllipse(fsp.MakeBrush(start), start);
                    g.DrawEllipse(pen, start);
                    g.FillEllipse(fsp.MakeBrush(end), end);
                    g.DrawEllipse(pen, end); 
                    g.FillEllipse(fsp.MakeBrush(topRight), topRight);
                    g.DrawEllipse(pen, topRight);
                    g.FillEllipse(fsp.MakeBrush(bottomLeft), bottomLeft);
                    g.DrawEllipse(pen, bottomLeft);
                }
            }
        }
        /// <summary>
        /// The old width must be read before Resize changes the canvas. The ratio becomes the text
        /// scale, so 200 to 300 gives 1.5. The zero check avoids dividing by zero and keeps the
        /// previous scale when either width is zero.
        /// </summary>
        public override void ResizeControl(int w, int h)
        {
            m_IsSelected = false;
            float wOld = m_EndPointCanvs.X - m_StartPointCanvs.X;
            Resize(w, h);
            InitData();
            float wNew = m_EndPointCanvs.X - m_StartPointCanvs.X;
            if (wOld != 0 && wNew != 0)
            {
                m_ScaleSize = wNew / wOld;
            }  
        }
        /// <summary>
        /// The canvas is stored as top-left and bottom-right corners, which is the form InitData
        /// expects.
        /// </summary>
        public override void SetCanvsBound(Rectangle bound)
        {
            this.m_StartPointCanvs = new Point(bound.X, bound.Y);
            this.m_EndPointCanvs = new Point(bound.Right, bound.Bottom);
            InitData();
        }



      /// <summary>
      /// These static fields are shared by all marks and can be changed at run time; a change
      /// affects marks built afterwards. A TextLength of 0 shows whole numbers.
      /// </summary>
      public struct DefaultMarkPoint
        {
          public static  float PointSizeW = 1.6f;
          public static  float PointSizeH = 0.9f;
          public static  MarkPointType MarkPType = MarkPointType.ellipse; 

          public static  bool IsDrowText = true;
          public static  float BorderWidth = 2.0f;
          public static  Color ForeColor = Color.FromArgb(255, 126, 126);
          public static  Color BorderColor = Color.FromArgb(255, 0, 0);
          public static  int TextLength = 0;
        }
    }
}
