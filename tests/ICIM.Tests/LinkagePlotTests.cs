using System.Collections.Generic;
using System.Drawing;
using QTLPlot;
using Xunit;

namespace ICIM.Tests
{
    public class LinkagePlotTests
    {
        private static LinkagePlotData Chromosome()
        {
            LinkagePlotData data = new LinkagePlotData();
            data.dataLinkageName = "Chr1";
            data.dataLinkageID = 1;
            data.dataSpaceType = 2;
            data.dataMarkerPosition = new double[] { 0, 12.5, 30.2, 47.9, 66.0 };
            data.dataMarkerName = new string[] { "m1", "m2", "m3", "m4", "m5" };
            data.dataTraitName = new List<string> { "yield" };
            data.lodMax = 7;
            data.dataLOD = new LinkageLOD();
            data.dataLOD.dataLOD_Pos = new double[] { 0, 10, 20, 30, 40, 50, 60, 66 };
            data.dataLOD.dataLOD_LOD.Add(new double[] { 0.5, 1.2, 3.8, 6.1, 2.0, 1.1, 0.4, 0.2 });
            return data;
        }

        private static int Dark(Color c)
        {
            return c.A > 0 && c.R + c.G + c.B < 600 ? 1 : 0;
        }

        [Fact]
        public void DrawsChromosomeBarAndLodAxis()
        {
            LinkagePlotPar par = new LinkagePlotPar();
            par.isLOD = true;
            par.isMarkerName = true;
            par.mapMethod = ICIMMethod.ICIMADD;
            par.isTrait.Add(true);
            LinkagePlot plot = new LinkagePlot(Chromosome(), par);
            int w = plot.Width(), h = plot.Height();
            Assert.True(w > 0 && h > 0);

            using (Bitmap bmp = new Bitmap(w + 40, h + 40))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                PhysicalAxis xa = new PhysicalAxis(plot.SuggestXAxis(), new Point(20, 20 + h), new Point(20 + w, 20 + h));
                PhysicalAxis ya = new PhysicalAxis(plot.SuggestYAxis(), new Point(20, 20 + h), new Point(20, 20));
                plot.Draw(g, xa, ya);

                // The chromosome bar: the column with the longest vertical run of drawn pixels.
                int barColumn = 0, barRun = 0, barTop = 0;
                for (int x = 0; x < bmp.Width; x++)
                {
                    int run = 0;
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        run = Dark(bmp.GetPixel(x, y)) == 1 ? run + 1 : 0;
                        if (run > barRun)
                        {
                            barRun = run;
                            barColumn = x;
                            barTop = y - run + 1;
                        }
                    }
                }
                Assert.True(barRun > h / 3, "no chromosome bar: longest vertical run " + barRun);

                // The LOD axis puts its tick values and label above the top of the bar.
                int above = 0;
                for (int y = 0; y < barTop - 5; y++)
                {
                    for (int x = barColumn; x < bmp.Width; x++)
                    {
                        above += Dark(bmp.GetPixel(x, y));
                    }
                }
                Assert.True(above > 30, "no LOD axis text above the bar: " + above + " pixels");
            }
        }
    }
}
