/*
 * Builds the About dialog in code: a centered label with the application name from settings, the
 * assembly version and a one-line description, above an OK button that closes the dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ICIM
{
    public class FormAbout : Form
    {
        public FormAbout()
        {
            string appName = global::ICIM.Properties.Settings.Default.APP_name;
            Label label1 = new Label();
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // The version comes from the executing assembly's metadata, not from the settings.
            label1.Text = appName + "\n\nVersion " + Assembly.GetExecutingAssembly().GetName().Version +
                "\n\nQTL mapping and linkage map construction";
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            // With DialogResult set, clicking OK closes the form when it is shown modally;
            // AcceptButton lets Enter do the same.
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Dock = DockStyle.Bottom;
            this.Controls.Add(label1);
            this.Controls.Add(buttonOK);
            this.AcceptButton = buttonOK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 180);
            this.Text = "About " + appName;
        }
    }
}
