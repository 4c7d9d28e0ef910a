/*
 * Keeps multi-item view metadata in a dictionary keyed by view ID. It is filled one entry at a
 * time through Add, or replaced all at once from an XML file by LoadMultiItemViews.
 */
using System.Xml;


namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Definc collection class to hold all Multi Item View MetaData
	/// </summary>
	public class MultiItemViewMetadataCollection	{
		/// <summary>
		/// Define dictionary object to hold all Multi Item ViewMetaData
		/// </summary>
		private System.Collections.Generic.Dictionary<string, MultiItemViewMetaData> moMIVMetadataCollection;
		public MultiItemViewMetadataCollection(){
			moMIVMetadataCollection = new System.Collections.Generic.Dictionary<string,MultiItemViewMetaData>();
		}

		public void Add(string psID, string psCaption, string psIcon) {
			MultiItemViewMetaData newMetaData = new MultiItemViewMetaData(psID, psCaption, psIcon);
			// A duplicate ID makes Dictionary.Add throw ArgumentException.
			moMIVMetadataCollection.Add(psID, newMetaData);
		}

		public void Remove(string psID) {
			moMIVMetadataCollection.Remove(psID);
		}

		public int Count {
			get {
				return moMIVMetadataCollection.Count;
			}
		}

		public MultiItemViewMetaData this[string ID] {
			get {
				// Throws KeyNotFoundException for an unknown ID, unlike
				// ItemTypeMetaDataCollection's indexer, which returns null.
				return moMIVMetadataCollection[ID];
			}
		}

		/// <summary>
		/// Takes a file path, not XML text, and replaces the whole collection. Load runs before
		/// Clear, so a file that cannot be read or parsed leaves the old views in place.
		/// </summary>
		public void LoadMultiItemViews(string psXMLFileName) {
			string sID;
			string sIcon;
			string sCaption;

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(psXMLFileName);

			XmlNodeList MultiItemViews  = doc.GetElementsByTagName("MultiItemViews");
			moMIVMetadataCollection.Clear();
			for(int i=0; i<MultiItemViews.Count; i++){
				XmlNodeList ChildViews = MultiItemViews[i].ChildNodes;
				{
					MultiItemViewMetaData newMultiItem;
					foreach (XmlNode oNode in ChildViews)
					{	if (oNode.NodeType != XmlNodeType.Element) continue;
						sID = oNode.Attributes["ID"].Value;
						sCaption = oNode.Attributes["Caption"].Value;
						sIcon = oNode.Attributes["IconID"].Value;
						newMultiItem = new MultiItemViewMetaData(sID, sCaption, sIcon);
						moMIVMetadataCollection.Add(sID, newMultiItem);
					}
				}
			}
		}
	}
}
