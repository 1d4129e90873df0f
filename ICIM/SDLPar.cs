/*
 * Holds the SMA and IMADD settings of an SDL parameter file. Read parses them from
 * inputFilePARPathAbs, Save writes them back in the same column layout, and GetThreshold and
 * GetStep return them by method name.
 */
using System;
using System.IO;
using System.Text;
using ICIM.Src.Module.SDL;

namespace ICIM
{
    /// <summary>
    /// SDL parameters
    /// </summary>
    public class SDLPar : ParBase
    {
        public bool SMAIndicator;
        public double ThLODSMA;

        public bool IMADDIndicator;
        public double ThLODIMADD;
        public double StepIMADD;

        /// <summary>
        /// Defaults are set at construction, so an instance has usable values when no parameter
        /// file exists.
        /// </summary>
        public SDLPar()
        {
            this.className = "SDLPar";
            GetDefault();
        }

        /// <summary>
        /// Skips blank lines and lines starting with "!", and uses only the first two data lines:
        /// indicator and threshold for SMA, then indicator, threshold and step for IMADD. Later
        /// lines and extra tokens are ignored. Any exception, such as a short line or a non-numeric
        /// token, resets every field to its default, while a missing file leaves the current
        /// values.
        /// </summary>
        public override void Read()
        {
            try
            {
                if(File.Exists(inputFilePARPathAbs))
                {
                    string[] lines = File.ReadAllLines(inputFilePARPathAbs);

                    int lineCount = 0;
                    char[] separator = { ' ', '\t', '\r', '\n' };

                    for (int i = 0; i < lines.Length; i++)
                    {
                        string[] items = lines[i].Split(separator, System.StringSplitOptions.RemoveEmptyEntries);

                        if (lines[i].IndexOf("!") == 0 || items.Length == 0)
                            continue;

                        if (lineCount == 0)
                        {
                            SMAIndicator = intBool(Convert.ToInt32(items[0]));
                            ThLODSMA = Convert.ToDouble(items[1]);
                        }
                        if (lineCount == 1)
                        {
                            IMADDIndicator = intBool(Convert.ToInt32(items[0]));
                            ThLODIMADD = Convert.ToDouble(items[1]);
                            StepIMADD = Convert.ToDouble(items[2]);
                        }

                        lineCount++;
                    }
                }
            }
            catch
            {
                GetDefault();
            }
        }

        public override void Save( )
        {
            if (IsExists(inputFilePARPathAbs))
            {
                StreamWriter fileW = new StreamWriter(inputFilePARPathAbs, false, Encoding.Default);

                // Each number is padded to 12 characters, so 2.5 becomes nine spaces followed by
                // 2.5. Read splits on whitespace, so neither the padding nor the trailing labels
                // affect reading the values back.
                string space = "            ";

                fileW.WriteLine(SDL.Par_mapping_headMapping);
                fileW.WriteLine(boolInt(SMAIndicator).ToString().Trim() + " " + ThLODSMA.ToString().PadLeft(12, ' ') + space + space + space + SDL.Par_mapping_data_1);
                fileW.WriteLine(boolInt(IMADDIndicator).ToString().Trim() + " " + ThLODIMADD.ToString().PadLeft(12, ' ') + " " + StepIMADD.ToString().PadLeft(12, ' ') + space + space + SDL.Par_mapping_data_2);

                fileW.Close();
                fileW.Dispose();
            }
        }

        public override void GetDefault()
        {
            SMAIndicator = true;
            ThLODSMA = 2.5;
            IMADDIndicator = false;
            ThLODIMADD = 2.5;
            StepIMADD = 1;

        }

        /// <summary>
        /// Always false, so no SDL method asks for per-QTL thresholds.
        /// </summary>
        public override bool IsThreshold(string method)
        {
            return false;
        }

        /// <summary>
        /// -1 stands for a method with no threshold here.
        /// </summary>
        public override double GetThreshold(string method)
        { 
            if (method == "SMA")
            {
                return ThLODSMA;
            }
            else if (method == "IMADD")
            {
                return ThLODIMADD;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// SMA has no step and returns -1, as do unknown methods; only IMADD returns one.
        /// </summary>
        public override double GetStep(string method)
        {
            if (method == "SMA")
            {
                return -1;
            }
            else if(method == "IMADD")
            {
                return StepIMADD;
            }
            else
            {
                return -1;
            }
        }
    }
}
