/*
 * Builds and runs an Infragistics ribbon from an XML description. Initialize binds the controller
 * to the UltraToolbarsManager and its ribbon and hooks tool clicks. Load parses the XML, and Paint
 * picks one ribbon element by id and builds the application menu, the tab item toolbar, and the
 * tabs and groups with their tools. Each tool is created once in the manager's shared Tools
 * collection, keyed by action ID, and then added as instances to menus, groups or popups, so
 * repeated IDs reuse one tool and shared properties such as Enabled apply to every instance.
 * Captions, icons and view-only permission come from the meta data manager's action collection.
 * Clicks are turned into ItemClicked events, Unload tears the ribbon down again, and the public
 * methods later show, hide, enable or rebuild tools by key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Collections;

using System.Xml;
using System.Xml.XPath;
using Infragistics.Win.UltraWinToolbars;
using RENRATO.DMS.Globals;
using ActionMeta = RENRATO.DMS.ActionMetaFramework;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using SDK = RENRATO.DMS.SDK;
using idms20;

namespace RENRATO.DMS.ControllerFramework
{
    public class DesktopRibbonBarController : IRibbonBarController
    {
        /// <summary>
        /// Fixed identifier returned by the ID property; nothing in this class changes it.
        /// </summary>
        private string msID ="DesktopRibbonBarController";
        private MetaDataManager moMetaDataManager = null;
        private SDK.SDKWrapper moSDKWrapper = null;
        /// <summary>
        /// Set by Initialize, and nearly every other method reads it or the ribbon taken from it,
        /// so Initialize must run before Paint, Unload or any of the show, hide or enable calls.
        /// </summary>
        private UltraToolbarsManager mutmToolbars = null;
        private Ribbon moRibbonBar = null;
        /// <summary>
        /// The option set opened by the most recent stateButtonBegin node. Later stateButton and
        /// stateButtonEnd nodes add their tools to it, so each run of state buttons must start with
        /// a stateButtonBegin earlier in paint order.
        /// </summary>
        private OptionSet moOptionSet = null;
        private Dictionary<string, int> moTabIDList;
        private ArrayList maActionListItemIDList;
        private ArrayList maActionIDList;
        /// <summary>
        /// Set by Load. Paint queries it, so Load must come first.
        /// </summary>
        private XmlDocument moXMLDoc = null;
        /// <summary>
        /// The ribbon element chosen by the last Paint call. PaintRibbon and PaintTabs read their
        /// sub-nodes from it.
        /// </summary>
        private XmlNode moXMLRibbonNode = null;

        // Event raised when a ribbon tool is clicked.
        public event EventHandler<ActionListItemClickedEventArgs> ItemClicked;

        /// <summary>
        /// Constructor
        /// </summary>
        public DesktopRibbonBarController()
        {
            maActionListItemIDList = new ArrayList();
            maActionIDList = new ArrayList();
            moTabIDList = new Dictionary<String, Int32>();
        }

        //Properties
        public string ID
        {
            get
            {
                return msID;
            }
        }

        /// <summary>
        /// Initializes the controller with the toolbars manager that hosts the ribbon.
        /// </summary>
        /// <param name="poMetaDataMgr">The meta data manager.</param>
        /// <param name="poSDKWrapper">The SDK wrapper.</param>
        /// <param name="poRibbonBar">The toolbars manager.</param>
        public void Initialize(MetaDataManager poMetaDataMgr, SDK.SDKWrapper poSDKWrapper, object poRibbonBar)
        {
            moMetaDataManager = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            // The object must be an UltraToolbarsManager, or this cast throws
            // InvalidCastException.
            mutmToolbars = (UltraToolbarsManager)poRibbonBar;
            mutmToolbars.ToolTipDisplayStyle = ToolTipDisplayStyle.Standard;
            // Each call adds another subscription, so calling Initialize twice on one manager
            // raises ItemClicked twice per click.
            mutmToolbars.ToolClick += new ToolClickEventHandler(mutmToolbars_ToolClick);
            moRibbonBar = mutmToolbars.Ribbon;
            // Tools set their images by keys such as "icDBList.png". These keys are resolved
            // against the two image lists assigned here, so the sizes match those lists.
            mutmToolbars.ImageSizeLarge = new Size(32, 32);
            mutmToolbars.ImageSizeSmall = new Size(16, 16);
            mutmToolbars.ImageListLarge = Desktop.Images32;
            mutmToolbars.ImageListSmall = Desktop.Images16;
        }

        /// <summary>
        /// /Loads the specified xml data.
        /// </summary>
        /// <param name="psXmlData">The ps XML data.</param>
        public void Load(string psXmlData)
        {
            moXMLDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the XML are not fetched
            // while parsing.
            moXMLDoc.XmlResolver = null;
            // Malformed XML makes LoadXml throw XmlException, and the exception propagates to the
            // caller.
            moXMLDoc.LoadXml(psXmlData);
        }

        /// <summary>
        /// Unloads this instance.
        /// </summary>
        public void Unload()
        {
            // Always works on index 0 because every RemoveAt shifts the rest down. Each group's
            // tool instances are cleared before the group is removed, and the tab is removed once
            // it has no groups left.
            while (moRibbonBar.Tabs.Count > 0)
            {
                while (moRibbonBar.Tabs[0].Groups.Count > 0)
                {
                    moRibbonBar.Tabs[0].Groups[0].Tools.Clear();
                    moRibbonBar.Tabs[0].Groups.RemoveAt(0);
                }
                moRibbonBar.Tabs.RemoveAt(0);
            }
            // Clears the tab item toolbar and the contextual tab groups so the next Paint starts
            // from an empty ribbon. PaintTabs adds a fresh group keyed "ContextualTabGroup" on
            // every call.
            moRibbonBar.TabItemToolbar.Tools.Clear();
            moRibbonBar.ContextualTabGroups.Clear();

            // Also empties the right-hand area of the application menu, which PaintDBList fills.
            ClearDBList();
        }

        /// <summary>
        /// Paints the specified ribbon bar ID.
        /// </summary>
        /// <param name="psRibbonBarID">The ribbon bar ID.</param>
        /// <param name="pbAddNavItems">if set to <c>true</c> [add nav items].</param>
        public void Paint(string psRibbonBarID, bool pbAddNavItems)
        {
            moXMLRibbonNode = moXMLDoc.SelectSingleNode("/ribbons/ribbon[@id='" + psRibbonBarID + "']");
            // An unknown ribbon ID returns early and leaves the ribbon exactly as it was.
            if (moXMLRibbonNode == null)
            {
                return;
            }
            // The Visible attribute is required, and Minimized is required only when Visible is
            // "1". A missing attribute makes the indexer return null, and reading Value then
            // throws.
            if (moXMLRibbonNode.Attributes["Visible"].Value == "1")
            {
                moRibbonBar.Visible = true;
                if (moXMLRibbonNode.Attributes["Minimized"].Value == "1")
                {
                    moRibbonBar.IsMinimized = true;
                }
                else
                {
                    moRibbonBar.IsMinimized = false;
                }
            }
            else
            {
                moRibbonBar.Visible = false;
            }
            // The ribbon content is built even when the ribbon is hidden, so showing it later
            // needs no repaint.
            PaintRibbon();

            // Navigation buttons go after the tab item toolbar content, so they appear at its end.
            if (pbAddNavItems)
            {
                AddNavigationItems();
            }
        }

        /// <summary>
        /// Looks up the shared amiUserLabel tool and sets its caption. For example, "guest" gives
        /// "User: guest" in white text. Any exception is caught and passed to ErrorDisplay instead
        /// of propagating.
        /// </summary>
        public void RefreshLoggedInUserName(string psUserName)
        {
            try
            {
                ToolBase loTool = null;
                if (mutmToolbars.Tools.Exists("amiUserLabel"))
                {
                    loTool = mutmToolbars.Tools["amiUserLabel"];
                }
                loTool.SharedProps.Caption = "User: " + psUserName;
                loTool.SharedProps.AppearancesSmall.Appearance.ForeColor = Color.White;
            }
            catch (Exception loException)
            {
                RENRATO.DMS.Globals.lanromexException lanromexException = new RENRATO.DMS.Globals.lanromexException(loException.Message,
                                      loException.Source, loException, 0, false, ErrorLevel.PermissionDenied);
                ErrorDisplay.ShowError(lanromexException);
            }
        }

        public void PaintDBList()
        {
            // Fetches every database connector from the SDK; each one becomes one numbered entry
            // in the menu's right-hand area.
            idms20.CDBConnectors loDBConnectors = moSDKWrapper.GetDBList(null);

            // The title label is created once in the shared Tools collection and reused on every
            // call.
            if (!mutmToolbars.Tools.Exists("DBListTitle"))
            {
                LabelTool DBListTitle = new LabelTool("DBListTitle");
                DBListTitle.SharedProps.Caption = StringRes.DBList;
                mutmToolbars.Tools.Add(DBListTitle);
            }

            ApplicationMenu loAppMenu = moRibbonBar.ApplicationMenu;
            loAppMenu.ToolAreaRight.Settings.ShowIconArea = Infragistics.Win.DefaultableBoolean.True;
            loAppMenu.ToolAreaRight.Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
            loAppMenu.ToolAreaRight.Settings.LabelDisplayStyle = LabelMenuDisplayStyle.AlwaysShow;
            // The right-hand area is emptied and the title added first, so each call rebuilds the
            // list from scratch instead of appending to it.
            loAppMenu.ToolAreaRight.Tools.Clear();
            loAppMenu.ToolAreaRight.Tools.AddTool("DBListTitle");

            // One shared amiOpenDB button serves every database. Each entry is a separate instance
            // of it, told apart by its instance caption and Tag.
            if (!mutmToolbars.Tools.Exists("amiOpenDB"))
            {
                CreateButtonTool("button", "amiOpenDB", "", "icDBList", true);
            }

            // Numbering starts at 1. With three connectors the captions read "1. <name>", "2.
            // <name>" and "3. <name>".
            int liDBIx = 1;
            for (int i = 0; i < loDBConnectors.Count; i++)
            {
                idms20.CDBConnector loDBConnector = loDBConnectors.Item(i);
                Infragistics.Win.UltraWinToolbars.ToolBase loTool = loAppMenu.ToolAreaRight.Tools.AddTool("amiOpenDB");
                loTool.InstanceProps.Caption = liDBIx.ToString() + ". " + loDBConnector.DBName;
                // The connector OID stored in Tag is what the click handler converts into the
                // selected item's EntityItemID.
                loTool.InstanceProps.Tag = loDBConnector.OID;
                // The instance image overrides the shared icon for Access, SQL Server and MySQL.
                // Any other database type keeps the shared "icDBList.png".
                if (loDBConnector.DBType == idms20.DBTypeEnum.dqtMSAccessDB)
                {
                    loTool.InstanceProps.AppearancesSmall.Appearance.Image = "icMsAccess.png";
                }
                else if (loDBConnector.DBType == idms20.DBTypeEnum.dqtMSSQLServerDB)
                {
                    loTool.InstanceProps.AppearancesSmall.Appearance.Image = "icMsSql.png";
                }
                else if (loDBConnector.DBType == idms20.DBTypeEnum.dqtMySQLDB)
                {
                    loTool.InstanceProps.AppearancesSmall.Appearance.Image = "icMySql.png";
                }
                liDBIx++;
            }

            // MaxWidth is set to 0 only for the Professional edition; other editions keep the
            // area's current width setting.
            if (Global.AppEdition == Editions.Professional)
            {
                loAppMenu.ToolAreaRight.MaxWidth = 0;
            }
        }

        /// <summary>
        /// Removes only the instances in the right-hand area. The shared tools stay in the manager,
        /// so PaintDBList can reuse them.
        /// </summary>
        public void ClearDBList()
        {
            ApplicationMenu loAppMenu = moRibbonBar.ApplicationMenu;
            loAppMenu.ToolAreaRight.Tools.Clear();
        }

        /// <summary>
        /// Resets the tabs.
        /// </summary>
        /// <param name="paTabIDs">The pa tab I ds.</param>
        public void ResetTabs(List<string> paTabIDs)
        {
            // BeginUpdate and EndUpdate batch the changes into a single repaint. Only tabs in the
            // contextual group are shown or hidden; normal tabs keep their state.
            mutmToolbars.BeginUpdate();
            // This lookup relies on PaintTabs having added the group, which it does on every Paint
            // that finds its ribbon element.
            ContextualTabGroup loGroup = moRibbonBar.ContextualTabGroups["ContextualTabGroup"];
            foreach (RibbonTab loTab in loGroup.Tabs)
            {
                // Keys are compared with List.Contains, so matching is exact and case-sensitive.
                // Any contextual tab whose key is not in the list is hidden.
                if (paTabIDs.Contains(loTab.Key))
                {
                    loTab.Visible = true;
                }
                else
                {
                    loTab.Visible = false;
                }
            }
            mutmToolbars.EndUpdate();
        }

        /// <summary>
        /// Only contextual tabs can be selected this way. An unknown ID, or the ID of a normal tab,
        /// is ignored.
        /// </summary>
        public void ActivateTab(string psTabID)
        {
            ContextualTabGroup loGroup = moRibbonBar.ContextualTabGroups["ContextualTabGroup"];
            if (loGroup.Tabs.Exists(psTabID))
            {
                moRibbonBar.SelectedTab = loGroup.Tabs[psTabID];
            }
        }

        /// <summary>
        /// Shows the group.
        /// </summary>
        /// <param name="psTabID">The tab ID.</param>
        /// <param name="psGroupID">The group ID.</param>
        public void ShowGroup(string psTabID, string psGroupID)
        {
            // Both keys must exist. A group is only created when its XML node has children, so IDs
            // of empty groups cannot be used here or in HideGroup.
            moRibbonBar.Tabs[psTabID].Groups[psGroupID].Visible = true;
        }

        /// <summary>
        /// Hides the group.
        /// </summary>
        /// <param name="psTabID">The tab ID.</param>
        /// <param name="psGroupID">The group ID.</param>
        public void HideGroup(string psTabID, string psGroupID)
        {
            moRibbonBar.Tabs[psTabID].Groups[psGroupID].Visible = false;
        }

        /// <summary>
        /// Rebuilds the amiNewStack popup from the SDK's stack entity list, one button per entity.
        /// Does nothing if no popup with that key was painted.
        /// </summary>
        public void RefreshStackDropDown()
        {
            if (mutmToolbars.Tools.Exists("amiNewStack"))
            {
                PopupMenuTool loMenuTool = (PopupMenuTool)mutmToolbars.Tools["amiNewStack"];
                loMenuTool.Tools.Clear();
                if (moSDKWrapper.StackEntityList.Count > 0)
                {
                    foreach (KeyValuePair<int, string> loItem in moSDKWrapper.StackEntityList)
                    {
                        // The entity key is appended after an underscore; key 5 gives
                        // "amiNewStack_5". The click handler cuts the key back to "amiNewStack" at
                        // the underscore to find the action meta data.
                        string lsActionItemID = "amiNewStack_" + loItem.Key.ToString();
                        // An existing tool keeps the caption it was first created with, because
                        // CreateButtonTool only sets captions on creation. Passing false disables
                        // these buttons for view-only users. No Tag is set, so a click reports
                        // EntityItemID 0.
                        CreateButtonTool("button", lsActionItemID, loItem.Value, "icNone", false);

                        if (mutmToolbars.Tools.Exists(lsActionItemID))
                        {
                            loMenuTool.Tools.AddTool(lsActionItemID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Visibility is a shared property, so it changes every instance of the tool in all menus
        /// and groups at once.
        /// </summary>
        public void ChangeVisibility(string psActionItemID, bool pbVisible)
        {
            if (mutmToolbars.Tools.Exists(psActionItemID))
            {
                ToolBase loTool = mutmToolbars.Tools[psActionItemID];
                if (loTool == null) return;
                if (pbVisible == true)
                {
                    loTool.SharedProps.Visible = true;
                }
                else
                {
                    loTool.SharedProps.Visible = false;
                }
            }
        }

        /// <summary>
        /// Changes the enable state.
        /// </summary>
        /// <param name="psActionItemID">The ps action item ID.</param>
        /// <param name="pbEnable">if set to <c>true</c> [pb enable].</param>
        public void ChangeEnableState(string psActionItemID, bool pbEnable)
        {
            // Only groups on the tabHome tab are searched; a tool placed only on other tabs is not
            // changed. Enabled is shared, though, so a hit here affects all instances of the tool.
            foreach (RibbonGroup loGroup in this.moRibbonBar.Tabs["tabHome"].Groups)
            {
                if (loGroup.Tools.Exists(psActionItemID))
                {
                    ToolBase loTool = loGroup.Tools[psActionItemID];
                    if (loTool == null) return;
                    // A request to enable is turned into a disable for view-only users when the
                    // action's meta data does not allow view-only use. A request to disable always
                    // applies.
                    if (pbEnable == true)
                    {
                        ActionMeta.ActionMetaData loActionMetaData = moMetaDataManager.ActionMetaDataCollection[psActionItemID];
                        if (Global.LoggedinUserIsViewOnly == true && loActionMetaData.AllowedForViewOnly == false)
                        {
                            pbEnable = false;
                        }
                    }
                    loTool.SharedProps.Enabled = pbEnable;
                }
            }
        }

        /// <summary>
        /// Paints the application menu, the tab item toolbar and the tabs.
        /// </summary>
        private void PaintRibbon()
        {
            // Painting happens inside one BeginUpdate/EndUpdate pair, so the menu, toolbar and
            // tabs appear together.
            mutmToolbars.BeginUpdate();
            // ".//" finds the first ApplicationMenu element at any depth under the ribbon element.
            // TabItemToolBar below is found the same way.
            XmlNode loAppMenuNode = moXMLRibbonNode.SelectSingleNode(".//ApplicationMenu");
            if (loAppMenuNode != null)
            {
                PaintApplicationMenu(loAppMenuNode);
            }
            XmlNode loTabItemToolbarNode = moXMLRibbonNode.SelectSingleNode(".//TabItemToolBar");
            if (loTabItemToolbarNode != null)
            {
                PaintTabItemToolbar(loTabItemToolbarNode);
            }
            // Tabs are painted even when the menu and toolbar nodes are absent.
            PaintTabs();
            mutmToolbars.EndUpdate();
        }

        /// <summary>
        /// Paints the left and footer areas of the application menu.
        /// </summary>
        /// <param name="poAppMenuNode">The application menu node.</param>
        private void PaintApplicationMenu(XmlNode poAppMenuNode)
        {
            ToolBase loTool = null;
            // Separators are not tools. A separator node sets this flag, and the next button gets
            // IsFirstInGroup, which draws a dividing line before it. The flag is shared by both
            // areas, so a trailing left-area separator marks the first footer button.
            bool lbMarkAsSeparator = false;
            string lsActionListItemID = "";
            ActionMeta.ActionMetaData loActionMetaData = null;

            if (poAppMenuNode.HasChildNodes)
            {
                ApplicationMenu loAppMenu = moRibbonBar.ApplicationMenu;
                moRibbonBar.ApplicationMenuButtonImage = Desktop.Images32.Images["icRibbonTop.png"];

                XmlNode loLeftAreaNode = poAppMenuNode.SelectSingleNode("./LeftArea");
                if (loLeftAreaNode != null)
                {
                    // Every child node, separators included, must be an element with an id
                    // attribute. A node without one makes the indexer return null, and reading
                    // Value throws.
                    foreach (XmlNode loNode in loLeftAreaNode.ChildNodes)
                    {
                        XmlAttributeCollection loAttributes = loNode.Attributes;
                        lsActionListItemID = loAttributes["id"].Value;
                        // In the Professional edition the amiNewDB entry is left out entirely.
                        if (Global.AppEdition == Editions.Professional && lsActionListItemID == "amiNewDB")
                        {
                            continue;
                        }
                        // The meta data lookup happens before the node name is checked, so
                        // separator IDs go through it as well.
                        loActionMetaData = moMetaDataManager.ActionMetaDataCollection[lsActionListItemID];
                        switch (loNode.Name)
                        {
                            case "button":
                                CreateButtonTool(loNode.Name, lsActionListItemID, loActionMetaData.Caption, loActionMetaData.IconID, loActionMetaData.AllowedForViewOnly);
                                // Checking for an existing instance keeps a repeated Paint from
                                // adding the same button to the menu area twice.
                                if (!loAppMenu.ToolAreaLeft.Tools.Exists(lsActionListItemID))
                                {
                                    loTool = loAppMenu.ToolAreaLeft.Tools.AddTool(lsActionListItemID);
                                }
                                else
                                {
                                    loTool = loAppMenu.ToolAreaLeft.Tools[lsActionListItemID];
                                }
                                if (lbMarkAsSeparator)
                                {
                                    loTool.InstanceProps.IsFirstInGroup = true;
                                    lbMarkAsSeparator = false;
                                }
                                break;
                            case "separator":
                                lbMarkAsSeparator = true;
                                break;
                        }
                    }
                }

                XmlNode loFooterAreaNode = poAppMenuNode.SelectSingleNode("./FooterArea");
                if (loFooterAreaNode != null)
                {
                    foreach (XmlNode loNode in loFooterAreaNode.ChildNodes)
                    {
                        XmlAttributeCollection loAttributes = loNode.Attributes;
                        lsActionListItemID = loAttributes["id"].Value;
                        loActionMetaData = moMetaDataManager.ActionMetaDataCollection[lsActionListItemID];
                        switch (loNode.Name)
                        {
                            case "button":
                                CreateButtonTool(loNode.Name, lsActionListItemID, loActionMetaData.Caption, loActionMetaData.IconID, loActionMetaData.AllowedForViewOnly);
                                if (!loAppMenu.FooterToolbar.Tools.Exists(lsActionListItemID))
                                {
                                    loTool = loAppMenu.FooterToolbar.Tools.AddTool(lsActionListItemID);
                                }
                                else
                                {
                                    loTool = loAppMenu.FooterToolbar.Tools[lsActionListItemID];
                                }
                                // Footer buttons show both image and text; left-area buttons keep
                                // the default style.
                                loTool.InstanceProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                                if (lbMarkAsSeparator)
                                {
                                    loTool.InstanceProps.IsFirstInGroup = true;
                                    lbMarkAsSeparator = false;
                                }
                                break;
                            case "separator":
                                lbMarkAsSeparator = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints the tab item toolbar.
        /// </summary>
        /// <param name="poTabItemToolbarNode">The tab item toolbar node.</param>
        private void PaintTabItemToolbar(XmlNode poTabItemToolbarNode)
        {
            ToolBase loTool = null;
            bool lbMarkAsSeparator = false;
            string lsActionListItemID = "";
            ActionMeta.ActionMetaData loActionMetaData = null;

            // Only label and separator nodes produce anything here. The meta data lookup still
            // runs for every child, so each one needs an id attribute.
            foreach (XmlNode loNode in poTabItemToolbarNode.ChildNodes)
            {
                XmlAttributeCollection loAttributes = loNode.Attributes;
                lsActionListItemID = loAttributes["id"].Value;
                loActionMetaData = moMetaDataManager.ActionMetaDataCollection[lsActionListItemID];
                switch (loNode.Name)
                {
                    case "label":
                        CreateLabelTool(lsActionListItemID, loActionMetaData.Caption, loActionMetaData.IconID);
                        // The label is added as a new instance and shown bold with image and text.
                        loTool = moRibbonBar.TabItemToolbar.Tools.AddTool(lsActionListItemID);
                        loTool.InstanceProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                        loTool.InstanceProps.AppearancesSmall.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        if (lbMarkAsSeparator)
                        {
                            loTool.InstanceProps.IsFirstInGroup = true;
                            lbMarkAsSeparator = false;
                        }
                        break;
                    case "separator":
                        lbMarkAsSeparator = true;
                        break;
                }
            }
        }

        private void PaintLoggedInUserName()
        {
        }

        /// <summary>
        /// Adds the previous and next navigation buttons to the tab item toolbar.
        /// </summary>
        private void AddNavigationItems()
        {
            // Adds amiPrevious, then amiNext, at normal size. Both are ordinary buttons governed
            // by the view-only rule in CreateButtonTool.
            ToolBase loTool = null;
            string lsActionListItemID = "";

            lsActionListItemID = "amiPrevious";
            ActionMeta.ActionMetaData loActionMetaData = moMetaDataManager.ActionMetaDataCollection[lsActionListItemID];
            CreateButtonTool("button", lsActionListItemID, loActionMetaData.Caption, loActionMetaData.IconID, loActionMetaData.AllowedForViewOnly);
            loTool = moRibbonBar.TabItemToolbar.Tools.AddTool(lsActionListItemID);
            loTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;

            lsActionListItemID = "amiNext";
            loActionMetaData = moMetaDataManager.ActionMetaDataCollection[lsActionListItemID];
            CreateButtonTool("button", lsActionListItemID, loActionMetaData.Caption, loActionMetaData.IconID, loActionMetaData.AllowedForViewOnly);
            loTool = moRibbonBar.TabItemToolbar.Tools.AddTool(lsActionListItemID);
            loTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
        }

        /// <summary>
        /// Paints the tabs and their groups.
        /// </summary>
        private void PaintTabs()
        {
            string lsTabID, lsGroupID;
            RibbonTab loTab = null;
            RibbonGroup loGroup = null;
            // Selects every tab element that sits directly under a tabs element anywhere below the
            // ribbon element, in document order.
            XmlNodeList loTabNodes = moXMLRibbonNode.SelectNodes(".//tabs/tab");

            // The contextual group is created before the empty check. That way ResetTabs and
            // ActivateTab can still find it by key when the XML defines no tabs.
            ContextualTabGroup loContextualTabGroup = new ContextualTabGroup("ContextualTabGroup");
            moRibbonBar.ContextualTabGroups.Add(loContextualTabGroup);
            loContextualTabGroup.Caption = "";

            if (loTabNodes.Count == 0)
            {
                return;
            }

            foreach (XmlNode loTabNode in loTabNodes)
            {
                lsTabID = loTabNode.Attributes["id"].Value;
                loTab = moRibbonBar.Tabs.Add(lsTabID);
                loTab.Caption = loTabNode.Attributes["label"].Value;
                // Tag 1 marks a normal tab and 0 a contextual one.
                loTab.Tag = 0;
                // Any type other than "normal" is treated as contextual. Such a tab joins the
                // contextual group and stays hidden until ResetTabs lists its key.
                if (loTabNode.Attributes["type"].Value == "normal")
                {
                    loTab.Tag = 1;
                    loTab.Visible = loTabNode.Attributes["visible"].Value == "1";
                }
                else
                {
                    loContextualTabGroup.Tabs.Add(loTab);
                    loTab.Visible = false;
                }

                foreach (XmlNode loGroupNode in loTabNode.ChildNodes)
                {
                    // Group nodes with no children create no ribbon group at all.
                    if (loGroupNode.HasChildNodes)
                    {
                        lsGroupID = loGroupNode.Attributes["id"].Value;
                        loGroup = loTab.Groups.Add(lsGroupID);
                        loGroup.Caption = loGroupNode.Attributes["label"].Value;
                        PaintGroupItems(loGroup, loGroupNode);
                        // Visibility is applied after the items are painted, so a hidden group
                        // still holds all its tools.
                        loGroup.Visible = loGroupNode.Attributes["visible"].Value == "1";
                    }
                }
            }
        }

        /// <summary>
        /// Paints the items of a ribbon group.
        /// </summary>
        /// <param name="poGroup">The ribbon group.</param>
        /// <param name="poGroupNode">The group node.</param>
        private void PaintGroupItems(RibbonGroup poGroup, XmlNode poGroupNode)
        {
            // The separator flag is consumed by the next item of any kind, whether a button,
            // button group or popup, and then cleared.
            bool lbMarkAsSeparator = false;

            foreach (XmlNode loNode in poGroupNode.ChildNodes)
            {
                string lsActionListItemID = loNode.Attributes["id"].Value;
                switch (loNode.Name)
                {
                    case "separator":
                        lbMarkAsSeparator = true;
                        break;
                    case "button":
                    case "stateButtonBegin":
                    case "stateButton":
                    case "stateButtonEnd":
                        CreateButtons(poGroup, loNode, lsActionListItemID, lbMarkAsSeparator);
                        lbMarkAsSeparator = false;
                        break;
                    case "buttonGroup":
                        // The vertical layout applies to the whole ribbon group, not only to the
                        // tools of this button group.
                        poGroup.LayoutDirection = RibbonGroupToolLayoutDirection.Vertical;
                        PaintButtonGroupItems(poGroup, loNode, lbMarkAsSeparator);
                        lbMarkAsSeparator = false;
                        break;
                    case "SplitButton":
                    case "DropDown":
                        PaintSplitDropDownButton(poGroup, loNode, lbMarkAsSeparator);
                        lbMarkAsSeparator = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Paints a split button or drop down and its items.
        /// </summary>
        /// <param name="poGroup">The ribbon group.</param>
        /// <param name="poItemNode">The item node.</param>
        /// <param name="pbMarkAsSeparator">if set to <c>true</c> the tool starts a new group.</param>
        private void PaintSplitDropDownButton(RibbonGroup poGroup, XmlNode poItemNode, bool pbMarkAsSeparator)
        {
            ActionMeta.ActionMetaData loActionMetaData = null;
            PopupMenuTool loPopupMenuTool = null;
            ToolBase loTool = null;
            bool lbMarkAsSeparator = false;

            // The popup's own id, size attribute and meta data come from the SplitButton or
            // DropDown node itself.
            loActionMetaData = moMetaDataManager.ActionMetaDataCollection[poItemNode.Attributes["id"].Value];
            // The node name decides the arrow style: "SplitButton" gets a segmented arrow,
            // "DropDown" the default one. The style is only applied when the popup is first
            // created.
            loPopupMenuTool = CreatePopupMenuTool(loActionMetaData.ID, loActionMetaData.Caption, loActionMetaData.IconID, poItemNode.Name);
            if (!poGroup.Tools.Exists(loActionMetaData.ID))
            {
                loTool = poGroup.Tools.AddTool(loActionMetaData.ID);
            }
            else
            {
                loTool = poGroup.Tools[loActionMetaData.ID];
            }
            if (pbMarkAsSeparator)
            {
                loTool.InstanceProps.IsFirstInGroup = true;
            }
            if (poItemNode.Attributes["size"].Value == "large")
            {
                loTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            }
            else
            {
                loTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
            }
            // Enabled is recomputed on every paint, so a change of user role takes effect on the
            // next Paint.
            if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
            {
                loTool.SharedProps.Enabled = false;
            }
            else
            {
                loTool.SharedProps.Enabled = true;
            }

            lbMarkAsSeparator = false;
            foreach (XmlNode loNode in poItemNode.ChildNodes)
            {
                string lsActionListItemID = loNode.Attributes["id"].Value;
                // Meta data is looked up for every child, including separators, so each child
                // needs an id that the collection can resolve.
                ActionMeta.ActionMetaData loItemMetaData = moMetaDataManager.ActionMetaDataCollection[lsActionListItemID];
                switch (loNode.Name)
                {
                    case "separator":
                        lbMarkAsSeparator = true;
                        break;
                    case "button":
                    case "stateButtonBegin":
                    case "stateButton":
                    case "stateButtonEnd":
                        CreateButtons(loPopupMenuTool, loNode, lsActionListItemID, lbMarkAsSeparator);
                        lbMarkAsSeparator = false;
                        break;
                    case "SplitButton":
                    case "DropDown":
                        // A nested SplitButton or DropDown is created and added as a sub-menu
                        // instance, but its own child nodes are not read here.
                        CreatePopupMenuTool(lsActionListItemID, loItemMetaData.Caption, loItemMetaData.IconID, loNode.Name);
                        if (!loPopupMenuTool.Tools.Exists(lsActionListItemID))
                        {
                            loPopupMenuTool.Tools.AddTool(lsActionListItemID);
                        }
                        lbMarkAsSeparator = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Paints the items of a button group.
        /// </summary>
        /// <param name="poGroup">The ribbon group.</param>
        /// <param name="poItemNode">The button group node.</param>
        /// <param name="pbMarkasSeparator">if set to <c>true</c> the first tool starts a new group.</param>
        private void PaintButtonGroupItems(RibbonGroup poGroup, XmlNode poItemNode, bool pbMarkasSeparator)
        {
            ToolBase loTool = null;
            // Starts from the flag passed in, so a separator placed just before the button group
            // marks its first button.
            bool lbMarkAsSeparator = pbMarkasSeparator;

            foreach (XmlNode loNode in poItemNode.ChildNodes)
            {
                string lsActionListItemID = loNode.Attributes["id"].Value;
                switch (loNode.Name)
                {
                    case "separator":
                        lbMarkAsSeparator = true;
                        break;
                    case "button":
                    case "stateButtonBegin":
                    case "stateButton":
                    case "stateButtonEnd":
                        loTool = CreateButtons(poGroup, loNode, lsActionListItemID, lbMarkAsSeparator);
                        // Every button gets the button group node's id as its ButtonGroup, which
                        // keeps the buttons of one group together in the ribbon layout. Child
                        // nodes of other kinds are ignored.
                        loTool.InstanceProps.ButtonGroup = poItemNode.Attributes["id"].Value;
                        lbMarkAsSeparator = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a button or state button and adds it to a ribbon group or popup menu.
        /// </summary>
        /// <param name="poParentObject">The ribbon group or popup menu.</param>
        /// <param name="loNode">The button node.</param>
        /// <param name="psActionListItemID">The action list item ID.</param>
        /// <param name="pbMarkAsSeparator">if set to <c>true</c> the tool starts a new group.</param>
        /// <returns>The tool instance added to the parent.</returns>
        private ToolBase CreateButtons(object poParentObject, XmlNode loNode, string psActionListItemID, bool pbMarkAsSeparator)
        {
            RibbonGroup loGroup = null;
            PopupMenuTool loPopupMenuTool = null;
            ToolBase loTool = null;
            // Creates the shared tool (plus option set membership for state buttons), adds an
            // instance to the parent group or popup, and then applies the size and separator
            // attributes to that instance.
            ActionMeta.ActionMetaData loActionMetaData = moMetaDataManager.ActionMetaDataCollection[psActionListItemID];

            switch (loNode.Name)
            {
                case "button":
                    CreateButtonTool(loNode.Name, psActionListItemID, loActionMetaData.Caption, loActionMetaData.IconID, loActionMetaData.AllowedForViewOnly);
                    break;
                case "stateButtonBegin":
                case "stateButton":
                case "stateButtonEnd":
                    if (loNode.Name == "stateButtonBegin")
                    {
                        // Each stateButtonBegin opens a new option set keyed by the current count;
                        // with two sets present, the new key is "OptionSet2". The following state
                        // buttons join it until the next stateButtonBegin.
                        int liOptionSetIx = mutmToolbars.OptionSets.Add(false, "OptionSet" + mutmToolbars.OptionSets.Count.ToString());
                        moOptionSet = mutmToolbars.OptionSets[liOptionSetIx];
                    }
                    CreateButtonTool(loNode.Name, psActionListItemID, loActionMetaData.Caption, loActionMetaData.IconID, loActionMetaData.AllowedForViewOnly);
                    // The existence check keeps a repeated Paint from adding the same tool to its
                    // option set twice.
                    if (!moOptionSet.Tools.Exists(psActionListItemID))
                    {
                        moOptionSet.Tools.AddTool(psActionListItemID);
                    }
                    break;
            }

            // Any parent that is not a RibbonGroup is cast to PopupMenuTool, so other types throw
            // InvalidCastException.
            if (poParentObject is RibbonGroup)
            {
                loGroup = (RibbonGroup)poParentObject;
                if (!loGroup.Tools.Exists(psActionListItemID))
                {
                    loTool = loGroup.Tools.AddTool(psActionListItemID);
                }
                else
                {
                    loTool = loGroup.Tools[psActionListItemID];
                }
            }
            else
            {
                loPopupMenuTool = (PopupMenuTool)poParentObject;
                if (!loPopupMenuTool.Tools.Exists(psActionListItemID))
                {
                    loTool = loPopupMenuTool.Tools.AddTool(psActionListItemID);
                }
                else
                {
                    loTool = loPopupMenuTool.Tools[psActionListItemID];
                }
            }

            // Every button node needs a size attribute. Any value other than "large" gives normal
            // size.
            if (loNode.Attributes["size"].Value == "large")
            {
                loTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;
            }
            else
            {
                loTool.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Normal;
            }
            // This only ever sets the flag. An instance that already had IsFirstInGroup from an
            // earlier paint keeps it.
            if (pbMarkAsSeparator)
            {
                loTool.InstanceProps.IsFirstInGroup = true;
            }
            return loTool;
        }

        /// <summary>
        /// Creates a button or state button tool in the toolbars manager if it does not exist yet.
        /// </summary>
        /// <param name="lsButtonStyle">The button style.</param>
        /// <param name="psID">The tool ID.</param>
        /// <param name="psCaption">The caption.</param>
        /// <param name="psIconID">The icon ID.</param>
        /// <param name="pbAllowedForViewOnly">if set to <c>true</c> the tool is enabled for view only users.</param>
        private void CreateButtonTool(string lsButtonStyle, string psID, string psCaption, string psIconID, bool pbAllowedForViewOnly)
        {
            ToolBase loTool = null;
            // A new tool gets its caption and icons once. An existing tool keeps them, and only
            // its Enabled state is recomputed below.
            if (!mutmToolbars.Tools.Exists(psID))
            {
                if (lsButtonStyle == "button")
                {
                    loTool = new ButtonTool(psID);
                }
                else if (lsButtonStyle.StartsWith("stateButton"))
                {
                    loTool = new StateButtonTool(psID);
                }
                loTool.SharedProps.Caption = psCaption;
                // The icon ID gains the ".png" extension; for example "icDBList" becomes
                // "icDBList.png", a key in the image lists set by Initialize.
                psIconID += ".png";
                loTool.SharedProps.AppearancesLarge.Appearance.Image = psIconID;
                loTool.SharedProps.AppearancesSmall.Appearance.Image = psIconID;
                mutmToolbars.Tools.Add(loTool);
            }
            else
            {
                loTool = mutmToolbars.Tools[psID];
            }

            // View-only users get the tool disabled unless the action allows view-only use;
            // everyone else gets it enabled. Because Enabled is shared, this covers every
            // instance.
            if (Global.LoggedinUserIsViewOnly && !pbAllowedForViewOnly)
            {
                loTool.SharedProps.Enabled = false;
            }
            else
            {
                loTool.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Creates a popup menu tool in the toolbars manager if it does not exist yet.
        /// </summary>
        /// <param name="psID">The tool ID.</param>
        /// <param name="psCaption">The caption.</param>
        /// <param name="psIconID">The icon ID.</param>
        /// <param name="psDropDownStyle">The drop down style.</param>
        /// <returns>The popup menu tool.</returns>
        private PopupMenuTool CreatePopupMenuTool(string psID, string psCaption, string psIconID, string psDropDownStyle)
        {
            PopupMenuTool loPopupMenuTool = null;
            // An existing tool with this key is cast to PopupMenuTool, so the key must not already
            // belong to another kind of tool.
            if (!mutmToolbars.Tools.Exists(psID))
            {
                loPopupMenuTool = new PopupMenuTool(psID);
                loPopupMenuTool.SharedProps.Caption = psCaption;
                psIconID += ".png";
                if (psDropDownStyle == "SplitButton")
                {
                    loPopupMenuTool.DropDownArrowStyle = DropDownArrowStyle.Segmented;
                }
                loPopupMenuTool.SharedProps.AppearancesLarge.Appearance.Image = psIconID;
                loPopupMenuTool.SharedProps.AppearancesSmall.Appearance.Image = psIconID;
                mutmToolbars.Tools.Add(loPopupMenuTool);
            }
            else
            {
                loPopupMenuTool = (PopupMenuTool)mutmToolbars.Tools[psID];
            }
            return loPopupMenuTool;
        }

        /// <summary>
        /// Creates a label tool in the toolbars manager if it does not exist yet.
        /// </summary>
        /// <param name="psID">The tool ID.</param>
        /// <param name="psCaption">The caption.</param>
        /// <param name="psIconID">The icon ID.</param>
        private void CreateLabelTool(string psID, string psCaption, string psIconID)
        {
            ToolBase loTool = null;
            // Labels are only created, never updated. Unlike buttons, no Enabled state is set
            // here.
            if (!mutmToolbars.Tools.Exists(psID))
            {
                loTool = new LabelTool(psID);
                loTool.SharedProps.Caption = psCaption;
                psIconID += ".png";
                loTool.SharedProps.AppearancesLarge.Appearance.Image = psIconID;
                loTool.SharedProps.AppearancesSmall.Appearance.Image = psIconID;
                mutmToolbars.Tools.Add(loTool);
            }
        }

        /// <summary>
        /// Sets the enabled state of a tool according to the required application state.
        /// </summary>
        /// <param name="poToolBase">The tool.</param>
        /// <param name="psRequiredAppState">The required application state.</param>
        private void SetToolEnabledState(ToolBase poToolBase, string psRequiredAppState)
        {
            // "0" always enables the tool. "1" and "2" test bit 0 and bit 1 of the application
            // state: with state 3 both enable, with state 2 only "2" does. Any other value leaves
            // Enabled unchanged.
            switch (psRequiredAppState)
            {
                case "0":
                    poToolBase.SharedProps.Enabled = true;
                    break;
                case "1":
                    if (((int)Global.AppState & 1) > 0)
                    {
                        poToolBase.SharedProps.Enabled = true;
                    }
                    else
                    {
                        poToolBase.SharedProps.Enabled = false;
                    }
                    break;
                case "2":
                    if (((int)Global.AppState & 2) > 0)
                    {
                        poToolBase.SharedProps.Enabled = true;
                    }
                    else
                    {
                        poToolBase.SharedProps.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the ToolClick event of the toolbars manager and raises ItemClicked.
        /// </summary>
        private void mutmToolbars_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                string lsParentID = string.Empty;
                // The parent ID is the owning popup menu's key or the ribbon group's key. Tools
                // owned by neither report an empty parent ID.
                if (e.Tool.OwnerIsMenu)
                {
                    lsParentID = e.Tool.OwningMenu.Key;
                }
                else if (e.Tool.OwnerIsRibbonGroup)
                {
                    lsParentID = e.Tool.OwningRibbonGroup.Key;
                }

                string lsActionListItemID = e.Tool.Key;
                string lsActionMetaID = lsActionListItemID;
                // The key is cut at its first underscore to find the meta data entry;
                // "amiNewStack_5" becomes "amiNewStack". A key that starts with an underscore is
                // left whole, because index 0 fails the test.
                int liSeparatorIx = lsActionMetaID.IndexOf("_");
                if (liSeparatorIx > 0)
                {
                    lsActionMetaID = lsActionMetaID.Substring(0, liSeparatorIx);
                }
                string lsActionID = moMetaDataManager.ActionMetaDataCollection[lsActionMetaID].ActionID;

                SelectedItems loSelectedItems = new SelectedItems();
                UIEntityItem loEntityItem = new UIEntityItem();
                // Database entries carry the connector OID in Tag. A tool with no Tag gives 0,
                // since Convert.ToInt32 maps null to 0, and a non-numeric Tag throws into the
                // catch below.
                loEntityItem.EntityItemID = Convert.ToInt32(e.Tool.InstanceProps.Tag);
                loSelectedItems.Add(loEntityItem);

                // Copying the delegate first means a subscriber removed between the null check and
                // the call cannot cause a null invocation.
                EventHandler<ActionListItemClickedEventArgs> loHandler = ItemClicked;
                if (loHandler != null)
                {
                    loHandler(sender, new ActionListItemClickedEventArgs(lsParentID, lsActionListItemID, lsActionID, loSelectedItems));
                }
            }
            catch (Exception loException)
            {
                // Exceptions from the meta data lookup, the Tag conversion or any ItemClicked
                // subscriber end up here and are shown through ErrorDisplay instead of reaching
                // the toolbars manager.
                RENRATO.DMS.Globals.lanromexException lanromexException = new RENRATO.DMS.Globals.lanromexException(loException.Message,
                                      loException.Source, loException, 0, false, ErrorLevel.PermissionDenied);
                ErrorDisplay.ShowError(lanromexException);
            }
        }
    }
}
