/*
 * Builds a small project from a module's example, writes synthetic result files in the column
 * layout each figure reader takes, then opens the figure windows the way the main window does and
 * checks what they draw. Windows are created by reflection: their public SetData is called and
 * then Show, and messages are pumped once. Drawing is checked by painting the window tree into a
 * bitmap and counting coloured or dark sampled pixels. Several tests reach private fields and
 * methods by reflection to drive one chart pane or handler directly. The root folder comes from
 * the TempFolder base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICIM;
using MLDraw;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// Opens each figure window as FormMain does (SetData on a loaded input, then Show) on small
    /// result files of its layout, and renders it to a bitmap.
    /// </summary>
    public class FigureWindowTests : TempFolder
    {
        /// <summary>
        /// The module's example imported into a new project, as File > Open File does.
        /// </summary>
        private FileBase Load(string type)
        {
            // An errorNum below 100 is treated as a successful import, and the file's message is
            // shown if it is not. The results folder is created here because the tests write
            // result files themselves, without running any method.
            FileBase file = FileTests.Import(root, type, FileTests.Example(type));
            Assert.True(file.errorNum < 100, file.message);
            Directory.CreateDirectory(file.inputFileResultsPathAbs);
            return file;
        }

        /// <summary>
        /// Up to three decimals in the invariant culture, so the separator is always a point
        /// whatever the machine culture: 12.34567 gives "12.346" and 6 gives "6".
        /// </summary>
        private static string F(double d)
        {
            return d.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One scan point per marker: (chromosome number, position, marker name, a LOD that peaks at
        /// the second marker of chromosome 1).
        /// </summary>
        private static List<Tuple<int, double, string, double>> Scan(FileBase file)
        {
            var points = new List<Tuple<int, double, string, double>>();
            List<ChrData> map = file.GetChromosomes();
            for (int c = 0; c < map.Count; c++)
            {
                List<double> pos = map[c].GetMarkerPos();
                for (int m = 0; m < pos.Count; m++)
                {
                    // Chromosome 1's second marker gets LOD 6. Every other marker gets 1 + (m % 3)
                    // * 0.5, which cycles 1, 1.5, 2. That one point is therefore the only one
                    // above 3, and it becomes the single peak per trait in the Q file.
                    double lod = c == 0 && m == 1 ? 6 : 1 + (m % 3) * 0.5;
                    // Chromosome numbers are written from 1, matching the result files' layout.
                    points.Add(Tuple.Create(c + 1, pos[m], map[c].MarkerNames[m], lod));
                }
            }
            return points;
        }

        /// <summary>
        /// Writes the R (scan) and Q (peaks, LOD above 3) result files of one method, for every
        /// trait, in the layout its reader takes; line 0 is a header.
        /// </summary>
        private static void WriteResults(FileBase file, string method, string r, string q, Func<Tuple<int, double, string, double>, int, int, string> line)
        {
            var scan = Scan(file);
            var rLines = new List<string> { "header" };
            var qLines = new List<string> { "header" };
            // The trait count comes from the method's figure data, so every trait of the example
            // repeats the same scan. The line callback receives the point, its 1-based index and
            // the trait number.
            for (int t = 1; t <= file.GetFiguresDataClass(method).traitNum; t++)
            {
                for (int i = 0; i < scan.Count; i++)
                {
                    rLines.Add(line(scan[i], i + 1, t));
                    // With Scan's values this adds exactly one peak line per trait.
                    if (scan[i].Item4 > 3)
                        qLines.Add(line(scan[i], i + 1, t));
                }
            }
            File.WriteAllLines(file.GetResultPath(r), rLines);
            File.WriteAllLines(file.GetResultPath(q), qLines);
        }

        /// <summary>
        /// Epistatic pairs of every trait: .rice the scan of every marker pair, .qice the pairs
        /// with LOD at least 3.
        /// </summary>
        private static void WriteEpistasis(FileBase file)
        {
            var scan = Scan(file);
            var rLines = new List<string> { "header" };
            var qLines = new List<string> { "header" };
            for (int t = 1; t <= file.GetFiguresDataClass("ICIMEPI").traitNum; t++)
            {
                for (int i = 0; i < scan.Count; i++)
                {
                    for (int j = i + 1; j < scan.Count; j++)
                    {
                        // A pair scores 6 when i + j is a multiple of 5, otherwise 1.2. For
                        // example, markers 0 and 5 score 6, while markers 1 and 2 score 1.2. Only
                        // the scoring pairs reach the qice file, and no pair scores between 1.2
                        // and 6, which the ring test relies on.
                        double lod = (i + j) % 5 == 0 ? 6 : 1.2;
                        // The columns are: trait number, trait name, then chromosome and position
                        // of each marker, each followed by two placeholder fields, then the LOD
                        // and 3.0. The rice line appends four effect columns and half the LOD.
                        string s = t + " trait" + t + " " + scan[i].Item1 + " " + F(scan[i].Item2) + " a b " + scan[j].Item1 + " " + F(scan[j].Item2)
                            + " c d " + F(lod) + " 3.0";
                        rLines.Add(s + " 0.5 0.1 0.1 0.1 " + F(lod / 2));
                        if (lod >= 3)
                            qLines.Add(s);
                    }
                }
            }
            File.WriteAllLines(file.GetResultPath("rice"), rLines);
            File.WriteAllLines(file.GetResultPath("qice"), qLines);
        }

        private static void WriteModuleResults(string type, FileBase file)
        {
            // Types without a case here, such as aov and map, get no result files.
            switch (type)
            {
                case "bip":
                    WriteResults(file, "ICIMADD", "ric", "qic", (p, i, t) => t + " trait" + t + " " + p.Item1 + " " + F(p.Item2) + " a b " + F(p.Item4) + " 5 0.3 0.1");
                    WriteEpistasis(file);
                    break;
                case "met":
                    WriteResults(file, "ICIMADD", "ric", "qic", (p, i, t) => p.Item1 + " " + F(p.Item2) + " a b " + F(p.Item4) + " " + F(p.Item4 / 2) + " " + F(p.Item4 / 3) + " 5 3 2 0.3 0.1");
                    WriteEpistasis(file);
                    break;
                case "nam":
                    WriteResults(file, "IMADD", "rim", "qim", (p, i, t) => t + " trait" + t + " " + p.Item1 + " " + F(p.Item2) + " a b " + F(p.Item4));
                    break;
                case "sdl":
                    WriteResults(file, "IMADD", "rim", "qim", (p, i, t) => p.Item1 + " " + F(p.Item2) + " a b " + F(p.Item4));
                    break;
                case "csl":
                    // Segment data has no map: one bar per segment, for the mean and each environment.
                    int environments = file.GetFiguresDataClass("SMA").environmentNum;
                    var rsm = new List<string> { "header" };
                    for (int e = 0; e <= environments; e++)
                        for (int m = 1; m <= 6; m++)
                            rsm.Add("1 trait1 " + (e == 0 ? "Mean" : e.ToString()) + " " + m + " seg" + m + " " + (m == 2 ? 6 : 1) + " 5 0.3");
                    File.WriteAllLines(file.GetResultPath("rsm"), rsm);
                    // rsm[0] is the header and rsm[1] is segment 1 of the mean, so rsm[2] is the
                    // mean's segment 2, the only LOD-6 row of the mean.
                    File.WriteAllLines(file.GetResultPath("qsm"), new[] { "header", rsm[2] });
                    break;
            }
        }

        /// <summary>
        /// Paints a window and its children, as the screen shows them, into a bitmap.
        /// </summary>
        private static Bitmap Render(Control window)
        {
            // The bitmap is the client area, cleared to white so that Ink counts only what the
            // controls paint.
            Bitmap bmp = new Bitmap(window.ClientSize.Width, window.ClientSize.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Paint(window, g);
            }
            return bmp;
        }

        private static void Paint(Control c, Graphics g)
        {
            // OnPaintBackground and OnPaint are protected, so they are called by reflection with
            // an event covering the whole client rectangle.
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            PaintEventArgs pe = new PaintEventArgs(g, c.ClientRectangle);
            typeof(Control).GetMethod("OnPaintBackground", flags).Invoke(c, new object[] { pe });
            typeof(Control).GetMethod("OnPaint", flags).Invoke(c, new object[] { pe });
            // In WinForms, index 0 is the top of the z-order, so painting from the last child to
            // the first leaves the topmost controls drawn over the ones beneath.
            for (int i = c.Controls.Count - 1; i >= 0; i--)
            {
                Control child = c.Controls[i];
                if (!child.Visible)
                    continue;
                // Each child is painted in its own coordinates and clipped to its bounds.
                // Restoring the saved state undoes both the translation and the clip before the
                // next sibling is painted.
                var state = g.Save();
                g.TranslateTransform(child.Left, child.Top);
                g.IntersectClip(new Rectangle(0, 0, child.Width, child.Height));
                Paint(child, g);
                g.Restore(state);
            }
        }

        /// <summary>
        /// Pixels that are neither white nor the tool-bar grey, below the tool bar.
        /// </summary>
        private static int Ink(Bitmap bmp)
        {
            // Every second pixel in each direction is sampled, starting 40 rows down to pass over
            // the tool bar, so the count is roughly a quarter of the real pixels. A pixel counts
            // when its channels differ by more than 30 in sum (coloured) or add up to less than
            // 450 (dark). White (765) and a light grey such as (240,240,240), which sums to 720,
            // do not count. (100,100,100), which sums to 300, does.
            int ink = 0;
            for (int y = 40; y < bmp.Height; y += 2)
            {
                for (int x = 0; x < bmp.Width; x += 2)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (Math.Abs(c.R - c.G) + Math.Abs(c.G - c.B) > 30 || c.R + c.G + c.B < 450)
                        ink++;
                }
            }
            return ink;
        }

        /// <summary>
        /// The window is made through its parameterless constructor, and SetData is found by name
        /// because the window types share no declared base that exposes it. DoEvents lets the
        /// messages queued by Show run before the window is rendered.
        /// </summary>
        private static Form Open(Type formType, FileBase file, string method)
        {
            Form form = (Form)Activator.CreateInstance(formType);
            formType.GetMethod("SetData").Invoke(form, new object[] { file, method });
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Theory]
        [InlineData("bip", "ICIMADD", typeof(BIPFormGraphics2D))]
        [InlineData("csl", "SMA", typeof(CSLFormGraphics2D))]
        [InlineData("met", "ICIMADD", typeof(METFormGraphics2D))]
        [InlineData("nam", "IMADD", typeof(NAMFormGraphics2D))]
        [InlineData("sdl", "IMADD", typeof(SDLFormGraphics2D))]
        [InlineData("bip", "ICIMEPI", typeof(BIPFormGraphics3D))]
        [InlineData("met", "ICIMEPI", typeof(METFormGraphics3D))]
        [InlineData("bip", "ICIMEPIQ", typeof(BIPFormGraphicsRing))]
        [InlineData("met", "ICIMEPIQ", typeof(METFormGraphicsRing))]
        public void FigureWindowDrawsItsResult(string type, string method, Type formType)
        {
            // Each row pairs a module's example, the result method it writes, and the window class
            // that draws that method.
            FileBase file = Load(type);
            WriteModuleResults(type, file);
            using (Form form = Open(formType, file, method))
            using (Bitmap bmp = Render(form))
            {
                // 500 sampled pixels is the minimum counted as a drawn figure; an empty window
                // leaves far fewer below the tool bar.
                Assert.True(Ink(bmp) > 500, formType.Name + " drew " + Ink(bmp) + " pixels");
            }
        }

        [Fact]
        public void RingWindowIsTitledAndDrawsOnlyPairsAboveTheCutOff()
        {
            // Only the epistasis files are written, since the ring draws from those alone.
            FileBase file = Load("bip");
            WriteEpistasis(file);
            using (Form form = Open(typeof(BIPFormGraphicsRing), file, "ICIMEPIQ"))
            {
                Assert.StartsWith("[Graph] Digenic epistasis from ICIM", form.Text);
                // The ring window is expected to hold exactly one drawing control; Single throws
                // otherwise.
                MLDrawControl ring = form.Controls.OfType<MLDrawControl>().Single();
                int withPairs, withoutPairs;
                // The pair LODs written are only 6 or 1.2. A cut-off of 3 keeps the LOD-6 pairs,
                // while a cut-off of 7 keeps none, so the first image must carry at least 100 more
                // ink pixels.
                ring.LODValue = 3;
                ring.Draw();
                using (Bitmap bmp = ring.GetImage()) withPairs = Ink(bmp);
                ring.LODValue = 7;
                ring.Draw();
                using (Bitmap bmp = ring.GetImage()) withoutPairs = Ink(bmp);
                Assert.True(withPairs > withoutPairs + 100, withPairs + " vs " + withoutPairs);
            }
        }

        [Fact]
        public void NamIntervalMappingMarksQtlFromTheQtlTable()
        {
            FileBase file = Load("nam");
            WriteModuleResults("nam", file);
            using (Form form = Open(typeof(NAMFormGraphics2D), file, "IMADD"))
            {
                // The arguments are passed to the private GetData_Q as they stand. The qim file
                // written above holds one peak per trait, and a single mark is expected back.
                object[] args = { 2, 1, 1, "LOD", "" };
                var marks = (System.Collections.ICollection)typeof(NAMFormGraphics2D)
                    .GetMethod("GetData_Q", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
                Assert.Equal(1, marks.Count);
            }
        }

        /// <summary>
        /// The QTL map of a chromosome with every trait: a trait with no QTL there is passed over,
        /// and the next trait's QTL are drawn.
        /// </summary>
        [Fact]
        public void BipQtlMapDrawsTheQtlOfTraitsAfterOneWithout()
        {
            FileBase file = Load("bip");
            WriteModuleResults("bip", file);
            string q = file.GetResultPath("qic");
            // Lines of trait 1 begin with "1 ", so this drops that trait's peaks and keeps the
            // header, which begins with "header". Trait 1 is left with no QTL while trait 2 keeps
            // its peak.
            File.WriteAllLines(q, File.ReadAllLines(q).Where(l => !l.StartsWith("1 ")));
            using (Form form = Open(typeof(BIPFormGraphics2D), file, "ICIMADD"))
            {
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The private trait index is set to the first trait and every trait is ticked, so
                // the QTL map spans all traits, starting with the one that has no QTL.
                typeof(BIPFormGraphics2D).GetField("traitID", flags).SetValue(form, 0);
                List<bool> ticked = (List<bool>)typeof(BIPFormGraphics2D).GetField("TS_traitNames", flags).GetValue(form);
                for (int i = 0; i < ticked.Count; i++)
                    ticked[i] = true;
                object[] args = { 3, 1, null };
                // The private pane builder is called directly with the arguments as they stand.
                var pane = (ZedGraph.GraphPane)typeof(BIPFormGraphics2D).GetMethod("GetMyPane_LinkageMap_QTL", flags).Invoke(form, args);
                // A curve labelled trait2 shows the builder moved past trait 1 instead of stopping
                // there. This requires the bip example to have a second trait.
                Assert.Contains("trait2", pane.CurveList.Select(c => c.Label.Text));
            }
        }

        /// <summary>
        /// The frequency chart of one trait, then Setting with a second trait checked and Apply:
        /// the chart shows a pane per trait.
        /// </summary>
        [Fact]
        public void AovWindowDrawsFrequenciesAndSettingAddsATrait()
        {
            FileBase file = Load("aov");
            // The frequency file has a header, then one row per bar with the trait, its class
            // midpoint and its count. Two traits are written: yield with three bars and height
            // with two.
            File.WriteAllText(file.GetResultPath("frq"), "TraitName MidValue Frequency\n"
                + "yield 10 2\nyield 12.5 7\nyield 15 4\nheight 80 3\nheight 90 5\n");
            using (AOVFormGraphics2D form = (AOVFormGraphics2D)Open(typeof(AOVFormGraphics2D), file, "AOVFRQ"))
            {
                using (Bitmap bmp = Render(form))
                {
                    Assert.True(Ink(bmp) > 500, "AOV drew " + Ink(bmp) + " pixels");
                }
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The Setting handler is invoked with a null sender. It leaves its dialog in the
                // private setForm field, which the using block then disposes.
                typeof(AOVFormGraphics2D).GetMethod("toolStripButtonSetting_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                using (AOVFormSetting setting = (AOVFormSetting)typeof(AOVFormGraphics2D).GetField("setForm", flags).GetValue(form))
                {
                    CheckedListBox traits = setting.Controls.OfType<CheckedListBox>().First();
                    // At first only the first trait, yield, is checked. Checking item 1, height,
                    // and clicking Apply must give one chart pane per checked trait, in list
                    // order.
                    Assert.Equal(new[] { "yield" }, traits.CheckedItems.Cast<string>());
                    traits.SetItemChecked(1, true);
                    setting.Controls.OfType<Button>().First(b => b.Text == "Apply").PerformClick();
                }
                ZedGraph.ZedGraphControl chart = (ZedGraph.ZedGraphControl)typeof(AOVFormGraphics2D).GetField("zed", flags).GetValue(form);
                Assert.Equal(new[] { "yield", "height" }, chart.MasterPane.PaneList.Select(p => p.Title.Text));
            }
        }

        /// <summary>
        /// Tools > MapShow: the project's inputs are offered, and picking one draws its map.
        /// </summary>
        [Fact]
        public void LinkageMapOfTheProjectShowsThePickedInput()
        {
            FileBase file = Load("bip");
            Project project = new Project(root, "p");
            // The project stores input paths relative to its folder, so the absolute path is
            // converted before it is added.
            project.Project_file_paths.Add(project.GetPathRel(file.inputFilePathAbs));
            using (FormPlotLinkageMap form = new FormPlotLinkageMap(project))
            {
                ToolStripComboBox files = form.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripComboBox>().Single();
                // Selecting the first input is what draws the map into the picture box; no Show is
                // needed.
                files.SelectedIndex = 0;
                PictureBox plot = form.Controls.OfType<Panel>().Single().Controls.OfType<PictureBox>().Single();
                // A window built directly on the same input gives the expected image size.
                using (Bitmap map = new FormPlotLinkageMap(file).GetImage())
                {
                    Assert.Equal(map.Size, plot.Image.Size);
                }
            }
        }

        [Fact]
        public void LinkageMapWindowDrawsEachChromosome()
        {
            FileBase file = Load("bip");
            using (FormPlotLinkageMap all = new FormPlotLinkageMap(file))
            using (FormPlotLinkageMap one = new FormPlotLinkageMap(file.GetChromosomes()[0]))
            using (Bitmap allImage = all.GetImage())
            using (Bitmap oneImage = one.GetImage())
            {
                Assert.True(Ink(oneImage) > 200, "one chromosome drew " + Ink(oneImage) + " pixels");
                // The all-chromosome image must be wider than one chromosome's image times the
                // count less a half. With three chromosomes and a one-chromosome width of 100, for
                // example, it must exceed 250.
                Assert.True(allImage.Width > oneImage.Width * (file.GetChromosomes().Count - 0.5));
            }
        }

        /// <summary>
        /// Tools > 2pointREC on an F2 with both markers codominant: tightly linked counts give a
        /// small recombination frequency and a high LOD, the Kosambi distance below the Haldane.
        /// </summary>
        [Fact]
        public void TwoPointCalculatorGivesRecombinationOfLinkedMarkers()
        {
            using (FormTool2pointREC form = new FormTool2pointREC(new Project(root, "p")))
            {
                form.Show();
                // These are the window's starting settings, which the counts below assume:
                // population type 7 (F2) with both markers codominant.
                Assert.Equal(7, form.PopulationType);
                Assert.Equal(1, form.TwoMarkerCodomID);
                // The nine genotype-class counts go into the numeric boxes in their control order.
                // Nearly all individuals sit on the diagonal 24, 48, 24, with four single
                // off-diagonal counts, which is what makes the markers tightly linked.
                decimal[] counts = { 24, 1, 0, 1, 48, 1, 0, 1, 24 };
                NumericUpDown[] n = form.Controls.OfType<NumericUpDown>().ToArray();
                for (int i = 0; i < counts.Length; i++)
                {
                    n[i].Value = counts[i];
                }
                form.Controls.OfType<Button>().Single(b => b.Text == "Calculate").PerformClick();
                // The text boxes are read in control order. By these assertions, box 0 holds the
                // recombination frequency, box 2 the LOD, box 4 the Haldane distance and box 5 the
                // Kosambi distance.
                double[] r = form.Controls.OfType<TextBox>().Select(t => double.Parse(t.Text)).ToArray();
                Assert.InRange(r[0], 0.005, 0.06);
                Assert.True(r[2] > 10, "LOD " + r[2]);
                Assert.True(r[5] < r[4] && r[4] > 0, "Kosambi " + r[5] + ", Haldane " + r[4]);
                // A count typed in, calculated, then typed back: the first result again.
                string first = form.Controls.OfType<TextBox>().First().Text;
                // Setting Text, rather than Value, mimics typing. Calculating after 9 and then
                // after 1 again must give the first result, so the result depends only on the
                // counts shown at the moment of calculation.
                n[1].Text = "9";
                form.Controls.OfType<Button>().Single(b => b.Text == "Calculate").PerformClick();
                n[1].Text = "1";
                form.Controls.OfType<Button>().Single(b => b.Text == "Calculate").PerformClick();
                Assert.Equal(first, form.Controls.OfType<TextBox>().First().Text);
            }
        }
        /// <summary>
        /// Tools > MapShow on a MAP input before Outputting: the user is told it has no map.
        /// </summary>
        [Fact]
        public void LinkageMapOfTheProjectSaysWhenTheInputHasNoMap()
        {
            FileBase file = Load("map");
            Project project = new Project(root, "p");
            project.Project_file_paths.Add(project.GetPathRel(file.inputFilePathAbs));
            List<string> shown = new List<string>();
            // This Timer is the WinForms one, so it ticks on the UI thread whenever messages are
            // pumped, including inside the modal window raised by the selection. It records and
            // closes every open window titled Linkage Map, which lets the selection return.
            using (Timer close = new Timer { Interval = 100 })
            using (FormPlotLinkageMap form = new FormPlotLinkageMap(project))
            {
                close.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Linkage Map").ToList())
                    {
                        shown.Add(box.Text);
                        box.Close();
                    }
                };
                close.Start();
                // Choosing the MAP input, which has not yet produced a map, should raise the
                // notice.
                form.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripComboBox>().Single().SelectedIndex = 0;
            }
            // Exactly one notice titled Linkage Map must have been shown and closed.
            Assert.Equal(new[] { "Linkage Map" }, shown);
        }
    }
}
