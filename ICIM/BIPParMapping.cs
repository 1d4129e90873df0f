/*
 * Holds the settings for a mapping run as public fields and moves them to and from a
 * whitespace-separated text file at inputFilePARPathAbs. Both constructors fill every setting
 * through GetDefault, so the object has usable values before Read runs. Read then overwrites
 * fields by each data line's position, and reverts everything to GetDefault if any value fails to
 * parse. Save writes the same fields in the order Read expects them, with BIP heading lines in
 * between. IsThreshold, GetThreshold and GetStep map a method name to the matching fields, and
 * GetPIN derives a value from markerNum and populationSize alone.
 */
using System;
using System.Text;
using ICIM.Src.Module.BIP;
using ICIM.Src.Utils;
using System.IO;

namespace ICIM
{
    public class BIPParMapping : ParBase
    {
        /// <summary>
        /// Used only by GetPIN here. GetDefault leaves them untouched, so with the parameterless
        /// constructor both stay 0 and GetPIN returns 0.05.
        /// </summary>
        public int markerNum;
        public int populationSize;

        /// <summary>
        /// Read from the first data line, where it is the only setting.
        /// </summary>
        public int MissingPhenoType;

        /// <summary>
        /// Flag fields are bools, written through boolInt and parsed back with Convert.ToInt32 then
        /// intBool. Each ThLOD field is what GetThreshold returns for its method.
        /// </summary>
        public bool SMAIndicator;
        public double ThLODSMA;

        public bool IMADDIndicator;
        public double ThLODIMADD;
        /// <summary>
        /// Step fields are what GetStep returns for the matching method; SMA and SGM have no step
        /// field.
        /// </summary>
        public double StepIMADD;

        public bool ICIMADDIndicator;
        public double ThLODICIMADD;
        public double StepICIMADD;
        /// <summary>
        /// Read from the fourth field of its data line; GetPIN does not consult it.
        /// </summary>
        public double PINICIMADD;

        /// <summary>
        /// An int, not a bool like the other indicators, so Save writes the stored number unchanged
        /// and any integer round-trips.
        /// </summary>
        public int SGMIndicator;
        public double ThLODSGM;
        /// <summary>
        /// Third and fourth fields of the SGM data line.
        /// </summary>
        public double FreqBottomTail;
        public double FreqTopTail;

        public bool IMEPIIndicator;
        public double ThLODIMEPI;
        public double StepIMEPI;

        public bool ICIMEPIIndicator; 
        public double ThLODICIMEPI;
        public double StepICIMEPI;
        public double PINICIMEPI;
          
        public bool PTSMA;
        public int NumPTSMA;
        public double AlphaSMA;
        public bool PTIMADD;
        public int NumPTIMADD;
        public double AlphaIMADD;
        public bool PTICIMADD;
        public int NumPTCIMADD;
        public double AlphaCIMADD;

        /// <summary>
        /// An int like SGMIndicator; IsThreshold treats any nonzero value as true through BoolInt.
        /// </summary>
        public int PTSGM;
        public int NumPTSGM;
        public double AlphaSGM;

        public bool PTIMEPI;
        public int NumPTIMEPI;
        public double AlphaIMEPI;
        public bool PTICIMEPI;
        public int NumPTICIMEPI;
        public double AlphaICIMEPI;

        /// <summary>
        /// GetDefault runs after className is set, so every setting has a value before any Read;
        /// markerNum and populationSize stay 0.
        /// </summary>
        public BIPParMapping()
        {
            this.className = "BIPParMapping";
            GetDefault();
        }

        public BIPParMapping(int markerNum1, int populationSize1)
        {
            this.className = "BIPParMapping";
            markerNum = markerNum1;
            populationSize = populationSize1;
            // Called last, but it does not touch markerNum or populationSize, so the values just
            // stored survive.
            GetDefault();
        }

        /// <summary>
        /// An absent file leaves the current values in place. Any exception inside the try, such as
        /// a missing token or a number that fails to parse, resets every field through GetDefault.
        /// That includes fields already read from earlier lines, so a partly bad file yields all
        /// defaults rather than a mix.
        /// </summary>
        public override void Read()
        {
            try
            {
                if (File.Exists(inputFilePARPathAbs))
                {
                    string[] parArr = File.ReadAllLines(inputFilePARPathAbs);
                    // Counts data lines only, since comment and blank lines do not advance it.
                    // Each setting is therefore found by its position among data lines, not by its
                    // line number in the file.
                    int line = 0;
                    char[] splitValueChar = { ' ', '\r', '\t', '\n' };
                    for (int i = 0; i < parArr.Length; i++)
                    {
                        // Splitting on runs of whitespace makes column widths irrelevant. Tokens
                        // beyond the ones indexed below, such as trailing label text, are ignored.
                        string[] strArr = parArr[i].Split(splitValueChar, StringSplitOptions.RemoveEmptyEntries);
                        // Only a '!' in the very first column marks a comment; a line with spaces
                        // before its '!' is taken as data. Whitespace-only lines yield no tokens
                        // and are skipped as well.
                        if (parArr[i].IndexOf("!") == 0 || strArr.Length == 0)
                            continue;

                        if (line == 0)
                            MissingPhenoType = Convert.ToInt32(strArr[0]);

                        if (line == 1)
                        {
                            SMAIndicator = intBool(Convert.ToInt32(strArr[0]));
                            ThLODSMA = Convert.ToDouble(strArr[1]);
                        }

                        if (line == 2)
                        {
                            IMADDIndicator = intBool(Convert.ToInt32(strArr[0]));
                            ThLODIMADD = Convert.ToDouble(strArr[1]);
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
                          
                        // permutation:
                        if (line == 7)
                        {
                            PTSMA = intBool(Convert.ToInt32(strArr[0]));
                            NumPTSMA = Convert.ToInt32(strArr[1]);
                            AlphaSMA = Convert.ToDouble(strArr[2]);
                        }

                        if (line == 8)
                        {
                            PTIMADD = intBool(Convert.ToInt32(strArr[0]));
                            NumPTIMADD = Convert.ToInt32(strArr[1]);
                            AlphaIMADD = Convert.ToDouble(strArr[2]);
                        }

                        if (line == 9)
                        {
                            PTICIMADD = intBool(Convert.ToInt32(strArr[0]));
                            NumPTCIMADD = Convert.ToInt32(strArr[1]);
                            AlphaCIMADD = Convert.ToDouble(strArr[2]);
                        }

                        if (line == 10)
                        {
                            PTSGM = Convert.ToInt32(strArr[0]);
                            NumPTSGM = Convert.ToInt32(strArr[1]);
                            AlphaSGM = Convert.ToDouble(strArr[2]);
                        }

                        if (line == 11)
                        {
                            PTIMEPI =  intBool(Convert.ToInt32(strArr[0]));
                            NumPTIMEPI = Convert.ToInt32(strArr[1]);
                            AlphaIMEPI = Convert.ToDouble(strArr[2]);
                        }

                        if (line == 12)
                        {
                            PTICIMEPI = intBool(Convert.ToInt32(strArr[0]));
                            NumPTICIMEPI = Convert.ToInt32(strArr[1]);
                            AlphaICIMEPI = Convert.ToDouble(strArr[2]);
                        }
                         
                        // Data lines past the thirteenth are counted but match no branch, so they
                        // are ignored.
                        line++;
                    }
                }
            }
            catch
            {
                GetDefault();
            }
        }

        /// <summary>
        /// Writes only when IsExists returns true for the path, and then overwrites the file. Read
        /// counts every non-blank line not starting with '!', so the BIP heading lines must be
        /// blank or start with '!' for the data to land back on the right fields.
        /// </summary>
        public override void Save()
        {
            if (IsExists(inputFilePARPathAbs))
            {
                StreamWriter fileStream = new StreamWriter(inputFilePARPathAbs, false, Encoding.Default);
                string space = " ";
                fileStream.WriteLine(BIP.Par_mapping_head1);
                // Padding keeps the trailing labels in one column. The first field takes 2
                // characters and each following value takes 11 (a space plus 10). So 2 + 44, 2 +
                // 11 + 33, 2 + 22 + 22 and 2 + 33 + 11 all put the label at character 46, as long
                // as each value fits its width. For example, ThLODSMA 2.5 is written as seven
                // spaces followed by "2.5".
                fileStream.WriteLine(MissingPhenoType.ToString().PadRight(2) + space.PadLeft(44) + BIP.Par_mapping_data1_1);
                fileStream.WriteLine(boolInt(SMAIndicator).ToString().PadRight(2) + space + ThLODSMA.ToString().PadLeft(10)
                     + space.PadLeft(33) + BIP.Par_mapping_data1_2);
                fileStream.WriteLine(boolInt(IMADDIndicator).ToString().PadRight(2) + space + ThLODIMADD.ToString().PadLeft(10)
                    + space + StepIMADD.ToString().PadLeft(10)
                    + space.PadLeft(22) + BIP.Par_mapping_data1_3);
                fileStream.WriteLine(boolInt(ICIMADDIndicator).ToString().PadRight(2) + space + ThLODICIMADD.ToString().PadLeft(10)
                    + space + StepICIMADD.ToString().PadLeft(10) 
                    + space + PINICIMADD.ToString().PadLeft(10) + space.PadLeft(11) + BIP.Par_mapping_data1_4);
                fileStream.WriteLine(SGMIndicator.ToString().PadRight(2) + space + ThLODSGM.ToString().PadLeft(10)
                    + space + FreqBottomTail.ToString().PadLeft(10)
                    + space + FreqTopTail.ToString().PadLeft(10) + space.PadLeft(11) + BIP.Par_mapping_data1_5);
                fileStream.WriteLine(boolInt(IMEPIIndicator).ToString().PadRight(2) + space + ThLODIMEPI.ToString().PadLeft(10)
                    + space + StepIMEPI.ToString().PadLeft(10)
                    + space.PadLeft(22) + BIP.Par_mapping_data1_6);
                fileStream.WriteLine(boolInt(ICIMEPIIndicator).ToString().PadRight(2) + space + ThLODICIMEPI.ToString().PadLeft(10)
                    + space + StepICIMEPI.ToString().PadLeft(10)
                    + space + PINICIMEPI.ToString().PadLeft(10) + space.PadLeft(11) + BIP.Par_mapping_data1_7);
                
                fileStream.WriteLine(BIP.Par_mapping_head2);
                fileStream.WriteLine(boolInt(PTSMA).ToString().PadRight(2) + space + NumPTSMA.ToString().PadLeft(10)
                    + space + AlphaSMA.ToString().PadLeft(10) + space.PadLeft(22) + BIP.Par_mapping_data2_1);
                fileStream.WriteLine(boolInt(PTIMADD).ToString().PadRight(2) + space + NumPTIMADD.ToString().PadLeft(10)
                    + space + AlphaIMADD.ToString().PadLeft(10) + space.PadLeft(22) + BIP.Par_mapping_data2_2);
                fileStream.WriteLine(boolInt(PTICIMADD).ToString().PadRight(2) + space + NumPTCIMADD.ToString().PadLeft(10)
                    + space + AlphaCIMADD.ToString().PadLeft(10) + space.PadLeft(22) + BIP.Par_mapping_data2_3);
                fileStream.WriteLine(PTSGM.ToString().PadRight(2) + space + NumPTSGM.ToString().PadLeft(10)
                    + space + AlphaSGM.ToString().PadLeft(10) + space.PadLeft(22) + BIP.Par_mapping_data2_4);
                fileStream.WriteLine(boolInt(PTIMEPI).ToString().PadRight(2) + space + NumPTIMEPI.ToString().PadLeft(10)
                    + space + AlphaIMEPI.ToString().PadLeft(10) + space.PadLeft(22) + BIP.Par_mapping_data2_5);
                fileStream.WriteLine(boolInt(PTICIMEPI).ToString().PadRight(2) + space + NumPTICIMEPI.ToString().PadLeft(10)
                    + space + AlphaICIMEPI.ToString().PadLeft(10) + space.PadLeft(22) + BIP.Par_mapping_data2_6);

                // Close flushes the buffered text to the file.
                fileStream.Close();
                fileStream.Dispose();
            }
        }

        /// <summary>
        /// Restores every setting that Read and Save handle, but not markerNum or populationSize.
        /// Only ICIMADD is enabled, and no permutation flag is set.
        /// </summary>
        public override void GetDefault()
        {
            MissingPhenoType = 1;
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
             
            PTSMA = false;
            NumPTSMA = 1000;
            AlphaSMA = 0.05;
            PTIMADD = false;
            NumPTIMADD = 1000;
            AlphaIMADD = 0.05;
            PTICIMADD = false;
            NumPTCIMADD = 1000;
            AlphaCIMADD = 0.05;

            PTSGM = 0;
            NumPTSGM = 1000;
            AlphaSGM = 0.05;

            PTIMEPI = false;
            NumPTIMEPI = 1000;
            AlphaIMEPI = 0.05;
            PTICIMEPI = false;
            NumPTICIMEPI = 1000;
            AlphaICIMEPI = 0.05;
        } 

        /// <summary>
        /// Names are compared exactly and case-sensitively. The Q variants share the field of their
        /// plain form, and an unknown name gives false.
        /// </summary>
        public override bool IsThreshold(string method)
        {
            if (method == "SMA")
            {
                return PTSMA;
            }
            if (method == "IMADD")
            {
                return PTIMADD;
            }
            if (method == "ICIMADD")
            {
                return PTICIMADD;
            }
            if (method == "SGM")
            {
                return BoolInt(PTSGM);
            }
            if (method == "IMEPI" || method == "IMEPIQ")
            {
                return PTIMEPI;
            }
            if (method == "ICIMEPI" || method == "ICIMEPIQ")
            {
                return PTICIMEPI;
            }
            return false;
        }

        /// <summary>
        /// Zero is false; every other value, negatives included, is true.
        /// </summary>
        private bool BoolInt(int num)
        {
            if (num == 0)
                return false;
            return true;
        }

        /// <summary>
        /// 获取阈值
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public override double GetThreshold(string method)
        {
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
            // -1 marks an unknown method name.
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
                // SMA and SGM have no step field, so they return the same -1 as an unknown name.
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
            // Both counts must be positive; otherwise the value at the end, 0.05, is returned. The
            // stored PIN fields play no part here.
            if (markerNum > 0 && populationSize > 0)
            {
                // populationSize / 2 is integer division, so 201 gives 100. With populationSize
                // 200, markerNum up to 100 gives 0.05, up to 400 gives 0.01, up to 2000 gives
                // 0.001, and anything beyond gives 0.0001.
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
