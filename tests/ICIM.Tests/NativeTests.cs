using System;
using System.Collections.Generic;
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
        private static string Folder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "icim-native-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        private static string Input(string name, string text)
        {
            string path = Path.Combine(Folder(), name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void EveryExampleLoadsThroughItsCheck()
        {
            string project = Folder();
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
            DllFortran dll = new DllFortran(); // as FormTool2pointREC binds it
            dll.DoFortran();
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

        private static T Load<T>(string name, string text) where T : FileBase, new()
        {
            string source = Input(name, text);
            T input = new T();
            input.Initialization(1, Path.GetDirectoryName(source), Path.GetExtension(name).Substring(1));
            input.OpenFile(source);
            return input;
        }

        [Fact]
        public void MapCheckReturnsNamesAnchorsClassesAndSegregation()
        {
            MAPFile map = Load<MAPFile>("pop.map", "7\n1\n1\n3\n5\nm1 2 1 0 -1 2\nm2 1 1 2 0 0\nm3 12 0 12 12 0\nm1 0\nm2 0\nm3 1\n");
            Assert.Equal(0, map.errorNum);
            Assert.Equal(new[] { "m1", "m2", "m3" }, map.markerNames);
            Assert.Equal(new[] { 0, 0, 1 }, map.anchor);
            Assert.Equal(new[] { 2, 1, 1, 1 }, new[] { map.in1[0], map.in2[0], map.in3[0], map.in4[0] });
            Assert.Equal(new[] { 1, 1, 12 }, map.codomID);
            // F2: m1 observed 2:1:1 against 1:2:1 (chi 1.5, 2 df); m3 dominant 3:2 against 3:1 (chi 0.6, 1 df).
            Assert.Equal(1.5, map.chiValue[0], 4);
            Assert.Equal(Math.Exp(-0.75), map.pValue[0], 4);
            Assert.Equal(0.6, map.chiValue[2], 4);
        }

        [Fact]
        public void MalformedGenotypeIsRejectedWithTheFaultInTheLog()
        {
            BIPFile bip = Load<BIPFile>("pop1.bip", "1\n7\n1\n2\n1\n1\n4\n1\nchr1 2\nm1 1 0\nm2 1 12.5\nm1 2 1 0 -1\nm2 2 x 1 0\ntrait1 10.1 9.8 11.0 10.4\n");
            Assert.True(bip.errorNum >= 100);
            string log = bip.message;
            Assert.Contains("m2", log);
            Assert.Contains("'x'", log);
        }

        [Fact]
        public void MapGroupsOrdersAndRipplesTwoLinkageGroups()
        {
            // Doubled haploids: m1-m2-m3 and m4-m5-m6 one recombinant apart, the two sets unlinked;
            // the file lists them as m3 m4 m1 m6 m2 m5.
            string a = "2 2 2 2 2 0 0 0 0 0 2 2 2 2 2 0 0 0 0 0", b = "2 0 2 0 2 0 2 0 2 0 2 0 2 0 2 0 2 0 2 0";
            string m2 = "0" + a.Substring(1), m3 = m2.Substring(0, 10) + "2" + m2.Substring(11);
            string m5 = b.Substring(0, 4) + "0" + b.Substring(5), m6 = m5.Substring(0, 14) + "2" + m5.Substring(15);
            MAPFile map = Load<MAPFile>("pop.map", "3\n1\n2\n6\n20\nm3 " + m3 + "\nm4 " + b + "\nm1 " + a + "\nm6 " + m6 + "\nm2 " + m2 +
                "\nm5 " + m5 + "\nm3 0\nm4 0\nm1 0\nm6 0\nm2 0\nm5 0\n");
            int n = map.numberOfMarkers, error = 0;
            int[] anchor = map.anchor;
            int[] group = new int[n];
            map.MAPGROUPING(TypeSoftware.SoftwareMAP, 1, 1, 3.0f, n, anchor, group, ref error);
            Assert.Equal(new[] { 1, 2, 1, 2, 1, 2 }, group);

            int[] size = { 3, 3 }, status = { 2, 2 }, order = { 1, 3, 5, 2, 4, 6 };
            float[] position = new float[n];
            int genome = 2;
            map.MAPORDERINGALL(TypeSoftware.SoftwareMAP, 1, 3, 1, 5, 1, n, 2, size, status, ref genome, anchor, group, order, position, ref error);
            Assert.Equal(5, order[1]); // m2 between m1 and m3
            Assert.Equal(6, order[4]); // m5 between m4 and m6
            double kosambi = 25 * Math.Log(1.1 / 0.9); // r = 0.05
            Assert.Equal(new double[] { 0, kosambi, 2 * kosambi }, new double[] { position[0], position[1], position[2] }, new Tolerance());

            int[] one = { 3, 1, 5 };
            float[] pos = new float[3];
            map.MAPRIPPLING(TypeSoftware.SoftwareMAP, 3, 5, 3, one, pos, ref error);
            Assert.Equal(5, one[1]);

            map.MAPGROUPREVERSE(3, one, pos);
            Assert.Equal(5, one[1]);
            Assert.Equal(new double[] { 0, kosambi, 2 * kosambi }, new double[] { pos[0], pos[1], pos[2] }, new Tolerance());
        }

        private static CMPLinkage OrderedCmpExample()
        {
            string project = Folder();
            CMPLinkage link = new CMPLinkage();
            link.mapFile.Initialization(1, project, "cmp");
            link.mapFile.OpenFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Examples", "CMP", "CMPExample.cmp"));
            link.GetData();
            link.Group();
            link.OrderAll();
            return link;
        }

        [Fact]
        public void CmpExampleBuildsTheConsensusMapAndItsSummary()
        {
            CMPLinkage link = OrderedCmpExample();
            link.RipplingAll();
            link.Output();
            // The view moves the summary into Results, where GetChr reads it.
            string sum = Path.Combine(link.mapFile.folderFile, "CMPExample.sum");
            Directory.CreateDirectory(link.mapFile.inputFileResultsPathAbs);
            File.Move(sum, link.mapFile.GetResultPath("sum"));
            List<ChrData> chrs = link.mapFile.GetChr("sum", link.mapFile.markerSpaceType);
            Assert.Single(chrs);
            Assert.Equal(new[] { "m1", "m2", "m3", "m4", "m5", "m6" }, chrs[0].MarkerNames);
            // mapA gives m1..m5, mapB m5-m6; m2-m3 is the mean of both maps (11.5 and 12.8).
            Assert.Equal(new[] { 0, 10.5, 22.65, 35.85, 48.65, 62.15 }, chrs[0].Dis.ToArray(), new Tolerance());
        }

        [Fact]
        public void MarkerMovedOutAndTriedBackReturnsToItsPlace()
        {
            CMPLinkage link = OrderedCmpExample();
            link.GroupMarkerMove(4, 2, 3); // m4 to the end of Unlinked (group count + 1)
            Assert.Equal(new[] { 4 }, link.unlinkedMarkers);
            Assert.Equal(new[] { 1, 2, 3, 5, 6 }, link.chromosomes[0].MarkerId);
            // positions follow the new order: m3-m5 is the mean of both maps (26.0, 24.7)
            Assert.Equal(22.65 + 25.35, link.chromosomes[0].Dis[3], 2);

            link.GroupMarkerMove(4, 1, 4); // Try: the best place in group 1
            Assert.Empty(link.unlinkedMarkers);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, link.chromosomes[0].MarkerId);
        }

        private class Tolerance : IEqualityComparer<double>
        {
            public bool Equals(double x, double y) { return Math.Abs(x - y) < 0.01; }
            public int GetHashCode(double v) { return 0; }
        }
    }
}
