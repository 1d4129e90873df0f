/*
 * Loads a native library through kernel32 and exposes its exported functions as delegates. The
 * handle is freed either by Close or by the finalizer, and Close suppresses finalization so the
 * handle is not freed twice.
 */
using System;
using System.Runtime.InteropServices;
namespace ICIM
{
    public class DllInvoke
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string path);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr lib, String funcName);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr lib);
        private IntPtr hLib;
        public DllInvoke(String DLLPath)
        {
            hLib = LoadLibrary(DLLPath);
        }
        /// <summary>
        /// The wrapper takes ownership of the given handle, so Close or the finalizer will free it.
        /// </summary>
        public DllInvoke(IntPtr HMODULE)
        {
            hLib = HMODULE;
        }
        ~DllInvoke()
        {
            FreeLibrary(hLib);
        }
        public void Close()
        {
            FreeLibrary(hLib);
            hLib = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// GetProcAddress returns zero for an unknown name, and GetDelegateForFunctionPointer then
        /// throws; t must be a delegate type matching the export's signature.
        /// </summary>
        public Delegate Invoke(String APIName, Type t)
        {
            return Marshal.GetDelegateForFunctionPointer(GetProcAddress(hLib, APIName), t);
        }
    }
}
