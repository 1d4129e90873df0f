using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NPOI.SS.UserModel;
using ICIM.Properties;

namespace ICIM
{
    /// <summary>
    /// Error codes set by SetErrorCode while an Excel workbook is turned into an input file. The
    /// scale is the one of the native checks: 0 ok, 1 to 99 a warning (the file still loads), 100
    /// or more rejects the file.
    /// </summary>
    public static class ErrType
    {
        public const int ReadingFile = 101;
        public const int ReadingSheet = 102;
        public const int ReadingData = 103;
    }

    /// <summary>
    /// Base of the input file of every module. Initialization and OpenFile bring a file into the
    /// project as TYPE\stem\stem.type; LoadData of the module checks it with the native library,
    /// whose delegates this class inherits and binds in GetPath. Every path it holds is absolute,
    /// because DoFortran changes the working folder, except inputFilePath, which is relative to
    /// the project and keeps the backslash form the main window builds.
    /// </summary>
    public abstract class FileBase : DllFortran
    {
        public string filePath;
        public string folderFile;
        public string fileName;
        public string fileType;
        public string fileFilter;
        public string appName;
        public int fileInOutType;
        public string projectPath;
        public string sourcePath;
        public string inputFilePath;
        public string inputFilePathAbs;
        public string inputPathAbs;
        public string parName;
        public string logName;
        public string inputFilePARPathAbs;
        public string inputFileLOGPathAbs;
        public string inputFileResultsPathAbs;
        public int errorNum;
        public string message;
        public char[] separator = { ' ', '\t', '\r', '\n' };
        // Width of a name in the native name arrays; the native side pads names with spaces.
        public int dataMarkerNameLen = 20;
        public int dataChromosomeNameLen = 20;

        public FileBase() : base()
        {
            filePath = string.Empty;
            folderFile = string.Empty;
            fileName = string.Empty;
            fileType = string.Empty;
            fileFilter = string.Empty;
            appName = Settings.Default.APP_name;
            fileInOutType = 0;
            projectPath = string.Empty;
            sourcePath = string.Empty;
            inputFilePath = string.Empty;
            inputFilePathAbs = string.Empty;
            inputPathAbs = string.Empty;
            parName = string.Empty;
            logName = string.Empty;
            inputFilePARPathAbs = string.Empty;
            inputFileLOGPathAbs = string.Empty;
            inputFileResultsPathAbs = string.Empty;
            errorNum = 0;
            message = string.Empty;
        }

        /// <summary>
        /// inOutType 1 is an input file of the project, 2 another file of this type (a result).
        /// </summary>
        public void Initialization(int inOutType, string projectPath, string fileType)
        {
            this.fileInOutType = inOutType;
            this.projectPath = projectPath.Replace('\\', Path.DirectorySeparatorChar);
            this.fileType = fileType.ToLower();
            string type = this.fileType;
            fileFilter = appName + " File(*." + type + ")|*." + type + "|" + type.ToUpper() + "_File Excel_97-2003(*.xls)|*.xls|" + type.ToUpper() + "_File Excel_2007-2016(*.xlsx)|*.xlsx";
            errorNum = 0;
            message = string.Empty;
        }

        /// <summary>
        /// Brings source into the project as TYPE/stem/stem.type: a workbook is converted to text,
        /// any other file is copied. The copy is then loaded unless the conversion failed.
        /// </summary>
        public void OpenFile(string source)
        {
            sourcePath = source;
            string sourceOS = source.Replace('\\', Path.DirectorySeparatorChar);
            string stem = Path.GetFileNameWithoutExtension(sourceOS);
            string target = Path.Combine(projectPath, fileType.ToUpper(), stem, stem + "." + fileType);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            GetPath(target);
            string ext = Path.GetExtension(sourceOS).ToLower();
            if (ext == ".xls" || ext == ".xlsx")
            {
                TransformExcelToTxt();
            }
            else if (Path.GetFullPath(sourceOS) != Path.GetFullPath(target))
            {
                File.Copy(sourceOS, target, true);
            }
            if (errorNum < 100)
            {
                LoadData(filePath);
            }
        }

        /// <summary>
        /// Sets every path from the input's absolute path and binds the native library.
        /// </summary>
        public void GetPath(string path)
        {
            filePath = path.Replace('\\', Path.DirectorySeparatorChar);
            folderFile = Path.GetDirectoryName(filePath);
            fileName = Path.GetFileName(filePath);
            string projectFolder = projectPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            inputFilePath = filePath.StartsWith(projectFolder) ? filePath.Substring(projectFolder.Length) : filePath;
            inputFilePath = inputFilePath.Replace(Path.DirectorySeparatorChar, '\\');
            inputFilePathAbs = filePath;
            inputPathAbs = folderFile;
            string stem = fileName.Remove(fileName.IndexOf('.'));
            parName = stem + ".par";
            logName = stem + ".log";
            inputFilePARPathAbs = Path.Combine(folderFile, parName);
            inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            inputFileResultsPathAbs = Path.Combine(folderFile, Settings.Default.Project_folderResults);
            DoFortran();
        }

        /// <summary>
        /// Length in bytes of a string handed to the native library.
        /// </summary>
        public int GetL(string s)
        {
            return Encoding.Default.GetByteCount(s);
        }

        public int GetIntBool(bool b)
        {
            if (b)
            {
                return 1;
            }
            return 0;
        }

        public void CloseFortran()
        {
            if (dll != null)
            {
                dll.Close();
                // Close has freed the library; its finalizer would free it a second time.
                GC.SuppressFinalize(dll);
                dll = null;
            }
        }

        /// <summary>
        /// The message becomes the text the native check wrote into the log file.
        /// </summary>
        public void ReadLOGFile()
        {
            if (File.Exists(inputFileLOGPathAbs))
            {
                message = File.ReadAllText(inputFileLOGPathAbs, Encoding.Default);
            }
        }

        public void WriteLOGFile()
        {
            StreamWriter sw = new StreamWriter(inputFileLOGPathAbs, false, Encoding.Default);
            sw.WriteLine(DateTime.Now.ToString() + "@" + fileName + ":" + message);
            sw.Close();
        }

        public void SetErrorCode(int code)
        {
            errorNum = code;
            if (code == ErrType.ReadingFile)
            {
                message += "Error " + code + ": failed to open the source file " + sourcePath + ".\r\n";
            }
            else if (code == ErrType.ReadingSheet)
            {
                message += "Error " + code + ": part of the data source is empty (a sheet is missing).\r\n";
            }
            else
            {
                message += "Error " + code + ": invalid value in the data source.\r\n";
            }
        }

        /// <summary>
        /// row and col are 0-based; the message names them as the spreadsheet shows them.
        /// </summary>
        public void AddErrorMessage(string sheetName, int row, int col)
        {
            message += "  Sheet " + sheetName + ", row " + (row + 1) + ", column " + (char)('A' + col) + ".\r\n";
        }

        /// <summary>
        /// Opens an xls or xlsx workbook; null when it cannot be read.
        /// </summary>
        public IWorkbook GetWorkbook(string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path.Replace('\\', Path.DirectorySeparatorChar), FileMode.Open, FileAccess.Read))
                {
                    return WorkbookFactory.Create(fs);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// One line per row: the value of column A, then the label of column B.
        /// </summary>
        public void WriteGeneralInfoSheet(ref StreamWriter sw, ISheet sheet)
        {
            for (int i = 0; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                string value = row.GetCell(0) == null ? string.Empty : row.GetCell(0).ToString().Trim();
                string label = row.GetCell(1) == null ? string.Empty : row.GetCell(1).ToString().Trim();
                sw.WriteLine(value.PadRight(10) + " " + label);
            }
        }

        /// <summary>
        /// One text line per row, its non-empty cells separated by a space.
        /// </summary>
        public void WriteSheet(ref StreamWriter sw, ISheet sheet)
        {
            for (int i = 0; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                List<string> cells = new List<string>();
                for (int j = 0; j < row.LastCellNum; j++)
                {
                    ICell cell = row.GetCell(j);
                    if (cell != null && cell.ToString().Trim() != string.Empty)
                    {
                        cells.Add(cell.ToString().Trim());
                    }
                }
                if (cells.Count > 0)
                {
                    sw.WriteLine(string.Join(" ", cells.ToArray()));
                }
            }
        }

        public void WriteChromosome(ref ISheet sheet, List<Chr> chromosomes)
        {
            for (int i = 0; i < chromosomes.Count; i++)
            {
                WriteRow(sheet, i, chromosomes[i].chrName, chromosomes[i].markerNum.ToString());
            }
        }

        public void WriteLinkageMap(ref ISheet sheet, List<Marker> markers)
        {
            for (int i = 0; i < markers.Count; i++)
            {
                WriteRow(sheet, i, markers[i].markerName, markers[i].chrID.ToString(), markers[i].positionOrInterval.ToString());
            }
        }

        public void WriteFamily(ref ISheet sheet, List<Family> familys)
        {
            for (int i = 0; i < familys.Count; i++)
            {
                WriteRow(sheet, i, familys[i].familyName, familys[i].familySize.ToString());
            }
        }

        /// <summary>
        /// A record longer than the workbook's row (256 cells in xls) goes on over the following
        /// rows; those start with a value, so the text readers join them to the record again.
        /// </summary>
        public void WriteGenotype(IWorkbook workbook, ref ISheet sheet, List<string> records, int populationSize)
        {
            WriteRecords(sheet, records, workbook.SpreadsheetVersion.MaxColumns);
        }

        public void WritePhenotype(IWorkbook workbook, ref ISheet sheet, List<string> records, int populationSize)
        {
            WriteRecords(sheet, records, workbook.SpreadsheetVersion.MaxColumns);
        }

        public void WriteObservation(ref ISheet sheet, List<string> observation, int rows, int columns)
        {
            WriteRecords(sheet, observation, int.MaxValue);
        }

        public void WriteAnchor(ref ISheet sheet, List<string> anchor)
        {
            WriteRecords(sheet, anchor, int.MaxValue);
        }

        private void WriteRecords(ISheet sheet, List<string> records, int maxColumns)
        {
            int rowIndex = 0;
            for (int i = 0; i < records.Count; i++)
            {
                string[] items = records[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                for (int start = 0; start < items.Length; start += maxColumns)
                {
                    string[] part = new string[Math.Min(maxColumns, items.Length - start)];
                    Array.Copy(items, start, part, 0, part.Length);
                    WriteRow(sheet, rowIndex, part);
                    rowIndex++;
                }
            }
        }

        private void WriteRow(ISheet sheet, int rowIndex, params string[] values)
        {
            IRow row = sheet.CreateRow(rowIndex);
            for (int j = 0; j < values.Length; j++)
            {
                row.CreateCell(j).SetCellValue(values[j]);
            }
        }

        public string GetResultPath(string ext)
        {
            return Path.Combine(inputFileResultsPathAbs, fileName.Remove(fileName.IndexOf('.')) + "." + ext);
        }

        /// <summary>
        /// Reads the map summary Results/stem.ext that the native MAP/CMP output writes; an empty
        /// list when it is missing. Layout (lines starting with "!" are skipped): one block per
        /// linkage group, a line "Group name numberOfMarkers", then one line
        /// "markerID markerName position" per marker in map order.
        /// </summary>
        public List<ChrData> GetChr(string ext, int spaceType)
        {
            List<ChrData> chrs = new List<ChrData>();
            string path = GetResultPath(ext);
            if (!File.Exists(path))
            {
                return chrs;
            }
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            ChrData chr = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                string[] items = line.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                if (line.IndexOf("!") == 0 || items.Length < 3)
                {
                    continue;
                }
                if (items[0] == "Group")
                {
                    chr = new ChrData();
                    chr.ID = chrs.Count + 1;
                    chr.ChrName = items[1];
                    chr.SpaceType = spaceType;
                    chrs.Add(chr);
                }
                else if (chr != null)
                {
                    chr.MarkerId.Add(Convert.ToInt32(items[0]));
                    chr.MarkerNames.Add(items[1]);
                    chr.Dis.Add(Convert.ToDouble(items[2]));
                }
            }
            return chrs;
        }

        /// <summary>
        /// LOD threshold of a permutation test, from Results/stem.t*: tsm (SMA), tim (IMADD), tic
        /// (ICIMADD), tsg (SGM), time (IMEPI), tice (ICIMEPI). Line 1 is a heading; the last line
        /// "Threshold a b c LOD ..." gives its fifth token. 2.5 when there is none.
        /// </summary>
        public double GetThresholdQTL(string method)
        {
            Dictionary<string, string> ext = new Dictionary<string, string> {
                { "SMA", "tsm" }, { "IMADD", "tim" }, { "ICIMADD", "tic" }, { "SGM", "tsg" },
                { "IMEPI", "time" }, { "IMEPIQ", "time" }, { "ICIMEPI", "tice" }, { "ICIMEPIQ", "tice" } };
            double th = 2.5;
            if (ext.ContainsKey(method) && File.Exists(GetResultPath(ext[method])))
            {
                string[] lines = File.ReadAllLines(GetResultPath(ext[method]), Encoding.Default);
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] items = lines[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length >= 5 && items[0] == "Threshold")
                    {
                        th = Convert.ToDouble(items[4]);
                    }
                }
            }
            return th;
        }

        /// <summary>
        /// Populations with a dominance effect (F2-like types 7 to 10) have EstD, AD, DA and DD
        /// columns in their results.
        /// </summary>
        public bool IsDom(int populationType)
        {
            return populationType >= 7 && populationType <= 10;
        }

        public bool isDouble(string s)
        {
            double d;
            return double.TryParse(s, out d);
        }

        /// <summary>
        /// Genotype codes are integers (-1, 0, 1, 2, 10, 12).
        /// </summary>
        public bool isMarkerType(string s)
        {
            int n;
            return int.TryParse(s, out n);
        }

        public abstract void LoadData(string path);
        public abstract void GetData(string path);
        public abstract void SaveData();
        public abstract void ClearData(bool isAll);
        public abstract void WriteExcel(ref IWorkbook workbook);
        public abstract void TransformExcelToTxt();
        public abstract List<ChrData> GetChromosomes();
        public abstract ParBase GetParClass();
        public abstract Figures GetFiguresClass();
        public abstract FiguresBase GetFiguresDataClass(string method);
    }
}
