/*
 * Creates desktop implementations of the navigation, filter and ribbon bar controller interfaces,
 * so callers depend only on the interfaces; every call returns a new instance.
 */
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.ControllerFramework;

namespace RENRATO.DMS.ClassFactory
{
	public sealed class ControllerClassFactory
	{
		public static INavigationController CreateNavigationController ()
		{
			return new DesktopNavigationController ();
		}

		public static IFilterController CreateUIFilterController ()
		{
			return new DesktopFilterController ();
		}

		public static IRibbonBarController CreateRibbonBarController ()
		{
			return new DesktopRibbonBarController ();
		}
	}
}
