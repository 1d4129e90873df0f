/*
 * Reads a text input file that describes a mapping population and its markers, and moves it to and
 * from Excel workbooks. LoadData first runs an external check whose error count decides whether
 * GetData parses the file at all. GetData fills the header fields and the chromosome and marker
 * lists. GetChromosomes, WriteExcel and GetDataOneLine all work from those lists. SaveData either
 * copies the text file or exports it through WriteExcel, and TransformExcelToTxt goes the other
 * way, turning a four-sheet workbook back into text. GetParClass and the figure methods pass the
 * file's paths on to SDLPar and figure objects, which then read their own files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ICIM.Properties;
using ICIM.Src.Module.SDL;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Excel = NPOI.SS.UserModel;

namespace ICIM
{
    /// <summary>
    /// SDL datatype source file management class
    /// </summary>
    public class SDLFile : FileBase
    {
        /// <summary>
        /// Type of mapping population
        /// </summary>
        public int mappingPopulationType;
        /// <summary>
        /// Mapping function
        /// </summary>
        public int mappingFunction;
        /// <summary>
        /// Marker interval type
        /// </summary>
        public int markerSpaceType;
        /// <summary>
        /// Marker Interval
        /// </summary>
        public int markerSpaceUnit;
        /// <summary>
        /// Number of chromosomes
        /// </summary>
        public int numberOfChromosomes;
        /// <summary>
        /// total number of individuals
        /// </summary>
        public int populationSize;
        /// <summary>
        /// Chr List
        /// </summary>
        public List<Chr> chromosomes;
        /// <summary>
        /// Marker List
        /// </summary>
        public List<Marker> markers;
        /// <summary>
        /// Constructor
        /// </summary>
        public SDLFile()
        {
            // Starts from zero counts and empty lists, because GetData only ever adds to them.
            Init();
        }
        public void Init()
        {
            // Also callable on its own to reset the instance, since GetData appends chromosomes
            // and markers to whatever is already in the lists.
            mappingPopulationType = 0;
            mappingFunction = 0;
            markerSpaceType = 0;
            markerSpaceUnit = 0;
            numberOfChromosomes = 0;
            populationSize = 0;
            chromosomes = new List<Chr>();
            markers = new List<Marker>();
        }
        /// <summary>
        /// Loading data
        /// </summary>
        public override void LoadData(string path)
        {
            // The order matters: the path is resolved, then checked and the log read, and the text
            // is parsed only if the check passes.
            GetPath(path);
            errorNum = 0;
            int pathLength = GetL(filePath);
            // The check receives the path and its length and reports problems by raising errorNum
            // through the ref argument.
            CHECKERRORSDL(pathLength, filePath, ref errorNum);
            ReadLOGFile();
            // A count of 100 or more stops the load, leaving the fields as they were before
            // parsing.
            if (errorNum >= 100)
                return;
            CloseFortran();

            GetData(filePath);
        }
        /// <summary>
        /// Get data from file(txt)
        /// </summary>
        /// <param name="path"></param>
        public override void GetData(string path)
        {
            filePath = path;
            string[] content = File.ReadAllLines(path);
            // n counts only meaningful lines, starting at 1. numChr and numMarker are 1-based
            // counters for the next chromosome and marker row. LengthNum is the running total of
            // markers declared by the chromosome rows.
            int n = 1, numChr = 1, numMarker = 1, LengthNum = 0;
            for (int i = 0; i < content.Length; ++i)
            {
                string contentLine = content[i].Trim();
                string[] temp = contentLine.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // The check runs on the trimmed line, so a "!" comment may be indented and
                // whitespace-only lines are skipped; neither advances n.
                if (contentLine.IndexOf("!") != 0 && contentLine != string.Empty)
                {
                    // The first six meaningful lines each give one header value, taken from their
                    // first token in this fixed order.
                    if (n == 1)
                    {
                        mappingPopulationType = Convert.ToInt32(temp[0]);
                    }
                    else if (n == 2)
                    {
                        mappingFunction = Convert.ToInt32(temp[0]);
                    }
                    else if (n == 3)
                    {
                        markerSpaceType = Convert.ToInt32(temp[0]);
                    }
                    else if (n == 4)
                    {
                        markerSpaceUnit = Convert.ToInt32(temp[0]);
                    }
                    else if (n == 5)
                    {
                        numberOfChromosomes = Convert.ToInt32(temp[0]);
                    }
                    else if (n == 6)
                    {
                        populationSize = Convert.ToInt32(temp[0]);
                    }
                    else if (n > 6)
                    {
                        // The next numberOfChromosomes lines are chromosome rows holding a name
                        // and a marker count; each count adds to LengthNum.
                        if (numChr <= numberOfChromosomes)
                        {
                            Chr chr = new Chr();
                            chr.chrName = temp[0];
                            chr.markerNum = Convert.ToInt32(temp[1]);
                            chromosomes.Add(chr);
                            LengthNum += chr.markerNum;
                            ++numChr;
                        }                        
                        // Marker rows start right after the chromosome rows and run for LengthNum
                        // lines. For example, 2 chromosomes with 3 and 4 markers put chromosome
                        // rows at n = 7 and 8 and marker rows at n = 9 to 15.
                        if (n > 6 + numberOfChromosomes)
                        {
                            if (numMarker <= LengthNum)
                            {
                                Marker marker = new Marker();
                                marker.markerName = temp[0];
                                marker.chrID = Convert.ToInt32(temp[1]);
                                marker.positionOrInterval = Convert.ToDouble(temp[2]);
                                markers.Add(marker);
                                ++numMarker;
                            }
                            // The first line past the marker rows (n = 16 in that example) ends
                            // the loop, so genotype lines are never parsed here. With zero
                            // chromosomes, the very first line after the header stops it.
                            if (n > 6 + numberOfChromosomes + LengthNum)
                            {
                                i = content.Length;
                            }
                        }
                    }
                    ++n;
                }
            }
        }
        /// <summary>
        /// Save data in txt or xlsx(xls) format
        /// </summary>
        public override void SaveData()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.RestoreDirectory = true;
            sfd.AddExtension = false;
            sfd.Title = appName;
            sfd.FileName = Path.GetFileName(this.filePath);
            string initialFolder = Application.StartupPath + @"\" + Settings.Default.App_folderExamples;
            if (!Directory.Exists(initialFolder))
                initialFolder = Application.StartupPath;
            sfd.InitialDirectory = initialFolder;
            sfd.Filter = fileFilter;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;
                // The extension is everything after the last dot, in lower case. A name with no
                // dot keeps the whole path, matches neither branch below, and nothing is saved.
                string type = path.Remove(0, path.LastIndexOf(".") + 1).ToLower();
                if (type == fileType)
                {
                    FileInfo fi = new FileInfo(filePath);
                    FileInfo tsf = new FileInfo(path);
                    // When the chosen file is the source itself, compared by full path and
                    // ignoring case, the copy is skipped.
                    if (!string.Equals(fi.FullName, tsf.FullName, StringComparison.OrdinalIgnoreCase))
                        File.Copy(filePath, path, true);
                }
                else
                {
                    Excel.IWorkbook workbook;
                    // Only xlsx and xls produce a workbook; any other extension returns without
                    // writing.
                    if (type == "xlsx")
                        workbook = new XSSFWorkbook();
                    else if (type == "xls")
                        workbook = new HSSFWorkbook();
                    else
                        return;

                    WriteExcel(ref workbook);
                    FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
                    workbook.Write(stream);

                    stream.Close();
                    workbook.Close();
                    GC.Collect();
                }
            }
        }
        public override void ClearData(bool isAll)
        {
            // The log path is rebuilt from folderFile and logName before the check, so only the
            // log file is removed.
            inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            if (File.Exists(inputFileLOGPathAbs))
            {
                File.Delete(inputFileLOGPathAbs);
            }
        }
        /// <summary>
        /// import excel data to general information sheet
        /// </summary>
        /// <param name="sheet"></param>
        public void WriteGeneralInfo(ref ISheet sheet)
        {
            // The six rows follow the same order as the six header lines GetData reads. The value
            // goes in column 0 as text and its label in column 1.
            IRow row1 = sheet.CreateRow(0);
            row1.CreateCell(0).SetCellValue(mappingPopulationType.ToString());
            row1.CreateCell(1).SetCellValue(SDL.Input_mappingPopulationType);

            IRow row2 = sheet.CreateRow(1);
            row2.CreateCell(0).SetCellValue(mappingFunction.ToString());
            row2.CreateCell(1).SetCellValue(SDL.Input_mappingFunction);

            IRow row3 = sheet.CreateRow(2);
            row3.CreateCell(0).SetCellValue(markerSpaceType.ToString());
            row3.CreateCell(1).SetCellValue(SDL.Input_markerSpaceType);

            IRow row4 = sheet.CreateRow(3);
            row4.CreateCell(0).SetCellValue(markerSpaceUnit.ToString());
            row4.CreateCell(1).SetCellValue(SDL.Input_markerSpaceUnit);

            IRow row5 = sheet.CreateRow(4);
            row5.CreateCell(0).SetCellValue(numberOfChromosomes.ToString());
            row5.CreateCell(1).SetCellValue(SDL.Input_numOfChromsomes);

            IRow row6 = sheet.CreateRow(5);
            row6.CreateCell(0).SetCellValue(populationSize.ToString());
            row6.CreateCell(1).SetCellValue(SDL.Input_population_size);
        }
        /// <summary>
        /// Export data to Excel
        /// </summary>
        public override void WriteExcel(ref IWorkbook workbook)
        {
            //创建生成信息工作表，包含标题信息和表格数据  
            ISheet sheet1 = workbook.CreateSheet(Settings.Default.Data_nameGeneralInfo);

            //向工作表中指定的行列写入数据  
            WriteGeneralInfo(ref sheet1);
            //创建染色体结构工作表  
            ISheet sheet2 = workbook.CreateSheet(Settings.Default.Data_nameChromosome);
            // The sheets come straight from the lists GetData filled, so GetData must have run
            // first.
            WriteChromosome(ref sheet2, chromosomes);
            //创建连锁图结构工作表  
            ISheet sheet3 = workbook.CreateSheet(Settings.Default.Data_nameLinkageMap);
            WriteLinkageMap(ref sheet3, markers);
            //创建基因型数据工作表  
            ISheet sheet4 = workbook.CreateSheet(Settings.Default.Data_nameGenotype);
            List<string> data = new List<string>();
            // Genotype rows are read again from filePath rather than kept in memory.
            GetDataOneLine(ref data);
            WriteGenotype(workbook, ref sheet4, data, populationSize);
        }
        /// <summary>
        /// Export data to txt format
        /// </summary>
        public override void TransformExcelToTxt()
        {
            // The workbook comes from sourcePath, but the text goes to filePath.
            IWorkbook workbook = GetWorkbook(sourcePath);
            if (workbook==null)
            {
                SetErrorCode(ErrType.ReadingFile);
                return;
            }
            ISheet sheetInfo = workbook.GetSheet(Settings.Default.Data_nameGeneralInfo);
            ISheet sheetChr = workbook.GetSheet(Settings.Default.Data_nameChromosome);
            ISheet sheetLinkageMap = workbook.GetSheet(Settings.Default.Data_nameLinkageMap);
            ISheet sheetData = workbook.GetSheet(Settings.Default.Data_nameGenotype);
            // All four sheets must be found under their configured names; otherwise an error code
            // is set and no text file is written.
            if (sheetInfo == null || sheetChr == null || sheetLinkageMap == null || sheetData == null)
            {
                SetErrorCode(ErrType.ReadingSheet);
                return;
            }

            //write data
            StreamWriter sw = new StreamWriter(filePath, false, System.Text.Encoding.Default);
            // The sections are written in the order GetData reads them: general values, chromosome
            // rows, marker rows, then genotypes.
            sw.WriteLine(SDL.Input_head);
            WriteGeneralInfoSheet(ref sw, sheetInfo);
            sw.WriteLine();
            sw.WriteLine(SDL.Input_headLinkageMap);
            sw.WriteLine(SDL.Input_headNumMarkers);
            WriteSheet(ref sw, sheetChr);
            sw.WriteLine(SDL.Input_headChromosome);
            WriteSheet(ref sw, sheetLinkageMap);
            sw.WriteLine();
            sw.WriteLine(SDL.Input_headMarkerType);
            WriteSheet(ref sw, sheetData);
            sw.Close();
            sw.Dispose();
        }
        /// <summary>
        /// Get data of linkage map and convert to ChrData
        /// </summary>
        public override List<ChrData> GetChromosomes()
        {
            List<ChrData> chrList = new List<ChrData>();
            // Chromosome IDs are 1-based and match positions in the chromosome list, so chromosome
            // i uses chromosomes[i - 1].
            for (int i = 1; i <= this.chromosomes.Count; ++i)
            {
                ChrData chrData = new ChrData();
                for (int j = 0; j < this.markers.Count; ++j)
                {
                    // Each chromosome scans every marker. With marker chrIDs of 1, 1 and 2,
                    // chromosome 1 gets MarkerId 1 and 2 and chromosome 2 gets MarkerId 3. A
                    // marker whose chrID lies outside 1..Count is not placed on any chromosome.
                    if (this.markers[j].chrID == i)
                    {
                        // Name and spacing are set only when a marker matches, so a chromosome
                        // with no markers is still added but keeps the ChrData defaults.
                        chrData.SpaceType = this.markerSpaceType;
                        chrData.SpaceUnit = this.markerSpaceUnit;
                        chrData.ChrName = chromosomes[i - 1].chrName;
                        chrData.MarkerId.Add(j + 1);
                        chrData.MarkerNames.Add(this.markers[j].markerName);
                        chrData.Dis.Add(this.markers[j].positionOrInterval);
                    }
                }
                chrList.Add(chrData);
            }
            return chrList;
        }
        /// <summary>
        /// Get parameter class
        /// </summary>
        public override ParBase GetParClass()
        {
            // Each call creates a new SDLPar and rereads the parameter file through Read, after
            // the paths are copied, so callers always see the saved values.
            SDLPar par = new SDLPar();
            par.projectPath = this.projectPath;
            par.inputFileType = this.fileType;
            par.fileName = this.fileName;
            par.inputFilePARName = this.parName;
            par.inputPathAbs = inputPathAbs;
            par.inputfilePathAbs = inputFilePathAbs;
            par.inputFilePARPathAbs = inputFilePARPathAbs;
            par.inputFileResultsPathAbs = inputFileResultsPathAbs;
            par.Read();
            return par;
        }
        /// <summary>
        /// register when initialize Figures
        /// </summary>
        public override Figures GetFiguresClass()
        {
            Figures figures = new Figures();
            // The linkage map figure is always offered. The other figures need the results folder,
            // the method's indicator in the parameters, and an existing result file.
            figures.figuresLinkageMap = true;
            if (Directory.Exists(inputFileResultsPathAbs))
            {
                SDLPar par = (SDLPar)GetParClass();
                if (par.SMAIndicator)
                    figures.figuresSMA = File.Exists(GetResultPath("rsm"));
                if (par.IMADDIndicator)
                    figures.figuresIMADD = File.Exists(GetResultPath("rim"));
            }
            return figures;
        }
        /// <summary>
        /// register when figure refreshMethodData
        /// </summary>
        public override FiguresBase GetFiguresDataClass(string method)
        {
            FiguresBase Data;
            // Method names choose the figure kind; any name not listed falls back to a 2D figure.
            if (method == "ICIMADD" || method == "IMADD" ||
                method == "SMA" || method == "SGM")
                Data = new Figures2D();
            else if (method == "ICIMEPI" || method == "IMEPI")
                Data = new Figures3D();
            else if (method == "ICIMEPIQ" || method == "IMEPIQ")
                Data = new FiguresRing();
            else
                Data = new Figures2D();

            Data.projectPath = projectPath;
            Data.inputFileType = this.fileType;
            Data.fileName = fileName;
            Data.inputFilePARName = this.parName;
            Data.inputPathAbs = inputPathAbs;
            Data.inputfilePathAbs = inputFilePathAbs;
            Data.inputFilePARPathAbs = inputFilePARPathAbs;
            Data.inputFileResultsPathAbs = inputFileResultsPathAbs;
            Data.methodName = method;
            // These figures come from mapping rather than simulation and show a single trait.
            Data.mappingOrSimulation = 1;
            Data.isDominance = IsDom(this.mappingPopulationType);
            Data.linkage = GetChromosomes();
            Data.traitNum = 1;
            // The threshold, permutation flag and step are looked up per method in SDLPar; a
            // method it does not handle gets the values ParBase's overrides return for unknown
            // names.
            ParBase par = GetParClass();
            Data.isThreshold = par.IsThreshold(method);
            Data.threshold = par.GetThreshold(method);
            Data.step = par.GetStep(method);

            // Read is called last, after every path and setting above is assigned.
            Data.Read();
            return Data;
        }
        /// <summary>
        /// get genotype data in one line
        /// </summary>
        /// <param name="genotype"></param>
        public void GetDataOneLine(ref List<string> genotype)
        {
            // Genotype lines start at the first meaningful line after the header, chromosome and
            // marker rows: for 2 chromosomes and 7 markers, mark = 6 + 2 + 7 + 1 = 16, the same
            // line where GetData stops. The counts come from the lists, so GetData must have
            // filled them first.
            int mark = 6 + chromosomes.Count + markers.Count + 1;
            string[] content = File.ReadAllLines(filePath);
            List<string> result = new List<string>();
            int n = 1;
            for (int i = 0; i < content.Length; ++i)
            {
                string contentLine = content[i].Trim();
                if (contentLine.IndexOf("!") != 0 && contentLine != string.Empty)
                {
                    if (n >= mark)
                    {
                        string cLine = contentLine;
                        if (contentLine.Length > 32)
                            cLine.Remove(32);
                        string[] temp = cLine.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        // A line whose first token isDouble rejects starts a new genotype entry. A
                        // line that begins with a number is added, after a space, to the previous
                        // entry, which joins rows split over several lines. Numeric lines that
                        // come before any entry are dropped.
                        if (!isDouble(temp[0]))
                        {
                            result.Add(contentLine);
                        }
                        else if (result.Count > 0)
                        {
                            int nId = result.Count - 1;
                            result[nId] = result[nId] + " " + contentLine;
                        }
                    }
                    ++n;
                }
            }
            genotype = result;
        }
    }
}
