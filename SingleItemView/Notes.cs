/*
 * Shows, inside a host control, the notes attached to one entity item in a multi-item grid with
 * its own toolbar, and runs the note actions from that toolbar. Initialize embeds a borderless
 * frmNotes, then creates a toolbar controller on its toolbars and a "mivGrid" view in its notes
 * panel. Load paints the "alNotes" toolbar. Paint stores the entity type code and item ID, which
 * every later reload, edit, delete, print and export uses to build the same note filter. A
 * successful add, edit or delete reloads the grid.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

using dmsHelper;
using RENRATO.DMS.Annotations;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.SingleItemView;
using RENRATO.DMS.UtilityDialogs;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.UIFilterFramework;

using RENRATO.DMS.DesktopSIViews.Properties;
using RENRATO.DMS.ActionFramework;

namespace RENRATO.DMS.SingleItemView
{
    public class Notes : IDisposable
    {
        private SDKWrapper                moSDKWrapper;
        private MetaDataManager           moMetaDataMgr;
        private IMainToolbarController    moToolbarController;
        private IMultiItemView            loGridView;
        private frmNotes                  mfrmNotes;
        /// <summary>
        /// Set by Paint and reused by every toolbar action; both stay 0 until Paint runs.
        /// </summary>
        private int                       miEntityTypeCode;
        private int                       miEntityItemID;

        public Notes()
        {
            moSDKWrapper = null;
            mfrmNotes = null;
        }

        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, IMainToolbarController poToolbarController, object poNotesContainer)
        {
            this.moSDKWrapper = poSDKWrapper;
            this.moMetaDataMgr = poMetaDataMgr;
            this.mfrmNotes = new frmNotes();
            this.mfrmNotes.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.mfrmNotes.TopLevel = false;
            this.mfrmNotes.Parent = (Control)poNotesContainer;
            this.mfrmNotes.Dock = System.Windows.Forms.DockStyle.Fill;

            // A controller of its own, bound to frmNotes.utmToolbars, so note actions arrive
            // through moToolbarController_ItemClicked.
            moToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
            moToolbarController.Initialize(this.moMetaDataMgr, (object)this.mfrmNotes.utmToolbars);
            moToolbarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moToolbarController_ItemClicked);

            loGridView = MIViewClassFactory.CreateMultiItemView("mivGrid");
            // The grid view is placed in pnlNotes and shares this form's toolbar controller.
            loGridView.Initialize(this.moMetaDataMgr, this.moSDKWrapper, this.mfrmNotes.pnlNotes, moToolbarController, false);
        }

        public void Load()
        {
            // The toolbar content is only painted here, so Load must follow Initialize.
            moToolbarController.Paint(new string[1] { "alNotes" }, string.Empty);
            this.mfrmNotes.Show();
        }

        public void Paint(int piEntityTypeCode, int piEntityItemID)
        {
            miEntityTypeCode = piEntityTypeCode;
            miEntityItemID = piEntityItemID;
            // The values are stored before loading, so later toolbar actions reload the same item.
            PaintNotes(miEntityTypeCode, piEntityItemID);
        }

        public void Clear()
        {
            // Empties the grid in ContentOnly mode; the stored type code and ID stay for later
            // actions.
            loGridView.Clear(ClearMode.ContentOnly);
        }

        private UIFilter GetUIFilterForEntity(int miEntityTypeCode, int piEntityItemID)
        {
            UIFilter loFilter = new UIFilter();
            // The filter targets note entities; the two EqualTo conditions match the owning
            // entity's type code and object ID. For example, type 1500 with item 42 matches notes
            // with EntityTypeCode 1500 and EntityObjectID 42.
            loFilter.EnityTypeCode = Convert.ToInt32(EntityTypeCodeEnum.edocNoteTypeID);;
            UIFilterCondition loCondition = null;

            loCondition = new UIFilterCondition("EntityTypeCode", UIFieldTypes.Integer, UIFilterFramework.UIConditionOperator.EqualTo);
            loCondition.AddNumericValue(miEntityTypeCode);
            loFilter.ConditionExpression.Conditions.Add(loCondition);

            loCondition = new UIFilterCondition("EntityObjectID", UIFieldTypes.Integer, UIFilterFramework.UIConditionOperator.EqualTo);
            loCondition.AddNumericValue(piEntityItemID);
            loFilter.ConditionExpression.Conditions.Add(loCondition);

            return loFilter;
        }

        private void PaintNotes(int miEntityTypeCode, int piEntityItemID)
        {
            // The type code comes from the argument but the item ID from the miEntityItemID field,
            // so that field must be set, as Paint does, before this runs. SelectItem(0) then
            // selects the first row.
            loGridView.Load("itNotes", string.Empty, GetUIFilterForEntity(miEntityTypeCode, miEntityItemID), string.Empty, 0, LoadMode.ColumnAndData);
            loGridView.SelectItem(0);
        }

        private void AddNote()
        {
            // A note ID of -1 asks the edit action for a new note; the grid reloads only on
            // Result.Success.
            ActionEditNote loAction = new ActionEditNote(moSDKWrapper, miEntityTypeCode, miEntityItemID, -1);
            Result loResult = loAction.Execute();
            if (loResult == Result.Success)
            {
                PaintNotes(miEntityTypeCode, miEntityItemID);
            }
        }

        private void ModifyNote()
        {
            SelectedItems loSelectedItems = loGridView.GetSelectedItems();
            if (loSelectedItems.Count > 0)
            {
                // Only the first selected note is edited, and the grid reloads only on success.
                ActionEditNote loAction = new ActionEditNote(moSDKWrapper, miEntityTypeCode, miEntityItemID, loSelectedItems[0].EntityItemID);
                Result loResult = loAction.Execute();
                if (loResult == Result.Success)
                {
                    PaintNotes(miEntityTypeCode, miEntityItemID);
                }
            }
        }

        private void DeleteNote()
        {
            SelectedItems loSelectedItems = loGridView.GetSelectedItems();

            if (loSelectedItems.Count > 0)
            {
                // All selected notes are passed to the delete action in one call.
                ActionDeleteNote loAction = new ActionDeleteNote(moSDKWrapper, loSelectedItems);
                Result loResult = loAction.Execute();
                if (loResult == Result.Success)
                {
                    PaintNotes(miEntityTypeCode, miEntityItemID);
                }
            }
        }

        // Toolbar event handlers
        private void moToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
        {
            // Action IDs not listed here fall to default and are ignored.
            switch (e.ActionID)
            {
                case "acNewNote":
                    {
                        AddNote();
                        break;
                    }
                case "acEditNote":
                    {
                        ModifyNote();
                        break;
                    }
                case "acDeleteNote":
                    {
                        DeleteNote();
                        break;
                    }
                case "acRefresh":
                    {
                        PaintNotes(miEntityTypeCode, miEntityItemID);
                        break;
                    }
                case "acPrintWizard":
                    {
                        // The print and export wizards get the same "itNotes" type and filter as
                        // the grid, so they cover the notes shown; their results are not checked.
                        ActionPrintWizard loAction = new ActionPrintWizard(this.moMetaDataMgr, moSDKWrapper, "itNotes", string.Empty, GetUIFilterForEntity(miEntityTypeCode, miEntityItemID), string.Empty, 0, 1);
                        loAction.Execute();
                        break;
                    }
                case "acExportWizard":
                    {
                        ActionExportWizard loAction = new ActionExportWizard(this.moMetaDataMgr, moSDKWrapper, "itNotes", string.Empty, GetUIFilterForEntity(miEntityTypeCode, miEntityItemID), string.Empty, 0, 1);
                        loAction.Execute();
                        break;
                    }
                default:
                    break;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Closes and drops the form; the instance must not be used after Dispose.
            this.mfrmNotes.Close();
            this.mfrmNotes = null;
        }

        #endregion
    }
}
