/*
 * Copies the fields of a CMPPar into the pane's controls and writes each control change straight
 * back into that same object, raising EventOut type 2 after every change. SetData must come before
 * RefreshInterface or any handler, since every handler dereferences parBase. Method codes are
 * stored 1-based while combo indices are 0-based, so each mapping adds or subtracts one.
 * GetControlFile enables the four step buttons from the state of the active CMP view.
 */
using System;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Parameter pane of CMP: the grouping, ordering, rippling and output settings of CMPPar, and
    /// the four buttons that run those steps on the active CMP view.
    /// </summary>
    public partial class CMPControlPar : ControlParBase
    {
        public CMPPar parBase;
        public override event ControlParBase.OutEventHandler EventOut;

        public CMPControlPar()
        {
            InitializeComponent();
            // Name is set to "CMPControlPar" inside InitializeComponent, so this must follow it.
            this.className = this.Name;
        }

        public override void SetData(FileBase data)
        {
            // The cast throws unless the file's parameter object is a CMPPar.
            this.parBase = (CMPPar)data.GetParClass();
        }

        public override void SetDefaultData()
        {
            this.parBase.GetDefault();
        }

        public override ParBase GetPar()
        {
            return parBase;
        }

        public override void SaveData()
        {
            if (this.parBase != null)
            {
                this.parBase.Save();
            }
        }

        public override void RefreshInterface()
        {
            if (this.parBase == null)
            {
                return;
            }
            // Each assignment here may fire the control's change handler, which writes the same
            // value back and raises another type-2 event. For example, groupingMethod 2 selects
            // index 1, "By Distance", and enables the threshold box.
            this.comboBoxGroup1.SelectedIndex = this.parBase.groupingMethod - 1;
            // The value must fit the control's range or the assignment throws: 0 to 100 by default
            // here, and 5 to 8 for the window size.
            this.numericUpDownGroup1.Value = Convert.ToDecimal(this.parBase.valueOfThresholdDIS);
            this.numericUpDownGroup1.Enabled = this.parBase.groupingMethod == 2;
            this.comboBoxOrder1.SelectedIndex = this.parBase.orderingMethod - 1;
            this.numericUpDown4.Value = Convert.ToDecimal(this.parBase.windowSize);
            this.comboBox2.SelectedIndex = this.parBase.rippleCriteria - 1;
            this.checkBoxOut3.Checked = this.parBase.isDistancematrix;

            RaiseEvent(2, string.Empty);
        }

        /// <summary>
        /// Grouping is always offered; ordering and rippling after grouping; rippling and output
        /// once every group is ordered.
        /// </summary>
        public override void GetControlFile(ControlFileBase fileBase)
        {
            CMPControlFile controlFile = fileBase as CMPControlFile;
            if (controlFile == null)
            {
                return;
            }
            // Any genomeStatus of 1 or more counts as grouped. Views of other types return above
            // and leave the buttons unchanged.
            bool grouped = controlFile.genomeStatus >= 1;
            this.buttonGroup.Enabled = true;
            this.buttonOrder.Enabled = grouped;
            this.buttonRipple.Enabled = grouped && controlFile.isOrdered();
            this.buttonOutput.Enabled = grouped && controlFile.isOrdered();
        }

        /// <summary>
        /// The type and method travel in shared fields rather than in the event args, so a handler
        /// must read them during the call, because the next RaiseEvent overwrites them. EventOut is
        /// invoked without a null check, so a subscriber must be attached first.
        /// </summary>
        private void RaiseEvent(int type, string method)
        {
            outEventType = type;
            methodName = method;
            EventOut(this, new EventArgs());
        }

        private void comboBoxGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.parBase.groupingMethod = this.comboBoxGroup1.SelectedIndex + 1;
            // Only "By Distance" (method 2) uses the threshold, so the box is enabled just then.
            this.numericUpDownGroup1.Enabled = this.parBase.groupingMethod == 2;
            RaiseEvent(2, string.Empty);
        }

        private void numericUpDownGroup1_ValueChanged(object sender, EventArgs e)
        {
            this.parBase.valueOfThresholdDIS = Convert.ToDouble(this.numericUpDownGroup1.Value);
            RaiseEvent(2, string.Empty);
        }

        private void comboBoxOrder1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.parBase.orderingMethod = this.comboBoxOrder1.SelectedIndex + 1;
            RaiseEvent(2, string.Empty);
        }

        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            this.parBase.windowSize = Convert.ToInt32(this.numericUpDown4.Value);
            RaiseEvent(2, string.Empty);
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.parBase.rippleCriteria = this.comboBox2.SelectedIndex + 1;
            RaiseEvent(2, string.Empty);
        }

        private void checkBoxOut3_MouseClick(object sender, MouseEventArgs e)
        {
            this.parBase.isDistancematrix = this.checkBoxOut3.Checked;
            RaiseEvent(2, string.Empty);
        }

        /// <summary>
        /// Each button announces the current parameters (type 2) before it asks for its step
        /// (type 1); the step name is in the button's Tag.
        /// </summary>
        private void buttonStep_Click(object sender, EventArgs e)
        {
            RaiseEvent(2, string.Empty);
            RaiseEvent(1, (string)((Button)sender).Tag);
        }
    }
}
