using System;
using System.Collections.Generic;
using RENRATO.DMS.SDK;
using System.Xml;
using System.Collections;

namespace RENRATO.DMS.PickListFramework
{
    /// <summary>
    /// Represents a collection of the picklists.
    /// </summary>
    public class PickListCollection
    {
        #region Constants
        private const string C_USER_PICKLIST_ID = "plUser";
        private const string C_STORAGE_FOLDERS = "plStorageFolder";
        private const string C_GROUPS = "plGroup";
        private const string C_SPECIAL_GROUPS = "plSpecialGroupName";
        private const string C_ENCRYPTION_TYPE = "plEncryptionType";
        #endregion
        #region Attributes

        /// <summary>
        /// Used to store a collection of "picklist" objects in the form of a <string>PickList ID 
        /// and picklist</string> pair.
        /// <para>
        /// Each picklist object in turn is a collection of picklist items.
        /// </para>
        /// </summary>
        private Dictionary<string, PickList> moPickListCollection;

        // instance of the sdk wrapper class
        private SDKWrapper moSDKWrapper;

        CaseInsensitiveComparer comparer;

        #endregion

        /// <summary>
        /// Creates a PickListCollection object.
        /// </summary>
        /// <param name="poSDKWrapper">SDK wrapper instance.</param>
        public PickListCollection(SDKWrapper poSDKWrapper)
        {
            moSDKWrapper = poSDKWrapper;
            moPickListCollection = new Dictionary<string, PickList>();
            comparer = new CaseInsensitiveComparer();
        }

        #region Public Functions

        /// <summary>
        /// Loads the picklist from the provided XML file.
        /// </summary>
        /// <param name="psXMLFileName">XML file</param>
        public void LoadSystemStaticPickList(string psXMLFileName)
        {
           LoadPickListCollection(psXMLFileName, "SystemPickList");
        }


        /// <summary>
        /// Loads the recently typed picklist.
        /// </summary>
        /// <param name="psXMLData">The XML data with recentlytypedlist tag.</param>
        public void LoadRecentlyTypedPickList(string psXMLData,
                                                Globals.ItemLevel peItemLevel)
        {
            XmlDocument loXmlDoc;

            loXmlDoc = new XmlDocument();
            // With no resolver, external entities and DTD references are not fetched while
            // parsing.
            loXmlDoc.XmlResolver = null;
            loXmlDoc.LoadXml(psXMLData);

            XmlNode loRecentlyTypedListNode = loXmlDoc.SelectSingleNode(
                               "/RecentlyTypedList");

            // RecentlyTypedList node not found;
            if (loRecentlyTypedListNode == null)
                return;

            // Matches Items elements at any depth below the root, each becoming its own picklist.
            XmlNodeList loResult = loRecentlyTypedListNode.SelectNodes(".//Items");

            PickList loPickList;
            foreach (XmlNode loNode in loResult)
            {
                loPickList = new PickList(new PickListComparer());
                loPickList.ItemLevel = peItemLevel;

                foreach (XmlNode loItem in loNode.ChildNodes)
                {
                    string lsItemValue = loItem.InnerText;
                    // Add throws on a value that repeats under case-insensitive comparison within
                    // one Items node, unlike AddText which skips duplicates.
                    loPickList.Add(lsItemValue, lsItemValue);
                }
                // An ID already in the collection makes Add throw.
                moPickListCollection.Add(loNode.Attributes["ID"].Value, loPickList);
            }
        }

        /// <summary>
        /// Saves the recently typed picklist.
        /// </summary>
        public void SaveRecentlyTypedPickList(XmlTextWriter poWriter, Globals.ItemLevel peItemLevel)
        {
            poWriter.WriteStartElement("RecentlyTypedList");
            PickList loPickList;

            foreach (KeyValuePair<string, PickList> pair in moPickListCollection)
            {
                loPickList = pair.Value;
                // Only lists of the requested level are written, so one collection can be saved as
                // separate XML per level.
                if (loPickList.ItemLevel == peItemLevel)
                {
                    poWriter.WriteStartElement("Items");
                    poWriter.WriteAttributeString("ID", pair.Key);
                    foreach (DictionaryEntry lsItemValue in loPickList)
                    {
                        poWriter.WriteStartElement("Item");
                        // Writes the stored value; for system lists that is the ID attribute, not
                        // the Text key.
                        poWriter.WriteValue(lsItemValue.Value);
                        poWriter.WriteEndElement();
                    }
                    poWriter.WriteEndElement();
                }

            }
            poWriter.WriteEndElement();
        }

        /// <summary>
        /// Unloads the recently typed picklist.
        /// </summary>
        /// <param name="peItemLevel">Item level</param>
        public void UnloadRecentlyTypedPickList(Globals.ItemLevel peItemLevel)
        {
            PickList loPickList;
            // Keys are gathered first because removing from a Dictionary while enumerating it
            // throws.
            List<string> loKeysToRemove = new List<string>();

            foreach (KeyValuePair<string, PickList> pair in moPickListCollection)
            {
                loPickList = pair.Value;
                if (loPickList.ItemLevel == peItemLevel)
                {
                    loKeysToRemove.Add(pair.Key);
                }

            }

            foreach (string lsKey in loKeysToRemove)
            {
                moPickListCollection.Remove(lsKey);
            }
        }
        /// <summary>
        /// Adds the new entry to the picklist
        /// </summary>
        /// <param name="psUserEnteredValue">New entry</param>
        /// <param name="psPickListID">Picklist to which the value is to be added.</param>
        public void AddToRecentlyTypedPickList(string psUserEnteredValue, string psPickListID)
        {
            PickList loPickList;

            if (moPickListCollection.ContainsKey(psPickListID))
            {
                loPickList = moPickListCollection[psPickListID];
                
            }
            else
            {
                // Lists created here keep level None, so they are not written or unloaded for any
                // other level.
                loPickList = new PickList( new PickListComparer());
                moPickListCollection.Add(psPickListID, loPickList);
            }
            // The value may hold several items separated by ';'.
            loPickList.AddText(psUserEnteredValue);
        }
        #endregion

        #region Properties
         /// <summary>
        /// Returns specific picklist based on the picklist ID.
        /// </summary>
        /// <param name="psPickListID">ID of the picklist</param>
        /// <returns>Returns specific picklist</returns>
        public PickList this[String psPickListID]
        {
            get
            {
                // Returns null for an unknown ID rather than throwing, so callers must check.
                if (moPickListCollection.ContainsKey(psPickListID))
                    return moPickListCollection[psPickListID];

                return null;
            }
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Expects list-type elements whose children are group nodes and whose grandchildren are
        /// items; every group node needs an "ID" attribute and, for system lists, every item needs
        /// "Text" and "ID".
        /// </summary>
        private void LoadPickListCollection(string psXMLFileName, string psListType)
        {
            PickList loPickList;

            XmlDocument loPickListXML = new XmlDocument();
            loPickListXML.XmlResolver = null;
            loPickListXML.Load(psXMLFileName);

            XmlNodeList loMainNode =
                loPickListXML.GetElementsByTagName(psListType);
            for (int index1 = 0; index1 < loMainNode.Count; index1++)
            {
                XmlNode loSubNode = loMainNode.Item(index1);

                // For getting all the document types of the same level 
                // e.g. DocumentTypes, FolderTypes etc.
                for (int index2 = 0; index2 < loSubNode.ChildNodes.Count; index2++)
                {
                    XmlNode loDocNode = loSubNode.ChildNodes[index2];

                    loPickList = new PickList(new PickListComparer());

                    for (int index = 0; index < loDocNode.ChildNodes.Count; index++)
                    {
                        XmlNode lsNode = loDocNode.ChildNodes[index];
                        switch (psListType)
                        {
                            case "RecentlyTypedList":
                                string lsPickListItem = lsNode.InnerText;
                                loPickList.Add(lsPickListItem, lsPickListItem);
                                break;
                            case "SystemPickList":
                                // Text is the key, so two items whose text differs only by case
                                // make Add throw.
                                loPickList.Add(lsNode.Attributes["Text"].Value, lsNode.Attributes["ID"].Value);
                                break;
                        }
                    }
                    // A group ID already loaded, from this file or earlier, makes Add throw.
                    moPickListCollection.Add(loDocNode.Attributes["ID"].Value, loPickList);
                }
            }
        }

        private void Add(string psPickListID, PickList poPickList)
        {
            moPickListCollection.Add(psPickListID, poPickList);
        }

        #endregion
    }

}
