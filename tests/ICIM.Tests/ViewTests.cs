/*
 * Tests that example input files imported into a fresh project open in their own views, and that
 * the parameter panes write edits back to the file's parameter object. Each test imports an
 * example with Import, opens it with Tab as a document tab would, and, where buttons are needed,
 * wires a Parameters window with Pane so pane and view events reach each other. Private handlers
 * and designer controls are reached by reflection through Field and Menu, so renaming one breaks a
 * test at run time, not at compile time. Mapping tests click Group before Order, Ripple and
 * Output.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The native library holds one map at a time and the views run on one UI thread, as in the
// program, so test classes must not run side by side.

namespace ICIM.Tests
{
    /// <summary>
    /// The file views and parameter panes, created by name as FormBaseFile and FormSetParameters
    /// create them, on the module examples imported into a fresh project.
    /// </summary>
    public class ViewTests : TempFolder
    {
        /// <summary>
        /// Imports the example of the given type into root. An errorNum of 100 or more fails the
        /// test with the import's message, so lower values still pass.
        /// </summary>
        private FileBase Import(string type)
        {
            FileBase reading = FileTests.Import(root, type, FileTests.Example(type));
            Assert.True(reading.errorNum < 100, reading.message);
            return reading;
        }

        private static T Find<T>(Control c) where T : Control
        {
            // Searches depth-first. It returns the control itself if it is a T, else the first
            // match among its children in Controls order, else null. Callers dereference the
            // result directly, so a view without such a control throws NullReferenceException
            // instead of failing an assertion.
            return c as T ?? c.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);
        }

        private static object Field(object o, string name)
        {
            // Reads an instance field of any visibility by name on the runtime type. Private
            // fields declared on a base class are not found. An unknown name makes GetField return
            // null, and GetValue then throws.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Opens the file in a document tab the way the main window does.
        /// </summary>
        private static ControlFileBase Tab(FileBase reading)
        {
            FormBaseFile form = new FormBaseFile();
            // A do-nothing subscriber, so any event the form raises while loading has a handler.
            form.eventOut += (f, e) => { };
            // The 1 goes with an input file and inputFile. ResultFileOpensAsText passes 2 with a
            // result file and reads outputFile.
            form.Setdata(1, reading.fileType, reading.filePath, reading);
            return form.inputFile;
        }

        /// <summary>
        /// The view's pane in the Parameters window, with the main window's part: a run request
        /// saves the pane and runs the step on the view, a change refreshes the pane's buttons.
        /// </summary>
        private static ControlParBase Pane(ControlFileBase view)
        {
            FormSetParameters parameters = new FormSetParameters();
            parameters.eventOut += (p, e) =>
            {
                // Type 1 is a run request. SaveData comes before SetPar and RunningData so the
                // step runs with the values just entered; CmpPane checks this by reading
                // windowSize after Group.
                if (p.outEventType == 1) { parameters.SaveData(); view.SetPar(p.GetPar()); view.RunningData(p.methodName); }
                else if (p.outEventType == 2) { parameters.GetControlFile(view); }
            };
            view.EventOut += (f, e) =>
            {
                // The view raises 2 when it changes, for example after a tree edit, and the pane
                // is reloaded. On 4 the view pulls the pane's current parameters.
                if (f.outEventType == 2) { parameters.GetControlFile(f); }
                else if (f.outEventType == 4) { f.SetPar(parameters.controlParBase.GetPar()); }
            };
            // SetData runs after both handlers are attached, so events raised while the pane loads
            // are handled.
            parameters.SetData(view);
            // Buttons click only when shown.
            parameters.Show();
            return parameters.controlParBase;
        }

        /// <summary>
        /// For each type the view class is ICIM.&lt;TYPE&gt;ControlFile; "map" gives
        /// ICIM.MAPControlFile. The view must hold the very FileBase instance that was imported.
        /// </summary>
        [Theory]
        [InlineData("aov"), InlineData("bip"), InlineData("csl"), InlineData("met"), InlineData("nam"), InlineData("sdl"), InlineData("map"), InlineData("cmp")]
        public void InputFileOpensInItsView(string type)
        {
            FileBase reading = Import(type);
            ControlFileBase view = Tab(reading);
            Assert.Equal("ICIM." + type.ToUpper() + "ControlFile", view.GetType().FullName);
            Assert.Same(reading, view.Getdata());
            if (type == "map" || type == "cmp")
            {
                // Map and cmp show a grid, which must have more than one row.
                Assert.True(Find<DataGridView>(view).Rows.Count > 1);
            }
            else
            {
                // Carriage returns are stripped on both sides, because RichTextBox keeps only \n
                // while the file may hold \r\n.
                Assert.Equal(File.ReadAllText(reading.filePath).Replace("\r", ""), Find<RichTextBox>(view).Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void ResultFileOpensAsText()
        {
            // No import runs here, so root may not exist yet.
            Directory.CreateDirectory(root);
            string path = Path.Combine(root, "pop.sum");
            File.WriteAllText(path, "first\n");
            using (FormBaseFile form = new FormBaseFile())
            {
                // A result file is opened with kind 2 and no FileBase. The text must be read-only.
                form.Setdata(2, "sum", path, null);
                RichTextBox text = Find<RichTextBox>(form.outputFile);
                Assert.Equal("first\n", text.Text);
                Assert.True(text.ReadOnly);
                File.WriteAllText(path, "second\n");
                // RefreshData must reread the file from disk, so the second write shows in the
                // same RichTextBox.
                form.RefreshData();
                Assert.Equal("second\n", text.Text);
            }
        }

        /// <summary>
        /// Engine panes list parameters as grid rows whose Tag is the FieldInfo of a field in the
        /// parameter class.
        /// </summary>
        [Theory]
        [InlineData("bip"), InlineData("csl"), InlineData("met"), InlineData("nam"), InlineData("sdl")]
        public void EnginePaneSavesAnEditedField(string type)
        {
            FileBase reading = Import(type);
            ControlParBase pane = Pane(Tab(reading));
            DataGridView grid = Find<DataGridView>(pane);
            // The first double field is changed in the grid as a user would type it.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((FieldInfo)r.Tag).FieldType == typeof(double));
            FieldInfo field = (FieldInfo)row.Tag;
            // The value is read from the pane's parameters and raised by 1.5, so 0.05 would become
            // 1.55. This keeps the new value distinct from the old.
            double value = (double)field.GetValue(pane.GetPar()) + 1.5;
            // Only the cell is set; no SaveData or run follows. The assertion therefore proves the
            // pane saves on the cell edit itself.
            row.Cells[1].Value = value;
            Assert.Equal(value, (double)field.GetValue(reading.GetParClass()));
        }

        [Fact]
        public void AovPaneSavesEachClick()
        {
            FileBase reading = Import("aov");
            ControlParBase pane = Pane(Tab(reading));
            CheckBox box = (CheckBox)Field(pane, "checkBox2");
            // Setting Checked does not raise MouseClick, so the handler is invoked by hand with a
            // null event argument.
            box.Checked = !box.Checked;
            pane.GetType().GetMethod("CheckBox2_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pane, new object[] { box, null });
            // A checked box must store isFRQ as 1, an unchecked box as 0.
            Assert.Equal(box.Checked ? 1 : 0, ((AOVPar)reading.GetParClass()).isFRQ);
        }

        [Fact]
        public void MapPaneRunsEveryStepAndOutputs()
        {
            FileBase reading = Import("map");
            MAPControlFile view = (MAPControlFile)Tab(reading);
            MAPControlPar pane = (MAPControlPar)Pane(view);
            // Before grouping only Grouping is offered; a click on Ordering does nothing.
            Assert.Equal(0, pane.buttonGroup.ImageIndex);
            // genomeStatus stays 0: the click is ignored before grouping.
            pane.buttonOrder.PerformClick();
            Assert.Equal(0, view.genomeStatus);

            pane.buttonGroup.PerformClick();
            // After Group, genomeStatus is 1 and the map holds at least one chromosome.
            Assert.Equal(1, view.genomeStatus);
            Assert.NotEmpty(view.linkageMap.chromosomes);
            pane.buttonOrder.PerformClick();
            Assert.True(view.isOrdered());
            pane.buttonRipple.PerformClick();
            pane.buttonOutput.PerformClick();
            // Output writes the result file with the "sum" extension.
            Assert.True(File.Exists(reading.GetResultPath("sum")));

            // The view's state is saved on deactivate and read back when the file is opened again.
            view.SaveState();
            // Tab on the same FileBase builds a new view. Its chromosomes must come back in the
            // same order with the same marker order, compared as comma-joined ids.
            MAPControlFile again = (MAPControlFile)Tab(reading);
            Assert.Equal(view.linkageMap.chromosomes.Select(c => string.Join(",", c.MarkerId)),
                again.linkageMap.chromosomes.Select(c => string.Join(",", c.MarkerId)));
        }

        [Fact]
        public void MapPaneParametersReachTheParameterFile()
        {
            FileBase reading = Import("map");
            MAPControlFile view = (MAPControlFile)Tab(reading);
            ControlParBase pane = Pane(view);
            ((NumericUpDown)Field(pane, "numericUpDown4")).Value = 7;
            // No run is requested here, so SaveData is called directly. numericUpDown4 reaches
            // windowSize.
            pane.SaveData();
            Assert.Equal(7, ((MAPPar)reading.GetParClass()).windowSize);
        }

        [Fact]
        public void CmpPaneRunsEveryStepAndKeepsGroupsAfterGrouping()
        {
            FileBase reading = Import("cmp");
            CMPControlFile view = (CMPControlFile)Tab(reading);
            CMPControlPar pane = (CMPControlPar)Pane(view);
            // On cmp, Order stays disabled until grouping.
            Assert.False(pane.buttonOrder.Enabled);
            ((NumericUpDown)Field(pane, "numericUpDown4")).Value = 6;
            pane.buttonGroup.PerformClick();
            Assert.Equal(1, view.genomeStatus);
            Assert.Equal(6, ((CMPPar)reading.GetParClass()).windowSize);
            Assert.True(pane.buttonOrder.Enabled);

            // A grouped-only map is saved and read back.
            view.SaveState();
            CMPControlFile again = (CMPControlFile)Tab(reading);
            // Only the marker count of each chromosome is compared after the reload.
            Assert.Equal(view.linkageMap.chromosomes.Select(c => c.MarkerId.Count), again.linkageMap.chromosomes.Select(c => c.MarkerId.Count));

            pane.buttonOrder.PerformClick();
            // Output becomes enabled once the map is ordered.
            Assert.True(pane.buttonOutput.Enabled);
            pane.buttonRipple.PerformClick();
            pane.buttonOutput.PerformClick();
            Assert.True(File.Exists(reading.GetResultPath("sum")));

            // A group added to the ordered map takes a dragged marker; each chromosome keeps its
            // positions and its name.
            Menu(view, "addNewGroup");
            // The four numbers are passed to the handler as they are. The target index is the last
            // chromosome, where the test expects the group just added.
            Menu(view, "MoveGroupMarker", 0, view.linkageMap.chromosomes.Count - 1, 0, -1);
            // Dis must stay as long as MarkerId after the move.
            Assert.Equal(view.linkageMap.chromosomes[0].MarkerId.Count, view.linkageMap.chromosomes[0].Dis.Count);
            Assert.Equal(view.linkageMap.chromosomes[0].ChrName, ((TreeView)Field(view, "treeView1")).Nodes[0].Text);
        }

        [Fact]
        public void UnlinkingTheLastMarkerOfTheLastGroupEmptiesIt()
        {
            FileBase reading = Import("cmp");
            CMPControlFile view = (CMPControlFile)Tab(reading);
            view.RunningData("Group");
            CMPLinkage map = view.linkageMap;
            ChrData last = map.chromosomes.Last();
            // Last() is read again after each move, because the last group changes as markers
            // leave it.
            while (last.MarkerId.Count > 0)
            {
                map.GroupMarkerMove(last.MarkerId[0], map.chromosomes.Count + 1, 3);
                last = map.chromosomes.Last();
            }
            // Collects every id from groups, unlinked and deleted markers and sorts them. Equality
            // with 1..numberOfMarkers (1..10 for ten markers) fails on any lost or duplicated id.
            int[] all = map.chromosomes.SelectMany(c => c.MarkerId).Concat(map.unlinkedMarkers).Concat(map.delMarkers).OrderBy(i => i).ToArray();
            Assert.Equal(Enumerable.Range(1, map.mapFile.numberOfMarkers), all);
        }

        /// <summary>
        /// The tree menus of an ordered map: a marker moved to the end of another chromosome, a
        /// chromosome reversed, renamed and split in two, a marker deleted, a marker dragged into a
        /// new group; each edit is in the map the view holds.
        /// </summary>
        [Fact]
        public void TreeEditsOfAnOrderedMapReachTheMap()
        {
            FileBase reading = Import("map");
            MAPControlFile view = (MAPControlFile)Tab(reading);
            MAPControlPar pane = (MAPControlPar)Pane(view);
            pane.buttonGroup.PerformClick();
            pane.buttonOrder.PerformClick();
            System.Collections.Generic.List<ChrData> map = view.linkageMap.chromosomes;
            TreeView tree = (TreeView)Field(view, "treeView1");

            // The second marker of chromosome 0 is selected. The MouseEnter handler runs first so
            // the drop-down has its items before item 1 is clicked.
            int moved = map[0].MarkerId[1];
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Menu(view, "moveToToolStripMenuItem2_MouseEnter", null, EventArgs.Empty);
            ToolStripMenuItem moveTo = (ToolStripMenuItem)Field(view, "moveToToolStripMenuItem2");
            Menu(view, "moveToToolStripMenuItem2_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(moveTo.DropDownItems[1]));
            Assert.DoesNotContain(moved, map[0].MarkerId);
            // The moved marker must be the last of chromosome 1.
            Assert.Equal(moved, map[1].MarkerId.Last());

            int[] before = map[1].MarkerId.ToArray();
            tree.SelectedNode = tree.Nodes[1];
            Menu(view, "invertMarkersToolStripMenuItem1_Click", null, EventArgs.Empty);
            // Inverting chromosome 1 must reverse its marker ids in the map.
            Assert.Equal(before.Reverse(), map[1].MarkerId);

            Menu(view, "renameToolStripMenuItem1_Click", null, EventArgs.Empty);
            // Rename opens a label edit. The text is typed with spaces around it, and the stored
            // name must be trimmed to ChrX.
            tree.Controls.OfType<TextBox>().Single().Text = " ChrX ";
            tree.Nodes[1].EndEdit(false);
            Assert.Equal("ChrX", map[1].ChrName);

            tree.SelectedNode = tree.Nodes[1];
            Menu(view, "toolStripMenuItem1_Click", null, EventArgs.Empty);
            // Splitting names the halves with suffixes a and b. Concatenating them must give back
            // the reversed order, so no marker is lost.
            Assert.Equal(new[] { "ChrXa", "ChrXb" }, map.Skip(1).Take(2).Select(c => c.ChrName));
            Assert.Equal(before.Reverse(), map[1].MarkerId.Concat(map[2].MarkerId));

            int deleted = map[0].MarkerId[0];
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Menu(view, "deleteToolStripMenuItem2_Click", null, EventArgs.Empty);
            // delMarkers must hold exactly the deleted id.
            Assert.Equal(new[] { deleted }, view.linkageMap.delMarkers);
            Assert.DoesNotContain(deleted, map[0].MarkerId);

            Menu(view, "addNewGroup");
            Menu(view, "MoveGroupMarker", 0, map.Count - 1, 0, -1);
            Assert.Equal(map[0].MarkerId.Count, map[0].Dis.Count);
            Assert.Equal(map[0].ChrName, tree.Nodes[0].Text);
        }

        private static void Menu(object view, string handler, params object[] args)
        {
            // Invokes a non-public instance method by name. The arguments must match its
            // signature, and any exception it throws arrives wrapped in TargetInvocationException.
            view.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, args);
        }

        /// <summary>
        /// The marker menus and a drag to a new group on a grouped-only map keep each marker's
        /// name with its id, in the map and in the tree.
        /// </summary>
        [Fact]
        public void GroupedMarkerEditsKeepEachNameWithItsMarker()
        {
            CMPControlFile view = (CMPControlFile)Tab(Import("cmp"));
            view.RunningData("Group");
            CMPLinkage map = view.linkageMap;
            TreeView tree = (TreeView)Field(view, "treeView1");
            foreach (string handler in new[] { "upToolStripMenuItem2_Click", "downToolStripMenuItem1_Click", "unlinkToolStripMenuItem2_Click", "deleteToolStripMenuItem_Click" })
            {
                // The node is selected again before each handler, because the previous edit
                // rebuilt the tree.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                Menu(view, handler, null, EventArgs.Empty);
            }
            Menu(view, "addNewGroup");
            Menu(view, "MoveGroupMarker", 0, map.chromosomes.Count - 1, 1, -1);
            foreach (ChrData c in map.chromosomes)
            {
                // MarkerNames must stay parallel to MarkerId in every chromosome.
                Assert.Equal(map.GetNames(c.MarkerId), c.MarkerNames);
            }
            // The tree's child texts for the first group must equal that group's marker names.
            Assert.Equal(map.chromosomes[0].MarkerNames, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        /// <summary>
        /// The same on the mapping view: a marker moved up, unlinked and dragged keeps its name.
        /// </summary>
        [Fact]
        public void GroupedMarkerEditsOfTheMappingViewKeepEachNameWithItsMarker()
        {
            MAPControlFile view = (MAPControlFile)Tab(Import("map"));
            view.RunningData("Group");
            MAPLinkage map = view.linkageMap;
            TreeView tree = (TreeView)Field(view, "treeView1");
            // The mapping view's move-up and unlink handlers, then a drag into a new group.
            foreach (string handler in new[] { "upToolStripMenuItem1_Click", "unlinkToolStripMenuItem4_Click" })
            {
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                Menu(view, handler, null, EventArgs.Empty);
            }
            Menu(view, "addNewGroup");
            Menu(view, "MoveGroupMarker", 0, map.chromosomes.Count - 1, 1, -1);
            foreach (ChrData c in map.chromosomes)
            {
                Assert.Equal(map.GetNames(c.MarkerId), c.MarkerNames);
            }
        }

        [Fact]
        public void TryPutsAnUnlinkedMarkerBackInItsPlace()
        {
            FileBase reading = Import("map");
            MAPControlFile view = (MAPControlFile)Tab(reading);
            MAPControlPar pane = (MAPControlPar)Pane(view);
            pane.buttonGroup.PerformClick();
            pane.buttonOrder.PerformClick();
            ChrData chr = view.linkageMap.chromosomes[0];
            string order = string.Join(",", chr.MarkerId);
            // Remembers the third marker of the first chromosome and the full order, to check that
            // Try restores both.
            int inner = chr.MarkerId[2];

            // Unlink the third marker of the first chromosome, then Try it on that chromosome.
            TreeView tree1 = (TreeView)Field(view, "treeView1"), tree2 = (TreeView)Field(view, "treeView2");
            tree1.SelectedNode = tree1.Nodes[0].Nodes[2];
            Menu(view, "unlinkToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains(inner, view.linkageMap.unlinkedMarkers);
            // Nodes[string] finds a child by its Name key, so the unlinked tree is keyed by marker
            // id.
            tree2.SelectedNode = tree2.Nodes[0].Nodes[inner.ToString()];
            Menu(view, "tryToolStripMenuItem_MouseEnter", null, EventArgs.Empty);
            ToolStripMenuItem tryMenu = (ToolStripMenuItem)Field(view, "tryToolStripMenuItem");
            // Item 0 of the Try drop-down is the first chromosome; the original order must come
            // back.
            Menu(view, "tryToolStripMenuItem_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(tryMenu.DropDownItems[0]));
            Assert.Equal(order, string.Join(",", view.linkageMap.chromosomes[0].MarkerId));
        }

        /// <summary>
        /// Grouping by Anchor Only: anchors 1 and 2 become groups 1 and 2, whatever unanchored
        /// markers lie between them.
        /// </summary>
        [Fact]
        public void AnchorOnlyGroupingGivesOneGroupPerAnchor()
        {
            Directory.CreateDirectory(root);
            string source = Path.Combine(root, "anchors.map");
            // The edit gives marker mk8 anchor 2 in a copy of the example, leaving the example
            // itself unchanged.
            File.WriteAllText(source, File.ReadAllText(FileTests.Example("map")).Replace("mk8 0", "mk8 2"));
            FileBase reading = FileTests.Import(root, "map", source);
            MAPControlFile view = (MAPControlFile)Tab(reading);
            MAPControlPar pane = (MAPControlPar)Pane(view);
            ((ComboBox)Field(pane, "comboBoxGroup1")).SelectedIndex = 2;
            pane.buttonGroup.PerformClick();
            // Each of the two groups must hold only its anchor: ids 1 and 8.
            Assert.Equal(new[] { "1", "8" }, view.linkageMap.chromosomes.Select(c => string.Join(",", c.MarkerId)));
        }
    }
}
