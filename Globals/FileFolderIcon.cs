/*
 * Maps file extensions and folder names to shell icons and caches them in the shared 16- and
 * 32-pixel image lists on Desktop, keyed by extension or folder name. A public lookup checks the
 * matching list first. On a miss, AddIconToImageList asks the shell through GetShellFileInfo,
 * copies the returned icon into a managed Icon and adds it under that key, so each key costs one
 * shell call per size. Because the lists are static, cached icons last for the process and are
 * shared by every caller. When the shell cannot be reached, a copy of a system icon is cached
 * instead.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace RENRATO.DMS.Globals
{
    public sealed class FileFolderIcon
    {
        /// <summary>
        /// Mirrors the native shell structure; the fixed-length string buffers keep its marshaled
        /// size equal to what SHGetFileInfo expects, since that size is passed in as
        /// cbSizeFileInfo.
        /// </summary>
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        private const uint SHGFI_ICON = 0x000000100;     // get icon
        private const uint SHGFI_LARGEICON = 0x000000000;    // get large icon
        private const uint SHGFI_SMALLICON = 0x000000001;    // get small icon
        /// <summary>
        /// Makes the shell derive the icon from the passed attribute and name alone, so the path
        /// need not exist on disk.
        /// </summary>
        private const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
        private const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;

        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Only the extension matters, so every file with the same extension shares one cached
        /// image; a name without an extension is looked up under the key ".".
        /// </summary>
        public static Image GetFileIcon(string psFileName, IconSize peIconSize)
        {
            Image loImage = null;
            loImage = GetFileIconFromExtension(Path.GetExtension(psFileName), peIconSize);

            return loImage;
        }

        public static Image GetFileIconFromExtension(string psFileExtension, IconSize peIconSize)
        {
            Image loImage = null;

            // Lower-casing and prefixing the dot give one key per extension, so "PDF", "pdf" and
            // ".pdf" all land on ".pdf" in the cache.
            psFileExtension = psFileExtension.ToLower();


            if (!psFileExtension.StartsWith("."))
            {
                psFileExtension = "." + psFileExtension;
            }

            if (string.IsNullOrEmpty(psFileExtension))
            {
                return loImage;
            }

            // Any size other than Small or Large matches no case and returns null without touching
            // the cache.
            switch (peIconSize)
            {
                case IconSize.Small:
                    if (!Desktop.FileFolderIcons16.Images.ContainsKey(psFileExtension))
                    {
                        AddIconToImageList(psFileExtension, peIconSize, FILE_ATTRIBUTE_NORMAL);
                    }

                    loImage = Desktop.FileFolderIcons16.Images[psFileExtension];
                    break;
                case IconSize.Large:
                    if (!Desktop.FileFolderIcons32.Images.ContainsKey(psFileExtension))
                    {
                        AddIconToImageList(psFileExtension, peIconSize, FILE_ATTRIBUTE_NORMAL);
                    }

                    loImage = Desktop.FileFolderIcons32.Images[psFileExtension];
                    break;
            }

            return loImage;
        }

        public static Image GetFolderIcon(string psFolderName, IconSize peIconSize)
        {
            Image loImage = null;

            switch (peIconSize)
            {
                case IconSize.Small:
                    // Folder names are keys in the same lists as extensions and are used exactly
                    // as given, with no case folding, so differently cased names are cached
                    // separately.
                    if (!Desktop.FileFolderIcons16.Images.ContainsKey(psFolderName))
                    {
                        AddIconToImageList(psFolderName, peIconSize, FILE_ATTRIBUTE_DIRECTORY);
                    }

                    loImage = Desktop.FileFolderIcons16.Images[psFolderName];
                    break;
                case IconSize.Large:
                    if (!Desktop.FileFolderIcons32.Images.ContainsKey(psFolderName))
                    {
                        AddIconToImageList(psFolderName, peIconSize, FILE_ATTRIBUTE_DIRECTORY);
                    }

                    loImage = Desktop.FileFolderIcons32.Images[psFolderName];
                    break;
            }

            return loImage;
        }

        /// <summary>
        /// Returns true in every case; only the two attribute values add an image, so with any
        /// other value nothing is stored and the caller's indexer lookup finds no entry.
        /// </summary>
        private static bool AddIconToImageList(string psPath, IconSize peIconSize, uint piFileAttribute)
        {
            SHFILEINFO loSHFileInfo = new SHFILEINFO();

            if (peIconSize == IconSize.Small)
            {
                GetShellFileInfo(psPath, piFileAttribute, ref loSHFileInfo, SHGFI_SMALLICON | SHGFI_ICON | SHGFI_USEFILEATTRIBUTES);

                Icon loTempIcon = GetManagedIcon(loSHFileInfo.hIcon);
                if (piFileAttribute == FILE_ATTRIBUTE_NORMAL)
                {
                    Desktop.FileFolderIcons16.Images.Add(psPath, loTempIcon);
                }
                else if (piFileAttribute == FILE_ATTRIBUTE_DIRECTORY)
                {
                    Desktop.FileFolderIcons16.Images.Add(psPath, loTempIcon);
                }
            }
            else
            {
                GetShellFileInfo(psPath, piFileAttribute, ref loSHFileInfo, SHGFI_LARGEICON | SHGFI_ICON | SHGFI_USEFILEATTRIBUTES);

                Icon loTempIcon = GetManagedIcon(loSHFileInfo.hIcon);
                if (piFileAttribute == FILE_ATTRIBUTE_NORMAL)
                {
                    Desktop.FileFolderIcons32.Images.Add(psPath, loTempIcon);
                }
                else if (piFileAttribute == FILE_ATTRIBUTE_DIRECTORY)
                {
                    Desktop.FileFolderIcons32.Images.Add(psPath, loTempIcon);
                }
            }

            return true;
        }

        /// <summary>
        /// Asks the shell for the icon; where there is no shell32 the icon handle stays zero.
        /// </summary>
        private static void GetShellFileInfo(string psPath, uint piFileAttribute, ref SHFILEINFO poSHFileInfo, uint piFlags)
        {
            try
            {
                // The marshaled size tells the shell how much of the structure it may fill; the
                // return value is ignored and the outcome is judged only by whether hIcon is set.
                SHGetFileInfo(psPath, piFileAttribute, ref poSHFileInfo, (uint)Marshal.SizeOf(poSHFileInfo), piFlags);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }

        private static Icon GetManagedIcon(IntPtr poHIcon)
        {
            // Without a shell icon (no shell32, as under Mono on Linux) a system icon stands in.
            if (poHIcon == IntPtr.Zero) return (Icon)SystemIcons.WinLogo.Clone();
            // Icon.FromHandle does not own the native handle, so a clone is taken first and the
            // shell's handle is freed afterwards; the clone stays valid after DestroyIcon.
            Icon loUnmanagedIcon = Icon.FromHandle(poHIcon);
            Icon loManagedIcon = (Icon)loUnmanagedIcon.Clone();

            // Without this call, every cache miss would leave one native icon handle allocated.
            DestroyIcon(loUnmanagedIcon.Handle);

            return loManagedIcon;
        }

    }
}
