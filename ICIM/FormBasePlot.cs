using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// Base of the chart documents FormMain docks beside the file views. CloseFile and CloseAll,
    /// raised from the tab menu, let a chart ask the main window to close it or every document.
    /// </summary>
    public class FormBasePlot : DockContent
    {
        public delegate void File_Handler(FormBasePlot form, EventArgs e);
        public event File_Handler CloseFile;
        public event File_Handler CloseAll;

        public FormBasePlot()
        {
            this.TabPageContextMenuStrip = new ContextMenuStrip();
            this.TabPageContextMenuStrip.Items.Add("&Close", null, (sender, e) => CloseFile(this, e));
            this.TabPageContextMenuStrip.Items.Add("Close &All", null, (sender, e) => CloseAll(this, e));
        }

        /// <summary>
        /// Called when the chart loses activation. A chart keeps nothing to save.
        /// </summary>
        public virtual void SaveFile()
        {
        }
    }
}
