using System.Collections.Generic;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Represents a navigation group
	/// </summary>
	public class NavigationGroup {
		
		/// <summary>
		/// Holds a collection of navigation items
		/// </summary>
        Dictionary<string, NavigationItem> moNavigationItems;

		/// <summary>
		/// Navigation Group ID
		/// </summary>
		string msID;
		
		/// <summary>
		/// Navigation Group Caption
		/// </summary>
		string msCaption;

		/// <summary>
		/// Navigation Group icon
		/// </summary>
		string msIconID;
		
		/// <summary>
		/// User change of navigation allowed
		/// </summary>
		bool mbAllowChange;

		/// <summary>
		/// Default navigation item
		/// </summary>
		string msDefaultNavItem;

		public NavigationGroup(string psID, string psCaption, string psIconID,
			bool pbAllowChange, string psDefaultNavItem){
			msID = psID;
			msCaption = psCaption;
			msIconID = psIconID;
			mbAllowChange = pbAllowChange;
			msDefaultNavItem = psDefaultNavItem;
			moNavigationItems = new Dictionary<string,NavigationItem>();

		} // NavigationGroup()

		public string ID {
			get {
				return msID;
			}
		}

		public string Caption {
			get {
				return msCaption;
			}
		}

		public string IconID {
			get {
				return msIconID;
			}
		}

		public bool AllowChange {
			get {
				return mbAllowChange;
			}
		}
		
		public string  DefaultNavItem {
			get {
				return msDefaultNavItem;
			}
		}

		/// <summary>
		/// Live dictionary filled by NavigationManager while loading; a duplicate item ID throws.
		/// </summary>
		public Dictionary<string, NavigationItem> NavigationItems {
			get {
				return moNavigationItems;
			}
		}
	}
}
