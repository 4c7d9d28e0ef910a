// Stands in for the shell-browser component (ShellDll) under the folder explorer of ActionFramework's
// "add folders from disk" form. A shell host: a plain stand-in over the file system. ShellItem is
// a folder by its path; ShellBrowser names the documents folder, which the code compares with an
// item's path.
using System;
using System.ComponentModel;

namespace ShellDll
{
    public class ShellItem
    {
        public ShellItem(string psPath) { Path = psPath; }

        public string Path { get; private set; }

        public override string ToString() { return Path; }
    }

    public class ShellBrowser : Component
    {
        public string MyDocumentsName
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); }
        }

        /// <summary>The documents folder's path, which stands for its name in a folder path.</summary>
        public string MyDocumentsPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); }
        }
    }
}
