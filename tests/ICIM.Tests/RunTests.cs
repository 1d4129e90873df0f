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
    /// Task > Start as the user runs it: the main window opens a project, the input's view is the
    /// active document, and the stand-in engine in Kernel/ runs through Running.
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
        /// Imports source into project P1 and opens the project in the main window with the input's view
        /// active, as the user leaves it before Task > Start.
        /// </summary>
        private FormMain Open(string source, out FileBase input)
        {
            Project project = new Project(root, "P1");
            project.project_event("new_project");
            input = FileTests.Import(root, "bip", source);
            Assert.True(input.errorNum < 100, input.message);
            project.Project_folder_paths.Add("BIP");
            project.Project_file_paths.Add(input.inputFilePath);
            project.project_event("save_project");

            FormMain main = new FormMain(TypeSoftware.SoftwareICIM, Path.Combine(root, "P1.icim"));
            main.Show();
            Application.DoEvents();
            Call(main, "open_file", 1, "bip", input.filePath);
            PumpUntil(() => false, 1);
            return main;
        }

        /// <summary>Task > Start; waits for the status bar to say the run is complete.</summary>
        private static ToolStripStatusLabel Start(FormMain main)
        {
            Call(main, "qTLMappingToolStripMenuItem_Click", null, EventArgs.Empty);
            ToolStripStatusLabel state = (ToolStripStatusLabel)Field(main, "toolStripStatusLabel_state");
            PumpUntil(() => state.Text == "Run complete!", 120);
            return state;
        }

        [Fact]
        public void StartRunsTheEngineGathersResultsAndOpensTheirFigure()
        {
            FileBase input;
            using (FormMain main = Open(FileTests.Example("bip"), out input))
            {
                Assert.Equal("Run complete!", Start(main).Text);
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

        [Fact]
        public void SimulationRunsFindTheQtlPlantedInEachRunAndNameItsTrait()
        {
            FileBase input;
            string source = Path.Combine(Path.GetDirectoryName(FileTests.Example("bip")), "F2SimulationExample.bip");
            using (FormMain main = Open(source, out input))
            {
                // The Parameters pane shows the simulation settings; three runs are set there.
                FormSetParameters pane = (FormSetParameters)Field(main, "setParameters");
                DataGridView grid = (DataGridView)typeof(ControlParGrid).GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pane.controlParBase);
                DataGridViewRow runs = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "NumSimulations");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == "RandomSeed");
                runs.Cells[1].Value = 3;

                Assert.Equal("Run complete!", Start(main).Text);
                // ICIM finds the QTL planted at 27 cM on chr1 in every run; the forms read the trait name
                // of a simulation's QTL row from column 2.
                Figures2D figures = (Figures2D)input.GetFiguresDataClass("ICIMADD");
                System.Data.DataRow[] found = figures.dataQ.Select("Chromosome = 1");
                Assert.Equal(new[] { 1, 2, 3 }, found.Select(r => (int)r["Simulation"]).Distinct());
                Assert.All(found, r => Assert.Equal("trait1", r.ItemArray[2]));
                Assert.All(found, r => Assert.InRange((double)r["Position"], 20.0, 34.0));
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
