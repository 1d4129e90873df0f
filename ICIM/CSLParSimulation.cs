/*
 * Holds the simulation run parameters of a CSL project: the ThCN value and three search methods
 * (SMA, ICIMADD, ICIMEPI) with LOD thresholds and steps, without permutation settings. Read parses
 * four value lines in order from the PAR file at inputFilePARPathAbs and returns to GetDefault if
 * parsing fails; Save writes them back in that order. IsThreshold always answers false, so figure
 * code uses the LOD thresholds from GetThreshold, and GetPIN picks a value from marker count
 * against population size.
 */
using System;
using System.Text;
using System.IO;
using ICIM.Src.Module.CSL;
using LANGUAGE = ICIM.Src.Module.CSL.CSL;

namespace ICIM
{
    public class CSLParSimulation : ParBase
    {
        /************************************************/
        public int markerNum;
        /// <summary>
        /// Set only by the second constructor from CSLFile's segment count and CSS line count; only
        /// GetPIN reads these two.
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
        /************************************************/
        public CSLParSimulation()
        {
            className = "CSLParSimulation";
            GetDefault();
        }
        public CSLParSimulation(int markerNum1, int populationSize1)
        {
            className = "CSLParSimulation";
            // Get value
            markerNum = markerNum1;
            populationSize = populationSize1;
            // GetDefault runs after the counts are stored and leaves them unchanged.
            GetDefault();
        }
        /**************************************** For QTLIciMapping V4.2 ****************************************/
        public override void Read()
        {
            // Counted line k fills group k, for k from 0 to 3; any conversion or index failure
            // resets every parameter to its default, including values already read. A missing file
            // keeps the defaults.
            try
            {
                if (File.Exists(inputFilePARPathAbs))
                {
                    string[] lines = File.ReadAllLines(inputFilePARPathAbs);
                    int num = 0;
                    char[] separator = { ' ', '\t', '\r', '\n' };
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string[] s = lines[i].Split(separator, StringSplitOptions.RemoveEmptyEntries); 
                        // A line is skipped when its first character is '!' or it has no tokens;
                        // only the leading tokens are read, so trailing labels are ignored.
                        if (lines[i].IndexOf("!") != 0 && s.Length != 0)
                        {
                            if (num == 0) { ThCN = Convert.ToInt32(s[0]); }
                            if (num == 1) { SMAIndicator = intBool(Convert.ToInt32(s[0])); ThLODSMA = Convert.ToDouble(s[1]); }
                            if (num == 2) { ICIMADDIndicator = intBool(Convert.ToInt32(s[0])); ThLODICIMADD = Convert.ToDouble(s[1]); StepICIMADD = Convert.ToDouble(s[2]); }
                            if (num == 3) { ICIMEPIIndicator = intBool(Convert.ToInt32(s[0])); ThLODICIMEPI = Convert.ToDouble(s[1]); StepICIMEPI = Convert.ToDouble(s[2]); }
                            num++;
                        }
                    }
                }
            }
            catch { GetDefault(); }
        }
        public override void Save()
        {
            // Writes only when IsExists accepts the path; one head line and four value lines in
            // the order Read expects.
            if (IsExists(inputFilePARPathAbs))
            {
                StreamWriter swOUT = new StreamWriter(inputFilePARPathAbs, false, System.Text.Encoding.Default);
                string blank = "            ";
                swOUT.WriteLine(LANGUAGE.Par_simulation_head1);
                swOUT.WriteLine(ThCN.ToString().Trim() + blank + blank + blank + LANGUAGE.Par_simulation_data1_1);
                // Width-12 padding aligns the labels; Read splits on whitespace, so padding does
                // not affect parsing.
                swOUT.WriteLine(boolInt(SMAIndicator).ToString().Trim() + " " + ThLODSMA.ToString().PadLeft(12, ' ') + blank + blank + LANGUAGE.Par_simulation_data1_2);
                swOUT.WriteLine(boolInt(ICIMADDIndicator).ToString().Trim() + " " + ThLODICIMADD.ToString().PadLeft(12, ' ') + " " + StepICIMADD.ToString().PadLeft(12, ' ') + blank + LANGUAGE.Par_simulation_data1_3);
                swOUT.WriteLine(boolInt(ICIMEPIIndicator).ToString().Trim() + " " + ThLODICIMEPI.ToString().PadLeft(12, ' ') + " " + StepICIMEPI.ToString().PadLeft(12, ' ') + blank + LANGUAGE.Par_simulation_data1_4);
                swOUT.Close();
                swOUT.Dispose();
            }
        }
        public override void GetDefault()
        {
            // Same defaults as the mapping parameters: only ICIMADD is enabled.
            ThCN = -1000;
            SMAIndicator = false;
            ThLODSMA = 2.5;
            ICIMADDIndicator = true;
            ThLODICIMADD = 2.5;
            StepICIMADD = 0.001;
            ICIMEPIIndicator = false;
            ThLODICIMEPI = 5.0;
            StepICIMEPI = 0.0001;
        }
        /// <summary>
        /// No permutation settings exist here, so every method reports false and GetThresholdCSL is
        /// never used for simulation.
        /// </summary>
        public override bool IsThreshold(string method)
        {
            // Threshold value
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
                // SMA has no step and returns -1.0 like an unknown name.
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
                // populationSize / 2 is integer division, so 101 gives 50. Example: 300 markers
                // and 100 lines exceed 200 but not 1000, giving 0.001; zero or negative counts
                // give 0.05.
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
