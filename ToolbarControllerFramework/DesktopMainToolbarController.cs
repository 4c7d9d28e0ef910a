/*
 * Builds and drives the desktop's Infragistics toolbars, mini toolbar and context menus from
 * action-list metadata, and turns tool clicks and value changes into ItemClicked events.
 * Initialize must run first: it stores the metadata manager, configures the UltraToolbarsManager
 * passed in and attaches its tool events. Paint then looks up each named action list and routes it
 * by type to LoadToolBar, LoadMiniToolbar or LoadContextMenu. Those loaders create each shared
 * tool once in the manager's Tools collection through the Create helpers, add an instance of it to
 * a toolbar or menu, and apply the view-only permission rule. Later calls change visibility,
 * enabled or checked state by tool key, and Remove or Clear take the tools down again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.ActionMetaFramework;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ToolbarControllerFramework
{
    /// <summary>
    /// Holds one UltraToolbarsManager for its whole life; fields such as moToolbar and moOptionSet
    /// are working state reused from one loader call to the next, not storage kept per toolbar.
    /// </summary>
    public class DesktopMainToolbarController : IMainToolbarController
    {
        #region "Ultra Constant"
        /// <summary>
        /// Key of the one shared label tool that serves both as the toolbar title and as the spring
        /// that takes up free row width; the click handler ignores clicks on it.
        /// </summary>
        private const string C_TITLE_KEY = "lblTitleKey";
        /// <summary>
        /// Public key that the click handler ignores, like the title key; this class does not
        /// create a tool with it itself.
        /// </summary>
        public const string C_SPACER = "lblSpacer";
        #endregion

        #region "Member Variables"
        /// <summary>
        /// Fixed identifier returned by ID, set once in the constructor.
        /// </summary>
        private string msID;
        private MetaDataManager moMetaDataManager;
        /// <summary>
        /// The manager handed to Initialize; the public methods other than ID all use it, so
        /// Initialize has to have run before any of them.
        /// </summary>
        private UltraToolbarsManager mutmToolbars;
        /// <summary>
        /// Last toolbar added by LoadToolBar or looked up by Remove; each of those calls overwrites
        /// it.
        /// </summary>
        private UltraToolbar moToolbar;
        /// <summary>
        /// Set only when the title label is first created; if the key already existed it keeps its
        /// earlier value.
        /// </summary>
        private LabelTool mlblTitle;
        /// <summary>
        /// Option set being filled by the current run of state buttons; as a field it keeps its
        /// value from one item to the next and from one loader call to the next, so a
        /// StateButtonEnd joins the set opened by the most recent StateButton.
        /// </summary>
        private OptionSet moOptionSet;

        private ActionListManager moActionListManager;
        private ActionMetaDataCollection moActionMetaDataCollection;
        /// <summary>
        /// Keys of the popup menus made by LoadContextMenu; the dropdown handlers check it to tell
        /// context menus from other dropdown tools. A key is added only when its menu is first
        /// created, so repainting the same list adds no duplicate.
        /// </summary>
        private List<string> moContextMenuList;
        #endregion

        #region "Events"
        /// <summary>
        /// Raised for both a click and a value change, with the sender passed on from the toolbar
        /// manager's event.
        /// </summary>
        public event EventHandler<ActionListItemClickedEventArgs> ItemClicked;

        /// <summary>
        /// Raised before a registered context menu drops down; a handler may set Cancel on the args
        /// to keep it closed.
        /// </summary>
        public event EventHandler<ContextMenuPopupEventArgs> BeforeContextMenuPopup;

        /// <summary>
        /// Raised after a registered context menu has closed, with empty EventArgs.
        /// </summary>
        public event EventHandler AfterContextMenuClose;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Sets only defaults; the toolbar manager and the metadata stay unset until Initialize.
        /// </summary>
        public DesktopMainToolbarController()
        {
            msID = "DesktopMainToolbarController";
            moMetaDataManager = null;
            moActionListManager = null;
            moActionMetaDataCollection = null;
            // Created here so the dropdown handlers can query it before any context menu exists.
            moContextMenuList = new List<string>();
        }
        #endregion

        #region "Interface Implementation"
        #region "Properties"
        public string ID
        {
            get { return msID; }
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// The cast throws InvalidCastException unless the object is an UltraToolbarsManager. The
        /// handlers are attached with +=, so calling Initialize again on the same manager attaches
        /// them a second time and each click then raises ItemClicked twice.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataManger,
                               object poToolbarManager)
        {
            moMetaDataManager = poMetaDataManger;

            mutmToolbars = (UltraToolbarsManager)poToolbarManager;

            // Tools name their image by key (IconID plus ".png"), looked up in these two image
            // lists; with large images off below, toolbars draw the small list.
            mutmToolbars.ImageSizeLarge = new Size(32, 32);
            mutmToolbars.ImageSizeSmall = new Size(16, 16);
            mutmToolbars.ImageListLarge = Globals.Desktop.Images32;
            mutmToolbars.ImageListSmall = Globals.Desktop.Images16;

            mutmToolbars.UseLargeImagesOnToolbar = false;
            // No runtime customization and locked toolbars, so users cannot move, hide or edit
            // what the loaders build.
            mutmToolbars.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            mutmToolbars.LockToolbars = true;
            mutmToolbars.Style = ToolbarStyle.Office2007;

            // Every tool event the class reacts to arrives through these four handlers.
            mutmToolbars.ToolClick += new ToolClickEventHandler(mutmToolbars_ToolClick);
            mutmToolbars.ToolValueChanged += new ToolEventHandler(mutmToolbars_ToolValueChanged);
            mutmToolbars.BeforeToolDropdown += new BeforeToolDropdownEventHandler(mutmToolbars_BeforeToolDropdown);
            mutmToolbars.AfterToolCloseup += new ToolDropdownEventHandler(mutmToolbars_AfterToolCloseup);

            // Cached for the loaders' metadata lookups and for LoadContextMenu's list lookup;
            // Paint and the public methods read the same properties through moMetaDataManager each
            // time.
            moActionListManager = moMetaDataManager.ActionListManager;
            moActionMetaDataCollection = moMetaDataManager.ActionMetaDataCollection;
        }

        /// <summary>
        /// Names that are not keys of ActionLists are skipped, and lists of a type other than
        /// Normal, Mini or Context produce nothing. The title caption is used only for Normal
        /// lists. Example: ["main", "ctx"] with main of type Normal and ctx of type Context builds
        /// one docked toolbar and one popup menu, in that order.
        /// </summary>
        public void Paint(string[] paActionLists,
                          string psTitleCaption)
        {
            NewActionList loActionList;
            foreach (string lsActionList in paActionLists)
            {
                if (moMetaDataManager.ActionListManager.ActionLists.ContainsKey(lsActionList))
                {
                    loActionList = moMetaDataManager.ActionListManager.ActionLists[lsActionList];
                    if (loActionList.Type == ToolbarType.Normal)
                    {
                        // The returned toolbar is not used here; it is also left in moToolbar.
                        LoadToolBar(loActionList, psTitleCaption);
                    }
                    else if (loActionList.Type == ToolbarType.Mini)
                    {
                        LoadMiniToolbar(loActionList);
                    }
                    else if (loActionList.Type == ToolbarType.Context)
                    {
                        LoadContextMenu(loActionList);
                    }                    
                }
            }
        }

        public void Hide()
        {
            // Hides only the first toolbar in the manager's collection, which is the first one
            // added; indexing 0 fails when the collection is empty, for example after Clear.
            mutmToolbars.Toolbars[0].Visible = false; ;
        }

        public void Show()
        {
            // Shows the same first toolbar that Hide acts on.
            mutmToolbars.Toolbars[0].Visible = true;
        }

        /// <summary>
        /// Works on SharedProps, so the tool is shown or hidden on every toolbar and menu holding
        /// an instance; a key that is not in Tools is ignored. A tool hidden per instance by a
        /// loader (InstanceProps.Visible) stays hidden on that instance.
        /// </summary>
        public void ChangeVisibility(string psActionItemID,
                                     bool pbVisible)
        {
            if (mutmToolbars.Tools.Exists(psActionItemID))
            {
                ToolBase loTool = mutmToolbars.Tools[psActionItemID];
                if (loTool == null)
                {
                    return;
                }

                if (pbVisible)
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
        /// Disabling is applied as asked, but enabling still obeys the view-only rule. Example:
        /// pbEnabled true, the user is view-only and the action's AllowedForViewOnly is false, so
        /// pbEnabled becomes false and the tool stays disabled. Unknown keys are ignored.
        /// </summary>
        public void ChangeEnabledState(string psActionItemID,
                                       bool pbEnabled)
        {
            if (mutmToolbars.Tools.Exists(psActionItemID))
            {
                ToolBase loTool = mutmToolbars.Tools[psActionItemID];
                if (loTool != null)
                {
                    if (pbEnabled)
                    {
                        // The tool key is used directly as the metadata key for this lookup.
                        ActionMetaData loActionMetaData = moMetaDataManager.ActionMetaDataCollection[psActionItemID];
                        if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                        {
                            pbEnabled = false;
                        }
                    }

                    loTool.SharedProps.Enabled = pbEnabled;
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when the key names a tool that is not a
        /// StateButtonTool; an unknown key is ignored.
        /// </summary>
        public void ChangeStateButtonState(string psActionItemID,
                                           bool pbPressed)
        {
            if (mutmToolbars.Tools.Exists(psActionItemID))
            {
                StateButtonTool loTool = (StateButtonTool)mutmToolbars.Tools[psActionItemID];
                if (loTool != null)
                {
                    loTool.Checked = pbPressed;
                }
            }
        }

        /// <summary>
        /// Returns false when the lookup yields null; unlike the setter above, there is no Exists
        /// check first, and the cast again needs a StateButtonTool.
        /// </summary>
        public bool IsStateButtonChecked(string psActionItemID)
        {
            bool lbChecked = false;

            StateButtonTool loTool = (StateButtonTool)mutmToolbars.Tools[psActionItemID];
            if (loTool != null)
            {
                lbChecked = loTool.Checked;
            }

            return lbChecked;
        }

        /// <summary>
        /// Binds the popup menu with this key to the component as its right-click menu; the drop
        /// and close events reach BeforeContextMenuPopup and AfterContextMenuClose only for keys in
        /// moContextMenuList, that is menus built by LoadContextMenu.
        /// </summary>
        public void SetContextMenu(Component poComponent,
                                   string psContextMenuKey)
        {
            mutmToolbars.SetContextMenuUltra(poComponent, psContextMenuKey);
        }

        public void ResetContextMenu(Component poComponent)
        {
            // An empty key removes the binding.
            mutmToolbars.SetContextMenuUltra(poComponent, string.Empty);
        }

        public void Clear()
        {
            // Removes every toolbar and then every shared tool, including the title label and the
            // context menus; moContextMenuList, mlblTitle, moOptionSet and the manager's option
            // sets are left as they are.
            mutmToolbars.Toolbars.Clear();
            mutmToolbars.Tools.Clear();
        }

        /// <summary>
        /// Unlike Paint there is no ContainsKey check, so every name has to be a key of
        /// ActionLists. Lists that never became a docked toolbar (Mini or Context) pass the Exists
        /// check below as false and are skipped.
        /// </summary>
        public void Remove(string[] paActionLists)
        {
            NewActionList loActionList;
            foreach (string lsActionList in paActionLists)
            {
                loActionList = moMetaDataManager.ActionListManager.ActionLists[lsActionList];
                
                //Verify if the UltraToolbar exist.
                if (mutmToolbars.Toolbars.Exists(loActionList.ID))
                {
                    // Kept in the moToolbar field, replacing whatever LoadToolBar last left there.
                    moToolbar = mutmToolbars.Toolbars[loActionList.ID];
                    // The toolbar's instances are cleared first, then the shared tools of its
                    // items that no other toolbar or menu still shows. Menu children and option
                    // set membership of those tools are not removed here.
                    moToolbar.Tools.Clear();

                    //Remove the tools all the Items of the ActionList.
                    foreach (ActionListItem loActionListItem in loActionList.ActionListItems)
                    {
                        // A tool also placed on another toolbar or menu still has instances there
                        // after the Clear above, so it survives; only tools left with no instance
                        // are deleted. Example: a button on two toolbars removed from one still
                        // has one instance and stays in Tools.
                        if (mutmToolbars.Tools.Exists(loActionListItem.ID) &&
                            mutmToolbars.Tools[loActionListItem.ID].SharedProps.ToolInstances.Count == 0)
                        {
                            // Tools removed here are made again by the Create helpers the next
                            // time a list holding them is painted.
                            mutmToolbars.Tools.Remove(mutmToolbars.Tools[loActionListItem.ID]);
                        }
                    }

                    //Remove the UltraToolbar from the collection.
                    mutmToolbars.Toolbars.Remove(moToolbar);
                }
            }
        }
        #endregion

        #region "Private - Toolbars"
        /// <summary>
        /// Adds one docked toolbar keyed by the list ID, places the title label according to the
        /// list's alignment, then adds one tool instance per item in list order. The toolbar is
        /// returned and also stored in moToolbar. Nothing here removes an earlier toolbar with the
        /// same key, so repainting a list goes through Remove first.
        /// </summary>
        private UltraToolbar LoadToolBar(NewActionList poActionList,
                                         string psTitleCaption)
        {
            MicrosoftColorTable loMsColorTable = Office2007ColorTable.Colors;
            ActionMetaData loActionMetaData = null;

            List<ActionListItem> loActionListItemList;
            PopupMenuTool loPopupMenu = null;
            ToolBase loTool = null;

            // bFirstInGroup carries a separator forward to the next real tool,
            // lbSetButtonOptionSet tracks whether a state-button group is open, and lbTitleCreated
            // lets the leading title label be added at most once before the items.
            bool bFirstInGroup = false;
            bool lbSetButtonOptionSet = false;
            bool lbTitleCreated = false;
            
            //Start the Update to the Toolbar manager.
            mutmToolbars.BeginUpdate();

            // AddToolbar gives back the newly added toolbar, whose Tools collection starts empty.
            moToolbar = mutmToolbars.Toolbars.AddToolbar(poActionList.ID);

            #region "Toolbar Presets"
            // The cast takes the list's DockedPosition value as the matching Infragistics
            // DockedPosition value.
            moToolbar.DockedPosition = (DockedPosition)poActionList.DockedPosition;
            // The toolbar fills its whole dock row and cannot be customized or hidden by the user.
            moToolbar.Settings.FillEntireRow = DefaultableBoolean.True;
            moToolbar.Settings.AllowCustomize = DefaultableBoolean.False;
            moToolbar.Settings.AllowHiding = DefaultableBoolean.False;

            //Add the desktop logo.
            if (!mutmToolbars.Tools.Exists(C_TITLE_KEY))
            {
                // One label tool shared by all toolbars; each toolbar adds its own instance of it.
                mlblTitle = new LabelTool(C_TITLE_KEY);
                mutmToolbars.Tools.Add(mlblTitle);
            }

            // Spring makes the label instance take all free width in the row. For Left and Center
            // lists it goes first, ahead of the items; a Right list gets it only when an item with
            // Left alignment asks for it below.
            if ((poActionList.Alignment == ToolbarAlignment.Left) ||
                (poActionList.Alignment == ToolbarAlignment.Center))
            {
                // On a toolbar just added the key is absent, so the springing instance is added
                // here and lbTitleCreated stops the item loop from adding another.
                if (!moToolbar.Tools.Exists(C_TITLE_KEY))
                {
                    loTool = moToolbar.Tools.AddTool(C_TITLE_KEY);
                    loTool.InstanceProps.Spring = DefaultableBoolean.True;
                    lbTitleCreated = true;
                }
                else
                {
                    loTool = moToolbar.Tools[C_TITLE_KEY];
                }

                // Caption and style are set on the instance, so each toolbar can show its own
                // title on the one shared label; an empty caption leaves the label blank but still
                // springing.
                if (psTitleCaption != string.Empty)
                {
                    loTool.InstanceProps.Caption = psTitleCaption;
                    loTool.InstanceProps.AppearancesSmall.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    // Text colour is taken from the Office 2007 colour table so the title matches
                    // the Office2007 style set in Initialize.
                    loTool.InstanceProps.AppearancesSmall.Appearance.ForeColor = loMsColorTable.OutlookNavPaneGroupHeaderForecolor;
                    // FontData is changed in place through the instance's appearance, so no
                    // assignment back is needed.
                    FontData loFontData = loTool.InstanceProps.AppearancesSmall.Appearance.FontData;
                    loFontData.Bold = DefaultableBoolean.True;
                }
            }
            #endregion

            #region "ActionList Items Load-up"
            // Items are processed in list order, which matters: separators mark the next tool,
            // dropdown items go to the last dropdown button, and state buttons join the currently
            // open option set.
            loActionListItemList = poActionList.ActionListItems;
            foreach (ActionListItem loActionListItem in loActionListItemList)
            {
                //Look for the breakline.
                if (loActionListItem.Type == ActionListItemType.Separator)
                {
                    // A separator adds no tool; it only marks the next real tool as first in its
                    // group, which draws the divider before it. Two separators in a row still give
                    // one divider, and a trailing separator changes nothing.
                    bFirstInGroup = true;
                    continue;
                }

                //Add the title on the left alignment.
                if (loActionListItem.Alignment == ActionListItemAlignment.Left)
                {
                    // A Left-aligned item inserts the springing title just before itself, unless
                    // one is already there. Example: on a Right list with items A, B (Left), C,
                    // the row is A, then the spring, then B and C, so A sits at the left edge and
                    // B, C at the right.
                    if (!lbTitleCreated)
                    {
                        loTool = moToolbar.Tools.AddTool(C_TITLE_KEY);
                        loTool.InstanceProps.Spring = DefaultableBoolean.True;
                        lbTitleCreated = true;
                    }
                }

                // Every item other than a separator is looked up in the metadata by its own ID.
                loActionMetaData = moActionMetaDataCollection[loActionListItem.ID];

                
                #region "Navigation Label"
                if (loActionListItem.Type == ActionListItemType.Label)
                {
                    // Labels get no enabled rule; the shared label is made once and this toolbar
                    // adds an instance.
                    CreateLabelTool(loActionMetaData);

                    loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);
                }
                #endregion

                #region "Normal ToolbarButton, PopupButton or DropButton"
                else if (loActionListItem.Type == ActionListItemType.Button ||
                         loActionListItem.Type == ActionListItemType.SplitDropDownButton ||
                         loActionListItem.Type == ActionListItemType.DropDownButton)
                {
                    if (loActionListItem.Type == ActionListItemType.Button)
                    {
                        // The helper adds the shared tool only if its key is new; AddTool then
                        // places this toolbar's instance. Enabled is set on SharedProps, so the
                        // view-only result holds for every instance of the action.
                        CreateButtonTool(loActionListItem, loActionMetaData);

                        loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);
                        if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                        {
                            loTool.SharedProps.Enabled = false;
                        }
                        else
                        {
                            loTool.SharedProps.Enabled = true;
                        }
                    }
                    else if (loActionListItem.Type == ActionListItemType.SplitDropDownButton ||
                             loActionListItem.Type == ActionListItemType.DropDownButton)
                    {
                        // The returned menu is remembered so the DropDownItem entries that follow
                        // are added into it, until the next dropdown button replaces it. In this
                        // branch an allowed user leaves Enabled as it was rather than setting it
                        // true.
                        loPopupMenu = CreatePopupMenuTool(loActionListItem, loActionMetaData);

                        loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);
                        if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                        {
                            loTool.SharedProps.Enabled = false;
                        }
                    }
                }
                #endregion

                #region "ToolbarButton of a selected Popup/Dropdown Button"
                else if (loActionListItem.Type == ActionListItemType.DropDownItem ||
                         loActionListItem.Type == ActionListItemType.DropDownItem ||
                         loActionListItem.Type == ActionListItemType.DropDownItem)
                {
                    // The item goes into the dropdown created most recently in this loop, so it
                    // has to come after a SplitDropDownButton or DropDownButton in the list;
                    // loTool becomes the menu's instance, so the visibility and group flags below
                    // apply inside the menu.
                    CreateButtonTool(loActionListItem, loActionMetaData);
                    
                    loTool = loPopupMenu.Tools.AddTool(loActionMetaData.ID);

                    //Test:  Set the permissions here because it is adding to the other Tools Collection
                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                }
                #endregion

                #region "StateButton"
                else if (loActionListItem.Type == ActionListItemType.StateButton ||
                         loActionListItem.Type == ActionListItemType.StateButton)
                {
                    if (loActionListItem.Type == ActionListItemType.StateButton)
                    {
                        // Option sets are shared across the whole manager by name; an existing set
                        // is reused, and a new one is fetched by the index that Add returns.
                        if (!mutmToolbars.OptionSets.Exists(loActionListItem.OptionSet))
                        {
                            int liIndex = mutmToolbars.OptionSets.Add(true, loActionListItem.OptionSet);
                            moOptionSet = mutmToolbars.OptionSets[liIndex];
                        }
                        else
                        {
                            moOptionSet = mutmToolbars.OptionSets[loActionListItem.OptionSet];
                        }

                        // The state button tool is created or fetched first, so the AddTool calls
                        // below have a shared tool to place.
                        CreateStateButtonTool(loActionListItem, loActionMetaData);
                                                
                        //Store the reference to the tool into the Toolbar.
                        loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                        //Add the tool to the selected option set.
                        moOptionSet.Tools.AddTool(loActionMetaData.ID);

                        //Other state buttons added afterwards will be added to this option set.
                        lbSetButtonOptionSet = true;
                    }
                    else
                    {
                        CreateStateButtonTool(loActionListItem, loActionMetaData);

                        //Store the reference to the tool into the Toolbar.
                        loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                        //Add the tool to the current option set.
                        if (lbSetButtonOptionSet)
                        {
                            moOptionSet.Tools.AddTool(loActionMetaData.ID);
                        }
                    }

                    // The helper has applied this rule already; it is set again here on the same
                    // shared props through the toolbar instance.
                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                else if (loActionListItem.Type == ActionListItemType.StateButtonEnd)
                {
                    //Action State Button Code
                    CreateStateButtonTool(loActionListItem, loActionMetaData);

                    //Store the reference to the tool into the Toolbar.
                    loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                    //Add the tool to the selected option set.
                    moOptionSet.Tools.AddTool(loActionMetaData.ID);

                    // Having joined moOptionSet above, the end item closes the group, so later
                    // state buttons do not join this set until a new StateButton opens one.
                    lbSetButtonOptionSet = false;

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "ComboBox"
                else if (loActionListItem.Type == ActionListItemType.ComboBox)
                {
                    // The helper applies the view-only rule to the shared tool as well, whether it
                    // made the combo now or earlier; the check here sets the same shared props.
                    CreateComboBoxTool(loActionMetaData);

                    loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Color Picker"
                else if (loActionListItem.Type == ActionListItemType.ColorPicker)
                {
                    // Same pattern as the combo box: the helper creates the picker once and
                    // applies the rule, and the toolbar gets its own instance.
                    CreateColorPickerTool(loActionMetaData);

                    loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Text Box"
                else if (loActionListItem.Type == ActionListItemType.TextBox)
                {
                    // Text boxes follow the same create-once, add-instance, apply-rule sequence.
                    CreateTextBoxTool(loActionMetaData);

                    loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Container Button"
                else if (loActionListItem.Type == ActionListItemType.Container)
                {
                    // The container helper does not apply the view-only rule itself, so this check
                    // is where the container's enabled state is set.
                    CreateContainerTool(loActionListItem, loActionMetaData);

                    loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Font List"
                else if (loActionListItem.Type == ActionListItemType.FontList)
                {
                    // Font lists follow the same create-once, add-instance, apply-rule sequence.
                    CreateFontListTool(loActionMetaData);

                    loTool = moToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                //Check the Visibility for the current Tool.
                if (!loActionListItem.Visible)
                {
                    // Hidden per instance only, so the same action may still show on another
                    // toolbar or menu; loTool is the instance just added.
                    loTool.InstanceProps.Visible = DefaultableBoolean.False;
                }

                //Reset the flag.
                if (bFirstInGroup)
                {
                    // The divider goes before this instance, and the flag is cleared so only the
                    // first tool after a separator gets it.
                    loTool.InstanceProps.IsFirstInGroup = true;
                    bFirstInGroup = false;
                }
            }
            #endregion

            #region "Logo Adjust"
            // Center lists get a second springing title instance after the items; the two springs
            // share the free width. Example: 400 pixels free split into 200 on each side puts the
            // items in the middle.
            if (poActionList.Alignment == ToolbarAlignment.Center)
            {
                loTool = moToolbar.Tools.AddTool(C_TITLE_KEY);
                loTool.InstanceProps.Spring = DefaultableBoolean.True;
            }
            #endregion

            //End the Update to the Toolbar manager.
            mutmToolbars.EndUpdate();


            // The same toolbar is also stored in moToolbar.
            return moToolbar;
        }
        #endregion

        #region "Private - MiniToolbars"
        /// <summary>
        /// Uses the same item rules as LoadToolBar but adds the instances to the manager's single
        /// MiniToolbar, with no title label or alignment handling. The mini toolbar is not emptied
        /// first, so each call appends to the tools already there.
        /// </summary>
        private void LoadMiniToolbar(NewActionList poActionList)
        {
            ActionMetaData loActionMetaData = null;

            List<ActionListItem> loActionListItemList;
            PopupMenuTool loPopupMenu = null;
            ToolBase loTool = null;

            bool bFirstInGroup = false;
            bool lbSetButtonOptionSet = false;

            MicrosoftColorTable loMsColorTable = Office2007ColorTable.Colors;
            //Start the Update to the Toolbar manager.
            mutmToolbars.BeginUpdate();

            // The mini toolbar is laid out as a single row of tools.
            mutmToolbars.MiniToolbar.ToolRowCount = 1;

            #region "ActionList Items Load-up"
            loActionListItemList = poActionList.ActionListItems;
            foreach (ActionListItem loActionListItem in loActionListItemList)
            {
                //Look for the breakline.
                if (loActionListItem.Type == ActionListItemType.Separator)
                {
                    bFirstInGroup = true;
                    continue;
                }

                // As in LoadToolBar, each non-separator item needs a metadata entry under its ID.
                loActionMetaData = moActionMetaDataCollection[loActionListItem.ID];

                #region "Navigation Label"
                if (loActionListItem.Type == ActionListItemType.Label)
                {
                    CreateLabelTool(loActionMetaData);

                    // Labels again get no enabled rule.
                    loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);
                }
                #endregion

                #region "Normal ToolbarButton, PopupButton or DropButton"
                else if (loActionListItem.Type == ActionListItemType.Button ||
                         loActionListItem.Type == ActionListItemType.SplitDropDownButton ||
                         loActionListItem.Type == ActionListItemType.DropDownButton)
                {
                    if (loActionListItem.Type == ActionListItemType.Button)
                    {
                        CreateButtonTool(loActionListItem, loActionMetaData);

                        loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);
                        if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                        {
                            loTool.SharedProps.Enabled = false;
                        }
                        else
                        {
                            loTool.SharedProps.Enabled = true;
                        }
                    }
                    else if (loActionListItem.Type == ActionListItemType.SplitDropDownButton ||
                             loActionListItem.Type == ActionListItemType.DropDownButton)
                    {
                        // The returned menu receives the DropDownItem entries that follow; here an
                        // allowed user does get Enabled set to true.
                        loPopupMenu = CreatePopupMenuTool(loActionListItem, loActionMetaData);

                        loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);
                        if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                        {
                            loTool.SharedProps.Enabled = false;
                        }
                        else
                        {
                            loTool.SharedProps.Enabled = true;
                        }
                    }
                }
                #endregion

                #region "ToolbarButton of a selected Popup/Dropdown Button"
                else if (loActionListItem.Type == ActionListItemType.DropDownItem ||
                         loActionListItem.Type == ActionListItemType.DropDownItem ||
                         loActionListItem.Type == ActionListItemType.DropDownItem)
                {
                    CreateButtonTool(loActionListItem, loActionMetaData);

                    // As on the docked toolbar, the item goes into the last dropdown made earlier
                    // in this loop.
                    loTool = loPopupMenu.Tools.AddTool(loActionMetaData.ID);

                    //Test:  Set the permissions here because it is adding to the other Tools Collection
                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "StateButton"
                else if (loActionListItem.Type == ActionListItemType.StateButton ||
                         loActionListItem.Type == ActionListItemType.StateButton)
                {
                    if (loActionListItem.Type == ActionListItemType.StateButton)
                    {
                        if (!mutmToolbars.OptionSets.Exists(loActionListItem.OptionSet))
                        {
                            int liIndex = mutmToolbars.OptionSets.Add(true, loActionListItem.OptionSet);
                            // The index returned by Add is used to fetch the new set.
                            moOptionSet = mutmToolbars.OptionSets[liIndex];
                        }
                        else
                        {
                            moOptionSet = mutmToolbars.OptionSets[loActionListItem.OptionSet];
                        }

                        CreateStateButtonTool(loActionListItem, loActionMetaData);

                        //Store the reference to the tool into the Toolbar.
                        loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                        //Add the tool to the selected option set.
                        moOptionSet.Tools.AddTool(loActionMetaData.ID);

                        //Other state buttons added afterwards will be added to this option set.
                        lbSetButtonOptionSet = true;
                    }
                    else
                    {
                        CreateStateButtonTool(loActionListItem, loActionMetaData);

                        //Store the reference to the tool into the Toolbar.
                        loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                        //Add the tool to the current option set.
                        if (lbSetButtonOptionSet)
                        {
                            moOptionSet.Tools.AddTool(loActionMetaData.ID);
                        }
                    }

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                //Action State Button Code
                else if (loActionListItem.Type == ActionListItemType.StateButtonEnd)
                {                    
                    CreateStateButtonTool(loActionListItem, loActionMetaData);

                    //Store the reference to the tool into the Toolbar.
                    loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                    //Add the tool to the selected option set.
                    moOptionSet.Tools.AddTool(loActionMetaData.ID);

                    // Having joined moOptionSet above, the end item closes the group for later
                    // state buttons.
                    lbSetButtonOptionSet = false;

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "ComboBox"
                else if (loActionListItem.Type == ActionListItemType.ComboBox)
                {
                    // The helper creates the combo once and sets its enabled state; the mini
                    // toolbar gets an instance.
                    CreateComboBoxTool(loActionMetaData);

                    loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Color Picker"
                else if (loActionListItem.Type == ActionListItemType.ColorPicker)
                {
                    // Same create-once and instance pattern for the colour picker.
                    CreateColorPickerTool(loActionMetaData);

                    loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Text Box"
                else if (loActionListItem.Type == ActionListItemType.TextBox)
                {
                    // Same pattern for the text box.
                    CreateTextBoxTool(loActionMetaData);

                    loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Container Button"
                else if (loActionListItem.Type == ActionListItemType.Container)
                {
                    // The container helper sets no enabled state, so the check below decides it.
                    CreateContainerTool(loActionListItem, loActionMetaData);

                    loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                #region "Font List"
                else if (loActionListItem.Type == ActionListItemType.FontList)
                {
                    // Same pattern for the font list.
                    CreateFontListTool(loActionMetaData);

                    loTool = mutmToolbars.MiniToolbar.Tools.AddTool(loActionMetaData.ID);

                    if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                    {
                        loTool.SharedProps.Enabled = false;
                    }
                    else
                    {
                        loTool.SharedProps.Enabled = true;
                    }
                }
                #endregion

                //Check the Visibility for the current Tool.
                if (!loActionListItem.Visible)
                {
                    // Hidden only on the mini toolbar's instance.
                    loTool.InstanceProps.Visible = DefaultableBoolean.False;
                }

                //Reset the flag.
                if (bFirstInGroup)
                {
                    // Marks this instance as first after a separator and clears the flag.
                    loTool.InstanceProps.IsFirstInGroup = true;
                    bFirstInGroup = false;
                }
            }
            #endregion

            //End the Update to the Toolbar manager.
            mutmToolbars.EndUpdate();
        }
        #endregion

        #region "Private - Context Menus"
        /// <summary>
        /// Builds or refreshes the popup menu keyed by the list ID. Repainting clears the menu's
        /// instances and rebuilds them while keeping the menu tool itself, so components bound to
        /// it through SetContextMenu stay bound. Only Button, StateButton, dropdown buttons with
        /// their items and FontList items add an instance here.
        /// </summary>
        private void LoadContextMenu(NewActionList poActionList)
        {
            ActionMetaData loActionMetaData = null;
            bool bFirstInGroup = false;

            ToolBase loTool = null;

            PopupMenuTool loPopupMenu = null;
            PopupMenuTool loPopupMenuItem = null;

            if (!mutmToolbars.Tools.Exists(poActionList.ID))
            {
                // First creation adds the menu as a shared tool and registers its key, so the
                // dropdown handlers raise the context-menu events for it.
                loPopupMenu = new PopupMenuTool(poActionList.ID);

                mutmToolbars.Tools.Add(loPopupMenu);
                moContextMenuList.Add(poActionList.ID);
            }
            else
            {
                // An existing tool under the list ID has to be a PopupMenuTool for this cast.
                loPopupMenu = (PopupMenuTool)mutmToolbars.Tools[poActionList.ID];
            }
            // Clears only this menu's instances; the shared tools stay in the manager and the
            // Create helpers reuse them.
            loPopupMenu.Tools.Clear();

            // The items are read through the cached manager by the list's ID rather than from the
            // list passed in; a missing key leaves the menu empty.
            if (moActionListManager.ActionLists.ContainsKey(poActionList.ID))
            {
                List<ActionListItem> loActionItemList = moActionListManager.ActionLists[poActionList.ID].ActionListItems;
               
                // A null or empty item list also leaves the menu cleared and empty.
                if (loActionItemList != null)
                {
                    if (loActionItemList.Count > 0)
                    {
                        #region "ActionList Items Load-up"
                        foreach (ActionListItem loActionListItem in loActionItemList)
                        {
                            //Look for the breakline.
                            if (loActionListItem.Type == ActionListItemType.Separator)
                            {
                                bFirstInGroup = true;
                                continue;
                            }

                            loActionMetaData = moActionMetaDataCollection[loActionListItem.ID];

                            #region "Normal ToolbarButton, PopupButton or DropButton"
                            if (loActionListItem.Type == ActionListItemType.Button)
                            {
                                CreateButtonTool(loActionListItem, loActionMetaData);

                                // Each item becomes an instance on the context menu; the shared
                                // button may also appear on toolbars.
                                loTool = loPopupMenu.Tools.AddTool(loActionMetaData.ID);

                                if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)        
                                {
                                    loTool.SharedProps.Enabled = false;
                                }
                                else
                                {
                                    loTool.SharedProps.Enabled = true;
                                }
                            }
                            #endregion

                            #region "StateButton"
                            else if (loActionListItem.Type == ActionListItemType.StateButton)
                            {
                                CreateStateButtonTool(loActionListItem, loActionMetaData);

                                loTool = loPopupMenu.Tools.AddTool(loActionMetaData.ID);

                                // Tag on the shared tool holds the metadata's ActionID.
                                loTool.SharedProps.Tag = loActionMetaData.ActionID;
                                StateButtonTool loStateButton = (StateButtonTool)loTool;
                                // In the menu the state button is drawn with its tool image.
                                loStateButton.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
                                
                                if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                                {
                                    loTool.SharedProps.Enabled = false;
                                }
                                else
                                {
                                    loTool.SharedProps.Enabled = true;
                                }
                            }                            
                            #endregion

                            #region "ToolbarButton of a selected Popup/Dropdown Button"
                            else if (loActionListItem.Type == ActionListItemType.SplitDropDownButton ||
                                     loActionListItem.Type == ActionListItemType.DropDownButton)
                            {
                                // A dropdown inside the context menu becomes a submenu; the items
                                // that follow are added into loPopupMenuItem.
                                loPopupMenuItem = CreatePopupMenuTool(loActionListItem, loActionMetaData);

                                loTool = loPopupMenu.Tools.AddTool(loActionMetaData.ID);

                                if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                                {
                                    loTool.SharedProps.Enabled = false;
                                }
                                else
                                {
                                    loTool.SharedProps.Enabled = true;
                                }
                            }
                            else if (loActionListItem.Type == ActionListItemType.DropDownItem ||
                                     loActionListItem.Type == ActionListItemType.DropDownItem ||
                                     loActionListItem.Type == ActionListItemType.DropDownItem)
                            {
                                CreateButtonTool(loActionListItem, loActionMetaData);

                                // CreatePopupMenuTool returns an existing shared menu with its
                                // children from an earlier Paint still in it, since only the top
                                // menu was cleared above; the check stops the same item from being
                                // added twice.
                                if (!loPopupMenuItem.Tools.Exists(loActionMetaData.ID))
                                {
                                    loTool = loPopupMenuItem.Tools.AddTool(loActionMetaData.ID);
                                }

                                if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                                {
                                    loTool.SharedProps.Enabled = false;
                                }
                                else
                                {
                                    loTool.SharedProps.Enabled = true;
                                }
                            }
                            #endregion

                            #region "Font List"
                            else if (loActionListItem.Type == ActionListItemType.FontList)
                            {
                                // The font list helper creates the tool once and sets its enabled
                                // state before the instance is added.
                                CreateFontListTool(loActionMetaData);

                                loTool = loPopupMenu.Tools.AddTool(loActionMetaData.ID);

                                if (Global.LoggedinUserIsViewOnly && !loActionMetaData.AllowedForViewOnly)
                                {
                                    loTool.SharedProps.Enabled = false;
                                }
                                else
                                {
                                    loTool.SharedProps.Enabled = true;
                                }
                            }                            
                            #endregion

                            //Check the Visibility for the current Tool.
                            if (!loActionListItem.Visible)
                            {
                                // Hidden on this menu's instance only.
                                loTool.InstanceProps.Visible = DefaultableBoolean.False;
                            }

                            //Reset the flag.
                            if (bFirstInGroup)
                            {
                                // A divider is drawn before this menu entry, and the flag is
                                // cleared.
                                loTool.InstanceProps.IsFirstInGroup = true;
                                bFirstInGroup = false;
                            }
                        }
                        #endregion
                    }
                }
                
            }
        }
        #endregion

        #region "Private - ActionTools"
        /// <summary>
        /// Creates the shared label once per key; later calls do nothing, so metadata caption
        /// changes show only after the tool has been removed and made again.
        /// </summary>
        private void CreateLabelTool(ActionMetaData loActionMetaData)
        {
            LabelTool loTool = null;
            
            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(loActionMetaData.ID))
            {
                #region "LabelTool Properties"
                loTool = new LabelTool(loActionMetaData.ID);
                loTool.SharedProps.Caption = loActionMetaData.Caption;
                loTool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;

                //Insert the LabelTool to the ActionTool.
                mutmToolbars.Tools.Add(loTool);
                #endregion
            }
        }

        /// <summary>
        /// Shared tool keyed by the metadata ID. Caption, display style, image and tooltip are
        /// taken only on creation, so when two lists hold the same action, the settings of the item
        /// that created it first are kept. The enabled state is left to the callers.
        /// </summary>
        private void CreateButtonTool(ActionListItem poActionListItem, 
                                      ActionMetaData poActionMetaData)
        {
            ButtonTool loTool = null;

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionMetaData.ID))
            {
                #region "ButtonTool Properties"
                loTool = new ButtonTool(poActionMetaData.ID);
                loTool.SharedProps.Caption = poActionMetaData.Caption;
                SetDisplayStyle(loTool, poActionListItem.DefaultDisplayStyle);
                
                // The image is named by key in the image lists set in Initialize. Example: IconID
                // "Save" gives "Save.png", used for both sizes.
                string lsImage = poActionMetaData.IconID + ".png";
                loTool.SharedProps.AppearancesLarge.Appearance.Image = lsImage;
                loTool.SharedProps.AppearancesSmall.Appearance.Image = lsImage;

                //Check for the ToolTipDisplayStyle and setting up the proper ToolTipText label and the Value accordingly.
                if (poActionListItem.TooltipDisplayStyle == ActionTooltipDisplayStyle.SimpleText)
                {
                    // SimpleText shows the body only, HeaderText adds a title, and Formatted
                    // empties the plain fields so only the formatted tooltip shows; any other
                    // style sets no tooltip.
                    loTool.SharedProps.ToolTipTitle = "";
                    loTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;
                }
                else if (poActionListItem.TooltipDisplayStyle == ActionTooltipDisplayStyle.HeaderText)
                {
                    loTool.SharedProps.ToolTipTitle = poActionMetaData.ToolTipHeader;
                    loTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;
                }
                else if (poActionListItem.TooltipDisplayStyle == ActionTooltipDisplayStyle.Formatted)
                {
                    loTool.SharedProps.ToolTipTitle = "";
                    loTool.SharedProps.ToolTipText = "";
                    loTool.SharedProps.ToolTipTextFormatted = poActionMetaData.ToolTipFormatted;
                }

                //Insert the ButtonTool to the ActionTool.
                mutmToolbars.Tools.Add(loTool);
                #endregion
            }
        }

        /// <summary>
        /// Unlike the other helpers this one keys the tool by the item's ID. Checked, caption,
        /// image and tooltip come from the first item that creates it; the view-only rule is
        /// applied on both paths, and an existing tool under the key has to be a StateButtonTool.
        /// </summary>
        private void CreateStateButtonTool(ActionListItem poActionListItem,
                                           ActionMetaData poActionMetaData)
        {
            StateButtonTool loTool = null;
            

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionListItem.ID))
            {
                
                #region "StateButtonTool Properties"
                loTool = new StateButtonTool(poActionListItem.ID);
                loTool.SharedProps.Caption = poActionMetaData.Caption;                
                // Initial pressed state from the list item, set only when the tool is first made.
                loTool.Checked = poActionListItem.StateButtonChecked;
                SetDisplayStyle(loTool, poActionListItem.DefaultDisplayStyle);

                string lsImage = poActionMetaData.IconID + ".png";
                loTool.SharedProps.AppearancesLarge.Appearance.Image = lsImage;
                loTool.SharedProps.AppearancesSmall.Appearance.Image = lsImage;

                //Check for the ToolTipDisplayStyle and setting up the proper ToolTipText label and the Value accordingly.
                if (poActionListItem.TooltipDisplayStyle == ActionTooltipDisplayStyle.SimpleText)
                {
                    loTool.SharedProps.ToolTipTitle = "";
                    loTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;
                }
                else if (poActionListItem.TooltipDisplayStyle == ActionTooltipDisplayStyle.HeaderText)
                {
                    loTool.SharedProps.ToolTipTitle = poActionMetaData.ToolTipHeader;
                    loTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;
                }
                else if (poActionListItem.TooltipDisplayStyle == ActionTooltipDisplayStyle.Formatted)
                {
                    loTool.SharedProps.ToolTipTitle = "";
                    loTool.SharedProps.ToolTipText = "";
                    loTool.SharedProps.ToolTipTextFormatted = poActionMetaData.ToolTipFormatted;
                }

                //Insert the StateButtonTool to the ActionTool.
                mutmToolbars.Tools.Add(loTool);
                #endregion
            }
            else
            {
                // An existing tool is fetched so the enabled rule below still reaches it.
                loTool = (StateButtonTool)mutmToolbars.Tools[poActionListItem.ID];
            }

            if (Global.LoggedinUserIsViewOnly && !poActionMetaData.AllowedForViewOnly)
            {
                loTool.SharedProps.Enabled = false;
            }
            else
            {
                loTool.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the shared popup menu keyed by the metadata ID, creating it on first use;
        /// callers keep the result to add the dropdown items that follow. Arrow style, caption and
        /// image are set only on creation.
        /// </summary>
        private PopupMenuTool CreatePopupMenuTool(ActionListItem poActionListItem,
                                                  ActionMetaData poActionMetaData)
        {
            PopupMenuTool loPopupMenu = null;

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionMetaData.ID))
            {
                #region "PopupMenuTool Properties"
                loPopupMenu = new PopupMenuTool(poActionMetaData.ID);
                loPopupMenu.SharedProps.Caption = poActionMetaData.Caption;
                SetDisplayStyle(loPopupMenu, poActionListItem.DefaultDisplayStyle);

                if (poActionListItem.Type == ActionListItemType.DropDownButton)
                {
                    // Dropdown menus hide the arrow; split buttons have their arrow apart from their face.
                    loPopupMenu.DropDownArrowStyle = DropDownArrowStyle.None;
                }
                else if (poActionListItem.Type == ActionListItemType.SplitDropDownButton)
                {
                    // Segmented keeps the arrow as a separate part of the split button.
                    loPopupMenu.DropDownArrowStyle = DropDownArrowStyle.Segmented;
                }

                // Same IconID plus ".png" image key as the button tools.
                string lsImage = poActionMetaData.IconID + ".png";
                loPopupMenu.SharedProps.AppearancesLarge.Appearance.Image = lsImage;
                loPopupMenu.SharedProps.AppearancesSmall.Appearance.Image = lsImage;

                //Insert the PopupMenu to the ActionTool.
                mutmToolbars.Tools.Add(loPopupMenu);
                #endregion
            }
            else
            {
                // An existing tool under this key has to be a PopupMenuTool for this cast.
                loPopupMenu = (PopupMenuTool)mutmToolbars.Tools[poActionMetaData.ID];
            }

            return loPopupMenu;
        }

        /// <summary>
        /// The combo gets a caption and tooltip but no display style or image; the view-only rule
        /// is applied on every call, whether the tool is new or existing.
        /// </summary>
        private void CreateComboBoxTool(ActionMetaData poActionMetaData)
        {
            ComboBoxTool loComboBoxTool = null;

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionMetaData.ID))
            {
                loComboBoxTool = new ComboBoxTool(poActionMetaData.ID);
                loComboBoxTool.SharedProps.Caption = poActionMetaData.Caption;
                loComboBoxTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;

                //Insert the ComboBox tool.
                mutmToolbars.Tools.Add(loComboBoxTool);
            }
            else
            {
                // An existing tool under this key has to be a ComboBoxTool.
                loComboBoxTool = (ComboBoxTool)mutmToolbars.Tools[poActionMetaData.ID];
            }

            if (Global.LoggedinUserIsViewOnly && !poActionMetaData.AllowedForViewOnly)
            {
                loComboBoxTool.SharedProps.Enabled = false;
            }
            else
            {
                loComboBoxTool.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Creates the popup colour picker once with caption and tooltip, then applies the
        /// view-only rule on every call.
        /// </summary>
        private void CreateColorPickerTool(ActionMetaData poActionMetaData)
        {
            PopupColorPickerTool loColorPickerTool = null;

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionMetaData.ID))
            {
                loColorPickerTool = new PopupColorPickerTool(poActionMetaData.ID);
                loColorPickerTool.SharedProps.Caption = poActionMetaData.Caption;
                loColorPickerTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;

                //Insert the Color Picker tool.
                mutmToolbars.Tools.Add(loColorPickerTool);
            }
            else
            {
                loColorPickerTool = (PopupColorPickerTool)mutmToolbars.Tools[poActionMetaData.ID];
            }

            if (Global.LoggedinUserIsViewOnly && !poActionMetaData.AllowedForViewOnly)
            {
                loColorPickerTool.SharedProps.Enabled = false;
            }
            else
            {
                loColorPickerTool.SharedProps.Enabled = true;
            }
        }
        
        /// <summary>
        /// Creates the text box once with caption and tooltip, then applies the view-only rule on
        /// every call.
        /// </summary>
        private void CreateTextBoxTool(ActionMetaData poActionMetaData)
        {
            TextBoxTool loTextBoxTool = null;

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionMetaData.ID))
            {
                loTextBoxTool = new TextBoxTool(poActionMetaData.ID);
                loTextBoxTool.SharedProps.Caption = poActionMetaData.Caption;
                loTextBoxTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;
                
                //Insert the TextBox tool.
                mutmToolbars.Tools.Add(loTextBoxTool);
            }
            else
            {
                loTextBoxTool = (TextBoxTool)mutmToolbars.Tools[poActionMetaData.ID];
            }

            if (Global.LoggedinUserIsViewOnly && !poActionMetaData.AllowedForViewOnly)
            {
                loTextBoxTool.SharedProps.Enabled = false;
            }
            else
            {
                loTextBoxTool.SharedProps.Enabled = true;
            }
        }
        
        /// <summary>
        /// Creates the container once with caption, tooltip and display style; an existing tool is
        /// left untouched, and no enabled state is set here, so the callers apply the view-only
        /// rule.
        /// </summary>
        private void CreateContainerTool(ActionListItem poActionListItem,
                                         ActionMetaData poActionMetaData)
        {
            ControlContainerTool loContainerTool= null;

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionMetaData.ID))
            {
                loContainerTool = new ControlContainerTool(poActionMetaData.ID);
                loContainerTool.SharedProps.Caption = poActionMetaData.Caption;
                loContainerTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;

                SetDisplayStyle(loContainerTool, poActionListItem.DefaultDisplayStyle);

                //Insert the Container button tool tool.
                mutmToolbars.Tools.Add(loContainerTool);
            }
        }
        
        /// <summary>
        /// Creates the font list once with caption and tooltip, then applies the view-only rule on
        /// every call.
        /// </summary>
        private void CreateFontListTool(ActionMetaData poActionMetaData)
        {
            FontListTool loFontListTool = null;

            //Insert the Tool into the ActionTool only if it does not exist.
            if (!mutmToolbars.Tools.Exists(poActionMetaData.ID))
            {
                loFontListTool = new FontListTool(poActionMetaData.ID);
                loFontListTool.SharedProps.Caption = poActionMetaData.Caption;
                loFontListTool.SharedProps.ToolTipText = poActionMetaData.ToolTipText;
                
                //Insert the Font List tool.
                mutmToolbars.Tools.Add(loFontListTool);
            }
            else
            {
                // An existing tool under this key has to be a FontListTool.
                loFontListTool = (FontListTool)mutmToolbars.Tools[poActionMetaData.ID];
            }

            if (Global.LoggedinUserIsViewOnly && !poActionMetaData.AllowedForViewOnly)
            {
                loFontListTool.SharedProps.Enabled = false;
            }
            else
            {
                loFontListTool.SharedProps.Enabled = true;
            }
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Maps the list's display style to the Infragistics one. Example: Text gives
        /// TextOnlyAlways; any value not listed falls to ImageOnlyOnToolbars, the same as Image.
        /// </summary>
        private void SetDisplayStyle(ToolBase poTool,
                                     ActionListItemDisplayStyle peDisplayStyle)
        {
            switch (peDisplayStyle)
            {
                case ActionListItemDisplayStyle.ImageText:
                    poTool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                    break;

                case ActionListItemDisplayStyle.Image:
                    poTool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
                    break;

                case ActionListItemDisplayStyle.Text:
                    poTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                    break;

                default:
                    poTool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
                    break;
            }
        }
        #endregion
        #endregion

        #region "Menu Event Handlers"
        #region "Ultra Tools Events"
        /// <summary>
        /// Turns a tool click into ItemClicked with the owning menu or toolbar key, the item ID,
        /// the action ID and any selected items. Title and spacer clicks are dropped, two key
        /// prefixes map to fixed actions, and other keys go through the metadata. Exceptions are
        /// shown through ErrorDisplay rather than passed on.
        /// </summary>
        private void mutmToolbars_ToolClick(object sender,
                                            ToolClickEventArgs e)
        {
            try
            {
                #region "PROFILER OPENING"
                // The profiler entry is named by the tool's caption, and the matching StopLog
                // below uses the same text.
                Profiler.StartLog("Total ActionListItemClicked " + e.Tool.SharedProps.Caption);
                #endregion

                #region "Prevent From Passing empty tools to the Application"
                //Protect against clicking a seperator or a label.
                if (e.Tool.Key == C_TITLE_KEY ||
                    e.Tool.Key == C_SPACER)
                {
                    return;
                }                
                #endregion

                //Get the parent Menu of the clicked tool.
                string lsParentMenuKey = string.Empty;
                // A tool inside a popup or context menu reports its menu as owner; one placed on a
                // toolbar reports the toolbar's key.
                if (e.Tool.OwnerIsMenu)
                {
                    //Look for the Tool in the DropDownMenu.
                    lsParentMenuKey = e.Tool.OwningMenu.Key;
                }
                else if (e.Tool.OwnerIsToolbar)
                {
                    //Look for the Tool in the Toolbar MenuButton.
                    lsParentMenuKey = e.Tool.OwningToolbar.Key;
                }
               
                //Intitalize a new SelectedItems collection.  
                //If there are items, they will be stored on the variable below.
                SelectedItems selectedItems = new SelectedItems();

                //Special cases for the Selected value is embedded in the Action.
                string lsActionID;
                string lsActionListItemID = string.Empty;

                // Any key with this prefix maps to one fixed action; the full key is passed as the
                // item ID so the receiver can tell which tool was clicked.
                if (e.Tool.Key.StartsWith("amiGridColumns"))
                {
                    lsActionListItemID = e.Tool.Key;
                    lsActionID = "acShowHideGridColumns";
                }
                else if (e.Tool.Key.StartsWith("amiSavedQuery"))
                {
                    lsActionListItemID = e.Tool.Key;
                    lsActionID = "acExecuteSavedQuery";

                    // The tool's Tag is sent as the selected item at index 0; Convert.ToInt32
                    // throws FormatException for a non-numeric tag, which the catch below shows,
                    // and a null tag gives 0.
                    selectedItems.Add(0, Convert.ToInt32(e.Tool.SharedProps.Tag));
                }
                else
                {
                    lsActionListItemID = e.Tool.Key;

                    //Some keys may have device endings, fix that first.
                    string key = lsActionListItemID;
                    // Everything from the first underscore is cut before the metadata lookup.
                    // Example: "amiOpen_3" gives "amiOpen". An underscore at index 0 is not cut,
                    // because iPos has to be above 0.
                    int iPos = key.IndexOf("_");
                    if (iPos > 0)
                    {
                        key = key.Substring(0, iPos);
                    }

                    // The cut key has to be in the metadata; the event still carries the full key
                    // as the item ID.
                    lsActionID = moMetaDataManager.ActionMetaDataCollection[key].ActionID;
                    // Actions whose ID is "acUnknown" raise no event.
                    if (lsActionID == "acUnknown")
                    {
                        return;
                    }
                }

                //Generate the Event for BackLayer to process the request
                ActionListItemClickedEventArgs loArgs = new ActionListItemClickedEventArgs(lsParentMenuKey, lsActionListItemID, lsActionID, selectedItems);

                // ItemClicked is raised only when a handler is attached.
                if (ItemClicked != null)
                {
                    ItemClicked(sender, loArgs);
                }

                #region "SystemProfiler Code Dump"
                Profiler.StopLog("Total ActionListItemClicked " + e.Tool.SharedProps.Caption);
                #endregion
            }
            catch (lanromexException ex)
            {
                ErrorDisplay.ShowError(ex);
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped as a lanromexException at ErrorLevel.Critical
                // before being shown; lanromexException itself is shown as it is.
                lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loEx);
            }
        }

        /// <summary>
        /// Raises ItemClicked when a tool's value changes. The tool key is used straight as the
        /// metadata key, with no prefix cases and no underscore cut, and the event carries the
        /// metadata ID as the item ID with an empty SelectedItems. Every exception is wrapped and
        /// shown.
        /// </summary>
        private void mutmToolbars_ToolValueChanged(object sender,
                                                   ToolEventArgs e)
        {
            try
            {
                #region "PROFILER OPENING"
                Profiler.StartLog("Total ActionListItemClicked " + e.Tool.SharedProps.Caption);
                #endregion

                //Get the parent Menu of the clicked tool.
                string lsParentMenuKey = string.Empty;
                if (e.Tool.OwnerIsMenu)
                {
                    //Look for the Tool in the DropDownMenu.
                    lsParentMenuKey = e.Tool.OwningMenu.Key;
                }
                else if (e.Tool.OwnerIsToolbar)
                {
                    //Look for the Tool in the Toolbar MenuButton.
                    lsParentMenuKey = e.Tool.OwningToolbar.Key;
                }

                // The tool key has to be a metadata key for this lookup.
                ActionMetaData loActionMetaData = moMetaDataManager.ActionMetaDataCollection[e.Tool.Key];

                // "acUnknown" actions raise no event here either.
                if (loActionMetaData.ActionID == "acUnknown")
                {
                    return;
                }

                //Generate the Event for BackLayer to process the request
                ActionListItemClickedEventArgs loArgs = new ActionListItemClickedEventArgs(lsParentMenuKey, loActionMetaData.ID, loActionMetaData.ActionID, new SelectedItems());
                
                if (ItemClicked != null)
                {
                    ItemClicked(sender, loArgs);
                }

                #region "SystemProfiler Code Dump"
                Profiler.StopLog("Total ActionListItemClicked " + e.Tool.SharedProps.Caption);
                #endregion
            }
            catch (Exception ex)
            {
                lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loEx);
            }
        }

        /// <summary>
        /// Only menus registered by LoadContextMenu raise BeforeContextMenuPopup; other dropdowns
        /// open with the args as the library set them.
        /// </summary>
        private void mutmToolbars_BeforeToolDropdown(object sender,
                                                     BeforeToolDropdownEventArgs e)
        {
            //Verify if the senter is from context menu
            if (moContextMenuList.Contains(e.Tool.Key))
            {
                // The delegate is copied to a local, so the null check and the call use the same
                // value.
                EventHandler<ContextMenuPopupEventArgs> poContextMenuProcessor = BeforeContextMenuPopup;

                ContextMenuPopupEventArgs loContextMenuEventArgs = new ContextMenuPopupEventArgs(e.Tool.Key);

                if (poContextMenuProcessor != null)
                {
                    poContextMenuProcessor(this, loContextMenuEventArgs);
                }

                // The handler's Cancel is copied across either way, so without a handler the menu
                // opens with Cancel false.
                if (loContextMenuEventArgs.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Only registered context menus raise AfterContextMenuClose; other dropdowns closing are
        /// ignored.
        /// </summary>
        private void mutmToolbars_AfterToolCloseup(object sender,
                                                   ToolDropdownEventArgs e)
        {
             //Verify if the senter is from context menu
            if (moContextMenuList.Contains(e.Tool.Key))
            {
                // Copied to a local, so the null check and the call see the same delegate.
                EventHandler loContextMenuProcessor = AfterContextMenuClose;

                if (loContextMenuProcessor != null)
                {
                    loContextMenuProcessor(this, new EventArgs());
                }
            }
        }
        #endregion
        #endregion
    }
}
