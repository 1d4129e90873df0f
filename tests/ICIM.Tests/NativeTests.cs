using System;
using System.IO;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// The native calls as the program binds them (DllFortran.DoFortran on Kernel/ICIMKernel.dll, which
    /// loads it through the kernel32 stand-in).
    /// </summary>
    public class NativeTests
    {
        private const int NameLen = 20;

        private static DllFortran Bind()
        {
            DllFortran dll = new DllFortran();
            dll.DoFortran();
            return dll;
        }

        private static string Input(string name, string text)
        {
            string folder = Path.Combine(Path.GetTempPath(), "icim-native-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static string Name(int[,] codes, int n)
        {
            string s = string.Empty;
            for (int a = 0; a < NameLen; a++) { s += (char)codes[a, n]; }
            return s;
        }

        [Fact]
        public void EveryExampleLoadsThroughItsCheck()
        {
            string project = Path.GetDirectoryName(Input("x", ""));
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Examples"), "*.*", SearchOption.AllDirectories))
            {
                string type = Path.GetExtension(file).Substring(1);
                FileBase input = (FileBase)Activator.CreateInstance(Type.GetType("ICIM." + type.ToUpper() + "File, ICIM"));
                input.Initialization(1, project, type);
                input.OpenFile(file);
                Assert.True(input.errorNum == 0, file + ": " + input.message);
                Assert.Contains("No error", input.message);
            }
        }

        [Fact]
        public void TwoPointRecombinationOfBackcrossCounts()
        {
            DllFortran dll = Bind();
            // 100 backcross individuals, 20 recombinants: r = 0.2, SE = sqrt(r(1-r)/n) = 0.04.
            float[] n = { 40, 10, 0, 10, 40, 0, 0, 0, 0 };
            float r = 0, se = 0, lod = 0, p = 0, haldane = 0, kosambi = 0;
            dll.TOOLTWOPOINTREC(1, 1, n, ref r, ref se, ref lod, ref p, ref haldane, ref kosambi);
            Assert.Equal(0.2, r, 4);
            Assert.Equal(0.04, se, 3);
            Assert.Equal(100 * Math.Log10(2) + 20 * Math.Log10(0.2) + 80 * Math.Log10(0.8), lod, 2);
            Assert.Equal(-50 * Math.Log(0.6), haldane, 2);
            Assert.Equal(25 * Math.Log(1.4 / 0.6), kosambi, 2);
            Assert.True(p < 1e-8);
        }

        [Fact]
        public void MapCheckReturnsNamesAnchorsClassesAndSegregation()
        {
            DllFortran dll = Bind();
            string path = Input("pop.map", "7\n1\n1\n3\n5\nm1 2 1 0 -1 2\nm2 1 1 2 0 0\nm3 12 0 12 12 0\nm1 0\nm2 0\nm3 1\n");
            int markers = 0, error = 0;
            dll.MAPFINDNUMMARKERS(path.Length, path, ref markers, ref error);
            Assert.Equal(3, markers);
            int[,] names = new int[NameLen, markers];
            int[] anchor = new int[3], in1 = new int[3], in2 = new int[3], in3 = new int[3], in4 = new int[3], codom = new int[3];
            float[] chi = new float[3], p = new float[3];
            dll.CHECKERRORMAP(path.Length, path, markers, names, anchor, in1, in2, in3, in4, codom, chi, p, ref error);
            Assert.Equal(0, error);
            Assert.Equal("m3".PadRight(NameLen), Name(names, 2));
            Assert.Equal(new[] { 0, 0, 1 }, anchor);
            Assert.Equal(new[] { 2, 1, 1, 1 }, new[] { in1[0], in2[0], in3[0], in4[0] });
            Assert.Equal(new[] { 1, 1, 12 }, codom);
            // F2: m1 observed 2:1:1 against 1:2:1 (chi 1.5, 2 df); m3 dominant 3:2 against 3:1 (chi 0.6, 1 df).
            Assert.Equal(1.5, chi[0], 4);
            Assert.Equal(Math.Exp(-0.75), p[0], 4);
            Assert.Equal(0.6, chi[2], 4);
            Assert.Contains("No error", File.ReadAllText(Path.ChangeExtension(path, "log")));
        }

        [Fact]
        public void MalformedGenotypeIsRejectedWithTheFaultInTheLog()
        {
            DllFortran dll = Bind();
            string path = Input("pop1.bip", "1\n7\n1\n2\n1\n1\n4\n1\nchr1 2\nm1 1 0\nm2 1 12.5\nm1 2 1 0 -1\nm2 2 x 1 0\ntrait1 10.1 9.8 11.0 10.4\n");
            int error = 0;
            dll.CHECKERRORBIP(path.Length, path, ref error);
            Assert.True(error >= 100);
            string log = File.ReadAllText(Path.ChangeExtension(path, "log"));
            Assert.Contains("m2", log);
            Assert.Contains("'x'", log);
        }

        [Fact]
        public void MapGroupsOrdersAndRipplesTwoLinkageGroups()
        {
            DllFortran dll = Bind();
            // Doubled haploids: m1-m2-m3 and m4-m5-m6 one recombinant apart, the two sets unlinked;
            // the file lists them as m3 m4 m1 m6 m2 m5.
            string a = "2 2 2 2 2 0 0 0 0 0 2 2 2 2 2 0 0 0 0 0", b = "2 0 2 0 2 0 2 0 2 0 2 0 2 0 2 0 2 0 2 0";
            string m2 = "0" + a.Substring(1), m3 = m2.Substring(0, 10) + "2" + m2.Substring(11);
            string m5 = b.Substring(0, 4) + "0" + b.Substring(5), m6 = m5.Substring(0, 14) + "2" + m5.Substring(15);
            string path = Input("dh.map", "3\n1\n2\n6\n20\nm3 " + m3 + "\nm4 " + b + "\nm1 " + a + "\nm6 " + m6 + "\nm2 " + m2 +
                "\nm5 " + m5 + "\nm3 0\nm4 0\nm1 0\nm6 0\nm2 0\nm5 0\n");
            int n = 0, error = 0;
            dll.MAPFINDNUMMARKERS(path.Length, path, ref n, ref error);
            int[] anchor = new int[n], c = new int[n], codom = new int[n];
            dll.CHECKERRORMAP(path.Length, path, n, new int[NameLen, n], anchor, c, c, c, c, codom, new float[n], new float[n], ref error);
            int[] group = new int[n];
            dll.MAPGROUPING(TypeSoftware.SoftwareMAP, 1, 1, 3.0f, n, anchor, group, ref error);
            Assert.Equal(new[] { 1, 2, 1, 2, 1, 2 }, group);

            int[] size = { 3, 3 }, status = { 2, 2 }, order = { 1, 3, 5, 2, 4, 6 };
            float[] position = new float[n];
            int genome = 2;
            dll.MAPORDERINGALL(TypeSoftware.SoftwareMAP, 1, 3, 1, 5, 1, n, 2, size, status, ref genome, anchor, group, order, position, ref error);
            Assert.Equal(5, order[1]); // m2 between m1 and m3
            Assert.Equal(6, order[4]); // m5 between m4 and m6
            double kosambi = 25 * Math.Log(1.1 / 0.9); // r = 0.05
            Assert.Equal(new[] { 0, kosambi, 2 * kosambi }, Array.ConvertAll(new[] { position[0], position[1], position[2] }, v => Math.Round(v, 3)), new Tolerance());

            int[] one = { 3, 1, 5 };
            float[] pos = new float[3];
            dll.MAPRIPPLING(TypeSoftware.SoftwareMAP, 3, 5, 3, one, pos, ref error);
            Assert.Equal(5, one[1]);

            dll.MAPGROUPREVERSE(3, one, pos);
            Assert.Equal(0, pos[0]);
        }

        private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) { return Math.Abs(x - y) < 0.01; }
            public int GetHashCode(double v) { return 0; }
        }
    }
}
