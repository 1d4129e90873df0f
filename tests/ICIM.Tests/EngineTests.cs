using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// The engine stand-in run as Running starts it (Kernel/ICIMEngine.exe copied beside the input, control
    /// file ICIM.mio, the input's folder as working directory) on inputs written here and parameter files
    /// saved by the program's own Par classes; its results read back by the program's figure readers.
    /// </summary>
    public class EngineTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"));
        private readonly Random random = new Random(7);

        public EngineTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private const int Size = 60;

        /// <summary>An F2 of Size individuals: two chromosomes of four markers 10 cM apart (genotype codes 2, 1, 0).</summary>
        private int[][] F2()
        {
            int[][] codes = Enumerable.Range(0, 8).Select(m => new int[Size]).ToArray();
            for (int i = 0; i < Size; i++)
            {
                for (int c = 0; c < 2; c++)
                {
                    int a = random.Next(2), b = random.Next(2);
                    for (int m = 0; m < 4; m++)
                    {
                        a = m > 0 && random.NextDouble() < 0.1 ? 1 - a : a;
                        b = m > 0 && random.NextDouble() < 0.1 ? 1 - b : b;
                        codes[c * 4 + m][i] = a + b;
                    }
                }
            }
            return codes;
        }

        /// <summary>A trait with an additive effect of the third marker of chromosome 1 (at 20 cM).</summary>
        private string Trait(string name, int[][] codes, double shift)
        {
            return name + " " + string.Join(" ", Enumerable.Range(0, Size).Select(i => (10 + shift + 1.5 * (codes[2][i] - 1) + Gauss()).ToString("0.00")));
        }

        private double Gauss()
        {
            return Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble());
        }

        private static IEnumerable<string> MapAndGenotypes(int[][] codes)
        {
            yield return "chr1 4";
            yield return "chr2 4";
            for (int m = 0; m < 8; m++)
            {
                yield return "m" + (m + 1) + " " + (m / 4 + 1) + " " + (m % 4 * 10);
            }
            for (int m = 0; m < 8; m++)
            {
                yield return "m" + (m + 1) + " " + string.Join(" ", codes[m]);
            }
        }

        /// <summary>Writes TYPE/stem/stem.type and returns the par class's paths set for that folder.</summary>
        private string Input(string type, IEnumerable<string> lines)
        {
            string dir = Path.Combine(folder, type.ToUpper(), "pop1");
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "pop1." + type), lines);
            return dir;
        }

        private static T Par<T>(string dir, T par) where T : ParBase
        {
            par.inputFilePARPathAbs = Path.Combine(dir, "pop1.par");
            return par;
        }

        /// <summary>Starts the engine as Running does; returns its exit code.</summary>
        private static int Run(string dir, string type, out string error)
        {
            string kernel = Path.Combine(Path.GetDirectoryName(typeof(EngineTests).Assembly.Location), "Kernel");
            foreach (string name in new[] { "ICIMEngine.exe", "ICIMKernelLib.dll" })
            {
                File.Copy(Path.Combine(kernel, name), Path.Combine(dir, name), true);
            }
            File.WriteAllLines(Path.Combine(dir, "ICIM.mio"), new[] { "software=10", "module=" + type, "input=pop1." + type, "par=pop1.par", "log=pop1.log", "resultsStem=pop1" });
            Process engine = new Process();
            engine.StartInfo = new ProcessStartInfo(Path.Combine(dir, "ICIMEngine.exe"), "ICIM.mio")
            {
                WorkingDirectory = dir, UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            engine.Start();
            engine.StandardOutput.ReadToEnd();
            error = engine.StandardError.ReadToEnd();
            engine.WaitForExit();
            return engine.ExitCode;
        }

        private static void RunOk(string dir, string type)
        {
            string error;
            Assert.True(Run(dir, type, out error) == 0, error);
        }

        private static T Figures<T>(string dir, string type, string method, int traits) where T : FiguresBase, new()
        {
            T f = new T();
            f.inputFileType = type;
            f.fileName = "pop1." + type;
            f.inputFileResultsPathAbs = dir;
            f.methodName = method;
            f.mappingOrSimulation = 1;
            f.isDominance = type == "bip" || type == "met";
            f.traitNum = traits;
            f.environmentNum = 2;
            f.Read();
            return f;
        }

        /// <summary>Rows of a 2-D result table, and whether a QTL row marks chromosome 1 near 20 cM.</summary>
        private static void AssertScan(Figures2D f, int rowsPerTrait, int traits, bool qtlNear20)
        {
            Assert.Equal(rowsPerTrait * traits, f.dataR.Rows.Count);
            Assert.Equal(traits, f.traitName.Count);
            if (qtlNear20)
            {
                Assert.Contains(f.dataQ.Rows.Cast<DataRow>(), r => (int)r["Chromosome"] == 1 && Math.Abs((double)r["Position"] - 20) <= 5);
            }
        }

        [Fact]
        public void BipRunGivesEveryFigureItsResults()
        {
            int[][] codes = F2();
            string dir = Input("bip", new[] { "1", "7", "1", "2", "1", "2", Size.ToString(), "2" }.Concat(MapAndGenotypes(codes))
                .Concat(new[] { Trait("yield", codes, 0), Trait("height", codes, 3) }));
            BIPParMapping par = Par(dir, new BIPParMapping());
            par.SMAIndicator = par.IMADDIndicator = par.ICIMADDIndicator = par.IMEPIIndicator = par.ICIMEPIIndicator = true;
            par.SGMIndicator = 1;
            par.PTICIMADD = true;
            par.NumPTCIMADD = 20;
            par.StepIMEPI = par.StepICIMEPI = 10;
            par.ThLODIMEPI = par.ThLODICIMEPI = 3;
            par.Save();
            RunOk(dir, "bip");

            AssertScan(Figures<Figures2D>(dir, "bip", "SMA", 2), 8, 2, true);
            AssertScan(Figures<Figures2D>(dir, "bip", "IMADD", 2), 62, 2, true);
            AssertScan(Figures<Figures2D>(dir, "bip", "ICIMADD", 2), 62, 2, true);
            Figures2D sgm = Figures<Figures2D>(dir, "bip", "SGM", 2);
            AssertScan(sgm, 8, 2, false);
            Assert.True(sgm.dataR.Rows.Cast<DataRow>().Max(r => (double)r["FreqDiff"]) > 0.3);
            Figures3D epi = Figures<Figures3D>(dir, "bip", "ICIMEPI", 2);
            Assert.Equal(2, epi.dataDD.Count);
            Assert.Equal(8, epi.dataLOD[0].position.Length);
            Assert.True(epi.dataLOD[0].dataMAX > 3);
            FiguresRing ring = Figures<FiguresRing>(dir, "bip", "IMEPIQ", 2);
            Assert.Contains(ring.pairs, p => p.m_TraitID == 2 && p.m_LOD >= 3);
            string threshold = File.ReadAllLines(Path.Combine(dir, "pop1.tic"))[1];
            Assert.StartsWith("Threshold\t1\t20\t", threshold);
        }

        [Fact]
        public void MetRunGivesAdditiveAndEpistasisResults()
        {
            int[][] codes = F2();
            string dir = Input("met", new[] { "7", "1", "2", "1", "2", Size.ToString(), "2" }.Concat(MapAndGenotypes(codes))
                .Concat(new[] { Trait("env1", codes, 0), Trait("env2", codes, 2) }));
            METPar par = Par(dir, new METPar());
            par.IMADDIndicator = par.IMEPIIndicator = true;
            par.StepIMEPI = 10;
            par.Save();
            RunOk(dir, "met");

            AssertScan(Figures<Figures2D>(dir, "met", "IMADD", 1), 62, 1, true);
            AssertScan(Figures<Figures2D>(dir, "met", "ICIMADD", 1), 62, 1, true);
            Assert.Equal(1, Figures<Figures3D>(dir, "met", "IMEPI", 1).dataLODae.Count);
        }

        [Fact]
        public void NamRunScansWithinFamilies()
        {
            int[][] codes = F2();
            string dir = Input("nam", new[] { "1", "1", "2", "1", "2", "2", "1", "famA 30", "famB 30" }.Concat(MapAndGenotypes(codes))
                .Concat(new[] { Trait("yield", codes, 0) }));
            NAMPar par = Par(dir, new NAMPar());
            par.IMADDIndicator = true;
            par.Save();
            RunOk(dir, "nam");

            AssertScan(Figures<Figures2D>(dir, "nam", "ICIMADD", 1), 62, 1, true);
            AssertScan(Figures<Figures2D>(dir, "nam", "IMADD", 1), 62, 1, true);
        }

        [Fact]
        public void SdlRunTestsSegregationRatios()
        {
            int[][] codes = F2();
            for (int i = 0; i < Size / 2; i++)
            {
                codes[5][i] = 2;
            }
            string dir = Input("sdl", new[] { "7", "1", "2", "1", "2", Size.ToString() }.Concat(MapAndGenotypes(codes)));
            SDLPar par = Par(dir, new SDLPar());
            par.IMADDIndicator = true;
            par.Save();
            RunOk(dir, "sdl");

            Figures2D sma = Figures<Figures2D>(dir, "sdl", "SMA", 1);
            Assert.Equal(8, sma.dataR.Rows.Count);
            Assert.Equal("m6", sma.dataQ.Rows.Cast<DataRow>().OrderByDescending(r => (double)r["LOD"]).First()["MarkerName"]);
            Assert.Equal(62, Figures<Figures2D>(dir, "sdl", "IMADD", 1).dataR.Rows.Count);
        }

        [Fact]
        public void CslRunGivesRowsPerEnvironmentAndThresholds()
        {
            int[][] codes = Enumerable.Range(0, 5).Select(s => Enumerable.Range(0, Size).Select(l => random.Next(3) == 0 ? 2 : 0).ToArray()).ToArray();
            List<string> lines = new List<string> { "1", "5", Size.ToString(), "1", "2", "2" };
            lines.AddRange(codes.Select((c, s) => "seg" + (s + 1) + " " + string.Join(" ", c)));
            for (int r = 0; r < 4; r++)
            {
                lines.Add(Trait("yield_r" + r, codes.Select(c => c.Select(g => g == 2 ? 2 : 1).ToArray()).ToArray(), r));
            }
            string dir = Input("csl", lines);
            CSLParMapping par = Par(dir, new CSLParMapping());
            par.SMAIndicator = par.PTSMA = true;
            par.NumPTSMA = 20;
            par.Save();
            RunOk(dir, "csl");

            Figures2D sma = Figures<Figures2D>(dir, "csl", "SMA", 1);
            Assert.Equal(5 * 3, sma.dataR.Rows.Count);
            Assert.Equal(new[] { 0, 1, 2 }, sma.dataR.Rows.Cast<DataRow>().Select(r => (int)r["Environment"]).Distinct());
            Assert.Equal(5 * 3, Figures<Figures2D>(dir, "csl", "ICIMADD", 1).dataR.Rows.Count);
            CSLFile csl = new CSLFile();
            csl.fileName = "pop1.csl";
            csl.inputFileResultsPathAbs = dir;
            Assert.NotEqual(2.5, csl.GetThresholdCSL("SMA"));
        }

        [Fact]
        public void AovRunGivesTheThreeCharts()
        {
            List<string> lines = new List<string> { "24", "5" };
            for (int g = 1; g <= 4; g++)
            {
                for (int e = 1; e <= 3; e++)
                {
                    for (int r = 1; r <= 2; r++)
                    {
                        lines.Add(g + " " + e + " " + r + " " + (10 + g + 2 * e + g * e / 2.0 + Gauss()).ToString("0.00") + " " + (5 + Gauss()).ToString("0.00"));
                    }
                }
            }
            string dir = Input("aov", lines);
            AOVPar par = Par(dir, new AOVPar());
            par.isFRQ = par.isQQP = par.isPCA = 1;
            par.numberGroups = 6;
            par.Save();
            RunOk(dir, "aov");

            FiguresAOV f = Figures<FiguresAOV>(dir, "aov", "AOVFRQ", 0);
            AOVSetting setting = f.GetSetting();
            Assert.Equal(new List<string> { "Trait1", "Trait2" }, setting.namesFRQ);
            Assert.Equal(24, f.GetPointFRQ("Trait1").Sum(p => p.y));
            Assert.Equal(24, f.GetPointQQP("Trait2").Count);
            Assert.Equal(4 + 3, f.GetPointPCA("Trait1", setting).Count);
        }

        [Fact]
        public void ResultsFollowThePhenotypes()
        {
            int[][] codes = F2();
            string[] head = { "1", "1", "1", "2", "1", "2", Size.ToString(), "1" };
            // Each call draws new phenotypes for the same genotypes.
            Func<string> lod = () =>
            {
                string dir = Input("bip", head.Concat(MapAndGenotypes(codes)).Concat(new[] { Trait("yield", codes, 0) }));
                BIPParMapping par = Par(dir, new BIPParMapping());
                par.SMAIndicator = true;
                par.Save();
                RunOk(dir, "bip");
                return File.ReadAllLines(Path.Combine(dir, "pop1.rsm"))[3].Split('\t')[5];
            };
            Assert.NotEqual(lod(), lod());
        }

        [Fact]
        public void MalformedParameterFileIsRefusedWithoutResults()
        {
            int[][] codes = F2();
            string dir = Input("sdl", new[] { "7", "1", "2", "1", "2", Size.ToString() }.Concat(MapAndGenotypes(codes)));
            File.WriteAllLines(Path.Combine(dir, "pop1.par"), new[] { "! SDL", "1 2.5", "1 x 1" });
            string error;
            Assert.NotEqual(0, Run(dir, "sdl", out error));
            Assert.Contains("pop1.par", error);
            Assert.Empty(Directory.GetFiles(dir, "pop1.r*"));
        }
    }
}
