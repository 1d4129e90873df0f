/*
 * Tests that import input files the way the program does and check the results. Import builds the
 * input class for a type by reflection, binds it to a project folder and opens a source file. The
 * tests then read member counts, export with WriteExcel, import the workbook into a second project
 * and compare text dumps of the sheets. TempFolder gives each test its own folder under the temp
 * path; Dispose removes that folder and puts back the recent-projects setting if it changed. The
 * parameter tests change each declared public field, save, read the file into a new object and
 * compare the saved text.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

// The native library keeps its state in globals and DoFortran changes the process's working
// folder, as in the program, which calls them from one thread: test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ICIM.Tests
{
    /// <summary>
    /// A fresh folder per test for the projects it imports into, deleted afterwards, and the
    /// recent-projects list the main window adds them to, put back.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own GUID-named
        /// folder. The folder is not created here; tests create it when they need it, which is why
        /// Dispose checks that it exists.
        /// </summary>
        protected readonly string root = Path.Combine(Path.GetTempPath(), "icim-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured when the instance is built, before the test runs, so Dispose has the value to
        /// compare against and restore.
        /// </summary>
        private readonly string recentProjects = Properties.Settings.Default.User_recentProjects;

        public void Dispose()
        {
            // The working folder may have been moved into root, and Windows will not delete a
            // folder that is in use as the current directory.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
            // The settings are written only when the value differs, so a test that never touched
            // the list leaves the settings file alone.
            if (Properties.Settings.Default.User_recentProjects != recentProjects)
            {
                Properties.Settings.Default.User_recentProjects = recentProjects;
                Properties.Settings.Default.Save();
            }
        }
    }

    /// <summary>
    /// Input files as the main window handles them: Initialization(1, project, type) and
    /// OpenFile(source) import a file into a project folder, WriteExcel is what Save As .xls/.xlsx
    /// writes, and the parameter pane saves and reads the parameter file.
    /// </summary>
    public class FileTests : TempFolder
    {

        internal static string Example(string type)
        {
            // Examples are looked up in Examples/<TYPE> next to the test assembly, and the first
            // path in sorted order is used. GetFiles throws if the folder is missing, and First
            // throws if it is empty.
            return Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Examples", type.ToUpper())).OrderBy(f => f).First();
        }

        internal static FileBase Import(string project, string type, string source)
        {
            Directory.CreateDirectory(project);
            // The class is found by name: type "bip" gives "ICIM.BIPFile". An unknown name makes
            // CreateInstance return null, and the next call then throws NullReferenceException.
            FileBase file = (FileBase)typeof(FileBase).Assembly.CreateInstance("ICIM." + type.ToUpper() + "File");
            // Follows the main window's order: bind to the project and type, then open the source.
            // Failures come back in errorNum and message rather than as exceptions, and callers
            // treat errorNum below 100 as success.
            file.Initialization(1, project, type);
            file.OpenFile(source);
            return file;
        }

        private static int Count(FileBase file, string member)
        {
            // GetField finds only public instance fields, so a property or a non-public name gives
            // null and GetValue throws. A collection counts its items, for example a list of 9
            // entries gives 9. Any other value must be an int or the unboxing cast fails.
            object value = file.GetType().GetField(member).GetValue(file);
            return value is ICollection ? ((ICollection)value).Count : (int)value;
        }

        /// <summary>
        /// What Save As .xls/.xlsx does after its dialog.
        /// </summary>
        private string Write(FileBase file, IWorkbook workbook, string name)
        {
            // The workbook is passed by ref, so the reference that gets saved is the one
            // WriteExcel leaves behind.
            file.WriteExcel(ref workbook);
            return Save(workbook, name);
        }

        private string Save(IWorkbook workbook, string name)
        {
            Directory.CreateDirectory(root);
            string path = Path.Combine(root, name);
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            return path;
        }

        private static string Dump(string path)
        {
            StringBuilder sb = new StringBuilder();
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // WorkbookFactory detects on its own whether the stream holds xls or xlsx.
                IWorkbook wb = WorkbookFactory.Create(fs);
                for (int s = 0; s < wb.NumberOfSheets; s++)
                {
                    ISheet sheet = wb.GetSheetAt(s);
                    sb.AppendLine("[" + sheet.SheetName + "]");
                    for (int r = 0; r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        // A missing row becomes an empty line, so row positions still line up.
                        // row.Cells holds only the cells that exist, so gaps inside a row are
                        // skipped.
                        sb.AppendLine(row == null ? "" : string.Join("|", row.Cells.Select(c => c.ToString())));
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each case names two members and their expected counts for that type's example.
        /// </summary>
        [Theory]
        [InlineData("aov", "numberOfRows", 30, "numberOfColumns", 5)]
        [InlineData("bip", "markers", 9, "numberOfTraits", 2)]
        [InlineData("cmp", "markerNames", 6, "markers", 9)]
        [InlineData("csl", "numberChromosomeSegments", 6, "numberCSSLines", 10)]
        [InlineData("map", "markerNames", 8, "populationSize", 40)]
        [InlineData("met", "markers", 9, "numberOfEnvironments", 3)]
        [InlineData("nam", "familys", 2, "markers", 9)]
        [InlineData("sdl", "chromosomes", 2, "populationSize", 60)]
        public void ImportsExampleFromTextAndBackFromItsWorkbook(string type, string member1, int count1, string member2, int count2)
        {
            FileBase text = Import(Path.Combine(root, "p1"), type, Example(type));
            Assert.True(text.errorNum < 100, text.message);
            string stem = Path.GetFileNameWithoutExtension(Example(type));
            // The input is copied into the project as TYPE\stem\stem.type with backslashes; for
            // example, stem "x" of type bip gives "BIP\x\x.bip".
            Assert.Equal(type.ToUpper() + "\\" + stem + "\\" + stem + "." + type, text.inputFilePath);
            Assert.True(File.Exists(text.filePath));
            Assert.Equal(count1, Count(text, member1));
            Assert.Equal(count2, Count(text, member2));

            string xlsx = Write(text, new XSSFWorkbook(), stem + ".xlsx");
            // The workbook goes into a separate project p2 so the second copy does not land on the
            // first.
            FileBase excel = Import(Path.Combine(root, "p2"), type, xlsx);
            Assert.True(excel.errorNum < 100, excel.message);
            Assert.Equal(count1, Count(excel, member1));
            Assert.Equal(count2, Count(excel, member2));
            string again = Write(excel, new XSSFWorkbook(), stem + "2.xlsx");
            // The second export is compared with the first rather than with the text source, since
            // the two forms differ. Equal dumps mean reading and writing the workbook keeps every
            // cell.
            Assert.Equal(Dump(xlsx), Dump(again));
        }

        [Fact]
        public void XlsExportWrapsRecordsLongerThanARowAndReadsThemBack()
        {
            // 300 individuals: a record has 301 cells, more than the 256 columns of an xls sheet.
            Random random = new Random(3);
            // Seed 3 fixes the values so a failure repeats. Genotypes are 0 to 2, and phenotypes
            // fall from 10 up to 11, written with two decimals.
            string[] genotypes = Enumerable.Range(0, 300).Select(i => random.Next(0, 3).ToString()).ToArray();
            string[] phenotypes = Enumerable.Range(0, 300).Select(i => (10 + random.NextDouble()).ToString("F2")).ToArray();
            string source = Path.Combine(root, "wide.bip");
            Directory.CreateDirectory(root);
            // The 300 in the header matches the 300 values on each marker and trait line.
            File.WriteAllLines(source, new[] { "1", "7", "1", "2", "1", "1", "300", "1", "chr1 2", "m1 1 0", "m2 1 10",
                "m1 " + string.Join(" ", genotypes), "m2 " + string.Join(" ", genotypes), "yield " + string.Join(" ", phenotypes) });
            BIPFile text = (BIPFile)Import(Path.Combine(root, "p1"), "bip", source);
            Assert.True(text.errorNum < 100, text.message);

            // HSSF writes xls, with its 256-column limit, so each 301-cell record must be split
            // across rows and joined again when read.
            string xls = Write(text, new HSSFWorkbook(), "wide.xls");
            BIPFile excel = (BIPFile)Import(Path.Combine(root, "p2"), "bip", xls);
            Assert.True(excel.errorNum < 100, excel.message);
            System.Collections.Generic.List<string> g = null, p = null;
            // Each record comes back as one space-separated line. g[1] is the second marker and
            // p[0] the only trait, so both kinds of wrapped record are checked.
            excel.GetDataOneLine(ref g, ref p);
            Assert.Equal("m2 " + string.Join(" ", genotypes), g[1]);
            Assert.Equal("yield " + string.Join(" ", phenotypes), p[0]);
        }

        [Fact]
        public void SavesBipMappingDataAsCartographerFile()
        {
            BIPFile file = (BIPFile)Import(Path.Combine(root, "p1"), "bip", Example("bip"));
            string mcd = Path.Combine(root, "F2Example.mcd");
            file.WriteCartographer(mcd);
            string[] lines = File.ReadAllLines(mcd);
            Assert.Contains("-Cross   SF2", lines);
            Assert.StartsWith("m6 ", lines[Array.IndexOf(lines, "-Chromosome   chr2") + 1]);
            int markers = Array.IndexOf(lines, "-start markers"), traits = Array.IndexOf(lines, "-start traits");
            // The lines between the marker markers are the 9 marker rows, one per marker, and the
            // first begins with m1. The first two lines after "-start traits" name the two traits
            // in order.
            Assert.Equal(9, Array.IndexOf(lines, "-stop markers") - markers - 1);
            Assert.StartsWith("m1 ", lines[markers + 1]);
            Assert.Equal(new[] { "yield", "height" }, lines.Skip(traits + 1).Take(2).Select(l => l.Split(' ')[0]));
        }

        [Fact]
        public void RejectsAMalformedTextFileWithItsMessage()
        {
            // The header announces 5 markers on chr1 but lists 4.
            string[] lines = File.ReadAllLines(Example("bip")).Where(l => !l.StartsWith("m5 1 ")).ToArray();
            string source = Path.Combine(root, "bad.bip");
            Directory.CreateDirectory(root);
            File.WriteAllLines(source, lines);
            FileBase file = Import(Path.Combine(root, "p1"), "bip", source);
            // errorNum of 100 or more marks a rejected file, and the message must carry some text.
            Assert.True(file.errorNum >= 100);
            Assert.NotEqual(string.Empty, file.message.Trim());
        }

        [Fact]
        public void RejectsAWorkbookWithAMissingSheet()
        {
            XSSFWorkbook workbook = new XSSFWorkbook();
            // The workbook holds only the general-info sheet with one cell, so reading the next
            // sheet fails with ReadingSheet.
            workbook.CreateSheet(Properties.Settings.Default.Data_nameGeneralInfo).CreateRow(0).CreateCell(0).SetCellValue("1");
            FileBase file = Import(Path.Combine(root, "p1"), "sdl", Save(workbook, "part.xlsx"));
            Assert.Equal(ErrType.ReadingSheet, file.errorNum);
            Assert.Contains("empty", file.message);
        }

        [Fact]
        public void RejectsANonIntegerGeneralInfoCellNamingItsPlace()
        {
            XSSFWorkbook workbook = new XSSFWorkbook();
            ISheet info = workbook.CreateSheet(Properties.Settings.Default.Data_nameGeneralInfo);
            info.CreateRow(0).CreateCell(0).SetCellValue("1");
            // "F2" sits where an integer is expected. Row index 1, column 0 is reported 1-based
            // with a letter column, as "row 2, column A".
            info.CreateRow(1).CreateCell(0).SetCellValue("F2");
            // The chromosome and linkage-map sheets exist, though empty, so the expected error is
            // ReadingData rather than a missing sheet.
            workbook.CreateSheet(Properties.Settings.Default.Data_nameChromosome);
            workbook.CreateSheet(Properties.Settings.Default.Data_nameLinkageMap);
            FileBase file = Import(Path.Combine(root, "p1"), "bip", Save(workbook, "info.xlsx"));
            Assert.Equal(ErrType.ReadingData, file.errorNum);
            Assert.Contains("row 2, column A", file.message);
        }

        /// <summary>
        /// Every value field is changed and saved; the file read back into a new object and
        /// saved again must be the same file, so each value is written and read in its place; a
        /// line of spaces in the file changes nothing.
        /// </summary>
        [Theory]
        [InlineData("AOVPar")]
        [InlineData("BIPParMapping")]
        [InlineData("BIPParSimulation")]
        [InlineData("CMPPar")]
        [InlineData("CSLParMapping")]
        [InlineData("CSLParSimulation")]
        [InlineData("MAPPar")]
        [InlineData("METPar")]
        [InlineData("NAMPar")]
        [InlineData("SDLPar")]
        public void ParameterFileSavesAndReadsBack(string className)
        {
            Directory.CreateDirectory(root);
            ParBase par = NewPar(className, "a.par");
            // DeclaredOnly leaves the fields inherited from ParBase alone. Each bool is flipped,
            // each int gains 1 and each double gains 0.25; fields of other types keep their
            // values.
            foreach (FieldInfo f in par.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                object v = f.GetValue(par);
                if (v is bool) f.SetValue(par, !(bool)v);
                else if (v is int) f.SetValue(par, (int)v + 1);
                else if (v is double) f.SetValue(par, (double)v + 0.25);
            }
            string saved = Saved(par);
            // The saved text is rewritten with the line of spaces in front, so the reader must
            // skip that line and saving again must give the text without it.
            File.WriteAllText(par.inputFilePARPathAbs, "   \n" + saved);
            ParBase read = NewPar(className, "a.par");
            read.Read();
            // The read object is pointed at b.par so the second save writes a fresh file instead
            // of overwriting a.par.
            read.inputFilePARPathAbs = Path.Combine(root, "b.par");
            Assert.Equal(saved, Saved(read));
            // A new object with default values must save something different. Otherwise the
            // equality above would hold even if the changed fields never reached the file.
            Assert.NotEqual(saved, Saved(NewPar(className, "c.par")));
        }

        private ParBase NewPar(string className, string name)
        {
            // The class name is used as given: an unknown name gives null, and setting the path
            // then throws.
            ParBase par = (ParBase)typeof(ParBase).Assembly.CreateInstance("ICIM." + className);
            par.inputFilePARPathAbs = Path.Combine(root, name);
            return par;
        }

        private static string Saved(ParBase par)
        {
            // Save writes to inputFilePARPathAbs, and the whole file is then read back as one
            // string.
            par.Save();
            return File.ReadAllText(par.inputFilePARPathAbs);
        }
    }
}
