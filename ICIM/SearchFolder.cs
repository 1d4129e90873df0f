using System;
using System.IO;

namespace ICIM
{
    public class SearchFolderEventArgs : EventArgs
    {
        public string FileName = String.Empty;
        public string FilePath = String.Empty;
    }

    /// <summary>
    /// Raises eventSearchedFile for each file of a folder, on the calling thread. Only files are
    /// reported, and the list is taken before the first event, so a handler may move files away.
    /// </summary>
    public class SearchFolder
    {
        public delegate void SearchFolderEventHandler(SearchFolder sf, SearchFolderEventArgs e);
        public event SearchFolderEventHandler eventSearchedFile;

        private string folderPath;
        private bool recursive;

        public SearchFolder(string folderPath, bool recursive)
        {
            this.folderPath = folderPath.Replace('\\', Path.DirectorySeparatorChar);
            this.recursive = recursive;
        }

        public void Searching()
        {
            if (!Directory.Exists(folderPath))
                return;
            string[] files = Directory.GetFiles(folderPath, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                SearchFolderEventArgs e = new SearchFolderEventArgs();
                e.FileName = Path.GetFileName(file);
                e.FilePath = file;
                if (eventSearchedFile != null)
                    eventSearchedFile(this, e);
            }
        }
    }
}
