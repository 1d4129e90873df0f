/*
 * Border is a line style whose color is passed to the base constructor and whose width is set
 * here.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MLDraw
{
    public class Border : LineBase
    {
        
        public Border()
        {

        }
        public Border(Color color,float width) : base (color)
        {
            
            m_width = width;
        }
        public Border(Border rhs) : base(rhs)
        {
            
        }
        
    }
}
