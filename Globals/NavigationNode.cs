/*
 * Serializable plain struct describing one navigation node by string IDs, caption, grouping
 * settings and display flags; every field is public and nothing here validates them.
 */
using System;

using System.Xml.Serialization;

namespace RENRATO.DMS.Globals
{
	[Serializable]
	public struct NavigationNode
	{
		public string ID;
		public string ItemTypeID;
		public string ChildItemTypeID;
		public string ContentItemTypeID; // Used to sets DocumentTypeIDs for search criteria
		public string ContextMenuID;
		public string DefaultFilterID;
		public string SubGroupType;
		public bool AllowGrouping;
		/// <summary>
		/// Holds an AppState flag value, so it can require several states at once, for example
		/// LoggedIn|DBOpened = 3.
		/// </summary>
		public AppState RequiredAppState;
		public NavigationItemNodeType NodeType;
		public string NodeCaption;
		public bool IsDefault;
		public string GroupingType;
        public bool SupportsDockedSIV;
        public bool SupportsUnDockedSIV;
	}
}
