/*
 * Opens a file either through the shell's Open With choice or through its registered association,
 * and exposes the shell's wildcard path matcher. ShellExecuteEx receives a locally built
 * ShellExecuteInfo whose field order follows the native SHELLEXECUTEINFO layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace RENRATO.DMS.Globals
{
    public sealed class WinAPI
    {
        [DllImport("shell32.dll", SetLastError = true)]
        static extern bool ShellExecuteEx(ref ShellExecuteInfo lpExecInfo);

        /// <summary>
        /// Returns true when the file name fits the wildcard spec, for example "report.pdf" against
        /// "*.pdf".
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        public static extern bool PathMatchSpec([In] string pszFileParam, [In] string pszSpec);

        const uint SW_NORMAL = 1;

        #region Structs

        /// <summary>
        /// Sequential layout is the default for C# structs, so these fields must stay in this order
        /// to match the native structure.
        /// </summary>
        [Serializable]
        struct ShellExecuteInfo
        {
            public int Size;
            public uint Mask;
            public IntPtr hwnd;
            public string Verb;
            public string File;
            public string Parameters;
            public string Directory;
            public uint Show;
            public IntPtr InstApp;
            public IntPtr IDList;
            public string Class;
            public IntPtr hkeyClass;
            public uint HotKey;
            public IntPtr Icon;
            public IntPtr Monitor;
        }
        #endregion
        public static void OpenFileInSelectedApplication(string psFileName)
        {

            ShellExecuteInfo info = new ShellExecuteInfo();
            // The native call reads the structure's size from this field, so it must be set before
            // the call.
            info.Size = Marshal.SizeOf(info);
            // The openas verb asks the shell to show its Open With choice for the file.
            info.Verb = "openas";
            info.File = psFileName;
            info.Show = WinAPI.SW_NORMAL;
            ShellExecuteEx(ref info);
                
        }
        public static void OpenFileInAssociatedApplication(string psFileName)
        {
            ProcessStartInfo procInfo=new ProcessStartInfo(psFileName);
            // With shell execution, the file is opened by its associated program, and
            // Process.Start throws when no program can open it.
            procInfo.UseShellExecute = true;
            Process.Start(procInfo);
        }
    }
}
