using System;
using RENRATO.DMS.Globals;

using System.Collections.Generic;

namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// A Navigation Item 
	/// </summary>
	public class NavigationItem {
		/// <summary>
		/// Navigation Item ID
		/// </summary>
		private string msID;
		
		/// <summary>
		/// Visible
		/// </summary>
		private bool mbVisible;
		
		/// <summary>
		/// Expanded
		/// </summary>
		private bool mbExpanded;
		
		/// <summary>
		/// Navigation Item Node Type
		/// </summary>
		private NavigationItemNodeType meNodeType;
		
		/// <summary>
		/// Grouping Type
		/// </summary>
		private string msGroupingType;
		
		/// <summary>
		/// Collection of child navigation items
		/// </summary>
        private Dictionary<string, NavigationItem> moChildItems;

		/// <summary>
		/// Docked SI View supported by the navigation item
		/// </summary>
        private bool mbSupportsDockedSIView;
		
		/// <summary>
		/// Undocked SI View supported by the navigation item
		/// </summary>
        private bool mbSupportsUnDockedSIView;

		/// <summary>
		/// Only Expanded can change after construction; the child dictionary starts empty and is
		/// filled by the caller.
		/// </summary>
		public NavigationItem(string psID, bool pbVisible, bool pbExpanded, NavigationItemNodeType peNodeType, string psGroupingType, bool pbSupportsDockedSIView, bool pbSupportsUnDockedSIView)
		{
			msID = psID;
			mbVisible = pbVisible;
			mbExpanded = pbExpanded;
			meNodeType = peNodeType;
			msGroupingType = psGroupingType;
			mbSupportsDockedSIView = pbSupportsDockedSIView;
			mbSupportsUnDockedSIView = pbSupportsUnDockedSIView;
			moChildItems = new Dictionary<string,NavigationItem>();
		}

		/// <summary>
		/// Gets Navigation Item's ID
		/// </summary>
		public string ID {
			get {
				return msID;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a navigation item is visible or not
		/// </summary>
		public bool Visible {
			get {
				return mbVisible;
			}
		}

		/// <summary>
		/// Gets or Sets a value indicating whether a navigation item is expanded or collapsed
		/// </summary>
		public bool Expanded {
			get {
				return mbExpanded;
			}
			// The only mutable state here, so expand or collapse changes can be kept at run time.
			set {
				mbExpanded = value;
			} // set
		} // Expanded

		public NavigationItemNodeType NodeType {
			get {
				return meNodeType;
			}
		}

		public string GroupingType {
			get {
				return msGroupingType;
			}
		}

        /// <summary>
        /// Live dictionary; NavigationManager adds children through it while loading.
        /// </summary>
        public Dictionary<string, NavigationItem> Items
		{
			get {
				return moChildItems;
			}
		}

		public bool SupportsDockedSIView {
			get {
				return mbSupportsDockedSIView;
			}
		}

		public bool SupportsUnDockedSIView {
			get {
				return mbSupportsUnDockedSIView;
			}
		}
	} // class NavigationItem
} // Namespace
