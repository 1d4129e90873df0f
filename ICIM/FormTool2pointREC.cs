/*
 * Collects a population type, the type of each of two markers and nine genotype-class counts, then
 * passes them to the native two-point routine through DllFortran and shows its six results. The
 * combo box indexes are turned into the routine's codes by PopulationType and TwoMarkerCodomID.
 * The counts are read from the boxes' text in row order: marker A genotype, then marker B
 * genotype.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Two-point recombination calculator: from the counts of the nine two-marker genotype classes
    /// (marker A 2/1/0 by marker B 2/1/0; a dominant marker's 12 counts under 2, a recessive
    /// marker's 10 under 0) the native ToolTwoPointREC gives the recombination frequency, its
    /// standard deviation, LOD, P value and the Haldane and Kosambi map distances.
    /// </summary>
    public class FormTool2pointREC : Form
    {
        // Population types with their cross codes (as written for Cartographer by BIPFile).
        private static readonly int[] populationTypes = { 1, 2, 3, 4, 7, 8, 9, 10 };
        /// <summary>
        /// Parallel to populationTypes by index. Both arrays must keep the same length and order,
        /// because the combo items are built from them pair by pair.
        /// </summary>
        private static readonly string[] populationNames = { "B1", "B2", "Ri0", "Ri1", "SF2", "SF3", "B12", "B22" };
        private static readonly string[] markerTypes = { "Codominant", "Dominant", "Recessive" };
        private static readonly string[] genotypes = { "2", "1", "0" };

        private Project project;
        private ComboBox comboBoxPopulation;
        private ComboBox comboBoxMarkerA;
        private ComboBox comboBoxMarkerB;
        private NumericUpDown[] numericN;
        private TextBox[] textResults;
        private Button buttonCalculate;

        public FormTool2pointREC(Project project)
        {
            this.project = project;
            InitializeComponent();
        }

        /// <summary>
        /// The combo box index is mapped to a cross code. The default index 4 gives 7, shown as "7
        /// (SF2)".
        /// </summary>
        public int PopulationType
        {
            get { return populationTypes[comboBoxPopulation.SelectedIndex]; }
        }

        /// <summary>
        /// 1..9: marker A type (codominant, dominant, recessive) by marker B type.
        /// </summary>
        public int TwoMarkerCodomID
        {
            // Row by row: A=Codominant and B=Codominant gives 1, and A=Dominant (1) with
            // B=Recessive (2) gives 1*3+2+1=6.
            get { return comboBoxMarkerA.SelectedIndex * 3 + comboBoxMarkerB.SelectedIndex + 1; }
        }

        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            // Nine counts, laid out as index a*3+b with a the marker A genotype row (2, 1, 0) and
            // b the marker B column.
            float[] N = new float[numericN.Length];
            for (int i = 0; i < N.Length; i++)
            {
                // The count as shown: under Mono a NumericUpDown's Value misses every other edit typed in.
                float.TryParse(numericN[i].Text, out N[i]);
            }
            // The six outputs start at 0, and the routine writes them back through ref.
            float recomFreq = 0, std = 0, lod = 0, pvalue = 0, haldane = 0, kosambi = 0;
            // A new DllFortran is created and DoFortran is called on it before the routine on each
            // click.
            DllFortran fortran = new DllFortran();
            fortran.DoFortran();
            fortran.TOOLTWOPOINTREC(PopulationType, TwoMarkerCodomID, N, ref recomFreq, ref std, ref lod, ref pvalue, ref haldane, ref kosambi);
            // The order matches resultLabels and textResults, and each value is shown with four
            // decimals.
            float[] results = { recomFreq, std, lod, pvalue, haldane, kosambi };
            for (int i = 0; i < results.Length; i++)
            {
                textResults[i].Text = results[i].ToString("0.0000");
            }
        }

        /// <summary>
        /// The layout is fixed in pixels for a 360 by 440 dialog that cannot be resized or
        /// maximised.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxPopulation = new ComboBox();
            this.comboBoxMarkerA = new ComboBox();
            this.comboBoxMarkerB = new ComboBox();
            this.buttonCalculate = new Button();
            this.SuspendLayout();
            // 
            // population and marker types
            // 
            ComboBox[] combos = { comboBoxPopulation, comboBoxMarkerA, comboBoxMarkerB };
            string[] comboLabels = { "Population", "Marker A", "Marker B" };
            for (int i = 0; i < combos.Length; i++)
            {
                this.Controls.Add(new Label { Text = comboLabels[i], Location = new Point(12, 15 + 30 * i), Size = new Size(80, 20) });
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Location = new Point(96, 12 + 30 * i);
                combos[i].Size = new Size(160, 23);
                this.Controls.Add(combos[i]);
            }
            for (int i = 0; i < populationTypes.Length; i++)
            {
                comboBoxPopulation.Items.Add(populationTypes[i] + " (" + populationNames[i] + ")");
            }
            comboBoxMarkerA.Items.AddRange(markerTypes);
            comboBoxMarkerB.Items.AddRange(markerTypes);
            comboBoxPopulation.SelectedIndex = 4;
            comboBoxMarkerA.SelectedIndex = 0;
            comboBoxMarkerB.SelectedIndex = 0;
            // 
            // genotype class counts: rows marker A, columns marker B
            // 
            this.numericN = new NumericUpDown[9];
            for (int a = 0; a < 3; a++)
            {
                this.Controls.Add(new Label { Text = "B=" + genotypes[a], Location = new Point(96 + 80 * a, 105), Size = new Size(70, 20) });
                this.Controls.Add(new Label { Text = "A=" + genotypes[a], Location = new Point(12, 130 + 30 * a), Size = new Size(80, 20) });
                for (int b = 0; b < 3; b++)
                {
                    NumericUpDown n = new NumericUpDown();
                    n.Maximum = 1000000;
                    n.Location = new Point(96 + 80 * b, 127 + 30 * a);
                    n.Size = new Size(70, 23);
                    this.numericN[a * 3 + b] = n;
                    this.Controls.Add(n);
                }
            }
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Location = new Point(96, 222);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new Size(100, 26);
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.Click += new EventHandler(this.buttonCalculate_Click);
            this.Controls.Add(this.buttonCalculate);
            // 
            // results
            // 
            string[] resultLabels = { "RecomFreq", "STD", "LOD", "P value", "Haldane (cM)", "Kosambi (cM)" };
            this.textResults = new TextBox[resultLabels.Length];
            for (int i = 0; i < resultLabels.Length; i++)
            {
                this.Controls.Add(new Label { Text = resultLabels[i], Location = new Point(12, 265 + 28 * i), Size = new Size(80, 20) });
                this.textResults[i] = new TextBox { ReadOnly = true, Location = new Point(96, 262 + 28 * i), Size = new Size(120, 23) };
                this.Controls.Add(this.textResults[i]);
            }
            // 
            // FormTool2pointREC
            // 
            this.ClientSize = new Size(360, 440);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormTool2pointREC";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Two-point recombination";
            this.ResumeLayout(false);
        }
    }
}
