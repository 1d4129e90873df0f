/*
 * Holds the font, colours and border of a piece of chart text and draws it. Each public Drow makes
 * a pixel-sized font multiplied by scale and disposes of it afterwards; the point overload first
 * measures the text to centre a box on p. Both end in the private Drow, which rotates about the
 * box's centre, then paints background, text and border in that order, each only when its flag is
 * set.
 */
using System.Drawing;

namespace MLDraw
{
    /// <summary>
    /// Text style of a shape: font, colours, border, and the layout used to draw it.
    /// </summary>
    public class FontBase
    {
        public float Size { get; set; }
        public string Family { get; set; }
        public FontStyle FontStyle { get; set; }
        public Fill BackFill { get; set; }
        public Fill ForeFill { get; set; }
        public Border Border { get; set; }
        public bool IsBackColor { get; set; }
        public bool IsForeColor { get; set; }
        public bool IsBorder { get; set; }
        /// <summary>
        /// Private setters keep FitBlackBox and Center fixed after construction, and Drow uses the
        /// one alignment for both horizontal and vertical placement.
        /// </summary>
        public StringFormatFlags StringFormatFlags { get; private set; }
        public StringAlignment StringAlignment { get; private set; }

        public FontBase()
        {
            // Size is in pixels, since MakeFont passes GraphicsUnit.Pixel: 12 at scale 1.5 makes
            // an 18-pixel font.
            Size = 12;
            Family = "Arial";
            FontStyle = FontStyle.Regular;
            BackFill = new Fill(Color.White);
            ForeFill = new Fill(Color.Black);
            Border = new Border();
            IsBackColor = false;
            IsForeColor = true;
            IsBorder = false;
            StringFormatFlags = StringFormatFlags.FitBlackBox;
            StringAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Draws text centred on p; scale multiplies the font size.
        /// </summary>
        public void Drow(Graphics g, Point p, string text, float scale, float angle)
        {
            using (Font font = MakeFont(scale))
            {
                SizeF size = g.MeasureString(text, font);
                // The casts drop fractions and the +1 keeps the text inside: text measuring 40.6
                // by 14.2 at (100, 50) gets a box at (79, 42) of 41 by 15.
                Rectangle r = new Rectangle((int)(p.X - size.Width / 2), (int)(p.Y - size.Height / 2),
                    (int)size.Width + 1, (int)size.Height + 1);
                Drow(g, r, text, font, angle);
            }
        }

        /// <summary>
        /// Draws text centred in r; scale multiplies the font size.
        /// </summary>
        public void Drow(Graphics g, Rectangle r, string text, float scale, float angle)
        {
            using (Font font = MakeFont(scale))
            {
                Drow(g, r, text, font, angle);
            }
        }

        private Font MakeFont(float scale)
        {
            return new Font(Family, Size * scale, FontStyle, GraphicsUnit.Pixel);
        }

        private void Drow(Graphics g, Rectangle r, string text, Font font, float angle)
        {
            // Saving first lets the Restore at the end undo the rotation, so later drawing on g is
            // not turned.
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            if (angle != 0)
            {
                // Moving to the centre, rotating, then moving back turns the text about the
                // rectangle's centre instead of the page origin.
                g.TranslateTransform(r.X + r.Width / 2f, r.Y + r.Height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-(r.X + r.Width / 2f), -(r.Y + r.Height / 2f));
            }
            if (IsBackColor)
            {
                using (Brush b = BackFill.MakeBrush(r.Location, new Point(r.Right, r.Bottom)))
                    g.FillRectangle(b, r);
            }
            if (IsForeColor)
            {
                using (StringFormat sf = new StringFormat(StringFormatFlags))
                using (Brush b = ForeFill.MakeBrush(r.Location, new Point(r.Right, r.Bottom)))
                {
                    sf.Alignment = StringAlignment;
                    sf.LineAlignment = StringAlignment;
                    g.DrawString(text, font, b, r, sf);
                }
            }
            if (IsBorder)
            {
                using (Pen pen = Border.GetPen())
                    g.DrawRectangle(pen, r);
            }
            g.Restore(state);
        }
    }
}
