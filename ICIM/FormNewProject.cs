/*
 * Collects a new project's name and location, checks them, and hands the result back through
 * public fields. The caller shows the dialog and, when Isok_bool is true, reads
 * ICIM_Project_path1, ICIM_Project_name1 and IsOpenFile; these are set only after buttonOK_Click
 * has passed every check. Cancel leaves them at their defaults.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// The New Project dialog. The project folder is the chosen location joined with the project
    /// name; it holds the project file and the type folders.
    /// </summary>
    public class FormNewProject : Form
    {
        /// <summary>
        /// Stays false unless the OK handler accepts the input, so the caller can tell acceptance
        /// from Cancel or the close box.
        /// </summary>
        public bool Isok_bool = false;
        /// <summary>
        /// Mirrors the "Add a data file now" check box at the moment OK is accepted.
        /// </summary>
        public bool IsOpenFile = false;
        public string ICIM_Project_path1 = String.Empty;
        public string ICIM_Project_name1 = String.Empty;

        private string appName = global::ICIM.Properties.Settings.Default.APP_name;
        private TextBox textBoxName;
        private TextBox textBoxLocation;
        private CheckBox checkBoxOpenFile;

        public FormNewProject()
        {
            Label labelName = new Label();
            labelName.Text = "Project name:";
            labelName.SetBounds(12, 15, 90, 20);
            this.textBoxName = new TextBox();
            this.textBoxName.SetBounds(105, 12, 300, 22);
            this.textBoxName.Text = "Project1";
            Label labelLocation = new Label();
            labelLocation.Text = "Location:";
            labelLocation.SetBounds(12, 45, 90, 20);
            this.textBoxLocation = new TextBox();
            this.textBoxLocation.SetBounds(105, 42, 300, 22);
            this.textBoxLocation.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Button buttonBrowse = new Button();
            buttonBrowse.Text = "Browse...";
            buttonBrowse.SetBounds(410, 41, 75, 24);
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            this.checkBoxOpenFile = new CheckBox();
            this.checkBoxOpenFile.Text = "Add a data file now";
            this.checkBoxOpenFile.SetBounds(105, 72, 300, 22);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.SetBounds(329, 105, 75, 26);
            // OK has no DialogResult of its own, so the form stays open until buttonOK_Click
            // passes its checks and sets it.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.SetBounds(410, 105, 75, 26);
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { labelName, textBoxName, labelLocation, textBoxLocation, buttonBrowse, checkBoxOpenFile, buttonOK, buttonCancel });
            // Enter also goes through buttonOK_Click and its checks; Escape acts as Cancel.
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(497, 143);
            this.Text = "New Project";
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The browser opens at the typed location; the text changes only when the user
            // confirms a folder.
            folderBrowserDialog.SelectedPath = textBoxLocation.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                textBoxLocation.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// The name must be a plain file name without spaces, and the project must not exist yet.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            string location = textBoxLocation.Text.Trim();
            // For example "My Project" is rejected for its space, and a name such as "a/b" for
            // holding a character that is invalid in a file name.
            if (name.Length == 0 || name.IndexOf(' ') >= 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("Please enter a project name without spaces or special characters!", appName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The location must already exist; the project folder inside it is not checked for
            // existence.
            if (location.Length == 0 || !Directory.Exists(location))
            {
                MessageBox.Show("The location does not exist!", appName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With location Data and name P1 the project folder is Data/P1, and the file checked
            // below is Data/P1/P1 with the project suffix from settings as its extension.
            string path = Path.Combine(location, name);
            // Only an existing project file blocks the name; a folder of that name without the
            // file is accepted.
            if (File.Exists(Path.Combine(path, name + "." + global::ICIM.Properties.Settings.Default.Project_suffixProject)))
            {
                MessageBox.Show("A project of this name already exists here!", appName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ICIM_Project_path1 = path;
            ICIM_Project_name1 = name;
            IsOpenFile = checkBoxOpenFile.Checked;
            Isok_bool = true;
            // Setting DialogResult here is what ends a modal ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
