using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Xunit;

namespace ICIM.Tests
{
    /// <summary>
    /// The main window's own classes: the project file, the project pane, the task list, the engine
    /// runner (against a tiny engine of this test's own) and FormMain's run progress bar.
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

        [Fact]
        public void TaskListRunsInTheOrderQueued()
        {
            FormRunTaskList list = new FormRunTaskList();
            Project project = new Project(root, "P1");
            list.add_lisk(project, "BIP\\a\\a.bip");
            list.add_lisk(project, "MET\\b\\b.met");
            Assert.Equal("BIP\\a\\a.bip", list.remove_lisk());
            Assert.Equal("MET\\b\\b.met", list.remove_lisk());
            Assert.Empty(list.PathList);
        }

        /// <summary>
        /// Writes a tiny engine into the Kernel folder under its own name: it prints the control file
        /// and writes one result named after the input's stem.
        /// </summary>
        private static string TinyEngine(string name, string body)
        {
            string path = Path.Combine(ICIMGlobalSetting.GetKernelPath(), name);
            File.WriteAllText(path, "#!/bin/sh\n" + body);
            System.Diagnostics.Process.Start("chmod", "755 " + path).WaitForExit();
            return name;
        }

        private Running NewRunning(string engine)
        {
            Project project = new Project(root, "P1");
            Directory.CreateDirectory(Path.Combine(root, "BIP", "pop1"));
            File.WriteAllText(Path.Combine(root, "BIP", "pop1", "pop1.bip"), "input\n");
            Running running = new Running(TypeSoftware.SoftwareICIM, project, "BIP\\pop1\\pop1.bip");
            running.fileNameEXE = engine;
            return running;
        }

        [Fact]
        public void RunningNamesItsFilesAndRaisesOutputBeforeExit()
        {
            Running running = NewRunning(TinyEngine("ShellTestsEngine.sh", "cat \"$1\"\nstem=$(sed -n 's/^resultsStem=//p' \"$1\")\necho done > \"$stem.sum\"\n"));
            List<string> events = new List<string>();
            ManualResetEvent exited = new ManualResetEvent(false);
            running.eventRunningStart += (r, e) => events.Add("start");
            running.eventRunningOutputMessage += (r, e) => { lock (events) events.Add(e.Message); };
            running.eventRunningExite += (r, e) => { lock (events) events.Add("exit"); exited.Set(); };

            running.Start_running();
            Assert.True(exited.WaitOne(20000));

            string input = Path.Combine(root, "BIP", "pop1");
            Assert.Equal(input, running.folderFile);
            Assert.Equal(Path.Combine(input, "pop1.bip"), running.filePath);
            Assert.Equal("pop1.par", running.fileNamePar);
            Assert.Equal("pop1.log", running.fileNameLog);
            Assert.True(File.Exists(Path.Combine(input, running.fileNameLib)));
            Assert.Equal("done", File.ReadAllText(Path.Combine(input, "pop1.sum")).Trim());
            Assert.Equal("start", events.First());
            Assert.Equal("exit", events.Last());
            Assert.Contains("module=bip", events);
            Assert.Contains("input=pop1.bip", events);
            Assert.Contains("par=pop1.par", events);
            Assert.Contains("log=pop1.log", events);
        }

        [Fact]
        public void StoppedRunRaisesStopThenExit()
        {
            Running running = NewRunning(TinyEngine("ShellTestsSleep.sh", "exec sleep 30\n"));
            List<string> events = new List<string>();
            ManualResetEvent exited = new ManualResetEvent(false);
            running.eventRunningStop += (r, e) => { lock (events) events.Add("stop"); };
            running.eventRunningExite += (r, e) => { lock (events) events.Add("exit"); exited.Set(); };

            running.Start_running();
            running.Stop_running();
            Assert.True(exited.WaitOne(10000));
            Assert.Equal(new[] { "stop", "exit" }, events);
            Assert.True(running.DosBox.HasExited);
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
}
