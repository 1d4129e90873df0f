/*
 * Holds the stroke settings for a line (colour, width, dash style and custom dash lengths) and
 * turns them into a GDI+ Pen on demand. New instances start from the static Default values.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MLDraw{
	public class LineBase
	{
        public struct Default{
            public static float Width=1.0f;
            public static DashStyle Style=DashStyle.Solid;
            public static float DashOn=1.0f;
            public static float DashOff=1.0f;
            public static Color Color=Color.Black;
        }

        public Color Color{
            get{
                return m_color;
            }
            set{
                m_color=value;
            }
        }

        public DashStyle Style{
            get{
                return m_style;
            }
            set{
                m_style=value;
            }
        }

        public float DashOn{
            get{
                return m_dashOn;
            }
            set{
                m_dashOn=value;
            }
        }

        public float DashOff{
            get{
                return m_dashOff;
            }
            set{
                m_dashOff=value;
            }
        }

        public float Width{
            get{
                return m_width;
            }
            set{
                m_width=value;
            }
        }

        internal float m_width;
        internal DashStyle m_style;
        internal float m_dashOn;
        internal float m_dashOff;
        internal Color m_color;

        /// <summary>
        /// An empty colour is replaced by Default.Color in the constructor below.
        /// </summary>
        public LineBase():this(Color.Empty){}
        public LineBase(Color color){
            m_width=Default.Width;
            m_style=Default.Style;
            m_dashOn=Default.DashOn;
            m_dashOff=Default.DashOff;
            m_color=color.IsEmpty?Default.Color:color;
        }

		/// <summary>
		/// Copies every field, so the new object's settings can change without affecting rhs.
		/// </summary>
		public LineBase( LineBase rhs )
		{

			m_width = rhs.m_width;
			m_style = rhs.m_style;
			m_dashOn = rhs.m_dashOn;
			m_dashOff = rhs.m_dashOff;
			m_color = rhs.m_color;
		}
 
		/// <summary>
		/// Returns a new Pen on each call, which the caller must dispose, as the callers here do
		/// with using.
		/// </summary>
		public Pen GetPen()
		{
			Pen pen = new Pen(m_color, m_width);
			pen.DashStyle = m_style;
			if(pen.DashStyle==DashStyle.Custom)
			{
				// A custom pattern with either length at or below 1e-10 falls back to a solid
				// line, keeping non-positive values out of DashPattern. For example, DashOn 2 with
				// DashOff 0 draws solid.
				if(m_dashOff<=(double)1.0e-10||m_dashOn<=(double)1.0e-10)
				{
					pen.DashStyle = DashStyle.Solid;
				}
				else
				{
					float[] dashPattern = new float[2] { m_dashOn, m_dashOff };
					pen.DashPattern = dashPattern;
				}
			}
			
			return pen;
		}
	}
}
