/*
 * Keeps the Project pane's tree in step with a Project object and the files on disk, and reports
 * what the user asks for through events, leaving the main window to act on the file views.
 * refresh_ICIM_view builds the whole tree from the project's lists. addInputFile, addOutputFile,
 * DeleteInputFile and DeleteResultFolder then edit the project lists, the tree and the folders
 * together, and the edits that change the project mark it changed and raise
 * event_project_treeview_change. Tree levels carry meaning throughout: 0 is the project, 1 a type
 * folder, 2 an input, 3 a result, and only levels 2 and 3 carry a path in their Tag. The methods
 * that read or edit the project need ICIM_Project1 set first.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ICIM
{
    /// <summary>
    /// Carries a yes/no state to the main window: unsaved changes for
    /// event_project_treeview_change, an open project for event_project_bool.
    /// </summary>
    public class ProjectTreeviewChangeEventArgs : EventArgs
    {
        /// <summary>
        /// True after Changed and false after save_project or on closing; true or false as set when
        /// raised through ICIM_Project_bool1.
        /// </summary>
        public bool Project_Change_bool1;
    }

    public class ProjectTreeviewNewFileEventArgs : EventArgs
    {
        /// <summary>
        /// The lower-case name of the selected folder node, for example "bip" for the "BIP" folder,
        /// or null when the root or a file node is selected.
        /// </summary>
        public string Type1;
    }

    public class ProjectTreeviewOpenFileEventArgs : EventArgs
    {
        /// <summary>
        /// 1 for an input file, 2 for a result file.
        /// </summary>
        public int Type1;
        /// <summary>
        /// The absolute path taken from the node's Tag.
        /// </summary>
        public string Path;
    }

    public class ProjectColseFileEventArgs : EventArgs
    {
        /// <summary>
        /// The tab text GetTabText gives, so the main window can match the view by its tab rather
        /// than by path.
        /// </summary>
        public string File_name;
    }

    public class ProjectFileStateMessageEventArgs : EventArgs
    {
        public string Messsge;
    }

    public class FileSaveAsEventArgs : EventArgs
    {
        /// <summary>
        /// Same coding as ProjectTreeviewOpenFileEventArgs.Type1: 1 for an input node, 2 for a
        /// result node.
        /// </summary>
        public int fileType;
        public string filePath;
    }

    /// <summary>
    /// The Project pane: the project name, its type folders, their input files and each input's
    /// result files. Node Tags hold absolute paths; Name holds the type of a folder node.
    /// </summary>
    public class FormProjectView : DockContent
    {
        /// <summary>
        /// Every handler receives this pane as sender, so a listener can reach ICIM_Project1 and
        /// the tree.
        /// </summary>
        public delegate void Project_treeview_change_Handler(FormProjectView sender, ProjectTreeviewChangeEventArgs e);
        public delegate void Project_treeview_new_file_Handler(FormProjectView sender, ProjectTreeviewNewFileEventArgs e);
        public delegate void Project_treeview_open_file_Handler(FormProjectView sender, ProjectTreeviewOpenFileEventArgs e);
        public delegate void Project_treeview_close_all_file_Handler(FormProjectView sender, EventArgs e);
        public delegate void Project_colse_files_Handler(FormProjectView sender, ProjectColseFileEventArgs e);
        public delegate void FileSaveAsHandler(FormProjectView sender, FileSaveAsEventArgs e);

        /// <summary>
        /// Raised with true by Changed and false by save_project, so the main window can show or
        /// clear an unsaved mark.
        /// </summary>
        public event Project_treeview_change_Handler event_project_treeview_change;
        /// <summary>
        /// Raised through the ICIM_Project_bool1 setter, including when close_project sets it to
        /// false.
        /// </summary>
        public event Project_treeview_change_Handler event_project_bool;
        public event Project_treeview_new_file_Handler event_new_file;
        public event Project_treeview_open_file_Handler event_open_file;
        public event Project_treeview_close_all_file_Handler event_close_all_file;
        public event Project_colse_files_Handler even_project_close_files;
        public event FileSaveAsHandler eventFileSaveAs;

        public TreeView treeView1;
        private ContextMenuStrip contextMenuFolder;
        private ContextMenuStrip contextMenuFile;
        /// <summary>
        /// Used as the caption of the remove confirmation box.
        /// </summary>
        private string appName = global::ICIM.Properties.Settings.Default.APP_name;
        /// <summary>
        /// Backing field of ICIM_Project_bool1.
        /// </summary>
        private bool isProject = false;

        public Project ICIM_Project1 { get; set; }

        /// <summary>
        /// Set once ICIM_Project1 is set; either way the main window hears of it.
        /// </summary>
        public bool ICIM_Project_bool1
        {
            get { return isProject; }
            set
            {
                isProject = value;
                // The event fires on every set, even when the value does not change.
                RaiseChange(event_project_bool, value);
            }
        }

        public FormProjectView()
        {
            // The tree and its menus are built in code here. The folder menu serves the root and
            // the type folders, and the file menu serves the input and result nodes.
            this.treeView1 = new TreeView();
            this.treeView1.Dock = DockStyle.Fill;
            // Keeps the selected node highlighted when the pane loses focus, since the menu
            // actions work on SelectedNode.
            this.treeView1.HideSelection = false;
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseDoubleClick);
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseClick);
            this.contextMenuFolder = new ContextMenuStrip();
            this.contextMenuFolder.Items.Add("Add file", null, new EventHandler(addFileToolStripMenuItem_Click));
            this.contextMenuFolder.Items.Add("Close all", null, new EventHandler(closeAllToolStripMenuItem_Click));
            this.contextMenuFile = new ContextMenuStrip();
            this.contextMenuFile.Items.Add("Open", null, new EventHandler(openToolStripMenuItem_Click));
            this.contextMenuFile.Items.Add("Save as", null, new EventHandler(saveAsToolStripMenuItem_Click));
            this.contextMenuFile.Items.Add("Remove", null, new EventHandler(removeToolStripMenuItem_Click));
            this.contextMenuFile.Items.Add("Close all", null, new EventHandler(closeAllToolStripMenuItem_Click));
            this.Controls.Add(this.treeView1);
            this.Text = "Project";
            // Closing only hides the pane, so the same instance and its tree come back when it is
            // shown again.
            this.HideOnClose = true;
            this.DockAreas = DockAreas.DockLeft | DockAreas.DockRight | DockAreas.Float;
        }

        #region Tree

        /// <summary>
        /// Rebuilds the tree from the project: folders, then their inputs, then the files in each
        /// input's Results folder.
        /// </summary>
        public void refresh_ICIM_view()
        {
            // BeginUpdate and EndUpdate stop the tree from redrawing for each node while it is
            // rebuilt.
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            TreeNode root = treeView1.Nodes.Add(ICIM_Project1.Project_name);
            root.ContextMenuStrip = contextMenuFolder;
            foreach (string folder in ICIM_Project1.Project_folder_paths)
            {
                // The folder name is also the node's key (Name), which AddInputNode looks up and
                // addFileToolStripMenuItem_Click reads.
                TreeNode folderNode = root.Nodes.Add(folder, folder);
                folderNode.ContextMenuStrip = contextMenuFolder;
            }
            foreach (string file in ICIM_Project1.Project_file_paths)
            {
                // Paths are stored relative to the project and made absolute here, so Tags always
                // hold the same absolute form that FindNode and AddNode compare against.
                TreeNode inputNode = AddInputNode(ICIM_Project1.GetPathAbs(file));
                string results = GetResultsFolder(ICIM_Project1.GetPathAbs(file));
                // An input that has not been run yet has no Results folder and gets no result
                // nodes.
                if (Directory.Exists(results))
                {
                    foreach (string result in Directory.GetFiles(results))
                        AddNode(inputNode, result);
                }
            }
            root.ExpandAll();
            treeView1.EndUpdate();
        }

        private TreeNode AddInputNode(string filePathAbs)
        {
            // The folder is chosen by the file's extension. For example, ".../a.bip" gives "BIP",
            // and a file with no extension gives an empty key.
            string type = Path.GetExtension(filePathAbs).TrimStart('.').ToUpper();
            TreeNode root = treeView1.Nodes[0];
            TreeNode folderNode = root.Nodes[type];
            // A file whose type has no folder yet gets a new one, so the tree can hold a folder
            // that Project_folder_paths lacks.
            if (folderNode == null)
            {
                folderNode = root.Nodes.Add(type, type);
                folderNode.ContextMenuStrip = contextMenuFolder;
            }
            return AddNode(folderNode, filePathAbs);
        }

        /// <summary>
        /// Adding is idempotent. A child whose Tag equals the path (exact, case-sensitive string
        /// match) is returned instead of a duplicate, so refreshing or re-adding a result does not
        /// repeat it.
        /// </summary>
        private TreeNode AddNode(TreeNode parent, string filePathAbs)
        {
            foreach (TreeNode node in parent.Nodes)
            {
                if ((string)node.Tag == filePathAbs)
                    return node;
            }
            TreeNode newNode = parent.Nodes.Add(Path.GetFileName(filePathAbs));
            newNode.Tag = filePathAbs;
            newNode.ContextMenuStrip = contextMenuFile;
            parent.Expand();
            return newNode;
        }

        /// <summary>
        /// Searches only the input level (root, then folders, then inputs) and returns null on an
        /// empty tree or no match. Result nodes are never found here.
        /// </summary>
        private TreeNode FindNode(string filePathAbs)
        {
            if (treeView1.Nodes.Count == 0)
                return null;
            foreach (TreeNode folderNode in treeView1.Nodes[0].Nodes)
            {
                foreach (TreeNode inputNode in folderNode.Nodes)
                {
                    if ((string)inputNode.Tag == filePathAbs)
                        return inputNode;
                }
            }
            return null;
        }

        private string GetResultsFolder(string inputFilePathAbs)
        {
            // Backslashes are turned into the platform separator first so a Windows-style path
            // splits correctly elsewhere. The Results folder sits beside the input: for
            // "proj/x/a.bip" it is "proj/x/" joined with the Project_folderResults setting.
            return Path.Combine(Path.GetDirectoryName(inputFilePathAbs.Replace('\\', Path.DirectorySeparatorChar)), global::ICIM.Properties.Settings.Default.Project_folderResults);
        }

        /// <summary>
        /// The tab text of a file's view: the file name, with "[Result]" for a result file.
        /// </summary>
        private string GetTabText(TreeNode node)
        {
            // Input nodes are at level 2. Any other node, in practice a result at level 3, gets
            // the "[Result]" suffix, so an input and a result with the same file name still give
            // distinct tabs.
            return node.Level == 2 ? node.Text : node.Text + "[Result]";
        }

        #endregion

        #region Project

        public void save_project()
        {
            // The project is saved first, and only then is the unsaved mark cleared with false.
            ICIM_Project1.project_event("save_project");
            RaiseChange(event_project_treeview_change, false);
        }

        /// <summary>
        /// Closes the views of the project's files and empties the pane.
        /// </summary>
        public void close_project()
        {
            // Results are closed before their input, and all views are closed before the tree is
            // cleared, because CloseFile needs the nodes to build the tab texts.
            if (treeView1.Nodes.Count > 0)
            {
                foreach (TreeNode folderNode in treeView1.Nodes[0].Nodes)
                {
                    foreach (TreeNode inputNode in folderNode.Nodes)
                    {
                        foreach (TreeNode resultNode in inputNode.Nodes)
                            CloseFile(resultNode);
                        CloseFile(inputNode);
                    }
                }
            }
            treeView1.Nodes.Clear();
            if (ICIM_Project1 != null)
                ICIM_Project1.project_event("close_project");
            // This is set before ICIM_Project1 is nulled, so handlers of event_project_bool still
            // see the closing project.
            ICIM_Project_bool1 = false;
            ICIM_Project1 = null;
        }

        private void CloseFile(TreeNode node)
        {
            ProjectColseFileEventArgs e = new ProjectColseFileEventArgs();
            e.File_name = GetTabText(node);
            if (even_project_close_files != null)
                even_project_close_files(this, e);
        }

        /// <summary>
        /// filePathAbs is the project's copy of the input; it is listed in the project relative to
        /// the project folder.
        /// </summary>
        public void addInputFile(string filePathAbs, string fileName, string type)
        {
            // The path is made relative and then absolute again so the node's Tag has exactly the
            // form refresh_ICIM_view would produce. Contains checks keep the project lists free of
            // duplicates when the same file is added twice.
            string pathRel = ICIM_Project1.GetPathRel(filePathAbs);
            // The folder name is upper-cased to match the key AddInputNode derives from the
            // extension.
            if (!ICIM_Project1.Project_folder_paths.Contains(type.ToUpper()))
                ICIM_Project1.Project_folder_paths.Add(type.ToUpper());
            if (!ICIM_Project1.Project_file_paths.Contains(pathRel))
                ICIM_Project1.Project_file_paths.Add(pathRel);
            treeView1.SelectedNode = AddInputNode(ICIM_Project1.GetPathAbs(pathRel));
            Changed();
        }

        /// <summary>
        /// Writes the default parameter file of a newly imported input, read as its view reads it
        /// (a BIP or CSL input's layout depends on what it holds).
        /// </summary>
        public void setParameters(string inputFilePathRel, string type)
        {
            // The reader class is found by name. For example, type "bip" gives "ICIM.BIPFile".
            // Type.GetType with such a name looks only in the calling assembly and the core
            // library.
            string nameSpaceClass = this.GetType().Namespace + "." + type.ToUpper() + "File";
            FileBase fileBase = (FileBase)Assembly.GetAssembly(Type.GetType(nameSpaceClass)).CreateInstance(nameSpaceClass);
            fileBase.Initialization(1, ICIM_Project1.Project_path, type);
            fileBase.LoadData(ICIM_Project1.GetPathAbs(inputFilePathRel));
            fileBase.GetParClass().Save();
        }

        /// <summary>
        /// The result is looked for in the input's Results folder, whatever folder the caller names.
        /// </summary>
        public void addOutputFile(string inputFilePathRel, string folder, string fileName)
        {
            string inputFilePathAbs = ICIM_Project1.GetPathAbs(inputFilePathRel);
            TreeNode inputNode = FindNode(inputFilePathAbs);
            if (inputNode == null)
                return;
            // The node's path is built the same way refresh_ICIM_view lists result files, so
            // AddNode's duplicate check recognises a result already shown.
            AddNode(inputNode, Path.Combine(GetResultsFolder(inputFilePathAbs), fileName));
            Changed();
        }

        /// <summary>
        /// Removes an input from the project and deletes its folder.
        /// </summary>
        public void DeleteInputFile(string inputFilePathRel)
        {
            // The relative path is rebuilt from the absolute one so it matches the string
            // addInputFile stored in Project_file_paths.
            string inputFilePathAbs = ICIM_Project1.GetPathAbs(inputFilePathRel);
            ICIM_Project1.Project_file_paths.Remove(ICIM_Project1.GetPathRel(inputFilePathAbs));
            TreeNode inputNode = FindNode(inputFilePathAbs);
            if (inputNode != null)
                inputNode.Remove();
            // The whole folder holding the input is deleted recursively, and with it the input's
            // Results folder and any other file in that folder.
            string folder = Path.GetDirectoryName(inputFilePathAbs);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Changed();
        }

        /// <summary>
        /// Deletes the Results folder beside an input and its nodes. It needs no open project.
        /// </summary>
        public void DeleteResultFolder(string inputFilePathAbs)
        {
            string results = GetResultsFolder(inputFilePathAbs);
            if (Directory.Exists(results))
                Directory.Delete(results, true);
            // Only the result nodes are cleared; the input node stays.
            TreeNode inputNode = FindNode(inputFilePathAbs.Replace('\\', Path.DirectorySeparatorChar));
            if (inputNode != null)
                inputNode.Nodes.Clear();
        }

        private void Changed()
        {
            // Marks the project unsaved and tells the main window, which gets true.
            ICIM_Project1.Project_Change = true;
            RaiseChange(event_project_treeview_change, true);
        }

        private void RaiseChange(Project_treeview_change_Handler handler, bool value)
        {
            // The event args are built even when no one listens.
            ProjectTreeviewChangeEventArgs e = new ProjectTreeviewChangeEventArgs();
            e.Project_Change_bool1 = value;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region Menu

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects the node its menu is for.
            treeView1.SelectedNode = e.Node;
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking the root or a folder does nothing, because OpenFile returns on a
            // node without a Tag.
            OpenFile(e.Node);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFile(treeView1.SelectedNode);
        }

        private void OpenFile(TreeNode node)
        {
            if (node == null || node.Tag == null)
                return;
            ProjectTreeviewOpenFileEventArgs e = new ProjectTreeviewOpenFileEventArgs();
            // Input nodes (level 2) give 1 and result nodes give 2, the coding
            // ProjectTreeviewOpenFileEventArgs documents.
            e.Type1 = node.Level == 2 ? 1 : 2;
            e.Path = (string)node.Tag;
            if (event_open_file != null)
                event_open_file(this, e);
        }

        private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            ProjectTreeviewNewFileEventArgs args = new ProjectTreeviewNewFileEventArgs();
            // Only a folder node at level 1 names a type. The root or any file node gives null.
            args.Type1 = node != null && node.Level == 1 ? node.Name.ToLower() : null;
            if (event_new_file != null)
                event_new_file(this, args);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            // The root and folder nodes have no Tag, so Save as does nothing on them.
            if (node == null || node.Tag == null)
                return;
            FileSaveAsEventArgs args = new FileSaveAsEventArgs();
            args.fileType = node.Level == 2 ? 1 : 2;
            args.filePath = (string)node.Tag;
            if (eventFileSaveAs != null)
                eventFileSaveAs(this, args);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node == null || node.Tag == null)
                return;
            // Nothing is closed or deleted unless the user answers Yes.
            if (MessageBox.Show("Remove \"" + node.Text + "\" and delete its files?", appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // The node's own view is closed first. For an input, its result views are closed too,
            // before DeleteInputFile removes the node and its folder.
            CloseFile(node);
            if (node.Level == 2)
            {
                foreach (TreeNode resultNode in node.Nodes)
                    CloseFile(resultNode);
                DeleteInputFile(ICIM_Project1.GetPathRel((string)node.Tag));
            }
            else
            {
                // A result node removes just its file and node. The project lists are not touched
                // and the project is not marked changed.
                File.Delete((string)node.Tag);
                node.Remove();
            }
        }

        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu's own EventArgs are passed on unchanged; the main window decides which
            // views to close.
            if (event_close_all_file != null)
                event_close_all_file(this, e);
        }

        #endregion
    }
}
