/*
 * Turns XML toolbar definitions into in-memory action lists. ActionListManager reads each
 * ActionList element into a NewActionList that holds ActionListItem objects, and its constructor
 * fills lookup tables that turn attribute strings into enum values. ActionListItemCollection is a
 * separate ordered list. It can find items by ID and can move a button, a separator or a whole
 * drop-down block to another position. Parsed lists stay in the manager's ActionLists dictionary
 * until UnloadUserActionListCollection clears it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionMetaFramework
{
    /// <summary>
    /// Holds the display settings for one toolbar entry. Only the ID is fixed at construction; the
    /// enum fields keep their default values until a caller or the loader assigns them.
    /// </summary>
    public class ActionListItem
    {
        private string msID;
        private bool mbVisible;
        private ActionListItemType meItemType;
        private ActionListItemAlignment meAlignment;
        private ActionListItemDisplayStyle meDefaultDisplayStyle;
        private ActionListItemDisplayStyle meMixedModeDisplayStyle;
        private ActionTooltipDisplayStyle meTooltipDisplayStyle;
        /// <summary>
        /// The loader fills this only for the three state-button item types, so it stays an empty
        /// string for every other item.
        /// </summary>
        private string msOptionSet;
        private bool mbStateButtonChecked;
        

        public ActionListItem(string psID)
        {
            msID = psID;
            msOptionSet = "";
            mbStateButtonChecked = false;
        }

        public string ID { get { return msID; } }

        public bool Visible { get { return mbVisible; } set { mbVisible = value; } }
        public ActionListItemType Type { get { return meItemType; } set { meItemType = value; } }
        public ActionListItemAlignment Alignment { get { return meAlignment; } set { meAlignment = value; } }
        public ActionListItemDisplayStyle DefaultDisplayStyle { get { return meDefaultDisplayStyle; } set { meDefaultDisplayStyle = value; } }
        public ActionListItemDisplayStyle MixedModeDisplayStyle { get { return meMixedModeDisplayStyle; } set { meMixedModeDisplayStyle = value; } }
        public ActionTooltipDisplayStyle TooltipDisplayStyle { get { return meTooltipDisplayStyle; } set { meTooltipDisplayStyle = value; } }
        public string OptionSet { get { return msOptionSet; } set { msOptionSet = value; } }
        public bool StateButtonChecked { get { return mbStateButtonChecked; } set { mbStateButtonChecked = value; } }
    }

    public class ActionListItemCollection
    {
        /// <summary>
        /// The order of entries is the display order that Move rearranges. Values returns this same
        /// ArrayList, so changes made through it act on the collection directly.
        /// </summary>
        private System.Collections.ArrayList List;
        private string msActionListItemCollectionID;

        public ActionListItemCollection(string psActionListItemCollectionID)
        {   
            List = new System.Collections.ArrayList();
            msActionListItemCollectionID = psActionListItemCollectionID;
        }

        public ActionListItem this[int index]
        {
            get
            {
                return (ActionListItem)List[index];
            }
        }

        /// <summary>
        /// Searches the list in order and returns the first item whose ID matches. It returns null
        /// when no item matches, so callers must check before use.
        /// </summary>
        public ActionListItem this[string ActionID]
        {
            get
            {
                ActionListItem ali = null;
                foreach (ActionListItem i in List)
                    if (i.ID == ActionID)
                    {
                        ali = i;
                        break;
                    }
                return ali;
            }
        }

        public int Count
        {
            get { return List.Count; }
        }

        /// <summary>
        /// Appends to the end without checking IDs, so a duplicate ID can be added but the string
        /// indexer will only ever find the first one.
        /// </summary>
        public void Add(ActionListItem poActionListItem)
        {
            List.Add(poActionListItem);
            
        }

        /// <summary>
        /// ActionListItem does not override Equals, so this removes the first entry that is the
        /// same instance and does nothing if that instance is absent.
        /// </summary>
        public void Remove(ActionListItem poActionListItem)
        {
            List.Remove(poActionListItem);
        }

        /// <summary>
        /// This methods allows the item at the piFrom index to be moved
        /// to the position indicated by piTargetPosition. If the item being
        /// moved is a drop down button, then all the items in the drop down
        /// will be moved as well.
        /// </summary>
        /// <param name="piFrom"></param>
        /// <param name="piTargetPosition"></param>
        public void Move(int piFrom, int piTargetPosition)
        {
            // Both indices are read before anything changes, so an out-of-range index throws
            // ArgumentOutOfRangeException while the list is still intact.
            ActionListItem aoMovingItem = (ActionListItem)List[piFrom];
            ActionListItem aoTargetItem = (ActionListItem)List[piTargetPosition];
            
            // Items of any other type, such as drop-down members or state buttons, are left where
            // they are without any error.
            if (aoMovingItem.Type != ActionListItemType.Button
                && aoMovingItem.Type != ActionListItemType.DropDownButton
                && aoMovingItem.Type != ActionListItemType.Separator)
                return;

            int RangeToCopy = 1;

            // Counts the drop-down button and every entry up to and including the first
            // EndDropDown. For example, a DropDownButton at 2 with items at 3 and 4 and
            // EndDropDown at 5 gives RangeToCopy 4. If no EndDropDown follows, List[i] throws once
            // i passes the end.
            if (aoMovingItem.Type == ActionListItemType.DropDownButton)
            {
                int i = piFrom;
                RangeToCopy = 1;
                while (aoMovingItem.Type != ActionListItemType.EndDropDown)
                {
                    RangeToCopy++;
                    i++;
                    aoMovingItem = (ActionListItem)List[i];
                }
            }

            // The target index counts positions before removal, and removing the block shifts
            // later entries left, so a forward move subtracts RangeToCopy-1. For a block of 4
            // moved from 0 to 5 in 8 items, the target becomes 2. That places the block right
            // after the original item 5, while a backward move lands the block before the target
            // item.
            if (piTargetPosition > piFrom)
                piTargetPosition -= RangeToCopy-1;

            // GetRange returns a view over the live list, and that view becomes invalid once the
            // list is modified, so it is copied into a new ArrayList before RemoveRange runs.
            System.Collections.ArrayList TempList = new System.Collections.ArrayList(List.GetRange(piFrom, RangeToCopy));
            List.RemoveRange(piFrom, RangeToCopy);
            List.InsertRange(piTargetPosition, TempList);
        }
         
        public System.Collections.ArrayList Values
        {
            get { return List; }
        }

        public string CollectionID
        {
            get { return msActionListItemCollectionID; }
        }

    }

    public class ActionListManager
    {
         
        private Dictionary<string, NewActionListCollection> moUserActionListCollection;
        /// <summary>
        /// Keyed by the ActionList ID attribute. Entries build up across loads and are removed only
        /// by UnloadUserActionListCollection.
        /// </summary>
        private Dictionary<string, NewActionList> moActionLists;
        /// <summary>
        /// These lookup tables turn XML attribute text into enum values. Keys must match exactly
        /// and case-sensitively; any other value makes the loader throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, ToolbarAlignment> moToolbarAlignment;
        private Dictionary<string, ToolbarDockPosition> moToolbarDockPosition;
        private Dictionary<string, ToolbarType> moToolbarType;
        private Dictionary<string, ActionListItemAlignment> moActionListItemAlignment;
        private Dictionary<string, ActionListItemDisplayStyle> moActionListItemDisplayStyle;
        private Dictionary<string, ActionTooltipDisplayStyle> moActionTooltipDisplayStyle;
        private Dictionary<string, ActionListItemType> moActionListItemType;

        #region Constructor

        public ActionListManager()
        {


            moUserActionListCollection = new Dictionary<string, NewActionListCollection>();
            moActionLists = new Dictionary<string, NewActionList>();

            moToolbarAlignment = new Dictionary<string, ToolbarAlignment>();
            moToolbarAlignment.Add("Left", ToolbarAlignment.Left);
            moToolbarAlignment.Add("Center", ToolbarAlignment.Center);
            moToolbarAlignment.Add("Right", ToolbarAlignment.Right);

            moToolbarDockPosition = new Dictionary<string, ToolbarDockPosition>();
            moToolbarDockPosition.Add("Left", ToolbarDockPosition.Left);
            moToolbarDockPosition.Add("Top", ToolbarDockPosition.Top);
            moToolbarDockPosition.Add("Right", ToolbarDockPosition.Right);
            moToolbarDockPosition.Add("Bottom", ToolbarDockPosition.Bottom);
            moToolbarDockPosition.Add("Floating", ToolbarDockPosition.Floating);

            moToolbarType = new Dictionary<string, ToolbarType>();
            moToolbarType.Add("Normal", ToolbarType.Normal);
            moToolbarType.Add("Mini", ToolbarType.Mini);
            moToolbarType.Add("Context", ToolbarType.Context);

            moActionListItemAlignment = new Dictionary<string, ActionListItemAlignment>();
            moActionListItemAlignment.Add("Left", ActionListItemAlignment.Left);
            moActionListItemAlignment.Add("Right", ActionListItemAlignment.Right);

            moActionListItemDisplayStyle = new Dictionary<string, ActionListItemDisplayStyle>();
            moActionListItemDisplayStyle.Add("Image", ActionListItemDisplayStyle.Image);
            moActionListItemDisplayStyle.Add("ImageText", ActionListItemDisplayStyle.ImageText);
            moActionListItemDisplayStyle.Add("Text", ActionListItemDisplayStyle.Text);

            moActionTooltipDisplayStyle = new Dictionary<string, ActionTooltipDisplayStyle>();
            moActionTooltipDisplayStyle.Add("Formatted", ActionTooltipDisplayStyle.Formatted);
            moActionTooltipDisplayStyle.Add("HeaderText", ActionTooltipDisplayStyle.HeaderText);
            moActionTooltipDisplayStyle.Add("SimpleText", ActionTooltipDisplayStyle.SimpleText);
            // A tooltip style of "None" in the XML produces SimpleText, the same result as
            // "SimpleText".
            moActionTooltipDisplayStyle.Add("None", ActionTooltipDisplayStyle.SimpleText);

            moActionListItemType = new Dictionary<string, ActionListItemType>();
            moActionListItemType.Add("Button", ActionListItemType.Button);
            moActionListItemType.Add("SplitDropDownButton", ActionListItemType.SplitDropDownButton);
            moActionListItemType.Add("DropDownButton", ActionListItemType.DropDownButton);
            moActionListItemType.Add("BeginDropDown", ActionListItemType.BeginDropDown);
            moActionListItemType.Add("DropDownItem", ActionListItemType.DropDownItem);
            moActionListItemType.Add("EndDropDown", ActionListItemType.EndDropDown);
            moActionListItemType.Add("StateButtonBegin", ActionListItemType.StateButtonBegin);
            moActionListItemType.Add("StateButton", ActionListItemType.StateButton);
            moActionListItemType.Add("StateButtonEnd", ActionListItemType.StateButtonEnd);
            moActionListItemType.Add("TextBox", ActionListItemType.TextBox);
            moActionListItemType.Add("ComboBox", ActionListItemType.ComboBox);
            moActionListItemType.Add("Separator", ActionListItemType.Separator);
            moActionListItemType.Add("Container", ActionListItemType.Container);
            moActionListItemType.Add("Label", ActionListItemType.Label);
            moActionListItemType.Add("None",ActionListItemType.None);
            moActionListItemType.Add("ColorPicker",ActionListItemType.ColorPicker );
            moActionListItemType.Add("FontList", ActionListItemType.FontList);
        }

        #endregion


        #region Properties
        public Dictionary<string, NewActionListCollection> UserActionListCollection { get { return moUserActionListCollection; } }
        public Dictionary<string, NewActionList> ActionLists { get { return moActionLists; } }
        #endregion

        /// <summary>
        /// GetElementsByTagName finds ActionList elements at any depth. Each element must carry ID,
        /// Alignment, DockingPosition and Type attributes, because a missing one makes the
        /// Attributes lookup return null and the Value access throw. Malformed XML throws
        /// XmlException from LoadXml before any state is cleared.
        /// </summary>
        public void LoadUserActionListCollection(string psXMLData)
        {
            NewActionList aoActionList;

            string msID;

            XmlDocument ActionListsDoc = new XmlDocument();
            ActionListsDoc.LoadXml(psXMLData);
            // Only the user collection is cleared here; moActionLists keeps whatever earlier loads
            // put in it.
            moUserActionListCollection.Clear();

            XmlNodeList ActionLists = ActionListsDoc.GetElementsByTagName("ActionList");
             
            foreach (XmlNode Node in ActionLists)
            {
                msID = Node.Attributes["ID"].Value;
                aoActionList = new NewActionList(msID);

                aoActionList.Alignment = moToolbarAlignment[Node.Attributes["Alignment"].Value];
                aoActionList.DockedPosition = moToolbarDockPosition[Node.Attributes["DockingPosition"].Value];
                aoActionList.Type = moToolbarType[Node.Attributes["Type"].Value];

                // Every child node is treated as an item. Each one must be an element with ID,
                // Alignment, DefaultDisplayStyle, MixedModeDisplayStyle, TooltipDisplayStyle,
                // ActionListItemType and Visible attributes. A child such as an XML comment has no
                // attribute collection and would throw.
                XmlNodeList ActionListItems = Node.ChildNodes;
                
                foreach (XmlNode ActionListItem in ActionListItems)
                {
                    string sID = ActionListItem.Attributes["ID"].Value;
                    ActionListItem ali = new ActionListItem(sID);
                    ali.Alignment = moActionListItemAlignment[ActionListItem.Attributes["Alignment"].Value];
                    ali.DefaultDisplayStyle = moActionListItemDisplayStyle[ActionListItem.Attributes["DefaultDisplayStyle"].Value];
                    ali.MixedModeDisplayStyle = moActionListItemDisplayStyle[ActionListItem.Attributes["MixedModeDisplayStyle"].Value];
                    ali.TooltipDisplayStyle = moActionTooltipDisplayStyle[ActionListItem.Attributes["TooltipDisplayStyle"].Value];
                    ali.Type = moActionListItemType[ActionListItem.Attributes["ActionListItemType"].Value];
                    // Only the exact text "1" makes the item visible; "true" or "yes" read as
                    // hidden.
                    ali.Visible = ActionListItem.Attributes["Visible"].Value == "1";
                    // State-button types must also carry OptionSet and DefaultSate attributes.
                    // Checked is true only for "1", and other item types never read these
                    // attributes.
                    if (ali.Type == ActionListItemType.StateButtonBegin || ali.Type == ActionListItemType.StateButton || ali.Type == ActionListItemType.StateButtonEnd)
                    {
                        ali.OptionSet=ActionListItem.Attributes["OptionSet"].Value;
                        ali.StateButtonChecked = ActionListItem.Attributes["DefaultSate"].Value=="1";
                    }
                    aoActionList.ActionListItems.Add(ali);
                }
                // When the ID is already stored, the list just parsed is discarded and the earlier
                // one is kept. Reloading changed XML without unloading first therefore leaves the
                // old definitions in place.
                if (!moActionLists.ContainsKey(msID))
                    moActionLists.Add(msID, aoActionList);
            }
        }

        /// <summary>
        /// Clears only the parsed lists, so a later load can store fresh definitions under the same
        /// IDs.
        /// </summary>
        public void UnloadUserActionListCollection()
        {
            moActionLists.Clear();
        }
    }

    /// <summary>
    /// Describes one toolbar: its dock position, alignment and type, plus its items in XML document
    /// order. The item list is exposed as a mutable List that callers add to directly.
    /// </summary>
    public class NewActionList
    {
        #region Fields

        private string msID;

        private ToolbarDockPosition meDockPosition;
        private ToolbarAlignment meToolbarAlignment;
        private ToolbarType meToolbarType;
        
        private List<ActionListItem> moActionListItems;
        #endregion

        public NewActionList(string psID)
        {
            msID = psID;
            moActionListItems = new List<ActionListItem>();
        }

        public string ID { get { return msID; } }
        public ToolbarAlignment Alignment { get { return meToolbarAlignment; } set { meToolbarAlignment = value; } }
        public ToolbarDockPosition DockedPosition { get { return meDockPosition; } set { meDockPosition = value; } }
        public ToolbarType Type { get { return meToolbarType; } set { meToolbarType = value; } }
        public List<ActionListItem> ActionListItems { get { return moActionListItems; } }

    }

    /// <summary>
    /// Groups NewActionList objects by ID. The dictionary is exposed directly, so callers fill and
    /// query it themselves.
    /// </summary>
    public class NewActionListCollection
    {
        #region Fields

        private string msID;

        private Dictionary<string, NewActionList> moActionLists;
        #endregion

        public NewActionListCollection(string psID)
        {
            msID = psID;
            moActionLists = new Dictionary<string,NewActionList>();
        }

        public string ID { get { return msID; } }
        public Dictionary<string, NewActionList> ActionLists { get { return moActionLists; } }

    }
}
