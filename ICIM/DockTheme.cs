using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// The docking theme of the main window. DockPanelSuite 3.1.1 needs a theme before any pane is
    /// shown and ships none that draws anything, so this one takes the library's own plain parts
    /// (windows, splitters, indicators) and adds the two the program needs: tab strips showing each
    /// document's and pane's text that switch on click, and pane captions with their text.
    /// </summary>
    public class DockTheme : ThemeBase
    {
        public DockTheme()
        {
            ThemeBase plain = (ThemeBase)Activator.CreateInstance(typeof(ThemeBase).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme"), true);
            foreach (PropertyInfo factory in typeof(DockPanelExtender).GetProperties())
            {
                factory.SetValue(this.Extender, factory.GetValue(plain.Extender, null), null);
            }
            this.Extender.DockPaneStripFactory = new TabStripFactory();
            this.Extender.DockPaneCaptionFactory = new CaptionFactory();
            this.Extender.AutoHideStripFactory = new NoAutoHideStripFactory();
        }

        private class NoAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new NoAutoHideStrip(panel);
            }
        }

        /// <summary>
        /// The program offers no auto-hide tabs. The library lays this strip over the whole dock
        /// panel and relies on a window region to let the panes show through, which Mono does not
        /// honour, so the strip is kept at no size.
        /// </summary>
        private class NoAutoHideStrip : AutoHideStripBase
        {
            public NoAutoHideStrip(DockPanel panel) : base(panel)
            {
            }

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(x, y, 0, 0, specified);
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                return null;
            }

            protected override int MeasureHeight()
            {
                return 0;
            }
        }

        private class TabStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new TabStrip(pane);
            }
        }

        private class CaptionFactory : DockPanelExtender.IDockPaneCaptionFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
            {
                return new Caption(pane);
            }
        }

        /// <summary>
        /// One tab per content, left to right. A tool-window pane with a single content shows no
        /// strip, since its caption already names it.
        /// </summary>
        private class TabStrip : DockPaneStripBase
        {
            public TabStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                if (Appearance == DockPane.AppearanceStyle.ToolWindow && Tabs.Count <= 1)
                    return 0;
                return Font.Height + 8;
            }

            private Rectangle TabRectangle(int index)
            {
                int x = 2;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    int width = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? String.Empty, Font).Width + 16;
                    if (i == index)
                        return new Rectangle(x, 2, width, Height - 2);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return TabRectangle(Tabs.IndexOf(tab));
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (TabRectangle(i).Contains(point))
                        return i;
                }
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(TabRectangle(index)));
                return path;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
                for (int i = 0; i < Tabs.Count; i++)
                {
                    Rectangle rect = TabRectangle(i);
                    bool active = Tabs[i].Content == DockPane.ActiveContent;
                    e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.ControlLight, rect);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                    TextRenderer.DrawText(e.Graphics, Tabs[i].Content.DockHandler.TabText, Font, rect, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }

        /// <summary>
        /// The caption bar of a tool-window pane: the active content's text, and a close mark at the
        /// right that hides the pane's active content.
        /// </summary>
        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 6;
            }

            private Rectangle CloseRectangle
            {
                get { return new Rectangle(Width - Height, 0, Height, Height); }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(DockPane.IsActivated ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
                Color text = DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
                Rectangle rect = new Rectangle(4, 0, Width - Height - 4, Height);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, rect, text, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(e.Graphics, "x", Font, CloseRectangle, text, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (e.Button == MouseButtons.Left && CloseRectangle.Contains(e.Location))
                    DockPane.CloseActiveContent();
            }
        }
    }
}
