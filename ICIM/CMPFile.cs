/*
 * Holds the input of the map integration module: its general values, the list of maps with their
 * marker counts, and every marker with its map and position or interval. LoadData first calls
 * CMPFINDNUMMARKERS and CHECKERRORCMP, reads the log after each, and stops when errorNum reaches
 * 100. It then decodes the marker names and parses the text itself through GetData. The parsed
 * lists feed the Excel export in SaveData and WriteExcel and the chromosome data from
 * GetChromosomes, while TransformExcelToTxt writes the text file from a workbook. ClearData
 * deletes the log and group files beside the input, and the LRD file when asked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using ICIM.Src.Module.CMP;

namespace ICIM
{
    public class CMPFile : FileBase
    {
        /// <summary>
        /// Set by LoadData and ClearData in the input's folder; the LRD name is the input name
        /// without its extension plus a configured suffix.
        /// </summary>
        public string targetFileGroupPathAbs;
        public string targetFileLRDPathAbs;
        /// <summary>
        /// Read by CMPFINDNUMMARKERS; numberOflinkage and numberOfMarkers size the arrays in
        /// LoadData, and numberOflinkage bounds the map rows that GetData reads.
        /// </summary>
        public int markerSpaceType;
        public int markerSpaceUnit;
        public int numberOflinkage;
        public int numberOfMarkers;
        /// <summary>
        /// Filled by CHECKERRORCMP; after ReverseData, markerOrder has one row per marker and one
        /// column per map.
        /// </summary>
        public int[] anchorInfo;
        public int[,] markerOrder;
        /// <summary>
        /// Decoded from the character codes returned by CHECKERRORCMP, in marker order.
        /// </summary>
        public List<string> markerNames;
        /// <summary>
        /// Parsed by GetData, which only appends to them; only Init empties them.
        /// </summary>
        public List<IChr> chromosomes;
        public List<IMarker> markers;

        public CMPFile()
        {
            Init();
        }

        /// <summary>
        /// anchorInfo and markerOrder are not reset here and keep their values until LoadData
        /// allocates new ones.
        /// </summary>
        public void Init()
        {
            targetFileGroupPathAbs = string.Empty;
            targetFileLRDPathAbs = string.Empty;
            markerSpaceType = 0;
            markerSpaceUnit = 0;
            numberOflinkage = 0;
            numberOfMarkers = 0;
            markerNames = new List<string>();
            chromosomes = new List<IChr>();
            markers = new List<IMarker>();

        }

        public override void LoadData(string path)
        {
            // GetPath sets folderFile and filePath, which the derived paths and both routine calls
            // below use.
            this.GetPath(path);
            targetFileGroupPathAbs = Path.Combine(folderFile, Properties.Settings.Default.Project_groupFileName);
            string fileNameNoEx = Path.GetFileNameWithoutExtension(path) + Properties.Settings.Default.Project_LRDName;
            targetFileLRDPathAbs = Path.Combine(folderFile, fileNameNoEx);

            // Each routine gets the path and its length. errorNum is cleared before each call, and
            // ReadLOGFile runs before the check, so it also runs when a call fails. Codes of 100
            // or more stop loading, and lower ones let it continue.
            int pathLength = GetL(filePath);
            errorNum = 0;
            CMPFINDNUMMARKERS(pathLength, filePath, ref markerSpaceType, ref markerSpaceUnit, ref numberOflinkage, ref numberOfMarkers, ref errorNum);
            ReadLOGFile();
            if (errorNum >= 100)
            {
                return;
            }
            // Holds dataMarkerNameLen character codes per marker, one marker per column.
            int[,] markerName_g = new int[dataMarkerNameLen, numberOfMarkers];
            anchorInfo = new int[numberOfMarkers];
            markerOrder = new int[numberOfMarkers, numberOflinkage];
            errorNum = 0;
            CHECKERRORCMP(pathLength, filePath, numberOflinkage, numberOfMarkers, markerName_g, anchorInfo, markerOrder, ref errorNum);
            ReadLOGFile();
            if (errorNum >= 100)
            {
                return;
            }


            // Lays markerOrder's values back column by column; see the worked example at
            // ReverseData.
            this.ReverseData(ref markerOrder);
            
            //set markerNames from markerName_g
            for (int i = 0; i < numberOfMarkers; i++)
            {
                string tmpStr = string.Empty;
                // Each code is cast to a byte, keeping its low 8 bits, and decoded as one ASCII
                // character, so codes above 127 become '?'. Trim then strips blanks at both ends
                // of the fixed-width name.
                for (int j = 0; j < dataMarkerNameLen; j++)
                {
                    int charCode = markerName_g[j, i];
                    tmpStr += Encoding.ASCII.GetString(new byte[] { (byte)charCode });
                }
                this.markerNames.Add(tmpStr.Trim());
            }

            // Parses the same file as text to fill chromosomes and markers.
            GetData(path);

            
        }

        public override void GetData(string path)
        {
            this.filePath = path;
            // Keeps only non-blank lines that do not start with '!' and splits each one on spaces
            // and tabs, so tmpList holds data rows only.
            string[] tmpStrArr = File.ReadAllLines(path);

            List<string[]> tmpList = new List<string[]>();
            for (int i = 0; i < tmpStrArr.Length; i++)
            {
                string tmpStr = tmpStrArr[i].Trim();
                if (tmpStr != string.Empty && tmpStr.IndexOf("!") != 0)
                {
                    char[] split = new char[] { ' ', '\t', '\r', '\n' }; ;
                    string[] strMatrix = tmpStr.Split(split, StringSplitOptions.RemoveEmptyEntries);

                    tmpList.Add(strMatrix);
                }
            }
            // Skips the three general rows (space type, space unit, number of maps) that come
            // before the map list.
            int indexline = 2 + 1;
            int len = 0;
            try
            {
                // Reads numberOflinkage map rows and adds up their marker counts to know how many
                // marker rows follow. A short or malformed row ends parsing here, keeping the maps
                // read so far and reading no markers.
                for (int i = indexline; i < indexline + numberOflinkage; i++)
                {
                    IChr chr = new IChr();
                    chr.chrName = Convert.ToString(tmpList[i][0]);
                    chr.markerNums = Convert.ToInt32(tmpList[i][1]);
                    this.chromosomes.Add(chr);
                    len += chr.markerNums;
                }
            }
            catch
            {
                return;
            }

            try
            {
                // For example, two maps holding 5 and 4 markers put the marker rows at tmpList
                // indices 5 to 13. A bad row stops the loop and keeps the markers read before it.
                for (int i = indexline + numberOflinkage; i < indexline + numberOflinkage + len; i++)
                {
                    IMarker marker = new IMarker();
                    marker.markerName = tmpList[i][0];
                    marker.linkageID = Convert.ToInt32(tmpList[i][1]);
                    marker.positionOrInterval = Convert.ToDouble(tmpList[i][2]);
                    this.markers.Add(marker);
                }
            }
            catch { }
            
        }

        public override void SaveData()
        {
            // The dialog starts in the examples folder under the application folder, or in the
            // application folder itself when that is missing.
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.RestoreDirectory = true;
            fileDialog.AddExtension = false;
            fileDialog.Title = appName;
            fileDialog.FileName = Path.GetFileName(filePath);
            String folder = Application.StartupPath + "\\" + Properties.Settings.Default.App_folderExamples;
            if (!Directory.Exists(folder))
            {
                folder = Application.StartupPath;
            }
            fileDialog.InitialDirectory = folder;
            fileDialog.Filter = fileFilter;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string curentFilePath = fileDialog.FileName;
                // The extension is the text after the last dot, lower-cased; for example,
                // 'map.XLSX' gives 'xlsx'. A path with no dot yields the whole path lower-cased.
                string saveExt = curentFilePath.Remove(0, curentFilePath.LastIndexOf(".") + 1).ToLower();
                // When the format is the same as the input's, the file is copied as is. The copy
                // is skipped when the target is the source itself, because File.Copy cannot copy a
                // file onto itself.
                if (saveExt == fileType)
                {
                    FileInfo sourceFile = new FileInfo(filePath);
                    FileInfo targetFile = new FileInfo(curentFilePath);
                    if (!string.Equals(sourceFile.FullName, targetFile.FullName, StringComparison.OrdinalIgnoreCase))// Is the source file and target file in the same path?
                    {
                        File.Copy(filePath, curentFilePath, true);
                    }
                }
                else
                {
                    // Other formats are rebuilt from the parsed lists: xlsx and xls get the
                    // matching NPOI workbook, and any other extension writes nothing.
                    IWorkbook currentExcel;
                    if (saveExt == "xlsx")
                    {
                        currentExcel = new XSSFWorkbook();
                    }
                    else if (saveExt == "xls")
                    {
                        currentExcel = new HSSFWorkbook();
                    }
                    else
                    {
                        return;
                    }
                    WriteExcel(ref currentExcel);
                    // FileMode.Create overwrites an existing file.
                    FileStream fs = new FileStream(curentFilePath, FileMode.Create, FileAccess.Write);
                    currentExcel.Write(fs);
                    fs.Close();
                    currentExcel.Close();
                    GC.Collect();
                }
            }
        }

        public override void ClearData(bool isAll)
        {
            // The derived paths are rebuilt from folderFile and filePath, in the same way as in
            // LoadData, before anything is deleted.
            this.inputFileLOGPathAbs = Path.Combine(folderFile, logName);
            this.inputFilePARPathAbs = Path.Combine(folderFile, parName);
            targetFileGroupPathAbs = Path.Combine(folderFile, Properties.Settings.Default.Project_groupFileName);
            string fileNameNoEx = Path.GetFileNameWithoutExtension(filePath) + Properties.Settings.Default.Project_LRDName;
            targetFileLRDPathAbs = Path.Combine(folderFile, fileNameNoEx);

            if (File.Exists(this.inputFileLOGPathAbs))
            {
                File.Delete(this.inputFileLOGPathAbs);
            }

            if (File.Exists(targetFileGroupPathAbs))
            {
                File.Delete(targetFileGroupPathAbs);
            }


            // The LRD file is removed only when isAll is true; the log and group files are removed
            // in every case.
            if (isAll)
            {
                if (File.Exists(targetFileLRDPathAbs))
                {
                    File.Delete(targetFileLRDPathAbs);
                }
            }
        }

        public override void WriteExcel(ref IWorkbook workbook)
        {
            // Creates three sheets, named by the settings that TransformExcelToTxt uses to look
            // them up.
            ISheet generalInfoSheet = workbook.CreateSheet(Properties.Settings.Default.Data_nameGeneralInfo);
            this.WriteGeneralInfo(ref generalInfoSheet);

            ISheet chromosomeSheet = workbook.CreateSheet(Properties.Settings.Default.Data_nameChromosome);
            this.WriteChromosomeCMP(ref chromosomeSheet, this.chromosomes, this.numberOflinkage);

            ISheet linkageMapSheet = workbook.CreateSheet(Properties.Settings.Default.Data_nameLinkageMap);
            this.WriteLinkageMapCMP(ref linkageMapSheet, this.markers);
        }

        public override void TransformExcelToTxt()
        {
            // Reads the workbook at sourcePath and writes its text form to filePath. A missing
            // workbook or any missing sheet returns before the text file is opened, so an existing
            // file is left as it was.
            IWorkbook inputExcel = this.GetWorkbook(this.sourcePath);
            if (inputExcel == null)
            {
                this.SetErrorCode(ErrType.ReadingFile);// Failed to open the source file.
                return;
            }

            ISheet generalInfoSheet = inputExcel.GetSheet(Properties.Settings.Default.Data_nameGeneralInfo);
            ISheet chromosomeSheet = inputExcel.GetSheet(Properties.Settings.Default.Data_nameChromosome);
            ISheet linkageMapSheet = inputExcel.GetSheet(Properties.Settings.Default.Data_nameLinkageMap);
            if (generalInfoSheet == null || chromosomeSheet == null || linkageMapSheet == null)
            {
                this.SetErrorCode(ErrType.ReadingSheet);//Part of the data source is empty.
                return;
            }
            // Overwrites filePath using the system default encoding. The output is a head line and
            // the general values, then the map rows and the marker rows, each under its own head
            // line with a blank line before it. GetData skips the '!' heads and the blank lines.
            StreamWriter writer = new StreamWriter(filePath, false, Encoding.Default);
            writer.WriteLine(CMP.Input_head);
           
            this.WriteGeneralInfoSheet(ref writer, generalInfoSheet);
            writer.WriteLine();
            writer.WriteLine(CMP.Input_headChromosome);
            this.WriteSheet(ref writer, chromosomeSheet);
            writer.WriteLine();
            writer.WriteLine(CMP.Input_headMap);
            this.WriteSheet(ref writer, linkageMapSheet);

            writer.Close();
            writer.Dispose();
        }

        public override List<ChrData> GetChromosomes()
        {
            List<ChrData> listChrs = new List<ChrData>();
            // The first entries come from GetChr for the sum result, and the per-map entries
            // follow with IDs counting from 1.
            listChrs.AddRange(this.GetChr("sum", this.markerSpaceType));

            for (int linkageIndex = 0; linkageIndex < this.chromosomes.Count; linkageIndex++)
            {

                ChrData chr = new ChrData();

                chr.ID = linkageIndex + 1;
                chr.ChrName = this.chromosomes[linkageIndex].chrName.ToString();
                chr.SpaceType = this.markerSpaceType;
                chr.SpaceUnit = this.markerSpaceUnit;
                chr.Stepnum = 2;
                int markerNum = 0;
                // Gathers the markers whose linkageID equals this map's ID and numbers them from 1
                // within the map, in file order. For example, linkage IDs 1, 2, 1 give map 1 two
                // markers numbered 1 and 2, and map 2 one marker numbered 1. A marker whose ID
                // matches no map is left out.
                for (int i = 0; i < this.markers.Count; i++)
                {
                    if (this.markers[i].linkageID == linkageIndex + 1)
                    {
                        markerNum += 1;
                        chr.MarkerId.Add(markerNum);
                        chr.MarkerNames.Add(markers[i].markerName);
                        chr.Dis.Add(this.markers[i].positionOrInterval);
                    }
                }
                listChrs.Add(chr);

            }

            return listChrs;

        }

        public override ParBase GetParClass()
        {
            // Copies the file's path fields into a new CMPPar and calls Read before returning it.
            CMPPar par = new CMPPar();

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

        public override Figures GetFiguresClass()
        {

            // The new Figures is returned as constructed when the results folder is missing.
            // Otherwise only the linkage map figure can be on, and only when the sum result file
            // exists.
            Figures figure = new Figures();
            if (Directory.Exists(this.inputFileResultsPathAbs))
            {
                CMPPar methodPar = (CMPPar)GetParClass();

                figure.figuresLinkageMap = File.Exists(GetResultPath("sum"));
                figure.figuresSMA = false;
                figure.figuresIMADD = false;
                figure.figuresICIMADD = false;

                figure.figuresIMEPI = false;
                figure.figuresICIMEPI = false;

                figure.figuresSGM = false;
                figure.figuresRSTEPLRTADD = false;

            }
            return figure;
        }

        public override FiguresBase GetFiguresDataClass(string method)
        {

            // This module supplies no figure data, so callers get null.
            return null;
        }

        #region external function
        /// <summary>
        /// Keeps the array's shape but takes its values row by row and lays them back column by
        /// column. For example, a 2×3 array with rows [a b c] and [d e f] becomes rows [a c e] and
        /// [b d f].
        /// </summary>
        public void ReverseData(ref int[,] data)
        {
            int[] newdata = new int[data.GetLength(0) * data.GetLength(1)];

            for (int i = 0; i < data.GetLength(0); i++)
            {
                for (int j = 0; j < data.GetLength(1); j++)
                {
                    newdata[i * data.GetLength(1) + j] = data[i, j];
                }
            }
            for (int j = 0; j < data.GetLength(1); j++)
            {
                for (int i = 0; i < data.GetLength(0); i++)
                {
                    data[i, j] = newdata[j * data.GetLength(0) + i];
                }
            }
        }

        public void WriteGeneralInfo(ref ISheet sheet)
        {
            // Writes three rows, each with the value as text in column A and its label from CMP in
            // column B.
            IRow rKind = sheet.CreateRow(0);
            rKind.CreateCell(0).SetCellValue(markerSpaceType.ToString());
            rKind.CreateCell(1).SetCellValue(CMP.Input_markerSpaceType);

            IRow rUnits = sheet.CreateRow(1);
            rUnits.CreateCell(0).SetCellValue(markerSpaceUnit.ToString());
            rUnits.CreateCell(1).SetCellValue(CMP.Input_markerSpaceUnit);

            IRow rLgNum = sheet.CreateRow(2);
            rLgNum.CreateCell(0).SetCellValue(numberOflinkage.ToString());
            rLgNum.CreateCell(1).SetCellValue(CMP.Input_numberofLinkage);
        }

        public void WriteChromosomeCMP(ref ISheet sheet, List<IChr> chromosomes, int numberOflinkage)
        {
            // Writes one row per map with its name and marker count as text; a null list leaves
            // the sheet empty.
            if (chromosomes == null) return;
            for (int j = 0; j < chromosomes.Count; j++)
            {
                IRow currentRow = sheet.CreateRow(j);
                currentRow.CreateCell(0).SetCellValue(chromosomes[j].chrName.ToString());
                currentRow.CreateCell(1).SetCellValue(chromosomes[j].markerNums.ToString());
            }
        }

        public void WriteLinkageMapCMP(ref ISheet sheet, List<IMarker> markers)
        {

            // Writes one row per marker with its name, map ID and position or interval, all stored
            // as text.
            for (int i = 0; i < markers.Count; i++)
            {
                IRow thisRow = sheet.CreateRow(i);
                thisRow.CreateCell(0).SetCellValue(markers[i].markerName);
                thisRow.CreateCell(1).SetCellValue(markers[i].linkageID.ToString());
                thisRow.CreateCell(2).SetCellValue(markers[i].positionOrInterval.ToString());
            }
        }
        #endregion
    }
}
