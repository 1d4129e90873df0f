/*
 * Holds the mapping run parameters of a CSL project: the ThCN value, three search methods (SMA,
 * ICIMADD, ICIMEPI) with LOD thresholds and steps, and permutation settings for each method. Read
 * parses them in a fixed line order from the PAR file at inputFilePARPathAbs and returns to
 * GetDefault on any parse failure; Save writes them back in the same order. IsThreshold,
 * GetThreshold and GetStep answer by method name for the figure code, and GetPIN picks a value
 * from marker count against population size.
 */
using System;
using System.Text;
using System.IO;
using ICIM.Src.Module.CSL;
using LANGUAGE = ICIM.Src.Module.CSL.CSL;

namespace ICIM
{
    public class CSLParMapping : ParBase
    {
        /************************************************/
        public int markerNum;
        /// <summary>
        /// Set only by the second constructor; CSLFile passes its segment count and CSS line count,
        /// and only GetPIN reads these two.
        /// </summary>
        public int populationSize;
        /************************************************/
        // Parameters (Initialization)
        public int ThCN;
        // Searching for QTL
        public bool SMAIndicator;
        public double ThLODSMA;
        public bool ICIMADDIndicator;
        public double ThLODICIMADD;
        public double StepICIMADD;
        public bool ICIMEPIIndicator;
        public double ThLODICIMEPI;
        public double StepICIMEPI;
        // Building Threshold by Permutation
        public bool PTSMA;
        /// <summary>
        /// Permutation settings: whether permutation is on, the number of permutations and the
        /// alpha level, one group per search method.
        /// </summary>
        public int NumPTSMA;
        public double AlphaSMA;
        public bool PTICIMADD;
        public int NumPTICIMADD;
        public double AlphaICIMADD;
        public bool PTICIMEPI;
        public int NumPTICIMEPI;
        public double AlphaICIMEPI;
        /************************************************/
        public CSLParMapping()
        {
            className = "CSLParMapping";
            GetDefault();
        }
        public CSLParMapping(int markerNum1, int populationSize1)
        {
            className = "CSLParMapping";
            // Get value
            markerNum = markerNum1;
            populationSize = populationSize1;
            // Defaults come after the counts are stored; GetDefault does not touch markerNum or
            // populationSize.
            GetDefault();
        }
        /**************************************** For QTLIciMapping V4.2 ****************************************/
        public override void Read()
        {
            // Counts non-comment, non-empty lines from 0, and counted line k fills group k, so the
            // file's line order must match Save. Only the leading tokens are read, so trailing
            // label text is ignored. Any conversion or index failure resets every parameter to its
            // default, including values already read.
            try
            {
                // A missing PAR file leaves the constructor's defaults in place.
                if (File.Exists(inputFilePARPathAbs))
                {
                    string[] lines = File.ReadAllLines(inputFilePARPathAbs);
                    int num = 0;
                    char[] separator = { ' ', '\t', '\r', '\n' };
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string[] s = lines[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (lines[i].IndexOf("!") != 0 && s.Length != 0)
                        {
                            if (num == 0) { ThCN = Convert.ToInt32(s[0]); }
                            if (num == 1) { SMAIndicator = intBool(Convert.ToInt32(s[0])); ThLODSMA = Convert.ToDouble(s[1]); }
                            if (num == 2) { ICIMADDIndicator = intBool(Convert.ToInt32(s[0])); ThLODICIMADD = Convert.ToDouble(s[1]); StepICIMADD = Convert.ToDouble(s[2]); }
                            if (num == 3) { ICIMEPIIndicator = intBool(Convert.ToInt32(s[0])); ThLODICIMEPI = Convert.ToDouble(s[1]); StepICIMEPI = Convert.ToDouble(s[2]); }
                            if (num == 4) { PTSMA = intBool(Convert.ToInt32(s[0])); NumPTSMA = Convert.ToInt32(s[1]); AlphaSMA = Convert.ToDouble(s[2]); }
                            if (num == 5) { PTICIMADD = intBool(Convert.ToInt32(s[0])); NumPTICIMADD = Convert.ToInt32(s[1]); AlphaICIMADD = Convert.ToDouble(s[2]); }
                            if (num == 6) { PTICIMEPI = intBool(Convert.ToInt32(s[0])); NumPTICIMEPI = Convert.ToInt32(s[1]); AlphaICIMEPI = Convert.ToDouble(s[2]); }
                            num++;
                        }
                    }
                }
            }
            catch { GetDefault(); }
        }
        public override void Save()
        {
            // Writes only when IsExists accepts the path. Read counts only non-comment lines, so
            // the two head lines must not count as value lines, or every group would shift.
            if (IsExists(inputFilePARPathAbs))
            {
                StreamWriter swOUT = new StreamWriter(inputFilePARPathAbs, false, System.Text.Encoding.Default);
                string blank = "            ";
                swOUT.WriteLine(LANGUAGE.Par_mapping_head1);
                swOUT.WriteLine(ThCN.ToString().Trim() + blank + blank + blank + LANGUAGE.Par_mapping_data1_1);
                // Numbers are padded to width 12 so labels line up; Read splits on whitespace, so
                // padding does not change parsing.
                swOUT.WriteLine(boolInt(SMAIndicator).ToString().Trim() + " " + ThLODSMA.ToString().PadLeft(12, ' ') + blank + blank + LANGUAGE.Par_mapping_data1_2);
                swOUT.WriteLine(boolInt(ICIMADDIndicator).ToString().Trim() + " " + ThLODICIMADD.ToString().PadLeft(12, ' ') + " " + StepICIMADD.ToString().PadLeft(12, ' ') + blank + LANGUAGE.Par_mapping_data1_3);
                swOUT.WriteLine(boolInt(ICIMEPIIndicator).ToString().Trim() + " " + ThLODICIMEPI.ToString().PadLeft(12, ' ') + " " + StepICIMEPI.ToString().PadLeft(12, ' ') + blank + LANGUAGE.Par_mapping_data1_4);
                swOUT.WriteLine(LANGUAGE.Par_mapping_head2);
                swOUT.WriteLine(boolInt(PTSMA).ToString() + " " + NumPTSMA.ToString().PadLeft(12, ' ') + " " + AlphaSMA.ToString().PadLeft(12, ' ') + blank + LANGUAGE.Par_mapping_data2_1);
                swOUT.WriteLine(boolInt(PTICIMADD).ToString() + " " + NumPTICIMADD.ToString().PadLeft(12, ' ') + " " + AlphaICIMADD.ToString().PadLeft(12, ' ') + blank + LANGUAGE.Par_mapping_data2_2);
                swOUT.WriteLine(boolInt(PTICIMEPI).ToString() + " " + NumPTICIMEPI.ToString().PadLeft(12, ' ') + " " + AlphaICIMEPI.ToString().PadLeft(12, ' ') + blank + LANGUAGE.Par_mapping_data2_3);
                swOUT.Close();
                swOUT.Dispose();
            }
        }
        public override void GetDefault()
        {
            // Defaults enable only ICIMADD and no permutation test, so a project without a PAR
            // file shows only ICIMADD results.
            ThCN = -1000;
            SMAIndicator = false;
            ThLODSMA = 2.5;
            ICIMADDIndicator = true;
            ThLODICIMADD = 2.5;
            StepICIMADD = 0.001;
            ICIMEPIIndicator = false;
            ThLODICIMEPI = 5.0;
            StepICIMEPI = 0.0001;
            PTSMA = false;
            NumPTSMA = 1000;
            AlphaSMA = 0.05;
            PTICIMADD = false;
            NumPTICIMADD = 1000;
            AlphaICIMADD = 0.05;
            PTICIMEPI = false;
            NumPTICIMEPI = 1000;
            AlphaICIMEPI = 0.05;
        }
        public override bool IsThreshold(string method)
        {
            // Threshold value
            if (method == "SMA")
            {
                // Each method reports whether its permutation test is on; unknown names give
                // false.
                return PTSMA;
            }
            else if (method == "ICIMADD")
            {
                return PTICIMADD;
            }
            else if (method == "ICIMEPI")
            {
                return PTICIMEPI;
            }
            return false;
        }
        public override double GetThreshold(string method)
        {
            // Threshold value
            if (method == "SMA")
            {
                return ThLODSMA;
            }
            else if (method == "ICIMADD")
            {
                return ThLODICIMADD;
            }
            else if (method == "ICIMEPI")
            {
                return ThLODICIMEPI;
            }
            // Unknown method names give -1.0.
            return -1.0;
        }
        public override double GetStep(string method)
        {
            if (method == "SMA")
            {
                // SMA has no step, so it returns -1.0 like an unknown name.
                return -1.0;
            }
            else if (method == "ICIMADD")
            {
                return StepICIMADD;
            }
            else if (method == "ICIMEPI")
            {
                return StepICIMEPI;
            }
            return -1.0;
        }

        /*************************************** Function ***************************************/
        public double GetPIN()
        {
            //pin=0.05:0.01:0.001:0.0001 
            if (markerNum > 0 && populationSize > 0)
            {
                // populationSize / 2 is integer division, so 101 gives 50. Example: 120 markers
                // and 100 lines exceed 50 but not 200, giving 0.01; zero or negative counts give
                // 0.05.
                if (markerNum <= populationSize / 2) { return 0.05; }
                else if (markerNum <= populationSize * 2) { return 0.01; }
                else if (markerNum <= populationSize * 10) { return 0.001; }
                else { return 0.0001; }
            }
            return 0.05;
        }
        /************************************* End Function **************************************/
    }
}
