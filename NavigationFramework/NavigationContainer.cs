using System.Collections.Generic;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Represents a navigation container
	/// </summary>
	public class NavigationContainer {

		#region Data members

		/// <value>NavContainer ID</value>
		string msID;

        Dictionary<string, NavigationGroup> moNavGroups;
		#endregion

		#region Constructor

		/// <param name="psID"> NavigationContainer ID</param>
		public NavigationContainer(string psID)
		{
			msID = psID;
            moNavGroups = new Dictionary<string, NavigationGroup>();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets container's ID
		/// </summary>
		public string ID
		{
			get {
				return msID;
			}
		}

		#endregion



		/// <summary>
		/// Represents a collection of navigation groups
		/// </summary>
		public Dictionary<string, NavigationGroup> NavigationGroups {
			get {
				return moNavGroups;
			}
		}

		/// <summary>
		/// Only the exact texts Login and DB are recognised; anything else, including other casing,
		/// maps to NoDB.
		/// </summary>
		private AppState GetRequiredStatusEnum(string psRequiredStatus)
		{
			AppState eRequiredStatus = AppState.None;
            switch (psRequiredStatus)
			{
                case "Login":
                    eRequiredStatus = AppState.LoggedIn;
                    break;
                case "DB":
                    eRequiredStatus = AppState.DBOpened;
                    break;
			}
			return eRequiredStatus;
		}
	}
}
