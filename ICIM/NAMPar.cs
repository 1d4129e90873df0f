using System;
using System.Text;
using System.IO;
using ICIM.Src.Module.NAM;

namespace ICIM
{
    /// <summary>
    /// NAM parameter class
    /// </summary>
    public class NAMPar : ParBase
    {
        /// <summary>
        /// marker number
        /// </summary>
        public int markerNum;

        /// <summary>
        /// Population size
        /// </summary>
        public int populationSize;
                
        /// <summary>
        /// Missing phenotypic value
        /// </summary>
        public int MissingPhenoType;

        /// <summary>
        /// ICIM-ADD Indicator
        /// </summary>
        public bool ICIMADDIndicator;
        /// <summary>
        /// LOD threshold of ICIM-ADD
        /// </summary>
        public double ThLODICIMADD;
        /// <summary>
        /// Walking speed for stepwise regression of ICIM–ADD
        /// </summary>
        public double StepICIMADD;
        /// <summary>
        /// p-value in for stepwise regression of ICIM–ADD
        /// </summary>
        public double PINICIMADD;
        /// <summary>
        /// IM-ADD Indicator
        /// </summary>
        public bool IMADDIndicator;
        /// <summary>
        /// LOD threshold of IM-ADD
        /// </summary>
        public double ThLODIMADD;
        /// <summary>
        /// Walking speed for stepwise regression IM-ADD
        /// </summary>
        public double StepIMADD;

        /// <summary>
        /// A binary variable to indicate whether performing permutation test (PT) of ICIM-ADD
        /// </summary>
        public bool PTICIMADD;
        /// <summary>
        /// Number of permutation (NP) of ICIM-ADD
        /// </summary>
        public int NumPTICIMADD;
        /// <summary>
        /// Alpha level of ICIM-ADD
        /// </summary>
        public double AlphaICIMADD;

        /// <summary>
        /// A binary variable to indicate whether performing permutation test (PT) of IM-ADD
        /// </summary>
        public bool PTIMADD;
        /// <summary>
        /// Number of permutation (NP) of IM-ADD
        /// </summary>
        public int NumPTIMADD;
        /// <summary>
        /// Alpha level of IM-ADD
        /// </summary>
        public double AlphaIMADD;

        /// <summary>
        /// Sizes stay at zero here, so GetPIN falls back to 0.05 until markerNum and populationSize
        /// are set.
        /// </summary>
        public NAMPar()
        {
            className = "NAMPar";
            GetDefault();
        }

        /// <summary>
        /// GetDefault runs after the sizes are assigned and leaves markerNum and populationSize
        /// alone, so GetPIN can use them.
        /// </summary>
        public NAMPar(int markerNum1, int populationSize1)
        {
            className = "NAMPar";
            markerNum = markerNum1;
            populationSize = populationSize1;
            GetDefault();
        }

        /// <summary>
        /// read .par file
        /// </summary>
        public override void Read()
        {
            try
            {
                // A missing file leaves every field at its current value. Defaults are not
                // re-applied.
                if (File.Exists(inputFilePARPathAbs))
                {
                    string[] data = File.ReadAllLines(inputFilePARPathAbs);
                    int j = 0;
                    char[] separator = { ' ', '\t', '\r', '\n' };
                    for (int i = 0; i < data.Length; ++i)
                    {
                        string[] temp = data[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        // Lines whose first character is "!" are comments and blank lines are skipped.
                        // Every other line advances j, so values are matched by line order, not by
                        // label.
                        if (data[i].IndexOf("!") != 0 && temp.Length != 0)
                        {
                            if (j == 0)
                            {
                                MissingPhenoType = Convert.ToInt32(temp[0]);
                            }
                            else if (j == 1)
                            {
                                // Only the leading tokens are read, so the label text Save appends
                                // after them is ignored. Data lines past the fifth are counted but
                                // unused.
                                ICIMADDIndicator = intBool(Convert.ToInt32(temp[0]));
                                ThLODICIMADD = Convert.ToDouble(temp[1]);
                                StepICIMADD = Convert.ToDouble(temp[2]);
                                PINICIMADD = Convert.ToDouble(temp[3]);
                            }
                            else if (j == 2)
                            {
                                IMADDIndicator = intBool(Convert.ToInt32(temp[0]));
                                ThLODIMADD = Convert.ToDouble(temp[1]);
                                StepIMADD = Convert.ToDouble(temp[2]);
                            }
                            else if (j == 3)
                            {
                                PTICIMADD = intBool(Convert.ToInt32(temp[0]));
                                NumPTICIMADD = Convert.ToInt32(temp[1]);
                                AlphaICIMADD = Convert.ToDouble(temp[2]);
                            }
                            else if (j == 4)
                            {
                                PTIMADD = intBool(Convert.ToInt32(temp[0]));
                                NumPTIMADD = Convert.ToInt32(temp[1]);
                                AlphaIMADD = Convert.ToDouble(temp[2]);
                            }
                            ++j;
                        }
                    }
                }
            }
            catch
            {
                // Any parse failure, such as a short line or a non-numeric token, resets all
                // parameters, including those already read from earlier lines.
                GetDefault();
            }
        }
        /// <summary>
        /// save .par file
        /// </summary>
        public override void Save()
        {
            if (IsExists(inputFilePARPathAbs))
            {
                StreamWriter sw = new StreamWriter(inputFilePARPathAbs, false, System.Text.Encoding.Default);
                string blank12 = "            ";
                // Read counts every line that is not empty and does not start with "!". These
                // header strings must start with "!" so the five value lines keep their order.
                sw.WriteLine(NAM.Par_mapping_headMapping);
                sw.WriteLine(MissingPhenoType.ToString().Trim() + blank12 + blank12 + blank12 + blank12 + NAM.Par_mapping_data1_1);
                // Values are written in the order Read expects them: indicator, then LOD
                // threshold, step and p-in. Each value is right-aligned to 12 characters.
                sw.WriteLine(boolInt(ICIMADDIndicator).ToString().Trim() + " " + ThLODICIMADD.ToString().PadLeft(12, ' ') + " "
                    + StepICIMADD.ToString().PadLeft(12, ' ') + " " + PINICIMADD.ToString().PadLeft(12, ' ') + blank12 + NAM.Par_mapping_data1_2);
                sw.WriteLine(boolInt(IMADDIndicator).ToString().Trim() + " " + ThLODIMADD.ToString().PadLeft(12, ' ') + " "
                    + StepIMADD.ToString().PadLeft(12, ' ') + " " + blank12 + blank12 + NAM.Par_mapping_data1_3);
                sw.WriteLine(NAM.Par_mapping_headPermutation);
                sw.WriteLine(boolInt(PTICIMADD).ToString() + " " + NumPTICIMADD.ToString().PadLeft(12, ' ') + " "
                    + AlphaICIMADD.ToString().PadLeft(12, ' ') + blank12 + blank12 + NAM.Par_mapping_data2_1);
                sw.WriteLine(boolInt(PTIMADD).ToString() + " " + NumPTIMADD.ToString().PadLeft(12, ' ') + " "
                    + AlphaIMADD.ToString().PadLeft(12, ' ') + blank12 + blank12 + NAM.Par_mapping_data2_2);

                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// generate default parameters
        /// </summary>
        public override void GetDefault()
        {
            // Sizes are not reset here, so calling this after construction keeps markerNum and
            // populationSize.
            MissingPhenoType = 1;

            ICIMADDIndicator = true;
            ThLODICIMADD = 2.5;
            StepICIMADD = 1.0;
            PINICIMADD = 0.001;

            IMADDIndicator = false;
            ThLODIMADD = 2.5;
            StepIMADD = 1.0;
            PTICIMADD = false;
            NumPTICIMADD = 1000;
            AlphaICIMADD = 0.05;

            PTIMADD = false;
            NumPTIMADD = 1000;
            AlphaIMADD = 0.05;
        }
        /// <summary>
        /// Is it permuted?
        /// </summary>
        public override bool IsThreshold(string method)
        {
            // Method names are matched exactly and case-sensitively. Any other name reports no
            // permutation test.
            if (method == "ICIMADD")
                return PTICIMADD;
            else if (method == "IMADD")
                return PTIMADD;
            return false;
        }
        /// <summary>
        /// Get permuted threshold
        /// </summary>
        public override double GetThreshold(string method)
        {
            if (method == "ICIMADD")
                return ThLODICIMADD;
            else if (method == "IMADD")
                return ThLODIMADD;
            // -1 marks an unknown method name.
            return -1;
        }
        /// <summary>
        /// Get walking speed
        /// </summary>
        public override double GetStep(string method)
        {
            if (method == "ICIMADD")
                return StepICIMADD;
            else if (method == "IMADD")
                return StepIMADD;
            return -1;
        }
        /// <summary>
        /// Get p-in
        /// </summary>
        public double GetPIN()
        {
            // P-in tightens as markers outnumber individuals. With 200 individuals, up to 100
            // markers gives 0.05, up to 400 gives 0.01, up to 2000 gives 0.001, and above that
            // 0.0001. populationSize / 2 is integer division, so 201 individuals also allow 100.
            if (markerNum > 0 && populationSize > 0)
            {
                if (markerNum <= populationSize / 2)
                    return 0.05;
                else if (markerNum <= populationSize * 2)
                    return 0.01;
                else if (markerNum <= populationSize * 10)
                    return 0.001;
                else
                    return 0.0001;
            }
            // Zero or negative counts fall back to the loosest level. PINICIMADD is never
            // consulted here.
            return 0.05;
        }
    }
}
