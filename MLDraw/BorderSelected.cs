/*
 * BorderSelected is the line style used to outline selected objects, built from static defaults: a
 * solid grey 1.5-wide line.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MLDraw
{
    public class BorderSelected : LineBase
    {
        /// <summary>
        /// These statics are read in every constructor call, so changing them alters the outline of
        /// objects created afterwards.
        /// </summary>
        public struct DefaultBorderSelected
        {
            static public float Width = 1.5f;
            static public DashStyle Style = DashStyle.Solid;
            static public float DashOn = 1f;
            static public float DashOff = 1f;
            static public Color Color = Color.FromArgb(150, 150, 150);
        }

        public BorderSelected()
        {
            m_width = DefaultBorderSelected.Width;
            m_style = DefaultBorderSelected.Style;
            m_dashOn = DefaultBorderSelected.DashOn;
            m_dashOff = DefaultBorderSelected.DashOff;
            m_color = DefaultBorderSelected.Color;

        }

        
    }
}
