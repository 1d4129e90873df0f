/*
 * Holds the shared state of a shape that is drawn inside a square area of a host control, and the
 * defaults each new shape starts from. The constructor copies the static Default, DefaultArc and
 * DefaultData values into the instance fields. It clamps the shared size fractions first, then
 * calls InitData to work out the square's corners from the control size. Resize later rewrites the
 * control size and recomputes those corners. Derived shapes supply bounds, drawing, hit-testing
 * and resizing through the abstract members.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MLDraw
{
    public abstract class DrawBase
    {
        /// <summary>
        /// Size of the control point (grab handle) in pixels, taken from Default.HalfGrab when the
        /// shape is built.
        /// </summary>
        protected int m_HalfGrab;

        //-------------------------------------圆的参数--------------------------------//
        protected float m_StartAngle;   //起始角度
        protected float m_RingSize;     //扇形 扫过的角度
        protected bool m_IsCW;          //是否是顺时针

        //---------------------------------------------------------------------------//

        protected float m_sizeW;        //宽度百分比
        protected float m_sizeH;        //高度百分比
        protected float m_sizeLeftW;    //坐标控件左侧百分比
        protected float m_sizeTopH;     //坐标控件上侧百分比
        protected int m_Width;          //图形宽度
        protected int m_Heigth;         //图形高度
        /// <summary>
        /// Top-left corner of the square drawing area, in control pixels; InitData sets it together
        /// with m_EndPointCanvs.
        /// </summary>
        protected Point m_StartPointCanvs;
        /// <summary>
        /// Bottom-right corner of the square drawing area; only InitData writes it, since the
        /// public property has no setter.
        /// </summary>
        protected Point m_EndPointCanvs;

        //--------------------------------填充色和边框色 设置------------------------//
        protected bool m_IsBackColor;       // 是否出填充色
        protected Fill m_BackFill;     //填充色

        protected bool m_IsForeColor;       //是否出前景色
        protected Fill m_ForeFill;     //前景色 

        protected bool m_IsBorder;          //是否出边框
        protected Border m_Border;     //边框色

        //--------------------------------选中状态---------------------//
        protected bool m_IsSelected;    //是否处于 选中状态
        protected BorderSelected m_BorderSelected;//选中状态  的边框

        //-------------------------------文本数据------------------------//
        protected bool m_IsDrowText;            //是否展示文本
        protected FontBase m_FontBase;      //文本样式
        protected int m_TextLength;         //文本像素长度
        protected string m_Text;            //文本
        protected  string m_TopText;        //上部文本


        #region 成员属性

        /// <summary>
        /// 控制点 大小 整数
        /// </summary>
        public int HalfGrab
        {
            get { return m_HalfGrab; }
            set { m_HalfGrab = value; }
        }

        /// <summary>
        /// 起始角度
        /// </summary>
        public float StartAngle
        {
            get { return m_StartAngle; }
            set { m_StartAngle = value; }
        }

        /// <summary>
        /// 扇形 扫过的角度
        /// </summary>
        public float RingSize
        {
            get { return m_RingSize; }
            set { m_RingSize = value; }
        }

        /// <summary>
        /// 是否是顺时针
        /// </summary>
        public bool IsCW
        {
            get { return m_IsCW; }
            set { m_IsCW = value; }
        }


        /// <summary>
        /// 宽度百分比 float
        /// </summary>
        public float SizeW
        {
            get { return m_sizeW; }
            set { m_sizeW = value; }
        }

        /// <summary>
        /// 高度百分比 float
        /// </summary>
        public float SizeH
        {
            get { return m_sizeH; }
            set { m_sizeH = value; }
        }

        /// <summary>
        /// 坐标控件左侧百分比
        /// </summary>
        public float SizeLeftW
        {
            get { return m_sizeLeftW; }
            set { m_sizeLeftW = value; }
        }

        /// <summary>
        /// 坐标控件上侧百分比
        /// </summary>
        protected float SizeTopH
        {
            get { return m_sizeTopH; }
            set { m_sizeTopH = value; }
        }

        /// <summary>
        /// 图形宽度 整数
        /// </summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        /// <summary>
        /// 图形高度 整数
        /// </summary>
        public int Heigth
        {
            get { return m_Heigth; }
            set { m_Heigth = value; }
        }

        //控件里面的起始点
        public Point StartPointCanvs
        {
            get { return m_StartPointCanvs; }
            // Setting the start point does not move the end point, so the square keeps its old
            // bottom-right corner until InitData runs again through Resize.
            set { m_StartPointCanvs = value; }
        }

        //控件里面的结束点
        public Point EndPointCanvs
        {
            get { return m_EndPointCanvs; }
        }



        /// <summary>
        /// 是否出填充色
        /// </summary>
        public bool IsBackColor
        {
            get { return m_IsBackColor; }
            set { m_IsBackColor = value; }
        }

        /// <summary>
        /// 填充色
        /// </summary>
        public Fill BackFill
        {
            get { return m_BackFill; }
            set { m_BackFill = value; }
        }

        /// <summary>
        /// 是否出前景色（小圆圈的颜色）
        /// </summary>
        public bool IsForeColor
        {
            get { return m_IsForeColor; }
            set { m_IsForeColor = value; }
        }

        /// <summary>
        /// 前景色 （小圆圈的颜色）
        /// </summary>
        public Fill ForeColor
        {
            get { return m_ForeFill; }
            set { m_ForeFill = value; }
        }

        /// <summary>
        /// 是否出边框
        /// </summary>
        public bool IsBorder
        {
            get { return m_IsBorder; }
            set { m_IsBorder = value; }
        }

        /// <summary>
        /// 边框色
        /// </summary>
        public Border Border
        {
            get { return m_Border; }
            set { m_Border = value; }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return m_IsSelected; }
            set { m_IsSelected = value; }
        }

        /// <summary>
        /// 选中状态  的边框
        /// </summary>
        public BorderSelected BorderSelected
        {
            get { return m_BorderSelected; }
            set { m_BorderSelected = value; }
        }


        /// <summary>
        /// 是否展示文本
        /// </summary>
        public bool IsDrowText
        {
            get { return m_IsDrowText; }
            set { m_IsDrowText = value; }
        }

        /// <summary>
        /// 文本样式
        /// </summary>
        public FontBase FontBase
        {
            get { return m_FontBase; }
            set { m_FontBase = value; }
        }

        /// <summary>
        /// 文本像素长度
        /// </summary>
        public int TextLength
        {
            get { return m_TextLength; }
            set { m_TextLength = value; }
        }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// 上部文本
        /// </summary>
        public string TopText
        {
            get { return m_TopText; }
            set { m_TopText = value; }
        }
        /// <summary>
        /// 缩放倍数
        /// </summary>
        protected float m_ScaleSize = 1;
        


        #endregion


        /// <summary>
        /// The order matters here: the size fractions and the control size must be copied from
        /// Default before InitData runs, because InitData reads them to place the square.
        /// </summary>
        public DrawBase()
        {
            m_HalfGrab = DrawBase.Default.HalfGrab;
           

            m_StartAngle = DrawBase.DefaultArc.StartAngle;
            m_RingSize = DrawBase.DefaultArc.RingSize;
            m_IsCW = DrawBase.DefaultArc.IsCW;

            m_IsBackColor = DrawBase.Default.IsBackColor;
            // At this point no fill, border or selection object has been assigned yet, so each
            // shape gets its own new object built from the default colours.
            if (m_BackFill == null)
            {
                m_BackFill = new Fill(DrawBase.Default.BackColor);
            }

            m_IsForeColor = DrawBase.Default.IsForeColor;
            if (m_ForeFill == null)
            {
                m_ForeFill = new Fill(DrawBase.Default.ForeColor);
            }

            m_IsBorder = DrawBase.Default.IsBorder;
            if (m_Border == null)
            {
                m_Border = new Border(DrawBase.Default.BorderColor, DrawBase.Default.BorderWidth);
            }

            m_IsSelected = false;
            if (m_BorderSelected == null)
            {
                m_BorderSelected = new BorderSelected();
            }

            m_IsDrowText = DrawBase.DefaultData.IsDrowText;
            // Every shape gets its own new text style object, and the measured text length starts
            // at zero.
            m_FontBase = new FontBase();
            m_Text = DrawBase.DefaultData.Text;
            m_TopText = DrawBase.DefaultData.TopText;
            m_TextLength = 0;
            

            // Both size fractions are clamped to the range 0.05 to 1, and the clamped value is
            // written back into the shared Default. Later shapes then see the corrected value too.
            // For example, a SizeW of 1.5 becomes 1, and 0.01 becomes 0.05.
            if (DrawBase.Default.SizeW < 0.05f)
            {
                DrawBase.Default.SizeW = 0.05f;
            }
            else if (DrawBase.Default.SizeW > 1f)
            {
                DrawBase.Default.SizeW = 1f;
            }

            if (DrawBase.Default.SizeH < 0.05f)
            {
                DrawBase.Default.SizeH = 0.05f;
            }
            else if (DrawBase.Default.SizeH > 1f)
            {
                DrawBase.Default.SizeH = 1f;
            }


            m_sizeW = DrawBase.Default.SizeW;
            m_sizeH = DrawBase.Default.SizeH;

            m_Width = DrawBase.Default.Width;
            m_Heigth = DrawBase.Default.Heigth;

            m_sizeLeftW = DrawBase.Default.SizeLeftW;
            m_sizeTopH = DrawBase.Default.SizeTopH;

            // Needs m_Width, m_Heigth and all four fractions to be set already, or the square
            // would be computed from zeros.
            InitData();
        }

        #region 重写方法

        /// <summary>
        /// 获取范围
        /// </summary>
        /// <returns>范围</returns>
        public abstract Rectangle GetBound();

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g">GDI易绘图 绘制</param>
        public abstract  void Draw(Graphics g);

        /// <summary>
        /// 判定  点附近是否存在
        /// </summary>
        /// <param name="x">判定坐标x</param>
        /// <param name="y">判定坐标y</param>
        /// <returns>是否附近</returns>
        public abstract bool Near(int x, int y);


        /// <summary>
        /// 绘制 选中状态 的图形
        /// </summary>
        /// <param name="g">GDI易绘图 绘制</param>
        public abstract void DrawSelected( Graphics g);


        public abstract void SetBound(Rectangle bound);

        public abstract void SetCanvsBound(Rectangle bound);

        /// <summary>
        /// DrawList.ResizeControls calls this on each shape with the new control size.
        /// </summary>
        public abstract void ResizeControl(int w, int h);

        #endregion

        /// <summary>
        /// Places a square inside the control. The left and top offsets are fractions of the
        /// control width and height. The side is the smaller of the allowed width and the allowed
        /// height, so the shape never leaves the allowed box. With the defaults, the offsets are
        /// 0.1*800=80 and 0.15*600=90. The candidate sides are 0.8*800=640 and 0.8*600=480, so the
        /// side is 480. That gives a start of (80,90) and an end of (560,570). Values are truncated
        /// to whole pixels.
        /// </summary>
        private void InitData()
        {
            int sizeW = (int)(m_sizeLeftW * m_Width);
            int sizeH = (int)(m_sizeTopH * m_Heigth);



            float wh = 0;
            // When both sides are equal, the else branch is taken; it gives the same value.
            if ((m_sizeW * m_Width) > (m_sizeH * m_Heigth))
            {
                wh = (m_sizeH * m_Heigth);

            }
            else
            {
                wh = (m_sizeW * m_Width);
            }

            m_StartPointCanvs = new Point(sizeW, sizeH);
            m_EndPointCanvs = new Point(sizeW + (int)wh, sizeH + (int)wh);
        }

        /// <summary>
        /// Also writes the new size into the shared Default, so shapes built afterwards start at
        /// this size. This method only recomputes the square; it does not call ResizeControl.
        /// </summary>
        public void Resize(int w, int h)
        {
            DrawBase.Default.Width = w;
            DrawBase.Default.Heigth = h;

            m_Width = w;
            m_Heigth = h;

            InitData();
        }


        /// <summary>
        /// These static fields act as mutable defaults shared by every shape. The DrawBase
        /// constructor reads them, and both the constructor and Resize can change them.
        /// </summary>
        public  struct Default
        {
            public static int HalfGrab = 4;


            /// <summary>
            /// These are fractions of the control size. The DrawBase constructor clamps them to
            /// 0.05 through 1 before use.
            /// </summary>
            public static float SizeW = 0.8F;
            public static float SizeH = 0.8F;

            public static float SizeLeftW = 0.1F;
            public static float SizeTopH = 0.15F;

            public static int Width = 800;
            public static int Heigth = 600;           

            public static bool IsBackColor = false;
            public static Color BackColor = Color.Empty;

            public static bool IsForeColor = true;
            public static Color ForeColor = Color.Black;

            public static bool IsBorder = true;
            public static Color BorderColor = Color.Black;
            public static float BorderWidth = 1;

        }


        /// <summary>
        /// Default arc settings: start at 0 degrees and sweep 90 degrees clockwise.
        /// </summary>
        public struct DefaultArc
        {
            public static float StartAngle = 0;   //起始角度
            public static float RingSize = 90;     //扇形 扫过的角度
            public static bool IsCW = true;          //是否是顺时针
        }

        /// <summary>
        /// Default text settings: text is hidden, and both strings are empty.
        /// </summary>
        public struct DefaultData
        {
            public static bool IsDrowText = false;
            public static string Text = string.Empty;
            public static string TopText = string.Empty;
        }

    }
}
