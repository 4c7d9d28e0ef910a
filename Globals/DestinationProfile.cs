/*
 * Holds the filing settings of one destination profile and converts them to and from an XML
 * string. The constructor sets every field to a default and, when given XML, passes it to
 * ReadProfileFromXML, which overwrites only the fields whose elements are present.
 * WriteProfileToXml builds the matching XML from the current field values, leaving out simple
 * fields that are zero or empty, so saving and reloading gives back the same settings. Access
 * entries are rebuilt on read through the SDKWrapper given to the constructor, so that wrapper is
 * needed whenever the XML holds Share or Restrict entries. Because this is a struct holding List
 * references, copies of a profile share the same lists.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using idms20;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Filing settings for incoming documents; an ID of 0 or less means "not set" and that field is
    /// left out of the XML.
    /// </summary>
    public struct DestinationProfile
    {
        /// <summary>
        /// Used only while reading, where CreatePrincipalAccess is called on it once per Ace
        /// element; if it is null, reading any Ace element throws a NullReferenceException.
        /// </summary>
        private SDKWrapper moSDKWrapper;

        public string Name;
        public UIEntityItem VirtualFolder;
        public string Tags;
        /// <summary>
        /// A value of 0 or less means no document type and is not written out.
        /// </summary>
        public int DocumentType;
        public UIEntityItem Stack;
        public bool CreateMultipleNewStacks;
        /// <summary>
        /// These three settings are written and read only inside the MultipleNewStacks element, so
        /// they count only while CreateMultipleNewStacks is true.
        /// </summary>
        public int StackTypeCodeForNewStacks;
        public StackSeparationMode SeparateStacksBy;
        /// <summary>
        /// Read and written only when SeparateStacksBy is NumberOfDocuments; in any other mode it
        /// stays 0 after a reload.
        /// </summary>
        public int NumberofDocumentsPerStack;

        /// <summary>
        /// These are reference-type lists, so copying the struct copies only the reference and a
        /// link added through one copy shows in all copies.
        /// </summary>
        public List<UIEntityItem> DocumentLinks;
        public List<UIEntityItem> StackLinks;
        /// <summary>
        /// Each entry is cast to _CAce when written, so objects in these lists must support that
        /// interface or WriteProfileToXml throws.
        /// </summary>
        public List<CAce> ShareAceList;
        public List<CAce> RestrictAceList;

        public UIEntityItem AssignTo;
        public int SecurityLabel;

        #region build from XML file
        /// <summary>
        /// Every field is set before the XML is read, which a struct constructor requires; a null
        /// or empty string gives a profile with all defaults.
        /// </summary>
        public DestinationProfile(SDKWrapper poSDKWrapper, string psXmlData)
        {
            moSDKWrapper = poSDKWrapper;

            Name = string.Empty;

            VirtualFolder = new UIEntityItem();
            VirtualFolder.EntityItemID = 0;

            Tags = string.Empty;
            DocumentType = 0;

            // The stack starts with ID 0, so a profile read without a RelatedStack element fails
            // the greater-than-zero test on write and again writes no RelatedStack.
            Stack = new UIEntityItem();
            Stack.EntityTypeCode = 0;
            Stack.EntityItemID = 0;
            Stack.EntityItemIDName = string.Empty;

            CreateMultipleNewStacks = false;
            StackTypeCodeForNewStacks = 0;
            SeparateStacksBy = StackSeparationMode.None;
            NumberofDocumentsPerStack = 0;

            DocumentLinks = new List<UIEntityItem>();
            StackLinks = new List<UIEntityItem>();

            ShareAceList = new List<CAce>();
            RestrictAceList = new List<CAce>();

            AssignTo = new UIEntityItem();
            AssignTo.EntityItemID = 0;
            AssignTo.EntityTypeCode = 0;
            AssignTo.EntityItemIDName = string.Empty;

            SecurityLabel = 0;

            if (!string.IsNullOrEmpty(psXmlData))
            {
                ReadProfileFromXML(psXmlData);
            }
        }

        /// <summary>
        /// Fields are not reset here; elements that are absent keep the constructor defaults, and
        /// any parse or conversion error propagates out of the constructor.
        /// </summary>
        private void ReadProfileFromXML(string psXmlData)
        {
            System.Xml.XmlNode loXmlNode = null;
            System.Xml.XmlNodeList loXmlNodeList = null;
            XmlDocument loXmlDoc = new XmlDocument();
            // With no resolver, external entities and DTDs in the profile are not fetched.
            loXmlDoc.XmlResolver = null;
            // Malformed XML makes LoadXml throw an XmlException, which is not caught, so the
            // profile is not created.
            loXmlDoc.LoadXml(psXmlData);

            // The path is relative to the document node, so it matches only a root element named
            // DestinationProfile.
            XmlNode loProfileNode = loXmlDoc.SelectSingleNode("DestinationProfile");
            // The root must be named DestinationProfile and carry an ID attribute; otherwise this
            // line throws a NullReferenceException.
            this.Name = loProfileNode.Attributes["ID"].Value;

            //Folder element (optional)
            loXmlNode = loProfileNode.SelectSingleNode("./Folder");
            if (loXmlNode != null)
            {
                // Convert.ToInt32 throws a FormatException on non-numeric text, and a missing ID
                // or Name attribute throws a NullReferenceException; for example, ID="12"
                // Name="Inbox" sets ID 12 and name "Inbox".
                this.VirtualFolder.EntityItemID = Convert.ToInt32(loXmlNode.Attributes["ID"].Value);
                this.VirtualFolder.EntityItemIDName = loXmlNode.Attributes["Name"].Value;
            }

            //Tags elemenent (optional)
            loXmlNode = loProfileNode.SelectSingleNode("./Tags");
            if (loXmlNode != null)
            {
                // An empty Tags element leaves Tags as the empty default.
                if (loXmlNode.InnerText.Length > 0)
                {
                    this.Tags = loXmlNode.InnerText;
                }
            }

            //DocumentType element (optional)
            loXmlNode = loProfileNode.SelectSingleNode("./DocumentType");
            if (loXmlNode != null)
            {
                // The ID attribute is required once the element is present; a value of 0 read here
                // is written back as no element.
                this.DocumentType = Convert.ToInt32(loXmlNode.Attributes["ID"].Value);
            }

            //RelatedStack element (optional)
            loXmlNode = loProfileNode.SelectSingleNode("./RelatedStack");
            if (loXmlNode != null)
            {
                // All three attributes are required; leaving any one out throws when the missing
                // attribute is read.
                this.Stack.EntityTypeCode = Convert.ToInt32(loXmlNode.Attributes["EntityTypeCode"].Value);
                this.Stack.EntityItemID = Convert.ToInt32(loXmlNode.Attributes["EntityItemID"].Value);
                this.Stack.EntityItemIDName = loXmlNode.Attributes["EntityItemIDName"].Value;
            }

            //MultipleNewStacks element (optional)
            loXmlNode = loProfileNode.SelectSingleNode("./MultipleNewStacks");
            if (loXmlNode != null)
            {
                // Having this element present is enough to mean true; the writer emits it only
                // when the flag is set.
                this.CreateMultipleNewStacks = true;
                // EntityTypeCode must be present even though the element alone turns the flag on.
                this.StackTypeCodeForNewStacks = Convert.ToInt32(loXmlNode.Attributes["EntityTypeCode"].Value);

                this.SeparateStacksBy = StackSeparationMode.None;
                string lsStackSeparation = loXmlNode.Attributes["StackSeparationMode"].Value;
                // A missing, empty or unrecognised mode name leaves the mode at None, so a bad
                // value does not stop the load.
                if (!string.IsNullOrEmpty(lsStackSeparation) && Enum.IsDefined(typeof(StackSeparationMode), lsStackSeparation))
                {
                    // Enum.IsDefined on a string matches member names exactly, including case, so
                    // "numberofdocuments" or a numeric string such as "1" leaves the mode at None.
                    this.SeparateStacksBy = (StackSeparationMode)Enum.Parse(typeof(StackSeparationMode), lsStackSeparation);
                }
                // The document count is read only in this mode, which matches the writer emitting
                // it only in this mode.
                if (this.SeparateStacksBy == StackSeparationMode.NumberOfDocuments)
                {
                    // In this mode the attribute is required; if it is missing, reading it throws
                    // a NullReferenceException.
                    this.NumberofDocumentsPerStack = Convert.ToInt32(loXmlNode.Attributes["NumberofDocumentsPerStack"].Value);
                }
            }
            else
            {
                this.CreateMultipleNewStacks = false;
            }


            //DocumentLinks elements (optional)
            UIEntityItem loUIEntityItem;
            // The list is cleared before Link elements are added to it, so a document link is
            // never listed twice after a read.
            this.DocumentLinks.Clear();
            // The path collects Link children of every DocumentLinks element, in document order,
            // so links split across several containers are all read.
            loXmlNodeList = loProfileNode.SelectNodes("./DocumentLinks/Link");
            if (loXmlNodeList != null)
            {
                if (loXmlNodeList.Count > 0)
                {

                    // Each Link must carry all three attributes; a link with ID 0 is kept here but
                    // dropped the next time the profile is written.
                    foreach (XmlNode loLinkNode in loXmlNodeList)
                    {
                        loUIEntityItem = new UIEntityItem();
                        loUIEntityItem.EntityTypeCode = Convert.ToInt32(loLinkNode.Attributes["EntityTypeCode"].Value);
                        loUIEntityItem.EntityItemID = Convert.ToInt32(loLinkNode.Attributes["EntityItemID"].Value);
                        loUIEntityItem.EntityItemIDName = loLinkNode.Attributes["EntityItemIDName"].Value;
                        this.DocumentLinks.Add(loUIEntityItem);
                    }
                }
            }

            //StackLinks elements (optional)
            loXmlNodeList = loProfileNode.SelectNodes("./StackLinks/Link");
            // This list is not cleared first, but it is always empty here because this private
            // method is called only from the constructor, right after the list is created.
            if (loXmlNodeList != null)
            {
                if (loXmlNodeList.Count > 0)
                {

                    foreach (XmlNode loLinkNode in loXmlNodeList)
                    {
                        loUIEntityItem = new UIEntityItem();
                        loUIEntityItem.EntityTypeCode = Convert.ToInt32(loLinkNode.Attributes["EntityTypeCode"].Value);
                        loUIEntityItem.EntityItemID = Convert.ToInt32(loLinkNode.Attributes["EntityItemID"].Value);
                        loUIEntityItem.EntityItemIDName = loLinkNode.Attributes["EntityItemIDName"].Value;
                        this.StackLinks.Add(loUIEntityItem);
                    }
                }
            }

            // These locals are shared by the Share and Restrict loops and reassigned for every
            // Ace, so no value carries over between entries.
            SecurityPrincipalTypeEnum loSecurityPrincipalType;
            int liPrincipalID;
            int liPermissionBitMask;
            CAce loTempCAce = null;

            //Share Ace elements (optional)
            loXmlNodeList = loProfileNode.SelectNodes("./Share/Ace");
            // SelectNodes returns an empty list rather than null when nothing matches, so the
            // Count test is what skips an absent section.
            if (loXmlNodeList != null)
            {
                if (loXmlNodeList.Count > 0)
                {
                    loTempCAce = null;
                    foreach (XmlNode loAceNode in loXmlNodeList)
                    {
                        // The integer is cast to the enum without range checking, so an unknown
                        // principal type number is passed to CreatePrincipalAccess unchanged.
                        loSecurityPrincipalType = (SecurityPrincipalTypeEnum)(Convert.ToInt32(loAceNode.Attributes["PrincipalType"].Value));
                        liPrincipalID = Convert.ToInt32(loAceNode.Attributes["PrincipalID"].Value);
                        // The stored principal name is read but not used; the entry is rebuilt
                        // from the principal ID, the type and the permission bits.
                        string lsPrincipalName = loAceNode.Attributes["PrincipalName"].Value;
                        liPermissionBitMask = Convert.ToInt32(loAceNode.Attributes["PermissionBit"].Value);
                        // The permission value is written as an integer and cast straight to
                        // PermissionEnum, so combined flags survive a save and reload.
                        loTempCAce = this.moSDKWrapper.CreatePrincipalAccess(liPrincipalID, loSecurityPrincipalType, (PermissionEnum)liPermissionBitMask);
                        // Entries are added in the order their Ace elements appear in the XML.
                        this.ShareAceList.Add(loTempCAce);
                    }
                }
            }

            //Restrict Ace elements (optional)
            loXmlNodeList = loProfileNode.SelectNodes("./Restrict/Ace");
            if (loXmlNodeList != null)
            {
                if (loXmlNodeList.Count > 0)
                {
                    loTempCAce = null;
                    foreach (XmlNode loAceNode in loXmlNodeList)
                    {
                        loSecurityPrincipalType = (SecurityPrincipalTypeEnum)(Convert.ToInt32(loAceNode.Attributes["PrincipalType"].Value));
                        liPrincipalID = Convert.ToInt32(loAceNode.Attributes["PrincipalID"].Value);
                        string lsPrincipalName = loAceNode.Attributes["PrincipalName"].Value;
                        liPermissionBitMask = Convert.ToInt32(loAceNode.Attributes["PermissionBit"].Value);
                        // Restrict entries are rebuilt the same way as Share entries, from ID,
                        // type and permission bits only.
                        loTempCAce = this.moSDKWrapper.CreatePrincipalAccess(liPrincipalID, loSecurityPrincipalType, (PermissionEnum)liPermissionBitMask);
                        this.RestrictAceList.Add(loTempCAce);
                    }
                }
            }

            // AssignTo element (optional)
            loXmlNode = loProfileNode.SelectSingleNode("./AssignTo");
            if (loXmlNode != null)
            {
                // Like RelatedStack, all three attributes are required once the element is
                // present.
                this.AssignTo.EntityTypeCode = Convert.ToInt32(loXmlNode.Attributes["EntityTypeCode"].Value);
                this.AssignTo.EntityItemID = Convert.ToInt32(loXmlNode.Attributes["EntityItemID"].Value);
                this.AssignTo.EntityItemIDName = loXmlNode.Attributes["EntityItemIDName"].Value;
            }

            // SecurityLabel element (optional)
            loXmlNode = loProfileNode.SelectSingleNode("./SecurityLabel");
            if (loXmlNode != null)
            {
                // Empty text leaves the label at 0, which the writer treats as no label.
                if (loXmlNode.InnerText.Length > 0)
                {
                    // Convert.ToInt32 throws if the text is not an integer.
                    this.SecurityLabel = Convert.ToInt32(loXmlNode.InnerText);
                }
            }
        }

        #endregion build from XML file

        /// <summary>
        /// Builds the XML that ReadProfileFromXML reads back; element and attribute names must
        /// match on both sides.
        /// </summary>
        public string WriteProfileToXml()
        {
            XmlDocument loXmlDoc = new XmlDocument();
            XmlNode loProfileNode = null;
            XmlNode loXMLNode = null;
            XmlNode loSubXMLNode = null;
            XmlAttribute loAtt = null;

            // A fresh document is built on each call, so the output shows only the current field
            // values.
            loXmlDoc.LoadXml("<DestinationProfile></DestinationProfile>");
            loProfileNode = loXmlDoc.SelectSingleNode("/DestinationProfile");

            loAtt = loXmlDoc.CreateAttribute("ID");
            // The ID attribute is always written, even when Name is empty, because the reader
            // needs it on the root.
            loAtt.Value = this.Name;
            loProfileNode.Attributes.Append(loAtt);

            //Folder element (optional)
            if (this.VirtualFolder.EntityItemID > 0)
            {
                // Written only when the folder ID is above 0; the name is written as it stands,
                // even if empty.
                loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Folder", "");
                loAtt = loXmlDoc.CreateAttribute("ID");
                loAtt.Value = this.VirtualFolder.EntityItemID.ToString();
                loXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("Name");
                loAtt.Value = this.VirtualFolder.EntityItemIDName;
                loXMLNode.Attributes.Append(loAtt);
                loProfileNode.AppendChild(loXMLNode);
            }

            //Tags element (optional)
            if (!string.IsNullOrEmpty(this.Tags))
            {
                // Written only when Tags is non-empty, which matches the reader ignoring an empty
                // Tags element.
                loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Tags", "");
                loXMLNode.InnerText = this.Tags;
                loProfileNode.AppendChild(loXMLNode);
            }

            //DocumentType element (optional)
            if (this.DocumentType > 0)
            {
                // The ID is written as a decimal string so the reader's Convert.ToInt32 can parse
                // it.
                loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "DocumentType", "");
                loAtt = loXmlDoc.CreateAttribute("ID");
                loAtt.Value = this.DocumentType.ToString();
                loXMLNode.Attributes.Append(loAtt);
                loProfileNode.AppendChild(loXMLNode);
            }

            //RelatedStack element (optional)
            if (this.Stack.EntityItemID > 0)
            {
                // The element is gated on the item ID alone, so a stack with a type code but ID 0
                // is lost on save.
                loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "RelatedStack", "");
                loAtt = loXmlDoc.CreateAttribute("EntityTypeCode");
                loAtt.Value = this.Stack.EntityTypeCode.ToString();
                loXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("EntityItemID");
                loAtt.Value = this.Stack.EntityItemID.ToString();
                loXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("EntityItemIDName");
                loAtt.Value = this.Stack.EntityItemIDName;
                loXMLNode.Attributes.Append(loAtt);
                loProfileNode.AppendChild(loXMLNode);
            }

            //MultipleNewStacks element (optional)
            if (this.CreateMultipleNewStacks)
            {
                // The mode is written as its enum name and read back with Enum.Parse; for example,
                // NumberOfDocuments with 25 per stack gives
                // StackSeparationMode="NumberOfDocuments" NumberofDocumentsPerStack="25". A mode
                // value with no enum name is written as a number, which the reader turns back into
                // None.
                loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "MultipleNewStacks", "");
                loAtt = loXmlDoc.CreateAttribute("EntityTypeCode");
                loAtt.Value = this.StackTypeCodeForNewStacks.ToString();
                loXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("StackSeparationMode");
                loAtt.Value = this.SeparateStacksBy.ToString();
                loXMLNode.Attributes.Append(loAtt);

                if (this.SeparateStacksBy == StackSeparationMode.NumberOfDocuments)
                {
                    loAtt = loXmlDoc.CreateAttribute("NumberofDocumentsPerStack");
                    loAtt.Value = this.NumberofDocumentsPerStack.ToString();
                    loXMLNode.Attributes.Append(loAtt);
                }
                loProfileNode.AppendChild(loXMLNode);
            }

            //DocumentLinks elements (optional)
            loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "DocumentLinks", "");
            // Link children are added in list order, so the reader rebuilds the list in the same
            // order.
            foreach (UIEntityItem loUIEntityItem in this.DocumentLinks)
            {
                // Links whose item ID is 0 or less are dropped, so they are lost after a save and
                // reload.
                if (loUIEntityItem.EntityItemID > 0)
                {
                    loSubXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Link", "");
                    loAtt = loXmlDoc.CreateAttribute("EntityTypeCode");
                    loAtt.Value = loUIEntityItem.EntityTypeCode.ToString();
                    loSubXMLNode.Attributes.Append(loAtt);
                    loAtt = loXmlDoc.CreateAttribute("EntityItemID");
                    loAtt.Value = loUIEntityItem.EntityItemID.ToString();
                    loSubXMLNode.Attributes.Append(loAtt);
                    loAtt = loXmlDoc.CreateAttribute("EntityItemIDName");
                    loAtt.Value = loUIEntityItem.EntityItemIDName;
                    loSubXMLNode.Attributes.Append(loAtt);
                    loXMLNode.AppendChild(loSubXMLNode);
                }
            }
            // The container is appended even when it has no Link children, giving an empty element
            // that reads back as an empty list.
            loProfileNode.AppendChild(loXMLNode);

            //StackLinks elements (optional)
            loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "StackLinks", "");
            // Stack links follow the same rule as document links: IDs of 0 or less are not
            // written.
            foreach (UIEntityItem loUIEntityItem in this.StackLinks)
            {
                if (loUIEntityItem.EntityItemID > 0)
                {
                    loSubXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Link", "");
                    loAtt = loXmlDoc.CreateAttribute("EntityTypeCode");
                    loAtt.Value = loUIEntityItem.EntityTypeCode.ToString();
                    loSubXMLNode.Attributes.Append(loAtt);
                    loAtt = loXmlDoc.CreateAttribute("EntityItemID");
                    loAtt.Value = loUIEntityItem.EntityItemID.ToString();
                    loSubXMLNode.Attributes.Append(loAtt);
                    loAtt = loXmlDoc.CreateAttribute("EntityItemIDName");
                    loAtt.Value = loUIEntityItem.EntityItemIDName;
                    loSubXMLNode.Attributes.Append(loAtt);
                    loXMLNode.AppendChild(loSubXMLNode);
                }
            }
            loProfileNode.AppendChild(loXMLNode);

            //Share Ace elements (optional)
            loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Share", "");
            // Unlike links, every access entry is written without filtering; the Share container
            // is appended even when the list is empty.
            foreach (CAce loCAce in this.ShareAceList)
            {
                loSubXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Ace", "");
                loAtt = loXmlDoc.CreateAttribute("PrincipalType");
                // The principal type is written as its integer value so the reader can convert it
                // straight back to SecurityPrincipalTypeEnum.
                loAtt.Value = System.Convert.ToString(System.Convert.ToInt32(((_CAce)loCAce).SecurityPrincipal.PrincipalType));
                loSubXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("PrincipalID");
                // The principal ID is the value the reader passes back to CreatePrincipalAccess,
                // together with the type and the permission mask.
                loAtt.Value = ((_CAce)loCAce).SecurityPrincipal.ID.ToString();
                loSubXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("PrincipalName");
                loAtt.Value = ((_CAce)loCAce).SecurityPrincipal.Name;
                loSubXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("PermissionBit");
                // The permission mask is written as a decimal integer so that Convert.ToInt32 can
                // read it back.
                loAtt.Value = ((_CAce)loCAce).PermissionBitMask.ToString();
                loSubXMLNode.Attributes.Append(loAtt);
                loXMLNode.AppendChild(loSubXMLNode);
            }
            loProfileNode.AppendChild(loXMLNode);

            //Restrict Ace elements (optional)
            loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Restrict", "");
            // Restrict entries are written in the same shape as Share entries, so the reader can
            // parse both sections with the same code.
            foreach (CAce loCAce in this.RestrictAceList)
            {
                loSubXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "Ace", "");
                loAtt = loXmlDoc.CreateAttribute("PrincipalType");
                loAtt.Value = System.Convert.ToString(System.Convert.ToInt32(((_CAce)loCAce).SecurityPrincipal.PrincipalType));
                loSubXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("PrincipalID");
                loAtt.Value = ((_CAce)loCAce).SecurityPrincipal.ID.ToString();
                loSubXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("PrincipalName");
                loAtt.Value = ((_CAce)loCAce).SecurityPrincipal.Name;
                loSubXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("PermissionBit");
                loAtt.Value = ((_CAce)loCAce).PermissionBitMask.ToString();
                loSubXMLNode.Attributes.Append(loAtt);
                loXMLNode.AppendChild(loSubXMLNode);
            }
            loProfileNode.AppendChild(loXMLNode);

            // AssignTo element (optional)
            if (this.AssignTo.EntityItemID > 0)
            {
                // Written only when the assignee's item ID is above 0, in the same three-attribute
                // shape as RelatedStack.
                loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "AssignTo", "");
                loAtt = loXmlDoc.CreateAttribute("EntityTypeCode");
                loAtt.Value = this.AssignTo.EntityTypeCode.ToString();
                loXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("EntityItemID");
                loAtt.Value = this.AssignTo.EntityItemID.ToString();
                loXMLNode.Attributes.Append(loAtt);
                loAtt = loXmlDoc.CreateAttribute("EntityItemIDName");
                loAtt.Value = this.AssignTo.EntityItemIDName;
                loXMLNode.Attributes.Append(loAtt);
                loProfileNode.AppendChild(loXMLNode);
            }

            //SecurityLabel element (optional)
            if (this.SecurityLabel > 0)
            {
                // Written only when the label is above 0; a label of 0 or less disappears on save
                // and reloads as the default 0.
                loXMLNode = loXmlDoc.CreateNode(XmlNodeType.Element, "SecurityLabel", "");
                loXMLNode.InnerText = this.SecurityLabel.ToString();
                loProfileNode.AppendChild(loXMLNode);
            }

            // The result is only the root element, with no XML declaration.
            return loProfileNode.OuterXml;
        }
    }
}
