using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// The Task menu as the user runs it: the main window opens a project, the input's view is the
    /// active document or queued in the task list, and the stand-in engine in Kernel/ runs through
    /// Running until it ends or is stopped.
    /// </summary>
    public class RunTests : TempFolder
    {
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        private static void PumpUntil(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The project P1 in root holding the given inputs, saved, as File > New Project and File >
        /// Open File leave it.
        /// </summary>
        internal static FileBase[] NewProject(string root, params string[] sources)
        {
            Project project = new Project(root, "P1");
            project.project_event("new_project");
            FileBase[] inputs = sources.Select(s => FileTests.Import(root, Path.GetExtension(s).Substring(1), s)).ToArray();
            foreach (FileBase input in inputs)
            {
                Assert.True(input.errorNum < 100, input.message);
                project.Project_folder_paths.Add(input.fileType.ToUpper());
                project.Project_file_paths.Add(input.inputFilePath);
            }
            project.project_event("save_project");
            return inputs;
        }

        /// <summary>
        /// The main window started on the project P1 in root, as the program is with a project
        /// file on its command line.
        /// </summary>
        internal static FormMain Start(string root)
        {
            FormMain main = new FormMain(TypeSoftware.SoftwareICIM, Path.Combine(root, "P1.icim"));
            main.Show();
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void StartRunsTheEngineGathersResultsAndOpensTheirFigure()
        {
            FileBase input = NewProject(root, FileTests.Example("bip"))[0];
            using (FormMain main = Start(root))
            {
                Call(main, "open_file", 1, "bip", input.filePath);
                PumpUntil(() => false, 1);
                // Files of the user's in the working folder, one without a dot and one with a
                // shorter stem, are not results: they stay where they are.
                File.WriteAllText(Path.Combine(input.folderFile, "notes"), "");
                File.WriteAllText(Path.Combine(input.folderFile, "F2.txt"), "");

                Call(main, "qTLMappingToolStripMenuItem_Click", null, EventArgs.Empty);
                ToolStripStatusLabel state = (ToolStripStatusLabel)Field(main, "toolStripStatusLabel_state");
                PumpUntil(() => state.Text == "Run complete!", 120);

                Assert.Equal("Run complete!", state.Text);
                Assert.True(File.Exists(Path.Combine(input.folderFile, "notes")) && File.Exists(Path.Combine(input.folderFile, "F2.txt")));
                string stem = Path.GetFileNameWithoutExtension(input.fileName);
                Assert.True(File.Exists(Path.Combine(input.inputFileResultsPathAbs, stem + ".ric")));
                // The engine and its files are taken away again; its lines reached the Message pane.
                Assert.False(File.Exists(Path.Combine(input.folderFile, "ICIMEngine.exe")));
                FormRunMessage message = (FormRunMessage)Field(main, "runMessage");
                Assert.Contains("Module bip, input " + input.fileName, message.richTextBox1.Text);
                FormProjectView view = (FormProjectView)Field(main, "projectView");
                Assert.Contains(Nodes(view.treeView1.Nodes), n => n.Text == stem + ".ric");

                Call(main, "figuresPaint", "ICIMADD");
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is BIPFormGraphics2D);
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is BIPFormGraphics2D).ToList())
                    f.Close();
            }
        }

        /// <summary>
        /// A simulation input: its Parameters pane shows the simulation settings, Start runs every
        /// simulation and the figure data hold the QTL found in each.
        /// </summary>
        [Fact]
        public void SimulationRunsFindTheQtlPlantedInEachRunAndNameItsTrait()
        {
            string source = Path.Combine(Path.GetDirectoryName(FileTests.Example("bip")), "F2SimulationExample.bip");
            FileBase input = NewProject(root, source)[0];
            using (FormMain main = Start(root))
            {
                Call(main, "open_file", 1, "bip", input.filePath);
                PumpUntil(() => false, 1);
                // The Parameters pane shows the simulation settings; three runs are set there.
                FormSetParameters pane = (FormSetParameters)Field(main, "setParameters");
                DataGridView grid = (DataGridView)typeof(ControlParGrid).GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pane.controlParBase);
                DataGridViewRow runs = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "NumSimulations");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == "RandomSeed");
                runs.Cells[1].Value = 3;

                Call(main, "qTLMappingToolStripMenuItem_Click", null, EventArgs.Empty);
                ToolStripStatusLabel state = (ToolStripStatusLabel)Field(main, "toolStripStatusLabel_state");
                PumpUntil(() => state.Text == "Run complete!", 120);
                Assert.Equal("Run complete!", state.Text);
                // ICIM finds the QTL planted at 27 cM on chr1 in every run; the forms read the trait name
                // of a simulation's QTL row from column 2.
                Figures2D figures = (Figures2D)input.GetFiguresDataClass("ICIMADD");
                System.Data.DataRow[] found = figures.dataQ.Select("Chromosome = 1");
                Assert.Equal(new[] { 1, 2, 3 }, found.Select(r => (int)r["Simulation"]).Distinct());
                Assert.All(found, r => Assert.Equal("trait1", r.ItemArray[2]));
                Assert.All(found, r => Assert.InRange((double)r["Position"], 20.0, 34.0));
            }
        }

        /// <summary>
        /// Task > Add to Task List on each input's view, opened from the project.
        /// </summary>
        private static void Queue(FormMain main, FileBase[] inputs)
        {
            foreach (FileBase input in inputs)
            {
                Call(main, "open_file", 1, input.fileType, input.filePath);
                PumpUntil(() => false, 1);
                Call(main, "addToTaskListToolStripMenuItem_Click", null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Empty Task List empties the queue; filled again, Start runs its inputs one after the
        /// other, each gathering its results.
        /// </summary>
        [Fact]
        public void StartRunsTheTaskListOneInputAfterAnother()
        {
            FileBase[] inputs = NewProject(root, FileTests.Example("bip"), FileTests.Example("sdl"));
            using (FormMain main = Start(root))
            {
                FormRunTaskList list = (FormRunTaskList)Field(main, "runTaskList");
                Queue(main, inputs);
                Call(main, "setTaskToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(list.PathList);
                Queue(main, inputs);
                Assert.Equal(inputs.Select(i => i.inputFilePath), list.PathList);

                Call(main, "qTLMappingToolStripMenuItem_Click", null, EventArgs.Empty);
                ToolStripStatusLabel state = (ToolStripStatusLabel)Field(main, "toolStripStatusLabel_state");
                PumpUntil(() => list.PathList.Count == 0 && state.Text == "Run complete!", 120);

                Assert.Equal("Run complete!", state.Text);
                foreach (FileBase input in inputs)
                {
                    string stem = Path.GetFileNameWithoutExtension(input.fileName);
                    Assert.NotEmpty(Directory.GetFiles(input.inputFileResultsPathAbs, stem + ".*"));
                }
            }
        }

        /// <summary>
        /// Task > Stop while the engine runs: the run ends as stopped, nothing is gathered and the
        /// next queued input is not started.
        /// </summary>
        [Fact]
        public void StopEndsTheRunWithoutGatheringOrGoingOnWithTheQueue()
        {
            FileBase[] inputs = NewProject(root, FileTests.Example("bip"), FileTests.Example("sdl"));
            using (FormMain main = Start(root))
            {
                FormRunTaskList list = (FormRunTaskList)Field(main, "runTaskList");
                Queue(main, inputs);
                Call(main, "qTLMappingToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(main, "stopMappingToolStripMenuItem_Click", null, EventArgs.Empty);
                string engine = Path.Combine(inputs[0].folderFile, "ICIMEngine.exe");
                PumpUntil(() => !File.Exists(engine), 30);

                Assert.False(File.Exists(engine));
                Assert.Equal("Stop running!", ((ToolStripStatusLabel)Field(main, "toolStripStatusLabel_state")).Text);
                Assert.False(Directory.Exists(inputs[0].inputFileResultsPathAbs));
                Assert.Equal(new[] { inputs[1].inputFilePath }, list.PathList);
                Assert.False(File.Exists(Path.Combine(inputs[1].folderFile, "ICIMEngine.exe")));
            }
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Nodes(node.Nodes))
                    yield return child;
            }
        }
    }
}
