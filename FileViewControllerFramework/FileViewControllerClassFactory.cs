/*
 * Always builds a fresh DesktopFileViewController and returns it as IFileViewController.
 */
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.FileViewControllerFramework
{
    public sealed class FileViewControllerClassFactory
    {
        public static IFileViewController CreateFileViewController()
        {
            IFileViewController loFileViewer = null;
            // Each call gives a new instance that needs Initialize before Paint, since Paint
            // relies on the fields Initialize sets.
            loFileViewer = new DesktopFileViewController();
            return loFileViewer;
        }
    }
}
