/*
 * Hosts one file as a dockable document tab. Setdata picks the view by typeNum: when it is 1 it
 * embeds a ControlFileBase created by reflection from the file type, and otherwise a
 * ControlFileText showing the file at the path. RefreshData, SetPar, Running and SaveState are
 * forwarded to whichever control was created, and the input-side calls are skipped unless typeNum
 * is 1. Close All and Refresh clicks and tab visibility changes are raised as the form's events,
 * with the form itself as sender, so subscribers do the actual work.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

using WeifenLuo.WinFormsUI.Docking;

namespace ICIM 
{
    public partial class FormBaseFile : DockContent
    {
        /// <summary>
        /// Signature for the form-level events; handlers receive the form that raised them.
        /// </summary>
        public delegate void File_Handler(FormBaseFile formFileView, EventArgs e);
        /// <summary>
        /// Signature for eventOut, which carries the embedded input control rather than the form.
        /// </summary>
        public delegate void IputFile_Handler(ControlFileBase fileBase, EventArgs e);

        public event IputFile_Handler eventOut;
        public event File_Handler closeAll;
        public event File_Handler refresh;
        public event File_Handler fileDeactivate;
        public event File_Handler fileActivated;

        private bool m_resetText = true;
        /// <summary>
        /// Selects the view: 1 embeds an input control and any other value shows a result text
        /// view. Setdata sets it and every forwarding method reads it.
        /// </summary>
        public int typeNum;
        public string fileType = string.Empty;
        public string filePath = string.Empty;
        public string fileName = string.Empty;

        public ControlFileBase inputFile;
        public ControlFileText outputFile;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (m_resetText)
            {
                m_resetText = false;
            }
        }

        /// <summary>
        /// Layout persistence string made of the runtime type name, file name and tab text joined
        /// by commas, e.g. "ICIM.FormBaseFile,a.nam,a.nam"; base.GetType() still returns the
        /// runtime type.
        /// </summary>
        protected override string GetPersistString()
        {
            return base.GetType().ToString() + "," + this.fileName + "," + this.Text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        public FormBaseFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run once after construction and before any forwarding call, since it stores typeNum
        /// and creates the hosted control. With typeNum 1 and null data no control is added, so
        /// inputFile stays null and the forwarding methods do nothing.
        /// </summary>
        public void Setdata(int typeNum1, string type, string path, FileBase data)
        {
            this.typeNum = typeNum1;
            this.fileType = type;
            this.filePath = path;
            this.fileName = Path.GetFileName(filePath);

            if (typeNum == 1)
            {
                if (data != null)
                {
                    // The class name is built from this method's namespace and the upper-cased
                    // file type, so type "nam" gives "ICIM.NAMControlFile". Type.GetType with a
                    // name that has no assembly searches only the calling assembly and the core
                    // library, so the control class must live in this assembly.
                    string className = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace + "." + this.fileType.ToUpper() + "ControlFile";
                    object obj = Assembly.GetAssembly(Type.GetType(className)).CreateInstance(className);
                    inputFile = (ControlFileBase)obj;

                    this.inputFile.Location = new System.Drawing.Point(0, 0);
                    this.inputFile.Name = "inputFile";
                    this.inputFile.Size = new System.Drawing.Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
                    this.inputFile.TabIndex = 2;
                    // Subscribing before Setdata means events the control raises while loading its
                    // data are relayed too.
                    this.inputFile.EventOut += new ControlFileBase.OutEventHandler(inputFile_eventOut);
                    this.inputFile.Setdata(data);

                    this.inputFile.Dock = DockStyle.Fill;
                    this.Controls.Add(this.inputFile);

                    Name = this.fileName;
                    this.Text = this.fileName;

                    // The same context-menu item raises refresh for both views; only its caption
                    // differs between input and result tabs.
                    refreshToolStripMenuItem.Text = "Clear Results";
                }
            }
            else
            {
                this.outputFile = new ControlFileText();
                this.outputFile.Location = new System.Drawing.Point(0, 0);
                this.outputFile.Name = "outputFile";
                this.outputFile.Size = new System.Drawing.Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
                this.outputFile.TabIndex = 1;
                this.outputFile.SetData(this.filePath);

                this.outputFile.Dock = DockStyle.Fill;
                this.Controls.Add(this.outputFile);

                Name = this.fileName;
                // The suffix tells a result tab apart from the input tab of the same file, which
                // gets the bare name.
                this.Text = this.fileName + "[Result]";

                refreshToolStripMenuItem.Text = "Refresh";
            }

            this.Refresh();
        }

        public void RefreshData()
        {
            if (typeNum == 1)
            {
                if (this.inputFile != null)
                {
                    this.inputFile.RefreshData();
                }
            }
            else
            {
                if (this.outputFile != null)
                {
                    this.outputFile.RefreshData();
                }
            }
        }

        public void SetPar(ParBase parBase)
        {
            // Parameters are applied only when their input file type equals the hosted file's
            // type, so a parameter set for another file type is ignored.
            if (typeNum == 1 && this.inputFile != null && this.inputFile.Getdata().fileType == parBase.inputFileType)
            {
                this.inputFile.SetPar(parBase);
            }
        }

        public void Running(string runType)
        {
            if (typeNum == 1 && this.inputFile != null)
            {
                this.inputFile.RunningData(runType);
            }
        }

        public void SaveState()
        {
            if (typeNum == 1 && this.inputFile != null)
            {
                this.inputFile.SaveState();
            }
        }

        /// <summary>
        /// The hosted input control is closed before the form, and the form is then disposed; a
        /// result view gets no CloseFile call. Both Close menu items land here.
        /// </summary>
        public void CloseFile()
        {
            if (this.inputFile != null)
            {
                this.inputFile.CloseFile();
            }
            this.Close();
            this.Dispose();
        }

        private void closeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.CloseFile();
        }

        private void closeallToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The subscriber decides which tabs close; the form only reports the request.
            closeAll(this, e);
        }

        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.refresh(this, e);
        }

        private void FormFileView_Activated(object sender, System.EventArgs e)
        {
            this.fileActivated(this, e);
        }

        private void FormFileView_Deactivate(object sender, System.EventArgs e)
        {
            this.fileDeactivate(this, e);
        }

        /// <summary>
        /// Docked tabs raise no Activated or Deactivate under Mono, but only the selected tab is
        /// visible. The tab switched to is shown before the one left is hidden, so its activation
        /// is queued until that has happened.
        /// </summary>
        private void FormFileView_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
                this.BeginInvoke(new EventHandler(FormFileView_Shown), sender, e);
            else
                FormFileView_Deactivate(sender, e);
        }

        private void FormFileView_Shown(object sender, System.EventArgs e)
        {
            // Rechecked because the tab may have been hidden again before the queued call ran;
            // without this a hidden tab could report activation.
            if (this.Visible)
                FormFileView_Activated(sender, e);
        }

        /// <summary>
        /// A tab closed under Mono is not hidden first, so closing the visible tab deactivates it.
        /// </summary>
        private void FormFileView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Visible)
                FormFileView_Deactivate(sender, e);
        }

        private void inputFile_eventOut(ControlFileBase fileBase, EventArgs e)
        {
            // Relays the embedded control's event unchanged, so listeners on the form see the
            // ControlFileBase as sender.
            eventOut(fileBase, e);
        }
    }
}
