/*
 * Holds the settings for a simulation run and moves them to and from a whitespace-separated text
 * file at inputFilePARPathAbs. Its per-method lines use the same layout and labels as the mapping
 * settings. The first data line instead carries the seed, run count, output flag and CILength, and
 * there are no permutation lines. Constructors fill defaults, Read overwrites fields by data-line
 * position and reverts everything to GetDefault on any parse failure, and Save writes the seven
 * data lines back after one heading. GetThreshold and GetStep map method names to fields, while
 * IsThreshold is always false.
 */
using System;
using System.Text;
using ICIM.Src.Module.BIP;
using ICIM.Src.Utils;
using System.IO;

namespace ICIM
{
    public class BIPParSimulation : ParBase
    {
        /// <summary>
        /// Used only by GetPIN. The parameterless constructor leaves both at 0, which makes GetPIN
        /// return 0.05.
        /// </summary>
        public int markerNum;
        public int populationSize;

        /// <summary>
        /// The first data line holds RandomSeed, NumSimulations, OutputSimuPop and CILength in that
        /// order, which differs from the field order here.
        /// </summary>
        public bool OutputSimuPop;
        public int RandomSeed;
        public int NumSimulations;
        public double CILength;

        public bool SMAIndicator;
        public double ThLODSMA;

        public bool IMADDIndicator;
        public double ThLODIMADD;
        public double StepIMADD;

        public bool ICIMADDIndicator;
        public double ThLODICIMADD;
        public double StepICIMADD;
        public double PINICIMADD;

        /// <summary>
        /// An int rather than a bool, so Save writes the raw number back.
        /// </summary>
        public int SGMIndicator;
        public double ThLODSGM;
        public double FreqBottomTail;
        public double FreqTopTail;

        public bool IMEPIIndicator;
        public double ThLODIMEPI;
        public double StepIMEPI;
        public bool ICIMEPIIndicator;
        public double ThLODICIMEPI;
        public double StepICIMEPI;
        public double PINICIMEPI;

        public BIPParSimulation()
        {
            this.className = "BIPParSimulation";
            GetDefault();
        }

        /// <summary>
        /// markerNum and populationSize are stored before GetDefault runs, and GetDefault leaves
        /// them alone.
        /// </summary>
        public BIPParSimulation(int markerNum1, int populationSize1)
        {
            this.className = "BIPParSimulation";
            markerNum = markerNum1;
            populationSize = populationSize1;
            GetDefault();
        }

        /// <summary>
        /// An absent file leaves the current values in place. A missing token or unparsable value
        /// anywhere throws, and the catch resets every field to its default, including fields
        /// already read.
        /// </summary>
        public override void Read()
        {
            try
            {
                if (File.Exists(inputFilePARPathAbs))
                {
                    string[] parArr = File.ReadAllLines(inputFilePARPathAbs);
                    // Counts only data lines, skipping comment and blank lines, so settings are
                    // matched by their position among data lines.
                    int line = 0;
                    char[] splitValueChar = { ' ', '\r', '\t', '\n' };
                    for (int i = 0; i < parArr.Length; i++)
                    {
                        string[] strArr = parArr[i].Split(splitValueChar, StringSplitOptions.RemoveEmptyEntries);
                        // Only a '!' at the very first character marks a comment; whitespace-only
                        // lines are skipped too.
                        if (parArr[i].IndexOf("!") == 0 || strArr.Length == 0)
                            continue;

                        if (line == 0)
                        {
                            RandomSeed = Convert.ToInt32(strArr[0]);
                            NumSimulations = Convert.ToInt32(strArr[1]);
                            OutputSimuPop = intBool(Convert.ToInt32(strArr[2]));
                            // Parsed with the current culture, the same culture Save uses to
                            // format it.
                            CILength = Convert.ToDouble(strArr[3]);
                        }

                        if (line == 1)
                        {
                            SMAIndicator = intBool(Convert.ToInt32(strArr[0]));
                            ThLODSMA = Convert.ToDouble(strArr[1]);
                        }

                        if (line == 2)
                        {
                            IMADDIndicator = intBool(Convert.ToInt32(strArr[0]));
                            ThLODIMADD =  Convert.ToDouble(strArr[1]);
                            StepIMADD = Convert.ToDouble(strArr[2]);
                        }

                        if (line == 3)
                        {
                            ICIMADDIndicator = intBool(Convert.ToInt32(strArr[0]));
                            ThLODICIMADD = Convert.ToDouble(strArr[1]);
                            StepICIMADD = Convert.ToDouble(strArr[2]);
                            PINICIMADD = Convert.ToDouble(strArr[3]);
                        }

                        if (line == 4)
                        {
                            SGMIndicator = Convert.ToInt32(strArr[0]);
                            ThLODSGM = Convert.ToDouble(strArr[1]);
                            FreqBottomTail = Convert.ToDouble(strArr[2]);
                            FreqTopTail = Convert.ToDouble(strArr[3]);
                        }

                        if (line == 5)
                        {
                            IMEPIIndicator = intBool(Convert.ToInt32(strArr[0]));
                            ThLODIMEPI = Convert.ToDouble(strArr[1]);
                            StepIMEPI = Convert.ToDouble(strArr[2]);
                        }

                        if (line == 6)
                        {
                            ICIMEPIIndicator = intBool(Convert.ToInt32(strArr[0]));
                            ThLODICIMEPI = Convert.ToDouble(strArr[1]);
                            StepICIMEPI = Convert.ToDouble(strArr[2]);
                            PINICIMEPI = Convert.ToDouble(strArr[3]);
                        }
                        // Lines past the seventh data line match no branch and are ignored, as are
                        // extra tokens on any line.
                        line++;
                    }
                }
            }
            catch
            {
                GetDefault();
            }
        }

        public override void Save()
        {
            // Overwrites the file only when IsExists returns true for the path. The heading line
            // must be blank or start with '!', or Read would shift every setting by one line.
            if (IsExists(inputFilePARPathAbs))
            {
                StreamWriter fileStream = new StreamWriter(inputFilePARPathAbs, false, Encoding.Default);
                string space = " ";
                fileStream.WriteLine(BIP.Par_simulation_head);
                // RandomSeed is not padded, so the label on this line moves with its length.
                // CILength uses "F2", so the default 10 is written as "10.00".
                fileStream.WriteLine(RandomSeed.ToString() + space + NumSimulations.ToString().PadLeft(10)
                    + space + boolInt(OutputSimuPop).ToString().PadLeft(10) + space + CILength.ToString("F2").PadLeft(10) + space.PadLeft(11)
                    + BIP.Par_simulation_head1);
                // The indicator column is 4 wide here, so labels line up at character 48: 4 + 1 +
                // 10 + 33, 4 + 11 + 11 + 22, and 4 + 33 + 11.
                fileStream.WriteLine(boolInt(SMAIndicator).ToString().PadRight(4) + space + ThLODSMA.ToString().PadLeft(10)
                    + space.PadLeft(33) + BIP.Par_mapping_data1_2);
                fileStream.WriteLine(boolInt(IMADDIndicator).ToString().PadRight(4) + space + ThLODIMADD.ToString().PadLeft(10)
                    + space + StepIMADD.ToString().PadLeft(10)
                    + space.PadLeft(22) + BIP.Par_mapping_data1_3);
                fileStream.WriteLine(boolInt(ICIMADDIndicator).ToString().PadRight(4) + space + ThLODICIMADD.ToString().PadLeft(10)
                    + space + StepICIMADD.ToString().PadLeft(10)
                    + space + PINICIMADD.ToString().PadLeft(10) + space.PadLeft(11) + BIP.Par_mapping_data1_4);
                fileStream.WriteLine(SGMIndicator.ToString().PadRight(4) + space + ThLODSGM.ToString().PadLeft(10)
                    + space + FreqBottomTail.ToString().PadLeft(10)
                    + space + FreqTopTail.ToString().PadLeft(10) + space.PadLeft(11) + BIP.Par_mapping_data1_5);
                fileStream.WriteLine(boolInt(IMEPIIndicator).ToString().PadRight(4) + space + ThLODIMEPI.ToString().PadLeft(10)
                    + space + StepIMEPI.ToString().PadLeft(10)
                    + space.PadLeft(22) + BIP.Par_mapping_data1_6);
                fileStream.WriteLine(boolInt(ICIMEPIIndicator).ToString().PadRight(4) + space + ThLODICIMEPI.ToString().PadLeft(10)
                    + space + StepICIMEPI.ToString().PadLeft(10)
                    + space + PINICIMEPI.ToString().PadLeft(10) + space.PadLeft(11) + BIP.Par_mapping_data1_7);

                // Close flushes the text to the file.
                fileStream.Close();
                fileStream.Dispose();
            }
        }

        /// <summary>
        /// Resets every setting that Read and Save handle, but not markerNum or populationSize.
        /// Only ICIMADD is enabled.
        /// </summary>
        public override void GetDefault()
        {
            RandomSeed = 1234;
            NumSimulations = 100;
            OutputSimuPop = false;
            CILength = 10;

            SMAIndicator = false;
            ThLODSMA = 2.5;

            IMADDIndicator = false;
            ThLODIMADD = 2.5;
            StepIMADD = 1;

            ICIMADDIndicator = true;
            ThLODICIMADD = 2.5;
            StepICIMADD = 1;
            PINICIMADD = 0.001;

            SGMIndicator = 0;
            ThLODSGM = 5;
            FreqBottomTail = 0.2;
            FreqTopTail = 0.2;

            IMEPIIndicator = false;
            ThLODIMEPI = 5;
            StepIMEPI = 5;

            ICIMEPIIndicator = false;
            ThLODICIMEPI = 5;
            StepICIMEPI = 5;
            PINICIMEPI = 0.0001;
        }

        /// <summary>
        /// There are no permutation settings here, so the result is false for every method name.
        /// </summary>
        public override bool IsThreshold(string method)
        {
            return false;
        }

        /// <summary>
        /// 获取阈值
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public override double GetThreshold(string method)
        {
            // Names match exactly and case-sensitively, and the Q variants share the threshold of
            // their plain form.
            if (method == "SMA")
            {
                return ThLODSMA;
            }
            if (method == "IMADD")
            {
                return ThLODIMADD;
            }
            if (method == "ICIMADD")
            {
                return ThLODICIMADD;
            }
            if (method == "SGM")
            {
                return ThLODSGM;
            }
            if (method == "IMEPI" || method == "IMEPIQ")
            {
                return ThLODIMEPI;
            }
            if (method == "ICIMEPI" || method == "ICIMEPIQ")
            {
                return ThLODICIMEPI;
            }
            // -1 marks an unknown method.
            return -1;
        }

        /// <summary>
        /// 获取扫描步长
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public override double GetStep(string method)
        {
            if (method == "SMA")
            {
                // SMA and SGM have no step, so they return the same -1 as an unknown name.
                return -1;
            }
            if (method == "IMADD")
            {
                return StepIMADD;
            }
            if (method == "ICIMADD")
            {
                return StepICIMADD;
            }
            if (method == "SGM")
            {
                return -1;
            }
            if (method == "IMEPI" || method == "IMEPIQ")
            {
                return StepIMEPI;
            }
            if (method == "ICIMEPI" || method == "ICIMEPIQ")
            {
                return StepICIMEPI;
            }
            return -1;
        }

        /// <summary>
        /// 获取PIN值
        /// </summary>
        /// <returns></returns>
        public double GetPIN()
        {
            // Yields 0.05 unless both counts are positive. PINICIMADD and PINICIMEPI are not read
            // here.
            if (markerNum > 0 && populationSize > 0)
            {
                // Integer division, so populationSize 300 gives 150. Then markerNum up to 150
                // gives 0.05, up to 600 gives 0.01, up to 3000 gives 0.001, and anything above
                // gives 0.0001.
                if (markerNum <= populationSize / 2)
                {
                    return 0.05;
                }

                if (markerNum <= populationSize * 2)
                {
                    return 0.01;
                }

                if (markerNum <= populationSize * 10)
                {
                    return 0.001;
                }

                return 0.0001;
            }

            return 0.05;
        }
    }
}
