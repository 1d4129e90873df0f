/*
 * Shows digenic epistasis results as a ring graph drawn by mlDrawControl1, and lets the user
 * choose which traits are drawn and the LOD threshold used. SetData should run before the form is
 * shown, because the Load handler reads figuresRing and the control's trait lists, then sets the
 * title, fills the trait menu and draws. The trait selection lives on the draw control: TraitID 0
 * shows every trait, 1 to TraitNum shows one, -1 leaves the flags alone, and Trait holds one
 * visibility flag per trait. Every handler that changes that selection calls Change_T_ToolStrip
 * before Draw, so the menu checks and arrow buttons match what is drawn.
 */
using System;
using System.Windows.Forms;

namespace ICIM
{
    public partial class BIPFormGraphicsRing : Form
    {
        private void FormGraphicsRing_Load(object sender, EventArgs e)
        {
            // The title depends on the analysis method; any other method name keeps the title set
            // in InitializeComponent.
            if (figuresRing.methodName == "IMEPIQ")
            {
                this.Text = "[Graph] Digenic epistasis from IM - " + figuresRing.inputfilePathAbs;
            }
            if (figuresRing.methodName == "ICIMEPIQ")
            {
                this.Text = "[Graph] Digenic epistasis from ICIM - " + figuresRing.inputfilePathAbs;
            }

            toolStripLabel2.ToolTipText = "Select Trait";
            toolStripLabel3.ToolTipText = "Interactions with Higher LOD Value";

            this.toolStripLabel2.DropDownItems.Clear();
            // Builds a first menu from the Trait flags. It uses the file's trait names only when
            // there is one name per trait, and otherwise names like trait1, trait2.
            // Change_T_ToolStrip below clears this menu and rebuilds it from
            // mlDrawControl1.Traits.
            for (int i = 0; i < this.mlDrawControl1.Trait.Count; i++)
            {
                string name;
                if (this.figuresRing.traitName.Count == this.figuresRing.traitNum)
                {
                    name = this.figuresRing.traitName[i];
                }
                else
                {
                    name = "trait" + (i + 1).ToString();
                }
                ToolStripMenuItem ts = new ToolStripMenuItem(name);
                ts.CheckOnClick = mlDrawControl1.Trait[i];
                ts.Checked = true;
                this.toolStripLabel2.DropDownItems.Add(ts);
            }
            // Setting Value raises ValueChanged only when it differs from the current value, and
            // that handler then sets LODValue and redraws.
            this.numericUpDown1.Value = Convert.ToDecimal(mlDrawControl1.LODValue);
            // Runs the button path with the current TraitID, so the Trait flags, menu checks and
            // arrow buttons agree before the first Draw.
            Change_T_ToolStrip();

            this.mlDrawControl1.Draw();
        }


        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            this.mlDrawControl1.SaveImage();
        }

        private void PrinttoolStripButton_Click(object sender, EventArgs e)
        {
            this.mlDrawControl1.PrintImage();
        }
        
        private void HelptoolStripButton_Click(object sender, EventArgs e)
        {
           OpenHelp.OpenManual();
        }

        private void toolStripButton_T_Previous_Click(object sender, EventArgs e)
        {
            // Stops at trait 1, so the arrows never switch to the all-traits view (TraitID 0).
            if (mlDrawControl1.TraitID > 1)
            {
                mlDrawControl1.TraitID -= 1;
                Change_T_ToolStrip();
                mlDrawControl1.Draw();
            }

        }

        private void toolStripButton_T_Next_Click(object sender, EventArgs e)
        {
            // Stops at TraitNum; in all-traits mode Change_T_ToolStrip has already disabled this
            // button.
            if (mlDrawControl1.TraitID < mlDrawControl1.TraitNum)
            {
                mlDrawControl1.TraitID += 1;
                Change_T_ToolStrip();
                mlDrawControl1.Draw();
            }
        }

        private void toolStripLabel4_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click is raised, so Checked is the new state:
            // checked switches to all traits, and unchecked returns to the first trait.
            if (this.toolStripLabel4.Checked)
            {
                mlDrawControl1.TraitID = 0;
            }
            else
            {
                mlDrawControl1.TraitID = 1;
            }
            Change_T_ToolStrip();
            mlDrawControl1.Draw();
        }

        private void toolStripLabel2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The item's position in the menu is its index in Trait, because Change_T_ToolStrip
            // adds the items in that order.
            int index = this.toolStripLabel2.DropDownItems.IndexOf(e.ClickedItem);

            Change_T_ToolStrip(index);
            mlDrawControl1.Draw();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The threshold is kept on the control as a float; the spinner steps by 0.1 and shows
            // one decimal place.
            mlDrawControl1.LODValue = Convert.ToSingle(numericUpDown1.Value);
            mlDrawControl1.Draw();
        }

        private void Change_T_ToolStrip()
        {
            Change_T_ToolStrip(-1);
        }

        /// <summary>
        /// A NumID of 0 or more comes from a menu click and is the chosen trait's index; -1 comes
        /// from the buttons and the Load handler and applies TraitID as it stands. In both cases
        /// TraitID -1 leaves the flags unchanged.
        /// </summary>
        private void Change_T_ToolStrip(int NumID)
        {
            if (NumID >= 0)//menu click
            {
                if (mlDrawControl1.TraitID != -1)
                {
                    // In all-traits mode a click toggles only that trait's flag, so several traits
                    // can stay visible.
                    if (mlDrawControl1.TraitID == 0)
                    {
                        if (mlDrawControl1.Trait[NumID])
                        {
                            mlDrawControl1.Trait[NumID] = false;
                        }
                        else
                        {
                            mlDrawControl1.Trait[NumID] = true;
                        }
                    }
                    else
                    {
                        // In single-trait mode the clicked trait becomes the only visible one and
                        // TraitID moves to it; for example, a click on the third item gives
                        // Trait[2] true and TraitID 3.
                        for (int j = 0; j < mlDrawControl1.Trait.Count; j++)
                        {
                            if (NumID == j)
                            {
                                mlDrawControl1.Trait[j] = true;
                                mlDrawControl1.TraitID = j + 1;
                                continue;
                            }
                            mlDrawControl1.Trait[j] = false;
                        }
                    }
                }
            }
            else//button click
            {
                if (mlDrawControl1.TraitID != -1)
                {
                    if (mlDrawControl1.TraitID == 0)
                    {
                        for (int j = 0; j < mlDrawControl1.Trait.Count; j++)
                        {
                            mlDrawControl1.Trait[j] = true;
                        }
                    }
                    else
                    { 
                        // TraitID counts from 1, so TraitID 2 leaves just Trait[1] true.
                        for (int i = 0; i < mlDrawControl1.Trait.Count; i++)
                        {
                            if (mlDrawControl1.TraitID - 1 == i)
                            {
                                mlDrawControl1.Trait[i] = true;
                                continue;
                            }
                            mlDrawControl1.Trait[i] = false;
                        }
                    }
                }
            }

            this.toolStripLabel2.DropDownItems.Clear();
            // Each menu item is checked to match its Trait flag, so Trait needs at least as many
            // entries as Traits.
            for (int i = 0; i < mlDrawControl1.Traits.Count; i++)
            {
                ToolStripMenuItem ts = new ToolStripMenuItem(mlDrawControl1.Traits[i]);
                ts.CheckOnClick = true;
                if (this.mlDrawControl1.Trait[i])
                {
                    ts.Checked = true;
                }
                this.toolStripLabel2.DropDownItems.Add(ts);
            }
            // Both arrows are off with a single trait or in all-traits mode. Previous is off at
            // trait 1, Next is off at TraitNum, and both are on in between; for example, TraitNum
            // 3 and TraitID 2 enable both.
            if (mlDrawControl1.TraitNum == 1)
            {
                toolStripButton_T_Previous.Enabled = false;
                toolStripButton_T_Next.Enabled = false;
                return;
            }
            else if (mlDrawControl1.TraitID == 0)
            {
                toolStripButton_T_Previous.Enabled = false;
                toolStripButton_T_Next.Enabled = false;
                return;
            }
            else if (mlDrawControl1.TraitID == 1)
            {
                toolStripButton_T_Previous.Enabled = false;
                toolStripButton_T_Next.Enabled = true;
                return;
            }
            else if (mlDrawControl1.TraitID == mlDrawControl1.TraitNum)
            {
                toolStripButton_T_Previous.Enabled = true;
                toolStripButton_T_Next.Enabled = false;
                return;
            }
            toolStripButton_T_Previous.Enabled = true;
            toolStripButton_T_Next.Enabled = true;

        }


    }
}
