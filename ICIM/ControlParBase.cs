using System;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Base of every parameter pane. FormSetParameters creates the pane of a file type by name
    /// (ICIM.&lt;TYPE&gt;ControlPar), subscribes EventOut, then calls SetData and RefreshInterface.
    /// </summary>
    public class ControlParBase : UserControl
    {
        public delegate void OutEventHandler(ControlParBase parBase, EventArgs e);

        public virtual event OutEventHandler EventOut;

        // 1 run methodName on the active file, 2 parameters changed.
        public int outEventType;
        public string methodName = string.Empty;
        public string className = string.Empty;

        public virtual void SetData(FileBase data)
        {
        }

        public virtual void SetDefaultData()
        {
        }

        public virtual ParBase GetPar()
        {
            return null;
        }

        public virtual void SaveData()
        {
        }

        public virtual void RefreshInterface()
        {
        }

        public virtual void GetControlFile(ControlFileBase fileBase)
        {
        }
    }
}
