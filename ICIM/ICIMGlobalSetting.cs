using System;
using System.IO;
using ICIM.Properties;

namespace ICIM
{
    public static class ICIMGlobalSetting
    {
        /// <summary>
        /// The X64 subfolder is used only when App_IsX64 is set and the OS is 64-bit or, for the
        /// library loaded into this process, the process is 64-bit: that library must match the
        /// process bitness to load.
        /// </summary>
        public static string GetKernelPath(bool inProcess = false)
        {
            string folderPathEXE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.App_folderKernel);
            bool f1 = Settings.Default.App_IsX64;
            bool f2 = inProcess ? Environment.Is64BitProcess : Environment.Is64BitOperatingSystem;
            if (f1 && f2)
            {
                folderPathEXE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.App_folderKernel, "X64");
            }
            return folderPathEXE;
        }
    }
}
