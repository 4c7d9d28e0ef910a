/*
 * Runs a template-management window. Initialize builds the form, a main toolbar controller and a
 * grid view hosted on the navigation tab control's shared page. It also subscribes to add and
 * modify notifications from a single-item view controller that the caller supplies, and wires the
 * toolbar, grid, tab and form events. Load must follow Initialize: it paints the toolbar, hides
 * three tabs and shows the form. Each tab change sets the current item type, and Refresh reloads
 * the grid for that type. Toolbar actions open items undocked, delete selected templates through
 * the SDK wrapper, or reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;

using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.ToolbarControllerFramework;


namespace RENRATO.DMS.ActionFramework
{
	public class TemplateManager : IDisposable
	{
		private MetaDataManager			moMetaDataMgr;
		private SDKWrapper				moSDKWrapper;
		private IMainToolbarController	moMainToolbarController;
		private ISingleItemViewController moSingleItemViewController;
		private IMultiItemView			moGridView;

		private frmTemplateManager		mfrmTemplateManager;

		/// <summary>
		/// Item type chosen by the selected tab; it stays null until the first tab change, and
		/// "itNone" makes Refresh skip loading.
		/// </summary>
		private string					msCurrentItemTypeID;
		/// <summary>
		/// Single-item view used to open grid rows; Refresh takes it from the item type's
		/// DefaultSIView in the metadata.
		/// </summary>
		private string					msCurrentSIViewID;

		/// <summary>
		/// Grid row last reported as selected, or -1 when none; Refresh resets it and DoEdit checks
		/// it.
		/// </summary>
		private int						miSelectedIndex;

		public TemplateManager()
		{
			moMetaDataMgr = null;
			moSDKWrapper = null;
			moMainToolbarController = null;
			moGridView = null;
			mfrmTemplateManager = null;
			miSelectedIndex = -1;
		}

		public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, ISingleItemViewController poSingleItemViewController)
		{
			moMetaDataMgr = poMetaDataMgr;
			moSDKWrapper = poSDKWrapper;

			// The form is created first because the toolbar controller and the grid are attached
			// to its toolbar manager and shared tab page.
			mfrmTemplateManager = new frmTemplateManager();

			moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
			moMainToolbarController.Initialize(moMetaDataMgr, mfrmTemplateManager.utmToolbars);

			moSingleItemViewController = poSingleItemViewController;
			moSingleItemViewController.ItemAdded += new EventHandler<ItemRefreshEventArgs>(moSingleItemViewController_ItemAdded);
			moSingleItemViewController.ItemModified += new EventHandler<ItemRefreshEventArgs>(moSingleItemViewController_ItemModified);

			moGridView = MIViewClassFactory.CreateMultiItemView("mivGrid");
			moGridView.Initialize(poMetaDataMgr, moSDKWrapper, mfrmTemplateManager.utcNavigation.SharedControlsPage, null, false);

			InitControls();
			HookEvents();
		}

		public void Load()
		{
			string[] saActionList = new string[] { "alTemplates" };

			moMainToolbarController.Paint(saActionList, string.Empty);

			mfrmTemplateManager.utcNavigation.Tabs["DocumentType"].Visible = false;
			mfrmTemplateManager.utcNavigation.Tabs["StackType"].Visible = false;
			mfrmTemplateManager.utcNavigation.Tabs["Email"].Visible = false;

			// The window is shown without blocking; its Shown handler then selects the File tab,
			// and that change triggers the first grid load.
			mfrmTemplateManager.Show();
		}

		public void Unload()
		{
			// Closing raises FormClosed, which calls Dispose.
			mfrmTemplateManager.Close();
		}

		private void InitControls()
		{
			mfrmTemplateManager.ugpbxStampPreview.HeaderAppearance.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientLight;
			mfrmTemplateManager.ugpbxStampPreview.HeaderAppearance.BackColor2 = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientDark;
			mfrmTemplateManager.ugpbxStampPreview.HeaderAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
		}

		private void HookEvents()
		{
			moMainToolbarController.ItemClicked += new EventHandler<RENRATO.DMS.InterfaceManager.ActionListItemClickedEventArgs>(moMainToolbarController_ItemClicked);
			moGridView.SelectedIndexChanged += new EventHandler<SelectedIndexChangedEventArgs>(moGridView_SelectedIndexChanged);
			moGridView.ItemDoubleClicked += new EventHandler<SelectedIndexChangedEventArgs>(moGridView_ItemDoubleClicked);
			mfrmTemplateManager.utcNavigation.SelectedTabChanged += new SelectedTabChangedEventHandler(utcNavigation_SelectedTabChanged);

			mfrmTemplateManager.FormClosed += new FormClosedEventHandler(mfrmTemplateManager_FormClosed);
			mfrmTemplateManager.Shown += new EventHandler(mfrmTemplateManager_Shown);
		}

		private void DoNew()
		{
			// Copies the grid's ID list and appends -1 for the new item, then opens at the last
			// index; for IDs [12, 15] it opens [12, 15, -1] at index 2, leaving the grid's own
			// list unchanged.
			List<int> oList = new List<int>(moGridView.ItemIDList);
			oList.Add(-1);
			moSingleItemViewController.LoadUndocked(msCurrentSIViewID, oList, 0, oList.Count - 1);
		}

		private void DoEdit()
		{
			// With no selection (-1) nothing is opened.
			if (miSelectedIndex >= 0)
			{
				moSingleItemViewController.LoadUndocked(msCurrentSIViewID, moGridView.ItemIDList, 0, miSelectedIndex);
			}
		}

		private void DoDelete()
		{
			// Stamp deletion asks for confirmation and refreshes itself. File deletion has no
			// prompt and refreshes only if at least one delete succeeded. Other item types do
			// nothing.
			switch (msCurrentItemTypeID)
			{
				case "itStampTemplate":
					DeleteStampTemplates();
					break;
				case "itFileTemplate":
					if (DeleteFileTemplate())
					{
						Refresh();
					}
					break;
				default:
					return;
			}
		}

		private bool DeleteStampTemplates()
		{
			// True once any selected stamp is deleted; failures of the others do not reset it.
			bool bResult = false;
			SelectedItems oSelectedItems = moGridView.GetSelectedItems();
			if (oSelectedItems.Count > 0)
			{
				DialogResult eResult = MessageBox.Show(mfrmTemplateManager, StringRes.ConfirmDeleteStampTemplates, Global.AppNameVersion,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (eResult == DialogResult.Yes)
				{
					foreach (UIEntityItem oItem in oSelectedItems)
					{
						if (moSDKWrapper.DeleteStampTemplate(oItem.EntityItemID))
						{
							bResult = true;
						}
					}

					if (bResult)
					{
						Refresh();
					}
				}
			}

			// The selection is read again after the possible refresh, and the preview is cleared
			// to white if nothing is selected, e.g. when the last stamp was removed.
			oSelectedItems = moGridView.GetSelectedItems();
			if (oSelectedItems.Count == 0)
			{
				Graphics oGraphics = mfrmTemplateManager.pcbStampPreview.CreateGraphics();
				oGraphics.Clear(Color.White);
				oGraphics.Dispose();
			}

			return bResult;
		}

		private bool DeleteFileTemplate()
		{
			bool bResult = false;
			SelectedItems oSelectedItems = moGridView.GetSelectedItems();
			if (oSelectedItems.Count > 0)
			{
				foreach (UIEntityItem oItem in oSelectedItems)
				{
					if (moSDKWrapper.DeleteFileTemplate(oItem.EntityItemID))
					{
						bResult = true;
					}
				}
			}
			return bResult;
		}

		private void PreviewFileStamp(int piStampID, Graphics poGraphics)
		{
			// Fetches the stamp's file through the SDK wrapper into the "stamps" area and loads
			// the image from the returned path into the preview box.
			FileFetcher oFileFetcher = new FileFetcher(moSDKWrapper, "stamps");
			string sPath = oFileFetcher.FetchStamp(piStampID);
			mfrmTemplateManager.pcbStampPreview.Load(sPath);
		}

		private void Refresh()
		{
			// Only the stamp tab gets a filter; every other item type loads unfiltered with a null
			// filter.
			miSelectedIndex = -1;
			if (msCurrentItemTypeID != "itNone")
			{
				UIFilter oUIFilter = null;

				if (msCurrentItemTypeID == "itStampTemplate")
				{
					oUIFilter = GetStampFilter();
				}

				// The current item type ID must be a key in the metadata's item type collection.
				msCurrentSIViewID = moMetaDataMgr.ItemTypeCollection[msCurrentItemTypeID].DefaultSIView;
				moGridView.Load(msCurrentItemTypeID, string.Empty, oUIFilter, string.Empty, 0, LoadMode.ColumnAndData);
				// Loading reads both columns and data, then selects the first row so an edit or a
				// stamp preview has a target.
				moGridView.SelectItem(0);
			}
		}

		private UIFilter GetStampFilter()
		{
			UIFilter oUIFilter = new UIFilter();
			UIConditionExpression oAndConditionExpression = null;
			UIFilterCondition oCondition = null;
			// The top level is OR: system templates (StampTypeMask 0), or a nested AND group of
			// image stamps created by the current user.
			oUIFilter.ConditionExpression.LogicalOperator = UILogicalOperator.ftOr;

			// OR System templates
			oCondition = new UIFilterCondition("StampTypeMask", UIFieldTypes.Integer, UIConditionOperator.EqualTo);
			oCondition.AddValue(0);
			oUIFilter.ConditionExpression.Conditions.Add(oCondition);

			oAndConditionExpression = new UIConditionExpression();
			oAndConditionExpression.LogicalOperator = UILogicalOperator.ftAnd;

			// AND image templates
			oCondition = new UIFilterCondition("StampTypeMask", UIFieldTypes.Integer, UIConditionOperator.EqualTo);
			oCondition.AddValue(idms20.StampTypeEnum.IMAGE);
			oAndConditionExpression.Conditions.Add(oCondition);

			// AND creator
			oCondition = new UIFilterCondition("CreatorID", UIFieldTypes.User, UIConditionOperator.Me);
			// This condition is added without a value: for a User column the Me operator compares
			// with the logged-in user's ID.
			oAndConditionExpression.Conditions.Add(oCondition);

			// The AND group becomes a child expression of the top-level OR, so a stamp matches if
			// it is a system template or it passes every condition in the group.
			oUIFilter.ConditionExpression.ConditionExpressions.Add(oAndConditionExpression);
			return oUIFilter;
		}

		private void mfrmTemplateManager_Shown(object sender, EventArgs e)
		{
			// Setting the tab here fires SelectedTabChanged, which is what first fills the grid.
			mfrmTemplateManager.utcNavigation.SelectedTab = mfrmTemplateManager.utcNavigation.Tabs["File"];
		}

		private void mfrmTemplateManager_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Dispose removes the handlers on the caller's single-item view controller, so that
			// controller stops calling into this instance once the window is gone.
			this.Dispose();
		}

		private void moMainToolbarController_ItemClicked(object sender, RENRATO.DMS.InterfaceManager.ActionListItemClickedEventArgs e)
		{
			switch (e.ActionID)
			{
				case "acNew":		DoNew();	break;
				case "acOpen":		DoEdit();	break;
				case "acDelete":	DoDelete();	break;
				case "acRefresh":	Refresh();	break;
				// Opens the help file's index with no owner control.
				case "acHelp":		Help.ShowHelp((Control)null, Global.AppHelpFile, HelpNavigator.Index); break;
			}
		}

		private void moGridView_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
		{
			miSelectedIndex = e.ItemIndex;
			// Only the stamp tab has a preview. It shows the first selected item, or is cleared
			// when the selection is empty.
			if (msCurrentItemTypeID == "itStampTemplate")
			{
				Graphics oGraphics = mfrmTemplateManager.pcbStampPreview.CreateGraphics();
				SelectedItems oSelectedItems = moGridView.GetSelectedItems();
				if (oSelectedItems.Count == 0)
				{
					oGraphics.Clear(Color.White);
				}
				else
				{
					UIEntityItem oItem = oSelectedItems[0];
					PreviewFileStamp(oItem.EntityItemID, oGraphics);
				}
				oGraphics.Dispose();
			}
		}

		private void moGridView_ItemDoubleClicked(object sender, SelectedIndexChangedEventArgs e)
		{
			// Unlike DoEdit, no selection check is made here; the clicked row's index is passed
			// directly.
			moSingleItemViewController.LoadUndocked(msCurrentSIViewID, moGridView.ItemIDList, 0, e.ItemIndex);
		}

		private void utcNavigation_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Only unknown tab keys set the single-item view here, because Refresh does not look
			// it up when the type is "itNone".
			switch (e.Tab.Key)
			{
				case "DocumentType":
					msCurrentItemTypeID = "itDocTypeItemTemplate";
					break;
				case "StackType":
					msCurrentItemTypeID = "itStackItemTemplate";
					break;
				case "File":
					msCurrentItemTypeID = "itFileTemplate";
					break;
				case "Stamp":
					msCurrentItemTypeID = "itStampTemplate";
					break;
				case "Email":
					msCurrentItemTypeID = "itEmailTemplate";
					break;
				default:
					msCurrentItemTypeID = "itNone";
					msCurrentSIViewID = "sivNotImplemented";
					break;
			}

			Refresh();
		}

		private void moSingleItemViewController_ItemAdded(object sender, ItemRefreshEventArgs e)
		{
			// Keeps the grid in step with items saved from an undocked single-item view.
			moGridView.AddItem(e.EntityTypeCode, e.ItemID);
		}

		private void moSingleItemViewController_ItemModified(object sender, ItemRefreshEventArgs e)
		{
			moGridView.ModifyItem(e.EntityTypeCode, e.ItemID);
		}

		public void Dispose()
		{
			if (moSingleItemViewController != null)
			{
				// A new delegate for the same method on this instance compares equal to the one
				// added in Initialize, so this removes that subscription.
				moSingleItemViewController.ItemAdded -= new EventHandler<ItemRefreshEventArgs>(moSingleItemViewController_ItemAdded);
				moSingleItemViewController.ItemModified -= new EventHandler<ItemRefreshEventArgs>(moSingleItemViewController_ItemModified);
			}
		}
	}
}
