/*
 * Parses a BIP text input into header counts, chromosomes and markers, then uses them to export,
 * convert back and feed the analysis and figure objects. LoadData runs CHECKERRORBIP and
 * ReadLOGFile first and parses with GetData(string) only when errorNum stays below 100. SaveData
 * either copies the file, writes a Cartographer text through WriteCartographer, or fills an NPOI
 * workbook through WriteExcel. TransformExcelToTxt goes the other way and rebuilds the text at
 * filePath from the sheets at sourcePath, using the same row order WriteGeneralInfo and
 * WriteQTLInfo produce. GetChromosomes groups markers into ChrData, which GetFiguresDataClass
 * passes on together with the paths and a parameter object that GetParClass builds and reads
 * afresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.Windows.Forms;
using ICIM.Properties;
using NPOI.XSSF.UserModel;
using ICIM.Src.Module.IMEPI;
using NPOI.HSSF.Util;
using NPOI.SS.Util;

namespace ICIM
{
    /// <summary>
    /// Keeps the header values, chromosomes and markers in memory; genotype, phenotype and QTL
    /// sections are re-read from filePath whenever they are needed.
    /// </summary>
    public class BIPFile : FileBase
    {
        /// <summary>
        /// 1 is mapping data and 2 is simulation; methods here treat any value other than 1 as
        /// simulation.
        /// </summary>
        public int indicator;
        /// <summary>
        /// Read from the second kept line of the file; WriteCartographer, GetFiguresDataClass and
        /// the dominance check all branch on this code.
        /// </summary>
        public int mappingPopulationType;
        /// <summary>
        /// A code from the third kept line; WriteCartographer turns 1 and 2 into each other when
        /// writing.
        /// </summary>
        public int mappingFunction;
        /// <summary>
        /// 1 means marker distances are intervals, any other value means positions; it is copied
        /// into every ChrData that has markers.
        /// </summary>
        public int markerSpaceType;
        /// <summary>
        /// 1 is written as cM in the Cartographer output, anything else as M.
        /// </summary>
        public int markerSpaceUnit;
        /// <summary>
        /// Taken from the header, so it sets how many lines count as chromosome lines;
        /// WriteCartographer and GetQTLInfoText loop over this number rather than over
        /// chromosomes.Count.
        /// </summary>
        public int numberOfChromosomes;
        /// <summary>
        /// Passed to both parameter classes and to the genotype and phenotype sheet writers as the
        /// number of individuals.
        /// </summary>
        public int populationSize;
        /// <summary>
        /// Sets how many QTL blocks GetQTLInfoText reads and how many phenotype records
        /// GetDataOneLine expects.
        /// </summary>
        public int numberOfTraits;

        /// <summary>
        /// Filled in file order by GetData; list position plus one is the chrID that markers use to
        /// point at a chromosome.
        /// </summary>
        public List<Chr> chromosomes;
        /// <summary>
        /// Filled in file order; GetChromosomes stores each marker's 1-based position in this list
        /// as its MarkerId.
        /// </summary>
        public List<Marker> markers;

        #region Class
        public BIPFile()
        {
            Init();
        }

        /// <summary>
        /// GetData only appends to the lists, so parsing a second file without calling this first
        /// would keep the earlier chromosomes and markers.
        /// </summary>
        public void Init()
        {
            indicator = 0;
            mappingPopulationType = 0;
            mappingFunction = 0;
            markerSpaceType = 0;
            markerSpaceUnit = 0;
            numberOfChromosomes = 0;
            populationSize = 0;
            numberOfTraits = 0;

            chromosomes = new List<Chr>();
            markers = new List<Marker>();
        }
        #endregion

        #region Load Data
        public override void LoadData(string path)
        {
            GetPath(path);

            // The length of filePath is passed along with the path itself to the checking routine.
            int pathLength = GetL(filePath);

            // Reset so an error count from an earlier load does not stop this one; CHECKERRORBIP
            // receives it by reference.
            errorNum = 0;
            CHECKERRORBIP(pathLength, filePath, ref errorNum);

            ReadLOGFile();
            // The log is read even when errorNum reaches 100; only parsing is skipped.
            if (errorNum >= 100) { return; }
            CloseFortran();
            // The text is read again from disk here, after the check has run on the same path.
            GetData(filePath);
        }

        /// <summary>
        /// Lines that are empty or start with "!" are skipped and not counted, so comment lines
        /// never shift the sections; lineNum counts only kept lines, starting at 1.
        /// </summary>
        public override void GetData(string path)
        {
            filePath = path;

            string[] lines = File.ReadAllLines(path);
            int lineNum = 1;
            int chrCount = 1;
            int markerCount = 1;
            int numOfMarkers = 0;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // Tokens are separated by any run of spaces or tabs, so column alignment in the
                // file does not matter.
                string[] source = line.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (line.IndexOf("!") != 0 && line != string.Empty)
                {
                    // Only the first token of each header line is read; any label or note after it
                    // on the same line is ignored, and a non-numeric token throws.
                    if (lineNum == 1) { indicator = Convert.ToInt32(source[0]); }
                    if (lineNum == 2) { mappingPopulationType = Convert.ToInt32(source[0]); }
                    if (lineNum == 3) { mappingFunction = Convert.ToInt32(source[0]); }
                    if (lineNum == 4) { markerSpaceType = Convert.ToInt32(source[0]); }
                    if (lineNum == 5) { markerSpaceUnit = Convert.ToInt32(source[0]); }
                    if (lineNum == 6) { numberOfChromosomes = Convert.ToInt32(source[0]); }
                    if (lineNum == 7) { populationSize = Convert.ToInt32(source[0]); }
                    if (lineNum == 8) { numberOfTraits = Convert.ToInt32(source[0]); }

                    if (lineNum > 8)
                    {
                        if (chrCount <= numberOfChromosomes)
                        {
                            Chr cs = new Chr();
                            cs.chrName = source[0];
                            cs.markerNum = Convert.ToInt32(source[1]);
                            chromosomes.Add(cs);
                            // Running total of marker counts, which fixes how many marker lines
                            // follow the chromosome lines.
                            numOfMarkers += cs.markerNum;
                            chrCount++;
                        }
                        // The marker section starts only after all numberOfChromosomes chromosome
                        // lines, and its length is the sum of their marker counts.
                        if (lineNum > 8 + numberOfChromosomes)
                        {
                            // Each marker line gives a name, the 1-based chromosome number and a
                            // distance; a missing token or non-number throws.
                            if (markerCount <= numOfMarkers)
                            {
                                Marker m = new Marker();
                                m.markerName = source[0];
                                m.chrID = Convert.ToInt32(source[1]);
                                m.positionOrInterval = Convert.ToDouble(source[2]);
                                markers.Add(m);
                                markerCount++;
                            }
                            if (lineNum > 8 + numberOfChromosomes + numOfMarkers) { i = lines.Length; }
                        }
                    }
                    lineNum++;
                }
            }
        }
        #endregion

        #region Save Data
        public override void SaveData()
        {
            // The output format is chosen only from the extension of the name typed into the
            // dialog.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.AddExtension = false;
            saveFileDialog.Title = appName;
            saveFileDialog.FileName = Path.GetFileName(filePath);
            // Starts in the examples folder under the program folder when it exists, otherwise in
            // the program folder itself.
            string folder = Application.StartupPath + "\\" + Settings.Default.App_folderExamples;
            if (!Directory.Exists(folder))
            {
                folder = Application.StartupPath;
            }
            saveFileDialog.InitialDirectory = folder;

            saveFileDialog.Filter = fileFilter;
            // The Cartographer format is offered only for mapping data.
            if (fileInOutType == 1 && indicator == 1) { saveFileDialog.Filter += "|Cartographer File(*.mcd)|*.mcd"; }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string outFilePath = saveFileDialog.FileName;

                // Text after the last dot, lowercased. A name with no dot gives the whole name,
                // since LastIndexOf returns -1 and nothing is removed.
                string typeOutfile = outFilePath.Remove(0, outFilePath.LastIndexOf(".") + 1).ToLower();
                // fileType must equal the lowercased extension exactly for the plain copy branch
                // to run.
                if (typeOutfile == fileType)
                {
                    FileInfo outFileInfo = new FileInfo(outFilePath);
                    FileInfo inFileInfo = new FileInfo(filePath);
                    // File.Copy onto its own source path throws, so a save onto the same file is
                    // skipped; paths compare case-insensitively.
                    if (!string.Equals(outFileInfo.FullName, inFileInfo.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        // The third argument allows an existing target to be overwritten.
                        File.Copy(filePath, outFilePath, true);
                    }
                }
                else if (typeOutfile == "mcd")
                {
                    WriteCartographer(outFilePath);
                }
                else
                {
                    IWorkbook workbook;
                    if (typeOutfile == "xlsx")
                    {
                        // XSSF writes the xlsx format and HSSF the older xls format; both are then
                        // filled the same way.
                        workbook = new XSSFWorkbook();
                    }
                    else if (typeOutfile == "xls")
                    {
                        workbook = new HSSFWorkbook();
                    }
                    else
                    {
                        // Any other extension writes nothing.
                        return;
                    }
                    // All sheets are built in memory before the output file is opened.
                    WriteExcel(ref workbook);

                    // FileMode.Create replaces any existing file at this path.
                    FileStream file = new FileStream(outFilePath, FileMode.Create, FileAccess.Write);
                    workbook.Write(file);

                    file.Close();
                    workbook.Close();
                    System.GC.Collect();
                }
            }
        }
        #endregion

        #region Clear Data
        /// <summary>
        /// Deletes only the log file, whatever isAll is.
        /// </summary>
        public override void ClearData(bool isAll)
        {
            // The log path is rebuilt from folderFile and logName before the check, so it follows
            // the current folder.
            inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            if (File.Exists(inputFileLOGPathAbs))
            {
                File.Delete(inputFileLOGPathAbs);
            }
        }
        #endregion

        #region Write Excel
        public override void WriteExcel(ref IWorkbook workbook)
        {
            /* GeneralInfo Sheet */
            ISheet generalInfo_sheet = workbook.CreateSheet(Settings.Default.Data_nameGeneralInfo);
            // Eight rows, one per header value, in the order GetData reads them.
            WriteGeneralInfo(ref generalInfo_sheet);


            /* Chromosome Sheet */
            ISheet chromosome_sheet = workbook.CreateSheet(Settings.Default.Data_nameChromosome);
            // Chromosomes and markers come from memory, not from the file on disk.
            WriteChromosome(ref chromosome_sheet, chromosomes);


            /* LinkageMap Sheet */
            ISheet linkageMap_sheet = workbook.CreateSheet(Settings.Default.Data_nameLinkageMap);
            WriteLinkageMap(ref linkageMap_sheet, markers);


            // Indicator 1 writes Genotype and Phenotype sheets; any other value writes a QTLInfo
            // sheet. Sheet names must match the ones TransformExcelToTxt looks up.
            if (indicator == 1)  //Mapping
            {
                /* Genotype Sheet */
                ISheet genotype_sheet = workbook.CreateSheet(Settings.Default.Data_nameGenotype);


                /* Phenotype Sheet */
                ISheet phenotype_sheet = workbook.CreateSheet(Settings.Default.Data_namePhenotype);
                List<string> genotype = new List<string>();
                List<string> phenotype = new List<string>();
                // Both lists start empty and stay empty when the record count does not equal
                // markers plus traits, and then the sheets are written from empty lists.
                GetDataOneLine(ref genotype, ref phenotype);

                WriteGenotype(workbook, ref genotype_sheet, genotype, populationSize);
                WritePhenotype(workbook, ref phenotype_sheet, phenotype, populationSize);
            }
            else
            {
                /* QTLInfo Sheet */
                ISheet qtlInfo_sheet = workbook.CreateSheet(Settings.Default.Data_nameQTLInfo);
                List<BIPQTLInfo> qtlInfo = new List<BIPQTLInfo>();
                // The QTL blocks are read again from filePath at this point.
                GetQTLInfoText(ref qtlInfo);
                WriteQTLInfo(ref qtlInfo_sheet, qtlInfo);
            }
        }
        #endregion

        #region Transform Excel to Txt
        /// <summary>
        /// Every check below returns before the StreamWriter is created, so a failed check never
        /// touches the existing text at filePath.
        /// </summary>
        public override void TransformExcelToTxt()
        {
            // A null workbook means the source file could not be opened as Excel.
            IWorkbook wb = GetWorkbook(sourcePath);
            if (wb == null)
            {
                SetErrorCode(ErrType.ReadingFile);
                return;
            }

            ISheet sheetGeneralInfo = wb.GetSheet(Settings.Default.Data_nameGeneralInfo);
            ISheet sheetChromosome = wb.GetSheet(Settings.Default.Data_nameChromosome);
            ISheet sheetLinkageMap = wb.GetSheet(Settings.Default.Data_nameLinkageMap);
            ISheet sheetGenotype = wb.GetSheet(Settings.Default.Data_nameGenotype);
            ISheet sheetPhenotype = wb.GetSheet(Settings.Default.Data_namePhenotype);
            ISheet sheetQTLInfo = wb.GetSheet(Settings.Default.Data_nameQTLInfo);


            // These three sheets are needed for both data kinds; the others are checked once the
            // indicator is known.
            if (sheetGeneralInfo == null || sheetChromosome == null || sheetLinkageMap == null)
            {
                SetErrorCode(ErrType.ReadingSheet);
                return;
            }


            // Row 0 is the indicator and row 7 the number of traits, the same order
            // WriteGeneralInfo uses. Every row must hold an integer in column A; all bad rows are
            // reported before returning.
            int data_mapping = 0;
            int numOfTraits = 0;
            for (int i = 0; i <= sheetGeneralInfo.LastRowNum; i++)
            {
                int temp = 0;
                // A missing row or cell also throws here, since NPOI returns null for it, and is
                // reported the same way as a non-integer value.
                try { temp = Convert.ToInt32(sheetGeneralInfo.GetRow(i).GetCell(0).ToString()); }
                catch
                {
                    SetErrorCode(ErrType.ReadingData);
                    AddErrorMessage(sheetGeneralInfo.SheetName, i, 0);
                }
                if (i == 0) { data_mapping = temp; }
                if (i == 7) { numOfTraits = temp; }
            }
            if (errorNum >= 100) { return; }

            // Indicator 1 needs Genotype and Phenotype sheets, 2 needs a QTLInfo sheet; any other
            // value is error 103.
            if (data_mapping == 1)
            {
                if (sheetGenotype == null || sheetPhenotype == null)
                {
                    SetErrorCode(ErrType.ReadingSheet);
                    return;
                }
            }
            else if (data_mapping == 2)
            {
                if (sheetQTLInfo == null)
                {
                    SetErrorCode(ErrType.ReadingSheet);
                    return;
                }
            }
            else
            {
                SetErrorCode(ErrType.ReadingData);
                return;
            }


            // The text is written to filePath, not to sourcePath, and overwrites it.
            StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);

            /* General Info */
            sw.WriteLine(Src.Module.BIP.BIP.Input_head);
            // The general info rows follow the heading line, then a blank line separates them from
            // the chromosome section.
            WriteGeneralInfoSheet(ref sw, sheetGeneralInfo);
            sw.WriteLine();


            /* Chromosome Sheet */
            sw.WriteLine(Src.Module.BIP.BIP.Input_headNumMarkers);
            // The chromosome rows run straight into the linkage map heading with no blank line
            // between them.
            WriteSheet(ref sw, sheetChromosome);


            /* LinkageMap Sheet */
            sw.WriteLine(Src.Module.BIP.BIP.Input_headMarkerName);
            WriteSheet(ref sw, sheetLinkageMap);
            sw.WriteLine();


            if (data_mapping == 1)// Mapping 
            {
                /* Genotype Sheet */
                sw.WriteLine(Src.Module.BIP.BIP.Input_mapping_headMarkeType);
                WriteSheet(ref sw, sheetGenotype);
                sw.WriteLine();


                /* Phenotype Sheet */
                sw.WriteLine(Src.Module.BIP.BIP.Input_mapping_headPhenotypic);
                WriteSheet(ref sw, sheetPhenotype);
            }
            else if (data_mapping == 2)// Simulation
            {
                /* QTLInfo Sheet */
                int index = 0;
                // For each trait, the whole QTLInfo sheet is scanned and only rows whose column-0
                // ID equals the 1-based trait number are written, in sheet order. Rows with no
                // parsable ID get 0 and are never written.
                while (index < numOfTraits)
                {
                    // One heading set per trait, numbered from 1, even when no rows carry that
                    // trait's ID.
                    sw.WriteLine(Src.Module.BIP.BIP.Input_simulation_data2_head1 + (index + 1).ToString());
                    sw.WriteLine(Src.Module.BIP.BIP.Input_simulation_data2_head2);
                    sw.WriteLine(Src.Module.BIP.BIP.Input_simulation_data2_head3);
                    for (int i = 0; i <= sheetQTLInfo.LastRowNum; i++)
                    {
                        int groupIndex = 0;
                        try { groupIndex = Convert.ToInt32(sheetQTLInfo.GetRow(i).GetCell(0).ToString()); }
                        catch { groupIndex = 0; }
                        if (index + 1 == groupIndex)
                        {
                            // Column 0 holds the trait ID and is left out of the text.
                            for (int j = 1; j < sheetQTLInfo.GetRow(i).LastCellNum; j++)
                            {
                                try
                                {
                                    string qtlTXT = sheetQTLInfo.GetRow(i).GetCell(j).ToString().Trim();
                                    if (qtlTXT != string.Empty)
                                    {
                                        // Empty or missing cells are dropped; values are separated
                                        // by two spaces.
                                        sw.Write(qtlTXT + "  ");
                                    }
                                }
                                catch { }
                            }
                            sw.WriteLine();
                        }
                    }
                    // A blank line closes each trait block.
                    sw.WriteLine();
                    index++;
                }
            }
            sw.Close();
            sw.Dispose();
        }
        #endregion

        /// <summary>
        /// Builds one ChrData per loaded chromosome by scanning every marker for each one, so the
        /// work grows with chromosomes times markers. Markers whose chrID is outside 1 to
        /// chromosomes.Count end up in no entry.
        /// </summary>
        public override List<ChrData> GetChromosomes()
        {
            List<ChrData> chrData = new List<ChrData>();
            // chrID is 1-based and matches the chromosome at list position i - 1. MarkerId holds
            // the 1-based position in the whole marker list. Example: chrIDs 1, 1, 2 give MarkerId
            // [1, 2] and [3].
            for (int i = 1; i <= chromosomes.Count; i++)
            {
                ChrData cd = new ChrData();
                for (int j = 0; j < markers.Count; j++)
                {
                    if (markers[j].chrID == i)
                    {
                        // These are set only when a marker matches, so a chromosome with no
                        // markers keeps the ChrData defaults: space type 2, unit 1 and an empty
                        // name.
                        cd.SpaceType = markerSpaceType;
                        cd.SpaceUnit = markerSpaceUnit;
                        cd.ChrName = chromosomes[i - 1].chrName;
                        cd.MarkerId.Add(j + 1);
                        cd.MarkerNames.Add(markers[j].markerName);
                        cd.Dis.Add(markers[j].positionOrInterval);
                    }
                }
                chrData.Add(cd);
            }
            return chrData;
        }

        /// <summary>
        /// Builds and reads a new parameter object on every call; GetFiguresClass and
        /// GetFiguresDataClass each call it, so each pays for a fresh read.
        /// </summary>
        public override ParBase GetParClass()
        {
            ParBase par;
            // Paths are copied before Read so the parameter object reads the files of this
            // project.
            if (indicator == 1)
            {
                // The mapping class is used only for indicator 1; any other value gets the
                // simulation class, both sized by marker count and population size.
                par = new BIPParMapping(markers.Count, populationSize);
            }
            else
            {
                par = new BIPParSimulation(markers.Count, populationSize);
            }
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

        public override Figures GetFiguresClass()
        {
            Figures f = new Figures();

            // The linkage map is always available; a method figure is enabled only when the
            // results folder exists, the method is switched on in the parameters and its result
            // file exists.
            f.figuresLinkageMap = true;
            if (Directory.Exists(inputFileResultsPathAbs))
            {
                if (indicator == 1)
                {
                    // The cast matches the class GetParClass creates for indicator 1, and the else
                    // branch matches the simulation class it creates for any other value.
                    BIPParMapping par = (BIPParMapping)GetParClass();
                    if (par.SMAIndicator)
                    {
                        f.figuresSMA = File.Exists(GetResultPath("rsm"));
                    }
                    if (par.IMADDIndicator)
                    {
                        f.figuresIMADD = File.Exists(GetResultPath("rim"));
                    }
                    if (par.ICIMADDIndicator)
                    {
                        f.figuresICIMADD = File.Exists(GetResultPath("ric"));
                    }
                    // SGMIndicator is numeric rather than a flag; any nonzero value counts as
                    // switched on.
                    if (par.SGMIndicator != 0)
                    {
                        f.figuresSGM = File.Exists(GetResultPath("rsg"));
                    }
                    if (par.IMEPIIndicator)
                    {
                        // A figure flag is set only after its method is switched on, so it stays
                        // at the value Figures was built with when the method is off.
                        f.figuresIMEPI = File.Exists(GetResultPath("rime"));
                    }
                    if (par.ICIMEPIIndicator)
                    {
                        f.figuresICIMEPI = File.Exists(GetResultPath("rice"));
                    }
                }
                else
                {
                    BIPParSimulation par = (BIPParSimulation)GetParClass();
                    if (par.SMAIndicator)
                    {
                        f.figuresSMA = File.Exists(GetResultPath("rsm"));
                    }
                    if (par.IMADDIndicator)
                    {
                        f.figuresIMADD = File.Exists(GetResultPath("rim"));
                    }
                    if (par.ICIMADDIndicator)
                    {
                        f.figuresICIMADD = File.Exists(GetResultPath("ric"));
                    }
                    if (par.SGMIndicator != 0)
                    {
                        f.figuresSGM = File.Exists(GetResultPath("rsg"));
                    }
                    if (par.IMEPIIndicator)
                    {
                        f.figuresIMEPI = File.Exists(GetResultPath("rime"));
                    }
                    if (par.ICIMEPIIndicator)
                    {
                        f.figuresICIMEPI = File.Exists(GetResultPath("rice"));
                    }
                }
            }
            return f;
        }

        public override FiguresBase GetFiguresDataClass(string method)
        {
            FiguresBase f;
            // These four names get Figures2D, the two EPI names Figures3D, and the two EPIQ names
            // FiguresRing; any other name falls back to Figures2D.
            if (method == "ICIMADD" || method == "IMADD" || method == "SMA" || method == "SGM")
            {
                f = new Figures2D();
            }
            else if (method == "ICIMEPI" || method == "IMEPI")
            {
                f = new Figures3D();
            }
            else if (method == "ICIMEPIQ" || method == "IMEPIQ")
            {
                f = new FiguresRing();
            }
            else { f = new Figures2D(); }
            f.projectPath = projectPath;
            f.inputFileType = fileType;
            f.fileName = fileName;
            f.inputFilePARName = parName;
            f.inputPathAbs = inputPathAbs;
            f.inputfilePathAbs = inputFilePathAbs;
            f.inputFilePARPathAbs = inputFilePARPathAbs;
            f.inputFileResultsPathAbs = inputFileResultsPathAbs;
            f.methodName = method;
            // The figure object receives the raw indicator, so it sees 1 for mapping and the
            // file's own value otherwise.
            f.mappingOrSimulation = indicator;
            f.mappingPopulationType = mappingPopulationType;
            f.isDominance = IsDom(mappingPopulationType);
            // The linkage is rebuilt from the markers in memory each time this is called.
            f.linkage = GetChromosomes();
            f.traitNum = numberOfTraits;

            // The parameter file is read again here to get the threshold and step for the method.
            ParBase par = GetParClass();

            f.isThreshold = par.IsThreshold(method);
            f.threshold = par.GetThreshold(method);
            f.step = par.GetStep(method);
            // A QTL threshold is fetched only for methods that use one.
            if (f.isThreshold)
            {
                f.thresholdQTL = GetThresholdQTL(method);
            }

            // Read is called only after every path, setting and threshold above has been assigned.
            f.Read();
            return f;
        }

        /// <summary>
        /// Row order must stay as is: TransformExcelToTxt reads row 0 as indicator and row 7 as
        /// trait count.
        /// </summary>
        public void WriteGeneralInfo(ref ISheet sheet)
        {
            IRow r1 = sheet.CreateRow(0);
            // Values are stored as text cells in column A with a label in column B;
            // TransformExcelToTxt parses column A back with Convert.ToInt32.
            r1.CreateCell(0).SetCellValue(indicator.ToString());
            r1.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_indicator);
            IRow r2 = sheet.CreateRow(1);
            r2.CreateCell(0).SetCellValue(mappingPopulationType.ToString());
            r2.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_mappingPopulationType);
            IRow r3 = sheet.CreateRow(2);
            r3.CreateCell(0).SetCellValue(mappingFunction.ToString());
            r3.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_mappingFunction);
            IRow r4 = sheet.CreateRow(3);
            r4.CreateCell(0).SetCellValue(markerSpaceType.ToString());
            r4.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_markerSpaceType);
            IRow r5 = sheet.CreateRow(4);
            r5.CreateCell(0).SetCellValue(markerSpaceUnit.ToString());
            r5.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_markerSpaceUnit);
            IRow r6 = sheet.CreateRow(5);
            r6.CreateCell(0).SetCellValue(numberOfChromosomes.ToString());
            r6.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_numOfChromsomes);
            IRow r7 = sheet.CreateRow(6);
            r7.CreateCell(0).SetCellValue(populationSize.ToString());
            r7.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_population_size);
            IRow r8 = sheet.CreateRow(7);
            r8.CreateCell(0).SetCellValue(numberOfTraits.ToString());
            r8.CreateCell(1).SetCellValue(Src.Module.BIP.BIP.Input_numOftraits);
        }

        /// <summary>
        /// Writes each trait as rows in reading order: chromosome lines, QTL lines, then three
        /// single-value rows; the tokens of a text line go to columns 1 onward.
        /// </summary>
        public void WriteQTLInfo(ref ISheet sheet, List<BIPQTLInfo> QTLInfo)
        {
            // A null or empty list leaves the sheet with no rows.
            if (QTLInfo == null) { return; }
            if (QTLInfo.Count == 0) { return; }

            int rowIndex = 0;
            for (int i = 0; i < QTLInfo.Count; i++)
            {
                for (int j = 0; j < QTLInfo[i].qtlData.Count; j++)
                {
                    // Column 0 carries the 1-based trait ID on every row; TransformExcelToTxt
                    // regroups rows by that ID.
                    IRow row = sheet.CreateRow(rowIndex); rowIndex++;
                    row.CreateCell(0).SetCellValue(QTLInfo[i].ID.ToString());
                    // separator is the split set shared with the text readers, so each token lands
                    // in its own cell.
                    string[] sourceTemp = QTLInfo[i].qtlData[j].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    for (int l = 0; l < sourceTemp.Length; l++)
                    {
                        row.CreateCell(l + 1).SetCellValue(sourceTemp[l]);
                    }
                }
                for (int j = 0; j < QTLInfo[i].qtlArray.Count; j++)
                {
                    IRow row = sheet.CreateRow(rowIndex); rowIndex++;
                    row.CreateCell(0).SetCellValue(QTLInfo[i].ID.ToString());
                    string[] sourceTemp = QTLInfo[i].qtlArray[j].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    for (int l = 0; l < sourceTemp.Length; l++)
                    {
                        row.CreateCell(l + 1).SetCellValue(sourceTemp[l]);
                    }
                }

                // These three rows come after the QTL rows so the text rebuilt from this sheet
                // keeps the block order that GetQTLInfoText reads.
                IRow row1 = sheet.CreateRow(rowIndex); rowIndex++;
                row1.CreateCell(0).SetCellValue(QTLInfo[i].ID.ToString());
                row1.CreateCell(1).SetCellValue(QTLInfo[i].indicator.ToString());

                IRow row2 = sheet.CreateRow(rowIndex); rowIndex++;
                row2.CreateCell(0).SetCellValue(QTLInfo[i].ID.ToString());
                row2.CreateCell(1).SetCellValue(QTLInfo[i].heritabilty.ToString());

                IRow row3 = sheet.CreateRow(rowIndex); rowIndex++;
                row3.CreateCell(0).SetCellValue(QTLInfo[i].ID.ToString());
                row3.CreateCell(1).SetCellValue(QTLInfo[i].phenotypicValue.ToString());
            }
        }

        public void GetQTLInfoText(ref List<BIPQTLInfo> QTLInfo)
        {
            /* Get Data */
            int row = 8 + chromosomes.Count + markers.Count + 1;
            string[] lines = File.ReadAllLines(filePath);
            List<string> dataInput = new List<string>();
            int lineNum = 1;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.IndexOf("!") != 0 && line != string.Empty)
                {
                    // Every kept line from that point to the end of the file is collected, without
                    // the trimmed text's comment lines.
                    if (lineNum >= row) { dataInput.Add(line); }
                    lineNum++;
                }
            }

            /* QTL Info */
            int index = 0;
            // Each trait block is numberOfChromosomes lines, then one line per QTL, then three
            // single-value lines: indicator, heritability and phenotypic value. A missing line
            // throws on dataInput[index].
            for (int i = 1; i <= numberOfTraits; i++)
            {
                BIPQTLInfo qtl = new BIPQTLInfo();
                qtl.ID = i;

                int num = 0;
                for (int j = 1; j <= numberOfChromosomes; j++)
                {
                    string[] temp = dataInput[index].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    // Every token after the first counts as one QTL line to follow. Example: lines
                    // of 3 tokens and 1 token give 2 + 0 = 2 QTL lines.
                    num += temp.Length - 1;
                    qtl.qtlData.Add(dataInput[index]);
                    index++;
                }
                // numQTL equals the number of QTL lines read next for this trait.
                qtl.numQTL = num;

                for (int k = 1; k <= num; k++)
                {
                    qtl.qtlArray.Add(dataInput[index]);
                    index++;
                }

                string[] temp1 = dataInput[index].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // Only the first token of each of the three lines is used; a non-number throws.
                qtl.indicator = Convert.ToInt32(temp1[0]);
                index++;
                string[] temp2 = dataInput[index].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                qtl.heritabilty = Convert.ToDouble(temp2[0]);
                index++;
                string[] temp3 = dataInput[index].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                qtl.phenotypicValue = Convert.ToDouble(temp3[0]);
                index++;

                QTLInfo.Add(qtl);
            }
        }

        /// <summary>
        /// A line whose first token fails isDouble starts a new record; following lines that start
        /// with a number are appended to it with a space. Numeric lines before any record are
        /// dropped.
        /// </summary>
        public void GetDataOneLine(ref List<string> genotype, ref List<string> phenotype)
        {
            // Same start line as GetQTLInfoText: the first kept line after header, chromosome and
            // marker lines.
            int row = 8 + chromosomes.Count + markers.Count + 1; int numOfMarkers = markers.Count;
            string[] lines = File.ReadAllLines(filePath);
            List<string> data = new List<string>();
            int lineNum = 1;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.IndexOf("!") != 0 && line != string.Empty)
                {
                    if (lineNum >= row)
                    {
                        string lineModel = line;
                        if (line.Length > 32) { lineModel.Remove(32); }
                        string[] lineStringModel = lineModel.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (!isDouble(lineStringModel[0]))
                        {
                            data.Add(line);
                        }
                        else if (data.Count > 0)
                        {
                            int index = data.Count - 1;
                            // Continuation lines are joined with one space, so a record split over
                            // several lines becomes one line of values.
                            data[index] = data[index] + " " + line;
                        }
                    }
                    lineNum++;
                }
            }
            // The lists are replaced only when the record count equals markers plus traits;
            // otherwise the caller's lists are left unchanged.
            if (data.Count == numOfMarkers + numberOfTraits)
            {
                // The first numOfMarkers records are genotype and the next numberOfTraits are
                // phenotype. Example: 7 markers and 2 traits need 9 records, split as 0 to 6 and 7
                // to 8.
                genotype = data.GetRange(0, numOfMarkers);
                phenotype = data.GetRange(numOfMarkers, numberOfTraits);
            }
        }

        /// <summary>
        /// Writes the map and the genotype and trait data as a Cartographer text file; the map part
        /// comes from memory and the data part is read again from filePath.
        /// </summary>
        public void WriteCartographer(string path)
        {
            // Only these population types have a cross code below; any other type shows a message
            // and writes no file.
            if (mappingPopulationType == 1 || mappingPopulationType == 2 || mappingPopulationType == 3 || mappingPopulationType == 4 || mappingPopulationType == 7 || mappingPopulationType == 8 || mappingPopulationType == 9 || mappingPopulationType == 10)
            {
                // The false argument makes the writer replace any existing file rather than append
                // to it.
                StreamWriter sw = new StreamWriter(path, false);
                sw.WriteLine("#FileID 84846963");
                sw.WriteLine("#bychromosome");
                // markerSpaceType 1 is written as interval and every other value as position,
                // matching how ChrData treats it.
                if (markerSpaceType == 1) { sw.WriteLine("-type   interval"); } else { sw.WriteLine("-type   position"); }
                // The two codes are swapped in this format: 2 becomes 1, 1 becomes 2, and any
                // other value becomes 3.
                if (mappingFunction == 2) { sw.WriteLine("-function   1"); } else if (mappingFunction == 1) { sw.WriteLine("-function   2"); } else { sw.WriteLine("-function   3"); }
                // Unit 1 is written as cM and every other value as M.
                if (markerSpaceUnit == 1) { sw.WriteLine("-Units  cM"); } else { sw.WriteLine("-Units  M"); }
                sw.WriteLine("-chromosomes   " + numberOfChromosomes.ToString());
                // Largest marker count on any chromosome.
                int maximum = 0;
                // Uses the header count, so chromosomes must hold at least numberOfChromosomes
                // entries or this throws.
                for (int i = 0; i < numberOfChromosomes; i++)
                {
                    if (maximum < chromosomes[i].markerNum) { maximum = chromosomes[i].markerNum; }
                }
                sw.WriteLine("-maximum   " + maximum.ToString());
                sw.WriteLine("-named   yes");
                sw.WriteLine("-start");
                List<ChrData> chromosomesSource = GetChromosomes();
                // Indexes chromosomes and GetChromosomes by the same position, so at least
                // numberOfChromosomes entries must be loaded.
                for (int i = 0; i < numberOfChromosomes; i++)
                {
                    sw.WriteLine("-Chromosome   " + chromosomes[i].chrName);
                    for (int j = 0; j < chromosomesSource[i].MarkerId.Count; j++)
                    {
                        // Names are padded on the right to 20 characters and distances on the left
                        // to 12, using the default number format.
                        sw.WriteLine(chromosomesSource[i].MarkerNames[j].PadRight(20) + " " + chromosomesSource[i].Dis[j].ToString().PadLeft(12));
                    }
                }
                sw.WriteLine("-stop");
                sw.WriteLine("#bycross");
                sw.WriteLine("-SampleSize" + "   " + populationSize);
                if (mappingPopulationType == 1) { sw.WriteLine("-Cross   B1"); }
                else if (mappingPopulationType == 2) { sw.WriteLine("-Cross   B2"); }
                else if (mappingPopulationType == 3) { sw.WriteLine("-Cross   Ri0"); }
                else if (mappingPopulationType == 4) { sw.WriteLine("-Cross   Ri1"); }
                else if (mappingPopulationType == 7) { sw.WriteLine("-Cross   SF2"); }
                else if (mappingPopulationType == 8) { sw.WriteLine("-Cross   SF3"); }
                else if (mappingPopulationType == 9) { sw.WriteLine("-Cross   B12"); }
                else if (mappingPopulationType == 10) { sw.WriteLine("-Cross   B22"); }
                else { sw.WriteLine("-Cross   NAN"); }
                sw.WriteLine("-traits" + "   " + numberOfTraits);
                sw.WriteLine("-otraits   0");
                sw.WriteLine("-missingtrait  .");
                sw.WriteLine("-case yes");
                sw.WriteLine("-TranslationTable");
                sw.WriteLine("AA\t2\t2");
                sw.WriteLine("Aa\t1\t1");
                sw.WriteLine("aa\t0\t0");
                sw.WriteLine("A-\t12\t12");
                sw.WriteLine("a-\t10\t10");
                sw.WriteLine("--\t-1\t-1");
                sw.WriteLine("-start markers");
                List<string> genotype = new List<string>();
                List<string> phenotype = new List<string>();
                // This overload keeps each line as read and splits it by record starts rather than
                // by joined records.
                GetData(ref genotype, ref phenotype);
                for (int i = 0; i < genotype.Count; i++)
                {
                    // Each line is written unchanged, so continuation lines stay on their own
                    // lines.
                    sw.Write(genotype[i]);
                    sw.WriteLine();
                }
                sw.WriteLine("-stop markers");
                sw.WriteLine("-start traits");
                for (int i = 0; i < phenotype.Count; i++)
                {
                    sw.Write(phenotype[i]);
                    sw.WriteLine();
                }
                sw.WriteLine("-stop traits");
                sw.Close();
                sw.Dispose();
            }
            else { MessageBox.Show("Hybrid type does not exist!"); }
        }

        /// <summary>
        /// Lines whose first token fails isMarkerType are counted as record starts; the (markers +
        /// 1)th such line begins the trait block. Lines are kept untrimmed as read.
        /// </summary>
        public void GetData(ref List<string> genotype, ref List<string> phenotype)
        {
            // markerCount counts record start lines, not all lines, so continuation lines do not
            // move the split point.
            int row = 8 + chromosomes.Count + markers.Count + 1; int numOfMarkers = markers.Count;
            string[] lines = File.ReadAllLines(filePath);
            List<string> data = new List<string>();
            int lineNum = 1; int markerCount = 1; int index = -1;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.IndexOf("!") != 0 && line != string.Empty)
                {
                    if (lineNum >= row)
                    {
                        string lineModel = line;
                        if (line.Length > 20) { lineModel.Remove(20); }
                        string[] lineStringModel = lineModel.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (!isMarkerType(lineStringModel[0]))
                        {
                            // index records where in data the trait block begins. Example: with 7
                            // markers the eighth start line opens the trait block.
                            if (markerCount == numOfMarkers + 1) { index = data.Count; }
                            markerCount++;
                        }
                        // Every kept line from the start row is stored, continuation lines
                        // included, and lines[i] keeps its original spacing.
                        data.Add(lines[i]);
                    }
                    lineNum++;
                }
            }
            // When no trait block start was found, every line goes to genotype and phenotype is
            // left unchanged.
            if (index >= 0)
            {
                genotype = data.GetRange(0, index);
                phenotype = data.GetRange(index, data.Count - index);
            }
            else
            {
                genotype = data;
            }
        }
    }

    /// <summary>
    /// One chromosome line from the input: its name and the number of marker lines that belong to
    /// it.
    /// </summary>
    public class Chr
    {
        public string chrName;
        public int markerNum;
        /// <summary>
        /// GetData never sets this, so it stays 0 for parsed chromosomes.
        /// </summary>
        public float centromerePos;

        public Chr()
        {
            chrName = string.Empty;
            markerNum = 0;
            centromerePos = 0;
        }
    }

    public class Marker
    {
        public string markerName;
        /// <summary>
        /// 1-based position of the owning chromosome in BIPFile.chromosomes; GetChromosomes matches
        /// on it.
        /// </summary>
        public int chrID;
        /// <summary>
        /// An interval or a position depending on the file's markerSpaceType.
        /// </summary>
        public double positionOrInterval;

        public Marker()
        {
            markerName = string.Empty;
            chrID = 0;
            positionOrInterval = 0;
        }
    }

    public class Family
    {
        public string familyName;
        public int familySize;

        public Family()
        {
            familyName = string.Empty;
            familySize = 0;
        }

    }

    public class Anchor
    {
        public string anchorName;
        public int anchorID;

        public Anchor()
        {
            anchorName = string.Empty;
            anchorID = 0;
        }
    }

    /// <summary>
    /// One chromosome for the figures: MarkerId, MarkerNames and Dis are parallel lists that share
    /// an index, and Dis holds intervals or positions as spaceType says.
    /// </summary>
    public class ChrData
    {
        /// <summary>
        /// Only set to 0 here; nothing in this class reads it.
        /// </summary>
        private int stepnum;
        private int spaceType;
        private int spaceUnit;
        private string chrName;
        private List<Int32> markerId;
        private List<string> markerNames;
        private List<double> dis;
        private string attribute;

        public int Stepnum
        {
            get { return stepnum; }
            set { stepnum = value; }
        }

        public int SpaceType
        {
            get { return spaceType; }
            set { spaceType = value; }
        }

        public int SpaceUnit
        {
            get { return spaceUnit; }
            set { spaceUnit = value; }
        }

        public string ChrName
        {
            get { return chrName; }
            set { chrName = value; }
        }

        public List<string> MarkerNames
        {
            get { return markerNames; }
            set { markerNames = value; }
        }

        public List<Int32> MarkerId
        {
            get { return markerId; }
            set { markerId = value; }
        }

        public List<double> Dis
        {
            get { return dis; }
            set { dis = value; }
        }

        public string Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }

        /// <summary>
        /// IsCentromere is true only when this lies between the first and last marker position.
        /// </summary>
        private double centromerePos = -1000;
        public double CentromerePos
        {
            get { return centromerePos; }
            set { centromerePos = value; }
        }

        /// <summary>
        /// Not set by GetChromosomes, so it keeps its default of 0 there.
        /// </summary>
        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public ChrData()
        {
            stepnum = 0;
            // Default 2 means positions; 1 means intervals between markers.
            spaceType = 2;
            // Unit 1 is the same code that WriteCartographer writes as cM.
            spaceUnit = 1;
            chrName = string.Empty;
            markerId = new List<Int32>();
            markerNames = new List<string>();
            dis = new List<double>();
            attribute = string.Empty;
        }

        public bool IsCentromere()
        {
            List<double> markerPos = GetMarkerPos();
            if (markerPos.Count > 0)
            {
                // Bounds are inclusive and taken from the first and last entries, so positions are
                // expected in ascending order. Empty chromosomes give false.
                if (centromerePos >= markerPos[0] && centromerePos <= markerPos[markerPos.Count - 1])
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        public List<double> GetMarkerPos()
        {
            // Intervals become positions by running sum. Example: [3, 10, 5] gives [3, 13, 18].
            if (spaceType == 1)
            {
                List<double> markerPos = new List<double>();
                double location = 0;
                for (int i = 0; i < dis.Count; i++)
                {
                    location += dis[i];
                    markerPos.Add(location);
                }
                return markerPos;
            }
            else
            {
                // Returns the dis list itself, so changes to the result change this chromosome.
                return dis;
            }
        }

        public double GetLength()
        {
            double length = 0;
            if (dis.Count > 0)
            {
                // dis[0] is skipped, so the length runs from the first to the last marker,
                // matching GetMarkerPos. Example: intervals [3, 10, 5] give 15 = 18 - 3.
                if (spaceType == 1)
                {
                    for (int i = 1; i < dis.Count; i++)
                    {
                        length += dis[i];
                    }
                }
                else
                {
                    // Example: positions [2, 12, 17] give 15.
                    length = dis[dis.Count - 1] - dis[0];
                }
            }
            return length;
        }

        public double StartPos0()
        {
            // The raw first entry, whether it is a position or an interval; 0 when there are no
            // markers.
            double start = 0;
            if (dis.Count > 0)
            {
                start = dis[0];
            }
            return start;
        }
    }
}
