/*
 * Shows text messages in a read-only, unwrapped fixed-width box, adding each message as a new line
 * and scrolling to it. addMessage is shaped as a Running.RunningMessageEventHandler so it can be
 * subscribed to a run directly. When called from another thread, it re-posts itself to the pane's
 * thread before touching the box.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// The Message pane: import checks and the engine's output lines.
    /// </summary>
    public class FormRunMessage : DockContent
    {
        public RichTextBox richTextBox1;

        public FormRunMessage()
        {
            this.richTextBox1 = new RichTextBox();
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.WordWrap = false;
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.Font = new System.Drawing.Font("Courier New", 9F);
            this.Controls.Add(this.richTextBox1);
            this.Text = "Message";
            this.HideOnClose = true;
            this.DockAreas = DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float;
        }

        /// <summary>
        /// May be called from any thread; the text is added on the pane's own thread.
        /// </summary>
        public void addMessage(Running runningIcim, MessageEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke posts the call and returns at once, so the calling thread does not
                // wait for the pane to draw the line.
                this.BeginInvoke(new Running.RunningMessageEventHandler(addMessage), runningIcim, e);
                return;
            }
            this.richTextBox1.AppendText(e.Message + "\n");
            // The caret is moved to the end so ScrollToCaret brings the newest line into view.
            this.richTextBox1.SelectionStart = this.richTextBox1.Text.Length;
            this.richTextBox1.ScrollToCaret();
        }

        public void RefreshMessage()
        {
            // Empties the box, for example before a new run.
            this.richTextBox1.Clear();
        }
    }
}
