/*
 * Lets the user pick one module file type from the list in the App_typeModule setting and returns
 * it through the public Type and isOpen fields, which stay unset on Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Asks which type of input file to import; one choice per module type.
    /// </summary>
    public class FormOpenFile : Form
    {
        public bool isOpen = false;
        public string Type = String.Empty;

        private ListBox listBoxType;
        /// <summary>
        /// Settings hold the types as one comma-separated string; list index i always matches
        /// types[i].
        /// </summary>
        private string[] types = global::ICIM.Properties.Settings.Default.App_typeModule.Split(',');

        public FormOpenFile(string lastType)
        {
            this.listBoxType = new ListBox();
            this.listBoxType.SetBounds(12, 12, 200, 140);
            foreach (string type in types)
                this.listBoxType.Items.Add("*." + type);
            // The previous choice is preselected; when lastType is not in the list IndexOf gives
            // -1 and Math.Max falls back to the first entry.
            this.listBoxType.SelectedIndex = Math.Max(0, Array.IndexOf(types, lastType));
            // A double click accepts the item just as OK does.
            this.listBoxType.DoubleClick += new EventHandler(buttonOK_Click);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.SetBounds(220, 12, 75, 26);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.SetBounds(220, 44, 75, 26);
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { listBoxType, buttonOK, buttonCancel });
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(307, 164);
            this.Text = "Open File";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBoxType.SelectedIndex < 0)
                return;
            // Type gets the bare type name, without the "*." prefix shown in the list.
            Type = types[listBoxType.SelectedIndex];
            isOpen = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
