using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The native library holds one map at a time and the views run on one UI thread, as in the
// program, so test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ICIM.Tests
{
    /// <summary>
    /// The file views and parameter panes, created by name as FormBaseFile and FormSetParameters
    /// create them, on the module examples imported into a fresh project.
    /// </summary>
    public class ViewTests : IDisposable
    {
        private readonly string project = Path.Combine(Path.GetTempPath(), "ICIMViewTests" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(project, true); } catch (IOException) { }
        }

        private static string Example(string type)
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string folder = Path.Combine(d.FullName, "Examples", type.ToUpper());
                if (Directory.Exists(folder))
                {
                    return Directory.GetFiles(folder, "*." + type).First();
                }
            }
            throw new FileNotFoundException("example of " + type);
        }

        /// <summary>
        /// Imports the module's example into the project as FormMain does.
        /// </summary>
        private FileBase Import(string type)
        {
            string name = "ICIM." + type.ToUpper() + "File";
            FileBase reading = (FileBase)Assembly.GetAssembly(Type.GetType(name + ", ICIM")).CreateInstance(name);
            reading.Initialization(1, project, type);
            reading.OpenFile(Example(type));
            Assert.True(reading.errorNum < 100, reading.message);
            return reading;
        }

        private static T Find<T>(Control c) where T : Control
        {
            return c as T ?? c.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static T Open<T>(FileBase reading) where T : ControlFileBase, new()
        {
            T view = new T();
            view.EventOut += (f, e) => { };
            view.Setdata(reading);
            return view;
        }

        private static ControlParBase Pane(ControlFileBase view, FileBase data)
        {
            string name = "ICIM." + data.fileType.ToUpper() + "ControlPar";
            ControlParBase pane = (ControlParBase)Assembly.GetAssembly(Type.GetType(name + ", ICIM")).CreateInstance(name);
            // The main window's part: a run request saves the pane and runs the step on the view,
            // a change refreshes the pane's buttons from the view.
            pane.EventOut += (p, e) =>
            {
                if (p.outEventType == 1) { p.SaveData(); view.SetPar(p.GetPar()); view.RunningData(p.methodName); }
                else if (p.outEventType == 2) { p.GetControlFile(view); }
            };
            view.EventOut += (f, e) =>
            {
                if (f.outEventType == 2) { pane.GetControlFile(f); }
                else if (f.outEventType == 4) { f.SetPar(pane.GetPar()); }
            };
            pane.SetData(data);
            pane.RefreshInterface();
            view.outEventType = 2;
            pane.GetControlFile(view);
            // Buttons click only when shown.
            Form host = new Form();
            host.Controls.Add(pane);
            host.Show();
            return pane;
        }

        [Theory]
        [InlineData("aov"), InlineData("bip"), InlineData("csl"), InlineData("met"), InlineData("nam"), InlineData("sdl"), InlineData("map"), InlineData("cmp")]
        public void InputFileOpensInItsView(string type)
        {
            FileBase reading = Import(type);
            using (FormBaseFile form = new FormBaseFile())
            {
                form.Setdata(1, type, reading.filePath, reading);
                Assert.Same(reading, form.inputFile.Getdata());
                RichTextBox text = Find<RichTextBox>(form.inputFile);
                if (type == "map" || type == "cmp")
                {
                    Assert.True(Find<DataGridView>(form.inputFile).Rows.Count > 1);
                }
                else
                {
                    Assert.Equal(File.ReadAllText(reading.filePath).Replace("\r", ""), text.Text.Replace("\r", ""));
                }
            }
        }

        [Fact]
        public void ResultFileOpensAsText()
        {
            Directory.CreateDirectory(project);
            string path = Path.Combine(project, "pop.sum");
            File.WriteAllText(path, "first\n");
            using (FormBaseFile form = new FormBaseFile())
            {
                form.Setdata(2, "sum", path, null);
                RichTextBox text = Find<RichTextBox>(form.outputFile);
                Assert.Equal("first\n", text.Text);
                Assert.True(text.ReadOnly);
                File.WriteAllText(path, "second\n");
                form.RefreshData();
                Assert.Equal("second\n", text.Text);
            }
        }

        [Theory]
        [InlineData("bip"), InlineData("csl"), InlineData("met"), InlineData("nam"), InlineData("sdl")]
        public void EnginePaneSavesAnEditedField(string type)
        {
            FileBase reading = Import(type);
            ControlParBase pane = Pane(new ControlFileText(), reading);
            DataGridView grid = Find<DataGridView>(pane);
            // The first double field is changed in the grid as a user would type it.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((FieldInfo)r.Tag).FieldType == typeof(double));
            FieldInfo field = (FieldInfo)row.Tag;
            double value = (double)field.GetValue(pane.GetPar()) + 1.5;
            row.Cells[1].Value = value;
            Assert.Equal(value, (double)field.GetValue(reading.GetParClass()));
        }

        [Fact]
        public void AovPaneSavesEachClick()
        {
            FileBase reading = Import("aov");
            ControlParBase pane = Pane(new AOVControlFile(), reading);
            CheckBox box = (CheckBox)Field(pane, "checkBox2");
            box.Checked = !box.Checked;
            pane.GetType().GetMethod("CheckBox2_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pane, new object[] { box, null });
            Assert.Equal(box.Checked ? 1 : 0, ((AOVPar)reading.GetParClass()).isFRQ);
        }

        [Fact]
        public void MapPaneRunsEveryStepAndOutputs()
        {
            FileBase reading = Import("map");
            MAPControlFile view = Open<MAPControlFile>(reading);
            MAPControlPar pane = (MAPControlPar)Pane(view, reading);
            // Before grouping only Grouping is offered; a click on Ordering does nothing.
            Assert.Equal(0, pane.buttonGroup.ImageIndex);
            pane.buttonOrder.PerformClick();
            Assert.Equal(0, view.genomeStatus);

            pane.buttonGroup.PerformClick();
            Assert.Equal(1, view.genomeStatus);
            Assert.NotEmpty(view.linkageMap.chromosomes);
            pane.buttonOrder.PerformClick();
            Assert.True(view.isOrdered());
            pane.buttonRipple.PerformClick();
            pane.buttonOutput.PerformClick();
            Assert.True(File.Exists(reading.GetResultPath("sum")));

            // The view's state is saved on deactivate and read back when the file is opened again.
            view.SaveState();
            MAPControlFile again = Open<MAPControlFile>(reading);
            Assert.Equal(view.linkageMap.chromosomes.Select(c => string.Join(",", c.MarkerId)),
                again.linkageMap.chromosomes.Select(c => string.Join(",", c.MarkerId)));
        }

        [Fact]
        public void MapPaneParametersReachTheParameterFile()
        {
            FileBase reading = Import("map");
            MAPControlFile view = Open<MAPControlFile>(reading);
            ControlParBase pane = Pane(view, reading);
            ((NumericUpDown)Field(pane, "numericUpDown4")).Value = 7;
            pane.SaveData();
            Assert.Equal(7, ((MAPPar)reading.GetParClass()).windowSize);
        }

        [Fact]
        public void CmpPaneRunsEveryStepAndKeepsGroupsAfterGrouping()
        {
            FileBase reading = Import("cmp");
            CMPControlFile view = Open<CMPControlFile>(reading);
            CMPControlPar pane = (CMPControlPar)Pane(view, reading);
            Assert.False(pane.buttonOrder.Enabled);
            ((NumericUpDown)Field(pane, "numericUpDown4")).Value = 6;
            pane.buttonGroup.PerformClick();
            Assert.Equal(1, view.genomeStatus);
            Assert.Equal(6, ((CMPPar)reading.GetParClass()).windowSize);
            Assert.True(pane.buttonOrder.Enabled);

            // A grouped-only map is saved and read back.
            view.SaveState();
            CMPControlFile again = Open<CMPControlFile>(reading);
            Assert.Equal(view.linkageMap.chromosomes.Select(c => c.MarkerId.Count), again.linkageMap.chromosomes.Select(c => c.MarkerId.Count));

            pane.buttonOrder.PerformClick();
            Assert.True(pane.buttonOutput.Enabled);
            pane.buttonRipple.PerformClick();
            pane.buttonOutput.PerformClick();
            Assert.True(File.Exists(reading.GetResultPath("sum")));
        }

        [Fact]
        public void UnlinkingTheLastMarkerOfTheLastGroupEmptiesIt()
        {
            FileBase reading = Import("cmp");
            CMPControlFile view = Open<CMPControlFile>(reading);
            view.RunningData("Group");
            CMPLinkage map = view.linkageMap;
            ChrData last = map.chromosomes.Last();
            while (last.MarkerId.Count > 0)
            {
                map.GroupMarkerMove(last.MarkerId[0], map.chromosomes.Count + 1, 3);
                last = map.chromosomes.Last();
            }
            int[] all = map.chromosomes.SelectMany(c => c.MarkerId).Concat(map.unlinkedMarkers).Concat(map.delMarkers).OrderBy(i => i).ToArray();
            Assert.Equal(Enumerable.Range(1, map.mapFile.numberOfMarkers), all);
        }

        private static void Menu(object view, string handler, params object[] args)
        {
            view.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, args);
        }

        [Fact]
        public void TryPutsAnUnlinkedMarkerBackInItsPlace()
        {
            FileBase reading = Import("map");
            MAPControlFile view = Open<MAPControlFile>(reading);
            MAPControlPar pane = (MAPControlPar)Pane(view, reading);
            pane.buttonGroup.PerformClick();
            pane.buttonOrder.PerformClick();
            ChrData chr = view.linkageMap.chromosomes[0];
            string order = string.Join(",", chr.MarkerId);
            int inner = chr.MarkerId[2];

            // Unlink the third marker of the first chromosome, then Try it on that chromosome.
            TreeView tree1 = (TreeView)Field(view, "treeView1"), tree2 = (TreeView)Field(view, "treeView2");
            tree1.SelectedNode = tree1.Nodes[0].Nodes[2];
            Menu(view, "unlinkToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains(inner, view.linkageMap.unlinkedMarkers);
            tree2.SelectedNode = tree2.Nodes[0].Nodes[inner.ToString()];
            Menu(view, "tryToolStripMenuItem_MouseEnter", null, EventArgs.Empty);
            ToolStripMenuItem tryMenu = (ToolStripMenuItem)Field(view, "tryToolStripMenuItem");
            Menu(view, "tryToolStripMenuItem_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(tryMenu.DropDownItems[0]));
            Assert.Equal(order, string.Join(",", view.linkageMap.chromosomes[0].MarkerId));
        }
    }
}
