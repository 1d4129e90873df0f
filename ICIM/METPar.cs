/*
 * Holds the settings for four mapping methods, ICIMADD, ICIMEPI, IMADD and IMEPI, and moves them
 * between memory and a whitespace-separated text file at inputFilePARPathAbs. Each method has one
 * row with an indicator, an LOD threshold and a step (plus PIN for the two ICIM methods), and a
 * second row with a permutation flag, count and alpha. GetDefault fills every per-method field:
 * both constructors call it, and Read falls back to it when parsing fails. Save writes the rows in
 * the order Read consumes them, and the lookup methods map a method name to its step or threshold.
 */
namespace ICIM
{
    using ICIM.Src.Module.MET;
    using System;
    using System.IO;
    using System.Text;

    public class METPar : ParBase
    {
        /// <summary>
        /// Fields are grouped by method suffix: the Indicator, ThLOD, Step and PIN fields make up
        /// the first four data rows of the file, and the PT, NumPT and Alpha fields make up the
        /// last four.
        /// </summary>
        public double AlphaICIMADD;
        public double AlphaICIMEPI;
        public double AlphaIMADD;
        public double AlphaIMEPI;
        public bool ICIMADDIndicator;
        public bool ICIMEPIIndicator;
        public bool IMADDIndicator;
        public bool IMEPIIndicator;
        /// <summary>
        /// markerNum and populationSize are set only by the two-argument constructor and are used
        /// only by GetPIN. GetDefault and Read never touch them, so the parameterless constructor
        /// leaves both at 0.
        /// </summary>
        public int markerNum;
        public int NumPTICIMADD;
        public int NumPTICIMEPI;
        public int NumPTIMADD;
        public int NumPTIMEPI;
        public double PINICIMADD;
        public double PINICIMEPI;
        public int populationSize;
        public bool PTICIMADD;
        public bool PTICIMEPI;
        public bool PTIMADD;
        public bool PTIMEPI;
        public double StepICIMADD;
        public double StepICIMEPI;
        public double StepIMADD;
        public double StepIMEPI;
        public double ThLODICIMADD;
        public double ThLODICIMEPI;
        public double ThLODIMADD;
        public double ThLODIMEPI;

        public METPar()
        {
            this.className = "METPar";
            this.GetDefault();
        }

        public METPar(int markerNum1, int populationSize1)
        {
            this.className = "METPar";
            this.markerNum = markerNum1;
            this.populationSize = populationSize1;
            this.GetDefault();
        }

        /// <summary>
        /// Only ICIMADD is switched on and no permutation test is enabled; each permutation count
        /// is 0x3e8, which is 1000. Because Read's catch calls this method, a parse failure partway
        /// through also discards rows that were already read.
        /// </summary>
        public override void GetDefault()
        {
            this.ICIMADDIndicator = true;
            this.ThLODICIMADD = 2.5;
            this.StepICIMADD = 1.0;
            this.PINICIMADD = 0.001;
            this.ICIMEPIIndicator = false;
            this.ThLODICIMEPI = 5.0;
            this.StepICIMEPI = 5.0;
            this.PINICIMEPI = 0.0001;
            this.IMADDIndicator = false;
            this.ThLODIMADD = 2.5;
            this.StepIMADD = 1.0;
            this.IMEPIIndicator = false;
            this.ThLODIMEPI = 5.0;
            this.StepIMEPI = 5.0;
            this.PTICIMADD = false;
            this.NumPTICIMADD = 0x3e8;
            this.AlphaICIMADD = 0.05;
            this.PTICIMEPI = false;
            this.NumPTICIMEPI = 0x3e8;
            this.AlphaICIMEPI = 0.05;
            this.PTIMADD = false;
            this.NumPTIMADD = 0x3e8;
            this.AlphaIMADD = 0.05;
            this.PTIMEPI = false;
            this.NumPTIMEPI = 0x3e8;
            this.AlphaIMEPI = 0.05;
        }

        /// <summary>
        /// Picks a PIN from how many markers there are per individual, with band edges at half,
        /// twice and ten times populationSize. With populationSize 200, 100 markers give 0.05, 300
        /// give 0.01, 1500 give 0.001 and 2500 give 0.0001. The half bound uses integer division,
        /// so 201 individuals give a bound of 100. A zero or negative count on either side gives
        /// 0.05.
        /// </summary>
        public double GetPIN()
        {
            if ((this.markerNum > 0) && (this.populationSize > 0))
            {
                if (this.markerNum <= (this.populationSize / 2))
                {
                    return 0.05;
                }
                if (this.markerNum <= (this.populationSize * 2))
                {
                    return 0.01;
                }
                if (this.markerNum <= (this.populationSize * 10))
                {
                    return 0.001;
                }
                return 0.0001;
            }
            return 0.05;
        }

        /// <summary>
        /// Maps a method name to its scan step. Names are compared case-sensitively, ICIMEPIQ and
        /// IMEPIQ share the steps of ICIMEPI and IMEPI, and any other name yields -1.0 as a
        /// not-found value.
        /// </summary>
        public override double GetStep(string method)
        {
            if (method == "ICIMADD")
            {
                return this.StepICIMADD;
            }
            if ((method == "ICIMEPI") || (method == "ICIMEPIQ"))
            {
                return this.StepICIMEPI;
            }
            if (method == "IMADD")
            {
                return this.StepIMADD;
            }
            if ((method == "IMEPI") || (method == "IMEPIQ"))
            {
                return this.StepIMEPI;
            }
            return -1.0;
        }

        /// <summary>
        /// Uses the same name mapping as GetStep but returns the LOD threshold, again with -1.0 for
        /// an unknown name.
        /// </summary>
        public override double GetThreshold(string method)
        {
            if (method == "ICIMADD")
            {
                return this.ThLODICIMADD;
            }
            if ((method == "ICIMEPI") || (method == "ICIMEPIQ"))
            {
                return this.ThLODICIMEPI;
            }
            if (method == "IMADD")
            {
                return this.ThLODIMADD;
            }
            if ((method == "IMEPI") || (method == "IMEPIQ"))
            {
                return this.ThLODIMEPI;
            }
            return -1.0;
        }

        public override bool IsThreshold(string method)
        {
            return false;
        }

        public override void Read()
        {
            try
            {
                // A missing file is not an error: nothing is read and the current values stay in
                // place.
                if (File.Exists(this.inputFilePARPathAbs))
                {
                    string[] strArray = File.ReadAllLines(this.inputFilePARPathAbs);
                    int num = 0;
                    foreach (string str in strArray)
                    {
                        // Splitting on spaces and tabs and dropping empty pieces lets any run of
                        // whitespace separate the columns.
                        string[] strArray2 = str.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        // A line is skipped only when its very first character is '!' (a '!' after
                        // leading spaces does not count) or when it has no tokens. num counts only
                        // data lines, so the eighth one is row 7, and any later line is counted
                        // but ignored.
                        if ((str.IndexOf("!") != 0) && (strArray2.Length != 0))
                        {
                            if (num == 0)
                            {
                                // intBool treats only 1 as on, so 0, 2 or -1 all switch the method
                                // off. Rows 0 and 1 need four columns; a shorter row throws and
                                // lands in the catch.
                                this.ICIMADDIndicator = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.ThLODICIMADD = Convert.ToDouble(strArray2[1]);
                                this.StepICIMADD = Convert.ToDouble(strArray2[2]);
                                this.PINICIMADD = Convert.ToDouble(strArray2[3]);
                            }
                            if (num == 1)
                            {
                                this.ICIMEPIIndicator = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.ThLODICIMEPI = Convert.ToDouble(strArray2[1]);
                                this.StepICIMEPI = Convert.ToDouble(strArray2[2]);
                                this.PINICIMEPI = Convert.ToDouble(strArray2[3]);
                            }
                            if (num == 2)
                            {
                                // IM rows carry no PIN, so only three columns are read here and in
                                // row 3.
                                this.IMADDIndicator = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.ThLODIMADD = Convert.ToDouble(strArray2[1]);
                                this.StepIMADD = Convert.ToDouble(strArray2[2]);
                            }
                            if (num == 3)
                            {
                                this.IMEPIIndicator = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.ThLODIMEPI = Convert.ToDouble(strArray2[1]);
                                this.StepIMEPI = Convert.ToDouble(strArray2[2]);
                            }
                            if (num == 4)
                            {
                                // Rows 4 to 7 hold the permutation flag, the permutation count as
                                // an integer, and the alpha level.
                                this.PTICIMADD = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.NumPTICIMADD = Convert.ToInt32(strArray2[1]);
                                this.AlphaICIMADD = Convert.ToDouble(strArray2[2]);
                            }
                            if (num == 5)
                            {
                                this.PTICIMEPI = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.NumPTICIMEPI = Convert.ToInt32(strArray2[1]);
                                this.AlphaICIMEPI = Convert.ToDouble(strArray2[2]);
                            }
                            if (num == 6)
                            {
                                this.PTIMADD = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.NumPTIMADD = Convert.ToInt32(strArray2[1]);
                                this.AlphaIMADD = Convert.ToDouble(strArray2[2]);
                            }
                            if (num == 7)
                            {
                                this.PTIMEPI = base.intBool(Convert.ToInt32(strArray2[0]));
                                this.NumPTIMEPI = Convert.ToInt32(strArray2[1]);
                                this.AlphaIMEPI = Convert.ToDouble(strArray2[2]);
                            }
                            num++;
                        }
                    }
                }
            }
            catch
            {
                // Any parse or I/O error restores every default, including rows that had already
                // been parsed successfully.
                this.GetDefault();
            }
        }

        public override void Save()
        {
            // Writes only when the folder holding inputFilePARPathAbs exists. The file itself may
            // be absent: it is created or overwritten, because append is false.
            if (base.IsExists(this.inputFilePARPathAbs))
            {
                StreamWriter writer = new StreamWriter(this.inputFilePARPathAbs, false, Encoding.Default);
                string text1 = " ";
                writer.WriteLine(MET.Par_mapping_headMapping);
                // Each row is the 0/1 indicator padded to two characters, then numbers
                // right-aligned in ten characters, then a trailing label that Read ignores because
                // it takes only the leading columns. Thresholds and steps use the F format, so 2.5
                // becomes 2.50 with the usual two decimals, while PIN uses plain ToString so that
                // 0.0001 keeps its digits.
                writer.WriteLine(base.boolInt(this.ICIMADDIndicator).ToString().PadRight(2) + text1 + this.ThLODICIMADD.ToString("F").PadLeft(10) + text1 + this.StepICIMADD.ToString("F").PadLeft(10) + text1 + this.PINICIMADD.ToString().PadLeft(10) + text1 + MET.Par_mapping_ICIMADD);
                writer.WriteLine(base.boolInt(this.ICIMEPIIndicator).ToString().PadRight(2) + text1 + this.ThLODICIMEPI.ToString("F").PadLeft(10) + text1 + this.StepICIMEPI.ToString("F").PadLeft(10) + text1 + this.PINICIMEPI.ToString().PadLeft(10) + text1 + MET.Par_mapping_ICIMEPI);
                // There is no PIN column for IM rows, matching the three columns Read expects for
                // rows 2 and 3.
                writer.WriteLine(base.boolInt(this.IMADDIndicator).ToString().PadRight(2) + text1 + this.ThLODIMADD.ToString("F").PadLeft(10) + text1 + this.StepIMADD.ToString("F").PadLeft(10) + text1 + MET.Par_mapping_IMADD);
                writer.WriteLine(base.boolInt(this.IMEPIIndicator).ToString().PadRight(2) + text1 + this.ThLODIMEPI.ToString("F").PadLeft(10) + text1 + this.StepIMEPI.ToString("F").PadLeft(10) + text1 + MET.Par_mapping_IMEPI);
                writer.WriteLine(MET.Par_mapping_headPermutation);
                // The permutation count is written as a plain integer so that Convert.ToInt32 in
                // Read can parse it back.
                writer.WriteLine(base.boolInt(this.PTICIMADD).ToString().PadRight(2) + text1 + this.NumPTICIMADD.ToString().PadLeft(10) + text1 + this.AlphaICIMADD.ToString("F").PadLeft(10) + text1 + MET.Par_mapping_ICIMADD2);
                writer.WriteLine(base.boolInt(this.PTICIMEPI).ToString().PadRight(2) + text1 + this.NumPTICIMEPI.ToString().PadLeft(10) + text1 + this.AlphaICIMEPI.ToString("F").PadLeft(10) + text1 + MET.Par_mapping_ICIMEPI2);
                writer.WriteLine(base.boolInt(this.PTIMADD).ToString().PadRight(2) + text1 + this.NumPTIMADD.ToString().PadLeft(10) + text1 + this.AlphaIMADD.ToString("F").PadLeft(10) + text1 + MET.Par_mapping_IMADD2);
                writer.WriteLine(base.boolInt(this.PTIMEPI).ToString().PadRight(2) + text1 + this.NumPTIMEPI.ToString().PadLeft(10) + text1 + this.AlphaIMEPI.ToString("F").PadLeft(10) + text1 + MET.Par_mapping_IMEPI2);
                writer.Close();
                writer.Dispose();
            }
        }
    }
}
