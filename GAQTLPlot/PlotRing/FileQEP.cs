/*
 * Loads a whitespace-delimited QTL result table into a list of ResultEPI_QTL records, one per data
 * line, collecting errors as messages. The constructor does all the work: it skips the first line
 * as a header and parses the rest in one of two column layouts, chosen by the indicator argument.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace GAQTLPlot.PlotRing
{
    public class ResultEPIQEP
    {
        public List<ResultEPI_QTL> m_ResultEPI_QTL;
        /// <summary>
        /// m_Path stays empty when the file is missing. m_Indicator keeps the argument; any value
        /// other than 1 or 2 reads the lines but adds no records.
        /// </summary>
        public string m_InputType = string.Empty;
        public string m_Path = string.Empty;
        public int m_Indicator = -1;
        public List<string> m_ErrorMessage = new List<string>();

        public ResultEPIQEP(string inputType, string path, int indicator)
        {
            m_InputType = inputType;
            m_ResultEPI_QTL = new List<ResultEPI_QTL>();
            m_Indicator = indicator;

            if (System.IO.File.Exists(path))
            {
                m_Path = path;

                // Read with Encoding.Default. A file that is empty or has only a header line
                // produces no records and no error.
                string[] lines = System.IO.File.ReadAllLines(m_Path, System.Text.Encoding.Default);
                int linesCount = lines.Length;

                if (linesCount > 1)
                {
                    char[] splitChars = { (char)0x20, (char)0x09, (char)0x0D, (char)0x0A };
                    string[] head = lines[0].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 1; i < linesCount; i++)
                    {
                        string[] items = lines[i].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);

                        // Layout 1 has 12 columns: trait ID and name, then chromosome, position,
                        // left marker and right marker for each of two loci, then LOD and PVE.
                        // Shorter lines are skipped without a message, and extra columns are
                        // ignored.
                        if (m_Indicator == 1)
                        {
                            if (items.Length >= 12)
                            {
                                ResultEPI_QTL gqm = new ResultEPI_QTL();
                                try
                                {
                                    gqm.m_TraitID = Convert.ToInt16(items[0]);
                                    gqm.m_TraitName = Convert.ToString(items[1]);
                                    gqm.m_Chromosome1 = Convert.ToInt16(items[2]);
                                    gqm.m_Position1 = Convert.ToSingle(items[3]);
                                    gqm.m_LeftMarker1 = Convert.ToString(items[4]);
                                    gqm.m_RightMarker1 = Convert.ToString(items[5]);
                                    gqm.m_Chromosome2 = Convert.ToInt16(items[6]);
                                    gqm.m_Position2 = Convert.ToSingle(items[7]);
                                    gqm.m_LeftMarker2 = Convert.ToString(items[8]);
                                    gqm.m_RightMarker2 = Convert.ToString(items[9]);
                                    gqm.m_LOD = Convert.ToDouble(items[10]);
                                    gqm.m_PVE = Convert.ToDouble(items[11]);
                                }
                                catch (Exception e)
                                {
                                    m_ErrorMessage.Add("Error:Line" + i.ToString() + " " + e.Message);
                                }

                                m_ResultEPI_QTL.Add(gqm);
                            }

                        }
                        else if (m_Indicator == 2)
                        {
                            // Layout 2 is layout 1 with a leading simulation number, so it needs
                            // 13 columns and every later index shifts by one.
                            if (items.Length >= 13)
                            {
                                ResultEPI_QTL gqm = new ResultEPI_QTL();
                                try
                                {
                                    gqm.m_Simulation = Convert.ToInt16(items[0]);
                                    gqm.m_TraitID = Convert.ToInt16(items[1]);
                                    gqm.m_TraitName = Convert.ToString(items[2]);
                                    gqm.m_Chromosome1 = Convert.ToInt16(items[3]);
                                    gqm.m_Position1 = Convert.ToSingle(items[4]);
                                    gqm.m_LeftMarker1 = Convert.ToString(items[5]);
                                    gqm.m_RightMarker1 = Convert.ToString(items[6]);
                                    gqm.m_Chromosome2 = Convert.ToInt16(items[7]);
                                    gqm.m_Position2 = Convert.ToSingle(items[8]);
                                    gqm.m_LeftMarker2 = Convert.ToString(items[9]);
                                    gqm.m_RightMarker2 = Convert.ToString(items[10]);
                                    gqm.m_LOD = Convert.ToDouble(items[11]);
                                    gqm.m_PVE = Convert.ToDouble(items[12]);
                                }
                                catch (Exception e)
                                {
                                    m_ErrorMessage.Add("Error:Line" + i.ToString() + " " + e.Message);
                                }

                                m_ResultEPI_QTL.Add(gqm);
                            }
                        }
                    }
                }
            }
            else
            {
                m_ErrorMessage.Add("Error:The file can not read.");
            }
        }
    }

    /// <summary>
    /// One parsed row. m_Simulation stays 0 for layout 1, and the string fields start empty, so
    /// fields left unparsed are not null.
    /// </summary>
    public class ResultEPI_QTL
    {
        public int m_Simulation;
        public int m_TraitID;
        public string m_TraitName = string.Empty;
        public int m_Chromosome1;
        public float m_Position1;
        public string m_LeftMarker1 = string.Empty;
        public string m_RightMarker1 = string.Empty;
        public int m_Chromosome2;
        public float m_Position2;
        public string m_LeftMarker2 = string.Empty;
        public string m_RightMarker2 = string.Empty;
        public double m_LOD;
        public double m_PVE;

        public ResultEPI_QTL()
        {

        }
    }
}
