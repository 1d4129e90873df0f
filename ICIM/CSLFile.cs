/*
 * Reads a CSL project's text input to learn its purpose code and header counts, and converts that
 * input to and from Excel workbooks. LoadData runs CHECKERRORCSL on the file and reads the log. It
 * parses the header values only while the error count stays below 100, and the later methods
 * depend on those values. Purpose 1 selects the mapping layout (genotype plus phenotype,
 * parameters in CSLParMapping); any other value in the text path selects the simulation layout
 * (genotype plus three QTL-info lines, CSLParSimulation). SaveData either copies the text file or
 * builds an xls/xlsx workbook through WriteExcel, which regroups wrapped data lines into one
 * record each, and TransformExcelToTxt writes sheets back into the text format. GetParClass and
 * GetFiguresDataClass pass the inherited path fields on to the parameter and figure objects they
 * create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using ICIM.Src.Module.CSL;
using LANGUAGE = ICIM.Src.Module.CSL.CSL;

namespace ICIM
{
    public class CSLFile : FileBase
    {
        /******************************************************/
        public int purpose;
        /// <summary>
        /// Filled from the second counted line by GetData; GetDataOneLineMapping uses it as the
        /// number of genotype records, and GetParClass passes it as the marker number.
        /// </summary>
        public int numberChromosomeSegments;
        /// <summary>
        /// Filled from the third counted line; passed to WriteGenotype and WritePhenotype and, in
        /// GetParClass, as the population size.
        /// </summary>
        public int numberCSSLines;
        public int numberOfTraits;
        public int numberOfTestingEnvironments;
        public int numberOrReplications;
        /******************************************************/
        public CSLFile()
        {
            // Starts all header values at zero, so a fresh object has purpose 0, which the
            // text-based branches treat like simulation because they only test for 1.
            Init();
        }
        public void Init()
        {
            purpose = 0;
            numberChromosomeSegments = 0;
            numberCSSLines = 0;
            numberOfTraits = 0;
            numberOfTestingEnvironments = 0;
            numberOrReplications = 0;
        }

        /*************************************************************************/
        /******************************* Override ********************************/
        /*************************************************************************/
        public override void LoadData(string path)
        {
            /************************* Set variables *************************/
            GetPath(path);
            // The path and its length go to CHECKERRORCSL together with errorNum by reference, so
            // the check can change the error count read below.
            int pathLength = GetL(filePath);
            /******************************* load data *********************************/
            errorNum = 0;
            CHECKERRORCSL(pathLength, filePath, ref errorNum);
            /******************************* read error file *******************************/
            ReadLOGFile();
            // An error count of 100 or more stops loading before CloseFortran and GetData run, so
            // the header fields keep their previous values.
            if (errorNum >= 100)
            {
                return;
            }
            /******************************* Close Module *******************************/
            CloseFortran();
            /******************************** Get data ********************************/
            GetData(filePath);
        }
        public override void GetData(string path)
        {
            filePath = path;
            string[] lines = File.ReadAllLines(path);
            int num = 1;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // The split happens for every line, but s[0] is read only for counted lines, which
                // are non-empty after trimming and so have at least one token.
                string[] s = line.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // A line is a comment only when its first character after trimming is '!'; a '!'
                // later in the line keeps it as data, and only its first token is read.
                if (line.IndexOf("!") != 0 && line != string.Empty)
                {
                    if (num == 1)
                    {
                        purpose = Convert.ToInt32(s[0]);
                    }
                    if (num == 2)
                    {
                        numberChromosomeSegments = Convert.ToInt32(s[0]);
                    }
                    if (num == 3)
                    {
                        numberCSSLines = Convert.ToInt32(s[0]);
                    }
                    if (purpose == 1)
                    {
                        if (num == 4)
                        {
                            numberOfTraits = Convert.ToInt32(s[0]);
                        }
                        if (num == 5)
                        {
                            numberOfTestingEnvironments = Convert.ToInt32(s[0]);
                        }
                        if (num == 6)
                        {
                            numberOrReplications = Convert.ToInt32(s[0]);
                        }
                        if (num > 6)
                        {
                            // Setting i to lines.Length ends the loop, so the seventh counted line
                            // and everything after it are skipped.
                            i = lines.Length;
                        }
                    }
                    else
                    {
                        if (num > 3)
                        {
                            i = lines.Length;
                        }
                    }
                    // num advances only on counted lines, so comments and blank lines between
                    // header values do not shift the order.
                    num++;
                }
            }
        }
        /// <summary>
        /// Asks for a target path. If its extension equals fileType the text input is copied
        /// unchanged; xlsx or xls builds a new workbook through WriteExcel; any other extension
        /// returns without writing anything.
        /// </summary>
        public override void SaveData()
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();

            sfd.RestoreDirectory = true;
            sfd.AddExtension = false;
            sfd.Title = appName;
            sfd.FileName = Path.GetFileName(filePath);
            /***************** *****************/
            string folderName = System.Windows.Forms.Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples;
            if (Directory.Exists(folderName) == false)
            {
                folderName = System.Windows.Forms.Application.StartupPath;
            }
            sfd.InitialDirectory = folderName;
            /***************** *****************/
            sfd.Filter = fileFilter;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Save files
                string outPath = sfd.FileName;
                // The extension is everything after the last dot, lower-cased, so "run.XLSX" gives
                // "xlsx"; a name with no dot has LastIndexOf -1, removes nothing and the whole
                // lower-cased name is compared.
                string type = outPath.Remove(0, outPath.LastIndexOf(".") + 1).ToLower();
                if (type == fileType)
                {
                    FileInfo sourceFileInfo = new FileInfo(filePath);
                    FileInfo outFileInfo = new FileInfo(outPath);
                    // Copies only when target and source differ by full path compared without
                    // case, since copying the file onto itself is not needed.
                    if (!string.Equals(sourceFileInfo.FullName, outFileInfo.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        File.Copy(filePath, outPath, true);
                    }
                }
                else
                {
                    // The workbook type follows the chosen extension: XSSF for xlsx, HSSF for the
                    // older xls format.
                    IWorkbook workbook;
                    if (type == "xlsx")
                    {
                        workbook = new XSSFWorkbook();
                    }
                    else if (type == "xls")
                    {
                        workbook = new HSSFWorkbook();
                    }
                    else
                    {
                        return;
                    }
                    // Write
                    WriteExcel(ref workbook);
                    // Save
                    FileStream fileStream = new FileStream(outPath, FileMode.Create, FileAccess.Write);
                    workbook.Write(fileStream);
                    fileStream.Close();
                    workbook.Close();
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Rebuilds the log path from folderFile and logName, stores it in inputFileLOGPathAbs and
        /// deletes that file if it is present.
        /// </summary>
        public override void ClearData(bool isAll)
        {
            inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            if (File.Exists(inputFileLOGPathAbs)) { File.Delete(inputFileLOGPathAbs); }
        }
        /*************************************************************************/
        /***************************** Excel -> txt ******************************/
        /*************************************************************************/
        public override void WriteExcel(ref IWorkbook workbook)
        {
            /***************** General Info *****************/
            ISheet sheetGeneralInfo = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_nameGeneralInfo);
            // General Info is written first in both layouts; purpose then chooses the data sheets,
            // the same split TransformExcelToTxt uses when reading them back.
            WriteGeneralInfo(ref sheetGeneralInfo);
            /***************** Data *****************/
            if (purpose == 1)
            {
                ISheet sheetGenotype = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_nameGenotype);
                ISheet sheetPhenotype = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_namePhenotype);
                List<string> data1 = new List<string>();
                List<string> data2 = new List<string>();
                // Both lists stay empty when the regrouped record count does not match the header
                // counts, because GetDataOneLineMapping assigns them only on a match.
                GetDataOneLineMapping(ref data1, ref data2);
                WriteGenotype(workbook, ref sheetGenotype, data1, numberCSSLines);
                WritePhenotype(workbook, ref sheetPhenotype, data2, numberCSSLines);
            }
            else
            {
                ISheet sheetGenotype = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_nameGenotype);
                ISheet sheetQTLInfo = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_nameQTLInfo);
                List<string> data1 = new List<string>();
                List<string> data2 = new List<string>();
                // For simulation the last three data lines of the text file become data2 for the
                // QTL Info sheet and the rest are regrouped into genotype rows.
                GetDataOneLineSimulation(ref data1, ref data2);
                WriteGenotype(workbook, ref sheetGenotype, data1, numberCSSLines);
                WriteQTLInfo(ref sheetQTLInfo, data2);
            }
        }
        /// <summary>
        /// Reads the workbook at sourcePath and writes the text input at filePath: a head line, the
        /// general-info values, the genotype sheet, then either phenotype (purpose 1) or QTL info
        /// (purpose 2). A missing required sheet or a bad purpose records an error code and returns
        /// before filePath is opened.
        /// </summary>
        public override void TransformExcelToTxt()
        {
            /***************** Get workbook *****************/
            IWorkbook workbook = GetWorkbook(sourcePath);
            if (workbook == null) { SetErrorCode(ErrType.ReadingFile); return; }
            /***************** Get sheet *****************/
            ISheet sheetGeneralInfo = workbook.GetSheet(ICIM.Properties.Settings.Default.Data_nameGeneralInfo);
            ISheet sheetGenotype = workbook.GetSheet(ICIM.Properties.Settings.Default.Data_nameGenotype);
            ISheet sheetPhenotype = workbook.GetSheet(ICIM.Properties.Settings.Default.Data_namePhenotype);
            ISheet sheetQTLInfo = workbook.GetSheet(ICIM.Properties.Settings.Default.Data_nameQTLInfo);
            // General Info and Genotype are needed in both layouts; the third sheet is checked
            // only once the purpose is known.
            if (sheetGeneralInfo == null || sheetGenotype == null) { SetErrorCode(ErrType.ReadingSheet); return; }
            /***************** check purpose *****************/
            int num = 0;
            // The first cell of every General Info row must parse as an integer; a failing row
            // records an error and a message naming the sheet and row, and the loop goes on so all
            // bad rows are reported. Only row 0 sets num, the purpose.
            for (int i = 0; i <= sheetGeneralInfo.LastRowNum; i++)
            {
                int temp = 0;
                try
                {
                    temp = Convert.ToInt32(sheetGeneralInfo.GetRow(i).GetCell(0).ToString());
                    if (i == 0) { num = temp; }
                }
                catch 
                {
                    SetErrorCode(ErrType.ReadingData);
                    AddErrorMessage(sheetGeneralInfo.SheetName, i, 0);
                }
            }
            // Stops when the recorded errors reach 100 or more, the same limit LoadData uses.
            if (errorNum >= 100) { return; }
            if (num == 1)
            {
                if (sheetPhenotype == null) { SetErrorCode(ErrType.ReadingSheet); return; }
            }
            else if (num == 2)
            {
                if (sheetQTLInfo == null) { SetErrorCode(ErrType.ReadingSheet); return; }
            }
            else
            {
                // Purposes other than 1 or 2 are rejected here, unlike the text path, where any
                // value other than 1 is handled as simulation.
                SetErrorCode(ErrType.ReadingData); return;
            }
            /***************** Write *****************/
            StreamWriter swOUT = new StreamWriter(filePath, false, System.Text.Encoding.Default);
            swOUT.WriteLine(LANGUAGE.Input_head);
            WriteGeneralInfoSheet(ref swOUT, sheetGeneralInfo);

            // Blank lines separate the sections; the following head line starts the genotype
            // block.
            swOUT.WriteLine();
            swOUT.WriteLine(LANGUAGE.Input_headMarkerType);
            WriteSheet(ref swOUT, sheetGenotype);

            swOUT.WriteLine();
            // num is 1 or 2 here, since every other value returned above.
            if (num == 1)
            {
                swOUT.WriteLine(LANGUAGE.Input_mapping_headPhenotypic);
                WriteSheet(ref swOUT, sheetPhenotype);
            }
            else if (num == 2)
            {
                swOUT.WriteLine(LANGUAGE.Input_simulation_headQTLInformation);
                WriteSheet(ref swOUT, sheetQTLInfo);
            }
            // Closing flushes the buffered text to filePath; until then the file may be
            // incomplete.
            swOUT.Close();
            swOUT.Dispose();
        }

        /*************************************************************************/
        /******************************* Function ********************************/
        /*************************************************************************/

        /*************************************************************************/
        /****************** Write data to excl from txtInput *********************/
        /*************************************************************************/
        public override List<ChrData> GetChromosomes()
        {
            // Returns an empty list; GetFiguresDataClass uses it as the linkage of the figure
            // data.
            return new List<ChrData>();
        }
        public override ParBase GetParClass()
        {
            // Purpose 1 gives the mapping parameters and every other value the simulation
            // parameters, each built with segment count and CSS line count as marker number and
            // population size.
            ParBase CSLParClass;
            if (purpose == 1)
            {
                CSLParClass = new CSLParMapping(numberChromosomeSegments, numberCSSLines);
            }
            else
            {
                CSLParClass = new CSLParSimulation(numberChromosomeSegments, numberCSSLines);
            }
            // Init
            CSLParClass.projectPath = projectPath;
            CSLParClass.inputFileType = fileType;
            CSLParClass.fileName = fileName;
            CSLParClass.inputFilePARName = parName;
            CSLParClass.inputPathAbs = inputPathAbs;
            CSLParClass.inputfilePathAbs = inputFilePathAbs;
            CSLParClass.inputFilePARPathAbs = inputFilePARPathAbs;
            CSLParClass.inputFileResultsPathAbs = inputFileResultsPathAbs;
            // Read has to come after the path fields are copied, because it loads the PAR file
            // from inputFilePARPathAbs.
            CSLParClass.Read();
            return CSLParClass;
        }
        /// <summary>
        /// Sets figure flags only for mapping projects with an existing results folder; each flag
        /// is true when its method is enabled in the PAR file and the result file for "rsm" or
        /// "ric" exists.
        /// </summary>
        public override Figures GetFiguresClass()
        {
            Figures figures = new Figures();
            // res
            if (Directory.Exists(inputFileResultsPathAbs) && purpose == 1)
            {
                // The cast holds because purpose 1 makes GetParClass build a CSLParMapping.
                CSLParMapping parClass = (CSLParMapping)GetParClass();
                if (parClass.SMAIndicator) { figures.figuresSMA = File.Exists(GetResultPath("rsm")); }
                if (parClass.ICIMADDIndicator) { figures.figuresRSTEPLRTADD = File.Exists(GetResultPath("ric")); }
            }
            return figures;
        }
        /// <summary>
        /// Builds 2D figure data for one method: copies the paths, marks it as not dominance,
        /// attaches the empty linkage, adds trait and environment counts for mapping, takes
        /// threshold and step from the parameter class, and reads the data last.
        /// </summary>
        public override FiguresBase GetFiguresDataClass(string method)
        {
            /************************ Copy Class ************************/
            FiguresBase figuresData;
            if (true) { figuresData = new Figures2D(); }

            figuresData.projectPath = projectPath;
            figuresData.inputFileType = fileType;
            figuresData.fileName = fileName;
            figuresData.inputFilePARName = parName;
            figuresData.inputPathAbs = inputPathAbs;
            figuresData.inputfilePathAbs = inputFilePathAbs;
            figuresData.inputFilePARPathAbs = inputFilePARPathAbs;
            figuresData.inputFileResultsPathAbs = inputFileResultsPathAbs;
            figuresData.methodName = method;
            figuresData.mappingOrSimulation = purpose;
            figuresData.isDominance = false;
            figuresData.linkage = GetChromosomes();
            if (purpose == 1)
            {
                figuresData.environmentNum = numberOfTestingEnvironments;
                figuresData.traitNum = numberOfTraits;
            }
            /************ Graphic parameters ************/
            ParBase parClass = GetParClass();
            // For simulation IsThreshold always returns false, so thresholdQTL is only filled from
            // result files for mapping.
            figuresData.isThreshold = parClass.IsThreshold(method);
            figuresData.threshold = parClass.GetThreshold(method);
            figuresData.step = parClass.GetStep(method);
            /************ Get threshold value ************/
            if (figuresData.isThreshold)
            {
                // When the PAR file asked for a permutation threshold, the value comes from the
                // result file rather than from the parameter class.
                figuresData.thresholdQTL = GetThresholdCSL(method);
            }
            figuresData.Read();
            return figuresData;
        }
        /// <summary>
        /// Returns 2.5 unless the method's threshold file exists ("tsm" for SMA, "tad" for ADD or
        /// ICIMADD). Any other method also gets 2.5.
        /// </summary>
        public double GetThresholdCSL(string method)
        {
            double th = 2.5;
            string resPath = string.Empty;
            if (method == "SMA") { resPath = GetResultPath("tsm"); }
            else if (method == "ADD" || method == "ICIMADD") { resPath = GetResultPath("tad"); }
            if (File.Exists(resPath))
            {
                string[] lines = File.ReadAllLines(resPath, System.Text.Encoding.Default);
                if (lines.Length > 1)
                {
                    for (int i = 1; i < lines.Length; i++)
                    {
                        char[] separator = { ' ', '\t', '\r', '\n' };
                        string[] str = lines[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (str.Length >= 5 && str[0] == "Threshold")
                        {
                            th = Convert.ToDouble(str[4]);
                        }
                    }
                }
            }
            return th;
        }
        /************************************************** General Info / QTL Info **************************************************/
        public void WriteGeneralInfo(ref ISheet sheet)
        {
            // purpose
            IRow purposeRow = sheet.CreateRow(0);
            // Column 0 holds the value as text and column 1 its label; TransformExcelToTxt reads
            // column 0 of every row as an integer, so rows must stay in GetData's order.
            purposeRow.CreateCell(0).SetCellValue(purpose.ToString());
            purposeRow.CreateCell(1).SetCellValue(LANGUAGE.Input_purpose);
            // numMarker
            IRow numChromosomeSegmentRow = sheet.CreateRow(1);
            numChromosomeSegmentRow.CreateCell(0).SetCellValue(numberChromosomeSegments.ToString());
            numChromosomeSegmentRow.CreateCell(1).SetCellValue(LANGUAGE.Input_numMarker);
            // numCSSLine
            IRow numCSSLineRow = sheet.CreateRow(2);
            numCSSLineRow.CreateCell(0).SetCellValue(numberCSSLines.ToString());
            numCSSLineRow.CreateCell(1).SetCellValue(LANGUAGE.Input_numCSSline);
            // Simulation sheets stop after three rows, matching the three header lines GetData
            // reads for that layout.
            if (purpose == 1)
            {
                IRow numTraitRow = sheet.CreateRow(3);
                numTraitRow.CreateCell(0).SetCellValue(numberOfTraits.ToString());
                numTraitRow.CreateCell(1).SetCellValue(LANGUAGE.Input_numTrait);
                // numEnv
                IRow numEnvRow = sheet.CreateRow(4);
                numEnvRow.CreateCell(0).SetCellValue(numberOfTestingEnvironments.ToString());
                numEnvRow.CreateCell(1).SetCellValue(LANGUAGE.Input_numEnv);
                // numRep
                IRow numRepRow = sheet.CreateRow(5);
                numRepRow.CreateCell(0).SetCellValue(numberOrReplications.ToString());
                numRepRow.CreateCell(1).SetCellValue(LANGUAGE.Input_numRep);
            }
        }
        public void WriteQTLInfo(ref ISheet sheet, List<string> text)
        {
            // Null or empty input writes nothing; GetDataOneLineSimulation always supplies exactly
            // three lines, which fill rows 0 to 2 with one token per cell.
            if (text == null) { return; }
            if (text.Count == 0) { return; }

            string[] text01 = text[0].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            IRow row01 = sheet.CreateRow(0);
            for (int i = 0; i < text01.Length; i++)
            {
                row01.CreateCell(i).SetCellValue(text01[i]);
            }

            string[] text02 = text[1].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            IRow row02 = sheet.CreateRow(1);
            for (int i = 0; i < text02.Length; i++)
            {
                row02.CreateCell(i).SetCellValue(text02[i]);
            }

            string[] text03 = text[2].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            IRow row03 = sheet.CreateRow(2);
            for (int i = 0; i < text03.Length; i++)
            {
                row03.CreateCell(i).SetCellValue(text03[i]);
            }
        }
        /************************************************** Genotype / Phenotype **************************************************/
        public void GetDataOneLineMapping(ref List<string> genotype, ref List<string> phenotype)
        {
            // Get textbuffer
            int rowStart = 7;
            int rowNumMarker = numberChromosomeSegments;
            // For example 2 traits, 3 environments and 2 replications give 12 phenotype records
            // after the genotype records.
            int rowNumPhenotype = numberOfTraits * numberOfTestingEnvironments * numberOrReplications;
            string[] text = File.ReadAllLines(filePath);
            List<string> textbuffer = new List<string>();
            int num = 1;
            for (int i = 0; i < text.Length; i++)
            {
                string line = text[i].Trim();
                if (line.IndexOf("!") != 0 && line != string.Empty)
                {
                    if (num >= rowStart)
                    {
                        string sub = line;
                        string[] s = sub.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        // Not a number
                        if (!isDouble(s[0]))
                        {
                            textbuffer.Add(line);
                        }
                        // A M B A A ...
                        // Number Number Number ...
                        // A M B A A ...
                        else
                        {
                            if (textbuffer.Count > 0)
                            {
                                int count = textbuffer.Count - 1;
                                textbuffer[count] = textbuffer[count] + " " + line;
                            }
                        }
                    }
                    num++;
                }
            }
            // Assigns output only when the record count equals segments plus phenotype records,
            // e.g. 50 + 12 = 62; otherwise both lists are left as passed in.
            if (textbuffer.Count == rowNumMarker + rowNumPhenotype)
            {
                genotype = textbuffer.GetRange(0, rowNumMarker);
                phenotype = textbuffer.GetRange(rowNumMarker, rowNumPhenotype);
            }
        }
        public void GetDataOneLineSimulation(ref List<string> genotype, ref List<string> QTLInfo)
        {
            int rowStart = 4;
            string[] text = File.ReadAllLines(filePath);
            List<string> textbuffer = new List<string>();
            int num = 1;
            for (int i = 0; i < text.Length; i++)
            {
                string line = text[i].Trim();
                if (line.IndexOf("!") != 0 && line != string.Empty)
                {
                    if (num >= rowStart)
                    {
                        textbuffer.Add(line);
                    }
                    num++;
                }
            }
            // The last three data lines are QTL info; at least three data lines are needed for
            // this range.
            QTLInfo = textbuffer.GetRange(textbuffer.Count - 3, 3);
            List<string> genotypeOrg = textbuffer.GetRange(0, textbuffer.Count - 3);
            for (int i = 0; i < genotypeOrg.Count; i++)
            {
                string sub = genotypeOrg[i];
                string[] s = sub.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // Here a line whose first token passes isMarkerType is appended to the preceding
                // row, and any other first token starts a new genotype row. Rows are added to the
                // list passed in.
                if (!isMarkerType(s[0]))
                {
                    genotype.Add(genotypeOrg[i]);
                }
                else
                {
                    if (genotype.Count > 0)
                    {
                        int count = genotype.Count - 1;
                        genotype[count] = genotype[count] + " " + genotypeOrg[i];
                    }
                }
            }
        }
    }
}
