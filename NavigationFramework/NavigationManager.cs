/*
 * Builds the navigation tree from XML. Containers hold groups, groups hold items, and items hold
 * child items to any depth, all in dictionaries keyed by ID. LoadNavigationItems reads each
 * NavContainer element, treats its children as groups and their children as items, and hands each
 * item to the recursive AddNavigationItem for its descendants. Items at every level are parsed the
 * same way, including forcing three item IDs hidden in the Professional edition.
 * UnloadNavigationItems empties the container dictionary so the tree can be loaded again.
 */
using System;
using System.Collections.Generic;
using RENRATO.DMS.Globals;
using System.Xml;

namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Manager to manage multiple navigation containers
	/// </summary>
	public class NavigationManager {

		/// <summary>
		/// Collection of all navigation containers
		/// </summary>
        Dictionary<string, NavigationContainer> moContainers;

		public NavigationManager() {
			
			moContainers = new Dictionary<string,NavigationContainer>();
		}

		/// <summary>
		/// Gets collection of navigation containers
		/// </summary>
        public Dictionary<string, NavigationContainer> NavigationContainers
		{
			get {
				// Live dictionary, not a copy; callers see and can change the loaded tree.
				return moContainers;
			} // get
		} // NavigationContainers

		#region Public Methods

		/// <summary>
		/// Loads the navigation items from the details passed as string
		/// </summary>
		/// <param name="psXMLData"></param>
		public void LoadNavigationItems(string psXMLData) {

			XmlDocument doc = new XmlDocument();
			// A null resolver stops LoadXml from fetching external DTDs or entities that the XML
			// refers to.
			doc.XmlResolver = null;
			doc.LoadXml(psXMLData);

			NavigationContainer oNavContainer = null;

			NavigationGroup oNavGroup = null;
			NavigationItem oNavigationItem = null;

			// NavContainer elements are found at any depth. A container ID already loaded makes
			// the Add at the end throw ArgumentException, so loading twice needs
			// UnloadNavigationItems in between.
			XmlNodeList navContainers = doc.GetElementsByTagName("NavContainer");			
			foreach(XmlNode oNavContainerNode in navContainers)
			{
				string iNavigationID = oNavContainerNode.Attributes["ID"].Value;
				oNavContainer = new NavigationContainer(iNavigationID);					

				// Groups of nav items
				XmlNodeList navGroups = oNavContainerNode.ChildNodes;    
				// Every child of a container is treated as a group, so each must be an element
				// carrying ID, Caption, IconID, AllowChange and DefaultNavigationItem.
				foreach (XmlNode oNavGroupNode in navGroups)
				{
					string sNavGroupID = oNavGroupNode.Attributes["ID"].Value;					
					string sNavGroupCaption = oNavGroupNode.Attributes["Caption"].Value;					
					string sNavGroupIconID = oNavGroupNode.Attributes["IconID"].Value;					
					// AllowChange must be an integer string; any non-zero value is true and
					// non-numeric text throws FormatException.
					bool bNavGroupAllowChane = Convert.ToBoolean(Convert.ToInt32(oNavGroupNode.Attributes["AllowChange"].Value));					
					string sNavGroupDefaultNavItem = oNavGroupNode.Attributes["DefaultNavigationItem"].Value;

					oNavGroup = new NavigationGroup(sNavGroupID, sNavGroupCaption, sNavGroupIconID,
						bNavGroupAllowChane, sNavGroupDefaultNavItem);

					//Nav items within the group
					XmlNodeList navItems = oNavGroupNode.ChildNodes;
					foreach (XmlNode oNavItemNode in navItems)
					{
						string sID					= oNavItemNode.Attributes["ID"].Value;
						bool oVisible				= Convert.ToBoolean(Convert.ToInt32(oNavItemNode.Attributes["Visible"].Value));

                        // In the Professional edition these three IDs are hidden whatever their
                        // Visible attribute says; other editions keep the attribute's value.
                        if (Global.AppEdition == Editions.Professional)
                        {
                            switch (sID)
                            {
                                case "niDBList":
                                case "niStackTypes":
                                case "niStackSettings":
                                    oVisible = false;
                                    break;
                            }
                        }

						// A NodeType that is not an exact, case-matching member name falls back to
						// 0.
						NavigationItemNodeType eNodeType	= 0;
						if(Enum.IsDefined(typeof(NavigationItemNodeType),oNavItemNode.Attributes["NodeType"].Value) == true){
							eNodeType =  (NavigationItemNodeType)Enum.Parse(typeof(NavigationItemNodeType), oNavItemNode.Attributes["NodeType"].Value, true);
						}
						string sGroupingType		= oNavItemNode.Attributes["GroupingType"].Value;
						bool oExpanded				= false;

						// Expanded is read only for Dumb and SmartDynamic nodes; other node types
						// always start collapsed and need no Expanded attribute.
						if (eNodeType == NavigationItemNodeType.Dumb	|| 
							eNodeType == NavigationItemNodeType.SmartDynamic ) {
							if(oNavItemNode.Attributes["Expanded"].Value == "1") {
							oExpanded				= true;				
							}
						}
						// Only the exact text "1" enables docked or undocked single-item views.
						bool bDockedSIView			= (oNavItemNode.Attributes["DockedSIView"].Value == "1");
						bool bUnDockedSIView		= (oNavItemNode.Attributes["UnDockedSIView"].Value == "1");

						oNavigationItem = new NavigationItem(sID, 
							oVisible, 
							oExpanded, 
							eNodeType, 
							sGroupingType,
							bDockedSIView,
							bUnDockedSIView);
						
						// all child nav items
						AddNavigationItem(oNavItemNode, oNavigationItem);

						// Item IDs must be unique within one group; a repeat throws
						// ArgumentException after that item's whole subtree has already been
						// parsed.
						oNavGroup.NavigationItems.Add(sID, oNavigationItem);
					}

					oNavContainer.NavigationGroups.Add(sNavGroupID, oNavGroup);
				} // for GroupNode

				moContainers.Add(iNavigationID, oNavContainer);
			}
		}

		/// <summary>
		/// Unload all navigation items (Used to clean up during application shutdown)
		/// </summary>
		public void UnloadNavigationItems() {
			// Drops every container, so the next LoadNavigationItems starts empty and cannot
			// collide on container IDs.
			moContainers.Clear();
		}

		/// <summary>
		/// Writes navigation XML 
		/// </summary>
		/// <param name="Writer"></param>
		public void WriteNavigationXML(XmlTextWriter Writer)
		{			
		}

		/// <summary>
		/// Implementation  
		/// Adds nav items in the parent Nav Item 
		/// </summary>
		/// <param name="poParentNode"></param>
		/// <param name="poParentItem"></param>
		private void AddNavigationItem( XmlNode poParentNode, NavigationItem poParentItem)
		{
			// A leaf item ends the recursion here; otherwise every child node is parsed as a
			// nested item, one call per level of nesting.
			if (poParentNode.HasChildNodes == false)
			{
				return;
			}
			XmlNodeList nodeItems = poParentNode.ChildNodes;			
			foreach (XmlNode oNavItemNode in nodeItems)
			{
				string sID					= oNavItemNode.Attributes["ID"].Value;
				// Parsing below matches the top-level loop in LoadNavigationItems: the same
				// Professional-edition hiding, NodeType fallback and Expanded rule apply.
				bool   oVisible             = Convert.ToBoolean(Convert.ToInt32(oNavItemNode.Attributes["Visible"].Value));

                if (Global.AppEdition == Editions.Professional)
                {
                    switch (sID)
                    {
                        case "niDBList":
                        case "niStackTypes":
                        case "niStackSettings":
                            oVisible = false;
                            break;
                    }
                }

				bool oExpanded				= false;
				
				NavigationItemNodeType eNodeType	= 0;
				if(Enum.IsDefined(typeof(NavigationItemNodeType),oNavItemNode.Attributes["NodeType"].Value) == true){
					eNodeType =  (NavigationItemNodeType)Enum.Parse(typeof(NavigationItemNodeType), oNavItemNode.Attributes["NodeType"].Value, true);
				}
				string sGroupingType		= oNavItemNode.Attributes["GroupingType"].Value;
				
				if (eNodeType == NavigationItemNodeType.Dumb	|| 
					eNodeType == NavigationItemNodeType.SmartDynamic ) {
					if(oNavItemNode.Attributes["Expanded"].Value == "1") {
						oExpanded				= true;
					}
				}

				bool bDockedSIView			= (oNavItemNode.Attributes["DockedSIView"].Value == "1");
				bool bUnDockedSIView		= (oNavItemNode.Attributes["UnDockedSIView"].Value == "1");

				NavigationItem oNavigationItem = new NavigationItem(sID, 
					oVisible, 
					oExpanded, 
					eNodeType, 
					sGroupingType, 
					bDockedSIView,
					bUnDockedSIView);

				// all child nav items
				AddNavigationItem(oNavItemNode, oNavigationItem);

				// Child IDs must be unique among siblings only; the same ID may appear under
				// different parents.
				poParentItem.Items.Add(sID, oNavigationItem);
			}
		}

		#endregion
	}
}
