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
        /// The Q-Q plot and biplot data of an AOV input (the window tests draw its frequencies):
        /// the biplot shows only the points of the chosen analysis.
        /// </summary>
        [Fact]
        public void FiguresAovReadsQqAndBiplotData()
        {
            string frq = "TraitName MidValue Frequency\nTrait1 10.5 3\nTrait1 11.5 7\nTrait2 50 4\n";
            string qqp = "TraitName Expected Observed\nTrait1 -1.0 -0.8\nTrait1 1.0 1.3\n";
            string pca = "TraitName Type Id X Y\nTrait1 GGE G1 0.5 0.2\nTrait1 GGE E1 -0.4 0.6\nTrait1 AMMI G1 10 0.3\nTrait1 AMMI E1 12 -0.3\n";
            FileBase file = Input("aov", "frq", frq, "qqp", qqp, "pca", pca);
            Assert.True(file.GetFiguresClass().figuresAOV);

            FiguresAOV figures = (FiguresAOV)file.GetFiguresDataClass("AOVPCA");
            AOVSetting setting = figures.GetSetting();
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
