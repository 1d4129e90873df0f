using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.IO;
using System.Linq;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// The engine stand-in run by the program's Running (Kernel/ICIMEngine.exe copied beside the input,
    /// control file ICIM.mio, the input's folder as working directory) on the example inputs and parameter files
    /// saved by the program's own Par classes; its results read back by the program's figure readers.
    /// </summary>
    public class EngineTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"));

        public EngineTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static readonly string bin = Path.GetDirectoryName(typeof(EngineTests).Assembly.Location);

        /// <summary>Copies the module's example input into TYPE/stem/ as the program imports it; returns that folder.</summary>
        private string Example(string type, out string fileName)
        {
            string source = FileTests.Example(type);
            fileName = Path.GetFileName(source);
            string dir = Path.Combine(folder, type.ToUpper(), fileName.Remove(fileName.IndexOf('.')));
            Directory.CreateDirectory(dir);
            File.Copy(source, Path.Combine(dir, fileName));
            return dir;
        }

        private static T Par<T>(string dir, string fileName, T par) where T : ParBase
        {
            par.inputFilePARPathAbs = Path.Combine(dir, fileName.Remove(fileName.IndexOf('.')) + ".par");
            return par;
        }

        /// <summary>Runs the engine through the program's Running on the input in dir; returns its exit code.</summary>
        private int Run(string dir, string fileName, out string error)
        {
            string rel = Path.GetFileName(Path.GetDirectoryName(dir)) + "\\" + Path.GetFileName(dir) + "\\" + fileName;
            Running running = new Running(TypeSoftware.SoftwareICIM, new Project(folder, "P"), rel);
            StringBuilder errors = new StringBuilder();
            ManualResetEvent exited = new ManualResetEvent(false);
            running.eventRunningErrorMessage += (r, e) => { lock (errors) errors.AppendLine(e.Message); };
            running.eventRunningExite += (r, e) => exited.Set();
            running.Start_running();
            Assert.True(exited.WaitOne(120000));
            error = errors.ToString();
            return running.DosBox.ExitCode;
        }

        private void RunOk(string dir, string fileName)
        {
            string error;
            Assert.True(Run(dir, fileName, out error) == 0, error);
        }

        /// <summary>A figure reader set up as the input file classes' GetFiguresDataClass set it, then Read.</summary>
        private static T Figures<T>(string dir, string fileName, string method, int traits) where T : FiguresBase, new()
        {
            T f = new T();
            f.inputFileType = Path.GetExtension(fileName).Substring(1);
            f.fileName = fileName;
            f.inputFileResultsPathAbs = dir;
            f.methodName = method;
            f.mappingOrSimulation = 1;
            f.isDominance = f.inputFileType == "bip" || f.inputFileType == "met";
            f.traitNum = traits;
            f.environmentNum = 2;
            f.Read();
            return f;
        }

        /// <summary>Every trait has its scan (at least the map's markers: the forms need two rows) and a QTL.</summary>
        private static void AssertScan(Figures2D f, int traits, int markers)
        {
            Assert.Equal(traits, f.traitName.Count);
            for (int t = 1; t <= traits; t++)
            {
                Assert.True(f.dataR.Select("TraitID = " + t).Length >= markers);
            }
            Assert.NotEmpty(f.dataQ.Rows);
        }

        [Fact]
        public void BipRunGivesEveryFigureItsResults()
        {
            string fileName, dir = Example("bip", out fileName);
            BIPParMapping par = Par(dir, fileName, new BIPParMapping());
            par.SMAIndicator = par.IMADDIndicator = par.ICIMADDIndicator = par.IMEPIIndicator = par.ICIMEPIIndicator = true;
            par.SGMIndicator = 1;
            par.ThLODSGM = 2.5;
            par.PTICIMADD = true;
            par.NumPTCIMADD = 20;
            par.StepIMEPI = par.StepICIMEPI = 10;
            par.ThLODIMEPI = par.ThLODICIMEPI = 3;
            par.Save();
            RunOk(dir, fileName);

            Figures2D sma = Figures<Figures2D>(dir, fileName, "SMA", 2);
            AssertScan(sma, 2, 9);
            Assert.Equal(18, sma.dataR.Rows.Count);
            AssertScan(Figures<Figures2D>(dir, fileName, "IMADD", 2), 2, 9);
            AssertScan(Figures<Figures2D>(dir, fileName, "ICIMADD", 2), 2, 9);
            Figures2D sgm = Figures<Figures2D>(dir, fileName, "SGM", 2);
            AssertScan(sgm, 2, 9);
            Assert.Contains(sgm.dataR.Rows.Cast<DataRow>(), r => (double)r["FreqDiff"] != 0);
            Figures3D epi = Figures<Figures3D>(dir, fileName, "ICIMEPI", 2);
            Assert.Equal(2, epi.dataDD.Count);
            Assert.True(epi.dataLOD[1].position.Length >= 9);
            Assert.True(epi.dataLOD[1].dataMAX > 3);
            FiguresRing ring = Figures<FiguresRing>(dir, fileName, "IMEPIQ", 2);
            Assert.Contains(ring.pairs, p => p.m_TraitID == 2 && p.m_LOD >= 3);
            Assert.StartsWith("Threshold\t1\t20\t", File.ReadAllLines(Path.Combine(dir, "F2Example.tic"))[1]);
        }

        [Fact]
        public void MetRunGivesAdditiveAndEpistasisResults()
        {
            string fileName, dir = Example("met", out fileName);
            METPar par = Par(dir, fileName, new METPar());
            par.IMADDIndicator = par.IMEPIIndicator = true;
            par.StepIMEPI = 10;
            par.Save();
            RunOk(dir, fileName);

            AssertScan(Figures<Figures2D>(dir, fileName, "IMADD", 1), 1, 9);
            AssertScan(Figures<Figures2D>(dir, fileName, "ICIMADD", 1), 1, 9);
            Assert.Single(Figures<Figures3D>(dir, fileName, "IMEPI", 1).dataLODae);
        }

        [Fact]
        public void NamRunScansEveryTrait()
        {
            string fileName, dir = Example("nam", out fileName);
            NAMPar par = Par(dir, fileName, new NAMPar());
            par.IMADDIndicator = true;
            par.Save();
            RunOk(dir, fileName);

            AssertScan(Figures<Figures2D>(dir, fileName, "ICIMADD", 2), 2, 9);
            AssertScan(Figures<Figures2D>(dir, fileName, "IMADD", 2), 2, 9);
        }

        [Fact]
        public void SdlRunTestsSegregationRatios()
        {
            string fileName, dir = Example("sdl", out fileName);
            SDLPar par = Par(dir, fileName, new SDLPar());
            par.IMADDIndicator = true;
            par.Save();
            RunOk(dir, fileName);

            Figures2D sma = Figures<Figures2D>(dir, fileName, "SMA", 1);
            Assert.Equal(9, sma.dataR.Rows.Count);
            Assert.NotEmpty(sma.dataQ.Rows);
            Assert.True(Figures<Figures2D>(dir, fileName, "IMADD", 1).dataR.Rows.Count > 9);
        }

        [Fact]
        public void CslRunGivesRowsPerEnvironmentAndThresholds()
        {
            string fileName, dir = Example("csl", out fileName);
            CSLParMapping par = Par(dir, fileName, new CSLParMapping());
            par.SMAIndicator = par.PTSMA = true;
            par.NumPTSMA = 20;
            par.Save();
            RunOk(dir, fileName);

            Figures2D sma = Figures<Figures2D>(dir, fileName, "SMA", 1);
            Assert.Equal(6 * 3, sma.dataR.Rows.Count);
            Assert.Equal(new[] { 0, 1, 2 }, sma.dataR.Rows.Cast<DataRow>().Select(r => (int)r["Environment"]).Distinct());
            Assert.Equal(6 * 3, Figures<Figures2D>(dir, fileName, "ICIMADD", 1).dataR.Rows.Count);
            CSLFile csl = new CSLFile();
            csl.fileName = fileName;
            csl.inputFileResultsPathAbs = dir;
            Assert.NotEqual(2.5, csl.GetThresholdCSL("SMA"));
        }

        [Fact]
        public void AovRunGivesTheThreeCharts()
        {
            string fileName, dir = Example("aov", out fileName);
            AOVPar par = Par(dir, fileName, new AOVPar());
            par.isFRQ = par.isQQP = par.isPCA = 1;
            par.numberGroups = 6;
            par.Save();
            RunOk(dir, fileName);

            FiguresAOV f = Figures<FiguresAOV>(dir, fileName, "AOVFRQ", 0);
            AOVSetting setting = f.GetSetting();
            Assert.Equal(new List<string> { "Trait1", "Trait2" }, setting.namesFRQ);
            Assert.Equal(30, f.GetPointFRQ("Trait1").Sum(p => p.y));
            Assert.Equal(30, f.GetPointQQP("Trait2").Count);
            Assert.Equal(5 + 3, f.GetPointPCA("Trait1", setting).Count);
        }

        [Fact]
        public void ResultsFollowThePhenotypes()
        {
            string fileName, dir = Example("bip", out fileName);
            BIPParMapping par = Par(dir, fileName, new BIPParMapping());
            par.SMAIndicator = true;
            par.Save();
            Func<string[]> lods = () =>
            {
                RunOk(dir, fileName);
                return File.ReadAllLines(Path.Combine(dir, "F2Example.rsm")).Select(l => l.Split('\t')[5]).ToArray();
            };
            string[] before = lods();
            string path = Path.Combine(dir, fileName);
            File.WriteAllLines(path, File.ReadAllLines(path).Select(l => l.StartsWith("yield ") ? "yield " + string.Join(" ", l.Split(' ').Skip(1).Reverse()) : l));
            Assert.NotEqual(before, lods());
        }

        [Fact]
        public void MalformedParameterFileIsRefusedWithoutResults()
        {
            string fileName, dir = Example("sdl", out fileName);
            File.WriteAllLines(Path.Combine(dir, "SDLExample.par"), new[] { "! SDL", "1 2.5", "1 x 1" });
            string error;
            Assert.NotEqual(0, Run(dir, fileName, out error));
            Assert.Contains("SDLExample.par", error);
            Assert.Empty(Directory.GetFiles(dir, "SDLExample.r*"));
        }
    }
}
