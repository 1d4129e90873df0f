/*
 * Reads the header of a .bip text file into eight integer fields and checks each one. read first
 * confirms that the file exists and ends in bip. It then walks the lines, skipping blank ones and
 * those starting with '!', and gives the first token of each remaining line to the next field in a
 * fixed order. Problems do not throw; they are appended to errorMessage, which callers inspect
 * after read returns.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GAQTLPlot.PlotRing
{
    public class FileBipHead
    {
        /// <summary>
        /// Expected extension, compared without the dot against the lowercased text after the
        /// path's last '.'.
        /// </summary>
        private string extInput2 = "bip";
        /// <summary>
        /// errorMessage.Count=0:no error,errorMessage.Count>0:error
        /// </summary>
        public List<string> errorMessage;
        /// <summary>
        /// Number of header values to read, one per data line; read stops counting lines once its
        /// counter passes this.
        /// </summary>
        public int Templates_canshu_num;
        public int Indicator;
        public int Mapping_Population_Type;
        public int Mapping_Function;
        public int Marker_Space_Type;
        public int Marker_Space_Unit;
        public int Number_of_Chromosomes;
        public int Population_size;
        public int Number_of_traits;
        public FileBipHead()
        {
            errorMessage = new List<string>();
            this.Templates_canshu_num = 8;
            this.Indicator = 0;
            this.Mapping_Population_Type = 0;
            this.Mapping_Function = 0;
            this.Marker_Space_Type = 0;
            this.Marker_Space_Unit = 0;
            this.Number_of_Chromosomes = 0;
            this.Population_size = 0;
            this.Number_of_traits = 0;
        }

        /// <summary>
        /// Fills the fields from the file at path. errorMessage is only appended to and never
        /// cleared, so a second call on the same instance keeps the first call's messages. A header
        /// with fewer than eight data lines leaves the missing fields at their current values and
        /// adds no message.
        /// </summary>
        public void read(string path)
        {
            if (File.Exists(path))
            {
                // Keeps everything after the last '.' in lowercase, so "Data.BIP" gives "bip";
                // with no '.', LastIndexOf returns -1, nothing is removed and the whole lowercased
                // path is compared.
                string ext = path.Remove(0, path.LastIndexOf(".") + 1).ToLower();
                if (extInput2.Normalize() == ext.Normalize())
                {
                    string[] tempData = File.ReadAllLines(path);
                    int tempDataLength = tempData.Length;
                    // readType counts the data lines seen so far and picks which field the current
                    // line fills.
                    int readType = 0;
                    for (int j = 0; j < tempDataLength; j++)
                    {
                        string k = tempData[j].Trim();
                        // A line is skipped when, after trimming, it is empty or begins with '!';
                        // a '!' later in the line does not skip it, and text after the first token
                        // is ignored, so "2 ! note" yields 2.
                        if (k.IndexOf("!") != 0 && k != string.Empty)
                        {
                            char[] splitStr = { ' ', '\t', '\r', '\n' };
                            // The trimmed line is non-empty and starts with a non-blank character,
                            // so the split always yields at least one token and fenGeTemp[0]
                            // exists.
                            string[] fenGeTemp = k.Split(splitStr, StringSplitOptions.RemoveEmptyEntries);
                            // The check runs before the increment: with 8 fields, the ninth data
                            // line raises readType to 9 and matches no branch, and the tenth sets
                            // j to the line count to end the loop.
                            if (readType > Templates_canshu_num)
                            {
                                j = tempDataLength;
                                continue;
                            }
                            readType++;
                            if (readType == 1)
                            { //indicator
                                try
                                {
                                    // Convert.ToInt16 throws on non-numeric text or on values
                                    // outside -32768 to 32767; the catch then records an error and
                                    // the field keeps its previous value. A numeric value that
                                    // fails the range check is still stored before it is rejected.
                                    this.Indicator = Convert.ToInt16(fenGeTemp[0]);
                                    if (this.Indicator != 1 && this.Indicator != 2)
                                    {
                                        // Each failure, whether parse or range, adds the same
                                        // "error" string, so the list shows how many checks failed
                                        // but not which field.
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                            if (readType == 2)
                            {
                                try
                                {
                                    this.Mapping_Population_Type = Convert.ToInt16(fenGeTemp[0]);
                                    // Accepted population types are 1 through 20; 0, negatives and
                                    // 21 or more add an error.
                                    if (this.Mapping_Population_Type <= 0 || this.Mapping_Population_Type >= 21)
                                    {
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                            if (readType == 3)
                            {
                                try
                                {
                                    this.Mapping_Function = Convert.ToInt16(fenGeTemp[0]);
                                    // Mapping_Function must be 1, 2 or 3.
                                    if (this.Mapping_Function != 1 && this.Mapping_Function != 2 && this.Mapping_Function != 3)
                                    {
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                            if (readType == 4)
                            {
                                try
                                {
                                    this.Marker_Space_Type = Convert.ToInt16(fenGeTemp[0]);
                                    // Marker_Space_Type must be 1 or 2.
                                    if (this.Marker_Space_Type != 1 && this.Marker_Space_Type != 2)
                                    {
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                            if (readType == 5)
                            {
                                try
                                {
                                    this.Marker_Space_Unit = Convert.ToInt16(fenGeTemp[0]);
                                    // Marker_Space_Unit must be 1 or 2.
                                    if (this.Marker_Space_Unit != 1 && this.Marker_Space_Unit != 2)
                                    {
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                            if (readType == 6)
                            {
                                try
                                {
                                    this.Number_of_Chromosomes = Convert.ToInt16(fenGeTemp[0]);
                                    // This and the next two counts only need to be positive; their
                                    // only upper bound is the Int16 limit of 32767.
                                    if (this.Number_of_Chromosomes <= 0)
                                    {
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                            if (readType == 7)
                            {
                                try
                                {
                                    this.Population_size = Convert.ToInt16(fenGeTemp[0]);
                                    if (this.Population_size <= 0)
                                    {
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                            if (readType == 8)
                            {
                                try
                                {
                                    this.Number_of_traits = Convert.ToInt16(fenGeTemp[0]);
                                    if (this.Number_of_traits <= 0)
                                    {
                                        errorMessage.Add("error");
                                    }
                                }
                                catch (Exception e)
                                {
                                    string eTemp = e.Message;
                                    errorMessage.Add("error");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The extension and existence checks stop before any line is read, so all
                    // fields keep their current values.
                    errorMessage.Add("The file is not BIP");
                }
            }
            else
            {
                errorMessage.Add("File does not exist!");
            }
        }
    }
}
