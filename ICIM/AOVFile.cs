/*
 * Wraps one analysis input text file. LoadData runs an external check and, if it passes, reads the
 * row and column counts from the header. SaveData either copies the file or rebuilds it as an
 * Excel workbook, and TransformExcelToTxt goes the other way. Throughout, lines that start with
 * '!' or are blank are skipped, the first two remaining lines give numberOfRows and
 * numberOfColumns, and the lines after them are observation rows. GetParClass and
 * GetFiguresDataClass hand the file's path fields to new AOVPar and FiguresAOV objects, which then
 * read their own files.
 */
namespace ICIM
{
	#region Using Directives
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using NPOI.SS.UserModel;
	using NPOI.HSSF.UserModel;
	using NPOI.XSSF.UserModel;
	using ICIM.Src.Module.AOV;
	using ICIM.Properties;
	#endregion

	/// <summary>
	/// Description of AOVFile.
	/// </summary>
	public class AOVFile : FileBase
	{
		/// <summary>
		/// Count of observation rows, taken from the first header line; GetDataOneLine uses it to
		/// decide how many data lines to export.
		/// </summary>
		public int numberOfRows;
		public int numberOfColumns;
		
		public AOVFile ()
		{
			Init ();
		}

		public virtual void Init ()
		{
			numberOfRows = 0;
			numberOfColumns = 0;
		}

		public override void LoadData (string path)
		{
			GetPath (path);
			// Check file format mark: *
			int lengthPath = GetL (filePath);
			// errorNum is reset here and filled through ref by CHECKERRORAOV; after ReadLOGFile, a
			// value of 100 or more stops loading before the header is read.
			errorNum = 0;
			CHECKERRORAOV (lengthPath, filePath, ref errorNum);
			ReadLOGFile ();
			if (errorNum >= 100) {
				return;
			}
			CloseFortran ();
			GetData (filePath);
		}

		public override void GetData (string path)
		{
			filePath = path;
			string [] lines = File.ReadAllLines (path);
			// count starts at 1, so the first kept line sets numberOfRows and the second sets
			// numberOfColumns; later lines are counted but not used. Example: "! note", "5", "3 x"
			// gives 5 rows and 3 columns.
			int count = 1;
			for (int i = 0; i < lines.Length; i++) {
				string linesTrim = lines [i].Trim ();
				char [] separator = {
					' ',
					'\t',
					'\r',
					'\n'
				};
				// The split runs before the comment test. On the first two kept lines the first
				// token must parse as an integer, or Convert.ToInt32 throws.
				string [] tmp = linesTrim.Split (separator, StringSplitOptions.RemoveEmptyEntries);
				if (linesTrim.IndexOf ("!") != 0 && linesTrim != string.Empty) {
					if (count == 1) {
						numberOfRows = Convert.ToInt32 (tmp [0]);
					}
					if (count == 2) {
						numberOfColumns = Convert.ToInt32 (tmp [0]);
					}
					count++;
				}
			}
		}
		
		public override void SaveData ()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog ();
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.AddExtension = false;
			saveFileDialog.Title = appName;
			saveFileDialog.FileName = Path.GetFileName (filePath);
			string path = Application.StartupPath + @"\" + Settings.Default.App_folderExamples;
			if (!Directory.Exists (path)) {
				path = Application.StartupPath;
			}
			saveFileDialog.InitialDirectory = path;
			saveFileDialog.Filter = fileFilter;
			if (saveFileDialog.ShowDialog () == DialogResult.OK) {
				string fileNameSave = saveFileDialog.FileName;
				// Takes the text after the last dot and lowercases it: "run.XLSX" gives "xlsx". A
				// name with no dot yields the whole lowercased name.
				string extenssion = fileNameSave.Remove (0, fileNameSave.LastIndexOf (".") + 1).ToLower ();
				if (extenssion == fileType) {
					FileInfo fileInfoCurr = new FileInfo (filePath);
					FileInfo fileInfoNew = new FileInfo (fileNameSave);
					// The copy is skipped when the chosen path is the current file, compared
					// case-insensitively.
					if (!string.Equals (fileInfoCurr.FullName, fileInfoNew.FullName, StringComparison.OrdinalIgnoreCase)) {
						File.Copy (filePath, fileNameSave, true);
					}
				} else {
					IWorkbook workbook = null;
					if (extenssion == "xlsx") {
						workbook = new XSSFWorkbook ();
					} else if (extenssion == "xls") {
						workbook = new HSSFWorkbook ();
					} else {
						// Any extension other than the file's own type, xlsx or xls saves nothing.
						return;
					}
					WriteExcel (ref workbook);
					FileStream file = new FileStream (fileNameSave, FileMode.Create, FileAccess.Write);
					workbook.Write (file);
					file.Close ();
					workbook.Close ();
					GC.Collect ();
				}
			}
		}
		
		public override void ClearData (bool isAll)
		{
			// Only the log file is removed; isAll does not change what is deleted.
			inputFileLOGPathAbs = Path.Combine (folderFile, logName);
			if (File.Exists (inputFileLOGPathAbs)) {
				File.Delete (inputFileLOGPathAbs);
			}
		}

		public override void WriteExcel (ref IWorkbook workbook)
		{
			ISheet sheet = workbook.CreateSheet (Settings.Default.Data_nameGeneralInfo);
			WriteGeneralInfo (ref sheet);
			ISheet sheet2 = workbook.CreateSheet (Settings.Default.Data_nameObservation);
			List<string> observation = new List<string> ();
			// numberOfRows and numberOfColumns must already be set, since both the observation
			// slice and the sheet layout use them.
			GetDataOneLine (ref observation);
			WriteObservation (ref sheet2, observation, numberOfRows, numberOfColumns);
		}

		public override void TransformExcelToTxt ()
		{
			// assign pathname to work book
			IWorkbook workbook = GetWorkbook (sourcePath);
			// A missing workbook or a missing sheet sets an error code and returns before filePath
			// is opened, so the existing text file is left as it was.
			if (workbook == null) {
				SetErrorCode (ErrType.ReadingFile);
				return;
			}
			// Read sheets
			ISheet sheetGeneralInfo = workbook.GetSheet (Settings.Default.Data_nameGeneralInfo);
			ISheet sheetObservation = workbook.GetSheet (Settings.Default.Data_nameObservation);
			if (sheetGeneralInfo == null || sheetObservation == null) {
				SetErrorCode (ErrType.ReadingSheet);
				return;
			}
			// With append false the text file is overwritten. It is written as head, general info,
			// a blank line, the observation header, then the observation sheet.
			StreamWriter infoText = new StreamWriter (filePath, false, System.Text.Encoding.Default);
			infoText.WriteLine (AOV.Input_head);
			// General info
			WriteGeneralInfoSheet (ref infoText, sheetGeneralInfo);
			infoText.WriteLine ();
			infoText.WriteLine (AOV.Input_headObservations);
			// Observation
			WriteSheet (ref infoText, sheetObservation);
			infoText.Close ();
			infoText.Dispose ();
		}
		
		public override List<ChrData> GetChromosomes ()
		{
			return null;
		}
		
		public override ParBase GetParClass ()
		{
			AOVPar data = new AOVPar () {
				projectPath = projectPath,
				inputFileType = fileType,
				fileName = fileName,
				inputFilePARName = parName, 
				inputPathAbs = inputPathAbs, 
				inputfilePathAbs = inputFilePathAbs, 
				inputFilePARPathAbs = inputFilePARPathAbs, 
				inputFileResultsPathAbs = inputFileResultsPathAbs
			};
			// Read replaces the constructor defaults only if the par file exists; otherwise the
			// defaults stand, such as numberGroups 10.
			data.Read ();
			return data;
		}
		
		public override Figures GetFiguresClass ()
		{
			// A figure flag is set only when the results folder exists, the option is on in the
			// par file and its result file is present. The par file is read again on every call.
			Figures figures = new Figures ();
			// Check is the results folder existing
			if (Directory.Exists (inputFileResultsPathAbs)) {
				// Open the results page
				figures.figuresAOV = true;
				AOVPar par = (AOVPar)GetParClass ();
				if (par.isFRQ == 1) {
					figures.figuresAOVFRQ = File.Exists (GetResultPath ("frq"));
				}
				if (par.isQQP == 1) {
					figures.figuresAOVQQP = File.Exists (GetResultPath ("qqp"));
				}
				if (par.isPCA == 1) {
					figures.figuresAOVPCA = File.Exists (GetResultPath ("pca"));
				}
			}
			return figures;
		}
		
		public override FiguresBase GetFiguresDataClass (string method)
		{
			FiguresAOV data = new FiguresAOV () {
				projectPath = projectPath,
				inputFileType = fileType,
				fileName = fileName,
				inputFilePARName = parName, 
				inputPathAbs = inputPathAbs, 
				inputfilePathAbs = inputFilePathAbs, 
				inputFilePARPathAbs = inputFilePARPathAbs, 
				inputFileResultsPathAbs = inputFileResultsPathAbs, 
				methodName = method
			};
			data.Read ();
			return data;
		}
		
		public void GetHeadParameter (string path)
		{
			string [] lines = File.ReadAllLines (path);
			List<int> headData = new List<int> ();
			for (int i = 0; i < lines.Length; i++) {
				if (lines [i].Trim ().IndexOf ('!') != 0 && lines [i].Trim () != string.Empty) {
					try {
						// Lines whose first token is not an integer are passed over by the catch;
						// setting i to lines.Length ends the loop once two numbers are found.
						int tmp = Convert.ToInt32 (lines [i].Split (separator, StringSplitOptions.RemoveEmptyEntries) [0]);
						headData.Add (tmp);
						if (headData.Count >= 2) {
							i = lines.Length;
						}
					} catch {
					}
				}
			}
			// With fewer than two numbers found, the earlier counts are kept.
			if (headData.Count == 2) {
				numberOfRows = headData [0];
				numberOfColumns = headData [1];
			}
		}
		
		public void WriteGeneralInfo (ref ISheet sheet)
		{
			// --------------------------------------
			IRow row0 = sheet.CreateRow (0);
			// Counts are stored as text cells, each with its label beside it in column 1.
			row0.CreateCell (0).SetCellValue (numberOfRows.ToString ());
			row0.CreateCell (1).SetCellValue (AOV.Input_rows);
			// --------------------------------------
			IRow row1 = sheet.CreateRow (1);
			row1.CreateCell (0).SetCellValue (numberOfColumns.ToString ());
			row1.CreateCell (1).SetCellValue (AOV.Input_columns);
		}
		
		public void GetDataOneLine (ref List<string> observation)
		{
			// The first two kept lines are the counts, so data starts at the third. Example:
			// counts 4 and 3 followed by six data lines exports only the first four.
			int rowHeader = 2;
			int numRowData = numberOfRows;
			string [] lines = File.ReadAllLines (filePath);
			List<string> dataAll = new List<string> ();
			int count = 0;
			for (int i = 0; i < lines.Length; i++) {
				string linesTrim = lines [i].Trim ();
				if (linesTrim.IndexOf ("!") != 0 && linesTrim != string.Empty) {
					if (count >= rowHeader) {
						dataAll.Add (linesTrim);
					}
					count++;
				}
			}
			// GetRange throws ArgumentException when there are fewer data lines than numberOfRows.
			observation = dataAll.GetRange (0, numRowData);
		}
	}
}
