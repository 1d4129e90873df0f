using System;
using System.Windows.Forms;

namespace ICIM
{
    static class Program
    {
        /// <summary>
        /// The first argument, if any, is a project file to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(TypeSoftware.SoftwareICIM, args.Length > 0 ? args[0] : string.Empty));
        }
    }
}
