/*
 * Turns XML text into role definitions and user-to-role assignments, and writes the assignments
 * back out as XML. Roles.Load reads every UIRole element into Role objects keyed by role ID.
 * RoleUserMap.Load reads every UIRoleUserMap element into a user-ID-to-role-ID map.
 * RoleUserMap.Save writes the same element and attribute names, so its output can be passed back
 * to Load.
 */
using System;
using System.Collections.Generic;
using RENRATO;
using System.Xml;
using System.IO;

namespace RENRATO.DMS.RolesFramework
{
    public class Role
    {
        /// <summary>
        /// These fields are set only in the constructor and have no setters, so a Role cannot
        /// change after it is built.
        /// </summary>
        private int miRoleID;
        private string msRoleName;
        private bool mbAllowUserXML;

        public Role(int piRoleID, string psRoleName, bool pbAllowUserXML)
        {
            miRoleID = piRoleID;
            msRoleName = psRoleName;
            mbAllowUserXML = pbAllowUserXML;
        }

        public int ID
        {
            get
            {
                return miRoleID;
            }
        }

        public string Name
        {
            get
            {
                return msRoleName;
            }
        }

        public bool AllowUserXML
        {
            get
            {
                return mbAllowUserXML;
            }
        }
    }

    public class RoleUserMap
    {
        /// <summary>
        /// Keyed by user ID with the role ID as value, so a user has one role while a role can
        /// appear for many users.
        /// </summary>
        private Dictionary<int, int> moRoleUserMap;
        
        public RoleUserMap() 
        {
            moRoleUserMap = new Dictionary<int, int>();           
        }
        
        
        public void Load(string psXMLData)
        {
            int liRoleID;
            int liUserID;
            XmlDocument myXMLDocument;
            XmlNodeList myXmlNodeList;
            XmlNode myXmlNode;
            
            myXMLDocument = new XmlDocument();
            // With no resolver, loading never fetches external resources such as DTDs or entities.
            myXMLDocument.XmlResolver = null;
            myXMLDocument.LoadXml(psXMLData);
            myXmlNodeList = myXMLDocument.GetElementsByTagName("UIRoleUserMap");

            // Clearing comes after LoadXml, so malformed XML throws with the old map intact. A
            // missing attribute or non-numeric value throws partway through the loop instead,
            // leaving the map partly filled.
            moRoleUserMap.Clear();
            for(int i = 0; i < myXmlNodeList.Count; i++)
            {
                myXmlNode = myXmlNodeList[i];

                liUserID = Convert.ToInt32(myXmlNode.Attributes["UserID"].Value);
                liRoleID = Convert.ToInt32(myXmlNode.Attributes["UIRoleID"].Value);

                // Add throws ArgumentException on a repeated UserID, for example two elements both
                // with UserID="5".
                moRoleUserMap.Add(liUserID, liRoleID);
            }                        
        }

        
        public string Save()
        {
            string lsXMLData = string.Empty;
            TextWriter mytw = new StringWriter();            
            XmlTextWriter myXMLWriter = new XmlTextWriter(mytw);
            
            myXMLWriter.Indentation = 2;
            myXMLWriter.Formatting = Formatting.Indented;
            
            myXMLWriter.WriteStartDocument();

            myXMLWriter.WriteStartElement("UserUIRoles");
            // Elements come out in dictionary enumeration order, which Load does not depend on.
            foreach (KeyValuePair<int, int> loKeyValuePair in moRoleUserMap)
            {
                myXMLWriter.WriteStartElement("UIRoleUserMap");

                myXMLWriter.WriteAttributeString("UserID", loKeyValuePair.Key.ToString());
                myXMLWriter.WriteAttributeString("UIRoleID", loKeyValuePair.Value.ToString());

                myXMLWriter.WriteEndElement();
            }
            myXMLWriter.WriteEndElement();            
            
            // Flush pushes buffered output into the StringWriter before its text is read.
            myXMLWriter.Flush();
            lsXMLData =  mytw.ToString();

            myXMLWriter.Close();
            mytw.Close();

            return lsXMLData;
        }
        
        /// <summary>
        /// Returns the live dictionary, so callers' changes show up in the next Save.
        /// </summary>
        public Dictionary<int, int> Items
        {
            get
            {
                return moRoleUserMap;
            }
        }
    }

    public class Roles
    {
        Dictionary<int, Role> moRoleList;

        public Roles()
        {
            moRoleList = new Dictionary<int, Role>();
        }


        public void Load(string psXMLData)
        {
            int liRoleID;
            string lsRoleName;
            bool lbAllowUserXML;
            XmlDocument myXMLDocument;
            XmlNodeList myXmlNodeList;
            XmlNode myXmlNode;

            myXMLDocument = new XmlDocument();
            myXMLDocument.XmlResolver = null;
            myXMLDocument.LoadXml(psXMLData);
            myXmlNodeList = myXMLDocument.GetElementsByTagName("UIRole");

            moRoleList.Clear();
            for (int i = 0; i < myXmlNodeList.Count; i++)
            {
                myXmlNode = myXmlNodeList[i];

                liRoleID = Convert.ToInt32(myXmlNode.Attributes["ID"].Value);
                lsRoleName = myXmlNode.Attributes["Name"].Value;
                // Only the exact text "1" gives true; "true", "0" or "yes" all give false.
                lbAllowUserXML = myXmlNode.Attributes["AllowUserXML"].Value == "1";

                Role myRole = new Role(liRoleID, lsRoleName, lbAllowUserXML);
                // A repeated role ID throws, the same as a repeated user ID does in RoleUserMap.
                moRoleList.Add(liRoleID, myRole);
            }
        }


        public Dictionary<int, Role> Items
        {
            get
            {
                return moRoleList;
            }
        }
    }
}
