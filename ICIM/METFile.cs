/*
 * Loads, exports and converts a MET input file, a text file with seven integer header values, a
 * chromosome table, a marker table and then genotype and phenotype blocks. LoadData runs an
 * external check and reads its log, then GetData parses the header and tables into the public
 * fields. Those fields drive the rest: WriteExcel builds five sheets and re-reads the file for the
 * genotype and phenotype rows, GetChromosomes groups markers per chromosome, and the par and
 * figure builders pass on the file's paths and counts. TransformExcelToTxt goes the other way,
 * writing the same five sheets back out as text under section headers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms ;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using ICIM.Properties;
using ICIM.Src.Module.MET;

namespace ICIM
{
    public class METFile : FileBase
    {
        /// <summary>
        /// The seven header integers, kept in the order they appear in the file; GetData fills them
        /// and WriteGeneralInfo writes them back in the same order.
        /// </summary>
        public int mappingPopulationType;
        public int mappingFunction;
        public int markerSpaceType;
        public int markerSpaceUnit;
        public int numberOfChromosomes;
        public int populationSize;
        public int numberOfEnvironments;
        /// <summary>
        /// Filled by GetData in file order and never cleared there; only Init replaces them with
        /// empty lists, so a second GetData call without Init appends to what is already loaded.
        /// </summary>
        public List<Chr> chromosomes;
        public List<Marker> markers;

        public METFile()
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
            populationSize = 0;
            numberOfEnvironments = 0;
            chromosomes = new List<Chr>();
            markers = new List<Marker>();
        }

        /// <summary>
        /// Parsing happens only when the check leaves errorNum below 100; at 100 or more the method
        /// returns and the fields keep whatever they held before.
        /// </summary>
        public override void LoadData(string path)
        {
            GetPath(path);
            errorNum = 0;
            //读取文件检查是否出错
            int pathLength = GetL(filePath);
            CHECKERRORMET(pathLength, filePath, ref errorNum);
            //LOG 文件检查
            ReadLOGFile();
            if (errorNum >= 100)  return;

            CloseFortran();
            GetData(filePath);
        }

        public override void GetData(string path)
        {
            filePath = path;
            string[] dataText = File.ReadAllLines(path);

            //获取该文件的标准输入信息
            int count = 1, countC = 1, countM = 1, markerNum = 0;
            for (int i = 0; i < dataText.Length; i++)
            {
                //删除前后多余空格
                string line = dataText[i].Trim();
                char[] arr = new char[] { ' ', '\t', '\r', '\n' };
                string[] sArray = line.Split(arr, StringSplitOptions.RemoveEmptyEntries);
                
                // The split above runs on every line, but comment and empty lines are dropped here
                // before count moves.
                if (line.IndexOf("!") == 0 || line == string.Empty) continue;

                // Only the first token of each header line is read; anything after it on the line
                // is ignored.
                if (count == 1)
                {
                    mappingPopulationType = Convert.ToInt32(sArray[0]);
                }
                if (count == 2)
                {
                    mappingFunction = Convert.ToInt32(sArray[0]);
                }
                if (count == 3)
                {
                    markerSpaceType = Convert.ToInt32(sArray[0]);
                }
                if (count == 4)
                {
                    markerSpaceUnit = Convert.ToInt32(sArray[0]);
                }
                if (count == 5)
                {
                    numberOfChromosomes = Convert.ToInt32(sArray[0]);
                }
                if (count == 6)
                {
                    populationSize = Convert.ToInt32(sArray[0]);
                }
                if (count == 7)
                {
                    numberOfEnvironments = Convert.ToInt32(sArray[0]);
                }
                //得到染色体信息
                if (count > 7)
                {
                    // Chromosome rows take the first numberOfChromosomes counted lines after the
                    // header; each adds its marker count to markerNum, which sets the length of
                    // the marker block.
                    if (countC <= numberOfChromosomes)
                    {
                        Chr chromosome = new Chr();
                        chromosome.chrName = sArray[0];
                        chromosome.markerNum = Convert.ToInt32(sArray[1]);
                        chromosomes.Add(chromosome);
                        markerNum += chromosome.markerNum;
                        countC++;
                    }
                    // Marker rows begin on the first counted line after the chromosome block;
                    // their third column is stored as a double.
                    if (count > (7 + numberOfChromosomes))
                    {
                        if (countM <= markerNum)
                        {
                            Marker marker = new Marker();
                            marker.markerName = sArray[0];
                            marker.chrID = Convert.ToInt32(sArray[1]);
                            marker.positionOrInterval = Convert.ToDouble(sArray[2]);
                            markers.Add(marker);
                            countM++;
                        }
                        // The first counted line after the marker block stops parsing, so the
                        // genotype and phenotype rows are left for GetDataOneLine.
                        if (count > (7 + numberOfChromosomes + markerNum))
                        {
                            //已读取完毕标准输入信息，退出循环
                            i = dataText.Length;
                            break;
                        }
                    }
                }
                count++;
            }
        }

        public override void SaveData()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.RestoreDirectory = true;
            dialog.AddExtension = false;
            dialog.Title = appName;
            dialog.FileName = Path.GetFileName(filePath);
            // Offers the examples folder under the startup path if it exists, otherwise the
            // startup path itself.
            string examplesFolder = Application.StartupPath + @"\" + Settings.Default.App_folderExamples;
            if (!Directory.Exists(examplesFolder)) examplesFolder = Application.StartupPath;
            dialog.InitialDirectory = examplesFolder;
            dialog.Filter = fileFilter;
            if (dialog.ShowDialog() != DialogResult.OK) return;
            string savePath = dialog.FileName;

            // Takes the text after the last dot in lower case; a name with no dot gives
            // LastIndexOf -1, so nothing is removed and the whole name is compared.
            string saveFileType = savePath.Remove(0, savePath.LastIndexOf('.') + 1).ToLower();

            // Saving in the loaded file's own type is a plain copy, skipped when both paths
            // resolve to the same file, compared without regard to case.
            if (saveFileType == fileType)
            {
                FileInfo fileOriginal = new FileInfo(filePath);
                FileInfo fileTarget = new FileInfo(savePath);
                if (!string.Equals(fileOriginal.FullName, fileTarget.FullName, StringComparison.OrdinalIgnoreCase)) File.Copy(filePath, savePath, true);
            }
            else
            {
                // Only xlsx and xls are written as workbooks; any other extension returns without
                // writing anything.
                IWorkbook workbook;
                if (saveFileType == "xlsx") workbook = new XSSFWorkbook();
                else if (saveFileType == "xls") workbook = new HSSFWorkbook();
                else return;

                WriteExcel(ref workbook);

                // FileMode.Create overwrites an existing file at the chosen path.
                FileStream fs = new FileStream(savePath, FileMode.Create, FileAccess.Write);
                workbook.Write(fs);
                fs.Close();
                workbook.Close();
                GC.Collect();
            }
        }

        public override void ClearData(bool isAll)
        {
            // isAll is not read; only the log file in folderFile is removed, if present.
            inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            //如果存在，删除LOG文件
            if (File.Exists(inputFileLOGPathAbs)) File.Delete(inputFileLOGPathAbs);
        }

        /// <summary>
        /// Sheets are created in a fixed order; the genotype and phenotype sheets are filled from a
        /// fresh read of filePath, so they reflect the file on disk rather than any parsed field.
        /// </summary>
        public override void WriteExcel(ref IWorkbook workbook)
        {
            ISheet sheet0 = workbook.CreateSheet(Settings.Default.Data_nameGeneralInfo);
            WriteGeneralInfo(ref sheet0);

            ISheet sheet1 = workbook.CreateSheet(Settings.Default.Data_nameChromosome);
            WriteChromosome(ref sheet1, chromosomes);

            ISheet sheet2 = workbook.CreateSheet(Settings.Default.Data_nameLinkageMap);
            WriteLinkageMap(ref sheet2, markers);

            ISheet sheet3 = workbook.CreateSheet(Settings.Default.Data_nameGenotype);
            ISheet sheet4 = workbook.CreateSheet(Settings.Default.Data_namePhenotype);
            List<string> genotype = new List<string>();
            List<string> phenotype = new List<string>();
            GetDataOneLine(ref genotype, ref phenotype);
            WriteGenotype(workbook, ref sheet3, genotype, populationSize);
            WritePhenotype(workbook, ref sheet4, phenotype, populationSize);
        }

        public override void TransformExcelToTxt()
        {
            // Reads from sourcePath and writes to filePath; any of the five sheets missing sets an
            // error code before the output file is opened.
            IWorkbook workbook = GetWorkbook(sourcePath);
            if (workbook == null)
            {
                SetErrorCode(ErrType.ReadingFile);
                return;
            }
            ISheet sheet0 = workbook.GetSheet(Settings.Default.Data_nameGeneralInfo);
            ISheet sheet1 = workbook.GetSheet(Settings.Default.Data_nameChromosome);
            ISheet sheet2 = workbook.GetSheet(Settings.Default.Data_nameLinkageMap);
            ISheet sheet3 = workbook.GetSheet(Settings.Default.Data_nameGenotype);
            ISheet sheet4 = workbook.GetSheet(Settings.Default.Data_namePhenotype);
            if (sheet0 == null || sheet1 == null || sheet2 == null || sheet3 == null || sheet4 == null)
            {
                SetErrorCode(ErrType.ReadingSheet);
                return;
            }

            // Overwrites filePath with the system default encoding; the header lines and blank
            // lines between sections give the text layout that GetData and GetDataOneLine count
            // through.
            StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);
            sw.WriteLine(MET.Input_head);
            WriteGeneralInfoSheet(ref sw, sheet0);
            sw.WriteLine();
            sw.WriteLine(MET.Input_headLinkageMap);
            sw.WriteLine(MET.Input_headNumMarker);
            WriteSheet(ref sw, sheet1);
            sw.WriteLine(MET.Input_headMarkerName);
            WriteSheet(ref sw, sheet2);
            sw.WriteLine();
            sw.WriteLine(MET.Input_headMarkerType);
            WriteSheet(ref sw, sheet3);
            sw.WriteLine();
            sw.WriteLine(MET.Input_headPhenotypic);
            WriteSheet(ref sw, sheet4);
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Chromosome i, counted from 1, gathers every marker whose chrID equals i, in file order,
        /// and MarkerId keeps each marker's 1-based position in the whole list. For marker chrIDs
        /// 1, 1, 2, chromosome 1 gets ids 1 and 2 and chromosome 2 gets id 3. Name, space type and
        /// unit are set only inside the match, so a chromosome with no markers stays at ChrData's
        /// defaults.
        /// </summary>
        public override List<ChrData> GetChromosomes()
        {
            List<ChrData> chrDatas = new List<ChrData>();

            for (int i = 1; i <= chromosomes.Count; i++)
            {
                ChrData chrData = new ChrData();
                for (int j = 0; j < markers.Count; j++)
                {
                    if (markers[j].chrID != i) continue;
                    chrData.SpaceType = markerSpaceType;
                    chrData.SpaceUnit = markerSpaceUnit;
                    chrData.ChrName = chromosomes[i - 1].chrName;
                    chrData.MarkerId.Add(j + 1);
                    chrData.MarkerNames.Add(markers[j].markerName);
                    chrData.Dis.Add(markers[j].positionOrInterval);
                }
                chrDatas.Add(chrData);
            }

            return chrDatas;
        }

        public override ParBase GetParClass()
        {
            // Sized from the loaded marker count and population size, so GetData must have run
            // first; Read is called only after all paths are copied in.
            METPar par = new METPar(markers.Count, populationSize);
            par.projectPath = this.projectPath;
            par.inputFileType = this.fileType;
            par.fileName = this.fileName;
            par.inputFilePARName = this.parName;
            par.inputPathAbs = this.inputPathAbs;
            par.inputfilePathAbs = this.inputFilePathAbs;
            par.inputFilePARPathAbs = this.inputFilePARPathAbs;
            par.inputFileResultsPathAbs = this.inputFileResultsPathAbs;
            par.Read();
            return par;
        }

        /// <summary>
        /// The linkage map is always offered; each result figure is offered only when the results
        /// folder exists, its indicator is set in the par file, and the result file with that
        /// extension exists.
        /// </summary>
        public override Figures GetFiguresClass()
        {
            Figures figures = new Figures();
            figures.figuresLinkageMap = true;
            if (Directory.Exists(this.inputFileResultsPathAbs))
            {
                METPar par = (METPar)GetParClass();
                if (par.ICIMADDIndicator) figures.figuresICIMADD = File.Exists(GetResultPath("ric"));
                if (par.ICIMEPIIndicator) figures.figuresICIMEPI = File.Exists(GetResultPath("rice"));
                if (par.IMADDIndicator) figures.figuresIMADD = File.Exists(GetResultPath("rim"));
                if (par.IMEPIIndicator) figures.figuresIMEPI = File.Exists(GetResultPath("rime"));
            }
            return figures;
        }

        public override FiguresBase GetFiguresDataClass(string method)
        {
            FiguresBase figures;
            // Method names not listed here fall back to the 2D figure type.
            if (method == "ICIMADD" || method == "IMADD" || method == "SMA" || method == "SGM") figures = new Figures2D();
            else if (method == "ICIMEPI" || method == "IMEPI") figures = new Figures3D();
            else if (method == "ICIMEPIQ" || method == "IMEPIQ") figures = new FiguresRing();
            else figures = new Figures2D();
            figures.projectPath = this.projectPath;
            figures.inputFileType = this.fileType;
            figures.fileName = this.fileName;
            figures.inputFilePARName = this.parName;
            figures.inputPathAbs = this.inputPathAbs;
            figures.inputfilePathAbs = this.inputFilePathAbs;
            figures.inputFilePARPathAbs = this.inputFilePARPathAbs;
            figures.inputFileResultsPathAbs = this.inputFileResultsPathAbs;

            figures.methodName = method;

            // The trait count is fixed at one, and the threshold settings come from a freshly read
            // par object; Read runs last, after every field is set.
            figures.mappingOrSimulation = 1;
            figures.isDominance = IsDom(this.mappingPopulationType);
            figures.linkage = GetChromosomes();
            figures.traitNum = 1;

            ParBase par = GetParClass();
            figures.isThreshold = par.IsThreshold(method);
            figures.threshold = par.GetThreshold(method);
            figures.step = par.GetStep(method);
            figures.Read();

            return figures;
        }

        /// <summary>
        /// Row r holds the value as text in column 0 and its label in column 1, with rows 0 to 6
        /// matching the header order read by GetData.
        /// </summary>
        public void WriteGeneralInfo(ref ISheet sheet)
        {
            IRow row0 = sheet.CreateRow(0);
            row0.CreateCell(0).SetCellValue(mappingPopulationType.ToString());
            row0.CreateCell(1).SetCellValue(MET.Input_mappingPopulationType);
            IRow row1 = sheet.CreateRow(1);
            row1.CreateCell(0).SetCellValue(mappingFunction.ToString());
            row1.CreateCell(1).SetCellValue(MET.Input_mappingFunction);
            IRow row2 = sheet.CreateRow(2);
            row2.CreateCell(0).SetCellValue(markerSpaceType.ToString());
            row2.CreateCell(1).SetCellValue(MET.Input_markerSpaceType);
            IRow row3 = sheet.CreateRow(3);
            row3.CreateCell(0).SetCellValue(markerSpaceUnit.ToString());
            row3.CreateCell(1).SetCellValue(MET.Input_markerSpaceUnit);
            IRow row4 = sheet.CreateRow(4);
            row4.CreateCell(0).SetCellValue(numberOfChromosomes.ToString());
            row4.CreateCell(1).SetCellValue(MET.Input_numOfChromsomes);
            IRow row5 = sheet.CreateRow(5);
            row5.CreateCell(0).SetCellValue(populationSize.ToString());
            row5.CreateCell(1).SetCellValue(MET.Input_populationSize);
            IRow row6 = sheet.CreateRow(6);
            row6.CreateCell(0).SetCellValue(numberOfEnvironments.ToString());
            row6.CreateCell(1).SetCellValue(MET.Input_numOfenvironments);
        }

        /// <summary>
        /// headLen marks the first counted line after the header, chromosome and marker blocks, the
        /// same line that ends GetData. From there, a line whose first token is not a number under
        /// isDouble starts a new entry. A numeric-first line is appended to the last entry with a
        /// space, so rows wrapped over several lines join back together. Numeric lines before any
        /// entry are dropped.
        /// </summary>
        public void GetDataOneLine(ref List<string> genotype, ref List<string> phenotype)
        {
            int headLen = 7 + chromosomes.Count + markers.Count + 1;
            int markerNum = markers.Count;

            string[] dataText = File.ReadAllLines(filePath);
            List<string> markerPhenotype = new List<string>();
            int headCount = 1;
            for (int i = 0; i < dataText.Length; i++)
            {
                string line = dataText[i].Trim();
                if (line.IndexOf("!") == 0 || line == string.Empty) continue;

                if (headCount >= headLen)
                {
                    string str = line;
                    if (line.Length > 32) str.Remove(32);
                    string[] arr = str.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    
                    if (!isDouble(arr[0])) 
                    {
                        markerPhenotype.Add(line);
                    }
                    else
                    {
                        if (markerPhenotype.Count > 0)
                        {
                            int last = markerPhenotype.Count - 1;
                            markerPhenotype[last] = markerPhenotype[last] + " " + line;
                        }
                    }
                }
                headCount++;
            }
            // The ref lists are replaced only when the entry count equals markers plus
            // environments; with 7 markers and 2 environments, 9 entries split as 7 genotype rows
            // then 2 phenotype rows. Any other count leaves the caller's lists unchanged.
            if (markerPhenotype.Count == (markerNum + numberOfEnvironments))
            {
                genotype = markerPhenotype.GetRange(0, markerNum);
                phenotype = markerPhenotype.GetRange(markerNum, numberOfEnvironments);
            }
        }
    }
}
