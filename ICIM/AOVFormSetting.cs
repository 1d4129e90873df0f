/*
 * Lists the trait names of three charts as check boxes, ticking those already selected, and reads
 * the ticks and the GGE/AMMI choice back into an AOVSetting. The constructor fills the controls
 * from the given setting and then calls GetData, so Data is complete before any button is pressed.
 * Apply and OK read the controls again before notifying the chart or closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Chooses what the ANOVA charts show: the traits of the frequency and Q-Q charts, the
    /// biplot selections and GGE or AMMI. Apply raises reloadGraphics; OK closes with IsOK set.
    /// It edits a copy, so Cancel leaves the chart's setting as it was.
    /// </summary>
    public class AOVFormSetting : Form
    {
        public delegate void OutHandler(object sender, EventArgs e);
        public event OutHandler reloadGraphics;

        /// <summary>
        /// Value returned by Data. Its name lists are the same List objects as the incoming
        /// setting's, while its three selection lists are rebuilt from the check boxes by each
        /// GetData.
        /// </summary>
        private AOVSetting data;
        private bool isOK;
        private CheckedListBox checkedListBoxFRQ;
        private CheckedListBox checkedListBoxQQP;
        private CheckedListBox checkedListBoxPCA;
        private RadioButton radioButtonGGE;
        private RadioButton radioButtonAMMI;
        private Button buttonApply;
        private Button buttonOK;
        private Button buttonCancel;

        public AOVSetting Data
        {
            get { return data; }
        }

        public bool IsOK
        {
            get { return isOK; }
        }

        public AOVFormSetting(AOVSetting setting)
        {
            InitializeComponent();
            data = new AOVSetting();
            data.type = setting.type;
            data.namesFRQ = setting.namesFRQ;
            data.namesQQP = setting.namesQQP;
            data.namesPCA = setting.namesPCA;
            // Ticks come from name matching. With names [A, B, C] and selections [C, A, X], the
            // list shows A and C ticked, and X is not shown because it is not a name.
            SetItems(checkedListBoxFRQ, setting.namesFRQ, setting.selectionsFRQ);
            SetItems(checkedListBoxQQP, setting.namesQQP, setting.selectionsQQP);
            SetItems(checkedListBoxPCA, setting.namesPCA, setting.selectionsPCA);
            // Both buttons share the form as container, so checking one clears the other. If both
            // flags are set, AMMI ends up checked.
            radioButtonGGE.Checked = setting.isGGE;
            radioButtonAMMI.Checked = setting.isAMMI;
            GetData();
        }

        private static void SetItems(CheckedListBox box, List<string> names, List<string> selections)
        {
            foreach (string name in names)
            {
                box.Items.Add(name, selections.Contains(name));
            }
        }

        /// <summary>
        /// Returns checked items in list order, not selection order, so the example above reads
        /// back as [A, C].
        /// </summary>
        private static List<string> GetItems(CheckedListBox box)
        {
            List<string> selections = new List<string>();
            foreach (object item in box.CheckedItems)
            {
                selections.Add(item.ToString());
            }
            return selections;
        }

        private void GetData()
        {
            data.selectionsFRQ = GetItems(checkedListBoxFRQ);
            data.selectionsQQP = GetItems(checkedListBoxQQP);
            data.selectionsPCA = GetItems(checkedListBoxPCA);
            data.isGGE = radioButtonGGE.Checked;
            data.isAMMI = radioButtonAMMI.Checked;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            GetData();
            if (reloadGraphics != null)
            {
                reloadGraphics(this, e);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            GetData();
            isOK = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Escape also lands here through CancelButton. Data keeps whatever the last GetData
            // stored.
            isOK = false;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.checkedListBoxFRQ = new CheckedListBox();
            this.checkedListBoxQQP = new CheckedListBox();
            this.checkedListBoxPCA = new CheckedListBox();
            this.radioButtonGGE = new RadioButton();
            this.radioButtonAMMI = new RadioButton();
            this.buttonApply = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            Label labelFRQ = new Label();
            Label labelQQP = new Label();
            Label labelPCA = new Label();
            this.SuspendLayout();
            // 
            // labels and lists: Frequency, Q-Q plot, Bi-plot
            // 
            labelFRQ.Location = new Point(12, 9);
            labelFRQ.Size = new Size(150, 18);
            labelFRQ.Text = "Frequency";
            this.checkedListBoxFRQ.CheckOnClick = true;
            this.checkedListBoxFRQ.Location = new Point(12, 30);
            this.checkedListBoxFRQ.Name = "checkedListBoxFRQ";
            this.checkedListBoxFRQ.Size = new Size(150, 180);
            labelQQP.Location = new Point(172, 9);
            labelQQP.Size = new Size(150, 18);
            labelQQP.Text = "Q-Q plot";
            this.checkedListBoxQQP.CheckOnClick = true;
            this.checkedListBoxQQP.Location = new Point(172, 30);
            this.checkedListBoxQQP.Name = "checkedListBoxQQP";
            this.checkedListBoxQQP.Size = new Size(150, 180);
            labelPCA.Location = new Point(332, 9);
            labelPCA.Size = new Size(150, 18);
            labelPCA.Text = "Bi-plot";
            this.checkedListBoxPCA.CheckOnClick = true;
            this.checkedListBoxPCA.Location = new Point(332, 30);
            this.checkedListBoxPCA.Name = "checkedListBoxPCA";
            this.checkedListBoxPCA.Size = new Size(150, 180);
            // 
            // radioButtonGGE, radioButtonAMMI
            // 
            this.radioButtonGGE.Location = new Point(332, 216);
            this.radioButtonGGE.Name = "radioButtonGGE";
            this.radioButtonGGE.Size = new Size(70, 22);
            this.radioButtonGGE.Text = "GGE";
            this.radioButtonAMMI.Location = new Point(410, 216);
            this.radioButtonAMMI.Name = "radioButtonAMMI";
            this.radioButtonAMMI.Size = new Size(72, 22);
            this.radioButtonAMMI.Text = "AMMI";
            // 
            // buttonApply, buttonOK, buttonCancel
            // 
            this.buttonApply.Location = new Point(236, 248);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(78, 26);
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
            this.buttonOK.Location = new Point(320, 248);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(78, 26);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Location = new Point(404, 248);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(78, 26);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // AOVFormSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(494, 286);
            this.Controls.AddRange(new Control[] { labelFRQ, this.checkedListBoxFRQ, labelQQP, this.checkedListBoxQQP,
                labelPCA, this.checkedListBoxPCA, this.radioButtonGGE, this.radioButtonAMMI,
                this.buttonApply, this.buttonOK, this.buttonCancel });
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AOVFormSetting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.ResumeLayout(false);
        }
    }
}
