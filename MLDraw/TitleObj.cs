/*
 * Draws a title string for a chart and ignores selection and hit-testing. Its font style is copied
 * from the static DefaultTitleObj values when the object is constructed. Its bound is always at
 * the origin and sized by m_Width and m_Heigth. ResizeControl measures the canvas width before and
 * after Resize, and stores the ratio of the two in m_ScaleSize.
 */
using System.Drawing;

namespace MLDraw
{
    class TitleObj:DrawBase
    {
        public TitleObj(string text,string toptext)
            : base()
        {

            // Defaults are read only here, so a later change to DefaultTitleObj affects new titles
            // and not existing ones.
            this.m_IsDrowText = TitleObj.DefaultTitleObj.IsDrowText;
            this.m_FontBase.Size = TitleObj.DefaultTitleObj.Size;
            this.m_FontBase.Family = TitleObj.DefaultTitleObj.Family;
            this.m_FontBase.FontStyle = TitleObj.DefaultTitleObj.fontStyle;
            this.m_FontBase.BackFill = new Fill();
            this.m_FontBase.ForeFill = new Fill(TitleObj.DefaultTitleObj.FillColor);
            this.m_FontBase.Border = new Border();
            this.m_FontBase.IsBackColor = TitleObj.DefaultTitleObj.IsBackColor;
            this.m_FontBase.IsForeColor = TitleObj.DefaultTitleObj.IsForeColor;
            this.m_FontBase.IsBorder = TitleObj.DefaultTitleObj.IsBorder;
            this.m_Text = text;
            this.m_TopText = toptext;

        }

        #region DrawBase 成员

        public override Rectangle GetBound()
        {
            return new Rectangle(0, 0, this.m_Width, this.m_Heigth);
        }

        public override void Draw(Graphics g)
        {
            if (this.m_IsDrowText)
            {

                // x is the horizontal centre, and y is half the height of the top band. For
                // example, with m_Heigth 400 and m_sizeTopH 0.2, y is 40.
                int xStart = this.m_Width / 2;
                int yStart = (int)(m_Heigth * m_sizeTopH/2f );
             
                Point sp = new Point(xStart, yStart);
                this.m_FontBase.Drow(g, sp, this.m_Text, 1, 0);

            }

        }

        /// <summary>
        /// Returns false for every point, so no position counts as near the title.
        /// </summary>
        public override bool Near(int x, int y)
        {
            return false;
        }

        public override void DrawSelected(Graphics g)
        {
           
        }

        public override void SetBound(Rectangle bound)
        {
           
        }

        public override void SetCanvsBound(Rectangle bound)
        {
            // These two corners are the span that ResizeControl reads on either side of Resize.
            this.m_StartPointCanvs = new Point(bound.X, bound.Y);
            this.m_EndPointCanvs = new Point(bound.Right, bound.Bottom);
        }

        public override void ResizeControl(int w, int h)
        {
            this.m_IsSelected = false;
            // The width is taken before Resize changes the canvas points. For example, a width of
            // 500 that becomes 750 gives a scale of 1.5. If either width is zero, m_ScaleSize
            // keeps its previous value, which also avoids dividing by zero.
            float orgWidth = this.m_EndPointCanvs.X-this.m_StartPointCanvs.X;

            this.Resize(w, h);

            float newWidth =this.m_EndPointCanvs.X-this.m_StartPointCanvs.X;

            if ((orgWidth != 0) && (newWidth != 0))
            {
                this.m_ScaleSize =newWidth/orgWidth;
            }

        }

        #endregion
        /// <summary>
        /// Static values that every TitleObj shares, read when each title is constructed.
        /// </summary>
        public struct DefaultTitleObj
        {
            public static bool IsDrowText = true;
            public static float Size = 30;
            public static string Family = "Arial";
            public static FontStyle fontStyle = FontStyle.Bold;
            public static Color FillColor = Color.Black;
            public static StringAlignment StringAlignment = StringAlignment.Center;
            public static StringFormatFlags StringFormatFlags = StringFormatFlags.FitBlackBox;
            public static bool IsBackColor = false;
            public static bool IsForeColor = true;
            public static bool IsBorder = false;

        }
    }
}
