using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ICIM
{
    /// <summary>
    /// A project: the folder that holds the project file "&lt;name&gt;.&lt;suffix&gt;", its type folders
    /// (upper-case extensions such as "BIP") and its input files, kept relative to the folder in the
    /// main window's form "BIP\pop1\pop1.bip". Result files are not listed; they are read from each
    /// input's Results folder.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// The project file layout this program writes. A file with another version is not opened.
        /// </summary>
        private const string projectHead = "ICIMProject";
        private const string projectVersion = "1";

        public string Project_path;
        public string Project_name;
        public string project_suffix = global::ICIM.Properties.Settings.Default.Project_suffixProject;
        public bool isOpenningProject = false;
        public bool Project_Change { get; set; }
        public List<string> Project_folder_paths = new List<string>();
        public List<string> Project_file_paths = new List<string>();

        /// <summary>
        /// The folder and name are joined and split again in the system's form, so a folder or name
        /// built with '\' still names the same project file.
        /// </summary>
        public Project(string path, string name)
        {
            string projectFile = Path.Combine(path, name).Replace('\\', Path.DirectorySeparatorChar);
            this.Project_path = Path.GetDirectoryName(projectFile);
            this.Project_name = Path.GetFileName(projectFile);
        }

        public string ProjectFilePath
        {
            get { return Path.Combine(Project_path, Project_name + "." + project_suffix); }
        }

        /// <summary>
        /// "open_project" reads the project file, "new_project" creates the folder and an empty
        /// project file, "save_project" writes it, "close_project" forgets the lists.
        /// </summary>
        public void project_event(string name)
        {
            switch (name)
            {
                case "open_project":
                    isOpenningProject = Read();
                    Project_Change = false;
                    break;
                case "new_project":
                    Directory.CreateDirectory(Project_path);
                    Project_folder_paths.Clear();
                    Project_file_paths.Clear();
                    Write();
                    isOpenningProject = true;
                    Project_Change = false;
                    break;
                case "save_project":
                    Write();
                    Project_Change = false;
                    break;
                case "close_project":
                    Project_folder_paths.Clear();
                    Project_file_paths.Clear();
                    isOpenningProject = false;
                    Project_Change = false;
                    break;
            }
        }

        /// <summary>
        /// The absolute path, in the system's form, of a path relative to the project.
        /// </summary>
        public string GetPathAbs(string pathRel)
        {
            return Path.Combine(Project_path, pathRel.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// The relative path, in the main window's '\' form, of an absolute path inside the project.
        /// </summary>
        public string GetPathRel(string pathAbs)
        {
            string path = pathAbs.Replace('\\', Path.DirectorySeparatorChar);
            string root = Project_path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                path = path.Substring(root.Length);
            return path.Replace(Path.DirectorySeparatorChar, '\\');
        }

        private bool Read()
        {
            Project_folder_paths.Clear();
            Project_file_paths.Clear();
            if (!File.Exists(ProjectFilePath))
                return false;
            string[] lines = File.ReadAllLines(ProjectFilePath, Encoding.UTF8);
            if (lines.Length < 2 || lines[0].Trim() != projectHead || lines[1].Trim() != "Version=" + projectVersion)
                return false;
            List<string> list = null;
            for (int i = 2; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line == "[Folders]")
                    list = Project_folder_paths;
                else if (line == "[Files]")
                    list = Project_file_paths;
                else if (line.Length > 0 && list != null && !list.Contains(line))
                    list.Add(line);
            }
            return true;
        }

        private void Write()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(projectHead);
            text.AppendLine("Version=" + projectVersion);
            text.AppendLine("Name=" + Project_name);
            text.AppendLine("[Folders]");
            foreach (string folder in Project_folder_paths)
                text.AppendLine(folder);
            text.AppendLine("[Files]");
            foreach (string file in Project_file_paths)
                text.AppendLine(file);
            File.WriteAllText(ProjectFilePath, text.ToString(), new UTF8Encoding(false));
        }
    }
}
