/*
 * Reads a whitespace-delimited mapping file into chromosomes, per-chromosome marker groups,
 * genotype rows and phenotype rows, recording each problem as a message instead of throwing. Read
 * first lets FileBipHead parse and validate the header. Only if that reports no errors does it
 * reread the file, drop blank lines and lines starting with "!", and walk the remaining lines as
 * consecutive sections whose sizes come from the header counts. The private checks add to the same
 * errorMessage list. A section that is too short stops reading early, leaving the lists filled
 * only up to that point.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;

namespace GAQTLPlot.PlotRing
{
    public class FileBipMapping
    {
        /// <summary>
        /// Collects every problem Read finds; it is empty if none were recorded. When the header
        /// fails, it is replaced by the header's own list.
        /// </summary>
        public List<string> errorMessage;

        /// <summary>
        /// Header values copied from FileBipHead; they stay 0 unless the header reads without
        /// errors. The section sizes below depend on Number_of_Chromosomes, Population_size and
        /// Number_of_traits.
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
        /// Results of Read: one Chr per chromosome line, one Linkage per chromosome holding its
        /// markers in file order, one Genotype per marker and one Phenotype per trait.
        /// </summary>
        public List<Chr> chromosomes;
        public List<Linkage> linkages;
        public List<Genotype> genotype;
        public List<Phenotype> phenotype;

        public FileBipMapping()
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
            genotype = new List<Genotype>();
            phenotype = new List<Phenotype>();
        }

        /// <summary>
        /// Does nothing, and adds no message, if the file does not exist. Read adds to the lists
        /// without clearing them, so a second call on the same instance appends entries again.
        /// </summary>
        public void Read(string path)
        {
            if (File.Exists(path))
            {
                FileBipHead bipHead = new FileBipHead();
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

                    // The file is read again here, separately from FileBipHead. fileContent keeps
                    // only trimmed, non-blank lines not starting with "!", and every index below
                    // counts lines in this filtered list.
                    string[] allFile = File.ReadAllLines(path);
                    List<string> fileContent = new List<string>();

                    for (int i1 = 0; i1 < allFile.Length; i1++)
                    {
                        string line = allFile[i1].Trim();
                        if (line.IndexOf("!") != 0 && line != string.Empty)
                        {
                            fileContent.Add(line);
                        }
                    }

                    // Space, tab, CR and LF; with RemoveEmptyEntries, a run of mixed whitespace
                    // acts as one separator.
                    char[] splitChars = { (char)0x20, (char)0x09, (char)0x0D, (char)0x0A };

                    //Chromosomes
                    if (fileContent.Count < (8 + Number_of_Chromosomes))
                    {
                        errorMessage.Add("Error:Information for Chromosomes. The number of Chromosomes is less than the parameter!");
                        return;
                    }

                    // Total number of markers across all chromosomes. With 2 chromosomes holding 3
                    // and 4 markers it is 7, so the marker section spans indices 10 to 16 and the
                    // genotype section begins at 17. A count that fails to parse adds nothing.
                    int markerNum = 0;

                    // Chromosome lines occupy filtered indices 8 to 8+N-1, after the eight header
                    // lines. Each must hold exactly a name of at most 20 characters and a marker
                    // count. A bad line still adds a Chr with whatever parsed, so chromosomes ends
                    // with N entries.
                    for (int i3 = 8; i3 < (8 + Number_of_Chromosomes); i3++)
                    {
                        Chr chr = new Chr();
                        string[] items = fileContent[i3].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                        if (items.Length == 2)
                        {
                            if (items[0].Length <= 20)
                            {
                                chr.chrName = items[0];
                            }
                            else
                            {
                                errorMessage.Add("Error:Information for Chromosomes. The name of Chromosomes is too long!");
                            }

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

                        chromosomes.Add(chr);
                    }

                    //Markers
                    if (fileContent.Count < (8 + Number_of_Chromosomes + markerNum))
                    {
                        errorMessage.Add("Error:Information for Markers. The number of Markers is less than the parameter!");
                        return;
                    }

                    List<Marker> markers = new List<Marker>();

                    for (int i4 = 8 + Number_of_Chromosomes; i4 < (8 + Number_of_Chromosomes + markerNum); i4++)
                    {
                        // Each marker line needs a name, a chromosome number accepted by isPosInt0
                        // and a non-negative number. Fields that fail are left unset, but the
                        // Marker is still added, so the list keeps file order and length.
                        Marker mar = new Marker();
                        string[] items = fileContent[i4].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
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
                                mar.positionOrInterval = Convert.ToDouble(items[2], CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                errorMessage.Add("Error: Information for Markers. " + items[0] + " Position or Interval is wrong!");
                            }
                        }
                        else
                        {
                            errorMessage.Add("Error: Information for Markers. " + fileContent[i4]);
                        }

                        markers.Add(mar);
                    }

                    //check
                    checkingMarker(markers);

                    //Linkages
                    for (int i5 = 1; i5 <= Number_of_Chromosomes; i5++)
                    {
                        // Chromosome IDs are 1-based. Linkage i5 is named after chromosome i5-1
                        // and collects, in file order, every marker whose chrID equals i5. A
                        // marker with an out-of-range chrID lands in no linkage.
                        Linkage linkage = new Linkage();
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

                    //ME
                    if (fileContent.Count < (8 + Number_of_Chromosomes + markerNum + markerNum))
                    {
                        errorMessage.Add("Error:Marker Types!");
                        return;
                    }

                    //找到genotype模块的范围
                    int countNum = 0;
                    // lastLine becomes the filtered index where phenotype data starts. It counts
                    // lines whose first token is not a code from -1 to 2, such as marker or trait
                    // names, so with 7 markers the 8th such line is taken as the first trait line.
                    // If that count is never reached, lastLine stays 0.
                    int lastLine = 0;

                    for (int m1 = 8 + Number_of_Chromosomes + markerNum; m1 < fileContent.Count; m1++)
                    {
                        string[] items = fileContent[m1].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);

                        // Filtered lines are never blank, so items always has at least one entry
                        // here.
                        if (isMarkType(items[0]) == false)
                        {
                            countNum++;
                        }

                        // The check runs on every line, but lastLine is set only once. It keeps the
                        // first line at which the count reaches markerNum + 1.
                        if (countNum == markerNum + 1 && lastLine == 0)
                        {
                            lastLine = m1;
                        }
                    }

                    //整合原始数据
                    List<string> rowData = new List<string>();
                    // rowData flattens the genotype section into tokens regardless of line breaks,
                    // so one marker's row may wrap across several lines.
                    for (int i7 = 8 + Number_of_Chromosomes + markerNum; i7 < lastLine; i7++)
                    {
                        string[] items = fileContent[i7].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                        for (int j7 = 0; j7 < items.Length; j7++)
                        {
                            rowData.Add(items[j7]);
                        }
                    }

                    // Expects one name per marker followed by Population_size codes. Example: 2
                    // markers and a population of 3 need 8 tokens; marker 1's name is at 1*(3+1) =
                    // 4 and its codes at 5 to 7. Any other count adds one error and leaves
                    // genotype empty.
                    if (rowData.Count == (markerNum + (markerNum * Population_size)))
                    {
                        for (int m2 = 0; m2 < markerNum; m2++)
                        {
                            Genotype gen = new Genotype();
                            gen.markerName = rowData[m2 * (Population_size + 1)];
                            for (int m3 = 1; m3 < Population_size + 1; m3++)
                            {
                                // A token that is not a code is reported and skipped, so that
                                // marker's data list ends up shorter than Population_size.
                                if (isMarkType(rowData[m2 * (Population_size + 1) + m3]))
                                {
                                    gen.data.Add(Convert.ToInt16(rowData[m2 * (Population_size + 1) + m3]));
                                }
                                else
                                {
                                    errorMessage.Add("Error:Marker Types," + gen.markerName + "!");
                                }
                            }

                            genotype.Add(gen);
                        }
                    }
                    else
                    {
                        errorMessage.Add("Error:Marker Types!");
                    }

                    //PH
                    if (fileContent.Count < (lastLine + Number_of_traits))
                    {
                        errorMessage.Add("Error:Phenotypic Data!");
                        return;
                    }

                    // Phenotype tokens run from lastLine to the end of the file and are flattened
                    // the same way. Each trait needs its name plus Population_size numbers, so 2
                    // traits with a population of 3 need 8 tokens.
                    List<string> rowPhenData = new List<string>();
                    for (int i9 = lastLine; i9 < fileContent.Count; i9++)
                    {
                        string[] items = fileContent[i9].Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                        for (int j9 = 0; j9 < items.Length; j9++)
                        {
                            rowPhenData.Add(items[j9]);
                        }
                    }

                    if (rowPhenData.Count == (Number_of_traits + (Number_of_traits * Population_size)))
                    {
                        for (int m4 = 0; m4 < Number_of_traits; m4++)
                        {
                            Phenotype phen = new Phenotype();
                            phen.TName = rowPhenData[m4 * (Population_size + 1)];
                            for (int m5 = 1; m5 < Population_size + 1; m5++)
                            {
                                // isDouble rejects negative values, so a negative trait value is
                                // reported and dropped, which shortens that trait's data.
                                if (isDouble(rowPhenData[m4 * (Population_size + 1) + m5]))
                                {
                                    phen.data.Add(Convert.ToDouble(rowPhenData[m4 * (Population_size + 1) + m5], CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    errorMessage.Add("Error:Phenotypic Data," + phen.TName + "!");
                                }
                            }

                            phenotype.Add(phen);
                        }
                    }
                    else
                    {
                        errorMessage.Add("Error:Phenotypic Data!");
                    }
                }
                else
                {
                    // On a header error, the header's message list becomes this object's list and
                    // nothing else is read.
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
            // Requires chromosome IDs to be non-decreasing down the marker list and no larger than
            // Number_of_Chromosomes. Each rule broken adds its own message, so one marker can be
            // reported twice.
            for (int i = 0; i < mar.Count; i++)
            {
                if (i >= 1 && mar[i].chrID < mar[i - 1].chrID)
                {
                    errorMessage.Add("Error: Information for Markers. " + mar[i].markerName + " ChromosomeID is wrong!");
                }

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
            // Only for marker space type 2 must positions within each linkage be non-decreasing;
            // the message names the earlier marker of the out-of-order pair. For other types,
            // positions are not compared.
            if (spaceType == 2)
            {
                for (int i = 0; i < lin.Count; i++)
                {
                    for (int j = 0; j < lin[i].linkage.Count; j++)
                    {
                        if (j >= 1 && lin[i].linkage[j].positionOrInterval < lin[i].linkage[j - 1].positionOrInterval)
                        {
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
            List<Marker> mar = new List<Marker>();

            for (int i = 0; i < lin.Count; i++)
            {
                for (int j = 0; j < lin[i].linkage.Count; j++)
                {
                    mar.Add(lin[i].linkage[j]);
                }
            }

            if (mar.Count == gen.Count)
            {
                for (int i = 0; i < mar.Count; i++)
                {
                    if (mar[i].markerName != gen[i].markerName)
                    {
                        errorMessage.Add("Error: Information for Markers or Marker Types. The name of markers are not the same!");
                    }
                }
            }
            else
            {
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
            // Accepts an optional minus sign, digits and an optional decimal part, with no
            // exponent and no bare leading or trailing dot, then rejects values below zero. "-0.5"
            // fails, while "-0" passes because it converts to zero.
            Regex reg = new Regex(@"^(-?\d+)(\.\d+)?$");
            if (reg.IsMatch(text))
            {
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
            // Accepts digit strings with at least one nonzero digit, so "007" passes while "0" and
            // the empty string fail.
            Regex reg = new Regex(@"^[0-9]*[1-9][0-9]*$");
            if (reg.IsMatch(text))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否位点【-1,2】
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool isMarkType(string text)
        {
            // Digit strings beyond the int range, such as "99999999999", are not genotype codes.
            // Only -1 through 2 count as genotype codes.
            Regex reg = new Regex("^-?\\d+$");
            if (reg.IsMatch(text))
            {
                int s;
                if (!int.TryParse(text, out s))
                {
                    return false;
                }

                if (s >= -1 && s <= 2)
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
    }
}
