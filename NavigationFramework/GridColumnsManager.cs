/*
 * Keeps the loaded grid column layouts in one dictionary keyed by collection ID and moves them to
 * and from XML. Load merges GridColumnsCollection elements into the dictionary and stamps new ones
 * with the caller's item level. SaveGridColumnsCollection writes back only the layouts of one item
 * level, using the element and attribute names that Load reads. UnloadGridColumnsCollection drops
 * one level's layouts. Several levels share the dictionary, so the item level passed to each call
 * decides which entries it touches.
 */
using System;
using System.Collections.Generic;
using System.Collections;                 //for IEnumerator
using System.Xml;                          //for XmlNodeList, XmlDocument

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework
{
    /// <summary>
    /// Manager class for search result columns
    /// </summary>
    public class GridColumnsManager
    {
        /// <summary>
        /// Keyed by GridColumns.ID. The item level lives on each value, not in the key, so two
        /// levels cannot hold the same ID at once.
        /// </summary>
        private Dictionary<string, GridColumns> moGridColumnsCollection;
         
        /// <summary>
        /// Class constructor
        /// </summary>
        public GridColumnsManager()
        {
            try
            {
                moGridColumnsCollection = new Dictionary<string, GridColumns>();
                
            }
            catch (Exception loEx)
            {
                throw loEx;
            }
        }
    
        /// <summary>
        /// GridColumnsCollection property
        /// </summary>
        public Dictionary<string, GridColumns> GridColumnsCollection
        {
            get { return moGridColumnsCollection; }
            set { moGridColumnsCollection = value; }
        }

        /// <summary>
        /// Build grid column collection from xml data
        /// </summary>
        public void Load(string psXMLData, ItemLevel peItemLevel)
        {
            try
            {
                XmlDocument oDoc = new XmlDocument();
                // Malformed XML throws here, before anything is merged, and is wrapped by the
                // catch below.
                oDoc.LoadXml(psXMLData);


                GridColumns oGridColumns = null;

                // GetElementsByTagName finds matching elements at any depth, in document order, so
                // the root element name does not matter. The UserGridColumnsCollection root
                // written by the save method therefore loads back.
                XmlNodeList oNodes = oDoc.GetElementsByTagName("GridColumnsCollection");

                foreach (XmlNode oNode in oNodes)
                {
                    // Missing attributes throw and end up wrapped as a lanromexException at the end of
                    // this method. Collections processed before the failure stay loaded.
                    string sID = oNode.Attributes["ID"].Value;
                    // An ID not yet known gets a new GridColumns with flags read from the node,
                    // where only "1" counts as true. An ID already loaded is reused as is: it
                    // keeps its earlier flags and item level, and this node only adds to it.
                    if (!moGridColumnsCollection.ContainsKey(sID))
                    {
                        oGridColumns = new GridColumns(sID, peItemLevel);
                        oGridColumns.AllowColumnResize = (oNode.Attributes["AllowColumnResize"].Value == "1" ? true : false);
                        oGridColumns.AllowColumnReorder = (oNode.Attributes["AllowColumnReorder"].Value == "1" ? true : false);
                        oGridColumns.AllowVisibiltyChange = (oNode.Attributes["AllowColumnVisibilityChange"].Value == "1" ? true : false);
                        oGridColumns.RowPreviewEnabled = (oNode.Attributes["RowPreviewEnabled"].Value == "1" ? true : false);
                        oGridColumns.AllowGroupBy = (oNode.Attributes["AllowGroupBy"].Value == "1" ? true : false);
                    }
                    else
                    {
                        oGridColumns = moGridColumnsCollection[sID];
                    }

                    // Only direct GridColumnsItem children are read. A column ID already present
                    // is skipped, so the first width and visibility seen for a column win and
                    // later duplicates are ignored.
                    XmlNodeList oChildColumns = oNode.SelectNodes("./GridColumnsItem");

                    foreach (XmlNode oChildNode in oChildColumns)
                    {
                        XmlAttributeCollection colAttributes = oChildNode.Attributes;
                        string sColumnID = colAttributes["ID"].Value;
                        if (!oGridColumns.Columns.Contains(sColumnID))
                        {
                            bool lbIsVisible = (colAttributes["IsVisible"].Value == "1" ? true : false);
                            // Convert.ToInt32 throws for a width that is not an integer or is
                            // outside int range, for example "12.5" or "abc".
                            int lfColumnWidth = System.Convert.ToInt32(colAttributes["Width"].Value);

                            GridColumnMetaData oGridColumnItem = new GridColumnMetaData(sColumnID, lbIsVisible, lfColumnWidth);

                            // OrderedDictionary keeps insertion order, which the save method
                            // relies on when it walks the columns by index.
                            oGridColumns.Columns.Add(sColumnID, oGridColumnItem);

                        }
                    }
                    //if the ID is new add it to GridColumnsCollection
                    if (!moGridColumnsCollection.ContainsKey(sID))
                    {
                        // A new collection joins the dictionary only after its columns load. A
                        // failure among its columns therefore leaves the ID out, while a later
                        // failure in its sort or row preview nodes leaves it in with its columns.
                        moGridColumnsCollection.Add(sID, oGridColumns);
                    }

                    //import the sorted columns and directions
                    XmlNodeList oSortColumns = oNode.SelectNodes("./SortColumn");

                    if (oSortColumns.Count > 0)
                    {
                        //only load sort if there are some there
                        foreach (XmlNode oChildNode in oSortColumns)
                        {
                            string sColumnID = oChildNode.Attributes["ID"].Value;

                            // A sort entry already present for a column is kept, and a later
                            // SortColumn for the same column is ignored.
                            if (!oGridColumns.SortedColumns.ContainsKey(sColumnID))
                            {
                                UIColumnSortOrder eSort = 0;

                                // Enum.IsDefined with a string matches enum member names only,
                                // case sensitively. An Order given as a number or a misspelled
                                // name falls back to the value 0 instead of throwing, while a
                                // missing Order attribute still throws.
                                if (Enum.IsDefined(typeof(UIColumnSortOrder), oChildNode.Attributes["Order"].Value))
                                    eSort = (UIColumnSortOrder)Enum.Parse(typeof(UIColumnSortOrder), oChildNode.Attributes["Order"].Value);

                                oGridColumns.SortedColumns.Add(sColumnID, eSort);
                            }

                        }
                    }

                    //import the row preview column
                    oGridColumns.RowPreviewColumn = string.Empty;

                    // The row preview column is cleared first for every node. A node without a
                    // RowPreviewColumn child therefore wipes one set by an earlier node with the
                    // same ID, and the last node wins.
                    XmlNode oRowPreviewNode = oNode.SelectSingleNode("./RowPreviewColumn");

                    if (oRowPreviewNode != null)
                    {
                        oGridColumns.RowPreviewColumn = oRowPreviewNode.Attributes["ID"].Value;
                    }

                }
            }
            catch (Exception loEx)
            {
                // Every failure is wrapped in a lanromexException that keeps the original exception as
                // its inner exception.
                lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
                throw loLanromexEx;
            }
        
        }
     
        /// <summary>
        /// Write the grid columns of an item level to xml
        /// </summary>
        /// <param name="Writer">Xml writer to write to</param>
        /// <param name="peItemLevel">Item level of the grid columns to write</param>
        public void SaveGridColumnsCollection(
            System.Xml.XmlTextWriter Writer,
            ItemLevel peItemLevel
            )
        {

            // The caller owns the writer and must have it positioned where an element may start.
            // This method writes one wrapper element and closes it, even when no layout matches
            // the level.
            Writer.WriteStartElement("UserGridColumnsCollection");

            foreach (GridColumns oGridColumnsCollection in moGridColumnsCollection.Values)
            {
                if (oGridColumnsCollection.ItemLevel == peItemLevel)
                {
                    Writer.WriteStartElement("GridColumnsCollection");
                    Writer.WriteAttributeString("ID",oGridColumnsCollection.ID);

                    // Flags are written as "1" or "0", the encoding Load reads back, where only
                    // "1" means true.
                    if (oGridColumnsCollection.AllowColumnResize)
                        Writer.WriteAttributeString("AllowColumnResize", "1");
                    else
                        Writer.WriteAttributeString("AllowColumnResize", "0");
                    if (oGridColumnsCollection.AllowColumnReorder)
                        Writer.WriteAttributeString("AllowColumnReorder", "1");
                    else
                        Writer.WriteAttributeString("AllowColumnReorder", "0");
                    if (oGridColumnsCollection.AllowVisibiltyChange)
                        Writer.WriteAttributeString("AllowColumnVisibilityChange", "1");
                    else
                        Writer.WriteAttributeString("AllowColumnVisibilityChange", "0");
                    if (oGridColumnsCollection.RowPreviewEnabled)
                        Writer.WriteAttributeString("RowPreviewEnabled", "1");
                    else
                        Writer.WriteAttributeString("RowPreviewEnabled", "0");

                    if (oGridColumnsCollection.AllowGroupBy)
                        Writer.WriteAttributeString("AllowGroupBy", "1");
                    else
                        Writer.WriteAttributeString("AllowGroupBy", "0");

                    // Columns are read by index from the ordered dictionary, so they are written
                    // in the order they were loaded or added.
                    for (int i = 0; i < oGridColumnsCollection.Columns.Count; i++)
                    {
                        GridColumnMetaData oGridColumnItem = (GridColumnMetaData)oGridColumnsCollection.Columns[i];

                        Writer.WriteStartElement("GridColumnsItem");
                        Writer.WriteAttributeString("ID", oGridColumnItem.ID);
                        if (oGridColumnItem.IsVisible)
                            Writer.WriteAttributeString("IsVisible", "1");
                        else
                            Writer.WriteAttributeString("IsVisible", "0");
                        Writer.WriteAttributeString("Width", Convert.ToString(oGridColumnItem.Width));
                        Writer.WriteEndElement();
                    }

                    //add sorted columns
                    foreach (KeyValuePair<string, UIColumnSortOrder> kvp in oGridColumnsCollection.SortedColumns)
                    {
                        Writer.WriteStartElement("SortColumn");
                        Writer.WriteAttributeString("ID", kvp.Key);
                        // For a defined value, Convert.ToString on the enum writes its member
                        // name, which is the form Load's Enum.IsDefined check accepts, so such
                        // sort orders survive a save and reload.
                        Writer.WriteAttributeString("Order", Convert.ToString(kvp.Value));
                        Writer.WriteEndElement();
                    }

                    //if exists, write row preview column
                    if (!string.IsNullOrEmpty(oGridColumnsCollection.RowPreviewColumn))
                    {
                        // Written only for a non-empty name, since null and empty both mean no row
                        // preview column. This matches the empty string Load sets when the node is
                        // absent.
                        Writer.WriteStartElement("RowPreviewColumn");
                        Writer.WriteAttributeString("ID", oGridColumnsCollection.RowPreviewColumn);
                        Writer.WriteEndElement();
                    }


                    Writer.WriteEndElement();
                }
            }
            Writer.WriteEndElement();
        }

        /// <summary>
        /// UnloadGridColumnsCollection
        /// </summary>
        public void UnloadGridColumnsCollection(ItemLevel peItemLevel)
        {
            // Keys are gathered first because removing from a Dictionary while enumerating it
            // throws InvalidOperationException.
            ArrayList oKeys = new ArrayList();
            foreach (KeyValuePair<string, GridColumns> kvp in moGridColumnsCollection)
            {
                // Only layouts stamped with this level are removed. A layout created under another
                // level stays, even if a later load for this level merged into it.
                if (kvp.Value.ItemLevel == peItemLevel)
                    oKeys.Add(kvp.Key);
            }

            foreach (string sKey in oKeys)
            {
                moGridColumnsCollection.Remove(sKey);
            }

        }

 
    }
}
