/*
 * Holds item-type metadata in an insertion-ordered dictionary keyed by item-type ID, and moves it
 * to and from XML. Load parses ItemType elements. The first time it sees an ID, it builds a new
 * ItemTypeMetadata from the element's attributes; for an ID it has seen before, it reuses the
 * stored object. In both cases it merges in multi-item views, single-item views, ribbon tabs and
 * columns, skipping IDs already present. SaveItemTypes walks the same dictionary in insertion
 * order and writes back only stack and document-type items, using the element and attribute names
 * Load reads. The indexer and ItemTypes hand out the stored objects themselves, so changes made
 * through them show up in later saves.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;

using System.Xml;


namespace RENRATO.DMS.NavigationFramework {
	public class ItemTypeMetaDataCollection	{
		/// <summary>
		/// Keyed by ItemTypeMetadata.ID; OrderedDictionary keeps insertion order, which
		/// SaveItemTypes follows when writing.
		/// </summary>
		private OrderedDictionary moItemTypeMetaDataCollection;

		public ItemTypeMetaDataCollection() {
			moItemTypeMetaDataCollection = new OrderedDictionary();
		}

		public void Add(ItemTypeMetadata poItemType) {
			// An ID already present makes OrderedDictionary.Add throw ArgumentException, and a
			// null ID throws ArgumentNullException.
			moItemTypeMetaDataCollection.Add(poItemType.ID, poItemType);
		}

		public void Remove(string psItemTypeID) {
			// Removing an ID that is not stored leaves the collection unchanged.
			moItemTypeMetaDataCollection.Remove(psItemTypeID);
		}

		public ItemTypeMetadata this[string ItemID] {
			get {
				// Unlike the other metadata collections here, an unknown ID gives null rather than
				// an exception, so callers must check the result.
				if (moItemTypeMetaDataCollection.Contains(ItemID) == true){
					return (ItemTypeMetadata)moItemTypeMetaDataCollection[ItemID];
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// Returns the live backing dictionary, not a copy; adding or removing through it bypasses
		/// Add and Remove.
		/// </summary>
		public OrderedDictionary ItemTypes{
			get {
				return moItemTypeMetaDataCollection;
			}
		}

		public int Count{
			get {
				return moItemTypeMetaDataCollection.Count;
			}
		}

		/// <summary>
		/// Merges into what is already stored rather than clearing first, so repeated calls
		/// accumulate item types. Each ItemType element must carry every attribute read below; a
		/// missing one makes .Value throw NullReferenceException.
		/// </summary>
		public void Load(string psXMLData) {
			XmlDocument doc = new XmlDocument();
			// A null resolver stops LoadXml from fetching external DTDs or entities that the XML
			// refers to.
			doc.XmlResolver = null;
			doc.LoadXml(psXMLData);

			// GetElementsByTagName matches at any depth, so ItemType elements need not sit
			// directly under the root.
			XmlNodeList items  = doc.GetElementsByTagName("ItemType");

			for(int i=0; i<items.Count; i++){
				XmlNode item = items[i];

				ItemTypeMetadata itemType;

				string sItemID = item.Attributes["ID"].Value;

				// First sighting of this ID builds the item from the element's attributes; later
				// sightings take the else branch and only add child entries.
				if (moItemTypeMetaDataCollection.Contains(sItemID) == false){
					string sActionListCollectionID =  item.Attributes["ToolbarActionListCollectionID"].Value;
					string sSchemaName = item.Attributes["SchemaName"].Value;
					// Throws FormatException when EntityTypeCode is not an integer.
					int iEntityTypeCode = Convert.ToInt32(item.Attributes["EntityTypeCode"].Value);
					string sContextMenuID = item.Attributes["ContextMenuID"].Value;
					string sGridID = item.Attributes["GridID"].Value;
					string sQuickFilterID = item.Attributes["QuickFilterID"].Value;

					RENRATO.DMS.Globals.ItemLevel itemLevel = 0;
					// Enum.IsDefined with a string matches member names exactly and
					// case-sensitively, so a misspelled, differently cased or numeric ItemLevel
					// leaves the level at 0; Parse's ignoreCase flag never changes the outcome.
					if(Enum.IsDefined(typeof(RENRATO.DMS.Globals.ItemLevel),item.Attributes["ItemLevel"].Value) == true)
					{
						itemLevel = (RENRATO.DMS.Globals.ItemLevel)Enum.Parse(typeof(RENRATO.DMS.Globals.ItemLevel), item.Attributes["ItemLevel"].Value, true);
					}

					string sCaptionSingular = item.Attributes["CaptionSingular"].Value;
					string sCaptionPlural = item.Attributes["CaptionPlural"].Value;
					// Only the exact text "1" counts as true; "true" or "yes" give false.
					bool bExportable = (item.Attributes["IsExportable"].Value == "1");
					bool bImportable = (item.Attributes["IsImportable"].Value == "1");
					itemType = new ItemTypeMetadata(sItemID, iEntityTypeCode, sSchemaName, sActionListCollectionID,
						sContextMenuID, sGridID, sQuickFilterID, itemLevel, sCaptionSingular, sCaptionPlural, bExportable, bImportable);
				}
				else
				{
					// Reuses the stored object, so the view, tab and column merges below extend it
					// in place.
					itemType = (ItemTypeMetadata)moItemTypeMetaDataCollection[sItemID];
				}

				// Only a direct MIViews child is read; each of its child nodes must be an element
				// with ID, Caption and IsDefault attributes.
				XmlNode views = item.SelectSingleNode("./MIViews");
				if(views != null){
					foreach(XmlNode childNode in views.ChildNodes) {
						// A view ID already present keeps its first caption, and the repeat is
						// skipped along with its IsDefault flag.
						if(itemType.MultiItemViews.ContainsKey(childNode.Attributes["ID"].Value) == false){
							itemType.MultiItemViews.Add(childNode.Attributes["ID"].Value, childNode.Attributes["Caption"].Value);
							// When several views say IsDefault="1", the last one read wins: views
							// A(1) then B(1) leave DefaultMIView as B. With none marked,
							// DefaultMIView keeps whatever it held.
							if(childNode.Attributes["IsDefault"].Value == "1")
							{
								itemType.DefaultMIView = childNode.Attributes["ID"].Value;
							}
						}
					}
				}

				views = item.SelectSingleNode("./SIViews");
				if(views != null){
					foreach(XmlNode childNode in views.ChildNodes) {
						// Same merge rule as the multi-item views: the first caption per ID is
						// kept, and the last marked default wins.
						if(itemType.SingleItemViews.ContainsKey(childNode.Attributes["ID"].Value) == false){
							itemType.SingleItemViews.Add(childNode.Attributes["ID"].Value, childNode.Attributes["Caption"].Value);
							if(childNode.Attributes["IsDefault"].Value == "1"){
								itemType.DefaultSIView = childNode.Attributes["ID"].Value;
							}
						}
					}
				}

				views = item.SelectSingleNode("./RibbonTabs");
				if(views != null){
					foreach(XmlNode childNode in views.ChildNodes) {
						// Contains guards against repeats, so a tab listed twice, or under two
						// ItemType elements with the same ID, is stored once.
						if(itemType.RibbonTabs.Contains(childNode.Attributes["ID"].Value) == false){
							itemType.RibbonTabs.Add(childNode.Attributes["ID"].Value);							
						}
					}
				}
				

				XmlNode columns = item.SelectSingleNode("./Columns");
				if(columns != null){
					string sID;
					string sCaption;
					RENRATO.DMS.Globals.UIFieldTypes dataType;
					string sPickListID;
					RENRATO.DMS.Globals.ColumnDisplayStyle cdStyle;
					bool bFilter;
					bool bPK;

					foreach(XmlNode childNode in columns.ChildNodes) {
						sID = childNode.Attributes["ID"].Value;
						// A column ID already on the item skips the whole column, so the first
						// definition stays.
						if(itemType.Columns.ContainsKey(sID) == false) {
							sCaption = childNode.Attributes["Caption"].Value;
							dataType = 0;
							// Same exact-name rule as ItemLevel: DataType and DisplayStyle fall
							// back to 0 unless the text is an exact member name.
							if(Enum.IsDefined(typeof(RENRATO.DMS.Globals.UIFieldTypes),childNode.Attributes["DataType"].Value) == true){
								dataType =  (RENRATO.DMS.Globals.UIFieldTypes)Enum.Parse(typeof(RENRATO.DMS.Globals.UIFieldTypes), childNode.Attributes["DataType"].Value, true);
							}
							sPickListID = childNode.Attributes["PickListID"].Value;
							cdStyle = 0;
							if(Enum.IsDefined(typeof(RENRATO.DMS.Globals.ColumnDisplayStyle),childNode.Attributes["DisplayStyle"].Value) == true){
								cdStyle = (RENRATO.DMS.Globals.ColumnDisplayStyle)Enum.Parse(typeof(RENRATO.DMS.Globals.ColumnDisplayStyle), childNode.Attributes["DisplayStyle"].Value, true);
							}
							bFilter = (childNode.Attributes["IsFilterColumn"].Value == "1");
							bPK = (childNode.Attributes["IsPKColumn"].Value == "1");
							itemType.AddColumn(sID, dataType, sCaption, cdStyle, sPickListID, bFilter, bPK);
						}
					}
				}
				// Only a newly built item needs adding; a reused one is already stored and was
				// changed in place.
				if(moItemTypeMetaDataCollection.Contains(sItemID) == false) {
					moItemTypeMetaDataCollection.Add(sItemID, itemType);
				}
			}
		}

		/// <summary>
		/// Maps the short column-type codes to ColumnTypes; any unrecognised code, including null,
		/// becomes SmallText.
		/// </summary>
		private Globals.ColumnTypes GetColumnTypeFromText(string psColumnType) {
			switch(psColumnType) {
				case "dtST":
					return RENRATO.DMS.Globals.ColumnTypes.SmallText;
				case "dtNM":
					return RENRATO.DMS.Globals.ColumnTypes.Numeric;
				case "dtYN":
					return RENRATO.DMS.Globals.ColumnTypes.Boolean;
				case "dtLT":
					return RENRATO.DMS.Globals.ColumnTypes.LargeText;
				case "dtDT":
					return RENRATO.DMS.Globals.ColumnTypes.Date;
				case "dtTM":
					return RENRATO.DMS.Globals.ColumnTypes.Time;
				default:
					return RENRATO.DMS.Globals.ColumnTypes.SmallText;
			}
		}

		/// <summary>
		/// Inverse of GetColumnTypeFromText: Numeric gives "dtNM", which maps back to Numeric. Any
		/// value outside the six cases keeps the initial "dtST".
		/// </summary>
		private string GetTextFromColumnType(Globals.ColumnTypes peColumnType) {
			string sColumnType = "dtST";

			switch(peColumnType) {
				case (RENRATO.DMS.Globals.ColumnTypes.SmallText):
					sColumnType = "dtST";
					break;
				case (RENRATO.DMS.Globals.ColumnTypes.Numeric):
					sColumnType = "dtNM";
					break;
				case (RENRATO.DMS.Globals.ColumnTypes.Boolean):
					sColumnType = "dtYN";
					break;
				case (RENRATO.DMS.Globals.ColumnTypes.LargeText):
					sColumnType = "dtLT";
					break;
				case (RENRATO.DMS.Globals.ColumnTypes.Date):
					sColumnType = "dtDT";
					break;
				case (RENRATO.DMS.Globals.ColumnTypes.Time):
					sColumnType = "dtTM";
					break;
			}
			return sColumnType;
		}

		/// <summary>
		/// Unrecognised codes map to None, the same result as "pltNone".
		/// </summary>
		private Globals.PickListTypes GetPickListTypeFromText(string psPickListType) {
			switch(psPickListType) {
				case "pltNone":
					return RENRATO.DMS.Globals.PickListTypes.None;
				case "pltRT":
					return RENRATO.DMS.Globals.PickListTypes.RecentlyTyped;
				case "pltSS":
					return RENRATO.DMS.Globals.PickListTypes.SystemStatic;
				case "pltSD":
					return RENRATO.DMS.Globals.PickListTypes.SystemDynamic;
				case "pltCSS":
					return RENRATO.DMS.Globals.PickListTypes.SystemStaticCombo;
				default:
					return RENRATO.DMS.Globals.PickListTypes.None;
			}
		}

		/// <summary>
		/// Builds the XML in memory and returns it as a string. Only IDs starting with "itStack_"
		/// or "itDocumentTypeItem_" are written: "itStack_Invoices" is kept, any other prefix is
		/// skipped. Every written item gets Columns, MIViews, SIViews and RibbonTabs elements, even
		/// when they are empty.
		/// </summary>
		public string SaveItemTypes(Globals.ItemLevel peItemLevel) {
			string sXML = string.Empty;
			ItemTypeMetadata oItemType = null;

			TextWriter Output = new StringWriter();
			XmlTextWriter Writer = new XmlTextWriter(Output);

			// Over a StringWriter the XML declaration reports utf-16, the writer's encoding.
			Writer.WriteStartDocument();
			Writer.Indentation = 2;
			Writer.Formatting = Formatting.Indented;
			Writer.WriteStartElement("ItemTypes");

			foreach(System.Collections.DictionaryEntry oDE in moItemTypeMetaDataCollection) {
				oItemType = (ItemTypeMetadata)oDE.Value;
				// stacks or documenttype items
				if(oItemType.ID.StartsWith("itStack_") || oItemType.ID.StartsWith("itDocumentTypeItem_")) {
					Writer.WriteStartElement("ItemType");
					Writer.WriteAttributeString("ID", oItemType.ID);
					Writer.WriteAttributeString("EntityTypeCode", oItemType.EntityTypeCode.ToString());
					Writer.WriteAttributeString("SchemaName", oItemType.SchemaName);
					Writer.WriteAttributeString("ToolbarActionListCollectionID", oItemType.ActionListCollectionID);
					Writer.WriteAttributeString("ContextMenuID", oItemType.ContextMenuID);
					Writer.WriteAttributeString("GridID", oItemType.GridColumnsID);
					Writer.WriteAttributeString("QuickFilterID", oItemType.QuickFilterColumnsID);
					// A defined level writes its member name, which Load parses back; an undefined
					// value writes a number, which Load turns into 0.
					Writer.WriteAttributeString("ItemLevel", oItemType.Level.ToString());
					Writer.WriteAttributeString("CaptionSingular", oItemType.CaptionSingular);
					Writer.WriteAttributeString("CaptionPlural", oItemType.CaptionPlural);
					Writer.WriteAttributeString("IsExportable", oItemType.IsExportable ? "1" : "0");
					Writer.WriteAttributeString("IsImportable", oItemType.IsImportable ? "1" : "0");

					Writer.WriteStartElement("Columns");
					foreach(ColumnMetaData oColMetaData in oItemType.Columns.Values) {
						Writer.WriteStartElement("Column");
						Writer.WriteAttributeString("ID", oColMetaData.ID);
						Writer.WriteAttributeString("Caption", oColMetaData.Caption);
						Writer.WriteAttributeString("DataType", oColMetaData.ColumnType.ToString());
						Writer.WriteAttributeString("DisplayStyle", oColMetaData.DisplayStyle.ToString());
						Writer.WriteAttributeString("PickListID", oColMetaData.PickListID);
						Writer.WriteAttributeString("IsFilterColumn", oColMetaData.IsFilterColumn ? "1" : "0");
						Writer.WriteAttributeString("IsPKColumn", oColMetaData.IsPKColumn ? "1" : "0");

						Writer.WriteEndElement();
					}
					Writer.WriteEndElement();

					Writer.WriteStartElement("MIViews");
					foreach(KeyValuePair<string,string> oMIView in oItemType.MultiItemViews) {
						Writer.WriteStartElement("MIView");
						Writer.WriteAttributeString("ID", oMIView.Key);
						Writer.WriteAttributeString("Caption", oMIView.Value);
						// Marks IsDefault="1" only for the key equal to DefaultMIView; keys are
						// unique, so at most one view is marked, and reloading restores the same
						// default.
						if(oMIView.Key == oItemType.DefaultMIView) {
							Writer.WriteAttributeString("IsDefault", "1");
						} else {
							Writer.WriteAttributeString("IsDefault", "0");
						}
						Writer.WriteEndElement();
					}
					Writer.WriteEndElement();

					Writer.WriteStartElement("SIViews");
					foreach(KeyValuePair<string,string> oSIView in oItemType.SingleItemViews) {
						Writer.WriteStartElement("SIView");
						Writer.WriteAttributeString("ID", oSIView.Key);
						Writer.WriteAttributeString("Caption", oSIView.Value);
						if(oSIView.Key == oItemType.DefaultSIView) {
							Writer.WriteAttributeString("IsDefault", "1");
						} else {
							Writer.WriteAttributeString("IsDefault", "0");
						}
						Writer.WriteEndElement();
					}
					Writer.WriteEndElement();

					Writer.WriteStartElement("RibbonTabs");
					foreach(string sRibbonTab in oItemType.RibbonTabs) {
						Writer.WriteStartElement("RibbonTab");
						Writer.WriteAttributeString("ID", sRibbonTab);
						Writer.WriteEndElement();
					}
					Writer.WriteEndElement();

					// Closes ItemType; its Columns, MIViews, SIViews and RibbonTabs children were
					// each closed right after their own loops.
					Writer.WriteEndElement();
				}
			}
			Writer.WriteEndElement();
			// Pushes anything the writer still holds into the StringWriter before its text is
			// read; the writer is closed only afterwards.
			Writer.Flush();
			sXML = Output.ToString();
			Writer.Close();
			return sXML;
		}
	}
}
