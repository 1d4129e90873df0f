/*
 * Reads, writes and converts NAM input data: a whitespace-separated text file with seven header
 * values, then family, chromosome and marker tables, then genotype and phenotype records. LoadData
 * runs an error check and stops on a severe error count before GetData parses the tables into
 * fields and lists. Those lists drive the rest: GetChromosomes groups markers per chromosome,
 * GetParClass and GetFiguresDataClass build parameter and figure objects, WriteExcel exports a
 * workbook, and TransformExcelToTxt rebuilds the text file from one. Genotype and phenotype
 * records are not kept in memory; GetDataOneLine rereads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using ICIM.Src.Module.NAM;
using ICIM.Properties;

namespace ICIM 
{
    /// <summary>
    /// NAM file
    /// </summary>
    public class NAMFile : FileBase
    {
        /// <summary>
        /// Header values in file order; GetData fills them from the first seven data lines and
        /// WriteGeneralInfo writes them back as rows 0 to 6.
        /// </summary>
        public int mappingPopulationType;
        public int mappingFunction;
        public int markerSpaceType;
        public int markerSpaceUnit;
        public int numberOfChromosomes;
        public int numberOftraits;
        public int numberOfFamilies;

        /// <summary>
        /// Init creates these empty and GetData appends to them; their counts drive GetChromosomes,
        /// GetFamilyNum and the line offsets in GetDataOneLine.
        /// </summary>
        public List<Family> familys;
        public List<Chr> chromosomes;
        public List<Marker> markers;

        public NAMFile()
        {
            Init();
        }

        public void Init()
        {
            mappingPopulationType = 0;
            mappingFunction = 0;
            markerSpaceType = 0;
            markerSpaceUnit = 0;
            numberOfChromosomes = 0;
            numberOftraits = 0;
            numberOfFamilies = 0;

            familys = new List<Family>();
            chromosomes = new List<Chr>();
            markers = new List<Marker>();
        }

        public override void LoadData(string path)
        {
            GetPath(path);

            //Check file Error
            errorNum = 0;
            int pathLength = GetL(this.filePath);
            CHECKERRORNAM(pathLength, filePath, ref errorNum);

            //Error
            ReadLOGFile();
            // A count of 100 or more returns before parsing, leaving fields and lists as they
            // were; lower counts still load the data.
            if (errorNum >= 100)
            {
                return;
            }

            //Close data
            CloseFortran();

            //Load data
            GetData(filePath);

        }

        public override void GetData(string path)
        {
            filePath = path;
            string[] lines = File.ReadAllLines(path);

            #region get head
            int numLines = 1;
            int numFamily = 1;
            int numChromosomes = 1;
            int numMarkers = 1;
            int numMarkersALL = 0;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // Only the first two or three tokens of a row are used; any trailing text is
                // ignored.
                string[] items = line.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                if (line.IndexOf("!") == 0 || line == String.Empty)
                    continue;

                if (numLines == 1)
                {
                    mappingPopulationType = Convert.ToInt32(items[0]);
                }
                if (numLines == 2)
                {
                    mappingFunction = Convert.ToInt32(items[0]);
                }
                if (numLines == 3)
                {
                    markerSpaceType = Convert.ToInt32(items[0]);
                }
                if (numLines == 4)
                {
                    markerSpaceUnit = Convert.ToInt32(items[0]);
                }
                if (numLines == 5)
                {
                    numberOfChromosomes = Convert.ToInt32(items[0]);
                }
                if (numLines == 6)
                {
                    numberOfFamilies = Convert.ToInt32(items[0]);
                }
                if (numLines == 7)
                {
                    numberOftraits = Convert.ToInt32(items[0]);
                }
                if (numLines > 7)
                {
                    #region famalies
                    if (numFamily <= numberOfFamilies)
                    {
                        Family chr = new Family();
                        chr.familyName = items[0];
                        chr.familySize = Convert.ToInt32(items[1]);
                        familys.Add(chr);
                        numFamily += 1;
                    }
                    #endregion

                    if (numLines > 7 + numberOfFamilies)
                    {
                        #region Chromosomes
                        if (numChromosomes <= numberOfChromosomes)
                        {
                            Chr chr = new Chr();
                            chr.chrName = items[0];
                            chr.markerNum = Convert.ToInt32(items[1]);
                            chromosomes.Add(chr);
                            // The marker table's length is the sum of the per-chromosome counts,
                            // so it is complete only once every chromosome row has been read.
                            numMarkersALL = numMarkersALL + chr.markerNum;
                            numChromosomes += 1;
                        }
                        #endregion

                        if (numLines > 7 + numberOfFamilies + numberOfChromosomes)
                        {
                            #region markers
                            if (numMarkers <= numMarkersALL)
                            {
                                Marker marker = new Marker();
                                marker.markerName = items[0];
                                marker.chrID = Convert.ToInt32(items[1]);
                                marker.positionOrInterval = Convert.ToDouble(items[2]);
                                markers.Add(marker);

                                numMarkers += 1;
                            }
                            #endregion

                            if (numLines > 7 + numberOfFamilies + numberOfChromosomes + numMarkersALL)
                            {
                                // Setting i past the end stops the loop after this line, so
                                // genotype and phenotype records are not parsed here.
                                i = lines.Length;
                            }
                        }
                    }

                }

                numLines++;
            }
            #endregion
        }

        /// <summary>
        /// Compares the chosen extension with the file type: a match copies the text file as it is,
        /// xlsx or xls exports through WriteExcel, and any other extension returns without writing.
        /// </summary>
        public override void SaveData()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.RestoreDirectory = true;
            sfd.AddExtension = false;
            sfd.Title = appName;
            sfd.FileName = Path.GetFileName(this.filePath);
            string initialDirectory = Application.StartupPath + "\\" + Settings.Default.App_folderExamples;
            if (!Directory.Exists(initialDirectory))
            {
                initialDirectory = Application.StartupPath;
            }
            sfd.InitialDirectory = initialDirectory;
            sfd.Filter = fileFilter;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string newPath = sfd.FileName;
                // Takes the text after the last dot, lower-cased, so "run.XLSX" gives "xlsx". With
                // no dot, LastIndexOf returns -1, Remove(0, 0) removes nothing, and the whole
                // lower-cased path is compared instead.
                string type = newPath.Remove(0, newPath.LastIndexOf(".") + 1).ToLower();
                if (type == this.fileType)
                {
                    FileInfo file = new FileInfo(this.filePath);
                    FileInfo SaveFile = new FileInfo(newPath);
                    // Skips the copy when the target is the source itself; the paths compare
                    // case-insensitively, so a differently cased name for the same file still
                    // counts as the same.
                    if (!string.Equals(file.FullName, SaveFile.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        File.Copy(this.filePath, newPath, true);
                    }
                }
                else
                {
                    IWorkbook workbook;

                    if (type == "xlsx") { workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(); }
                    else { if (type == "xls") { workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(); } else { return; } }

                    WriteExcel(ref workbook);

                    FileStream fs = new FileStream(newPath, FileMode.Create, FileAccess.Write);
                    workbook.Write(fs);
                    fs.Close();
                    workbook.Close();
                    GC.Collect();
                }
            }
        }

        public override void ClearData(bool isAll)
        {
            inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            if (File.Exists(inputFileLOGPathAbs))
            {
                File.Delete(inputFileLOGPathAbs);
            }
        }

        /// <summary>
        /// Sheet order is general info, family, chromosome, linkage map, genotype, phenotype; the
        /// names come from settings and are the same ones TransformExcelToTxt looks up.
        /// </summary>
        public override void WriteExcel(ref IWorkbook workbook)
        {
            ISheet sheet;
            sheet = workbook.CreateSheet(Settings.Default.Data_nameGeneralInfo);
            WriteGeneralInfo(ref sheet);

            sheet = workbook.CreateSheet(Settings.Default.Data_nameFamily);
            WriteFamily(ref sheet, this.familys);

            sheet = workbook.CreateSheet(Settings.Default.Data_nameChromosome);
            WriteChromosome(ref sheet, this.chromosomes);

            sheet = workbook.CreateSheet(Settings.Default.Data_nameLinkageMap);
            WriteLinkageMap(ref sheet, this.markers);

            ISheet sheetG, sheetP;
            sheetG = workbook.CreateSheet(Settings.Default.Data_nameGenotype);
            sheetP = workbook.CreateSheet(Settings.Default.Data_namePhenotype);
            List<string> genotype = new List<string>();
            List<string> phenotype = new List<string>();
            // Records are reread from the file; if their count is not markers plus traits, both
            // lists are passed on empty.
            GetDataOneLine(ref genotype, ref phenotype);
            // GetFamilyNum supplies the total number of individuals, the sum of all family sizes.
            WriteGenotype(workbook, ref sheetG, genotype, GetFamilyNum());
            WritePhenotype(workbook, ref sheetP, phenotype, GetFamilyNum());

        }

        /// <summary>
        /// Rebuilds the text input at filePath from the workbook at sourcePath. Nothing is written
        /// unless the workbook opens and all six sheets exist; otherwise an error code is set and
        /// the method returns. The target file is overwritten, and each section is preceded by its
        /// header line from the NAM resources.
        /// </summary>
        public override void TransformExcelToTxt()
        {
            IWorkbook workbook;

            workbook = GetWorkbook(sourcePath);

            if (workbook == null)
            {
                SetErrorCode(ErrType.ReadingFile);
                return;
            }

            ISheet sheetGeneralInfo = workbook.GetSheet(Settings.Default.Data_nameGeneralInfo);
            ISheet sheetFamily = workbook.GetSheet(Settings.Default.Data_nameFamily);
            ISheet sheetChromosome = workbook.GetSheet(Settings.Default.Data_nameChromosome);
            ISheet sheetLinkageMap = workbook.GetSheet(Settings.Default.Data_nameLinkageMap);
            ISheet sheetGenotype = workbook.GetSheet(Settings.Default.Data_nameGenotype);
            ISheet sheetPhenotype = workbook.GetSheet(Settings.Default.Data_namePhenotype);

            if (sheetGeneralInfo == null || sheetFamily == null || sheetChromosome == null || sheetLinkageMap == null || sheetGenotype == null || sheetPhenotype == null)
            {
                SetErrorCode(ErrType.ReadingSheet);
                return;
            }

            #region Write to input file
            StreamWriter fileW = new StreamWriter(this.filePath, false, Encoding.Default);

            fileW.WriteLine(NAM.Input_head);

            WriteGeneralInfoSheet(ref fileW, sheetGeneralInfo);
            fileW.WriteLine();

            fileW.WriteLine(NAM.Input_headFamily);
            WriteSheet(ref fileW, sheetFamily);
            fileW.WriteLine();

            fileW.WriteLine(NAM.Input_headLinkageMap);
            fileW.WriteLine(NAM.Input_headNumMarker);
            // Chromosome and linkage map sheets share one section, each under its own header line,
            // in the chromosome-then-marker order GetData reads.
            WriteSheet(ref fileW, sheetChromosome);
            fileW.WriteLine(NAM.Input_headMarkerName);
            WriteSheet(ref fileW, sheetLinkageMap);
            fileW.WriteLine();

            fileW.WriteLine(NAM.Input_headMarkerType);
            WriteSheet(ref fileW, sheetGenotype);
            fileW.WriteLine();

            fileW.WriteLine(NAM.Input_headPhenotypic);
            WriteSheet(ref fileW, sheetPhenotype);

            fileW.Close();
            fileW.Dispose();
            #endregion
        }

        /// <summary>
        /// Builds one ChrData per chromosome by scanning all markers for each index, so the cost is
        /// chromosomes times markers. MarkerId holds each marker's 1-based position in the full
        /// list: chrIDs 1, 1, 2 give ids 1 and 2 for the first chromosome and 3 for the second.
        /// Markers whose chrID lies outside 1 to the chromosome count appear in no entry.
        /// </summary>
        public override List<ChrData> GetChromosomes()
        {
            List<ChrData> chrDatas = new List<ChrData>();

            for (int ii = 1; ii <= this.chromosomes.Count; ii++)
            {
                ChrData chrData = new ChrData();
                for (int i = 0; i < this.markers.Count; i++)
                {
                    if (this.markers[i].chrID == ii)
                    {
                        // Name and spacing are set only when a marker matches, so a chromosome
                        // with no markers is added with those left at their defaults.
                        chrData.SpaceType = this.markerSpaceType;
                        chrData.SpaceUnit = this.markerSpaceUnit;

                        chrData.ChrName = this.chromosomes[ii - 1].chrName;
                        chrData.MarkerId.Add(i + 1);
                        chrData.MarkerNames.Add(this.markers[i].markerName);
                        chrData.Dis.Add(this.markers[i].positionOrInterval);
                    }
                }

                chrDatas.Add(chrData);
            }

            return chrDatas;
        }

        /// <summary>
        /// The parameter object is sized by marker count and total individuals and given this
        /// file's names and paths; Read then loads it from the parameter file.
        /// </summary>
        public override ParBase GetParClass()
        {
            NAMPar par = new NAMPar(this.markers.Count, this.GetFamilyNum());

            par.projectPath = projectPath;
            par.inputFileType = fileType;
            par.fileName = fileName;
            par.inputFilePARName = parName;

            par.inputPathAbs = inputPathAbs;
            par.inputfilePathAbs = inputFilePathAbs;
            par.inputFilePARPathAbs = inputFilePARPathAbs;
            par.inputFileResultsPathAbs = inputFileResultsPathAbs;

            par.Read();

            return par;
        }

        /// <summary>
        /// The linkage map figure is always offered; each mapping figure also needs the results
        /// folder, its indicator set in the parameters, and its result file for that method's
        /// extension.
        /// </summary>
        public override Figures GetFiguresClass()
        {
            Figures figures = new Figures();

            figures.figuresLinkageMap = true;

            if (Directory.Exists(inputFileResultsPathAbs))
            {
                NAMPar par = (NAMPar)this.GetParClass();
                if (par.ICIMADDIndicator) { figures.figuresICIMADD = File.Exists(GetResultPath("ric")); }
                if (par.IMADDIndicator) { figures.figuresIMADD = File.Exists(GetResultPath("rim")); }
            }

            return figures;
        }

        /// <summary>
        /// ICIMADD, IMADD, SMA, SGM and unknown names use Figures2D, ICIMEPI and IMEPI use
        /// Figures3D, and ICIMEPIQ and IMEPIQ use FiguresRing. Every field, including the threshold
        /// settings from the parameter object, is set before Read runs.
        /// </summary>
        public override FiguresBase GetFiguresDataClass(string method)
        {
            FiguresBase figures;
            if (method == "ICIMADD" || method == "IMADD" || method == "SMA" || method == "SGM")
            {
                figures = new Figures2D();
            }
            else if (method == "ICIMEPI" || method == "IMEPI")
            {
                figures = new Figures3D();
            }
            else if (method == "ICIMEPIQ" || method == "IMEPIQ")
            {
                figures = new FiguresRing();
            }
            else
            {
                figures = new Figures2D();
            }

            figures.projectPath = projectPath;
            figures.inputFileType = fileType;
            figures.fileName = fileName;
            figures.inputFilePARName = parName;

            figures.inputPathAbs = inputPathAbs;
            figures.inputfilePathAbs = inputFilePathAbs;
            figures.inputFilePARPathAbs = inputFilePARPathAbs;
            figures.inputFileResultsPathAbs = inputFileResultsPathAbs;

            figures.methodName = method;
            figures.mappingOrSimulation = 1;
            figures.isDominance = false;

            figures.linkage = this.GetChromosomes();
            figures.traitNum = this.numberOftraits;
            figures.familyName = this.GetFamilyName();

            ParBase par = this.GetParClass();
            figures.isThreshold = par.IsThreshold(method);
            figures.threshold = par.GetThreshold(method);
            figures.step = par.GetStep(method);

            // Per-QTL thresholds are looked up only when the parameters report that this method
            // uses them.
            if (figures.isThreshold)
            {
                figures.thresholdQTL = this.GetThresholdQTL(method);
            }

            figures.Read();

            return figures;
        }

        /// <summary>
        /// Sum of family sizes: sizes 100 and 150 give 250, and no families give 0.
        /// </summary>
        public int GetFamilyNum()
        {
            int num = 0;
            for (int i = 0; i < this.familys.Count; i++)
            {
                num = num + this.familys[i].familySize;
            }

            return num;
        }

        public List<String> GetFamilyName()
        {
            List<String> result = new List<string>();

            for (int i = 0; i < this.familys.Count; i++)
            {
                result.Add(this.familys[i].familyName);
            }

            return result;
        }

        /// <summary>
        /// Rows 0 to 6 hold the header values in the order GetData reads them, each value as text
        /// in column 0 and its label in column 1.
        /// </summary>
        public void WriteGeneralInfo(ref ISheet sheet)
        {
            IRow row;

            row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue(this.mappingPopulationType.ToString());
            row.CreateCell(1).SetCellValue(NAM.Input_mappingPopulationType);

            row = sheet.CreateRow(1);
            row.CreateCell(0).SetCellValue(this.mappingFunction.ToString());
            row.CreateCell(1).SetCellValue(NAM.Input_mappingFunction);

            row = sheet.CreateRow(2);
            row.CreateCell(0).SetCellValue(this.markerSpaceType.ToString());
            row.CreateCell(1).SetCellValue(NAM.Input_markerSpaceType);

            row = sheet.CreateRow(3);
            row.CreateCell(0).SetCellValue(this.markerSpaceUnit.ToString());
            row.CreateCell(1).SetCellValue(NAM.Input_markerSpaceUnit);

            row = sheet.CreateRow(4);
            row.CreateCell(0).SetCellValue(this.numberOfChromosomes.ToString());
            row.CreateCell(1).SetCellValue(NAM.Input_numOfChromsomes);

            row = sheet.CreateRow(5);
            row.CreateCell(0).SetCellValue(this.numberOfFamilies.ToString());
            row.CreateCell(1).SetCellValue(NAM.Input_numOffamilies);

            row = sheet.CreateRow(6);
            row.CreateCell(0).SetCellValue(this.numberOftraits.ToString());
            row.CreateCell(1).SetCellValue(NAM.Input_numOftraits);

        }

        /// <summary>
        /// Rereads the file, skipping the same comment and blank lines as GetData and starting
        /// after the marker table. Each line whose first token is not a number starts a record; a
        /// line starting with a number is appended to the record before it, so a row wrapped over
        /// several lines is rejoined. With 10 markers and 2 traits, 12 records give 10 genotype and
        /// 2 phenotype entries; any other count leaves both lists as passed in.
        /// </summary>
        public void GetDataOneLine(ref List<string> genotype, ref List<string> phenotype)
        {
            // Seven header lines plus one line per family, chromosome and marker; the added 1
            // makes it the 1-based number of the first record line.
            int lineStart = 7 + this.familys.Count + this.chromosomes.Count + this.markers.Count + 1;

            int lineNumGenotype = this.markers.Count;

            string[] lines = File.ReadAllLines(filePath);

            List<string> OneLineData = new List<string>();

            int lineCount = 1;

            for (int i = 0; i < lines.Length; ++i)
            {
                string line = lines[i].Trim();

                if (line.IndexOf("!") == 0 || line == String.Empty)
                    continue;
                if (lineCount >= lineStart)
                {
                    string lineNew = line;
                    if (line.Length > 32) { lineNew.Remove(32); }

                    string[] items = lineNew.Split(this.separator, StringSplitOptions.RemoveEmptyEntries);

                    if (!isDouble(items[0]))
                    {
                        OneLineData.Add(line);
                    }
                    else
                    {
                        // A numeric line before any record has started has nothing to join and is
                        // dropped.
                        if (OneLineData.Count > 0)
                        {
                            int last = OneLineData.Count - 1;
                            OneLineData[last] = OneLineData[last] + " " + line;
                        }
                    }
                }
                lineCount++;
            }

            if (OneLineData.Count == (lineNumGenotype + this.numberOftraits))
            {
                genotype = OneLineData.GetRange(0, lineNumGenotype);
                phenotype = OneLineData.GetRange(lineNumGenotype, this.numberOftraits);
            }
        }
    }
}
