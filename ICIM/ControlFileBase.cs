using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Base of every input file view. FormBaseFile creates the view of a file type by name
    /// (ICIM.&lt;TYPE&gt;ControlFile) and relays EventOut to the main window.
    /// </summary>
    public class ControlFileBase : UserControl
    {
        public delegate void OutEventHandler(ControlFileBase fileBase, EventArgs e);

        public virtual event OutEventHandler EventOut;

        // 1 status message, 2 map changed, 3 result file made (evenOutFileName), 4 take the
        // pane's parameters, 5 delete the Results folder.
        public int outEventType;
        public string outEventMessage = string.Empty;
        public bool outEventIsRunning;
        public string evenOutFileName = string.Empty;

        public virtual void Setdata(FileBase data)
        {
        }

        public virtual FileBase Getdata()
        {
            return null;
        }

        public virtual void RefreshData()
        {
        }

        public virtual void SetPar(ParBase parBase)
        {
        }

        public virtual void RunningData(string runType)
        {
        }

        public virtual void SaveState()
        {
        }

        public virtual void CloseFile()
        {
        }

        /// <summary>
        /// Whole text of the file, read without locking it; empty when the file is missing.
        /// </summary>
        protected string GetAllText(string path)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            using (StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
