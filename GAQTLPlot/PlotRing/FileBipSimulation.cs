/*
 * Reads a mapping input file as far as its chromosome table and marker list, then groups the
 * markers into one linkage group per chromosome ID. Read takes the header counts from FileBipHead,
 * drops comment and blank lines, and walks the remaining lines by fixed offsets computed from
 * those counts. checkingMarker then runs on the parsed markers, and checkingLinkage on the built
 * groups, in that order. Results and problems are left in public fields, and the validators append
 * to the same errorMessage list that Read fills.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;

namespace GAQTLPlot.PlotRing
{
    /// <summary>
    /// Reads the same file layout as FileBipMapping but only up to the linkage groups. Genotype and
    /// phenotype sections are not parsed, and qtlInfo is never filled here.
    /// </summary>
    public class FileBipSimulation
    {
        /// <summary>
        /// Read may replace this list with the header reader's own list, so a reference taken
        /// before Read can go stale.
        /// </summary>
        public List<string> errorMessage;

        /// <summary>
        /// These are copied from FileBipHead only when the header parsed without errors; otherwise
        /// they keep the zeros set by the constructor.
        /// </summary>
        public int Indicator;
        public int Mapping_Population_Type;
        public int Mapping_Function;
        public int Marker_Space_Type;
        public int Marker_Space_Unit;
        public int Number_of_Chromosomes;
        public int Population_size;
        public int Number_of_traits;

        /// <summary>
        /// Filled in row order with one entry per chromosome row, malformed rows included, so entry
        /// k belongs to chromosome ID k + 1.
        /// </summary>
        public List<Chr> chromosomes;
        /// <summary>
        /// Holds one Linkage per chromosome ID from 1 to Number_of_Chromosomes, each with that
        /// chromosome's markers in file order.
        /// </summary>
        public List<Linkage> linkages;
        public List<BIPQTLInfo> qtlInfo;

        public FileBipSimulation()
        {
            errorMessage = new List<string>();

            Indicator = 0;
            Mapping_Population_Type = 0;
            Mapping_Function = 0;
            Marker_Space_Type = 0;
            Marker_Space_Unit = 0;
            Number_of_Chromosomes = 0;
            Population_size = 0;
            Number_of_traits = 0;

            chromosomes = new List<Chr>();
            linkages = new List<Linkage>();
            qtlInfo = new List<BIPQTLInfo>();
        }

        /// <summary>
        /// Does nothing when the file is missing. Results and errors are reported through the
        /// public fields.
        /// </summary>
        public void Read(string path)
        {
            if (File.Exists(path))
            {
                FileBipHead bipHead = new FileBipHead();
                // The header is parsed by a separate reader given the same path, and its error
                // list decides whether the body is read at all.
                bipHead.read(path);

                //Head

                if (bipHead.errorMessage.Count == 0)
                {
                    Indicator = bipHead.Indicator;
                    Mapping_Population_Type = bipHead.Mapping_Population_Type;
                    Mapping_Function = bipHead.Mapping_Function;
                    Marker_Space_Type = bipHead.Marker_Space_Type;
                    Marker_Space_Unit = bipHead.Marker_Space_Unit;
                    Number_of_Chromosomes = bipHead.Number_of_Chromosomes;
                    Population_size = bipHead.Population_size;
                    Number_of_traits = bipHead.Number_of_traits;

                    string[] allFile = File.ReadAllLines(path);
                    List<string> fileContent = new List<string>();

                    // Comment lines starting with "!" and blank lines are removed. All section
                    // offsets index this filtered list.
                    for (int i1 = 0; i1 < allFile.Length; i1++)
                    {
                        string line = allFile[i1].Trim();
                        if (line.IndexOf("!") != 0 && line != string.Empty)
                        {
                            fileContent.Add(line);
                        }
                    }

                    // Space, tab, CR and LF. With RemoveEmptyEntries any run of them counts as one
                    // separator, so columns may be aligned with mixed whitespace.
                    char[] splitChars = { (char)0x20, (char)0x09, (char)0x0D, (char)0x0A };

                    //Chromosomes
                    if (fileContent.Count < (8 + Number_of_Chromosomes))
                    {
                        // Returning here leaves chromosomes and linkages empty while the header
                        // fields stay filled, so callers must read errorMessage rather than rely
                        // on empty lists.
                        errorMessage.Add("Error:Information for Chromosomes. The number of Chromosomes is less than the parameter!");
                        return;
                    }

                    // Running total of the per-chromosome marker counts. For example, counts of 4,
                    // 3 and 3 give 10 marker rows to read next.
                    int markerNum = 0;

                    // Chromosome rows begin at filtered index 8, directly after the header rows.
                    for (int i3 = 8; i3 < (8 + Number_of_Chromosomes); i3++)
                    {
                        Chr chr = new Chr();
                        string[] items = fileContent[i3].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                        // A row needs exactly a name and a count. Any other token count records
                        // one error and leaves the Chr with its default fields.
                        if (items.Length == 2)
                        {
                            // A name longer than 20 characters is reported and not stored, but the
                            // count on the same row is still read.
                            if (items[0].Length <= 20)
                            {
                                chr.chrName = items[0];
                            }
                            else
                            {
                                errorMessage.Add("Error:Information for Chromosomes. The name of Chromosomes is too long!");
                            }

                            // The summed markerNum decides how many marker rows follow. An
                            // unparsable count adds nothing to it.
                            try
                            {
                                chr.markerNum = Convert.ToInt32(items[1]);
                                markerNum = markerNum + chr.markerNum;
                            }
                            catch (Exception excep)
                            {
                                errorMessage.Add("Error:Information for Chromosomes. " + excep.Message);
                            }
                        }
                        else
                        {
                            errorMessage.Add("Error:Information for Chromosomes!");
                        }

                        // Malformed rows still add a Chr so that chromosomes[chrID - 1] stays
                        // aligned.
                        chromosomes.Add(chr);
                    }

                    //Markers
                    if (fileContent.Count < (8 + Number_of_Chromosomes + markerNum))
                    {
                        // Returning here keeps the chromosomes already read but builds no linkage
                        // groups.
                        errorMessage.Add("Error:Information for Markers. The number of Markers is less than the parameter!");
                        return;
                    }

                    List<Marker> markers = new List<Marker>();

                    // Marker rows follow the chromosome rows, one marker per line with name,
                    // chromosome ID and position.
                    for (int i4 = 8 + Number_of_Chromosomes; i4 < (8 + Number_of_Chromosomes + markerNum); i4++)
                    {
                        Marker mar = new Marker();
                        string[] items = fileContent[i4].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                        // Each field is validated separately, so one row can add up to three
                        // errors and still keep its valid fields.
                        if (items.Length == 3)
                        {
                            if (items[0].Length <= 20)
                            {
                                mar.markerName = items[0];
                            }
                            else
                            {
                                errorMessage.Add("Error: Information for Markers. " + items[0] + " The name of Markers is too long!");
                            }
                            // isPosInt0 rejects 0, signs and decimals. A rejected ID leaves chrID
                            // as Marker initializes it, so that marker may fall outside every
                            // linkage group.
                            if (isPosInt0(items[1]))
                            {
                                mar.chrID = Convert.ToInt32(items[1]);
                            }
                            else
                            {
                                errorMessage.Add("Error: Information for Markers. " + items[0] + " ChromosomeID is wrong!");
                            }
                            if (isDouble(items[2]))
                            {
                                // InvariantCulture fixes "." as the decimal separator, whatever
                                // the machine's regional settings are.
                                mar.positionOrInterval = Convert.ToDouble(items[2], CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                errorMessage.Add("Error: Information for Markers. " + items[0] + " Position or Interval is wrong!");
                            }
                        }
                        else
                        {
                            // The whole line is quoted, because the name column cannot be located
                            // when the token count is wrong.
                            errorMessage.Add("Error: Information for Markers. " + fileContent[i4]);
                        }

                        // Malformed rows are still added, so markers.Count equals markerNum.
                        markers.Add(mar);
                    }

                    //check
                    checkingMarker(markers);

                    //Linkages
                    for (int i5 = 1; i5 <= Number_of_Chromosomes; i5++)
                    {
                        // Each group scans every marker, so the cost grows as chromosomes times
                        // markers. Markers whose chrID lies outside 1 to Number_of_Chromosomes
                        // join no group.
                        Linkage linkage = new Linkage();
                        // chromosomes holds exactly Number_of_Chromosomes entries at this point,
                        // one per row, so i5 - 1 is always in range.
                        linkage.chrName = chromosomes[i5 - 1].chrName;

                        for (int i6 = 0; i6 < markers.Count; i6++)
                        {
                            if (markers[i6].chrID == i5)
                            {
                                linkage.linkage.Add(markers[i6]);
                            }
                        }

                        linkages.Add(linkage);
                    }

                    //check
                    checkingLinkage(linkages, Marker_Space_Type);
                }
                else
                {
                    // After a header error none of the body is parsed and the header fields stay
                    // zero. errorMessage is now the header reader's own list instance.
                    errorMessage = bipHead.errorMessage;
                }
            }
        }

        /// <summary>
        /// 检查标记信息
        /// </summary>
        /// <param name="mar">标记列表</param>
        private void checkingMarker(List<Marker> mar)
        {
            // Both tests run on every marker, so one marker can add two identical messages.
            for (int i = 0; i < mar.Count; i++)
            {
                // Markers must be listed in non-decreasing chromosome order.
                if (i >= 1 && mar[i].chrID < mar[i - 1].chrID)
                {
                    // Only adjacent pairs are compared. For chrIDs 1, 1, 2, 1 the fourth marker is
                    // reported, because that is where the order drops.
                    errorMessage.Add("Error: Information for Markers. " + mar[i].markerName + " ChromosomeID is wrong!");
                }

                // With 3 chromosomes, a chrID of 4 is reported here. The lower bound is left to
                // isPosInt0 during reading.
                if (mar[i].chrID > Number_of_Chromosomes)
                {
                    errorMessage.Add("Error: Information for Markers. " + mar[i].markerName + " ChromosomeID is wrong!");
                }
            }
        }

        /// <summary>
        /// 检查连锁群信息
        /// </summary>
        /// <param name="lin">连锁群列表</param>
        /// <param name="spaceType">连锁群类别信息</param>
        private void checkingLinkage(List<Linkage> lin, int spaceType)
        {
            // Position order is checked only for Marker_Space_Type 2.
            if (spaceType == 2)
            {
                // Each group is checked on its own, so positions may restart at any value on the
                // next chromosome.
                for (int i = 0; i < lin.Count; i++)
                {
                    for (int j = 0; j < lin[i].linkage.Count; j++)
                    {
                        // Equal neighbours pass. Positions 0.0, 5.2 and 3.1 give one error at j =
                        // 2.
                        if (j >= 1 && lin[i].linkage[j].positionOrInterval < lin[i].linkage[j - 1].positionOrInterval)
                        {
                            // In that example the message names the 5.2 marker, the one before the
                            // drop.
                            errorMessage.Add("Error: Information for Markers. " + lin[i].linkage[j - 1].markerName + " Position or Interval is wrong!");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检查位点类型
        /// </summary>
        /// <param name="lin">连锁群列表</param>
        /// <param name="gen">标记类别列表</param>
        private void checkingMarkerType(List<Linkage> lin, List<Genotype> gen)
        {
            // Groups are concatenated in chromosome order, so gen must list its markers in the
            // same grouped order for the names to line up.
            List<Marker> mar = new List<Marker>();

            for (int i = 0; i < lin.Count; i++)
            {
                for (int j = 0; j < lin[i].linkage.Count; j++)
                {
                    mar.Add(lin[i].linkage[j]);
                }
            }

            // One error is added for each position whose marker name differs.
            if (mar.Count == gen.Count)
            {
                for (int i = 0; i < mar.Count; i++)
                {
                    // String inequality compares ordinally and case-sensitively, so "M1" and "m1"
                    // count as different names.
                    if (mar[i].markerName != gen[i].markerName)
                    {
                        errorMessage.Add("Error: Information for Markers or Marker Types. The name of markers are not the same!");
                    }
                }
            }
            else
            {
                // On a count mismatch no names are compared, and only this single error is added.
                errorMessage.Add("Error: Information for Markers or Marker Types. The number of markers are not the same!");
            }
        }

        /// <summary>
        /// 判断是否为带小数点的非负数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool isDouble(string text)
        {
            // A value that matches but is negative is rejected. Exponent notation is not accepted.
            Regex reg = new Regex(@"^(-?\d+)(\.\d+)?$");
            // The pattern needs digits on both sides of any decimal point, so "1." and ".5" fail,
            // as does "+1".
            if (reg.IsMatch(text))
            {
                // "-0" and "-0.0" match and convert to negative zero, which compares equal to 0,
                // so both are accepted.
                if (Convert.ToDouble(text, CultureInfo.InvariantCulture) >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否为正整数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool isPosInt0(string text)
        {
            // Accepts positive integers with optional leading zeros and rejects all-zero strings.
            Regex reg = new Regex(@"^[0-9]*[1-9][0-9]*$");
            // No sign or surrounding whitespace is allowed, and "007" is accepted and later
            // converts to 7.
            if (reg.IsMatch(text))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
