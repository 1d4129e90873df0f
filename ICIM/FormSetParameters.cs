using System;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// The Parameters pane. It hosts the parameter control "ICIM.&lt;TYPE&gt;ControlPar" of the active
    /// input file and relays the control's events.
    /// </summary>
    public class FormSetParameters : DockContent
    {
        public delegate void ParFileHandler(ControlParBase parBase, EventArgs e);
        public event ParFileHandler eventOut;

        public ControlParBase controlParBase;

        public FormSetParameters()
        {
            this.Text = "Parameters";
            this.HideOnClose = true;
            this.AutoScroll = true;
        }

        /// <summary>
        /// Null clears the pane. The control's events are relayed before it is given the file,
        /// because filling it already raises them.
        /// </summary>
        public void SetData(ControlFileBase controlFile)
        {
            if (controlParBase != null)
            {
                this.Controls.Remove(controlParBase);
                controlParBase.Dispose();
                controlParBase = null;
            }
            if (controlFile == null)
                return;
            FileBase fileBase = controlFile.Getdata();
            string className = this.GetType().Namespace + "." + fileBase.fileType.ToUpper() + "ControlPar";
            controlParBase = (ControlParBase)Assembly.GetAssembly(Type.GetType(className)).CreateInstance(className);
            controlParBase.EventOut += new ControlParBase.OutEventHandler(controlParBase_EventOut);
            controlParBase.Dock = DockStyle.Fill;
            this.Controls.Add(controlParBase);
            controlParBase.SetData(fileBase);
            controlParBase.RefreshInterface();
            GetControlFile(controlFile);
        }

        public void SaveData()
        {
            if (controlParBase != null)
                controlParBase.SaveData();
        }

        /// <summary>
        /// The control reads the file view's state only when the view reports a change (event 2),
        /// so that is what it is told here.
        /// </summary>
        public void GetControlFile(ControlFileBase controlFile)
        {
            if (controlParBase != null)
            {
                controlFile.outEventType = 2;
                controlParBase.GetControlFile(controlFile);
            }
        }

        public void RefreshDefaultData(ControlFileBase controlFile)
        {
            if (controlParBase != null)
            {
                controlParBase.SetDefaultData();
                controlParBase.SaveData();
                controlParBase.RefreshInterface();
                GetControlFile(controlFile);
            }
        }

        private void controlParBase_EventOut(ControlParBase parBase, EventArgs e)
        {
            if (eventOut != null)
                eventOut(parBase, e);
        }
    }
}
