/*
 * Binds an AOVPar's option fields to the panel's check boxes, group-count box and two radio
 * buttons, in both directions. SetData must run first, since it supplies parBase. RefreshInterface
 * then copies the fields into the controls. Each event handler copies one control back into a
 * field and calls SaveData, so the par file is rewritten after every change. The handlers use
 * parBase without a null check, unlike SaveData and RefreshInterface. numMCT carries three states:
 * 0 when the "Multiple comparison" box is cleared, 1 for "by ascending" and 2 for "by descending".
 */
namespace ICIM
{
	#region Using Directives
	using System;
	using System.Windows.Forms;
	#endregion

	/// <summary>
	/// Description of AOVControlPar.
	/// </summary>
	public partial class AOVControlPar : ControlParBase
	{
		public AOVControlPar ()
		{
			InitializeComponent ();
			// Name is assigned inside InitializeComponent, so this line must come after that call.
			className = this.Name;
		}

		public AOVPar parBase;

		public override void SetData (FileBase data)
		{
			// The cast needs the file to hand back an AOVPar; AOVFile.GetParClass builds one and
			// fills it from the par file.
			parBase = (AOVPar)data.GetParClass ();
		}

		public override void SetDefaultData ()
		{
			parBase.GetDefault ();
		}

		public override ParBase GetPar ()
		{
			return parBase;
		}

		public override void SaveData ()
		{
			if (parBase != null) {
				parBase.Save ();
			}
		}

		public override void RefreshInterface ()
		{
			// Any numMCT other than 1 or 2 clears the box and disables both radios but leaves
			// their Checked state as it was. Each flag below unchecks its box for any value but 1.
			if (parBase != null) {
				// Type of MCT
				if (parBase.numMCT == 1) {
					checkBox7.Checked = true;
					radioButton1.Enabled = true;
					radioButton2.Enabled = true;
					radioButton1.Checked = true;
					radioButton2.Checked = false;
				} else if (parBase.numMCT == 2) {
					checkBox7.Checked = true;
					radioButton1.Enabled = true;
					radioButton2.Enabled = true;
					radioButton1.Checked = false;
					radioButton2.Checked = true;
				} else {
					checkBox7.Checked = false;
					radioButton1.Enabled = false;
					radioButton2.Enabled = false;
				}
				// Estimates of best linear unbiased estimator
				if (parBase.isEGV == 1) {
					checkBox1.Checked = true;
				} else {
					checkBox1.Checked = false;
				}
				// Frequency distribution
				if (parBase.isFRQ == 1) {
					checkBox2.Checked = true;
				} else {
					checkBox2.Checked = false;
				}
				// number of groups
				numericUpDown1.Value = Convert.ToDecimal (parBase.numberGroups);
				// Q-Q plot of error effects
				if (parBase.isQQP == 1) {
					checkBox3.Checked = true;
				} else {
					checkBox3.Checked = false;
				}
				// Correlation analysis of phenotype
				if (parBase.isCOE == 1) {
					checkBox4.Checked = true;
				} else {
					checkBox4.Checked = false;
				}
				// Principal components analysis
				if (parBase.isPCA == 1) {
					checkBox5.Checked = true;
				} else {
					checkBox5.Checked = false;
				}
				// Stability analysis of genotypes
				if (parBase.isGSA == 1) {
					checkBox6.Checked = true;
				} else {
					checkBox6.Checked = false;
				}
			}
		}

		void CheckBox1_MouseClick (object sender, MouseEventArgs e)
		{
			// By the time MouseClick fires the box has already toggled, so Checked is the new
			// state.
			if (checkBox1.Checked) {
				parBase.isEGV = 1;
			} else {
				parBase.isEGV = 0;
			}
			SaveData ();
		}

		void CheckBox2_MouseClick (object sender, MouseEventArgs e)
		{
			if (checkBox2.Checked) {
				parBase.isFRQ = 1;
			} else {
				parBase.isFRQ = 0;
			}
			SaveData ();
		}

		/// <summary>
		/// This also fires when RefreshInterface assigns a different Value, so a refresh can write
		/// the par file.
		/// </summary>
		void NumericUpDown1_ValueChanged (object sender, EventArgs e)
		{
			int num = Convert.ToInt32 (numericUpDown1.Value);
			if (parBase.numberGroups != num) {
				parBase.numberGroups = num;
			}
			SaveData ();
		}

		void CheckBox3_MouseClick (object sender, MouseEventArgs e)
		{
			if (checkBox3.Checked) {
				parBase.isQQP = 1;
			} else {
				parBase.isQQP = 0;
			}
			SaveData ();
		}

		void CheckBox4_MouseClick (object sender, MouseEventArgs e)
		{
			if (checkBox4.Checked) {
				parBase.isCOE = 1;
			} else {
				parBase.isCOE = 0;
			}
			SaveData ();
		}

		void CheckBox5_MouseClick (object sender, MouseEventArgs e)
		{
			if (checkBox5.Checked) {
				parBase.isPCA = 1;
			} else {
				parBase.isPCA = 0;
			}
			SaveData ();
		}

		void CheckBox6_MouseClick (object sender, MouseEventArgs e)
		{
			if (checkBox6.Checked) {
				parBase.isGSA = 1;
			} else {
				parBase.isGSA = 0;
			}
			SaveData ();
		}

		void CheckBox7_MouseClick (object sender, MouseEventArgs e)
		{
			if (checkBox7.Checked) {
				radioButton1.Enabled = true;
				radioButton2.Enabled = true;
				// If neither radio is set, ascending is chosen, so a ticked box always leaves
				// numMCT at 1 or 2 here.
				if (radioButton1.Checked) {
					parBase.numMCT = 1;
				} else if (radioButton2.Checked) {
					parBase.numMCT = 2;
				} else {
					radioButton1.Checked = true;
					parBase.numMCT = 1;
				}
			} else {
				// Clearing keeps the radios' checked state, so ticking the box again restores the
				// earlier order.
				radioButton1.Enabled = false;
				radioButton2.Enabled = false;
				parBase.numMCT = 0;
			}
			SaveData ();
		}
		
		void RadioButton1_MouseClick (object sender, MouseEventArgs e)
		{
			// Both radios are set explicitly so the pair and numMCT stay in step.
			radioButton1.Checked = true;
			radioButton2.Checked = false;
			parBase.numMCT = 1;
			SaveData ();
		}

		void RadioButton2_MouseClick (object sender, MouseEventArgs e)
		{
			radioButton1.Checked = false;
			radioButton2.Checked = true;
			parBase.numMCT = 2;
			SaveData ();
		}

	}
}
