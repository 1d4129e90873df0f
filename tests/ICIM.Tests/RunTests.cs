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

        [Fact]
        public void StartRunsTheEngineGathersResultsAndOpensTheirFigure()
        {
            Project project = new Project(root, "P1");
            project.project_event("new_project");
            FileBase input = FileTests.Import(root, "bip", FileTests.Example("bip"));
            Assert.True(input.errorNum < 100, input.message);
            project.Project_folder_paths.Add("BIP");
            project.Project_file_paths.Add(input.inputFilePath);
            project.project_event("save_project");

            using (FormMain main = new FormMain(TypeSoftware.SoftwareICIM, Path.Combine(root, "P1.icim")))
            {
                main.Show();
                Application.DoEvents();
                Call(main, "open_file", 1, "bip", input.filePath);
                PumpUntil(() => false, 1);

                Call(main, "qTLMappingToolStripMenuItem_Click", null, EventArgs.Empty);
                ToolStripStatusLabel state = (ToolStripStatusLabel)Field(main, "toolStripStatusLabel_state");
                PumpUntil(() => state.Text == "Run complete!", 120);

                Assert.Equal("Run complete!", state.Text);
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
