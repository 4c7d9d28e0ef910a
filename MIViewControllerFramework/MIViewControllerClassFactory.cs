using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.MIViewControllerFramework
{
    /// <summary>
    /// Makes the multi-item view controller for callers that host their own list of items (the
    /// lookup picker).
    /// </summary>
    public sealed class MIViewControllerClassFactory
    {
        public static IMultiItemViewController CreateMultiItemViewController()
        {
            return new MultiItemViewController();
        }
    }
}
