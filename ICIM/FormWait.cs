/*
 * Builds a fixed-size 300 by 80 window, centred on the screen, with no taskbar entry, whose only
 * content is a centred label filling it. label1 is public, so other code can set its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// A small borderless notice shown while a large file is read.
    /// </summary>
    public class FormWait : Form
    {
        public Label label1;

        public FormWait()
        {
            this.label1 = new Label();
            this.label1.Dock = DockStyle.Fill;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // Without a control box the title bar shows no close, minimise or maximise buttons.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(300, 80);
            this.Text = global::ICIM.Properties.Settings.Default.APP_name;
        }
    }
}
