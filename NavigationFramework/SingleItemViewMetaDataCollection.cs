/*
 * Keeps single-item view metadata in a dictionary keyed by view ID. Entries come from Add, or the
 * whole set is replaced by LoadMultiItemViews, which reads the children of every SingleItemViews
 * element in an XML file.
 */
using System;
using System.Xml;


namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Definc collection class to hold all Single Item View MetaData
	/// </summary>
	public class SingleItemViewMetadataCollection
	{
		/// <summary>
		/// Define dictionary object to hold all Single Item ViewMetaData
		/// </summary>
		private System.Collections.Generic.Dictionary<string, SingleItemViewMetaData> moSIVMetadataCollection;
		public SingleItemViewMetadataCollection(){
			moSIVMetadataCollection = new System.Collections.Generic.Dictionary<string,SingleItemViewMetaData>();
		}

		public void Add(string psID, string psCaption, string psIcon) {
			SingleItemViewMetaData newMetaData = new SingleItemViewMetaData(psID, psCaption, psIcon);
			// A duplicate ID makes Dictionary.Add throw ArgumentException.
			moSIVMetadataCollection.Add(psID, newMetaData);
		}

		public void Remove(string psID) {
			moSIVMetadataCollection.Remove(psID);
		}

		public int Count {
			get {
				return moSIVMetadataCollection.Count;
			}
		}

		public SingleItemViewMetaData this[string ID] {
			get {
				// Throws KeyNotFoundException for an unknown ID.
				return moSIVMetadataCollection[ID];
			}
		}

		/// <summary>
		/// Takes a file path, not XML text. Clear runs only after the file parses, so an unreadable
		/// or malformed file keeps the old views.
		/// </summary>
		public void LoadMultiItemViews(string psXMLFileName) {
			string sID;
			string sIcon;
			string sCaption;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(psXMLFileName);

			XmlNodeList MultiItemViews  = doc.GetElementsByTagName("SingleItemViews");
			moSIVMetadataCollection.Clear();
			for(int i=0; i<MultiItemViews.Count; i++){
				XmlNodeList ChildViews = MultiItemViews[i].ChildNodes;
				{
					SingleItemViewMetaData newMultiItem;
					foreach (XmlNode oNode in ChildViews)
					{	if (oNode.NodeType != XmlNodeType.Element || oNode.Attributes["ID"] == null || oNode.Attributes["Caption"] == null || oNode.Attributes["IconID"] == null) continue;
						sID = oNode.Attributes["ID"].Value;
						sCaption = oNode.Attributes["Caption"].Value;
						sIcon = oNode.Attributes["IconID"].Value;
						newMultiItem = new SingleItemViewMetaData(sID, sCaption, sIcon);
						moSIVMetadataCollection.Add(sID, newMultiItem);
					}
				}
			}
		}
	}
}
