using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The settings are read once, when the form is built. appName serves as the window title
        /// and as the caption of every message box here.
        /// </summary>
        private string appName = global::ICIM.Properties.Settings.Default.APP_name;
        private string appProjectSuffix = global::ICIM.Properties.Settings.Default.Project_suffixProject;
        /// <summary>
        /// Each comma-separated suffix from settings becomes one entry of the Open File submenu.
        /// open_file and getpath_input compare a file's suffix with these entries by exact string
        /// match, and the matching suffix, uppercased, names the FileBase subclass
        /// "&lt;namespace&gt;.&lt;SUFFIX&gt;File" that loads it.
        /// </summary>
        private string[] extInput = global::ICIM.Properties.Settings.Default.App_typeModule.Split(',');

        /// <summary>
        /// Only passed on: every Running instance created in RunInputFile2 receives this value.
        /// </summary>
        private int numApp;

        /// <summary>
        /// Stays empty unless the constructor receives an existing project file. When set,
        /// Mainform_Load opens that project after the layout is in place.
        /// </summary>
        private String projecFiletPathIni = String.Empty;
  
        //定义AnimateWindow窗口特效参数
        private const Int32 AW_HOR_POSITIVE = 0X00000001;    //从左向右打开
        private const Int32 AW_HOR_NEGATIVE = 0X00000002;    //从右向左打开
        private const Int32 AW_VER_POSITIVE = 0X00000004;    //从上向下打开
        private const Int32 AW_VER_NEGATIVE = 0X00000008;    //从下向上打开
        private const Int32 AW_CENTER = 0X00000010;          //从中间向四周展开
        private const Int32 AW_HIDE = 0X00010000;            //隐藏窗口
        private const Int32 AW_ACTIVATE = 0X00020000;        //使用WM_ACTIVE
        private const Int32 AW_SLIDE = 0X00040000;           //使用幻灯片展开方式
        private const Int32 AW_BLEND = 0X00080000;           //使用透明度

        /// <summary>
        /// AnimateWindow plays a show or hide animation on the given window for dwTime
        /// milliseconds. dwFlags combines the AW_ values above.
        /// </summary>
        [DllImport("user32.dll")] //定义AnimateWindow所在的DLL文件
        static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        /// <summary>
        /// With bInvert true, each call flashes the caption and taskbar button once.
        /// runningIcimExit calls it when the task queue has finished and the window lacks focus.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);
        
        /// <summary>
        /// Checked while closing: true writes the dock layout to DockPanel.config, and false
        /// deletes any such file so the next start uses the default layout.
        /// </summary>
        private bool m_bSaveLayout = true;
        /// <summary>
        /// When true, closing shows the start page again before the layout is saved, so the saved
        /// layout contains it.
        /// </summary>
        private bool m_bShowStartPage = true;
        /// <summary>
        /// Passed to LoadFromXml, which calls it once for each saved pane so that it maps the saved
        /// entry back to an existing pane instance.
        /// </summary>
        private DeserializeDockContent mDeserializeDockContent;
        
        /// <summary>
        /// The five panes are created once in Initialization and reused. Show only docks them
        /// again, so their contents survive being hidden or closed from view.
        /// </summary>
        private FormProjectView projectView;
        private FormRunMessage runMessage;
        private FormRunTaskList runTaskList;
        private FormSetParameters setParameters;
        private FormStartPage startPage;
        /// <summary>
        /// Kept as fields because their FormClosed handlers read the dialog results after the
        /// dialogs close.
        /// </summary>
        private FormNewProject formNewProject;
        private FormOpenFile formOpenFile;

        private Thread formThread;

        /// <summary>
        /// isrunning is true from the engine's start event until its exit or stop event and drives
        /// refreshRunning. isrunning_t flips on each call while running, so the Start button
        /// alternates between two images.
        /// </summary>
        private Boolean isrunning = false;
        private Boolean isrunning_t = false;
        /// <summary>
        /// The current or most recent engine run. A non-null instance whose DosBox is set and has
        /// not exited means a run is in progress. Starting, stopping, closing a project and closing
        /// the window all test that same condition.
        /// </summary>
        private Running runningIcim;
        /// <summary>
        /// Animates the status-bar progress bar while a file control reports it is busy. StartTimer
        /// creates it and EndTimer stops and disposes it.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Holds the file type last chosen in FormOpenFile and passes it back as the preselection
        /// the next time the dialog opens.
        /// </summary>
        private String typelinshi = String.Empty;
        private String new_name = String.Empty;
        private String new_file_path = String.Empty;
        /// <summary>
        /// Collects the paths run in the current chain, each preceded by "\r\n". It is cleared when
        /// a run is stopped or when the queue runs empty.
        /// </summary>
        private String runnedFiles = String.Empty;
        /// <summary>
        /// Holds the project path at the moment the latest run started. addOutput compares it with
        /// the open project, so outputs are filed into the tree only if the same project is still
        /// open when the run ends.
        /// </summary>
        private String projectpath = String.Empty;
        /// <summary>
        /// Set by StartTimer. The elapsed time shown in the status bar is the current time minus
        /// this value.
        /// </summary>
        private DateTime startTime = DateTime.MinValue;


        /// <summary>
        /// The order matters. InitializeComponent creates the controls, and Initialization creates
        /// the panes that Mainform_Load later docks or restores from the saved layout.
        /// </summary>
        public FormMain(int numApp1, string path)
        {
            InitializeComponent();

            Initialization();

            // Reading Handle creates the window handle if it does not exist yet. The window then
            // slides open from its centre over 500 ms.
            AnimateWindow(this.Handle, 500, AW_SLIDE | AW_CENTER); 

            numApp = numApp1;

            // The path is kept only if the file exists and its lowercased extension equals "."
            // plus the settings suffix. For a suffix "prj", "D:\\x\\Demo.PRJ" passes, because only
            // the file's extension is lowercased.
            if (File.Exists(path) && Path.GetExtension(path).ToLower() == "." + appProjectSuffix)
            {
                projecFiletPathIni = path;
            }
        }


        /// <summary>
        /// Must run before Mainform_Load, because GetContentFromPersistString returns these
        /// instances while the saved layout is loaded.
        /// </summary>
        private void Initialization()
        {
  
            this.mDeserializeDockContent = new WeifenLuo.WinFormsUI.Docking.DeserializeDockContent(GetContentFromPersistString);
            //mDeserializeDockContent 挂接具体的dock子窗口
            this.projectView = new FormProjectView();
            // The project tree reports its changes through these events. Tree and project-state
            // changes refresh the menus, new-file and open-file requests import or show files,
            // close requests shut document tabs, and save-as requests go to SaveFileAs.
            this.projectView.event_project_treeview_change += new FormProjectView.Project_treeview_change_Handler(project_treeview_event_project_treeview_change);
            this.projectView.event_project_bool += new FormProjectView.Project_treeview_change_Handler(project_treeview_event_project_bool);
            this.projectView.event_new_file += new FormProjectView.Project_treeview_new_file_Handler(project_treeview_event_new_file);
            this.projectView.event_open_file += new FormProjectView.Project_treeview_open_file_Handler(project_treeview_event_open_file);
            this.projectView.event_close_all_file += new FormProjectView.Project_treeview_close_all_file_Handler(project_treeview_event_close_all_file);
            this.projectView.even_project_close_files += new FormProjectView.Project_colse_files_Handler(project_treeview_even_project_close_files);
            this.projectView.eventFileSaveAs += new FormProjectView.FileSaveAsHandler(projectView_eventFileSaveAs); 

            this.setParameters = new FormSetParameters();
            // The parameter pane raises eventOut to run a method on the active file or to pull
            // that file's control data; setParameters_eventOut decides which.
            this.setParameters.eventOut += new FormSetParameters.ParFileHandler(setParameters_eventOut);
            this.runMessage = new FormRunMessage();
            this.runTaskList = new FormRunTaskList();
            this.startPage = new FormStartPage();
            
         }


        /// <summary>
        /// Builds the Open File submenu, restores or creates the dock layout, opens any project
        /// given at startup, and finally sets the run and figure menus for the empty window.
        /// </summary>
        private void Mainform_Load(object sender, EventArgs e)
        {
            openfileToolStripMenuItem.DropDownItems.Clear();
            // Each item's text is "*." plus the suffix and its Name is the bare suffix, which
            // openfileToolStripMenuItem_DropDownItemClicked passes on as the file type. The index
            // i matches the new item only because the list was cleared just before.
            for (int i = 0; i < extInput.Length; i++)
            {
                this.openfileToolStripMenuItem.DropDownItems.Add("*." + extInput[i]);
                openfileToolStripMenuItem.DropDownItems[i].Name = extInput[i];
            }

            // The layout file lives next to the executable, the same path that
            // Mainform_FormClosing writes.
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
            if (File.Exists(configFile))
            {
                // For each saved pane, LoadFromXml asks mDeserializeDockContent which instance to
                // use.
                this.dockPanel.LoadFromXml(configFile, mDeserializeDockContent);
            }
            else
            {
                // Without a saved layout no pane is in the dock panel yet, and a pane's DockState
                // can only be set once it has been shown there.
                this.startPage.Show(this.dockPanel);
                this.projectView.Show(this.dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockLeft);
                this.runTaskList.Show(this.dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
                // Shown into the task list's pane, so the message log and the task list share the
                // bottom area as tabs.
                this.runMessage.Show(this.runTaskList.Pane, null);
                this.setParameters.Show(this.dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
            }

            // These run after either branch. The parameter pane is docked at the bottom and then
            // hidden; icimFile_fileActivated shows it again once an input file becomes the active
            // document.
            this.setParameters.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
            this.projectView.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.setParameters.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Hidden;

            // Same open sequence as open_ICIM_Project: build the Project, mark a project as
            // present, fire "open_project", then check isOpenningProject to see whether the file
            // could be read.
            if (projecFiletPathIni != String.Empty)
            {
                String path = Path.GetDirectoryName(projecFiletPathIni);
                String name = Path.GetFileNameWithoutExtension(projecFiletPathIni);
                this.projectView.ICIM_Project1 = new Project(path, name);
                this.projectView.ICIM_Project_bool1 = true;
                this.projectView.ICIM_Project1.project_event("open_project");
                if (this.projectView.ICIM_Project1.isOpenningProject)
                {
                    this.projectView.refresh_ICIM_view();
                    // Adds the full "dir\\name.suffix" path to the recent-projects list in
                    // settings.
                    save_old_project(this.projectView.ICIM_Project1.Project_path + "\\" + this.projectView.ICIM_Project1.Project_name + "." + this.projectView.ICIM_Project1.project_suffix);
                    this.projectView.Show(this.dockPanel);
                    // RefreshMenu(true) enables the project items but leaves Save off, since a
                    // freshly opened project has no changes yet.
                    RefreshMenu(true);
                }
                else
                {
                    this.projectView.close_project();
                    MessageBox.Show("The software version and project file version is not the same. Please create a new project!");
                }
            }
            else
            {
                // With no startup project, every project-dependent item is disabled and the title
                // is just appName.
                RefreshMenu();
            }

            // With no document active yet, these leave the run and figure items disabled. Start is
            // still enabled if the task list already holds queued entries.
            refreshMenuRun();
            refreshMenuFigures(null);

        }

        /// <summary>
        /// On a user close, this asks whether to kill a live engine run and whether to save a
        /// changed project; a No or Cancel answer keeps the window open. For other close reasons, a
        /// live run is stopped without asking and no save prompt appears. In all cases that
        /// continue, documents are closed, the layout is saved and the dock panel is disposed.
        /// </summary>
        private void Mainform_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Set when the running-engine branch has already shown the save prompt, so the
                // prompt further down is not shown a second time.
                bool close_choose = false;
            
                if (runningIcim != null && runningIcim.DosBox != null && runningIcim.DosBox.HasExited == false)
                {
                    DialogResult drresult = MessageBox.Show("Do you want to close the current process and quit?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (drresult == DialogResult.Yes)
                    {
                        // The task list and the message log are reset before the engine is
                        // stopped.
                        runTaskList.refresh();
                        runMessage.RefreshMessage();
                        runningIcim.Stop_running();

                        close_choose = true;

                        // closeToolStripMenuItem.Enabled is true only while RefreshMenuControl
                        // considers a project open. Testing it first means ICIM_Project1 is read
                        // only in that case.
                        if (this.closeToolStripMenuItem.Enabled && projectView.ICIM_Project1.Project_Change)
                        {
                            DialogResult drresult1 = MessageBox.Show("Project has been changed! Do you want to save the previous project?", this.appName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                            if (drresult1 == DialogResult.Yes)
                            {
                                this.Project_Event("save");
                            }
                            if (drresult1 == DialogResult.Cancel)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else if (drresult == DialogResult.No)
                    {
                        // No keeps both the window and the engine run alive.
                        e.Cancel = true;
                        return;
                    }
                }

                // Reached when no run was live or the user did not choose to stop it. A changed
                // project gets one save prompt, and Cancel aborts the close.
                if (!close_choose && this.closeToolStripMenuItem.Enabled && projectView.ICIM_Project1.Project_Change)
                {
                    DialogResult drresult = MessageBox.Show("Project has been changed! Do you want to save the previous project?", this.appName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (drresult == DialogResult.Yes)
                    {
                        this.Project_Event("save");
                    }
                    if (drresult == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else
            {
                // For non-user closes, the engine is stopped only if its process also reports open
                // handles, without any prompt.
                if (runningIcim != null && runningIcim.DosBox != null && runningIcim.DosBox.HandleCount > 0 && runningIcim.DosBox.HasExited == false)
                {
                    runTaskList.refresh();
                    runMessage.RefreshMessage();
                    runningIcim.Stop_running();
                }
            }

            // Documents are closed before the layout is saved, so the saved file holds only the
            // tool panes that GetContentFromPersistString can rebuild.
            CloseAllFile();

            // The panes are saved as auto-hide strips. Mainform_Load docks them again at the next
            // start.
            this.setParameters.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide;
            this.projectView.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
            // The start page is re-created if it was disposed and then shown, so it is part of the
            // saved layout.
            if (this.m_bShowStartPage)
            {
                if (startPage == null)
                {
                    startPage = new FormStartPage();
                }
                this.startPage.Show(dockPanel);
            }

            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
            // m_bSaveLayout chooses between writing the layout and removing a stale one.
            if (this.m_bSaveLayout)
            {
                this.dockPanel.SaveAsXml(configFile);
            }
            else if (File.Exists(configFile))
            {
                File.Delete(configFile);
            }
            // No dock operation may follow this point.
            this.dockPanel.Dispose();

            // Reaching here means the close goes ahead, even if it was cancelled earlier.
            e.Cancel = false;


        }
        private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                // Slides the window out downward over 500 ms. Any exception is ignored so that
                // closing always completes.
                AnimateWindow(this.Handle, 500, AW_HIDE | AW_SLIDE | AW_VER_POSITIVE); 
            }
            catch
            {
            }
        }


        /// <summary>
        /// Saved entries are compared with the full type names of the five pane classes. A match
        /// returns the existing instance, so restoring a layout never creates a second copy; any
        /// other entry gives null.
        /// </summary>
        private IDockContent GetContentFromPersistString(String persistString)
        {
            if (persistString == typeof(FormStartPage).ToString())
                return startPage;
            else if (persistString == typeof(FormSetParameters).ToString())
                return setParameters;
            else if (persistString == typeof(FormRunTaskList).ToString())
                return runTaskList;
            else if (persistString == typeof(FormRunMessage).ToString())
                return runMessage;
            else if (persistString == typeof(FormProjectView).ToString())
                return projectView;
            return null;
        }
        
        #region Projcet Event

        /// <summary>
        /// Raised when the project tree changes. The project counts as open, and
        /// Project_Change_bool1 decides whether Save is enabled.
        /// </summary>
        private void project_treeview_event_project_treeview_change(FormProjectView Project_treeview, ProjectTreeviewChangeEventArgs e)
        {
            RefreshMenu(true, e.Project_Change_bool1);
        }

        /// <summary>
        /// Raised when a project opens or closes. false disables every project-dependent item and
        /// resets the task list and log.
        /// </summary>
        private void project_treeview_event_project_bool(FormProjectView Project_treeview, ProjectTreeviewChangeEventArgs e)
        {
            RefreshMenu(e.Project_Change_bool1);
        }

        /// <summary>
        /// The tree asks for a new input file of a given type; this runs the same import as the
        /// Open File submenu.
        /// </summary>
        private void project_treeview_event_new_file(FormProjectView Project_treeview, ProjectTreeviewNewFileEventArgs e)
        {
            this.add_ICIM_input_file(e.Type1);
        }

        private void project_treeview_event_open_file(FormProjectView Project_treeview, ProjectTreeviewOpenFileEventArgs e)
        {
            // The suffix is the text after the last '.', lowercased: "D:\\p\\BIP\\a\\a.Bip" gives
            // "bip". A path with no '.' gives LastIndexOf -1, so Remove(0, 0) leaves the whole
            // path.
            string type = e.Path.Remove(0, e.Path.LastIndexOf(".") + 1).ToLower();

            open_file(e.Type1, type, e.Path);
      
        }

        /// <summary>
        /// Hides open file tabs without closing them.
        /// </summary>
        private void project_treeview_event_close_all_file(FormProjectView Project_treeview, EventArgs e)
        {
            // Contents also counts the tool panes, so the test is over panes and documents
            // together.
            if(dockPanel.Contents.Count>3)
            {

                for (int i = 0; i < dockPanel.Contents.Count;i++ )
                {
                    // Each content's tab text is looked up with FindDocument, so only FormBaseFile
                    // tabs are hidden; panes and plot tabs do not match.
                    string fileTabName = dockPanel.Contents[i].DockHandler.TabText;
                    if (FindDocument(fileTabName) != null)
                        FindDocument(fileTabName).DockHandler.Hide();
                }

            }
        }

        /// <summary>
        /// FindDocument matches by tab text in docking mode and by caption in MDI mode, so
        /// e.File_name must be the text shown on the tab.
        /// </summary>
        private void project_treeview_even_project_close_files(FormProjectView Project_treeview, ProjectColseFileEventArgs e)
        {
            if(FindDocument(e.File_name) != null)
                FindDocument(e.File_name).CloseFile();
        }

        /// <summary>
        /// Copies the tree's message into the status bar.
        /// </summary>
        private void project_treeview_even_project_file_state_message(FormProjectView Project_treeview, ProjectFileStateMessageEventArgs e)
        {
            toolStripStatusLabel_state.Text = e.Messsge;
        }
        /// <summary>
        /// Forwards the tree's save-as request with the file's type number and path to
        /// SaveFileAs(int, String).
        /// </summary>
        private void projectView_eventFileSaveAs(FormProjectView Project_treeview, FileSaveAsEventArgs e)
        {
            SaveFileAs(e.fileType, e.filePath);
        }

        /// <summary>
        /// outEventType 1 runs the named method on the active input file. 2 fills the parameter
        /// control from the active document's input data; other values are ignored.
        /// </summary>
        private void setParameters_eventOut(ControlParBase parBase, EventArgs e)
        {
            if (parBase.outEventType == 1)
            {
                RunInputFile1(parBase.methodName);
            }
            else if (parBase.outEventType == 2)
            {
                // Nothing happens when no FormBaseFile is active or the active one has no input
                // data.
                FormBaseFile formFileView = FindActiveDocument();
                if (formFileView != null && formFileView.inputFile != null)
                    parBase.GetControlFile(formFileView.inputFile);
            }

        }


        #endregion


        #region Windows Form Menu  Event


        /// <summary>
        /// The recent list is rebuilt each time the File menu opens, so it reflects changes made
        /// since the last time.
        /// </summary>
        private void File_Menu_DropDownOpening(object sender, EventArgs e)
        {
            this.recentProjectsToolStripMenuItem.DropDownItems.Clear();
            // At most 10 entries, newest first, as stored by save_old_project.
            List<string> recentProjects = GetRecentProjects(10);
            for (int i = 0; i < recentProjects.Count; i++)
            {
                // The text shows a 1-based number before the path, for example "1 D:\\a\\p.prj".
                // The Name holds the bare path, which the click handler reads.
                this.recentProjectsToolStripMenuItem.DropDownItems.Add(Convert.ToString(i + 1) + " " + recentProjects[i]);
                this.recentProjectsToolStripMenuItem.DropDownItems[i].Name = recentProjects[i];
            }
        }

        /// <summary>
        /// The four project commands go through Project_Event by name.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project_Event("new");
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project_Event("open");
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project_Event("save");
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project_Event("close");
        }

        /// <summary>
        /// The File menu is closed first, so the type-specific file dialog opens after the menu is
        /// gone.
        /// </summary>
        private void openfileToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // e.ClickedItem.Name is the suffix set in Mainform_Load, so the import skips the type
            // picker.
            this.File_Menu.DropDown.Close();

            add_ICIM_input_file(e.ClickedItem.Name);

        }
        /// <summary>
        /// Saves a copy of the active document; the item is enabled only while a file tab is
        /// active.
        /// </summary>
        private void saveAsFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileAs();
        }

        /// <summary>
        /// Opens a project from the recent list. If the file no longer exists, the user is offered
        /// its removal from the list.
        /// </summary>
        private void recentProjectsToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.File_Menu.DropDown.Close();
            if (System.IO.File.Exists(e.ClickedItem.Name))
            {
                // An open project must be closed first, and the user is asked before that happens.
                if (projectView.ICIM_Project_bool1)
                {
                    DialogResult drresult = MessageBox.Show("Already exists a project! Do you want to close the current project and open a new one?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (drresult == DialogResult.Yes)
                    {
                        this.close_ICIM_Project();
                    }
                    // After Yes, close_ICIM_Project can still be cancelled by its own prompts. The
                    // project then stays open, ICIM_Project_bool1 is still true, and the new open
                    // is abandoned.
                    if (drresult == DialogResult.No || projectView.ICIM_Project_bool1)
                    {
                        return;
                    }
                }
                String path = Path.GetDirectoryName(e.ClickedItem.Name);
                String name = Path.GetFileNameWithoutExtension(e.ClickedItem.Name);
                this.projectView.ICIM_Project1 = new Project(path, name);
                this.projectView.ICIM_Project_bool1 = true;
                this.projectView.ICIM_Project1.project_event("open_project");
                if (this.projectView.ICIM_Project1.isOpenningProject)
                {
                    this.projectView.refresh_ICIM_view();
                    save_old_project(this.projectView.ICIM_Project1.Project_path + "\\" + this.projectView.ICIM_Project1.Project_name + "." + this.projectView.ICIM_Project1.project_suffix);
                    this.projectView.Show(this.dockPanel);
                }
                else
                {
                    this.projectView.close_project();
                    MessageBox.Show("The software version and project file version is not the same. Please create a new project!");
                }
            }
            else
            {
                // The stored entry is gone from disk.
                if (MessageBox.Show("We cannot find the directory of this project! Whether you want to delete this project?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    remove_old_project(e.ClickedItem.Name);
                    // Removes the entry from settings and also from the menu that is currently
                    // built.
                    recentProjectsToolStripMenuItem.DropDownItems.Remove(e.ClickedItem);
                }
            
            
            }
        }

        /// <summary>
        /// Close raises FormClosing with UserClosing, so the usual save and stop prompts apply.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void qTLMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
 
            // Without an open project nothing happens.
            if (projectView.ICIM_Project_bool1)
            {
                // Parameter edits are written back before the run, so the engine reads current
                // values.
                setParameters.SaveData();
                // Queued tasks take priority over the active document. The active one runs only
                // when the queue is empty and it is an input file. While the engine runs, the queue
                // is left as it is: its next task starts when the engine exits.
                if (runningIcim != null && runningIcim.DosBox != null && runningIcim.DosBox.HasExited == false)
                    return;
                if ( runTaskList.PathList.Count > 0)
                {
                    // remove_lisk takes the next path from the queue, relative to the project
                    // folder, which is the form RunInputFile2 expects.
                    string path = runTaskList.remove_lisk();

                    RunInputFile2(path);
                }
                else
                {
                    FormBaseFile fileBase = FindActiveDocument();
                    // typeNum 1 marks an input-file document; only those can be run.
                    if (fileBase != null&&fileBase.typeNum==1)
                        RunInputFile2(fileBase.inputFile.Getdata().inputFilePath);
                }    
            }
        }

        /// <summary>
        /// Stops a live run and does nothing otherwise. The stop event handler then sets the status
        /// text "Stop running!", which runningIcimExit tests.
        /// </summary>
        private void stopMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (runningIcim != null && runningIcim.DosBox != null && runningIcim.DosBox.HasExited == false)
            {
                runningIcim.Stop_running();
            }
        }


        /// <summary>
        /// Queues the active input file for a later run, together with the open project.
        /// </summary>
        private void addToTaskListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (projectView.ICIM_Project_bool1)
            {
                // Current parameter edits are saved first, so the queued run uses them.
                setParameters.SaveData();
                FormBaseFile fileBase = FindActiveDocument();
                if (fileBase != null && fileBase.typeNum == 1 )
                {
                    runTaskList.Show(dockPanel);
                    // The stored path is the file's project-relative inputFilePath, the form
                    // RunInputFile2 receives later.
                    runTaskList.add_lisk(projectView.ICIM_Project1, fileBase.inputFile.Getdata().inputFilePath);
                }
            }

        }

        /// <summary>
        /// Runs under the "Empty Task List" menu item.
        /// </summary>
        private void setTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTaskList.Show(dockPanel);
            // refreshMenuRun runs after the list refresh, so Start stays enabled only if PathList
            // still holds entries.
            runTaskList.refresh();
            refreshMenuRun();
        }
        #region Figures

        /// <summary>
        /// Passes the step name to RunInputFile1, which hands it to the active input document.
        /// </summary>
        private void groupGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunInputFile1("Group");
        }
        private void orderOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunInputFile1("Order");
        }

        /// <summary>
        /// Keys that start with "AOV" draw ANOVA plots, which figuresPaint draws only for aov
        /// files.
        /// </summary>
        private void fRQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("AOVFRQ");
        }
        private void qQPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("AOVQQP");
        }
        private void biplotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("AOVPCA");
        }
        /// <summary>
        /// The same key as the MAP toolbar button.
        /// </summary>
        private void linkageMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("LinkageMap");
        }
        private void singleMarkerAnalysisToolStripMenuItem1_Click(object sender, EventArgs e)
        {
             figuresPaint("SMA");
        }
        private void simpleIntervalMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("IMADD");
        }
        private void iCIMForAdditiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("ICIMADD");
        }
        private void selectiveGenotypingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            figuresPaint("SGM");
        }
        private void ePIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("ICIMEPI");
        }
        private void ePIQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            figuresPaint("ICIMEPIQ");
        }
        private void ePIToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            figuresPaint("IMEPI");
        }
        private void ePIQToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            figuresPaint("IMEPIQ");
        }
        /// <summary>
        /// Uses the "ICIMADD" key, so RSTEP-LRT-ADD draws the same plot as ICIM Additive Mapping.
        /// </summary>
        private void lRTRSTEPToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            figuresPaint("ICIMADD");
        }
        #endregion
        /// <summary>
        /// Opens a floating linkage-map window built from the whole project rather than from one
        /// file. RefreshMenuControl enables it only while a project is open.
        /// </summary>
        private void mapShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPlotLinkageMap fLinkageMap = new FormPlotLinkageMap(projectView.ICIM_Project1);
            fLinkageMap.TabText = "Show LinkageMap";
            fLinkageMap.ToolTipText = fLinkageMap.TabText;
            // Shown without the dock panel, so the window floats.
            fLinkageMap.Show();
        }
        /// <summary>
        /// Opens the two-point tool for the open project and does nothing without one.
        /// </summary>
        private void pointRECToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.projectView != null && this.projectView.ICIM_Project_bool1)
            {
                FormTool2pointREC FormTool2ptREC = new FormTool2pointREC(projectView.ICIM_Project1);
                FormTool2ptREC.Show();
            }
        }

        /// <summary>
        /// CheckOnClick changes Checked before Click fires, so visibility follows the new check
        /// state.
        /// </summary>
        private void toolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.main_toolStrip.Visible = this.toolBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Set up as the Status Bar item's handler; it shows or hides the status strip the same
        /// way.
        /// </summary>
        private void runToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.main_statusStrip.Visible = this.status_ToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The four View items show their pane again, docking it back into dockPanel if it was
        /// closed or hidden.
        /// </summary>
        private void projectviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.projectView.Show(dockPanel);
        }

        private void runmessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.runMessage.Show(dockPanel);
            
        }

        private void runtasklistToolStripMenuItem_Click(object sender, EventArgs e)
        {
                this.runTaskList.Show(dockPanel);
            
        }

        private void setparametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.setParameters.Show(dockPanel);
        }
        #region StartPage
        /// <summary>
        /// The two language items are kept mutually exclusive. The item's text ("English" or
        /// "Chinese") is passed to ChangeLanguage.
        /// </summary>
        private void startPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.startPageENToolStripMenuItem.Checked = true;
            this.startPageCHToolStripMenuItem1.Checked = false;
            this.startPage.Show(dockPanel);
            this.startPage.ChangeLanguage(this.startPageENToolStripMenuItem.Text);
        }
        private void startPageCHToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.startPageENToolStripMenuItem.Checked = false;
            this.startPageCHToolStripMenuItem1.Checked = true;
            this.startPage.Show(dockPanel);
            this.startPage.ChangeLanguage(this.startPageCHToolStripMenuItem1.Text);
        }
        #endregion


        #region Examples
        /// <summary>
        /// Opens the examples folder in Explorer and does nothing if the folder is missing.
        /// </summary>
        private void examplesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string path = Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples;
            if (!Directory.Exists(path))
            {
                return;
            }
            System.Diagnostics.Process.Start("explorer.exe", path);


        }
        #endregion

        #region Tutorials

        /// <summary>
        /// The tutorial, start-page, manual and citation items go to OpenHelp. A second argument
        /// "CN" asks for the Chinese version.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenTutorial("MAP");
        }
        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenTutorial("MAP", "CN");
        }
        private void englishToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenTutorial("BIP");
        }
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenTutorial("BIP", "CN");
        }
        #endregion

        #region StartPage

        private void englishToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenStartPage();
        }
        private void chineseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenStartPage("CN");
        }
    
        #endregion
        #region Manual

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenManual();
        }

        private void manualCNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenManual("CN");
        }
        #endregion

        private void CiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenCite();
        }

        /// <summary>
        /// Opens the project website in the default handler.
        /// </summary>
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = "http://www.mapping-tools.example/";
            try
            {
                Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // A Win32Exception shows its message only for this ErrorCode; any other
                // Win32Exception is ignored.
                if (ex.ErrorCode == -2147467259)
                    MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        
        }

        /// <summary>
        /// Modal: the main window is blocked until About closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout formAbout = new FormAbout();
            formAbout.ShowDialog();
        }
        #endregion
        #region Menu_Buttons Event

        /// <summary>
        /// null makes add_ICIM_input_file open the type picker first.
        /// </summary>
        private void OpenToolStripButton_Click(object sender, EventArgs e)
        {
            add_ICIM_input_file(null);
        }

        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            Project_Event("save");
        }
        /// <summary>
        /// Used by both the Clear toolbar button and the Clear Results menu item.
        /// </summary>
        private void RefreshtoolStripButton_Click(object sender, EventArgs e)
        {
            RefreshInputFile();
        }

        /// <summary>
        /// The toolbar plot buttons use the same keys as their Figures menu items.
        /// </summary>
        private void LinkagetoolStripButton_Click(object sender, EventArgs e)
        {
            figuresPaint("LinkageMap");
        }
        private void IAddtoolStripButton1_Click(object sender, EventArgs e)
        {
            figuresPaint("ICIMADD");
        }
        private void IEpitoolStripButton_Click(object sender, EventArgs e)
        {
            figuresPaint("ICIMEPI");
        }
        private void IEpiQtoolStripButton_Click(object sender, EventArgs e)
        {
            figuresPaint("ICIMEPIQ");
        }
        /// <summary>
        /// Opens the manual, like Help &gt; Manual.
        /// </summary>
        private void MenuToolStripButton_Click(object sender, EventArgs e)
        {
            OpenHelp.OpenManual();
        }
        #endregion

        #region FormList Function
        /// <summary>
        /// Collects every open document that is a FormBaseFile or a FormBasePlot. The list comes
        /// from the MDI children or from dockPanel.Documents, depending on the document style.
        /// </summary>
        private List<Form> GetAllDocument()
        {
            List<Form> fList = new List<Form>();
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                System.Windows.Forms.Form[] children = this.MdiChildren;
                foreach (System.Windows.Forms.Form childForm in children)
                {
                    FormBaseFile FormFileBase = null;
                    FormBasePlot FormPlotBase = null;
                    // A failing cast throws InvalidCastException, which is caught and turned into
                    // null. A form of neither type is skipped.
                    try
                    {
                        FormFileBase = (FormBaseFile)childForm;
                    }
                    catch
                    {
                        FormFileBase = null;
                    }
                    try
                    {
                        FormPlotBase = (FormBasePlot)childForm;
                    }
                    catch
                    {
                        FormPlotBase = null;
                    }

                    // A form of both types would be added twice; each check adds independently.
                    if (FormFileBase != null)
                        fList.Add(FormFileBase);
                    if (FormPlotBase != null)
                        fList.Add(FormPlotBase);
                }
            }
            else
            {
                // Same filtering as the MDI branch, over dock documents cast to Form.
                foreach (IDockContent document in dockPanel.Documents)
                {
                    Form childForm = (Form)document;
                    FormBaseFile FormFileBase = null;
                    FormBasePlot FormPlotBase = null;
                    try
                    {
                        FormFileBase = (FormBaseFile)childForm;
                    }
                    catch
                    {
                        FormFileBase = null;
                    }
                    try
                    {
                        FormPlotBase = (FormBasePlot)childForm;
                    }
                    catch
                    {
                        FormPlotBase = null;
                    }
                    if (FormFileBase != null)
                        fList.Add(FormFileBase);
                    if (FormPlotBase != null)
                        fList.Add(FormPlotBase);
                }
            }
            return fList;
        }

        /// <summary>
        /// Returns the first FormBaseFile whose caption (MDI) or tab text (docking) equals text
        /// exactly, case included, or null if none does.
        /// </summary>
        private FormBaseFile FindDocument(string text)
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                System.Windows.Forms.Form[] children = this.MdiChildren;
                foreach (System.Windows.Forms.Form childForm in children)
                {
                    FormBaseFile FormFileBase = null;
                    try
                    {
                        FormFileBase = (FormBaseFile)childForm;
                    }
                    catch
                    {
                        FormFileBase = null;
                    }
                    if (FormFileBase != null && FormFileBase.Text == text)
                        return FormFileBase;
                }
                return null;
            }
            else
            {
                // Each document is cast to FormBaseFile; plot tabs fail the cast and are skipped.
                foreach (DockContent content in dockPanel.Documents)
                {
                    FormBaseFile document = null;
                    try
                    {
                        document = (FormBaseFile)content;
                    }
                    catch
                    {
                        document = null;
                    }

                    if (document != null && document.DockHandler.TabText == text)
                        return document;
                }
                return null;
            }

        }
        /// <summary>
        /// Like FindDocument, but compares filePath exactly. open_file uses it to reuse a tab, and
        /// add_ICIM_input_file2 uses it to close a tab before overwriting.
        /// </summary>
        private FormBaseFile FindDocumentPath(string path)
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                System.Windows.Forms.Form[] children = this.MdiChildren;
                foreach (System.Windows.Forms.Form childForm in children)
                {
                    FormBaseFile FormFileBase = null;
                    try
                    {
                        FormFileBase = (FormBaseFile)childForm;
                    }
                    catch
                    {
                        FormFileBase = null;
                    }
                    if (FormFileBase != null && FormFileBase.filePath == path)
                        return FormFileBase;
                }
                return null;
            }
            else
            {
                foreach (DockContent content in dockPanel.Documents)
                {
                    FormBaseFile document = null;
                    try
                    {
                        document = (FormBaseFile)content;
                    }
                    catch
                    {
                        document = null;
                    }

                    if (document != null && document.filePath == path)
                        return document;
                }
                return null;
            }

        }
        /// <summary>
        /// Returns the active tab as a FormBaseFile, or null when there are no documents or the
        /// active one is a plot or another form type.
        /// </summary>
        private FormBaseFile FindActiveDocument()
        {
            if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                // In MDI mode the active MDI child is used.
                if (this.MdiChildren.Length > 0)
                {
                    FormBaseFile activeDocument;
                    try
                    {
                        activeDocument = (FormBaseFile)this.ActiveMdiChild;
                    }
                    catch
                    {
                        activeDocument = null;
                    }

                    return activeDocument;
                }
                else
                    return null;
            }
            else
            {
                // DocumentsCount > 0 is checked first, so ActiveDocumentPane is read only while
                // documents exist.
                if(this.dockPanel.DocumentsCount>0)
                {
                    FormBaseFile activeDocument;
                    try
                    {
                        // ActiveDocument lags behind tab switches under Mono; the document pane's
                        // active content does not.
                        activeDocument = (FormBaseFile)dockPanel.ActiveDocumentPane.ActiveContent;
                    }
                    catch
                    {
                        activeDocument = null;
                    }
                    return activeDocument;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Every file tab goes through here, so its activation, closing, refresh and output events
        /// all reach this form.
        /// </summary>
        private FormBaseFile CreateNewDocument()
        {
            FormBaseFile icimFile = new FormBaseFile();
            icimFile.fileActivated += new FormBaseFile.File_Handler(icimFile_fileActivated);
            icimFile.fileDeactivate += new FormBaseFile.File_Handler(icimFile_fileDeactivate);
            icimFile.closeAll += new FormBaseFile.File_Handler(icim_file_closeAllmessage);
            icimFile.refresh += new FormBaseFile.File_Handler(icim_file_refreshmessage);
            icimFile.eventOut += new FormBaseFile.IputFile_Handler(icimFile_eventOut);
            return icimFile;
        }

        /// <summary>
        /// An input file loads its data into the parameter pane, updates the run and figure menus
        /// for its type, and shows the pane at the bottom if it was hidden. Any other document
        /// clears the pane and hides it.
        /// </summary>
        private void icimFile_fileActivated(FormBaseFile formFileView, EventArgs e)
        {
            if (formFileView.typeNum == 1)
            {
                this.setParameters.SetData(formFileView.inputFile);
                this.refreshMenuFigures(formFileView.inputFile.Getdata());
                this.refreshMenuRun(true, formFileView.inputFile.Getdata());
                // DockAreas is limited to the bottom, so the user cannot dock the pane elsewhere.
                if (this.setParameters.DockState == WeifenLuo.WinFormsUI.Docking.DockState.Hidden)
                {
                    setParameters.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
                    setParameters.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
                    setParameters.Show(dockPanel);
                }
            }
            else
            {
                // The cast to FileBase selects the refreshMenuRun overload that takes data; null
                // means a non-input file is open.
                this.setParameters.SetData(null);
                this.refreshMenuFigures(null);
                this.refreshMenuRun(true, (FileBase)null);
                if (this.setParameters.DockState != WeifenLuo.WinFormsUI.Docking.DockState.Hidden)
                {
                    this.setParameters.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Hidden;
                }
            }
            // The status bar shows the file path, and Save File As is enabled for any activated
            // tab.
            this.toolStripStatusLabel_state.Text = formFileView.filePath;
            this.saveAsFileToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// The order matters: parameter edits and the tab's state are saved before SetData(null)
        /// clears the pane, or the edits would be lost.
        /// </summary>
        private void icimFile_fileDeactivate(FormBaseFile formFileView, EventArgs e)
        {
            this.setParameters.SaveData();
            formFileView.SaveState();
            this.setParameters.SetData(null);
            this.refreshMenuFigures(null);
            this.refreshMenuRun(false, (FileBase)null);
            if (this.setParameters.DockState != WeifenLuo.WinFormsUI.Docking.DockState.Hidden)
            {
                this.setParameters.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Hidden;
            }
            this.toolStripStatusLabel_state.Text = "   ";
            // Pairs with the enabling in icimFile_fileActivated, so Save File As follows the
            // active tab.
            this.saveAsFileToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The tab asked to close all documents; the window is repainted afterwards.
        /// </summary>
        private void icim_file_closeAllmessage(FormBaseFile file_icim, EventArgs e)
        {
            CloseAllFile();
            this.Refresh();
        }

        private void icim_file_refreshmessage(FormBaseFile file_icim, EventArgs e)
        {
            RefreshInputFile();
            this.Refresh();
        }

        /// <summary>
        /// outEventType picks the action: 1 reports busy or idle, 2 pushes control data into the
        /// parameter pane, 3 adds an output file to the tree, 4 copies the pane's parameters into
        /// the active tab, and 5 deletes the file's results folder. Any other value only repaints.
        /// </summary>
        private void icimFile_eventOut(ControlFileBase fileBase, EventArgs e)
        {
            if (fileBase.outEventType == 1)
            {
                toolStripStatusLabel_state.Text = fileBase.outEventMessage;
                // While the file control is busy, the parameter control is disabled and the
                // progress timer runs. When it reports idle, both are restored.
                if (fileBase.outEventIsRunning)
                {
                    setParameters.controlParBase.Enabled = false;
                    StartTimer();
                }
                else
                {
                    setParameters.controlParBase.Enabled = true;
                    EndTimer();
                }

            }
            else if (fileBase.outEventType == 2)
            {
                // The parameter pane reads its controls from the file's data.
                setParameters.GetControlFile(fileBase);
            }
            else if (fileBase.outEventType == 3)
            {
                // The new output is listed in the project tree under its input file.
                projectView.addOutputFile(fileBase.Getdata().inputFilePath, fileBase.Getdata().inputFileResultsPathAbs, fileBase.evenOutFileName);
            }
            else if (fileBase.outEventType == 4)
            {
                // Needs a loaded parameter control; otherwise nothing is copied.
                if (setParameters.controlParBase != null)
                {
                    FormBaseFile fileBase1 = FindActiveDocument();
                    if (fileBase1 != null)
                        fileBase1.SetPar(setParameters.controlParBase.GetPar());
                }
            }
            else if (fileBase.outEventType == 5)
            {
                // The results folder path is the project path joined with the input file's
                // project-relative path.
                projectView.DeleteResultFolder(projectView.ICIM_Project1.Project_path + "\\" + fileBase.Getdata().inputFilePath);
            }
            // Every event type ends with a repaint.
            this.Refresh();
        }
        /// <summary>
        /// The bar width is cut to 50 from the designer's 150, and the value restarts at 0 with
        /// Step 10 up to Maximum 100, so it cycles through 11 positions.
        /// </summary>
        private void StartTimer()
        {
            toolStripProgressBar_MAP1.Visible = true;
            toolStripProgressBar_MAP1.Width = 50;
            toolStripProgressBar_MAP1.Value = 0;
            toolStripProgressBar_MAP1.Maximum = 100;
            toolStripProgressBar_MAP1.Step = 10;
            toolStripStatusLabel_MAP2.Visible = true;
            toolStripStatusLabel_MAP2.Text = String.Empty;
            // A new timer is created on every call.
            timer = new System.Windows.Forms.Timer();
            // A 1 ms interval makes Timer_Tick fire as often as the message loop delivers timer
            // ticks.
            timer.Interval = 1;
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();

            // Set after Start, so elapsed time counts from this moment.
            startTime = DateTime.Now;
        }
        /// <summary>
        /// Hides the bar and leaves the final elapsed time in the label.
        /// </summary>
        private void EndTimer()
        {
            toolStripProgressBar_MAP1.Visible = false;

            toolStripProgressBar_MAP1.Value = 0;
            toolStripStatusLabel_MAP2.Visible = true;
            // TimeSpan.ToString gives hh:mm:ss plus fractional seconds, for example
            // "Time:00:01:15.2500000" after 75.25 s.
            toolStripStatusLabel_MAP2.Text = "Time:" + (DateTime.Now - startTime).ToString();

            // The timer is stopped and disposed, and startTime reset, only if it exists and is
            // running.
            if (timer != null && timer.Enabled)
            {
                timer.Stop();
                timer.Dispose();
                startTime = DateTime.MinValue;
            }
        }
        /// <summary>
        /// Each tick adds Step (set to 10 in StartTimer) to the bar, whose Maximum is 100; a full
        /// bar starts again from 0.
        /// </summary>
        private void Timer_Tick(Object sender, EventArgs e)
        {
            toolStripProgressBar_MAP1.Value = toolStripProgressBar_MAP1.Value >= toolStripProgressBar_MAP1.Maximum ? 0 : toolStripProgressBar_MAP1.Value + toolStripProgressBar_MAP1.Step;
            // Each tick also writes the elapsed time since StartTimer to the label, in the same
            // format EndTimer uses.
            TimeSpan timeSpan = DateTime.Now - startTime;
            toolStripStatusLabel_MAP2.Text = "Time:" + timeSpan.ToString();
        }


        /// <summary>
        /// Picks the plot form class by method key: "LinkageMap" uses the linkage map; SMA, IMADD,
        /// ICIMADD and SGM use the 2D plot; ICIMEPI and IMEPI use the 3D plot; ICIMEPIQ and IMEPIQ
        /// use the ring plot.
        /// </summary>
        private FormBasePlot CreateNewDocumentBase(String method, FileBase fileBase)
        {
            // Any other key keeps this plain FormBasePlot.
            FormBasePlot formPlot = new FormBasePlot();

            if (method == "LinkageMap")
                formPlot = new FormPlotLinkageMap(fileBase);
            else if (method == "SMA" || method == "IMADD" || method == "ICIMADD" || method == "SGM")
                formPlot = new FormPlot2D(fileBase);
            else if (method == "ICIMEPI" || method == "IMEPI")
                formPlot = new FormPlot3D(fileBase);
            else if (method == "ICIMEPIQ" || method == "IMEPIQ")
                formPlot = new FormPlotRing(fileBase);

            // Each plot saves itself when it loses activation and can close itself or ask for all
            // documents to close.
            formPlot.Deactivate += new EventHandler(formBase_Deactivate);
            formPlot.CloseFile += new FormBasePlot.File_Handler(formBase_CloseFile);
            formPlot.CloseAll += new FormBasePlot.File_Handler(formBase_CloseAll);
            return formPlot;
        }



        /// <summary>
        /// The sender test keeps the cast safe if another form's Deactivate is routed here.
        /// </summary>
        private void formBase_Deactivate(object sender, EventArgs e)
        {

            if (sender is FormBasePlot)
            {
                FormBasePlot formBase = (FormBasePlot)sender;
                formBase.SaveFile();
            }
        }
        /// <summary>
        /// The plot asked to close itself.
        /// </summary>
        private void formBase_CloseFile(FormBasePlot form, EventArgs e)
        {
            form.Close();
        }

        /// <summary>
        /// The plot asked to close every document.
        /// </summary>
        private void formBase_CloseAll(FormBasePlot form, EventArgs e)
        {
            CloseAllFile();
        }



        #endregion
        #region Project
        /// <summary>
        /// Maps the name to its index and runs the matching action. An unknown name leaves num_id
        /// at -1, which no case matches, so nothing happens.
        /// </summary>
        private void Project_Event(string event_name)
        {
            string[] Eventsnames = new string[] { "new", "open", "save", "close" };
            int num_id = -1;
            // The loop runs to the end, so with duplicate names the last match would win; the four
            // names are distinct.
            for (int i = 0; i < Eventsnames.Length; i++)
            {
                if (Eventsnames[i] == event_name)
                {
                    num_id = i;
                }
            }
            switch (num_id)
            {
                case 0:
                    new_ICIM_Project();
                    break;
                case 1:
                    open_ICIM_Project();
                    break;
                case 2:
                    save_ICIM_Project();
                    break;
                case 3:
                    close_ICIM_Project();
                    break;
            }
        }
        /// <summary>
        /// If a project is open the user is asked to close it. Yes tries to close it, No keeps it;
        /// only when no project remains does the new-project dialog open.
        /// </summary>
        private void new_ICIM_Project()
        {
            if (projectView.ICIM_Project_bool1)
            {
                DialogResult drresult = MessageBox.Show("Already exists a project! Do you want to close the current project and open a new one?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (drresult == DialogResult.Yes)
                {
                    close_ICIM_Project();

                }
                // A Yes whose close was cancelled leaves ICIM_Project_bool1 true, so this returns
                // as well.
                if (drresult == DialogResult.No || projectView.ICIM_Project_bool1)
                {
                    return;
                }
            }
            // The result is handled in Form_new_project_FormClosed, which runs before ShowDialog
            // returns.
            formNewProject = new FormNewProject();
            formNewProject.FormClosed += new FormClosedEventHandler(Form_new_project_FormClosed);
            formNewProject.ShowDialog();
        }
        /// <summary>
        /// On OK, builds the project from the dialog's path and name, fires "new_project", records
        /// it as recent and shows the tree. Cancel leaves everything unchanged.
        /// </summary>
        private void Form_new_project_FormClosed(object sender, EventArgs e)
        {
            if (formNewProject.Isok_bool)
            {
                this.projectView.ICIM_Project1 = new Project(formNewProject.ICIM_Project_path1, formNewProject.ICIM_Project_name1);
                this.projectView.ICIM_Project_bool1 = true;
                // Unlike the open paths, isOpenningProject is not checked after "new_project".
                this.projectView.ICIM_Project1.project_event("new_project");
                this.projectView.refresh_ICIM_view();
                save_old_project(this.projectView.ICIM_Project1.Project_path + "\\" + this.projectView.ICIM_Project1.Project_name + "." + this.projectView.ICIM_Project1.project_suffix);
                this.projectView.Show(this.dockPanel);
                // The dialog's IsOpenFile option goes straight on to the file-type picker.
                if (formNewProject.IsOpenFile)
                    add_ICIM_input_file(null);
            }
            else
                return;
        }



        /// <summary>
        /// Same prompt-then-open sequence as new_ICIM_Project, using a file dialog filtered to the
        /// project suffix.
        /// </summary>
        private void open_ICIM_Project()
        {
            if (projectView.ICIM_Project_bool1)
            {
                DialogResult drresult = MessageBox.Show("Already exists a project! Do you want to close the current project and open a new one?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (drresult == DialogResult.Yes)
                {
                    close_ICIM_Project();

                }
                if (drresult == DialogResult.No || projectView.ICIM_Project_bool1)
                {
                    return;
                }
            }
            string programsuffix = global::ICIM.Properties.Settings.Default.Project_suffixProject;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // The dialog starts at the most recent project path when one is stored; otherwise it
            // starts in the examples folder.
            List<string> recentProjects = GetRecentProjects(1);
            if (recentProjects.Count == 1)
            {
                openFileDialog.InitialDirectory = recentProjects[0];
            }
            else
            {
                openFileDialog.InitialDirectory = Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples;
              
            }
            // Shows only "*.<suffix>" project files, for example "Project(*.prj)|*.prj" for suffix
            // "prj".
            openFileDialog.Filter = "Project(*." + programsuffix + ")|*." + programsuffix;
            if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string pathProjrctName = openFileDialog.FileName;
                string path = Path.GetDirectoryName(pathProjrctName);
                string name = Path.GetFileNameWithoutExtension(pathProjrctName);
                this.projectView.ICIM_Project1 = new Project(path, name);
                this.projectView.ICIM_Project_bool1 = true;
                this.projectView.ICIM_Project1.project_event("open_project");
                // false means the project file could not be opened by this version; the
                // half-opened project is closed and the user is told.
                if (this.projectView.ICIM_Project1.isOpenningProject)
                {
                    this.projectView.refresh_ICIM_view();
                    save_old_project(this.projectView.ICIM_Project1.Project_path + "\\" + this.projectView.ICIM_Project1.Project_name + "." + this.projectView.ICIM_Project1.project_suffix);
                    this.projectView.Show(this.dockPanel);
                }
                else
                {
                    this.projectView.close_project();
                    MessageBox.Show("The software version and project file version is not the same. Please create a new project!");
                }

            }
        }
        /// <summary>
        /// Pending parameter edits are written first, and only when a control is loaded, so the
        /// saved project includes them.
        /// </summary>
        private void save_ICIM_Project()
        {
            if (setParameters.controlParBase != null)
                setParameters.SaveData();
            projectView.save_project();
        }
        /// <summary>
        /// Closes the project after up to two prompts. No to stopping the run, or Cancel on the
        /// save prompt, returns with the project still open; callers detect that through
        /// ICIM_Project_bool1.
        /// </summary>
        private void close_ICIM_Project()
        {
            // A live run is stopped only with the user's consent.
            if (runningIcim != null && runningIcim.DosBox != null && runningIcim.DosBox.HasExited == false)
            {
                DialogResult drresult = MessageBox.Show("Do you want to close the current process and the project as well?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (drresult == DialogResult.Yes)
                {
                    runTaskList.refresh();
                    runMessage.RefreshMessage();
                    runningIcim.Stop_running();
                }
                if (drresult == DialogResult.No)
                {
                    return;
                }
            }
            // Yes saves first, No discards the changes, and Cancel aborts the close.
            if (projectView.ICIM_Project1.Project_Change)
            {
                DialogResult drresult = MessageBox.Show("Project has been changed! Do you want to save the previous project?", this.appName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (drresult == DialogResult.Yes)
                {
                    this.Project_Event("save");
                }
                if (drresult == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The task list and the log are cleared before the tree closes the project.
            runTaskList.refresh();
            runMessage.RefreshMessage();
            this.projectView.close_project();


        }
        #endregion

        #region Add_ICIM_input_file
        /// <summary>
        /// No open project means no import. A null type opens the type picker, whose close handler
        /// imports; a given type goes straight to add_ICIM_input_file2.
        /// </summary>
        private void add_ICIM_input_file(String type)
        {
            if (projectView.ICIM_Project_bool1)
            {
                // FormOpenFile is preselected with the type chosen last time.
                if (type == null)
                {
                    formOpenFile = new FormOpenFile(typelinshi);
                    formOpenFile.FormClosed += new FormClosedEventHandler(formOpenFile_FormClosed);
                    formOpenFile.ShowDialog();
                    return;
                }
                add_ICIM_input_file2(type);

            }
        }
        #endregion

        #region Save_File_as
        /// <summary>
        /// Saves a copy of the active tab's file and does nothing when no FormBaseFile is active.
        /// </summary>
        private void SaveFileAs()
        {
            FormBaseFile inputFileView = FindActiveDocument();
            if (inputFileView != null)
            {
                SaveFile(inputFileView);
            }
        }
        /// <summary>
        /// For type 1, a path that is open in a tab is saved through that tab's data; otherwise the
        /// file is read from disk by SaveFile(int, String).
        /// </summary>
        private void SaveFileAs(int type, String path)
        {
            if (type == 1)
            {
                FormBaseFile formFileView = FindDocumentPath(path);
                if (formFileView != null)
                {
                    SaveFile(formFileView);
                }
                else
                {
                    SaveFile(type, path);
                }
            }
            else
            {
                SaveFile(type, path);
            }
        }

        /// <summary>
        /// Input files save through their own data object. Module types listed in settings are read
        /// into a fresh FileBase in mode 2 and saved. Any other file is copied to a place chosen in
        /// a dialog.
        /// </summary>
        private void SaveFile(FormBaseFile formFileView)
        {
            if (formFileView.typeNum == 1)
            {
                formFileView.inputFile.Getdata().SaveData();
            }
            else
            {
                // A substring test against the raw comma-separated settings string.
                if (global::ICIM.Properties.Settings.Default.App_typeModule.Contains(formFileView.fileType))
                {
                    // The class name is built from the namespace and the uppercased suffix: for
                    // fileType "bip" it is "ICIM.BIPFile".
                    string nameSpaceClass = this.GetType().Namespace + "." + formFileView.fileType.ToUpper() + "File";
                    // Type.GetType(name) returns null for an unknown class, and GetAssembly then
                    // throws ArgumentNullException.
                    FileBase fileBase = (FileBase)Assembly.GetAssembly(Type.GetType(nameSpaceClass)).CreateInstance(nameSpaceClass);
                    // Mode 2 with GetData reads an existing non-input file, as opposed to mode 1
                    // with LoadData in SaveFile(int, String).
                    fileBase.Initialization(2, projectView.ICIM_Project1.Project_path, formFileView.fileType);
                    fileBase.GetData(formFileView.filePath);
                    fileBase.SaveData();
                }
                else
                {
                    // Offers the same file name in the examples folder, or in the startup folder
                    // if that is missing. An existing target is overwritten because File.Copy gets
                    // true.
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.AddExtension = false;
                    string path = Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples;
                    if (!Directory.Exists(path))
                    {
                        path = Application.StartupPath;
                    }
                    saveFileDialog.InitialDirectory = path;
                    saveFileDialog.Filter = "File(*." + formFileView.fileType + ")|*." + formFileView.fileType;
                    saveFileDialog.FileName = Path.GetFileNameWithoutExtension(formFileView.filePath);

                    if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        string saveFilePath = saveFileDialog.FileName;

                        File.Copy(formFileView.filePath, saveFilePath, true);
                    }
                }
           
            }
        }

        /// <summary>
        /// The suffix comes from the path: the text after the last '.', lowercased. Module types
        /// are rebuilt through their FileBase class and saved; any other file is copied through a
        /// dialog.
        /// </summary>
        private void SaveFile(int type, String path)
        {

            String suffix = path.Remove(0, path.LastIndexOf('.') + 1).ToLower();
            if (global::ICIM.Properties.Settings.Default.App_typeModule.Contains(suffix))
            {
                string nameSpaceClass = this.GetType().Namespace + "." + suffix.ToUpper() + "File";
                // Here GetType throws on a missing class and ignores case, so the exception
                // reaches the caller instead of a null.
                FileBase fileBase = (FileBase)Assembly.GetAssembly(Type.GetType(nameSpaceClass, true, true)).CreateInstance(nameSpaceClass);
                fileBase.Initialization(type, projectView.ICIM_Project1.Project_path, suffix);
                // Type 1 (input) files are read with LoadData, others with GetData, matching how
                // open_file and SaveFile(FormBaseFile) read them.
                if (type == 1)
                {
                    fileBase.LoadData(path);
                }
                else
                {
                    fileBase.GetData(path);
                }
                fileBase.SaveData();
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.AddExtension = false;
                string path2 = Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples;
                if (!Directory.Exists(path2))
                {
                    path2 = Application.StartupPath;
                }
                saveFileDialog.InitialDirectory = path2;
                saveFileDialog.Filter = "File(*." + suffix + ")|*." + suffix;
                saveFileDialog.FileName = Path.GetFileNameWithoutExtension(path);

                if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    File.Copy(path, saveFileDialog.FileName, true);
                }

            }

        }
        #endregion


        /// <summary>
        /// Does nothing if the picker was dismissed.
        /// </summary>
        private void formOpenFile_FormClosed(object sender, EventArgs e)
        {

            if (formOpenFile.isOpen)
            {
                // The chosen type is remembered for the picker's next opening.
                typelinshi = formOpenFile.Type;
                add_ICIM_input_file2(formOpenFile.Type);
            }
        }
        /// <summary>
        /// Returns false, after telling the user, when the file cannot be moved onto its own path
        /// or its name holds a space after the first character.
        /// </summary>
        private bool IsRightFile(String path)
        {
            bool isRight = true;
            try
            {
                // Any exception from the move, such as the file being locked or missing, is shown
                // and marks the file as unusable.
                File.Move(path, path);
            }
            catch(Exception ex1)
            {
                MessageBox.Show(ex1.Message);
                isRight = false;
            }
            string fileName = Path.GetFileName(path);
            // IndexOf > 0 tests the first space; a space at index 0 does not trigger this.
            if (fileName.IndexOf(" ") > 0)
            {
                MessageBox.Show("File name should not contain spaces! \"" + fileName +"\"");
                isRight = false;
            }
            return isRight;
        }
        /// <summary>
        /// Shows a file from the project in a tab. A file already open in a tab is brought to the
        /// front. Input files (typeNum 1) are read through their suffix's FileBase class first;
        /// other files are shown without data. A missing path does nothing.
        /// </summary>
        private void open_file(int typeNum, String type, String path)
        {
            if (File.Exists(path))
            {
                // FindDocumentPath compares paths exactly, so the same file given with different
                // casing opens a second tab.
                if (FindDocumentPath(path) != null)
                {
                    FindDocumentPath(path).DockHandler.Show(dockPanel);
                    return;
                }
                FormBaseFile formFileView = CreateNewDocument();
                // Only a suffix equal to an extInput entry gets a loader; the loop builds it at
                // the match.
                if (typeNum == 1)
                {
                    for (int i = 0; i < extInput.Length; i++)
                    {
                        if (type == extInput[i])
                        {
                            // For type "bip" the class is "ICIM.BIPFile".
                            string nameSpaceClass = this.GetType().Namespace + "." + type.ToUpper() + "File";
                            FileBase reading = (FileBase)Assembly.GetAssembly(Type.GetType(nameSpaceClass)).CreateInstance(nameSpaceClass);
                            reading.Initialization(1, projectView.ICIM_Project1.Project_path, type);
                            // Repaints the main window before a load that blocks the UI thread.
                            this.Refresh();
                            if (IsLargeFile(path))
                            {
                                // The wait window is shown without a modal loop on the UI thread
                                // while LoadData blocks it; a second thread's loop hangs Mono's.
                                FormWait fwait = ShowformWait();
                                reading.LoadData(path);
                                fwait.Close();
                            }
                            else
                            {
                                reading.LoadData(path);
                            }
                            // Links the tab to the loaded data and its type.
                            formFileView.Setdata(typeNum, type, path, reading);
                            // The loader's message is appended to the log, and the caret moves to
                            // the end so the newest text is in view.
                            this.runMessage.richTextBox1.AppendText("\r");
                            this.runMessage.richTextBox1.AppendText(reading.message);
                            this.runMessage.richTextBox1.SelectionStart = this.runMessage.richTextBox1.Text.Length;
                        }
                    }
                }
                else
                {
                    formFileView.Setdata(typeNum, type, path, null);
                }
                // Shown as an MDI child or as a dock tab, following the panel's document style.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formFileView.MdiParent = this;
                    formFileView.Show();
                }
                else
                    formFileView.Show(dockPanel);
            }
        }
        /// <summary>
        /// Returns the wait window already shown and painted; the caller closes it after loading.
        /// </summary>
        private FormWait ShowformWait()
        {
            FormWait fwait = new FormWait();
            fwait.label1.Text = "Openning file... Please wait! ";
            fwait.TopMost = true;
            fwait.Show();
            // Refresh paints it now, because the UI thread will be busy in LoadData and cannot
            // handle paint messages.
            fwait.Refresh();
            return fwait;
        }
        /// <summary>
        /// Opens the file to read its length and returns true above 1,000,000 bytes; exactly
        /// 1,000,000 bytes counts as small.
        /// </summary>
        private bool IsLargeFile(string path)
        {
            FileInfo fi = new FileInfo(path);
            // Opening the file for reading throws if it is missing or locked, and the exception
            // passes to the caller.
            FileStream fs = fi.OpenRead();
            double length = fs.Length;
            fs.Close();
            fs.Dispose();
            if (length > 1000000)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Clears results for the active tab. An input file, after a Yes, loses its results folder,
        /// reloads its data, resets the parameter pane to defaults and updates the figure menu. Any
        /// other file just reloads.
        /// </summary>
        private void RefreshInputFile()
        {
            FormBaseFile inputFileView = FindActiveDocument();
            if (inputFileView != null)
            {
                if (inputFileView.typeNum == 1)
                {
                    DialogResult drresult = MessageBox.Show("All results will be deleted!", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (drresult == DialogResult.Yes)
                    {
                        // The folder is found from the absolute input path.
                        projectView.DeleteResultFolder(inputFileView.inputFile.Getdata().inputFilePathAbs);
                        inputFileView.RefreshData();
                        setParameters.RefreshDefaultData(inputFileView.inputFile);
                        refreshMenuFigures(inputFileView.inputFile.Getdata());
                    }
                }
                else
                {
                    // No confirmation is asked for non-input files.
                    inputFileView.RefreshData();
                    setParameters.SetData(null);
                    refreshMenuFigures(null);
                }
            }
        }
        /// <summary>
        /// Works on a snapshot list from GetAllDocument, so closing forms does not change the
        /// collection being iterated. Documents are closed from last to first.
        /// </summary>
        private void CloseAllFile()
        {
            List<Form> fList = GetAllDocument();
            for (int i = fList.Count - 1; i >= 0; i--)
            {
                fList[i].Close();
            }
        }
        #region Running Function
        /// <summary>
        /// Starts the engine on a project-relative input path. Nothing starts while a run is live.
        /// </summary>
        private void RunInputFile2(string path)
        { 
            Project project1 = projectView.ICIM_Project1;
            // A previous, finished run's process object is closed before it is replaced.
            if (runningIcim != null && runningIcim.DosBox != null)
            {
                if (runningIcim.DosBox.HasExited == false)
                    return;
                runningIcim.DosBox.Close();
            } 
            // Remembers which project this run belongs to, for addOutput.
            projectpath = project1.Project_path;
            // For example "\r\nD:\\proj\\BIP\\pop1\\pop1.bip" is appended.
            runnedFiles = runnedFiles + "\r\n" + project1.Project_path + "\\" + path;
            // Each run gets a new Running instance with its own handlers; the old instance is
            // replaced.
            runningIcim = new Running(numApp, project1, path);
            runningIcim.eventRunningOutputMessage += new Running.RunningMessageEventHandler(runningIcim_eventRunningOutputMessage);
            runningIcim.eventRunningErrorMessage += new Running.RunningMessageEventHandler(runningIcim_eventRunningErrorMessage);
            runningIcim.eventRunningStart += new Running.RunningMessageEventHandler(runningIcim_eventRunningStart);
            runningIcim.eventRunningExite += new Running.RunningMessageEventHandler(runningIcim_eventRunningExite);
            runningIcim.eventRunningStop += new Running.RunningMessageEventHandler(runningIcim_eventRunningStop);
            runningIcim.eventTimeTick += new Running.RunningMessageEventHandler(runningIcim_eventTimeTick);
            // Raises eventRunningStart, whose handler enables Stop and shows the log.
            runningIcim.Start_running();
           
        }


        /// <summary>
        /// The signature that Invoke uses to call runningIcimExit on the UI thread.
        /// </summary>
        private delegate void RunningIcimExit(Running runningIcim, MessageEventArgs e);
       
        /// <summary>
        /// Starts the next queued task, or refreshes the run menu when the queue is empty.
        /// </summary>
        private void runningNext()
        {
            if (runTaskList.PathList.Count > 0)
            {
                string nextpath = runTaskList.remove_lisk();
                RunInputFile2(nextpath);
            }
            else
                refreshMenuRun();
        }
        /// <summary>
        /// Standard output and error output both go to the log pane.
        /// </summary>
        private void runningIcim_eventRunningOutputMessage(Running runningIcim, MessageEventArgs e)
        {
            runMessage.addMessage(runningIcim, e);
        }
        private void runningIcim_eventRunningErrorMessage(Running runningIcim, MessageEventArgs e)
        {
            runMessage.addMessage(runningIcim, e);
        }
        /// <summary>
        /// Enables Stop, brings the log forward, sets the status text and marks the run as live.
        /// </summary>
        private void runningIcim_eventRunningStart(Running runningIcim, MessageEventArgs e)
        {
            stopMappingToolStripMenuItem.Enabled = true;
            StoptoolStripButton.Enabled = true;
            runMessage.Show(dockPanel);
            runMessage.addMessage(runningIcim, e);
            toolStripStatusLabel_state.Text = "Start running!";
            isrunning = true;
            // The first call switches the Start icon to its running images.
            refreshRunning(isrunning);
        }
        /// <summary>
        /// Touches controls, so it is marshalled.
        /// </summary>
        private void runningIcim_eventRunningExite(Running runningIcim, MessageEventArgs e)
        {
            // Invoke runs runningIcimExit on the UI thread and waits until it returns.
            this.Invoke(new RunningIcimExit(runningIcimExit), new object[] { runningIcim, e });
        }
        /// <summary>
        /// Cleans up the run folder, then either treats the run as stopped or, on normal
        /// completion, files the outputs, refreshes the matching tab, and continues the queue or
        /// signals that it is done.
        /// </summary>
        private void runningIcimExit(Running runningIcim, MessageEventArgs e)
        {
            stopMappingToolStripMenuItem.Enabled = false;
            StoptoolStripButton.Enabled = false;
            runMessage.Show(dockPanel);

            try
            {
                // These three files are the engine's working copies in the run folder; any delete
                // failure is ignored.
                String path_lib = Path.Combine(runningIcim.folderFile, runningIcim.fileNameLib);
                String path_mio = Path.Combine(runningIcim.folderFile, runningIcim.fileNameMIO);
                String path_exe = Path.Combine(runningIcim.folderFile, runningIcim.fileNameEXE);

                if (File.Exists(path_mio))
                    File.Delete(path_mio);
                if (File.Exists(path_exe))
                    File.Delete(path_exe);
                if (File.Exists(path_lib))
                    File.Delete(path_lib);
            }
            catch
            {
 
            }


            // The status text decides between stop and completion. "Stop running!" is set by
            // runningIcim_eventRunningStop.
            if (this.toolStripStatusLabel_state.Text == "Stop running!")
            {
                runnedFiles = String.Empty;
                isrunning = false;
                refreshRunning(isrunning);
            }
            else
            {
                // Old results are deleted before the new outputs are moved into the results
                // folders by addOutput.
                this.projectView.DeleteResultFolder(runningIcim.filePath);
                addOutput(runningIcim.folderFile);
                // Only the active tab is refreshed.
                FormBaseFile formFileView = FindActiveDocument();
                if(formFileView != null)
                {
                    if (formFileView.typeNum == 1)
                    {
                        // An input tab is refreshed only when it is the file that ran, compared
                        // case-insensitively.
                        if (formFileView.filePath.ToLower() == runningIcim.filePath.ToLower())
                        {
                            formFileView.RefreshData();
                            this.refreshMenuFigures(formFileView.inputFile.Getdata());
                        } 
                    }
                    else
                    {
                        formFileView.RefreshData();
                    }
                }
                this.toolStripStatusLabel_state.Text = "Run complete!";

                isrunning = false;
                refreshRunning(isrunning);
                // With queued tasks the chain continues and runnedFiles keeps growing; otherwise
                // the window flashes if unfocused and the chain record is cleared.
                if (runTaskList.PathList.Count > 0)
                {
                    runningNext();
                }
                else
                {
                    if (!this.Focused)
                    {
                        FlashWindow(this.Handle, true);
                      
                    }
                    runnedFiles = String.Empty;
                }
            }

        }
        /// <summary>
        /// Sets the status text that runningIcimExit later tests to tell a stop from a completion.
        /// </summary>
        private void runningIcim_eventRunningStop(Running runningIcim, MessageEventArgs e)
        {
            this.toolStripStatusLabel_state.Text = "Stop running!";
  
            isrunning = false;
            refreshRunning(isrunning);
        }
        /// <summary>
        /// Each engine tick shows the run time and flips the Start icon through refreshRunning.
        /// </summary>
        private void runningIcim_eventTimeTick(Running runningIcim, MessageEventArgs e)
        {
            String message = "Run Time: " + e.RunningTime;
            this.toolStripStatusLabel_state.Text = message;
            refreshRunning(isrunning);
        }
        /// <summary>
        /// Files the run's outputs only if the project that ran is still the open one; otherwise it
        /// just resets the task list, and with no project also the log.
        /// </summary>
        private void addOutput(string folderPath)
        {

            if (projectView.ICIM_Project_bool1)
            {
                if (this.projectpath == projectView.ICIM_Project1.Project_path)
                {
                    // Each file that Searching finds raises search_eventSearchedFile.
                    SearchFolder searchFolder = new SearchFolder(folderPath, false);
                    searchFolder.eventSearchedFile += new SearchFolder.SearchFolderEventHandler(search_eventSearchedFile);
                    searchFolder.Searching();
                }
                else
                    runTaskList.refresh();
            }
            else
            {
                runTaskList.refresh();
                this.runMessage.Refresh();
            }
        }

        /// <summary>
        /// Sorts one file found in the run folder. Engine working files are left alone; a file
        /// whose stem equals the input stem goes to the results folder and into the tree; a file
        /// whose stem is the input stem plus '_' and more goes to the simulation-result folder.
        /// </summary>
        private void search_eventSearchedFile(SearchFolder sf, SearchFolderEventArgs e)
        {
            // The names of the run's own files, lowercased so the comparisons ignore case.
            String fileNameLibL = this.runningIcim.fileNameLib.ToLower();
            String fileNameLogL = this.runningIcim.fileNameLog.ToLower();
            String fileNameInputL = this.runningIcim.fileNamePar.ToLower();
            String fileNameMioL = this.runningIcim.fileNameMIO.ToLower();
            String fileNameExeL = this.runningIcim.fileNameEXE.ToLower();

            String fileNameL1 = this.runningIcim.fileName.ToLower();
            String fileNameL2 = e.FileName.ToLower();

            // The engine executable, the input file, and the MIO, lib, par and log files stay
            // where they are.
            if (fileNameL2 == fileNameExeL || fileNameL2 == fileNameL1 || fileNameL2 == fileNameMioL || fileNameL2 == fileNameLibL || fileNameL2 == fileNameInputL || fileNameL2 == fileNameLogL)
            {
                return;
            }

            // Both names are cut at their first '.'; a name without one is kept whole. For input
            // "pop1.bip" the stem is "pop1", and result "pop1_qtl.txt" gives "pop1_qtl".
            String fileNamePar = fileNameL1.Remove(fileNameL1.IndexOf('.')).ToLower();
            String fileName = fileNameL2.Split('.')[0].ToLower();
            // This drops as many leading characters as the input stem has and tests for a '_'
            // next. With stem "pop1" (4 characters), "pop1_qtl" leaves "_qtl", so the file goes to
            // the simulation-result folder under Results. A stem no longer than the input's is not
            // a simulation result.
            if (fileName.Length > fileNamePar.Length && fileName.Remove(0, fileNamePar.Length).IndexOf('_') == 0)
            {
                try
                {
                    string oldpathf = Path.Combine(runningIcim.folderFile, e.FileName);

                    string folderResultsPath = Path.Combine(runningIcim.folderFile, global::ICIM.Properties.Settings.Default.Project_folderResults);
                    string folderSimulationResultPath = Path.Combine(folderResultsPath, global::ICIM.Properties.Settings.Default.Project_folderSimulationResult);
                    string newpathf = Path.Combine(folderSimulationResultPath, e.FileName);
                    if (!Directory.Exists(folderResultsPath))
                        Directory.CreateDirectory(folderResultsPath);
                    if (!Directory.Exists(folderSimulationResultPath))
                        Directory.CreateDirectory(folderSimulationResultPath);
                    if (File.Exists(newpathf))
                        File.Delete(newpathf);
                    File.Move(oldpathf, newpathf);

                }
                catch
                {

                }
            }

            // An exact stem match, for example "pop1.qtl" for input "pop1.bip", goes into Results.
            // A longer stem cannot match here, so one file never meets both tests; a file that
            // meets neither stays in the run folder.
            if (fileNamePar == fileName)
            {
                try
                {
                    string oldpathf = Path.Combine(runningIcim.folderFile, e.FileName);
                    string folderResultsPath = Path.Combine(runningIcim.folderFile, global::ICIM.Properties.Settings.Default.Project_folderResults);
                    string newpathf = Path.Combine(folderResultsPath, e.FileName);
                    if (!Directory.Exists(folderResultsPath))
                        Directory.CreateDirectory(folderResultsPath);
                    if (File.Exists(newpathf))
                        File.Delete(newpathf);
                    File.Move(oldpathf, newpathf);

                    // Only these files are added to the project tree; simulation results are moved
                    // but not listed.
                    projectView.addOutputFile(runningIcim.inputPath, runningIcim.folderFile, e.FileName);
                }
                catch
                {

                }
            }
        }
        #endregion

        #region remove old project

        /// <summary>
        /// Adds a project path to the front of the recent list in user settings and saves the
        /// settings.
        /// </summary>
        private void save_old_project(string projectpath)
        {
            String savestr = global::ICIM.Properties.Settings.Default.User_recentProjects;
            // A missing setting counts as empty.
            if (savestr == null) savestr = String.Empty;
            char[] delimiters = new char[] { '|' };
            string[] forcesplt = savestr.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            string str1 = String.Empty;

            // A case-insensitive substring test over the whole stored string. A path found
            // anywhere in it, even inside a longer entry, counts as present and leaves the list
            // unchanged.
            if (savestr.ToLower().IndexOf(projectpath.ToLower()) >= 0)
            {
                return;
            }
            // With fewer than 20 entries the new path is prepended, for example
            // "D:\\b.prj|D:\\a.prj|".
            if (forcesplt.Length < 20)
            {
                str1 = projectpath + "|" + savestr;
            }
            else
            {
                // With 20 or more entries, only those at an index greater than Length - 20 follow
                // the new path. For 20 entries that keeps indexes 1 to 19, giving 20 in total.
                str1 = projectpath + "|";
                for (int i = 0; i < forcesplt.Length; i++)
                {
                    // This writes "||" after the new path; RemoveEmptyEntries drops the empty
                    // piece when the string is read.
                    if (i > forcesplt.Length - 20)
                        str1 = str1 + "|" + forcesplt[i];
                }
            }
            global::ICIM.Properties.Settings.Default.User_recentProjects = str1;
            global::ICIM.Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Rebuilds the list without the entries that equal projectpath case-insensitively; every
        /// copy is removed.
        /// </summary>
        private void remove_old_project(string projectpath)
        {
            String savestr = global::ICIM.Properties.Settings.Default.User_recentProjects;
            if (savestr == null) savestr = String.Empty;
            char[] delimiters = new char[] { '|' };
            string[] forcesplt = savestr.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            string str1 = String.Empty;

            // Each kept entry is preceded by '|', so the result starts with one; readers split
            // with RemoveEmptyEntries.
            for (int i = 0; i < forcesplt.Length; i++)
            {
                if (forcesplt[i].ToLower() != projectpath.ToLower())
                {
                    str1 = str1 + "|" + forcesplt[i];
                }
            }
            global::ICIM.Properties.Settings.Default.User_recentProjects = str1;
            global::ICIM.Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Returns the first num stored entries, newest first, or an empty list when the setting is
        /// null.
        /// </summary>
        private List<string> GetRecentProjects(int num)
        {
            List<string> recentProjects = new List<string>();
            String savestr = global::ICIM.Properties.Settings.Default.User_recentProjects;
            if (savestr == null) return recentProjects;
            char[] delimiters = new char[] { '|' };
            string[] forcesplt = savestr.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < forcesplt.Length; i++)
            {
                // Entries past num are skipped, though the loop still visits them.
                if (i < num)
                    recentProjects.Add(forcesplt[i]);
            }

            return recentProjects;


        }

        #endregion
        #region main form set
        
        //管理节点
        private System.Windows.Forms.TreeNode getnode(String text, Boolean isinput)
        {
            // Searches the whole tree for nodes whose Name equals text. With isinput, the first
            // match at level 1 is returned; otherwise the first match at any level. null if
            // nothing matches.
            if (this.projectView.treeView1.Nodes.Find(text, true).Length != 0)
            {
                if (isinput)
                {
                    // Find is run again on each pass, each time over the full tree.
                    for (int i = 0; i < this.projectView.treeView1.Nodes.Find(text, true).Length; i++)
                    {
                        if (this.projectView.treeView1.Nodes.Find(text, true)[i].Level == 1)
                        {
                            return this.projectView.treeView1.Nodes.Find(text, true)[i];
                        }
                    }
                    return null;
                }
                else
                    return this.projectView.treeView1.Nodes.Find(text, true)[0];
            }
            return null;

        }
        /// <summary>
        /// Builds a project-relative path from the uppercased suffix folder and the file name:
        /// "a.bip" with "bip" listed gives "BIP\\a.bip".
        /// </summary>
        private string getpath_input(String inputName)
        {
            // The suffix is the text after the last '.', lowercased.
            string suffix = inputName.Remove(0, inputName.LastIndexOf(".") + 1).ToLower();
            string path = string.Empty;

            for (int i = 0; i < extInput.Length; i++)
            {
                if (suffix == extInput[i])
                {
                    path = extInput[i].ToUpper();
                }
            }

            // An unlisted suffix leaves the folder empty, giving "\\a.bip".
            return path + "\\" + inputName;
        }
        /// <summary>
        /// While running, each call switches the Start icon to the other of two images; when not
        /// running, the normal Start icon is restored.
        /// </summary>
        private void refreshRunning(Boolean isRunning1)
        {
            if (isRunning1)
            {
                if (isrunning_t)
                {
                    this.StarttoolStripButton.Image = global::ICIM.Properties.Resources.occ_read1;
                    isrunning_t = false;
                }
                else
                {
                    this.StarttoolStripButton.Image = global::ICIM.Properties.Resources.occ_write1;
                    isrunning_t = true;
                }
            }
            else
                this.StarttoolStripButton.Image = global::ICIM.Properties.Resources.occ_match;
        }

        //管理菜单
        private void RefreshMenu()
        {
            // The three overloads default the missing flags to false and all lead to
            // RefreshMenuControl.
            this.RefreshMenuControl(false, false);
        }
        private void RefreshMenu(Boolean project)
        {
            
            this.RefreshMenuControl(project, false);
        }
        private void RefreshMenu(Boolean project, Boolean project_change)
        {
            this.RefreshMenuControl(project, project_change);
        }
        /// <summary>
        /// project false disables the project-dependent items, resets the task list and log, and
        /// sets the title to appName. project true enables Close and Open File, enables Save only
        /// when projectChange is true, and appends the project path to the title.
        /// </summary>
        private void RefreshMenuControl(Boolean project, Boolean projectChange)
        {
            if (!project)
            {
                this.saveToolStripMenuItem.Enabled = false;
                this.closeToolStripMenuItem.Enabled = false;
                this.openfileToolStripMenuItem.Enabled = false;
                this.saveAsFileToolStripMenuItem.Enabled = false;
                this.OpenToolStripButton.Enabled = false;
                this.SaveToolStripButton.Enabled = false;
                // Closing a project also clears the run queue.
                runTaskList.refresh();
                runMessage.Refresh();
                this.mapShowToolStripMenuItem.Enabled = false;
                this.pointRECToolStripMenuItem.Enabled = false;
                this.Text = appName;
            }
            else
            {
                this.closeToolStripMenuItem.Enabled = true;
                this.openfileToolStripMenuItem.Enabled = true;
                this.OpenToolStripButton.Enabled = true;
                // Save follows the change flag, so an unchanged project cannot be saved.
                if (!projectChange)
                {
                    saveToolStripMenuItem.Enabled = false;
                    SaveToolStripButton.Enabled = false;
                }
                else
                {
                    saveToolStripMenuItem.Enabled = true;
                    SaveToolStripButton.Enabled = true;
                }
                this.mapShowToolStripMenuItem.Enabled = true;
                this.pointRECToolStripMenuItem.Enabled = true;
                // For example "<appName> - D:\\proj"; ICIM_Project1 must be set whenever project
                // is true.
                this.Text = this.appName + " - " + this.projectView.ICIM_Project1.Project_path;

            }
        }
        /// <summary>
        /// Works out the arguments from the active tab: input tabs pass their data, other tabs pass
        /// null with isOpen true, and no tab passes false.
        /// </summary>
        private void refreshMenuRun()
        {
            FormBaseFile fileBase = FindActiveDocument();
            if (fileBase != null)
            {
                if (fileBase.typeNum == 1)
                {
                    refreshMenuRun(true, fileBase.inputFile.Getdata());
                }
                else
                {
                    refreshMenuRun(true, (FileBase)null);
                }
            }
            else
            {
                refreshMenuRun(false, (FileBase)null);
            }
        }
        /// <summary>
        /// Recomputes every run item from scratch. Stop follows a live run. An input file of any
        /// type other than map, cmp, bin, snp, cdm or plm enables Start, Add and Empty; those six
        /// types, and non-input tabs, enable only Clear. A non-empty queue then enables Start and
        /// Empty whatever is active.
        /// </summary>
        private void refreshMenuRun(Boolean isOpen, FileBase readData)
        {
            //menu
            stopMappingToolStripMenuItem.Enabled = false;
            StoptoolStripButton.Enabled = false;
            // Stop is tied to the process state, not to the document.
            if (runningIcim != null && runningIcim.DosBox != null && runningIcim.DosBox.HasExited == false)
            {
                stopMappingToolStripMenuItem.Enabled = true;
                StoptoolStripButton.Enabled = true;
            }
            // Everything is reset first, so the rules below only ever enable.
            qTLMappingToolStripMenuItem.Enabled = false;
            addToTaskListToolStripMenuItem.Enabled = false;
            setTaskToolStripMenuItem.Enabled = false;
            clearFileToolStripMenuItem.Enabled = false;

            //toolStrip button
            AddtoolStripButton.Enabled = false;
            StarttoolStripButton.Enabled = false;
            RefreshtoolStripButton.Enabled = false;



            if (isOpen)
            {
                if (readData != null)
                {
                    // For example, an active "map" file with an empty queue leaves only Clear
                    // enabled.
                    if (readData.fileType == "map"||readData.fileType == "cmp"||readData.fileType == "bin"||readData.fileType == "snp"
                        ||readData.fileType == "cdm"||readData.fileType == "plm")
                    {
                        clearFileToolStripMenuItem.Enabled = true;
                        RefreshtoolStripButton.Enabled = true;
                    }
                    else
                    {
                        // Runnable input files enable the full run set.
                        qTLMappingToolStripMenuItem.Enabled = true;
                        addToTaskListToolStripMenuItem.Enabled = true;
                        setTaskToolStripMenuItem.Enabled = true;
                        clearFileToolStripMenuItem.Enabled = true;

                        AddtoolStripButton.Enabled = true;
                        StarttoolStripButton.Enabled = true;
                        RefreshtoolStripButton.Enabled = true;
                    }
                }
                else
                {
                    // A non-input tab can still be cleared, which for it means a reload.
                    clearFileToolStripMenuItem.Enabled = true;

                    RefreshtoolStripButton.Enabled = true;
                }
            }

            // Queued work can be started or emptied even with no document open.
            if (runTaskList.PathList.Count > 0)
            {
                qTLMappingToolStripMenuItem.Enabled = true;
                setTaskToolStripMenuItem.Enabled = true;

                StarttoolStripButton.Enabled = true;
            }





            
        }
        //添加文件
        private void add_ICIM_input_file2(String type)
        {

            // The project gets a folder named after the uppercased type, and the tree is refreshed
            // so that the folder appears.
            if (!projectView.ICIM_Project1.Project_folder_paths.Contains(type.ToUpper()))
            {
                projectView.ICIM_Project1.Project_folder_paths.Add(type.ToUpper());
                projectView.refresh_ICIM_view();
            }

            // Several files can be picked at once.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = global::ICIM.Properties.Settings.Default.APP_name;
            ofd.Multiselect = true;
            // The dialog opens in Examples\\TYPE if that folder exists, else in Examples, else in
            // the startup folder.
            string path = Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples + "\\" + type.ToUpper();
            if (!Directory.Exists(path))
            {
                path = Application.StartupPath + "\\" + ICIM.Properties.Settings.Default.App_folderExamples;
            }
            if (!Directory.Exists(path))
            {
                path = Application.StartupPath;
            }
            ofd.InitialDirectory = path;
            // Offers the native type and two Excel formats. Whatever the source format, the
            // imported copy is named with the type suffix.
            ofd.Filter = appName + " File(*." + type + ")|*." + type + "|" + type.ToUpper() + "_File Excel_97-2003(*.xls)|*.xls|" + type.ToUpper() + "_File Excel_2007-2016(*.xlsx)|*.xlsx";

            if (ofd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string[] pathAll = ofd.FileNames;
                // More than 100 files asks for confirmation first; No cancels the whole import.
                if (pathAll.Length > 100)
                {
                    DialogResult dialogResult1 = MessageBox.Show("Tip! If you want to batch (number of documents> 100),I suggest you directly use the kernel! Whether to continue?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dialogResult1 == DialogResult.No)
                        return;
                }
                // Each file is imported independently; a skip continues with the next one and a
                // stop ends the loop.
                for (int i = 0; i < pathAll.Length; i++)
                {
                    string Target = pathAll[i];
                    string filename = System.IO.Path.GetFileName(Target);
                    string filenameNoExt = System.IO.Path.GetFileNameWithoutExtension(Target);
                    // An unusable file offers a skip; No ends the import.
                    if (!IsRightFile(Target))
                    {
                        if (MessageBox.Show("Skip the current file?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            return;
                        continue;
                    }


                    // Every import gets its own folder named after the file: "D:\\data\\pop1.xls"
                    // with type "bip" becomes "BIP\\pop1\\pop1.bip" under the project.
                    String pathf_input = type.ToUpper() + "\\" + filenameNoExt + "\\" + filenameNoExt + "." + type;
                    String pathf_source = (projectView.ICIM_Project1.Project_path + "\\" + pathf_input).Replace('\\', Path.DirectorySeparatorChar);

                    // A file already in the project is handled here.
                    if (projectView.ICIM_Project1.Project_file_paths.Contains(pathf_input))
                    {
                        // Picking the project's own copy of the file is skipped without asking.
                        if (Target.ToLower() == pathf_source.ToLower() )
                            continue;

                        // Yes closes the file's tab and deletes the old input and its results
                        // before the new import; No skips this file.
                        DialogResult dialogResult = MessageBox.Show("There is already a file with name of " + filename + ". Overwrite?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dialogResult == DialogResult.Yes)
                        {
                            FormBaseFile  formFileView =FindDocumentPath(pathf_source);
                            if (formFileView != null)
                                formFileView.CloseFile();

                            projectView.DeleteInputFile(pathf_input);
                            projectView.DeleteResultFolder(pathf_source);
                        }
                        if (dialogResult == DialogResult.No)
                        {
                            continue;
                        }
                    }

                    // Any exception from loading or filing is shown in full and stops the
                    // remaining files.
                    try
                    {
                        string nameSpaceClass = this.GetType().Namespace + "." + type.ToUpper() + "File";

                        // Looks up "ICIM.<TYPE>File" ignoring case and throws if the class is
                        // missing.
                        FileBase fileBase = (FileBase)Assembly.GetAssembly(Type.GetType(nameSpaceClass, true, true)).CreateInstance(nameSpaceClass);
                        fileBase.Initialization(1, projectView.ICIM_Project1.Project_path, type);
                        // Reads and converts the source file; errorNum and message describe the
                        // outcome.
                        fileBase.OpenFile(Target);


                        // errorNum below 100 counts as a successful import: the file is added to
                        // the tree, its parameters are set and its log is written. From 100 up the
                        // file is rejected and reported.
                        if (fileBase.errorNum < 100)
                        {
                            projectView.addInputFile(fileBase.filePath, fileBase.fileName, type);
                            projectView.setParameters(fileBase.inputFilePath, type);
                            fileBase.WriteLOGFile();
                            // Only a single-file import opens a tab and the parameter pane; batch
                            // imports are just filed.
                            if (pathAll.Length == 1)
                            {
                                FormBaseFile formFileView = CreateNewDocument();

                                formFileView.Setdata(1, fileBase.fileType, fileBase.inputFilePathAbs, fileBase);

                                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                                {
                                    formFileView.MdiParent = this;
                                    formFileView.Show();
                                }
                                else
                                    formFileView.Show(dockPanel);
                                // Shows the parameter pane for the newly opened input.
                                setParameters.Show(dockPanel);
                            }
                            // The loader's message goes to the log either way, with the caret
                            // moved to the end.
                            runMessage.richTextBox1.AppendText("\r");
                            runMessage.richTextBox1.AppendText(fileBase.message);
                            runMessage.richTextBox1.SelectionStart = runMessage.richTextBox1.Text.Length;
                            runMessage.Show(dockPanel);
                        }
                        else
                        {
                            // errorNum is reset to 0 before the rejection is reported.
                            fileBase.errorNum = 0;
                            runMessage.richTextBox1.AppendText("\r");
                            runMessage.richTextBox1.AppendText(fileBase.message);
                            runMessage.richTextBox1.SelectionStart = runMessage.richTextBox1.Text.Length;
                            runMessage.Show(dockPanel);
                            String messageBox = fileBase.message;
                            // Messages longer than 250 characters are cut to their first 249; a
                            // 300-character message shows 249.
                            if (messageBox.Length > 250)
                            {
                                messageBox = messageBox.Remove(249);
                            }
                            // A single file gets an OK-only warning that ends the loop; in a
                            // batch, Yes skips to the next file and No stops.
                            if (pathAll.Length == 1)
                            {
                                if (MessageBox.Show("--" + fileBase.sourcePath + "--\r\n" + messageBox, appName, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                    break;
                            }
                            else
                            {
                                DialogResult drresult = MessageBox.Show("--" + fileBase.sourcePath + "--\r\n" + messageBox + "\r\nSkip this file?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (drresult == DialogResult.Yes)
                                {
                                    continue;
                                }
                                else if (drresult == DialogResult.No)
                                {
                                    break;
                                }
                            }

                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Shows the whole exception text.
                        MessageBox.Show(ex.ToString());
                        break;
                    }

                }

            }
        }
        #endregion
        //刷新图表菜单
        private void refreshMenuFigures(FileBase readData)
        {
            // null disables every figure item and plot button. Otherwise each one follows the
            // matching flag of the file's Figures object.
            if(readData == null)
            {
                this.aNOVAToolStripMenuItem1.Enabled = false;
                this.fRQToolStripMenuItem.Enabled = false;
                this.qQPToolStripMenuItem.Enabled = false;
                this.biplotToolStripMenuItem.Enabled = false;
                this.linkageMapToolStripMenuItem.Enabled = false;
                this.iCIMForAdditiveToolStripMenuItem.Enabled = false;
                this.iCIMForEpistaticToolStripMenuItem.Enabled = false;
                this.simpleIntervalMappingToolStripMenuItem.Enabled = false;
                this.iMForepistaticMappingToolStripMenuItem.Enabled = false;
                this.singleMarkerAnalysisToolStripMenuItem1.Enabled = false;
                this.selectiveGenotypingToolStripMenuItem1.Enabled = false;
                this.lRTRSTEPToolStripMenuItem1.Enabled = false;

                this.LinkagetoolStripButton.Enabled = false;
                this.IAddtoolStripButton1.Enabled = false;
                this.IEpitoolStripButton.Enabled = false;
                this.IEpiQtoolStripButton.Enabled = false;

                return;
            }
            // GetFiguresClass tells which figures this file's data can draw.
            Figures figures1 = readData.GetFiguresClass();
            this.aNOVAToolStripMenuItem1.Enabled = figures1.figuresAOV;
            this.fRQToolStripMenuItem.Enabled = figures1.figuresAOVFRQ;
            this.qQPToolStripMenuItem.Enabled = figures1.figuresAOVQQP;
            this.biplotToolStripMenuItem.Enabled = figures1.figuresAOVPCA;
            this.linkageMapToolStripMenuItem.Enabled = figures1.figuresLinkageMap;
            this.iCIMForAdditiveToolStripMenuItem.Enabled = figures1.figuresICIMADD;
            this.iCIMForEpistaticToolStripMenuItem.Enabled = figures1.figuresICIMEPI;
            this.simpleIntervalMappingToolStripMenuItem.Enabled = figures1.figuresIMADD;
            this.iMForepistaticMappingToolStripMenuItem.Enabled = figures1.figuresIMEPI;
            this.singleMarkerAnalysisToolStripMenuItem1.Enabled = figures1.figuresSMA;
            this.selectiveGenotypingToolStripMenuItem1.Enabled = figures1.figuresSGM;
            this.lRTRSTEPToolStripMenuItem1.Enabled = figures1.figuresRSTEPLRTADD;

            this.LinkagetoolStripButton.Enabled = figures1.figuresLinkageMap;
            this.IAddtoolStripButton1.Enabled = figures1.figuresICIMADD;
            this.IEpitoolStripButton.Enabled = figures1.figuresICIMEPI;
            // EPI(Q) follows the same flag as the EPI button, figuresICIMEPI.
            this.IEpiQtoolStripButton.Enabled = figures1.figuresICIMEPI;


        }
        /// <summary>
        /// Draws the plot named by method for the active input file. The method picks the plot
        /// family and the file type picks the form class; a type without a class for that family
        /// draws nothing. Nothing is drawn for non-input tabs.
        /// </summary>
        private void figuresPaint(String method)
        {
            FormBaseFile formFileView = this.FindActiveDocument();
            // Only input-file tabs have data to plot.
            if (formFileView != null && formFileView.typeNum == 1)
            {
                FileBase readData = formFileView.inputFile.Getdata();
                // IndexOf == 0 means the key starts with "AOV"; only aov files draw these.
                if (method.IndexOf("AOV") == 0 && readData.fileType == "aov")
                {
                    AOVFormGraphics2D graphics2D = new AOVFormGraphics2D();
                    graphics2D.SetData(readData, method);
                    graphics2D.Show();

                }
                // The linkage map needs chromosome data and opens as a dock tab; the other plots
                // open as floating windows.
                if (method == "LinkageMap" && readData.GetChromosomes() != null)
                {
                    FormPlotLinkageMap fLinkageMap = (FormPlotLinkageMap)CreateNewDocumentBase(method, readData);
                    fLinkageMap.TabText = readData.fileName + "[" + method + "]";
                    fLinkageMap.ToolTipText = fLinkageMap.TabText;
                     fLinkageMap.Show(dockPanel);

                     
                }
                // One-dimensional scans exist for the bip, csl, met, nam and sdl types.
                if (method == "SMA" || method == "IMADD" || method == "ICIMADD" || method == "SGM")
                {
                    if (readData.fileType == "bip")
                    {
                        BIPFormGraphics2D graphics2D = new BIPFormGraphics2D();
                        graphics2D.SetData(readData, method);
                        graphics2D.Show();
                    }
                    else if (readData.fileType == "csl")
                    {
                        CSLFormGraphics2D graphics2D = new CSLFormGraphics2D();
                        graphics2D.SetData(readData, method);
                        graphics2D.Show();
                    }
                    else if (readData.fileType == "met")
                    {
                        METFormGraphics2D graphics2D = new METFormGraphics2D();
                        graphics2D.SetData(readData, method);
                        graphics2D.Show();
                    }
                    else if (readData.fileType == "nam")
                    {
                        NAMFormGraphics2D graphics2D = new NAMFormGraphics2D();
                        graphics2D.SetData(readData, method);
                        graphics2D.Show();
                    }
                    else if (readData.fileType == "sdl")
                    {
                        SDLFormGraphics2D graphics2D = new SDLFormGraphics2D();
                        graphics2D.SetData(readData, method);
                        graphics2D.Show();
                    }
                }
                // Epistatic 3D plots exist only for bip and met.
                if (method == "ICIMEPI" || method == "IMEPI")
                {
                    if (readData.fileType == "bip")
                    {
                        BIPFormGraphics3D graphics3D = new BIPFormGraphics3D();
                        graphics3D.SetData(readData, method);
                        graphics3D.Show();
                    }
                    else if (readData.fileType == "met")
                    {
                        METFormGraphics3D graphics3D = new METFormGraphics3D();
                        graphics3D.SetData(readData, method);
                        graphics3D.Show();
                    }
                }
                // Ring plots exist only for bip and met.
                if (method == "ICIMEPIQ" || method == "IMEPIQ")
                {
                    if (readData.fileType == "bip")
                    {
                        BIPFormGraphicsRing graphicsRing = new BIPFormGraphicsRing();
                        graphicsRing.SetData(readData, method);
                        graphicsRing.Show();
                    }
                    else if (readData.fileType == "met")
                    {
                        METFormGraphicsRing graphics3D = new METFormGraphicsRing();
                        graphics3D.SetData(readData, method);
                        graphics3D.Show();
                    }
                }
            }
        }
        /// <summary>
        /// Runs a named step on the active input file. "Binning" and "Converting" run the whole
        /// file through the engine. Any other name saves the parameters, hands them to the tab and
        /// lets the tab run the step itself.
        /// </summary>
        private void RunInputFile1(String runname)
        {
            FormBaseFile formFileView = FindActiveDocument();
            if (formFileView != null && formFileView.typeNum == 1)
            {
                // Both names save the parameters and start the engine on the file's
                // project-relative path.
                if (runname == "Binning")
                {
                    setParameters.SaveData();
                    RunInputFile2(formFileView.inputFile.Getdata().inputFilePath);
                    return;
                }
                if (runname == "Converting")
                {
                    setParameters.SaveData();
                    RunInputFile2(formFileView.inputFile.Getdata().inputFilePath);
                    return;
                }

                setParameters.SaveData();
                // Uses the parameter pane's loaded control to get the values it passes to the tab.
                formFileView.SetPar(setParameters.controlParBase.GetPar());
                formFileView.Running(runname);
                // The step may have produced new results, so the figure menu is rebuilt from the
                // file's data.
                refreshMenuFigures(formFileView.inputFile.Getdata());
            }

        }
    }
}
