using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// The main window and its own classes: the File, View and Help menus and the file views' tab
    /// menu as the user clicks them, the project file, the project pane, the engine runner (against
    /// a tiny engine of this test's own) and the run progress bar.
    /// </summary>
    public class ShellTests : TempFolder
    {
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static ToolStripMenuItem Menu(object form, string name)
        {
            return (ToolStripMenuItem)Field(form, name);
        }

        private static FormMain Start()
        {
            FormMain main = new FormMain(TypeSoftware.SoftwareICIM, string.Empty);
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static FormProjectView ProjectPane(FormMain main)
        {
            return (FormProjectView)Field(main, "projectView");
        }

        private static FormBaseFile[] Documents(FormMain main)
        {
            return ((DockPanel)Field(main, "dockPanel")).Documents.OfType<FormBaseFile>().ToArray();
        }

        /// <summary>
        /// File > Open File > *.ext, the module's example chosen in the file dialog.
        /// </summary>
        private static void Import(FormMain main, string type)
        {
            ToolStripMenuItem open = Menu(main, "openfileToolStripMenuItem");
            using (new Answer(DialogResult.OK, FileTests.Example(type)))
            {
                Call(main, "openfileToolStripMenuItem_DropDownItemClicked", open, new ToolStripItemClickedEventArgs(open.DropDownItems[type]));
            }
        }

        /// <summary>
        /// The program started with a project file: the project pane shows it, the title names it,
        /// the start page is open and File > Close Project is offered.
        /// </summary>
        [Fact]
        public void StartOpensTheProjectGivenOnTheCommandLine()
        {
            RunTests.NewProject(root, FileTests.Example("bip"));
            using (FormMain main = RunTests.Start(root))
            {
                Assert.Equal("F2Example.bip", ProjectPane(main).treeView1.Nodes[0].Nodes["BIP"].Nodes[0].Text);
                Assert.EndsWith(root, main.Text);
                Assert.False(((DockContent)Field(main, "startPage")).IsHidden);
                Assert.True(Menu(main, "closeToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void NewProjectCreatesItsFolderAndFileAndShowsIt()
        {
            Directory.CreateDirectory(root);
            using (FormMain main = Start())
            using (new Answer(DialogResult.OK, fill: dialog =>
            {
                ((TextBox)Field(dialog, "textBoxName")).Text = "P2";
                ((TextBox)Field(dialog, "textBoxLocation")).Text = root;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }))
            {
                Menu(main, "newToolStripMenuItem").PerformClick();
                Assert.True(File.Exists(Path.Combine(root, "P2", "P2.icim")));
                Assert.Equal("P2", ProjectPane(main).treeView1.Nodes[0].Text);
                Assert.True(Menu(main, "closeToolStripMenuItem").Enabled);
            }
        }

        /// <summary>
        /// File > Open Project opens the chosen project file and lists it under Recent Projects; a
        /// recent project whose file is gone is offered for removal, and Yes drops it from the list
        /// and the menu.
        /// </summary>
        [Fact]
        public void OpenProjectListsItAsRecentAndARecentProjectThatIsGoneIsDropped()
        {
            RunTests.NewProject(root, FileTests.Example("bip"));
            string gone = Path.Combine(root, "gone", "P0.icim");
            Properties.Settings.Default.User_recentProjects = gone;
            using (FormMain main = Start())
            using (Answer answer = new Answer(DialogResult.Yes, Path.Combine(root, "P1.icim")))
            {
                Menu(main, "openToolStripMenuItem").PerformClick();
                Assert.Equal("F2Example.bip", ProjectPane(main).treeView1.Nodes[0].Nodes["BIP"].Nodes[0].Text);

                Call(main, "File_Menu_DropDownOpening", null, EventArgs.Empty);
                ToolStripMenuItem recent = Menu(main, "recentProjectsToolStripMenuItem");
                Assert.Equal(2, recent.DropDownItems.Count);
                Call(main, "recentProjectsToolStripMenuItem_DropDownItemClicked", recent, new ToolStripItemClickedEventArgs(recent.DropDownItems[gone]));
                Assert.StartsWith("We cannot find the directory of this project!", answer.Messages.Single());
                Assert.Single(recent.DropDownItems);
                Assert.DoesNotContain(gone, Properties.Settings.Default.User_recentProjects);
            }
        }

        /// <summary>
        /// A project changed by File > Open File is saved by File > Save Project, which is then
        /// disabled; changed again, it stays open when Cancel answers the save question of File >
        /// Open Project; closed, it asks, is saved on Yes, and its views and tree go.
        /// </summary>
        [Fact]
        public void SaveProjectAndCloseAChangedProjectSavingIt()
        {
            RunTests.NewProject(root);
            string projectFile = Path.Combine(root, "P1.icim");
            using (FormMain main = RunTests.Start(root))
            {
                Import(main, "bip");
                ToolStripMenuItem save = Menu(main, "saveToolStripMenuItem");
                save.PerformClick();
                Assert.False(save.Enabled);
                Assert.Contains("BIP\\F2Example\\F2Example.bip", File.ReadAllLines(projectFile));

                Import(main, "sdl");
                Assert.NotEmpty(Documents(main));
                // Opening another project, Cancel at the save question keeps this one as it is.
                using (Answer answer = new Answer(DialogResult.Yes, projectFile))
                {
                    answer.Buttons.Add(DialogResult.Cancel);
                    Menu(main, "openToolStripMenuItem").PerformClick();
                    Assert.Equal(2, answer.Messages.Count);
                }
                Assert.True(ProjectPane(main).ICIM_Project1.Project_Change);
                Assert.NotEmpty(Documents(main));
                using (Answer answer = new Answer(DialogResult.Yes))
                {
                    Menu(main, "closeToolStripMenuItem").PerformClick();
                    Assert.StartsWith("Project has been changed!", answer.Messages.Single());
                }
                Assert.Contains("SDL\\SDLExample\\SDLExample.sdl", File.ReadAllLines(projectFile));
                Assert.Empty(ProjectPane(main).treeView1.Nodes);
                Assert.Empty(Documents(main));
                Assert.False(Menu(main, "closeToolStripMenuItem").Enabled);
            }
        }

        /// <summary>
        /// View: Tool Bar and Status Bar hide their bars, each pane's item shows it again after it
        /// was closed, and Start Page > Chinese shows the page in Chinese.
        /// </summary>
        [Fact]
        public void ViewMenuTogglesTheBarsAndShowsThePanes()
        {
            using (FormMain main = Start())
            {
                Menu(main, "toolBarToolStripMenuItem").PerformClick();
                Menu(main, "status_ToolStripMenuItem").PerformClick();
                Assert.False(((Control)Field(main, "main_toolStrip")).Visible);
                Assert.False(((Control)Field(main, "main_statusStrip")).Visible);

                string[,] panes = { { "projectviewToolStripMenuItem", "projectView" }, { "setparametersToolStripMenuItem", "setParameters" },
                    { "runmessageToolStripMenuItem", "runMessage" }, { "runtasklistToolStripMenuItem", "runTaskList" } };
                for (int i = 0; i < panes.GetLength(0); i++)
                {
                    DockContent pane = (DockContent)Field(main, panes[i, 1]);
                    pane.Hide();
                    Assert.True(pane.IsHidden, panes[i, 1]);
                    Menu(main, panes[i, 0]).PerformClick();
                    Assert.False(pane.IsHidden, panes[i, 1]);
                }

                Menu(main, "startPageCHToolStripMenuItem1").PerformClick();
                Assert.StartsWith("\u6b22\u8fce", ((RichTextBox)Field(Field(main, "startPage"), "richTextBox1")).Text);
                Assert.False(Menu(main, "startPageENToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void HelpReportsADocumentThatIsNotInstalledByName()
        {
            using (FormMain main = Start())
            using (Answer answer = new Answer(DialogResult.OK))
            {
                Menu(main, "manualToolStripMenuItem").PerformClick();
                Assert.StartsWith("The document Manual_EN.pdf is not installed", answer.Messages.Single());
            }
        }

        /// <summary>
        /// File > Save File As on the active input's view, saved as .xlsx: the workbook imports as
        /// the same input.
        /// </summary>
        [Fact]
        public void SaveFileAsXlsxImportsAsTheSameInput()
        {
            FileBase input = RunTests.NewProject(root, FileTests.Example("bip"))[0];
            string xlsx = Path.Combine(root, "F2Copy.xlsx");
            using (FormMain main = RunTests.Start(root))
            {
                Call(main, "open_file", 1, "bip", input.filePath);
                using (new Answer(DialogResult.OK, xlsx))
                {
                    Call(main, "saveAsFileToolStripMenuItem_Click", null, EventArgs.Empty);
                }
            }
            FileBase copy = FileTests.Import(Path.Combine(root, "p2"), "bip", xlsx);
            Assert.True(copy.errorNum < 100, copy.message);
            List<string> genotypes = null, phenotypes = null, copyGenotypes = null, copyPhenotypes = null;
            ((BIPFile)input).GetDataOneLine(ref genotypes, ref phenotypes);
            ((BIPFile)copy).GetDataOneLine(ref copyGenotypes, ref copyPhenotypes);
            Assert.Equal(genotypes, copyGenotypes);
            Assert.Equal(phenotypes, copyPhenotypes);
            Assert.Equal(input.GetChromosomes().SelectMany(c => c.Dis), copy.GetChromosomes().SelectMany(c => c.Dis));
        }

        /// <summary>
        /// A file view's tab menu: Clear Results on the input's view deletes, after its warning, the
        /// Results folder and the results in the tree; Close closes that view and Close All the rest.
        /// </summary>
        [Fact]
        public void TabMenuClearsResultsClosesAndClosesAll()
        {
            FileBase input = RunTests.NewProject(root, FileTests.Example("bip"))[0];
            Directory.CreateDirectory(input.inputFileResultsPathAbs);
            string result = Path.Combine(input.inputFileResultsPathAbs, "F2Example.ric");
            File.WriteAllText(result, "header\n");
            using (FormMain main = RunTests.Start(root))
            {
                Assert.Single(ProjectPane(main).treeView1.Nodes[0].Nodes["BIP"].Nodes[0].Nodes);
                Call(main, "open_file", 2, "ric", result);
                Call(main, "open_file", 1, "bip", input.filePath);
                FormBaseFile view = Documents(main).Single(d => d.typeNum == 1);
                using (Answer answer = new Answer(DialogResult.Yes))
                {
                    Menu(view, "refreshToolStripMenuItem").PerformClick();
                    Assert.Equal("All results will be deleted!", answer.Messages.Single());
                }
                Assert.False(Directory.Exists(input.inputFileResultsPathAbs));
                Assert.Empty(ProjectPane(main).treeView1.Nodes[0].Nodes["BIP"].Nodes[0].Nodes);

                Menu(view, "closeToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { 2 }, Documents(main).Select(d => d.typeNum));
                Menu(Documents(main)[0], "closeallToolStripMenuItem").PerformClick();
                Assert.Empty(Documents(main));
            }
        }

        [Fact]
        public void ProjectFileRoundTripsAndNamesTheSameProjectFromABackslashPath()
        {
            Project project = new Project(root, "P1");
            project.project_event("new_project");
            project.Project_folder_paths.Add("BIP");
            project.Project_file_paths.Add("BIP\\pop1\\pop1.bip");
            project.project_event("save_project");

            // The recent-projects list holds "<folder>\<name>.icim", which the main window splits
            // with Path.GetDirectoryName and GetFileNameWithoutExtension.
            string recent = root + "\\P1.icim";
            Project reopened = new Project(Path.GetDirectoryName(recent), Path.GetFileNameWithoutExtension(recent));
            reopened.project_event("open_project");

            Assert.True(reopened.isOpenningProject);
            Assert.Equal(root, reopened.Project_path);
            Assert.Equal(new[] { "BIP" }, reopened.Project_folder_paths);
            Assert.Equal(new[] { "BIP\\pop1\\pop1.bip" }, reopened.Project_file_paths);
        }

        [Fact]
        public void ProjectFileOfAnotherVersionIsNotOpened()
        {
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "P1.icim"), "ICIMProject\nVersion=0\n[Files]\nBIP\\pop1\\pop1.bip\n");
            Project project = new Project(root, "P1");
            project.project_event("open_project");
            Assert.False(project.isOpenningProject);
            Assert.Empty(project.Project_file_paths);
        }

        /// <summary>
        /// An import as FormMain.add_ICIM_input_file2 does it: the file is added to the tree, its
        /// default parameter file is written, a double click opens exactly the path its view uses,
        /// and Clear Results removes the results from disk and tree.
        /// </summary>
        [Fact]
        public void ImportedInputIsListedOpenedAndItsResultsCleared()
        {
            FormProjectView view = new FormProjectView();
            List<bool> changes = new List<bool>();
            List<ProjectTreeviewOpenFileEventArgs> opened = new List<ProjectTreeviewOpenFileEventArgs>();
            view.event_project_treeview_change += (s, e) => changes.Add(e.Project_Change_bool1);
            view.event_open_file += (s, e) => opened.Add(e);
            view.ICIM_Project1 = new Project(root, "P1");
            view.ICIM_Project_bool1 = true;
            view.ICIM_Project1.project_event("new_project");
            view.refresh_ICIM_view();

            FileBase fileBase = FileTests.Import(view.ICIM_Project1.Project_path, "bip", FileTests.Example("bip"));
            Assert.True(fileBase.errorNum < 100, fileBase.message);
            view.addInputFile(fileBase.filePath, fileBase.fileName, "bip");
            view.setParameters(fileBase.inputFilePath, "bip");

            string stem = Path.GetFileNameWithoutExtension(fileBase.fileName);
            Assert.Equal(new[] { "BIP\\" + stem + "\\" + fileBase.fileName }, view.ICIM_Project1.Project_file_paths);
            Assert.True(File.Exists(Path.Combine(fileBase.folderFile, stem + ".par")));
            Assert.Equal(new[] { true }, changes);

            TreeNode input = view.treeView1.Nodes[0].Nodes["BIP"].Nodes[0];
            Call(view, "OpenFile", input);
            Assert.Equal(1, opened[0].Type1);
            Assert.Equal(fileBase.inputFilePathAbs, opened[0].Path);

            Directory.CreateDirectory(fileBase.inputFileResultsPathAbs);
            File.WriteAllText(Path.Combine(fileBase.inputFileResultsPathAbs, stem + ".sum"), "x");
            view.addOutputFile(fileBase.inputFilePath, fileBase.folderFile, stem + ".sum");
            Assert.Equal(1, input.Nodes.Count);
            view.DeleteResultFolder(view.ICIM_Project1.Project_path + "\\" + fileBase.inputFilePath);
            Assert.False(Directory.Exists(fileBase.inputFileResultsPathAbs));
            Assert.Equal(0, input.Nodes.Count);

            view.save_project();
            Assert.False(view.ICIM_Project1.Project_Change);
            Assert.Equal(false, changes.Last());
        }

        /// <summary>
        /// The run progress bar (Maximum 100, Step 10) starts again when full instead of throwing
        /// on its 11th tick.
        /// </summary>
        [Fact]
        public void RunProgressBarWrapsWhenFull()
        {
            using (FormMain main = new FormMain(TypeSoftware.SoftwareICIM, string.Empty))
            {
                Call(main, "StartTimer");
                for (int i = 0; i < 11; i++)
                    Call(main, "Timer_Tick", null, EventArgs.Empty);
                Assert.Equal(0, ((ToolStripProgressBar)Field(main, "toolStripProgressBar_MAP1")).Value);
                Call(main, "EndTimer");
            }
        }

        /// <summary>
        /// A new BIP mapping input's parameter file is written by the project pane with the mapping
        /// layout, so its view reads the mapping defaults back.
        /// </summary>
        [Fact]
        public void NewBipMappingInputGetsTheMappingParameterFile()
        {
            FormProjectView view = new FormProjectView();
            view.ICIM_Project1 = new Project(root, "P1");
            FileBase fileBase = FileTests.Import(root, "bip", FileTests.Example("bip"));
            view.setParameters(fileBase.inputFilePath, "bip");
            Assert.Equal(1, ((BIPParMapping)fileBase.GetParClass()).MissingPhenoType);
        }

        /// <summary>
        /// An input whose name holds a second dot: the engine finds the parameter file the input
        /// wrote, and its results carry the name the figure readers look for.
        /// </summary>
        [Fact]
        public void RunningUsesTheInputsParameterFileWhenItsNameHasTwoDots()
        {
            Directory.CreateDirectory(root);
            string source = Path.Combine(root, "sdl.v2.sdl");
            File.Copy(FileTests.Example("sdl"), source);
            FileBase input = FileTests.Import(root, "sdl", source);
            input.GetParClass().Save();
            Running running = new Running(TypeSoftware.SoftwareICIM, new Project(root, "P1"), input.inputFilePath);
            ManualResetEvent exited = new ManualResetEvent(false);
            running.eventRunningExite += (r, e) => exited.Set();
            running.Start_running();
            Assert.True(exited.WaitOne(60000));
            Assert.Equal(0, running.DosBox.ExitCode);
            Assert.True(File.Exists(Path.Combine(input.folderFile, Path.GetFileName(input.GetResultPath("rsm")))));
        }
    }
    /// <summary>
    /// Answers the modal windows a job opens, as its user would: a message box with the given
    /// button (its text is kept), or with the buttons in Buttons one message after another, the
    /// last for the rest; a file dialog with the given file name, any other dialog through fill. A
    /// timer on the test's thread ticks inside the modal loop.
    /// </summary>
    internal sealed class Answer : IDisposable
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
        public readonly List<string> Messages = new List<string>();
        public readonly List<DialogResult> Buttons = new List<DialogResult>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Answer(DialogResult button, string fileName = null, Action<Form> fill = null)
        {
            Buttons.Add(button);
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", Flags);
                    FieldInfo owner = form.GetType().GetField("owner", Flags);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(form));
                        form.DialogResult = Buttons[Math.Min(Messages.Count, Buttons.Count) - 1];
                    }
                    else if (owner != null)
                    {
                        object dialog = owner.GetValue(form);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(dialog)).Text = fileName;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Flags).GetValue(dialog)).PerformClick();
                    }
                    else
                    {
                        fill(form);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
