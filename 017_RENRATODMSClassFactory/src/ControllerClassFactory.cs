using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.ControllerFramework;

namespace RENRATO.DMS.ClassFactory
{
	/// <summary>
	/// Callers receive only the interface types, so swapping a Desktop implementation needs no
	/// change outside this class.
	/// </summary>
	public sealed class ControllerClassFactory
	{
		/// <summary>
		/// Each call returns a new instance; nothing is cached or shared.
		/// </summary>
		public static INavigationController CreateNavigationController ()
		{
			INavigationController inc = null;
			inc = new DesktopNavigationController ();

			return inc;
		}

		public static IFilterController CreateUIFilterController ()
		{
			IFilterController ifc = null;
			ifc = new DesktopFilterController ();

			return ifc;
		}

		public static IRibbonBarController CreateRibbonBarController ()
		{
			IRibbonBarController irbc = null;
			irbc = new DesktopRibbonBarController ();

			return irbc;
		}
	}
}
