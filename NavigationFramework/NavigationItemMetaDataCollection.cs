/*
 * Holds navigation-item metadata in a dictionary keyed by item ID, loaded from an XML string by
 * Load, which replaces all entries. The indexer throws for unknown IDs, so Exists is the way to
 * test for an ID first.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Collection of Navigation Item metadata
	/// </summary>
	public class NavigationItemMetaDataCollection {

		/// <summary>
		/// Navigation Item Metadata collection
		/// </summary>
        Dictionary<string, NavigationItemMetaData> moNavigationItemMetaDataCollection;

		public NavigationItemMetaDataCollection() {
            moNavigationItemMetaDataCollection = new Dictionary<string, NavigationItemMetaData>();
		}

		public void Add(NavigationItemMetaData poNavigationItemMetaData) {
			// A duplicate ID makes Dictionary.Add throw ArgumentException.
			moNavigationItemMetaDataCollection.Add(poNavigationItemMetaData.ID, poNavigationItemMetaData);
		}

		public void Remove(string psNavigationItemID) {
			moNavigationItemMetaDataCollection.Remove(psNavigationItemID);
		}

		public NavigationItemMetaData this[string ItemID] {
			get {
                // Throws KeyNotFoundException for an unknown ID.
                return moNavigationItemMetaDataCollection[ItemID];
				}
		} // this

		/// <summary>
		/// Check here before using the indexer to avoid KeyNotFoundException.
		/// </summary>
		public bool Exists(string psItemID) {
            return moNavigationItemMetaDataCollection.ContainsKey(psItemID);
		}

		public int Count {
			get {
				return moNavigationItemMetaDataCollection.Count;
			}
		}

		/// <summary>
		/// Every NavigationItemMetaData element, at any depth, must carry all the attributes read
		/// below; a missing one throws NullReferenceException. Parsing happens before Clear, so
		/// malformed XML keeps the old entries, but an error in a later element leaves the
		/// collection partly filled.
		/// </summary>
		public void Load(string psXMLData) {
			string sID;
			string sCaption;
			string sIconID;
			string sItemTypeID;
            string sContentItemTypeID;
			string sContextMenuID;
            string sChildItemType;
            bool bAllowGrouping;
            string sDefaultMIView;
            string sDefaultSIView;
            string sDefaultFilter;

            // Starts as LoggedIn and is overwritten only when RequiredStatus exactly names an
            // AppState member; Parse's ignoreCase never changes the result.
            Globals.AppState oReqdStatus = Globals.AppState.LoggedIn;

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(psXMLData);

			XmlNodeList oNavigationItems  = doc.GetElementsByTagName("NavigationItemMetaData");
            moNavigationItemMetaDataCollection.Clear();
			for(int i=0; i<oNavigationItems.Count; i++){
				XmlNode oNavigationItem = oNavigationItems[i];

				sID =				oNavigationItem.Attributes["ID"].Value;
				sCaption =			oNavigationItem.Attributes["Caption"].Value;
				sIconID =			oNavigationItem.Attributes["IconID"].Value;
				sItemTypeID =		oNavigationItem.Attributes["ItemTypeID"].Value;
                sContentItemTypeID = oNavigationItem.Attributes["ContentItemTypeID"].Value;

                sContextMenuID =    oNavigationItem.Attributes["ContextMenuID"].Value;
                sChildItemType =    oNavigationItem.Attributes["ChildItemTypeID"].Value;

                if (Enum.IsDefined(typeof(Globals.AppState), oNavigationItem.Attributes["RequiredStatus"].Value))
                {
                    oReqdStatus = (Globals.AppState)Enum.Parse(typeof(Globals.AppState), oNavigationItem.Attributes["RequiredStatus"].Value, true);
                }
                // AllowGrouping must be an integer string: "0" gives false, any other number such
                // as "2" gives true, and "true" throws FormatException.
                bAllowGrouping = Convert.ToBoolean(Convert.ToInt32(oNavigationItem.Attributes["AllowGrouping"].Value));

                sDefaultMIView =    oNavigationItem.Attributes["DefaultMIView"].Value;
                sDefaultSIView =    oNavigationItem.Attributes["DefaultSIView"].Value;
                sDefaultFilter = oNavigationItem.Attributes["DefaultFilterID"].Value;

				NavigationItemMetaData newNavigationItem = new NavigationItemMetaData(
					sID,
					sCaption,
					sIconID,
					sItemTypeID,
                    sContentItemTypeID,
					sContextMenuID,
                    sChildItemType,
                    oReqdStatus,
                    bAllowGrouping,
                    sDefaultMIView,
                    sDefaultSIView,
                    sDefaultFilter);

                // A repeated ID throws ArgumentException, leaving the entries before it loaded.
                moNavigationItemMetaDataCollection.Add(sID, newNavigationItem);
			} // for
		} // Load
	} // class NavigationItemMetaDataCollection
} // Namespace
