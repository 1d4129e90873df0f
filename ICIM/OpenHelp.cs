using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ICIM
{
    /// <summary>
    /// Opens the help documents installed in the Help folder beside the program. A document that
    /// is not installed, or that no viewer can open, is reported by name.
    /// </summary>
    public static class OpenHelp
    {
        public static void OpenTutorial(string module, string lang = "EN")
        {
            Open("Tutorial_" + module + "_" + lang + ".pdf");
        }

        public static void OpenStartPage(string lang = "EN")
        {
            Open("StartPage_" + lang + ".html");
        }

        public static void OpenManual(string lang = "EN")
        {
            Open("Manual_" + lang + ".pdf");
        }

        public static void OpenCite()
        {
            Open("Cite.txt");
        }

        private static void Open(string name)
        {
            string path = Path.Combine(Application.StartupPath, "Help", name);
            if (!File.Exists(path))
            {
                MessageBox.Show("The document " + name + " is not installed (" + path + ").", "Help");
                return;
            }
            try
            {
                Process.Start(path);
            }
            catch (Exception e)
            {
                MessageBox.Show("The document " + path + " can not be opened: " + e.Message, "Help");
            }
        }
    }
}
