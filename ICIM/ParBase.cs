/*
 * Abstract base for parameter holders. It keeps the project and file path strings, all starting
 * empty, and declares the default, lookup, read and save operations that each subclass supplies.
 * It also offers conversion between 0/1 and bool, plus a folder-existence check used before
 * writing.
 */
namespace ICIM
{
    using System.IO;

    public abstract class ParBase
    {
        public string className;
        public string fileName;
        public string inputfilePathAbs;
        public string inputFileResultsPathAbs;
        public string inputFilePARName;
        public string inputFilePARPathAbs;
        public string inputFileType;
        public string inputPathAbs;
        public string projectPath;

        public ParBase()
        {
            this.className = "ParBase";
            this.projectPath = string.Empty;
            this.inputFileType = string.Empty;
            this.fileName = string.Empty;
            this.inputFilePARName = string.Empty;
            this.inputPathAbs = string.Empty;
            this.inputfilePathAbs = string.Empty;
            this.inputFilePARPathAbs = string.Empty;
            this.inputFileResultsPathAbs = string.Empty;
        }

        public int boolInt(bool isTrue)
        {
            if (isTrue)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Only exactly 1 maps to true; any other value, including 2 or -1, gives false.
        /// </summary>
        public bool intBool(int num)
        {
            if (num == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the directory part of path, not the file itself. An empty or malformed path
        /// returns false instead of throwing.
        /// </summary>
        public bool IsExists(string path)
        {
            try
            {
                return Directory.Exists(Path.GetDirectoryName(path));
            }
            catch
            {
                return false;
            }
        }

        public abstract void GetDefault();
        public abstract double GetStep(string method);
        public abstract bool IsThreshold(string method);
        public abstract double GetThreshold(string method);
        public abstract void Read();
        public abstract void Save();
    }
}
