using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// The data behind the figure windows, as the Figures menu gets it: an imported input, small
    /// result files in its Results folder, then GetFiguresClass (menu flags) and
    /// GetFiguresDataClass(method).
    /// </summary>
    public class FiguresDataTests : TempFolder
    {

        private FileBase Input(string type, params string[] results)
        {
            FileBase file = FileTests.Import(root, type, FileTests.Example(type));
            Assert.True(file.errorNum < 100, file.message);
            Directory.CreateDirectory(file.inputFileResultsPathAbs);
            for (int i = 0; i < results.Length; i += 2)
            {
                File.WriteAllText(file.GetResultPath(results[i]), results[i + 1]);
            }
            return file;
        }

        /// <summary>
        /// ICIM epistasis is off by default; the parameter pane switches it on.
        /// </summary>
        private static void EpistasisOn(FileBase file)
        {
            BIPParMapping par = (BIPParMapping)file.GetParClass();
            par.ICIMEPIIndicator = true;
            par.Save();
        }

        [Fact]
        public void Figures2DReadsBipIcimScanAndQtl()
        {
            // F2 input: dominance, so field 9 is EstD.
            string ric = "TraitID TraitName Chromosome Position Left Right LOD PVE EstA EstD\n"
                + "1 yield 1 0 m1 m2 1.2 3.0 0.4 0.1\n1 yield 1 10 m2 m3 4.5 12.0 1.1 0.2\n1 yield 2 0 m6 m7 0.3 1.0 0.1 0.0\n"
                + "2 height 1 0 m1 m2 0.2 0.5 0.1 0.0\n2 height 1 10 m2 m3 0.4 0.9 0.2 0.1\n2 height 2 0 m6 m7 3.1 9.5 -0.9 0.3\n";
            string qic = "TraitID TraitName Chromosome Position Left Right LOD PVE EstA EstD\n1 yield 1 10 m2 m3 4.5 12.0 1.1 0.2\n";
            FileBase file = Input("bip", "ric", ric, "qic", qic);
            Assert.True(file.GetFiguresClass().figuresICIMADD);

            Figures2D figures = (Figures2D)file.GetFiguresDataClass("ICIMADD");
            Assert.Equal(new List<string> { "yield", "height" }, figures.traitName);
            Assert.Equal(6, figures.dataR.Rows.Count);
            double[] position = null;
            List<double[]> lod = null;
            figures.GetLOD(1, ref position, ref lod, figures.traitNum);
            Assert.Equal(new double[] { 0, 10 }, position);
            Assert.Equal(new double[] { 0.2, 0.4 }, lod[1]);
            Assert.Equal(0.3, Convert.ToDouble(figures.dataR.Select("Chromosome = 2 AND TraitID = 2")[0]["EstD"]));
            Assert.Single(figures.dataQ.Rows);
            Assert.Equal(4.5, figures.GetMaxLod());
        }

        [Fact]
        public void Figures3DBuildsOneSymmetricSurfacePerTrait()
        {
            string head = "TraitID TraitName Chr1 Pos1 L1 R1 Chr2 Pos2 L2 R2 LOD PVE AA AD DA DD LODae\n";
            string rice = head + "1 yield 1 0 m1 m2 1 10 m2 m3 2.0 5 0.5 0.1 0.2 0.3 0\n"
                + "1 yield 1 0 m1 m2 2 0 m6 m7 6.0 9 -0.8 0 0 0 0\n1 yield 1 10 m2 m3 2 0 m6 m7 1.0 2 0.1 0 0 0 0\n"
                + "2 height 1 0 m1 m2 2 0 m6 m7 3.0 4 0.4 0 0 0 0\n";
            FileBase file = Input("bip", "rice", rice);
            EpistasisOn(file);
            Assert.True(file.GetFiguresClass().figuresICIMEPI);

            Figures3D figures = (Figures3D)file.GetFiguresDataClass("ICIMEPI");
            Assert.Equal(2, figures.dataLOD.Count);
            Assert.Equal(2, figures.dataDD.Count);
            Assert.Empty(figures.dataLODae);
            EPIRData yield = figures.dataLOD[0];
            Assert.Equal(new[] { 1, 1, 2 }, yield.chromosomeID);
            Assert.Equal(new double[] { 0, 10, 0 }, yield.position);
            Assert.Equal(6.0, yield.data[0, 2]);
            Assert.Equal(6.0, yield.data[2, 0]);
            Assert.Equal(6.0, yield.dataMAX);
            Assert.Equal(1.0, yield.dataMIN);
            Assert.Equal(-0.8, figures.dataAA[0].dataMIN);
            Assert.Equal(2, figures.dataLOD[1].position.Length);
        }

        [Fact]
        public void FiguresRingReadsTheEpistaticPairs()
        {
            string qice = "TraitID TraitName Chr1 Pos1 L1 R1 Chr2 Pos2 L2 R2 LOD PVE AA\n"
                + "1 yield 1 0 m1 m2 2 0 m6 m7 6.0 9 -0.8\n1 yield 1 10 m2 m3 2 20 m7 m8 3.2 4 0.5\n";
            FileBase file = Input("bip", "rice", "head\n", "qice", qice);
            EpistasisOn(file);
            Assert.True(file.GetFiguresClass().figuresICIMEPI);

            FiguresRing figures = (FiguresRing)file.GetFiguresDataClass("ICIMEPIQ");
            Assert.Equal(2, figures.pairs.Count);
            Assert.Equal(2, figures.pairs[1].m_Chromosome2);
            Assert.Equal(3.2, figures.pairs[1].m_LOD);
            Assert.Equal(new List<string> { "yield", "trait2" }, figures.traitName);
        }

        [Fact]
        public void FiguresAovReadsFrequencyQqAndBiplotData()
        {
            string frq = "TraitName MidValue Frequency\nTrait1 10.5 3\nTrait1 11.5 7\nTrait2 50 4\n";
            string qqp = "TraitName Expected Observed\nTrait1 -1.0 -0.8\nTrait1 1.0 1.3\n";
            string pca = "TraitName Type Id X Y\nTrait1 GGE G1 0.5 0.2\nTrait1 GGE E1 -0.4 0.6\nTrait1 AMMI G1 10 0.3\nTrait1 AMMI E1 12 -0.3\n";
            FileBase file = Input("aov", "frq", frq, "qqp", qqp, "pca", pca);
            Assert.True(file.GetFiguresClass().figuresAOV);

            FiguresAOV figures = (FiguresAOV)file.GetFiguresDataClass("AOVPCA");
            Assert.Equal(3, figures.frq.Count);
            AOVSetting setting = figures.GetSetting();
            Assert.Equal(new List<string> { "Trait1", "Trait2" }, setting.namesFRQ);
            Assert.Equal(new List<string> { "Trait1" }, setting.selectionsFRQ);
            Assert.Equal(11.5, figures.GetPointFRQ("Trait1")[1].x);
            Assert.Equal(7, figures.GetSizeFRQ(setting).yMax);
            Assert.Equal(1.3, figures.GetSizeQQP(setting).yMax);

            setting.isGGE = false;
            setting.isAMMI = true;
            List<AOVPoint> points = figures.GetPointPCA("Trait1", setting);
            Assert.Equal(new[] { "G1", "E1" }, points.Select(p => p.id));
            Assert.All(points, p => Assert.Equal("AMMI", p.type));
            Assert.Equal(11, figures.GetSize(points).xMiddle);
        }

        [Fact]
        public void LinkageMapOfAMapInputComesFromItsSummary()
        {
            string sum = "! Linkage map\nGroup G1 2\n4 mk4 0.000\n1 mk1 12.500\nGroup G2 1\n3 mk3 0.000\n! Unlinked 2 mk2\n";
            FileBase file = Input("map", "sum", sum);
            Assert.True(file.GetFiguresClass().figuresLinkageMap);

            List<ChrData> map = file.GetChromosomes();
            Assert.Equal(new[] { "G1", "G2" }, map.Select(c => c.ChrName));
            Assert.Equal(new List<int> { 4, 1 }, map[0].MarkerId);
            Assert.Equal(new List<string> { "mk4", "mk1" }, map[0].MarkerNames);
            Assert.Equal(12.5, map[0].GetLength());
        }
    }
}
