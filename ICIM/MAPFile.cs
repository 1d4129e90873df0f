/*
 * Reads and converts the input files of a marker-mapping project. LoadData is the entry point: it
 * derives the anchor, group and LRD output paths, gets the marker count, sizes the per-marker
 * arrays, has CHECKERRORMAP fill them, then re-reads the text header with GetData. errorNum values
 * of 100 or more stop LoadData early, leaving later fields unfilled. SaveData either copies the
 * text file or, for xls/xlsx targets, builds a workbook through WriteExcel. TransformExcelToTxt
 * turns such a workbook back into text. GetGridView and Getcodom present the loaded per-marker
 * results in a DataGridView.
 */
using ICIM.Src.Module.MAP;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ICIM
{
    public class MAPFile : FileBase
    {
        // file           
        public string targetFileAnchorPathAbs;

        /// <summary>
        /// Path of the group output file in the input's folder, rebuilt by both LoadData and
        /// ClearData.
        /// </summary>
        public string targetFileGroupPathAbs;

        /// <summary>
        /// LRD path: the input's base name plus the configured LRD suffix, in the input's folder.
        /// </summary>
        public string targetFileLRDPathAbs;

        /// <summary>
        /// Header value from the first non-comment line; Getcodom uses it to decide whether
        /// dominance labels apply.
        /// </summary>
        public Int32 mappingPopulationType;

        public Int32 mappingFunction;

        public Int32 markerSpaceType;

        /// <summary>
        /// First set by MAPFINDNUMMARKERS, then overwritten by the fourth header line in GetData;
        /// it sizes every per-marker array.
        /// </summary>
        public Int32 numberOfMarkers;

        public Int32 populationSize;

        //OUTPUT
        public List<String> markerNames;


        /// <summary>
        /// Per-marker arrays, all of length numberOfMarkers and filled by CHECKERRORMAP; index n
        /// refers to the same marker in each.
        /// </summary>
        public int[] anchor;

        /// <summary>
        /// in1 to in4 are shown as the four Size columns of the grid, in order.
        /// </summary>
        public int[] in1;

        public int[] in2;

        public int[] in3;

        public int[] in4;

        /// <summary>
        /// Code per marker that Getcodom turns into a Codominant, Dominant or Recessive label.
        /// </summary>
        public int[] codomID;

        public float[] chiValue;

        public float[] pValue;


        /// <summary>
        /// Init is virtual and runs from the constructor, so an override runs before the derived
        /// constructor's body.
        /// </summary>
        public MAPFile() : base()
        {
            Init();
        }

       

        /// <summary>
        /// Resets paths and header values and gives a fresh empty markerNames list; the per-marker
        /// arrays are left as they are.
        /// </summary>
        public virtual void Init()
        {
            targetFileAnchorPathAbs = string.Empty;
            targetFileGroupPathAbs = string.Empty;
            targetFileLRDPathAbs = string.Empty;

            mappingPopulationType = 0;
            mappingFunction = 0;
            markerSpaceType = 0;
            numberOfMarkers = 0;
            populationSize = 0;


            markerNames = new List<string>();
        }

        /// <summary>
        /// The order matters: the marker count must be known before the arrays are allocated, and
        /// each native call is followed by ReadLOGFile before errorNum is checked.
        /// </summary>
        public override void LoadData(string path)
        {
            GetPath(path);
            targetFileAnchorPathAbs = Path.Combine(folderFile, ICIM.Properties.Settings.Default.Project_anchorFileName);
            targetFileGroupPathAbs = Path.Combine(folderFile, ICIM.Properties.Settings.Default.Project_groupFileName);
            string targetName_LRD = Path.GetFileNameWithoutExtension(path) + ICIM.Properties.Settings.Default.Project_LRDName;
            targetFileLRDPathAbs = Path.Combine(folderFile, targetName_LRD);

            // The length of filePath is passed alongside the path to both native routines.
            int pathLength = GetL(filePath);

            // errorNum is reset so that a code left over from an earlier load cannot stop this
            // one.
            errorNum = 0;
            MAPFINDNUMMARKERS(pathLength, filePath, ref numberOfMarkers, ref errorNum);
            ReadLOGFile();
            if (errorNum >= 100) return;


            // Marker names come back as character codes, one column per marker, dataMarkerNameLen
            // codes long.
            int[,] markerNameV = new int[dataMarkerNameLen, numberOfMarkers];
            anchor = new int[numberOfMarkers];
            in1 = new int[numberOfMarkers];
            in2 = new int[numberOfMarkers];
            in3 = new int[numberOfMarkers];
            in4 = new int[numberOfMarkers];
            codomID = new int[numberOfMarkers];
            chiValue = new float[numberOfMarkers];
            pValue = new float[numberOfMarkers];
            CHECKERRORMAP(pathLength, filePath, numberOfMarkers, markerNameV, anchor, in1, in2, in3, in4, codomID, chiValue, pValue, ref errorNum);
            ReadLOGFile();
            if (errorNum >= 100) return;

            // Each code becomes one ASCII character and the padded result is trimmed; codes for
            // "M1" followed by spaces give "M1".
            for (int n = 0; n < numberOfMarkers; n++)
            {
                string nameStr = string.Empty;
                for (int a = 0; a < dataMarkerNameLen; a++)
                {
                    int charCode = markerNameV[a, n];
                    nameStr += Encoding.ASCII.GetString(new byte[] { (byte)charCode });
                }
                markerNames.Add(nameStr.Trim());
            }

            // Called last so the header values come from the text file itself.
            GetData(filePath);
        }

        /// <summary>
        /// Takes the first token of each of the first five non-comment, non-blank lines as an
        /// integer; any later lines are ignored. A non-numeric token makes Convert.ToInt32 throw.
        /// </summary>
        public override void GetData(string path)
        {
            filePath = path;
            string[] lines = File.ReadAllLines(path);
            int nLine = 1;

            for (int i = 0; i < lines.Length; i++)
            {
                string currentLine = lines[i].Trim();
                string[] part = currentLine.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // Lines starting with "!" and blank lines do not advance nLine, so header
                // positions count only data lines.
                if (currentLine.IndexOf("!") == 0 || currentLine == string.Empty) continue;
                if (nLine == 1)
                    mappingPopulationType = Convert.ToInt32(part[0]);
                if (nLine == 2)
                    mappingFunction = Convert.ToInt32(part[0]);
                if (nLine == 3)
                    markerSpaceType = Convert.ToInt32(part[0]);
                if (nLine == 4)
                    numberOfMarkers = Convert.ToInt32(part[0]);
                if (nLine == 5)
                    populationSize = Convert.ToInt32(part[0]);
                ++nLine;
            }

        }



        /// <summary>
        /// A target with the input's own extension gets a byte copy, and xls or xlsx gets a
        /// generated workbook. For any other extension nothing is written.
        /// </summary>
        public override void SaveData()
        {
            SaveFileDialog save = new SaveFileDialog();
            save.RestoreDirectory = true;
            save.AddExtension = false;
            save.Title = appName;
            save.FileName = Path.GetFileName(filePath);
            string sampleFolder = Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples;
            if (!Directory.Exists(sampleFolder))
            {
                sampleFolder = Application.StartupPath;
            }
            save.InitialDirectory = sampleFolder;
            save.Filter = fileFilter;
            if (save.ShowDialog() == DialogResult.OK)
            {
                string saveName = save.FileName;
                // Lower-cased text after the last dot, so "out.XLSX" gives "xlsx"; a name with no
                // dot yields the whole name.
                string saveExt = saveName.Remove(0, saveName.LastIndexOf(".") + 1).ToLower();
                if (saveExt == fileType)
                {
                    FileInfo sourceFile = new FileInfo(filePath);
                    FileInfo saveFile = new FileInfo(saveName);
                    // Copying is skipped when source and target resolve to the same file, compared
                    // without regard to case.
                    if (!string.Equals(sourceFile.FullName, saveFile.FullName, StringComparison.OrdinalIgnoreCase))
                        File.Copy(filePath, saveName, true);
                }
                else
                {
                    NPOI.SS.UserModel.IWorkbook workbook;
                    if (saveExt == "xlsx")
                    {
                        workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
                    } else if (saveExt == "xls")
                    {
                        workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                    }
                    else
                    {
                        return;
                    }
                    WriteExcel(ref workbook);

                    FileStream fs = new FileStream(saveName, FileMode.Create, FileAccess.Write);
                    workbook.Write(fs);
                    fs.Close();
                    workbook.Close();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Deletes the LOG, anchor and group files; the LRD file is deleted only when isAll is
        /// true. Paths are rebuilt from folderFile and filePath first, so this works even if
        /// LoadData never ran.
        /// </summary>
        public override void ClearData(bool isAll)
        {
            inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            inputFilePARPathAbs = Path.Combine(folderFile, parName);
            targetFileAnchorPathAbs = Path.Combine(folderFile, ICIM.Properties.Settings.Default.Project_anchorFileName);
            targetFileGroupPathAbs = Path.Combine(folderFile, ICIM.Properties.Settings.Default.Project_groupFileName);
            string targetName_LRD = Path.GetFileNameWithoutExtension(filePath) + ICIM.Properties.Settings.Default.Project_LRDName;
            targetFileLRDPathAbs = Path.Combine(folderFile, targetName_LRD);

            if (File.Exists(inputFileLOGPathAbs)) File.Delete(inputFileLOGPathAbs);
            if (File.Exists(targetFileAnchorPathAbs)) File.Delete(targetFileAnchorPathAbs);
            if (File.Exists(targetFileGroupPathAbs)) File.Delete(targetFileGroupPathAbs); 
            if (isAll)
            {
                if (File.Exists(targetFileLRDPathAbs)) File.Delete(targetFileLRDPathAbs);
            }
        }

        /// <summary>
        /// Sheet order is general info, genotype, anchor; TransformExcelToTxt looks these sheets up
        /// by the same configured names.
        /// </summary>
        public override void WriteExcel(ref NPOI.SS.UserModel.IWorkbook workbook)
        {
            NPOI.SS.UserModel.ISheet generalInfoSheet = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_nameGeneralInfo);
            WriteGeneralInfo(ref generalInfoSheet);
            NPOI.SS.UserModel.ISheet dataSheet = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_nameGenotype);
            NPOI.SS.UserModel.ISheet anchorSheet = workbook.CreateSheet(ICIM.Properties.Settings.Default.Data_nameAnchor);
            List<string> dataList = new List<string>();
            List<string> anchorList = new List<string>();
            GetDataOneLine(ref dataList, ref anchorList);
            // populationSize is passed to WriteGenotype together with the genotype rows.
            WriteGenotype(workbook, ref dataSheet, dataList, populationSize);
            WriteAnchor(ref anchorSheet, anchorList);
        }

        /// <summary>
        /// Rebuilds the text input from a workbook: a head line, the general info rows, then
        /// marker-type and anchor sections with their own head lines and blank lines between them.
        /// All three sheets must exist, otherwise an error code is set and no file is written.
        /// </summary>
        public override void TransformExcelToTxt()
        {
            NPOI.SS.UserModel.IWorkbook workbook = this.GetWorkbook(this.sourcePath);
            if (workbook == null)
            {
                this.SetErrorCode(ErrType.ReadingFile);
                return;
            }
            NPOI.SS.UserModel.ISheet sheetGeneralInfo = workbook.GetSheet(ICIM.Properties.Settings.Default.Data_nameGeneralInfo);
            NPOI.SS.UserModel.ISheet sheetGenotype = workbook.GetSheet(ICIM.Properties.Settings.Default.Data_nameGenotype);
            NPOI.SS.UserModel.ISheet sheetAnchors = workbook.GetSheet(ICIM.Properties.Settings.Default.Data_nameAnchor);
            if (sheetGeneralInfo == null || sheetGenotype == null || sheetAnchors == null)
            {
                this.SetErrorCode(ErrType.ReadingSheet);
                return;
            }

            // The text file is overwritten, not appended to, using the system's default encoding.
            StreamWriter fileResult = new StreamWriter(this.filePath, false, Encoding.Default);
            fileResult.WriteLine(ICIM.Src.Module.MAP.MAP.Input_head);
            this.WriteGeneralInfoSheet(ref fileResult, sheetGeneralInfo);
            fileResult.WriteLine();
            fileResult.WriteLine(ICIM.Src.Module.MAP.MAP.Input_headMarkerType);
            this.WriteSheet(ref fileResult, sheetGenotype);
            fileResult.WriteLine();
            fileResult.WriteLine(ICIM.Src.Module.MAP.MAP.Input_headAnchor);
            this.WriteSheet(ref fileResult, sheetAnchors);
            fileResult.Close();
            fileResult.Dispose();
        }


        /// <summary>
        /// Chromosome data comes from the "sum" result together with the marker space type.
        /// </summary>
        public override List<ChrData> GetChromosomes()
        {
            return GetChr("sum", this.markerSpaceType);
        }

        public override ParBase GetParClass()
        {
            MAPPar par = new MAPPar();
            par.projectPath = this.projectPath;
            par.inputFileType = this.fileType;
            par.fileName = this.fileName;
            par.inputFilePARName = this.parName;
            par.inputPathAbs = this.inputPathAbs;
            par.inputfilePathAbs = this.inputFilePathAbs;
            par.inputFilePARPathAbs = this.inputFilePARPathAbs;
            par.inputFileResultsPathAbs = this.inputFileResultsPathAbs;
            par.GetDefault();
            par.Read();
            return par;
        }

        /// <summary>
        /// When the results folder is missing, the default Figures object is returned unchanged.
        /// Otherwise only the linkage-map flag can be true, and only when the "sum" result file
        /// exists.
        /// </summary>
        public override Figures GetFiguresClass()
        {
            Figures figures = new Figures();
            if (Directory.Exists(inputFileResultsPathAbs))
            {
                this.GetParClass();
                figures.figuresLinkageMap = File.Exists(GetResultPath("sum"));
                figures.figuresSMA = false;
                figures.figuresIMADD = false;
                figures.figuresICIMADD = false;
                figures.figuresIMEPI = false;
                figures.figuresICIMEPI = false;
                figures.figuresSGM = false;
                figures.figuresRSTEPLRTADD = false;
            }
            return figures;
        }

        /// <summary>
        /// This file type has no figure data class, so callers receive null.
        /// </summary>
        public override FiguresBase GetFiguresDataClass(string method)
        {
            return null;
        }








        /// <summary>
        /// Rebuilds the grid from scratch with 11 fixed columns, one row per marker numbered from
        /// 1. Needs LoadData to have filled markerNames and the arrays.
        /// </summary>
        public void GetGridView(ref DataGridView data)
        {
            data.Columns.Clear();
            data.Rows.Clear();
            data.ColumnCount = 11;
            data.Columns[0].Name = "ID";
            data.Columns[0].Width = 40;
            data.Columns[1].Name = "Name";
            data.Columns[1].Width = 70;
            data.Columns[2].Name = "Anchor";
            data.Columns[2].Width = 70;
            data.Columns[3].Name = "Group/Chr";
            data.Columns[3].Width = 70;
            data.Columns[4].Name = "Size(2/12)";
            data.Columns[4].Width = 70;
            data.Columns[5].Name = "Size(1)";
            data.Columns[5].Width = 70;
            data.Columns[6].Name = "Size(0/10)";
            data.Columns[6].Width = 70;
            data.Columns[7].Name = "Size(-1)";
            data.Columns[7].Width = 70;
            data.Columns[8].Name = "Chi-Square";
            data.Columns[8].Width = 72;
            data.Columns[9].Name = "Pr>ChiSq";
            data.Columns[9].Width = 70;
            data.Columns[10].Name = "HetBand";
            data.Columns[10].Width = 70;
            for (int n = 0; n < numberOfMarkers; n++)
            {
                object[] rows = new object[11];
                rows[0] = n + 1;
                rows[1] = markerNames[n];
                rows[2] = anchor[n];
                // Group/Chr shows the same anchor value as the Anchor column.
                rows[3] = anchor[n];
                rows[4] = in1[n];
                rows[5] = in2[n];
                rows[6] = in3[n];
                rows[7] = in4[n];
                // Chi-square is rounded to 2 decimals and p-value to 4, with midpoints rounded
                // away from zero.
                rows[8] = Math.Round(chiValue[n], 2, MidpointRounding.AwayFromZero);
                rows[9] = Math.Round(pValue[n], 4, MidpointRounding.AwayFromZero);
                rows[10] = Getcodom(codomID[n]);
                data.Rows.Add(rows);
            }
        }

        /// <summary>
        /// Writes the five header values, each as text in column 0 with its label in column 1, in
        /// the same order GetData reads them.
        /// </summary>
        public void WriteGeneralInfo(ref NPOI.SS.UserModel.ISheet sheet)
        {
            NPOI.SS.UserModel.IRow _row = sheet.CreateRow(0);
            _row.CreateCell(0).SetCellValue(this.mappingPopulationType.ToString());
            _row.CreateCell(1).SetCellValue(ICIM.Src.Module.MAP.MAP.Input_mappingPopulationType);
            _row = sheet.CreateRow(1);
            _row.CreateCell(0).SetCellValue(this.mappingFunction.ToString());
            _row.CreateCell(1).SetCellValue(ICIM.Src.Module.MAP.MAP.Input_mappingFunction);
            _row = sheet.CreateRow(2);
            _row.CreateCell(0).SetCellValue(this.markerSpaceType.ToString());
            _row.CreateCell(1).SetCellValue(ICIM.Src.Module.MAP.MAP.Input_markerSpaceType);
            _row = sheet.CreateRow(3);
            _row.CreateCell(0).SetCellValue(this.numberOfMarkers.ToString());
            _row.CreateCell(1).SetCellValue(ICIM.Src.Module.MAP.MAP.Input_markersNumbers);
            _row = sheet.CreateRow(4);
            _row.CreateCell(0).SetCellValue(this.populationSize.ToString());
            _row.CreateCell(1).SetCellValue(ICIM.Src.Module.MAP.MAP.Input_populationSize);
        }

        /// <summary>
        /// Gathers the non-comment lines from the sixth data line on into records. A line whose
        /// first token isMarkerType accepts is appended to the previous record; any other line
        /// starts a new one. The last numberOfMarkers records are anchors, and the rest are
        /// genotype rows.
        /// </summary>
        public void GetDataOneLine(ref List<string> genotype, ref List<string> anchor)
        {
            int startRowNum = 6;
            int anchorNum = this.numberOfMarkers;
            string[] lines = File.ReadAllLines(this.filePath);
            List<string> geno = new List<string>();
            int nLine = 1;

            for (int i = 0; i < lines.Length; i++)
            {
                string currentLine = lines[i].Trim();
                if (currentLine.IndexOf("!") == 0 || currentLine == string.Empty) continue;
                if (nLine >= startRowNum)
                {
                    string tt = currentLine;
                    if (currentLine.Length > 32)
                    {
                        tt.Remove(32);
                    }
                    string first = tt.Split(separator, StringSplitOptions.RemoveEmptyEntries)[0];
                    if (isMarkerType(first))
                    {
                        // A continuation line that comes before any record is dropped.
                        if (geno.Count > 0)
                        {
                            int ix = geno.Count - 1;
                            geno[ix] = geno[ix] + " " + currentLine;
                        }
                    }
                    else
                    {
                        geno.Add(currentLine);
                    }

                }
                nLine++;

            }
            // With 10 records and 3 markers, records 0 to 6 are genotype and 7 to 9 are anchors.
            // Fewer records than markers makes GetRange throw.
            genotype = geno.GetRange(0, geno.Count - anchorNum);
            anchor = geno.GetRange(geno.Count - anchorNum, anchorNum);
        }

        /// <summary>
        /// Only the listed population types get dominance labels: 1 gives Codominant, 12 Dominant,
        /// 10 Recessive. Any other code, or any other population type, gives "NA".
        /// </summary>
        public string Getcodom(int data)
        {
            int mappingType = this.mappingPopulationType;
            if (mappingType == 1 || mappingType == 2 || mappingType == 7 || mappingType == 8 || mappingType == 9 || mappingType == 10 || mappingType == 13 || mappingType == 14 || mappingType == 15 || mappingType == 16)
            {
                if (data == 1) return "Codominant";
                if (data == 12) return "Dominant";
                if (data == 10) return "Recessive";
                return "NA";
            }
            return "NA";
        }


        

        
    }
}
