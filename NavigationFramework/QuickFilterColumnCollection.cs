/*
 * Keeps the loaded quick filter column sets in a dictionary keyed by set ID and moves them to and
 * from XML, much as the grid layout manager does. Load merges QuickFilterColumnsCollection
 * elements and stamps new sets with the caller's item level. SaveQuickFilterColumns writes one
 * level's sets, and UnloadQuickFilterColumnCollection removes them. Sets can also be added,
 * replaced or removed one at a time through Add, the indexer and Remove.
 */
using System;
using System.Collections.Generic;
using System.Xml;         //for XmlNodeList, XmlDocument
using System.Collections; //for IEnumerator

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework
{
    /// <summary>
    /// Manager class for quick filter columns
    /// </summary>
    public class QuickFilterColumnCollection
    {
        Dictionary<string, QuickFilterColumnItemCollection> moQuickFilterColumnsCollection;

        /// <summary>
        /// constructor
        /// </summary>
        public QuickFilterColumnCollection()
        {
            moQuickFilterColumnsCollection = new Dictionary<string, QuickFilterColumnItemCollection>();
        }

        /// <summary>
        /// QuickFilterColumnsCollection dictionary indexer
        /// </summary>
        public QuickFilterColumnItemCollection this[string psID]
        {
            // Returns null for an unknown ID instead of throwing, so callers must check the
            // result.
            get
            {
                if (moQuickFilterColumnsCollection.ContainsKey(psID))
                    return moQuickFilterColumnsCollection[psID];
                return null;
            }
            set
            {
                // Setting an unknown ID does nothing; only Add creates a new entry.
                if (moQuickFilterColumnsCollection.ContainsKey(psID))
                    moQuickFilterColumnsCollection[psID] = value;
            }
        }

        /// <summary>
        /// QuickFilterColumnsCollection property
        /// </summary>
        public Dictionary<string,QuickFilterColumnItemCollection> Columns
        {
            get
            {
                return moQuickFilterColumnsCollection;
            }

        }

        /// <summary>
        /// Build filter column collection from xml data
        /// </summary>
        public void Load(string psXMLData, ItemLevel peItemLevel)
        {
            // Unlike the grid loader, this method has no catch. Malformed XML or a missing
            // attribute surfaces as the raw framework exception, and sets handled before the
            // failure stay loaded.
            XmlDocument oDoc = new XmlDocument();
            oDoc.LoadXml(psXMLData);

            QuickFilterColumnItemCollection oQuickFilterColumnItemCollection = null;

            XmlNodeList oNodes = oDoc.GetElementsByTagName("QuickFilterColumnsCollection");
            foreach (XmlNode oNode in oNodes)
            {
                string sID = oNode.Attributes["ID"].Value;
                // AllowChange is read for every node, so it must be present even when the ID
                // already exists, though an existing set keeps its own value.
                bool bAllowChange = oNode.Attributes["AllowChange"].Value == "1" ? true : false;

                if (!moQuickFilterColumnsCollection.ContainsKey(sID))
                {
                    oQuickFilterColumnItemCollection = new QuickFilterColumnItemCollection(sID, bAllowChange, peItemLevel);
                }
                else
                {
                    oQuickFilterColumnItemCollection = moQuickFilterColumnsCollection[sID];
                }

                // Every child node is treated as a column item, whatever its element name. A
                // column ID already in the set is skipped, so the first Include value seen wins.
                foreach (XmlNode oChildNode in oNode.ChildNodes)
                {
                    XmlAttributeCollection colAttributes = oChildNode.Attributes;
                    string sColumnID = colAttributes["ID"].Value;
                    if (!oQuickFilterColumnItemCollection.Columns.Contains(sColumnID))
                    {
                        bool bInclude = colAttributes["Include"].Value == "1" ? true : false;
                        QuickFilterColumnItem oQuickFilterColumnItem = new QuickFilterColumnItem(sColumnID, bInclude);
                        oQuickFilterColumnItemCollection.Columns.Add(sColumnID, oQuickFilterColumnItem);
                    }
                }
                // A new set is added only after its items load, so a failure among them leaves the
                // ID out.
                if (!moQuickFilterColumnsCollection.ContainsKey(sID))
                {
                    moQuickFilterColumnsCollection.Add(sID, oQuickFilterColumnItemCollection);
                }
            }

        }

        /// <summary>
        /// UnloadQuickFilterColumnCollection
        /// </summary>
        public void UnloadQuickFilterColumnCollection(ItemLevel peItemLevel)
        {
            ArrayList oKeys = new ArrayList();
            foreach (KeyValuePair<string, QuickFilterColumnItemCollection> kvp in moQuickFilterColumnsCollection)
            {
                // Keys are collected before removal because a Dictionary cannot be changed while
                // it is enumerated.
                if (kvp.Value.ItemLevel == peItemLevel)
                    oKeys.Add(kvp.Key);
            }

            foreach (string sKey in oKeys)
            {
                moQuickFilterColumnsCollection.Remove(sKey);
            }

        }

        /// <summary>
        /// Add
        /// </summary>
        public void Add(QuickFilterColumnItemCollection loFilterItemCollection)
        {
            // Dictionary.Add throws ArgumentException if a set with this ID is already present.
            moQuickFilterColumnsCollection.Add(loFilterItemCollection.ID, loFilterItemCollection);
        }

        /// <summary>
        /// Remove
        /// </summary>
        public void Remove(string psID)
        {
            if (moQuickFilterColumnsCollection.ContainsKey(psID))
                moQuickFilterColumnsCollection.Remove(psID);
        }

        /// <summary>
        /// Writes one wrapper element to the caller's writer, holding only the sets of the given
        /// level. Flags are written as "1" or "0" and items in their stored order, in the shape
        /// Load reads back.
        /// </summary>
        public void SaveQuickFilterColumns(
            System.Xml.XmlTextWriter Writer,
            ItemLevel peItemLevel
            )
        {

            Writer.WriteStartElement("UserQuickFilterColumnsCollection");

            foreach (QuickFilterColumnItemCollection oQuickFilterColumnsCollection in moQuickFilterColumnsCollection.Values)
            {
                if (oQuickFilterColumnsCollection.ItemLevel == peItemLevel)
                {
                    Writer.WriteStartElement("QuickFilterColumnsCollection");
                    Writer.WriteAttributeString("ID", oQuickFilterColumnsCollection.ID);

                    if (oQuickFilterColumnsCollection.AllowChange)
                        Writer.WriteAttributeString("AllowChange", "1");
                    else
                        Writer.WriteAttributeString("AllowChange", "0");

                    for (int i = 0; i < oQuickFilterColumnsCollection.Columns.Count; i++)
                    {
                        QuickFilterColumnItem oGridColumnItem = (QuickFilterColumnItem)oQuickFilterColumnsCollection.Columns[i];

                        Writer.WriteStartElement("QuickFilterColumnsItem");
                        Writer.WriteAttributeString("ID", oGridColumnItem.ID);
                        if (oGridColumnItem.Include)
                            Writer.WriteAttributeString("Include", "1");
                        else
                            Writer.WriteAttributeString("Include", "0");

                        Writer.WriteEndElement();
                    }
                    Writer.WriteEndElement();
                }
            }
            Writer.WriteEndElement();
        }
    }
}
