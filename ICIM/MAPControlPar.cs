/*
 * A WinForms control that edits a MAPPar parameter object through four group boxes: grouping,
 * ordering, rippling and output. SetData binds the parameter object and the marker count, and
 * RefreshInterface copies the stored values into the controls. Each control handler writes its
 * value back into parBase and raises EventOut with outEventType 2 and an empty methodName. The
 * four action buttons act only while their ImageIndex is 0; they raise a type-2 event followed by
 * a type-1 event that names the step. GetControlFile reads a MAPControlFile's status to set button
 * states and shows an estimated ordering time as a tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ICIM
{
	/// <summary>
	/// Summary description for MAPControlPar.
	/// </summary>
	public class MAPControlPar : ControlParBase
	{
		#region Variables

		private IContainer components;
		private ImageList imageList1;
		private Panel MAPpanel;
		private GroupBox groupBox3;
		private NumericUpDown numericUpDown4;
		public Button buttonRipple;
		private ComboBox comboBox2;
		private GroupBox groupBox4;
		private CheckBox checkBoxOut4;
		public Button buttonOutput;
		private CheckBox checkBoxOut3;
		private CheckBox checkBoxOut1;
		private CheckBox checkBoxOut2;
		private GroupBox groupBox2;
		public Button buttonOrder;
		private ComboBox comboBoxOrder1;
		private GroupBox groupBox1;
		public Button buttonGroup;
		private ToolTip toolTip1;
		private ComboBox comboBoxGroup2;
		private ComboBox comboBoxOrder2;
		private ComboBox comboBoxGroup1;
		private ComboBox comboBoxOrder4;
		private NumericUpDown numericUpDownOrder1;
		private ComboBox comboBoxOrder3;
		private NumericUpDown numericUpDownGroup1;
		private Label label1;
		private NumericUpDown numericUpDownGroup3;
		private NumericUpDown numericUpDownGroup2;
		/// <summary>
		/// The parameter object that every handler reads and writes. It is null until SetData runs,
		/// and only SaveData and RefreshInterface check for that.
		/// </summary>
		public MAPPar parBase;
		private NumericUpDown numericUpDownGroup4;
		/// <summary>
		/// Subscribers get no payload in the EventArgs, so they read outEventType and methodName
		/// from the sender, which each caller sets just before raising.
		/// </summary>
		public override event ControlParBase.OutEventHandler EventOut;
		/// <summary>
		/// Upper bound for the group-number spinner, applied in RefreshInterface. SetData takes it
		/// from the file's marker count.
		/// </summary>
		public int markerNumber = 1;
		#endregion

		#region Constructor

		public MAPControlPar()
		{
			InitializeComponent();

			// Name was set to "MAPControlPar" by InitializeComponent, so that string becomes
			// className.
			this.className = this.Name;
		}

		#endregion

		#region Interface

		/// <summary>
		/// data must be a MAPFile whose GetParClass returns a MAPPar; otherwise one of the casts
		/// throws InvalidCastException.
		/// </summary>
		public override void SetData(FileBase data)
		{
			this.parBase = (MAPPar)data.GetParClass();
			MAPFile fileBase = (MAPFile)data;
			this.markerNumber = fileBase.numberOfMarkers;
		}

		public override void SetDefaultData()
		{
			// Only the parameter object changes here; the controls keep their old values until
			// RefreshInterface is called.
			this.parBase.GetDefault();
		}

		public override ParBase GetPar()
		{
			return parBase;
		}

		public override void SaveData()
		{
			if (this.parBase == null)
			{
				return;
			}

			this.parBase.Save();

			return;
		}

		public override void RefreshInterface()
		{
			if (this.parBase == null)
			{
				return;
			}

			//Group Information
			this.comboBoxGroup1.SelectedIndex = this.parBase.groupingMethod - 1;
			this.numericUpDownGroup1.Value = Convert.ToDecimal(this.parBase.valueOfThresholdLOD);
			this.numericUpDownGroup2.Value = Convert.ToDecimal(this.parBase.valueOfThresholdREC);
			this.numericUpDownGroup3.Value = Convert.ToDecimal(this.parBase.valueOfThresholdDIS);
			this.numericUpDownGroup4.Value = Convert.ToDecimal(this.parBase.groupNumber);
			//缺省时，INDIVIDUAL内数目范围为0--markerNumber
			this.numericUpDownGroup4.Maximum = Convert.ToDecimal(markerNumber);
			// Runs after the method is selected so that the right threshold spinner is shown and
			// the data-type combo is filled from the stored value.
			this.GetStateGroup();
			//Order Information
			this.comboBoxOrder1.SelectedIndex = this.parBase.orderingMethod - 1;
			this.GetStateOrder();
			//Ripple Information
			this.numericUpDown4.Value = Convert.ToDecimal(this.parBase.windowSize);
			this.comboBox2.SelectedIndex = this.parBase.rippleCriteria - 1;
			//Output Information
			this.checkBoxOut1.Checked = this.parBase.isLODmatrix;
			this.checkBoxOut2.Checked = this.parBase.isRecombination;
			this.checkBoxOut3.Checked = this.parBase.isDistancematrix;
			this.checkBoxOut4.Checked = this.parBase.isInputFiles;

			// The assignments above can already raise events through the change handlers. This
			// final type-2 event always fires once after all values are loaded.
			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}

		/// <summary>
		/// The whole body sits inside a catch that ignores exceptions, so a wrong file type or
		/// missing data leaves the buttons in whatever state they had reached.
		/// </summary>
		public override void GetControlFile(ControlFileBase fileBase)
		{
			try
			{
				MAPControlFile controlFile = (MAPControlFile)fileBase;

				if (controlFile.outEventType == 2)
				{
					this.buttonGroup.ImageIndex = 0;
					this.buttonGroup.Enabled = true;

					// With genomeStatus 0 only Grouping is usable. ImageIndex 1 makes a button's
					// click handler return at once.
					if (controlFile.genomeStatus == 0)
					{
						this.buttonOrder.ImageIndex = 1;
						this.buttonRipple.ImageIndex = 1; ;
						this.buttonOutput.ImageIndex = 1;

						this.buttonOrder.Enabled = false;
						this.buttonRipple.Enabled = false;
						this.buttonOutput.Enabled = false;
					}
					else if (controlFile.genomeStatus >= 1)
					{
						this.buttonOrder.ImageIndex = 0;

						if (controlFile.isOrderOne() == true)
						{
							this.buttonRipple.ImageIndex = 1;
						}
						else
						{
							this.buttonRipple.ImageIndex = 0;
						}

						// This check overrides the isOrderOne result above. Ripple therefore ends
						// up active exactly when isOrdered is true, and the same holds for the
						// Enabled block below.
						if (controlFile.isOrdered() == true)
						{
							this.buttonRipple.ImageIndex = 0;
							this.buttonOutput.ImageIndex = 0;
						}
						else
						{
							this.buttonRipple.ImageIndex = 1;
							this.buttonOutput.ImageIndex = 1;
						}

						this.buttonOrder.Enabled = true;
						if (controlFile.isOrderOne() == true)
						{
							this.buttonRipple.Enabled = false;
						}
						else
						{
							this.buttonRipple.Enabled = true;
						}

						if (controlFile.isOrdered() == true)
						{
							this.buttonRipple.Enabled = true;
							this.buttonOutput.Enabled = true;
						}
						else
						{
							this.buttonRipple.Enabled = false;
							this.buttonOutput.Enabled = false;
						}
					}
				}

				// This reads this control's own outEventType, the type of the last event it
				// raised, not the control file's.
				if (outEventType == 2)
				{
					double timeComplexityRate = 0;
					for (int i = 0; i < controlFile.linkageMap.chromosomes.Count; i++)
					{
						// The estimate is summed per chromosome from its marker count.
						int geneNumber = controlFile.linkageMap.chromosomes[i].MarkerId.Count;

						double tmp = 0;
						if (this.parBase.improvementAlgorithm == 1 || this.parBase.improvementAlgorithm == 3)
						{
							// Worked example: 100 markers with algorithm 1 give exp(0.53)/100 ≈
							// 0.017. Any improvementAlgorithm other than 1 to 4 contributes 0.
							tmp = Math.Exp(0.0053 * geneNumber) / geneNumber;
						}
						else if (this.parBase.improvementAlgorithm == 2 || this.parBase.improvementAlgorithm == 4)
						{
							tmp = Math.Exp(0.0164 * geneNumber) / geneNumber;
						}
						double initialOrderTimeComplexityRate = 0;
						if (this.parBase.initialOrder == 1)
						{
							// Initial order 1 scales by the nearest-neighbour count; 10 turns
							// 0.017 into 0.17. Values other than 1 or 2 contribute 0.
							initialOrderTimeComplexityRate = tmp * this.parBase.nearestNeighboringNumber;
						}
						else if (this.parBase.initialOrder == 2)
						{
							initialOrderTimeComplexityRate = tmp;
						}
						timeComplexityRate += initialOrderTimeComplexityRate;
					}
					int hh = 0;
					int mm = 0;
					int ss = 0;
					// The total is treated as seconds. For 3725.4: hh = 1, mm = (3725.4/60 =
					// 62.09) % 60 → 2, ss = 3725.4 % 60 → 5, giving "1(h)2(m)5(s)".
					hh = (int)(timeComplexityRate / 3600);
					mm = (int)(timeComplexityRate / 60 % 60);
					ss = (int)(timeComplexityRate % 60);
					string estimateTime = hh + "(h)" + mm + "(m)" + ss + "(s)";

					// Only k-Optimality (orderingMethod 2) shows the estimate; for other methods
					// the tooltips are cleared with empty text.
					if (this.parBase.orderingMethod == 2)
					{
						this.toolTip1.SetToolTip(this.buttonOrder, estimateTime);
						this.toolTip1.SetToolTip(this.groupBox2, estimateTime);
						this.toolTip1.SetToolTip(this.comboBoxOrder1, estimateTime);
						this.toolTip1.SetToolTip(this.comboBoxOrder2, estimateTime);
						this.toolTip1.SetToolTip(this.comboBoxOrder3, estimateTime);
						this.toolTip1.SetToolTip(this.comboBoxOrder4, estimateTime);
						this.toolTip1.SetToolTip(this.numericUpDownOrder1, estimateTime);
					}
					else
					{
						this.toolTip1.SetToolTip(this.buttonOrder, string.Empty);
						this.toolTip1.SetToolTip(this.groupBox2, string.Empty);
						this.toolTip1.SetToolTip(this.comboBoxOrder1, string.Empty);
						this.toolTip1.SetToolTip(this.comboBoxOrder2, string.Empty);
						this.toolTip1.SetToolTip(this.comboBoxOrder3, string.Empty);
						this.toolTip1.SetToolTip(this.comboBoxOrder4, string.Empty);
						this.toolTip1.SetToolTip(this.numericUpDownOrder1, string.Empty);
					}
				}
			}
			catch
			{
			}
		}

		#endregion

		#region Control Event

		private void comboBoxGroup1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// GetStateGroup runs only when the method really changes, but the event is raised on
			// every call.
			int selectedIndex = this.comboBoxGroup1.SelectedIndex + 1;
			if (this.parBase.groupingMethod != selectedIndex)
			{
				this.parBase.groupingMethod = selectedIndex;
				this.GetStateGroup();
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void comboBoxGroup2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// One combo feeds two fields, depending on the grouping method. With method 3 nothing
			// is stored, but GetStateGroup still runs.
			int selectedIndex = this.comboBoxGroup2.SelectedIndex + 1;
			if (this.parBase.groupingMethod == 1)
			{
				if (this.parBase.byThresholdDataType != selectedIndex)
				{
					this.parBase.byThresholdDataType = selectedIndex;
				}
			}
			else if (this.parBase.groupingMethod == 2)
			{
				if (this.parBase.byGroupDataType != selectedIndex)
				{
					this.parBase.byGroupDataType = selectedIndex;
				}
			}

			this.GetStateGroup();

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void numericUpDownGroup1_ValueChanged(object sender, EventArgs e)
		{
			// The spinner's decimal is converted to double for both the comparison and the stored
			// value.
			if (this.parBase.valueOfThresholdLOD != Convert.ToDouble(this.numericUpDownGroup1.Value))
			{
				this.parBase.valueOfThresholdLOD = Convert.ToDouble(this.numericUpDownGroup1.Value);
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void numericUpDownGroup2_ValueChanged(object sender, EventArgs e)
		{
			if (this.parBase.valueOfThresholdREC != Convert.ToDouble(this.numericUpDownGroup2.Value))
			{
				this.parBase.valueOfThresholdREC = Convert.ToDouble(this.numericUpDownGroup2.Value);
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void numericUpDownGroup3_ValueChanged(object sender, EventArgs e)
		{
			if (this.parBase.valueOfThresholdDIS != Convert.ToDouble(this.numericUpDownGroup3.Value))
			{
				this.parBase.valueOfThresholdDIS = Convert.ToDouble(this.numericUpDownGroup3.Value);
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void numericUpDownGroup4_ValueChanged(object sender, EventArgs e)
		{
			if (Convert.ToInt32(this.parBase.groupNumber) != Convert.ToInt32(this.numericUpDownGroup4.Value))
			{
				this.parBase.groupNumber = Convert.ToInt32(this.numericUpDownGroup4.Value);
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void comboBoxOrder1_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.comboBoxOrder1.SelectedIndex + 1;
			if (this.parBase.orderingMethod != selectedIndex)
			{
				this.parBase.orderingMethod = selectedIndex;
			}

			// GetStateOrder reloads the dependent combos from the values stored for the new
			// method, and that can fire their own handlers.
			this.GetStateOrder();

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void comboBoxOrder2_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.comboBoxOrder2.SelectedIndex + 1;
			// Each ordering method keeps its own data type in a separate field; method 4 stores
			// none.
			if (this.parBase.orderingMethod == 1)      
			{
				if (this.parBase.seriationDataType != selectedIndex)
				{
					this.parBase.seriationDataType = selectedIndex;
				}
			}
			else if (this.parBase.orderingMethod == 2)    
			{
				if (this.parBase.kOptimalityDataType != selectedIndex)
				{
					this.parBase.kOptimalityDataType = selectedIndex;
				}

			}
			else if (this.parBase.orderingMethod == 3)
			{
				if (this.parBase.anchorOrderDataType != selectedIndex)
				{
					this.parBase.anchorOrderDataType = selectedIndex;
				}
			}

			this.comboBox2.SelectedIndex = this.comboBoxOrder2.SelectedIndex;
			this.parBase.rippleCriteria = selectedIndex;

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void comboBoxOrder3_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.comboBoxOrder3.SelectedIndex + 1;
			if (this.parBase.orderingMethod == 2)     
			{
				if (this.parBase.initialOrder != selectedIndex)
				{
					this.parBase.initialOrder = selectedIndex;
				}

				// The nearest-neighbour spinner matters only for initial order 1, the same case in
				// which the time estimate multiplies by nearestNeighboringNumber.
				if (selectedIndex == 1)
				{
					this.numericUpDownOrder1.Enabled = true;
				}
				else
				{
					this.numericUpDownOrder1.Enabled = false;
				}
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void comboBoxOrder4_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.comboBoxOrder4.SelectedIndex + 1;
			// Selections are ignored unless k-Optimality is the current ordering method.
			if (this.parBase.orderingMethod == 2)     
			{
				if (this.parBase.improvementAlgorithm != selectedIndex)
				{
					this.parBase.improvementAlgorithm = selectedIndex;
				}
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void numericUpDownOrder1_ValueChanged(object sender, EventArgs e)
		{
			int value = Convert.ToInt32(this.numericUpDownOrder1.Value);
			if (this.parBase.orderingMethod == 2)     
			{
				if (this.parBase.nearestNeighboringNumber != value)
				{
					this.parBase.nearestNeighboringNumber = value;
				}
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void numericUpDown4_ValueChanged(object sender, EventArgs e)
		{
			// The spinner limits this to 5..8.
			int value = Convert.ToInt32(this.numericUpDown4.Value);
			if (this.parBase.windowSize != value)
			{
				this.parBase.windowSize = value;
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.comboBox2.SelectedIndex + 1;
			if (this.parBase.rippleCriteria != selectedIndex)
			{
				this.parBase.rippleCriteria = selectedIndex;
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void checkBoxOut1_MouseClick(object sender, MouseEventArgs e)
		{
			// Because this handles MouseClick rather than CheckedChanged, setting Checked from
			// RefreshInterface does not write back here. When MouseClick fires the box has already
			// toggled, so Checked holds the new state.
			this.parBase.isLODmatrix = this.checkBoxOut1.Checked;

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void checkBoxOut2_MouseClick(object sender, MouseEventArgs e)
		{
			this.parBase.isRecombination = this.checkBoxOut2.Checked;

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void checkBoxOut3_MouseClick(object sender, MouseEventArgs e)
		{
			this.parBase.isDistancematrix = this.checkBoxOut3.Checked;

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void checkBoxOut4_MouseClick(object sender, MouseEventArgs e)
		{
			this.parBase.isInputFiles = this.checkBoxOut4.Checked;

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());
		}
		private void buttonGtoup_Click(object sender, EventArgs e)
		{
			// The click is gated on ImageIndex 0, set by GetControlFile, rather than on Enabled.
			// The type-2 event is raised before the type-1 event that names the step.
			if (this.buttonGroup.ImageIndex != 0)
			{
				return;
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());

			outEventType = 1;
			methodName = "Group";
			EventOut(this, new EventArgs());
		}
		private void buttonOrder_Click(object sender, EventArgs e)
		{
			if (this.buttonOrder.ImageIndex != 0)
			{
				return;
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());

			outEventType = 1;
			methodName = "Order";
			EventOut(this, new EventArgs());
		}
		private void buttonRipple_Click(object sender, EventArgs e)
		{
			if (this.buttonRipple.ImageIndex != 0)
			{
				return;
			}

			// The window size is re-read from the spinner right before rippling, so the value sent
			// matches what is shown.
			int value = Convert.ToInt32(this.numericUpDown4.Value);
			if (this.parBase.windowSize != value)
			{
				this.parBase.windowSize = value;
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());

			outEventType = 1;
			methodName = "Ripple";
			EventOut(this, new EventArgs());
		}
		private void buttonOutput_Click(object sender, EventArgs e)
		{
			if (this.buttonOutput.ImageIndex != 0)
			{
				return;
			}

			outEventType = 2;
			methodName = string.Empty;
			EventOut(this, new EventArgs());

			outEventType = 1;
			methodName = "Output";
			EventOut(this, new EventArgs());
		}

		#endregion Control Event

		#region Function

		/// <summary>
		/// All four spinners are hidden first, then at most one is shown. Method 1 shows the LOD,
		/// REC or DIS spinner matching the stored data type, method 2 shows the group-number
		/// spinner, and any other method shows none and disables the data-type combo.
		/// </summary>
		private void GetStateGroup()
		{
			this.numericUpDownGroup1.Visible = false;
			this.numericUpDownGroup2.Visible = false;
			this.numericUpDownGroup3.Visible = false;
			this.numericUpDownGroup4.Visible = false;

			if (this.parBase.groupingMethod == 1)
			{
				this.comboBoxGroup2.Enabled = true;
				// A stored code of 0 gives index -1, which clears the selection and matches none
				// of the branches below.
				this.comboBoxGroup2.SelectedIndex = this.parBase.byThresholdDataType - 1;

				if (this.comboBoxGroup2.SelectedIndex == 0)
				{
					this.numericUpDownGroup1.Visible = true;
				}
				else if (this.comboBoxGroup2.SelectedIndex == 1)
				{
					this.numericUpDownGroup2.Visible = true;
				}
				else if (this.comboBoxGroup2.SelectedIndex == 2)
				{
					this.numericUpDownGroup3.Visible = true;
				}
			}
			else if (this.parBase.groupingMethod == 2)
			{
				this.comboBoxGroup2.Enabled = true;
				this.comboBoxGroup2.SelectedIndex = this.parBase.byGroupDataType - 1;
				this.numericUpDownGroup4.Visible = true;
			}
			else
			{
				this.comboBoxGroup2.Enabled = false;
			}
		}

		/// <summary>
		/// Each ordering method enables only the inputs it uses and selects their stored values.
		/// Method 4 disables all of them, and codes outside 1..4 leave the current states
		/// unchanged.
		/// </summary>
		private void GetStateOrder()
		{
			if (this.parBase.orderingMethod == 1)
			{
				this.comboBoxOrder2.Enabled = true;
				this.comboBoxOrder3.Enabled = false;
				this.numericUpDownOrder1.Enabled = false;
				this.comboBoxOrder4.Enabled = false;

				this.comboBoxOrder2.SelectedIndex = this.parBase.seriationDataType - 1;
			}
			else if (this.parBase.orderingMethod == 2)
			{
				this.comboBoxOrder2.Enabled = true;
				this.comboBoxOrder3.Enabled = true;
				// The spinner is enabled here and may be disabled again below, depending on the
				// initial order.
				this.numericUpDownOrder1.Enabled = true;
				this.comboBoxOrder4.Enabled = true;

				this.comboBoxOrder2.SelectedIndex = this.parBase.kOptimalityDataType - 1;
				this.comboBoxOrder3.SelectedIndex = this.parBase.initialOrder - 1;
				// nearestNeighboringNumber must lie within the designer range 1..10000, or the
				// assignment throws.
				this.numericUpDownOrder1.Value = this.parBase.nearestNeighboringNumber;
				this.comboBoxOrder4.SelectedIndex = this.parBase.improvementAlgorithm - 1;

				if (this.parBase.initialOrder == 1)
				{
					this.numericUpDownOrder1.Enabled = true;
				}
				else
				{
					this.numericUpDownOrder1.Enabled = false;
				}
			}
			else if (this.parBase.orderingMethod == 3)
			{
				this.comboBoxOrder2.Enabled = true;
				this.comboBoxOrder3.Enabled = false;
				this.numericUpDownOrder1.Enabled = false;
				this.comboBoxOrder4.Enabled = false;

				this.comboBoxOrder2.SelectedIndex = this.parBase.anchorOrderDataType - 1;
			}
			else if (this.parBase.orderingMethod == 4)
			{
				this.comboBoxOrder2.Enabled = false;
				this.comboBoxOrder3.Enabled = false;
				this.numericUpDownOrder1.Enabled = false;
				this.comboBoxOrder4.Enabled = false;
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// components owns the image list and the tooltip, so disposing it releases both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a docked panel holding the grouping, ordering, ripple and output group boxes from
		/// left to right and wires each control to its handler above. Every action button starts at
		/// ImageIndex 1, so none responds until GetControlFile sets it to 0.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MAPControlPar));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxOrder4 = new System.Windows.Forms.ComboBox();
			this.numericUpDownOrder1 = new System.Windows.Forms.NumericUpDown();
			this.comboBoxOrder3 = new System.Windows.Forms.ComboBox();
			this.comboBoxOrder2 = new System.Windows.Forms.ComboBox();
			this.comboBoxOrder1 = new System.Windows.Forms.ComboBox();
			this.buttonOrder = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numericUpDownGroup4 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownGroup3 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownGroup2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownGroup1 = new System.Windows.Forms.NumericUpDown();
			this.comboBoxGroup1 = new System.Windows.Forms.ComboBox();
			this.comboBoxGroup2 = new System.Windows.Forms.ComboBox();
			this.buttonGroup = new System.Windows.Forms.Button();
			this.MAPpanel = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
			this.buttonRipple = new System.Windows.Forms.Button();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxOut4 = new System.Windows.Forms.CheckBox();
			this.buttonOutput = new System.Windows.Forms.Button();
			this.checkBoxOut3 = new System.Windows.Forms.CheckBox();
			this.checkBoxOut1 = new System.Windows.Forms.CheckBox();
			this.checkBoxOut2 = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrder1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup1)).BeginInit();
			this.MAPpanel.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			//
			// imageList1
			//
			// Two blank 16x16 images built here: the buttons act only on image 0 (enabled), 1 is disabled.
			this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(32, 16));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Eshift_r_edit.gif");
			this.imageList1.Images.SetKeyName(1, "shift_r_edit.gif");
			//
			// toolTip1
			//
			this.toolTip1.AutomaticDelay = 100;
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 100;
			this.toolTip1.ReshowDelay = 20;
			this.toolTip1.ShowAlways = true;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "Predicted time to spend";
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.comboBoxOrder4);
			this.groupBox2.Controls.Add(this.numericUpDownOrder1);
			this.groupBox2.Controls.Add(this.comboBoxOrder3);
			this.groupBox2.Controls.Add(this.comboBoxOrder2);
			this.groupBox2.Controls.Add(this.comboBoxOrder1);
			this.groupBox2.Controls.Add(this.buttonOrder);
			this.groupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(190, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(217, 137);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			//
			// comboBoxOrder4
			//
			this.comboBoxOrder4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOrder4.FormattingEnabled = true;
			this.comboBoxOrder4.Items.AddRange(new object[] {
            "2-OptTSP",
            "3-OptTSP",
            "2-OptMAP",
            "3-OptMAP"});
			this.comboBoxOrder4.Location = new System.Drawing.Point(105, 44);
			this.comboBoxOrder4.Name = "comboBoxOrder4";
			this.comboBoxOrder4.Size = new System.Drawing.Size(93, 23);
			this.comboBoxOrder4.TabIndex = 25;
			this.comboBoxOrder4.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrder4_SelectedIndexChanged);
			//
			// numericUpDownOrder1
			//
			this.numericUpDownOrder1.Location = new System.Drawing.Point(145, 74);
			this.numericUpDownOrder1.Maximum = new System.Decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownOrder1.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownOrder1.Name = "numericUpDownOrder1";
			this.numericUpDownOrder1.Size = new System.Drawing.Size(52, 21);
			this.numericUpDownOrder1.TabIndex = 24;
			this.numericUpDownOrder1.Value = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownOrder1.ValueChanged += new System.EventHandler(this.numericUpDownOrder1_ValueChanged);
			//
			// comboBoxOrder3
			//
			this.comboBoxOrder3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOrder3.FormattingEnabled = true;
			this.comboBoxOrder3.Items.AddRange(new object[] {
            "NN Initials",
            "Previous Order",
            "Shortest NN"});
			this.comboBoxOrder3.Location = new System.Drawing.Point(10, 73);
			this.comboBoxOrder3.Name = "comboBoxOrder3";
			this.comboBoxOrder3.Size = new System.Drawing.Size(121, 23);
			this.comboBoxOrder3.TabIndex = 23;
			this.comboBoxOrder3.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrder3_SelectedIndexChanged);
			//
			// comboBoxOrder2
			//
			this.comboBoxOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOrder2.FormattingEnabled = true;
			this.comboBoxOrder2.Items.AddRange(new object[] {
            "By LOD",
            "By REC",
            "By DIS"});
			this.comboBoxOrder2.Location = new System.Drawing.Point(10, 44);
			this.comboBoxOrder2.Name = "comboBoxOrder2";
			this.comboBoxOrder2.Size = new System.Drawing.Size(85, 23);
			this.comboBoxOrder2.TabIndex = 21;
			this.comboBoxOrder2.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrder2_SelectedIndexChanged);
			//
			// comboBoxOrder1
			//
			this.comboBoxOrder1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOrder1.FormattingEnabled = true;
			this.comboBoxOrder1.Items.AddRange(new object[] {
            "Seriation",
            "k-Optimality",
            "Anchor Order ",
            "Input Order"});
			this.comboBoxOrder1.Location = new System.Drawing.Point(10, 15);
			this.comboBoxOrder1.Name = "comboBoxOrder1";
			this.comboBoxOrder1.Size = new System.Drawing.Size(188, 23);
			this.comboBoxOrder1.TabIndex = 1;
			this.comboBoxOrder1.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrder1_SelectedIndexChanged);
			//
			// buttonOrder
			//
			this.buttonOrder.ImageIndex = 1;
			this.buttonOrder.ImageList = this.imageList1;
			this.buttonOrder.Location = new System.Drawing.Point(73, 101);
			this.buttonOrder.Name = "buttonOrder";
			this.buttonOrder.Size = new System.Drawing.Size(75, 23);
			this.buttonOrder.TabIndex = 4;
			this.buttonOrder.Text = "Ordering";
			this.buttonOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonOrder.UseVisualStyleBackColor = true;
			this.buttonOrder.Click += new System.EventHandler(this.buttonOrder_Click);
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.numericUpDownGroup4);
			this.groupBox1.Controls.Add(this.numericUpDownGroup3);
			this.groupBox1.Controls.Add(this.numericUpDownGroup2);
			this.groupBox1.Controls.Add(this.numericUpDownGroup1);
			this.groupBox1.Controls.Add(this.comboBoxGroup1);
			this.groupBox1.Controls.Add(this.comboBoxGroup2);
			this.groupBox1.Controls.Add(this.buttonGroup);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(2, 2);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Size = new System.Drawing.Size(183, 137);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			//
			// numericUpDownGroup4
			//
			this.numericUpDownGroup4.Location = new System.Drawing.Point(110, 46);
			this.numericUpDownGroup4.Maximum = new System.Decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownGroup4.Name = "numericUpDownGroup4";
			this.numericUpDownGroup4.Size = new System.Drawing.Size(56, 21);
			this.numericUpDownGroup4.TabIndex = 29;
			this.numericUpDownGroup4.ValueChanged += new System.EventHandler(this.numericUpDownGroup4_ValueChanged);
			//
			// numericUpDownGroup3
			//
			this.numericUpDownGroup3.DecimalPlaces = 1;
			this.numericUpDownGroup3.Location = new System.Drawing.Point(110, 46);
			this.numericUpDownGroup3.Name = "numericUpDownGroup3";
			this.numericUpDownGroup3.Size = new System.Drawing.Size(56, 21);
			this.numericUpDownGroup3.TabIndex = 28;
			this.numericUpDownGroup3.ValueChanged += new System.EventHandler(this.numericUpDownGroup3_ValueChanged);
			//
			// numericUpDownGroup2
			//
			this.numericUpDownGroup2.DecimalPlaces = 2;
			this.numericUpDownGroup2.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDownGroup2.Location = new System.Drawing.Point(110, 46);
			this.numericUpDownGroup2.Maximum = new System.Decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.numericUpDownGroup2.Name = "numericUpDownGroup2";
			this.numericUpDownGroup2.Size = new System.Drawing.Size(56, 21);
			this.numericUpDownGroup2.TabIndex = 27;
			this.numericUpDownGroup2.ValueChanged += new System.EventHandler(this.numericUpDownGroup2_ValueChanged);
			//
			// numericUpDownGroup1
			//
			this.numericUpDownGroup1.DecimalPlaces = 1;
			this.numericUpDownGroup1.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownGroup1.Location = new System.Drawing.Point(110, 46);
			this.numericUpDownGroup1.Maximum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownGroup1.Name = "numericUpDownGroup1";
			this.numericUpDownGroup1.Size = new System.Drawing.Size(56, 21);
			this.numericUpDownGroup1.TabIndex = 26;
			this.numericUpDownGroup1.ValueChanged += new System.EventHandler(this.numericUpDownGroup1_ValueChanged);
			//
			// comboBoxGroup1
			//
			this.comboBoxGroup1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroup1.FormattingEnabled = true;
			this.comboBoxGroup1.Items.AddRange(new object[] {
            "Threshold Value",
            "Group Number",
            "Anchor Only"});
			this.comboBoxGroup1.Location = new System.Drawing.Point(10, 15);
			this.comboBoxGroup1.Name = "comboBoxGroup1";
			this.comboBoxGroup1.Size = new System.Drawing.Size(156, 23);
			this.comboBoxGroup1.TabIndex = 25;
			this.comboBoxGroup1.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup1_SelectedIndexChanged);
			//
			// comboBoxGroup2
			//
			this.comboBoxGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroup2.FormattingEnabled = true;
			this.comboBoxGroup2.Items.AddRange(new object[] {
            "By LOD",
            "By REC",
            "By DIS"});
			this.comboBoxGroup2.Location = new System.Drawing.Point(10, 44);
			this.comboBoxGroup2.Name = "comboBoxGroup2";
			this.comboBoxGroup2.Size = new System.Drawing.Size(85, 23);
			this.comboBoxGroup2.TabIndex = 20;
			this.comboBoxGroup2.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup2_SelectedIndexChanged);
			//
			// buttonGroup
			//
			this.buttonGroup.ImageIndex = 1;
			this.buttonGroup.ImageList = this.imageList1;
			this.buttonGroup.Location = new System.Drawing.Point(60, 101);
			this.buttonGroup.Name = "buttonGroup";
			this.buttonGroup.Size = new System.Drawing.Size(75, 23);
			this.buttonGroup.TabIndex = 12;
			this.buttonGroup.Text = "Grouping";
			this.buttonGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonGroup.UseVisualStyleBackColor = true;
			this.buttonGroup.Click += new System.EventHandler(this.buttonGtoup_Click);
			//
			// MAPpanel
			//
			this.MAPpanel.AutoScroll = true;
			this.MAPpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.MAPpanel.Controls.Add(this.groupBox3);
			this.MAPpanel.Controls.Add(this.groupBox4);
			this.MAPpanel.Controls.Add(this.groupBox2);
			this.MAPpanel.Controls.Add(this.groupBox1);
			this.MAPpanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MAPpanel.Location = new System.Drawing.Point(0, 0);
			this.MAPpanel.Name = "MAPpanel";
			this.MAPpanel.Size = new System.Drawing.Size(800, 151);
			this.MAPpanel.TabIndex = 7;
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.numericUpDown4);
			this.groupBox3.Controls.Add(this.buttonRipple);
			this.groupBox3.Controls.Add(this.comboBox2);
			this.groupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(413, 2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(174, 137);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 15);
			this.label1.TabIndex = 13;
			this.label1.Text = "Window Size:";
			//
			// numericUpDown4
			//
			this.numericUpDown4.Location = new System.Drawing.Point(107, 15);
			this.numericUpDown4.Maximum = new System.Decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown4.Minimum = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(52, 21);
			this.numericUpDown4.TabIndex = 12;
			this.numericUpDown4.Value = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			//
			// buttonRipple
			//
			this.buttonRipple.ImageIndex = 1;
			this.buttonRipple.ImageList = this.imageList1;
			this.buttonRipple.Location = new System.Drawing.Point(47, 101);
			this.buttonRipple.Name = "buttonRipple";
			this.buttonRipple.Size = new System.Drawing.Size(75, 23);
			this.buttonRipple.TabIndex = 5;
			this.buttonRipple.Text = "Rippling";
			this.buttonRipple.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonRipple.UseVisualStyleBackColor = true;
			this.buttonRipple.Click += new System.EventHandler(this.buttonRipple_Click);
			//
			// comboBox2
			//
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Items.AddRange(new object[] {
            "By LOD",
            "By REC",
            "By DIS"});
			this.comboBox2.Location = new System.Drawing.Point(10, 44);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(85, 23);
			this.comboBox2.TabIndex = 3;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			//
			// groupBox4
			//
			this.groupBox4.Controls.Add(this.checkBoxOut4);
			this.groupBox4.Controls.Add(this.buttonOutput);
			this.groupBox4.Controls.Add(this.checkBoxOut3);
			this.groupBox4.Controls.Add(this.checkBoxOut1);
			this.groupBox4.Controls.Add(this.checkBoxOut2);
			this.groupBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(592, 2);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(202, 137);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			//
			// checkBoxOut4
			//
			this.checkBoxOut4.AutoSize = true;
			this.checkBoxOut4.Location = new System.Drawing.Point(7, 77);
			this.checkBoxOut4.Name = "checkBoxOut4";
			this.checkBoxOut4.Size = new System.Drawing.Size(159, 19);
			this.checkBoxOut4.TabIndex = 8;
			this.checkBoxOut4.Text = "QTL Mapping Input Files";
			this.checkBoxOut4.UseVisualStyleBackColor = true;
			this.checkBoxOut4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxOut4_MouseClick);
			//
			// buttonOutput
			//
			this.buttonOutput.ImageIndex = 1;
			this.buttonOutput.ImageList = this.imageList1;
			this.buttonOutput.Location = new System.Drawing.Point(54, 101);
			this.buttonOutput.Name = "buttonOutput";
			this.buttonOutput.Size = new System.Drawing.Size(75, 23);
			this.buttonOutput.TabIndex = 7;
			this.buttonOutput.Text = "Outputting";
			this.buttonOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonOutput.UseVisualStyleBackColor = true;
			this.buttonOutput.Click += new System.EventHandler(this.buttonOutput_Click);
			//
			// checkBoxOut3
			//
			this.checkBoxOut3.AutoSize = true;
			this.checkBoxOut3.Location = new System.Drawing.Point(7, 56);
			this.checkBoxOut3.Name = "checkBoxOut3";
			this.checkBoxOut3.Size = new System.Drawing.Size(152, 19);
			this.checkBoxOut3.TabIndex = 6;
			this.checkBoxOut3.Text = "Pairwise Distance (cM)";
			this.checkBoxOut3.UseVisualStyleBackColor = true;
			this.checkBoxOut3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxOut3_MouseClick);
			//
			// checkBoxOut1
			//
			this.checkBoxOut1.AutoSize = true;
			this.checkBoxOut1.Location = new System.Drawing.Point(7, 18);
			this.checkBoxOut1.Name = "checkBoxOut1";
			this.checkBoxOut1.Size = new System.Drawing.Size(86, 19);
			this.checkBoxOut1.TabIndex = 5;
			this.checkBoxOut1.Text = "LOD Score";
			this.checkBoxOut1.UseVisualStyleBackColor = true;
			this.checkBoxOut1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxOut1_MouseClick);
			//
			// checkBoxOut2
			//
			this.checkBoxOut2.AutoSize = true;
			this.checkBoxOut2.Location = new System.Drawing.Point(7, 36);
			this.checkBoxOut2.Name = "checkBoxOut2";
			this.checkBoxOut2.Size = new System.Drawing.Size(170, 19);
			this.checkBoxOut2.TabIndex = 3;
			this.checkBoxOut2.Text = "Recombination Frequency";
			this.checkBoxOut2.UseVisualStyleBackColor = true;
			this.checkBoxOut2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxOut2_MouseClick);
			//
			// MAPControlPar
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.MAPpanel);
			this.Name = "MAPControlPar";
			this.Size = new System.Drawing.Size(800, 151);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrder1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroup1)).EndInit();
			this.MAPpanel.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
