/*
 * Loads action lists and action metadata from XML built in memory into a MetaDataManager, then
 * paints chosen lists with a DesktopMainToolbarController onto an UltraToolbarsManager docked in a
 * shown form. Painted tools are found as WinForms ToolStripItems by name, either by walking the
 * form's controls or through a panel's ContextMenuStrip. The tests click those items, change
 * enabled state, open and cancel context menus and remove toolbars. They then check the
 * controller's ItemClicked and BeforeContextMenuPopup events and which items still exist.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.ToolbarControllerFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>Action lists painted by the main toolbar controller (ToolbarControllerFramework) on the toolbars manager.</summary>
    public class ToolbarsTests
    {
        /// <summary>
        /// Three lists. alMain is Normal, holds three buttons and the split drop-down amiSend, with
        /// amiMail as its drop-down item. alContext and alFonts are Context lists: one reuses
        /// amiPrint, the other holds only the FontList amiFont.
        /// </summary>
        private static readonly string C_LISTS =
            "<ActionLists>" +
            "<ActionList ID=\"alMain\" Alignment=\"Right\" DockingPosition=\"Top\" Type=\"Normal\">" +
            Item("amiPrint", "Button") + Item("amiDelete", "Button") + Item("amiNothing", "Button") +
            Item("amiSend", "SplitDropDownButton") + Item("amiMail", "DropDownItem") +
            "</ActionList>" +
            "<ActionList ID=\"alContext\" Alignment=\"Right\" DockingPosition=\"Top\" Type=\"Context\">" +
            Item("amiPrint", "Button") +
            "</ActionList>" +
            "<ActionList ID=\"alFonts\" Alignment=\"Right\" DockingPosition=\"Top\" Type=\"Context\">" +
            Item("amiFont", "FontList") +
            "</ActionList></ActionLists>";

        /// <summary>
        /// Gives each item ID its caption and action ID. amiNothing maps to acUnknown, which the
        /// click test expects to raise no event.
        /// </summary>
        private static readonly string C_ACTIONS =
            "<ActionMetadataCollection>" +
            Action("amiPrint", "Print", "acPrintDocument") + Action("amiDelete", "Delete", "acDeleteDocument") +
            Action("amiNothing", "Nothing", "acUnknown") + Action("amiSend", "Send", "acSend") +
            Action("amiMail", "Mail", "acEmailDocuments") + Action("amiFont", "Font", "acFont") +
            "</ActionMetadataCollection>";

        /// <summary>
        /// Every item is right-aligned, ImageText and visible, so only its ID and
        /// ActionListItemType vary between items.
        /// </summary>
        private static string Item(string psID, string psType)
        {
            return "<Item ID=\"" + psID + "\" Alignment=\"Right\" DefaultDisplayStyle=\"ImageText\" MixedModeDisplayStyle=\"ImageText\" " +
                   "TooltipDisplayStyle=\"SimpleText\" ActionListItemType=\"" + psType + "\" Visible=\"1\"/>";
        }

        /// <summary>
        /// Every action has the icon icNone and empty tooltip texts, so only ID, caption and action
        /// ID vary.
        /// </summary>
        private static string Action(string psID, string psCaption, string psActionID)
        {
            return "<Action ID=\"" + psID + "\" Caption=\"" + psCaption + "\" IconID=\"icNone\" ActionID=\"" + psActionID + "\" " +
                   "TooltipText=\"\" TooltipHeader=\"\" TooltipFormatted=\"\"/>";
        }

        /// <summary>
        /// Metadata is loaded before Initialize, and the manager is docked in the form, which is
        /// shown before Paint. FindItem later searches this form's controls for the painted tools.
        /// The last argument to Paint is the title.
        /// </summary>
        private static DesktopMainToolbarController Paint(Form poForm, UltraToolbarsManager poManager, params string[] paLists)
        {
            // The manager gets a null SDK wrapper: all the metadata these tests need is loaded
            // from the XML above.
            MetaDataManager loMetaData = new MetaDataManager(null);
            loMetaData.ActionListManager = new ActionListManager();
            loMetaData.ActionListManager.LoadUserActionListCollection(C_LISTS);
            loMetaData.ActionMetaDataCollection = new ActionMetaDataCollection();
            loMetaData.ActionMetaDataCollection.Load(C_ACTIONS);
            poManager.DockWithinContainer = poForm;
            poForm.Show();
            DesktopMainToolbarController loController = new DesktopMainToolbarController();
            loController.Initialize(loMetaData, poManager);
            loController.Paint(paLists, "Title");
            return loController;
        }

        /// <summary>
        /// Depth-first search of the control tree that returns the first item with the name, or
        /// null. A ToolStrip is searched through its items, and any other control through its child
        /// controls.
        /// </summary>
        private static ToolStripItem FindItem(Control poParent, string psName)
        {
            foreach (Control loChild in poParent.Controls)
            {
                // A ToolStrip's own child controls are not searched; its items are.
                ToolStripItem loItem = loChild is ToolStrip ? FindItem(((ToolStrip)loChild).Items, psName) : FindItem(loChild, psName);
                if (loItem != null) return loItem;
            }
            return null;
        }

        /// <summary>
        /// Checks each item, then the drop-down items beneath it, so an item nested in a split
        /// button, such as amiMail under amiSend, is also found.
        /// </summary>
        private static ToolStripItem FindItem(ToolStripItemCollection poItems, string psName)
        {
            foreach (ToolStripItem loItem in poItems)
            {
                if (loItem.Name == psName) return loItem;
                ToolStripDropDownItem loDropDown = loItem as ToolStripDropDownItem;
                ToolStripItem loFound = loDropDown == null ? null : FindItem(loDropDown.DropDownItems, psName);
                if (loFound != null) return loFound;
            }
            return null;
        }

        /// <summary>
        /// amiMail is a drop-down item under the split button amiSend. Its click reports amiSend as
        /// the ActionListID and keeps its own item ID and action ID.
        /// </summary>
        [Fact]
        public void ClickingAMenuToolRaisesItemClickedWithItsMenuAndAction()
        {
            using (Form loForm = new Form())
            using (UltraToolbarsManager loManager = new UltraToolbarsManager())
            {
                DesktopMainToolbarController loController = Paint(loForm, loManager, "alMain");
                ActionListItemClickedEventArgs loClicked = null;
                loController.ItemClicked += delegate(object sender, ActionListItemClickedEventArgs e) { loClicked = e; };

                // The caption comes from the action metadata, not from the item ID.
                ToolStripItem loItem = FindItem(loForm, "amiMail");
                Assert.Equal("Mail", loItem.Text);
                loItem.PerformClick();

                Assert.Equal("acEmailDocuments", loClicked.ActionID);
                Assert.Equal("amiMail", loClicked.ActionListItemID);
                // The list ID reported for a drop-down item is the ID of the split button that
                // holds it, not alMain.
                Assert.Equal("amiSend", loClicked.ActionListID);
            }
        }

        /// <summary>
        /// amiNothing is painted and clickable, but its action acUnknown produces no ItemClicked.
        /// </summary>
        [Fact]
        public void UnknownActionRaisesNoItemClicked()
        {
            using (Form loForm = new Form())
            using (UltraToolbarsManager loManager = new UltraToolbarsManager())
            {
                DesktopMainToolbarController loController = Paint(loForm, loManager, "alMain");
                bool lbClicked = false;
                loController.ItemClicked += delegate { lbClicked = true; };
                FindItem(loForm, "amiNothing").PerformClick();
                Assert.False(lbClicked);
            }
        }

        /// <summary>
        /// LoggedinUserIsViewOnly is a static global, so it is reset in finally to keep it from
        /// leaking into other tests. A view-only user gets amiPrint enabled and amiDelete disabled.
        /// </summary>
        [Fact]
        public void ViewOnlyUserCannotEnableADisallowedTool()
        {
            Global.LoggedinUserIsViewOnly = true;
            try
            {
                using (Form loForm = new Form())
                using (UltraToolbarsManager loManager = new UltraToolbarsManager())
                {
                    DesktopMainToolbarController loController = Paint(loForm, loManager, "alMain");
                    Assert.True(FindItem(loForm, "amiPrint").Enabled);
                    Assert.False(FindItem(loForm, "amiDelete").Enabled);
                    // Asking to enable a tool that view-only rules disable leaves it disabled.
                    loController.ChangeEnabledState("amiDelete", true);
                    Assert.False(FindItem(loForm, "amiDelete").Enabled);
                }
            }
            finally
            {
                Global.LoggedinUserIsViewOnly = false;
            }
        }

        /// <summary>
        /// SetContextMenu gives the panel a ContextMenuStrip built from the list.
        /// BeforeContextMenuPopup can cancel the menu before it is shown, and ResetContextMenu
        /// takes the strip off again.
        /// </summary>
        [Fact]
        public void ContextMenuItemReportsItsListAndCanBeCancelled()
        {
            using (Form loForm = new Form())
            using (UltraToolbarsManager loManager = new UltraToolbarsManager())
            {
                DesktopMainToolbarController loController = Paint(loForm, loManager, "alContext");
                Panel loPanel = new Panel();
                loForm.Controls.Add(loPanel);
                loController.SetContextMenu(loPanel, "alContext");
                bool lbCancel = true;
                // The handler reads lbCancel each time it runs, so changing the variable later
                // changes the outcome of the next Show.
                loController.BeforeContextMenuPopup += delegate(object sender, ContextMenuPopupEventArgs e) { e.Cancel = lbCancel; };
                ActionListItemClickedEventArgs loClicked = null;
                loController.ItemClicked += delegate(object sender, ActionListItemClickedEventArgs e) { loClicked = e; };

                // With Cancel set, the menu stays hidden after Show.
                loPanel.ContextMenuStrip.Show(loPanel, 1, 1);
                Assert.False(loPanel.ContextMenuStrip.Visible);

                lbCancel = false;
                loPanel.ContextMenuStrip.Show(loPanel, 1, 1);
                Assert.True(loPanel.ContextMenuStrip.Visible);
                // Items in the strip are keyed by item ID. The click reports the context list's
                // ID, alContext.
                loPanel.ContextMenuStrip.Items["amiPrint"].PerformClick();
                Assert.Equal("alContext", loClicked.ActionListID);
                Assert.Equal("acPrintDocument", loClicked.ActionID);

                loController.ResetContextMenu(loPanel);
                Assert.Null(loPanel.ContextMenuStrip);
            }
        }

        /// <summary>
        /// A removed toolbar takes only its own tools: one it shares with a context menu stays there
        /// (it was deleted from the manager, so from every toolbar and menu).
        /// </summary>
        [Fact]
        public void RemovedToolbarLeavesItsSharedToolInAContextMenu()
        {
            using (Form loForm = new Form())
            using (UltraToolbarsManager loManager = new UltraToolbarsManager())
            {
                // amiPrint is in both painted lists, and alContext is also used as the panel's
                // context menu.
                DesktopMainToolbarController loController = Paint(loForm, loManager, "alMain", "alContext");
                Panel loPanel = new Panel();
                loForm.Controls.Add(loPanel);
                loController.SetContextMenu(loPanel, "alContext");
                loController.Remove(new string[] { "alMain" });

                // amiDelete is only in alMain, so after Remove no control under the form carries
                // it.
                Assert.Null(FindItem(loForm, "amiDelete"));
                loPanel.ContextMenuStrip.Show(loPanel, 1, 1);
                Assert.NotNull(loPanel.ContextMenuStrip.Items["amiPrint"]);
            }
        }

        /// <summary>
        /// A font list in a context menu goes into that menu (it went onto the last toolbar
        /// painted, and with none painted ended in a null reference).
        /// </summary>
        [Fact]
        public void ContextMenuFontListIsInTheMenu()
        {
            // alFonts holds only the FontList item and is painted before being set as a context
            // menu.
            using (Form loForm = new Form())
            using (UltraToolbarsManager loManager = new UltraToolbarsManager())
            {
                DesktopMainToolbarController loController = Paint(loForm, loManager, "alFonts");
                Panel loPanel = new Panel();
                loForm.Controls.Add(loPanel);
                loController.SetContextMenu(loPanel, "alFonts");
                loPanel.ContextMenuStrip.Show(loPanel, 1, 1);

                // The font list item is found by its ID among the context menu's own items.
                Assert.NotNull(loPanel.ContextMenuStrip.Items["amiFont"]);
            }
        }
    }
}
