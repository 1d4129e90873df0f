/*
 * Holds the shared drawing state for a ring-shaped plot element and lays out its square canvas
 * inside a control of a given size. The constructor copies the mutable static defaults into
 * per-instance fields, clamps the size fractions, and derives the canvas corners and one margin
 * fraction from them. Concrete subclasses then draw, hit-test and resize through the abstract
 * members, using these fields. The static defaults are read only during construction, so changing
 * them affects instances created afterwards and leaves existing ones as they are.
 */
using System.Drawing;

namespace GAQTLPlot.PlotRing
{
    public abstract class DrawBase
    {
        /// <summary>
        /// Static, mutable defaults shared by every instance. SizeW and SizeH are fractions of
        /// Width and Heigth, and SizeLeftW and SizeTopH are margin fractions; the constructor may
        /// overwrite SizeW and SizeH when it clamps them.
        /// </summary>
        public struct Default
        {
            static public int HalfGrab = 5;
            static public float SizeW = 0.8f;
            static public float SizeH = 0.8f;
            static public float SizeLeftW = 0.1f;
            static public float SizeTopH = 0.1f;
            static public int Width = 600;
            static public int Heigth = 600;
            static public bool IsBackColor = false;
            static public Color BackColor = Color.Empty;
            static public bool IsForeColor = true;
            static public Color ForeColor = Color.Black;
            static public bool IsBorder = true;
            static public Color BorderColor = Color.Black;
            static public float BorderWidth = 1f;
        }
        /// <summary>
        /// Arc defaults that the constructor copies into m_StartAngle, m_RingSize and m_IsCW.
        /// </summary>
        public struct DefaultArc
        {
            static public float StartAngle = 0f;
            static public float RingSize = 90f;
            static public bool IsCW = true;
        }
        /// <summary>
        /// Text defaults copied by the constructor; both strings start empty and IsDrowText starts
        /// false.
        /// </summary>
        public struct DefaultData
        {
            static public bool IsDrowText = false;
            static public string Text = string.Empty;
            static public string TopText = string.Empty;
        }

        protected int m_HalfGrab;

        protected float m_StartAngle;
        protected float m_RingSize;
        protected bool m_IsCW;

        protected float m_sizeW;
        protected float m_sizeH;
        protected float m_sizeLeftW;
        protected float m_sizeTopH;
        protected int m_Width;
        protected int m_Heigth;

        /// <summary>
        /// Top-left and bottom-right corners of the square canvas in pixels, computed by the
        /// constructor; the size and margin property setters do not recompute them.
        /// </summary>
        protected Point m_StartPointCanvs;
        protected Point m_EndPointCanvs;

        protected bool m_IsBackColor;
        protected Fill m_BackFill;
        protected bool m_IsForeColor;
        protected Fill m_ForeFill;
        protected bool m_IsBorder;
        protected Border m_Border;

        protected bool m_IsSelected;
        protected BorderSelected m_BorderSelected;

        protected bool m_IsDrowText;
        protected FontBase m_FontBase;
        protected string m_TextLength;
        protected string m_Text;
        protected string m_TopText;

        protected float m_ScaleSize = 1;

        public DrawBase()
        {
            m_HalfGrab = Default.HalfGrab;


            m_StartAngle = DefaultArc.StartAngle;
            m_RingSize = DefaultArc.RingSize;
            m_IsCW = DefaultArc.IsCW;

            // Clamps the shared SizeW and SizeH defaults into the range 0.05 to 1 before copying
            // them. The clamped value is written back to the static field, so later instances see
            // it too. SizeLeftW and SizeTopH are not clamped.
            if (Default.SizeW < 0.05f)
            {
                Default.SizeW = 0.05f;
            }
            else if (Default.SizeW > 1)
            {
                Default.SizeW = 1;
            }
            if (Default.SizeH < 0.05f)
            {
                Default.SizeH = 0.05f;
            }
            else if (Default.SizeH > 1)
            {
                Default.SizeH = 1;
            }

            m_sizeW = Default.SizeW;
            m_sizeH = Default.SizeH;
            m_sizeLeftW = Default.SizeLeftW;
            m_sizeTopH = Default.SizeTopH;
            m_Width = Default.Width;
            m_Heigth = Default.Heigth;

            // The canvas is a square whose side is the smaller of SizeW*Width and SizeH*Heigth,
            // centered along the axis that has room to spare; odd sizes lose a pixel to integer
            // halving.
            int size = 0;

            // When the area is wider than it is tall, the height fraction sets the side, the
            // square is centered horizontally and SizeLeftW is replaced by the resulting left
            // margin fraction. Example: Width 800, Heigth 600 and both fractions 0.8 give 640 >
            // 480, so the side is 480, left is 400 - 240 = 160 and top is 60. The canvas spans
            // (160,60) to (640,540) and SizeLeftW becomes 0.2.
            if (m_sizeW * m_Width > m_sizeH * m_Heigth)
            {
                size = (int)(m_sizeH * m_Heigth);
                int sizeLeft = m_Width / 2 - size / 2;
                int sizeTop = (int)(m_Heigth * m_sizeTopH);
                m_StartPointCanvs = new Point(sizeLeft, sizeTop);
                m_EndPointCanvs = new Point(sizeLeft + size, sizeTop + size);
                // The cast to float avoids integer division, which would truncate the fraction to
                // 0.
                m_sizeLeftW = m_StartPointCanvs.X / (float)m_Width;
            }
            else
            {
                // Otherwise, including a tie, the width fraction sets the side, the square is
                // centered vertically and SizeTopH is replaced by the top margin fraction. With
                // the 600 by 600 defaults, 480 is not greater than 480, so the side is 480, left
                // is 60 and top is 300 - 240 = 60. That gives (60,60) to (540,540) and SizeTopH
                // 0.1.
                size = (int)(m_sizeW * m_Width);
                int sizeLeft = (int)(m_Width * m_sizeLeftW);
                int sizeTop = m_Heigth / 2 - size / 2;
                m_StartPointCanvs = new Point(sizeLeft, sizeTop);
                m_EndPointCanvs = new Point(sizeLeft + size, sizeTop + size);
                m_sizeTopH = m_StartPointCanvs.Y / (float)m_Heigth;
            }

            // Each visual part pairs an on/off flag with its style object. The style objects are
            // created here, so they exist even while their flag is off.
            m_IsBackColor = Default.IsBackColor;
            if (m_BackFill == null)
            {
                m_BackFill = new Fill(Default.BackColor);
            }

            m_IsForeColor = Default.IsForeColor;
            if (m_ForeFill == null)
            {
                m_ForeFill = new Fill(Default.ForeColor);
            }

            m_IsBorder = Default.IsBorder;
            if (m_Border == null)
            {
                m_Border = new Border(Default.BorderColor, Default.BorderWidth);
            }

            m_IsSelected = false;
            if (m_BorderSelected == null)
            {
                m_BorderSelected = new BorderSelected();
            }

            m_IsDrowText = DefaultData.IsDrowText;
            m_FontBase = new FontBase();
            m_Text = DefaultData.Text;
            m_TopText = DefaultData.TopText;

            m_TextLength = string.Empty;
        }

        /// <summary>
        /// Subclasses supply bounds, painting, selection painting and hit testing, built from the
        /// canvas and style fields set up here.
        /// </summary>
        public abstract Rectangle GetBound();
        public abstract void Draw(Graphics g);
        public abstract bool Near(int x, int y);
        public abstract void DrawSelected(Graphics g);

        public abstract void SetBound(Rectangle bound);
        public int HalfGrab
        {
            get
            {
                return m_HalfGrab;
            }
            set
            {
                m_HalfGrab = value;
            }
        }

        public float StartAngle
        {
            get
            {
                return m_StartAngle;
            }
            set
            {
                m_StartAngle = value;
            }
        }
        public float RingSize
        {
            get
            {
                return m_RingSize;
            }
            set
            {
                m_RingSize = value;
            }
        }
        public bool IsCW
        {
            get
            {
                return m_IsCW;
            }
            set
            {
                m_IsCW = value;
            }
        }



        /// <summary>
        /// Plain accessors with no validation. Changing a size, margin or dimension through them
        /// does not move the canvas corners.
        /// </summary>
        public float SizeW
        {
            get
            {
                return m_sizeW;
            }
            set
            {
                m_sizeW = value;
            }
        }
        public float SizeH
        {
            get
            {
                return m_sizeH;
            }
            set
            {
                m_sizeH = value;
            }
        }
        public float SizeLeftW
        {
            get
            {
                return m_sizeLeftW;
            }
            set
            {
                m_sizeLeftW = value;
            }
        }
        protected float SizeTopH
        {
            get
            {
                return m_sizeTopH;
            }
            set
            {
                m_sizeTopH = value;
            }
        }
        public int Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }
        public int Heigth
        {
            get
            {
                return m_Heigth;
            }
            set
            {
                m_Heigth = value;
            }
        }
        /// <summary>
        /// Setting the start point leaves the end point unchanged. EndPointCanvs has no setter, so
        /// only this class or its subclasses can change the end, through the field.
        /// </summary>
        public Point StartPointCanvs
        {
            get
            {
                return m_StartPointCanvs;
            }
            set
            {
                m_StartPointCanvs = value;
            }
        }
        public Point EndPointCanvs
        {
            get
            {
                return m_EndPointCanvs;
            }
        }
        public bool IsBackColor
        {
            get
            {
                return m_IsBackColor;
            }
            set
            {
                m_IsBackColor = value;
            }
        }
        public Fill BackFill
        {
            get
            {
                return m_BackFill;
            }
            set
            {
                m_BackFill = value;
            }
        }
        public bool IsForeColor
        {
            get
            {
                return m_IsForeColor;
            }
            set
            {
                m_IsForeColor = value;
            }
        }
        public Fill ForeColor
        {
            get
            {
                return m_ForeFill;
            }
            set
            {
                m_ForeFill = value;
            }
        }
        public bool IsBorder
        {
            get
            {
                return m_IsBorder;
            }
            set
            {
                m_IsBorder = value;
            }
        }
        public Border Border
        {
            get
            {
                return m_Border;
            }
            set
            {
                m_Border = value;
            }
        }
        public bool IsSelected
        {
            get
            {
                return m_IsSelected;
            }
            set
            {
                m_IsSelected = value;
            }
        }
        public BorderSelected BorderSelected
        {
            get
            {
                return m_BorderSelected;
            }
            set
            {
                m_BorderSelected = value;
            }
        }
        public bool IsDrowText
        {
            get
            {
                return m_IsDrowText;
            }
            set
            {
                m_IsDrowText = value;
            }
        }
        public FontBase FontBase
        {
            get
            {
                return m_FontBase;
            }
            set
            {
                m_FontBase = value;
            }
        }
        public string TextLength
        {
            get
            {
                return m_TextLength;
            }
            set
            {
                m_TextLength = value;
            }
        }
        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }
        public string TopText
        {
            get
            {
                return m_TopText;
            }
            set
            {
                m_TopText = value;
            }
        }



        /// <summary>
        /// Abstract hooks for a new control size and for moving the chart between two points. The
        /// base layout logic lives only in the constructor and cannot be called from here.
        /// </summary>
        public abstract void ResizeControl(int w, int h);
        public abstract void MoveChart(Point start, Point end);
    }
}
