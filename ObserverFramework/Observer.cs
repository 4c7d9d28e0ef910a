/*
 * Runs the main window of a document management client. The constructor builds a private
 * MetaDataManager from the one passed in and keeps the SDK wrapper. Six UI controllers (navigation
 * tree, item list, details view, ribbon, filter bar and main toolbar) arrive through write-only
 * properties, and each setter subscribes this class to that controller's events. Login, logout and
 * database open and close update two flags and Global.AppState, and the tree's expand handler
 * checks those flags. Ribbon and toolbar clicks pass through string switches to Do* methods, which
 * build an Action from the list selection, call Execute and refresh the tree or list on Success.
 * Tree selection and searches merge filters, then repaint the list, the details pane and the
 * ribbon state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using dmsHelper;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.ObserverFramework
{
	/// <summary>
	/// Dispose ends the session: it closes an open database and logs the user out, which saves the
	/// user's settings along the way.
	/// </summary>
	public class Observer : IDisposable
	{
		#region Data Members
		/// <summary>
		/// Set true only by a successful DoLogin and set false by DoLogout. DoLogout returns at
		/// once while it is false, and the expand handler cancels nodes that need LoggedIn.
		/// </summary>
		private bool mbUserLoggedIn;
		/// <summary>
		/// Set true after ActionOpenDB succeeds and false after ActionCloseDB succeeds. DoOpenDB
		/// asks before replacing an open database, and DoLogout and Dispose call DoCloseDB only
		/// when this is set.
		/// </summary>
		private bool mbDBOpened;

		/// <summary>
		/// Replaced in the constructor by a fresh manager that LoadMetaData builds. The manager
		/// passed to the constructor is only read.
		/// </summary>
		private MetaDataManager moMetaDataMgr = null;
		/// <summary>
		/// DoOpenDB passes this field by ref to ActionOpenDB, so the action may replace it. The
		/// SDKWrapper property and every later call use whatever the field then holds.
		/// </summary>
		private SDKWrapper moSDKWrapper = null;
		private object moWorkflowWrapper = null;

		/// <summary>
		/// Stays null until the matching property setter runs. Handlers and Do* methods dereference
		/// these controllers without null checks, so each one must be assigned before login or any
		/// event.
		/// </summary>
		private IMultiItemViewController moMultiItemViewController = null;
		private ISingleItemViewController moSingleItemViewController = null;
		private IRibbonBarController moRibbonBarController = null;
		private INavigationController moNavigationController = null;
		private IFilterController moFilterController = null;
		private IMainToolbarController moMainToolbarController = null;
		#endregion

		#region Constructors & Destructors

		public Observer(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
		{
			// AppState is reset to None and both flags to false, so a new Observer always starts
			// logged out with no database open.
			Global.AppState = AppState.None;
			mbUserLoggedIn = false;
			mbDBOpened = false;

			// Stored before LoadMetaData runs, because LoadMetaData constructs the new
			// MetaDataManager with this wrapper.
			moSDKWrapper = poSDKWrapper;
			moMetaDataMgr = null;

			moMultiItemViewController = null;
			moSingleItemViewController = null;
			moNavigationController = null;
			moFilterController = null;
			moMainToolbarController = null;

			// The new manager takes the passed manager's source path and metadata collections.
			// User settings are not taken here; DoLogin loads them after a successful login.
			LoadMetaData(poMetaDataMgr);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Write-only. The setter subscribes to expanding, selection-changing and selection-changed
		/// events, which gate nodes on the login and DB flags and drive list repainting. A second
		/// assignment adds handlers to the new controller without removing them from the old one,
		/// and assigning null throws at the first subscription.
		/// </summary>
		public INavigationController NavigationController
		{
			set
			{
				moNavigationController = value;
				moNavigationController.ItemExpanding += new EventHandler<NavigationItemBeforeExpandEventArgs>(moNavigationController_ItemExpanding);
				moNavigationController.ItemSelectionChanging += new EventHandler<NavigationItemBeforeSelectEventArgs>(moNavigationController_ItemSelectionChanging);
				moNavigationController.ItemSelectionChanged += new EventHandler<NavigationItemAfterSelectEventArgs>(moNavigationController_ItemSelectionChanged);
			}
		}

		/// <summary>
		/// Subscribes the list's events. Selection, paging and sorting keep the details view in
		/// step, a double-click opens an undocked view, and drags and the Delete key are routed to
		/// the handlers below.
		/// </summary>
		public IMultiItemViewController MultiItemController
		{
			set
			{
				moMultiItemViewController = value;
				moMultiItemViewController.SelectedIndexChanged += new EventHandler<SelectedIndexChangedEventArgs>(moMultiItemViewController_SelectedIndexChanged);
				moMultiItemViewController.ItemSelectionChanging += new EventHandler<System.ComponentModel.CancelEventArgs>(moMultiItemViewController_ItemSelectionChanging);
				moMultiItemViewController.ItemSelectionChanged += new EventHandler<MIViewItemSelectionEventArgs>(moMultiItemViewController_ItemSelectionChanged);
				moMultiItemViewController.ItemDoubleClicked += new EventHandler<SelectedIndexChangedEventArgs>(moMultiItemViewController_ItemDoubleClicked);
				moMultiItemViewController.SortChanged += new EventHandler(moMultiItemViewController_SortChanged);
				moMultiItemViewController.SelectionDrag += new EventHandler<System.ComponentModel.CancelEventArgs>(moMultiItemViewController_SelectionDrag);
				moMultiItemViewController.PageChanged += new EventHandler<MIViewPageChangedEventArgs>(moMultiItemViewController_PageChanged);
				moMultiItemViewController.KeyDown += new EventHandler<System.Windows.Forms.KeyEventArgs>(moMultiItemViewController_KeyDown);
			}
		}

		/// <summary>
		/// Details view events flow back into the list. Next and previous move the list's
		/// selection, and added, modified or deleted items are mirrored as list rows and in the
		/// shared ID list.
		/// </summary>
		public ISingleItemViewController SingleItemController
		{
			set
			{
				moSingleItemViewController = value;
				moSingleItemViewController.MovePrevious += new EventHandler(moSingleItemViewController_MovePrevious);
				moSingleItemViewController.MoveNext += new EventHandler(moSingleItemViewController_MoveNext);
				moSingleItemViewController.ItemAdded += new EventHandler<ItemRefreshEventArgs>(moSingleItemViewController_ItemAdded);
				moSingleItemViewController.ItemModified += new EventHandler<ItemRefreshEventArgs>(moSingleItemViewController_ItemModified);
				moSingleItemViewController.ItemDeleted += new EventHandler<ItemRefreshEventArgs>(moSingleItemViewController_ItemDeleted);
			}
		}

		/// <summary>
		/// Every ribbon click goes to one handler that switches on the action ID string.
		/// </summary>
		public IRibbonBarController RibbonBarController
		{
			set
			{
				moRibbonBarController = value;
				moRibbonBarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moRibbonBarController_ItemClicked);
			}
		}

		/// <summary>
		/// Quick and advanced searches rebuild the node's filter and repaint through
		/// HandleNavigationItemSelection. Saved searches and newly saved queries are handed to the
		/// tree instead.
		/// </summary>
		public IFilterController FilterController
		{
			set
			{
				moFilterController = value;
				moFilterController.ExecuteQuickSearch += new EventHandler<ExecuteSearchEventArgs>(moFilterController_ExecuteQuickSearch);
				moFilterController.ExecuteAdvancedSearch += new EventHandler<ExecuteSearchEventArgs>(moFilterController_ExecuteAdvancedSearch);
				moFilterController.ExecuteSavedSearch += new EventHandler<ExecuteSavedSearchEventArgs>(moFilterController_ExecuteSavedSearch);
				moFilterController.QuerySaved += new EventHandler<QuerySavedEventArgs>(moFilterController_QuerySaved);
				moFilterController.ClearQueriedResults += new EventHandler(moFilterController_ClearQueriedResults);
				moFilterController.DisplayStyleChanged += new EventHandler<MIViewDisplayStyleEventArgs>(moFilterController_DisplayStyleChanged);
			}
		}

		/// <summary>
		/// The toolbar's handler deals with folder, tag and message action IDs itself and forwards
		/// every other ID to the ribbon handler.
		/// </summary>
		public IMainToolbarController MainToolbarController
		{
			set
			{
				moMainToolbarController = value;
				moMainToolbarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moMainToolbarController_ItemClicked);
				moMainToolbarController.BeforeContextMenuPopup += new EventHandler<ContextMenuPopupEventArgs>(moMainToolbarController_BeforeContextMenuPopup);
			}
		}

		public MetaDataManager MetaDataMgr
		{
			get { return moMetaDataMgr; }
		}

		public SDKWrapper SDKWrapper
		{
			get { return moSDKWrapper; }
		}

		public object WorkflowWrapper
		{
			get { return moWorkflowWrapper; }
			set { moWorkflowWrapper = value; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised with Horizontal or Vertical by the ribbon's layout actions. If no one subscribes,
		/// the action does nothing.
		/// </summary>
		public event EventHandler<WindowLayoutChangedEventArgs> WindowLayoutChanged;
		/// <summary>
		/// Raised for the acExitForm action. The handler does not close the form itself for that
		/// action, and nothing happens without a subscriber.
		/// </summary>
		public event EventHandler CloseForm;
		#endregion

		#region Public Methods & Functions

		public void PaintRibbonbar()
		{
			// Reads the cached "RibbonBars" value under key "0" in the "UserUISettings" section
			// and loads it into the ribbon before painting "ribMainForm". DoLogin calls this after
			// the user's system settings have loaded.
			string lsDefaultRibbons = moSDKWrapper.GetSystemCacheValue("RibbonBars", "0", "UserUISettings");
			moRibbonBarController.Load(lsDefaultRibbons);
			moRibbonBarController.Paint("ribMainForm", false);
		}

		public void PaintFilter()
		{
			moFilterController.Paint();
		}

		public void DoAboutBox()
		{
			ActionAbout loAction = new ActionAbout(moSDKWrapper);
			loAction.Execute();
		}

		/// <summary>
		/// Returns false and changes no state when ActionLogin does not succeed. On success it
		/// returns true even if the default database then fails to open, because the result of
		/// DoOpenDB is not checked.
		/// </summary>
		public bool DoLogin()
		{
			ActionLogin loAction = new ActionLogin(moSDKWrapper, false);

			if (loAction.Execute() == Result.Success)
			{
				this.mbUserLoggedIn = true;
				// The global view-only flag comes from the access type on the session ticket,
				// compared with atViewOnly.
				Global.LoggedinUserIsViewOnly = (moSDKWrapper.SessionContext.Ticket.AccessType == idms20.AccessTypeEnum.atViewOnly);

				// Assigned outright rather than OR'ed, so any earlier DBOpened bit is dropped.
				// DoOpenDB ORs DBOpened back in once a database opens.
				Global.AppState = AppState.LoggedIn;

				// Must run before the read of LoggedInUserSystemOptions further down, which
				// decides whether the details pane is docked.
				moMetaDataMgr.LoadUserSystemSettings(moSDKWrapper.LoggedInUser.UserID);

				PaintRibbonbar();

				// The ribbon shows the full name when it has text and otherwise falls back to the
				// login user name.
				if (!String.IsNullOrEmpty(moSDKWrapper.LoggedInUser.UserFullName))
				{
					moRibbonBarController.RefreshLoggedInUserName(moSDKWrapper.LoggedInUser.UserFullName);
				}
				else
				{
					moRibbonBarController.RefreshLoggedInUserName(moSDKWrapper.LoggedInUser.UserName);
				}

				// Hides Login and shows Logout, New DB and Options. DoLogout reverses the same
				// four items.
				moRibbonBarController.ChangeVisibility("amiLogin", false);
				moRibbonBarController.ChangeVisibility("amiLogout", true);
				moRibbonBarController.ChangeVisibility("amiNewDB", true);
				moRibbonBarController.ChangeVisibility("amiOptions", true);

				moRibbonBarController.PaintDBList();

				// The tree loads before the database opens, because DoOpenDB paints it whether or
				// not the open succeeds.
				moNavigationController.Load("ngcMainForm");
				moSingleItemViewController.LoadDockedSIView = moMetaDataMgr.LoggedInUserSystemOptions.ShowDetailsPane;

				// Picks the user's default database, then the shared default, and otherwise ID 1.
				int liDBID = GetDBToOpen();

				DoOpenDB(liDBID);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Looks up "DefaultDB" first under the user's ID and then under "0", and the first
		/// non-empty value wins. Example: user 7 has no entry and "0" holds "3", so 3 is returned;
		/// with neither entry set the result is 1. A cached value that is not an integer makes
		/// Convert.ToInt32 throw FormatException.
		/// </summary>
		private int GetDBToOpen()
		{
			int liDBID = 1;

			//Get setting for User and then for everyone. First one found gets picked up
			string lsDefaultDBID = moSDKWrapper.GetSystemCacheValue("DefaultDB", moSDKWrapper.LoggedInUser.UserID.ToString(), string.Empty);
			if (string.IsNullOrEmpty(lsDefaultDBID))
			{
				lsDefaultDBID = moSDKWrapper.GetSystemCacheValue("DefaultDB", "0", string.Empty);
			}

			if (!string.IsNullOrEmpty(lsDefaultDBID))
			{
				liDBID = Convert.ToInt32(lsDefaultDBID);
			}

			return liDBID;
		}


		/// <summary>
		/// Returns true at once when no user is logged in. Otherwise it closes an open database,
		/// saves the user's options and settings, runs ActionLogout, resets the ribbon items,
		/// unloads the settings, sets AppState to None and unloads every view. It returns true
		/// whether or not ActionLogout succeeds.
		/// </summary>
		public bool DoLogout()
		{
			if (!this.mbUserLoggedIn)
			{
				return true;
			}

			// Closing first saves the user's DB settings while the user's settings and session are
			// still loaded.
			if (this.mbDBOpened)
			{
				this.DoCloseDB();
			}

			// Saved here, before UnloadUserSystemSettings further down discards them.
			moMetaDataMgr.SaveUserSystemOptions();
			moMetaDataMgr.SaveUserSystemSettings();

			ActionLogout loAction = new ActionLogout(moSDKWrapper);
			loAction.Execute();

			// Cleared whatever ActionLogout returned, so the Observer treats the user as logged
			// out even if the action failed.
			this.mbUserLoggedIn = false;

			moRibbonBarController.RefreshLoggedInUserName(string.Empty);
			moRibbonBarController.ChangeVisibility("amiLogin", true);
			moRibbonBarController.ChangeVisibility("amiLogout", false);
			moRibbonBarController.ChangeVisibility("amiNewDB", false);
			moRibbonBarController.ChangeVisibility("amiOptions", false);

			moMetaDataMgr.UnloadUserSystemSettings();

			Global.AppState = AppState.None;

			// Each view is unloaded, cleared or hidden. The filter is hidden with true here, while
			// DoCloseDB hides it with false.
			moSingleItemViewController.Unload();
			moMultiItemViewController.Clear();
			moFilterController.Hide(true);
			moNavigationController.UnLoad();
			moRibbonBarController.Unload();

			return true;
		}

		/// <summary>
		/// When a database is already open, the user is asked first: No returns false and leaves
		/// the open database as it is, while Yes closes it. On a successful open it sets the flag,
		/// adds DBOpened to AppState, sets the form title, loads the user's DB settings and paints
		/// the stack dropdown, filter, tree and list. On failure it repaints only the tree and
		/// returns false.
		/// </summary>
		public bool DoOpenDB(int piDBID)
		{
			if (this.mbDBOpened)
			{
				ActionConfirm loConfirmAction = new ActionConfirm(StringRes.ConfirmCloseDB, ActionConfirmButtons.YesNo);

				if (loConfirmAction.Execute() == Result.Failure)
				{
					return false;
				}
				else
				{
					this.DoCloseDB();
				}
			}

			// The wrapper is passed by ref, so every line after this one reads whatever wrapper
			// the action left in the field.
			ActionOpenDB loAction = new ActionOpenDB(ref moSDKWrapper, piDBID);

			if (loAction.Execute() == Result.Success)
			{
				this.mbDBOpened = true;

				// OR'ed in so the LoggedIn bit set by DoLogin is kept; DoCloseDB sets AppState
				// back to just LoggedIn.
				Global.AppState = Global.AppState | AppState.DBOpened;

				// Example: an AppName of "Docs" and a database named "Sales" give the title "Docs
				// - Sales". DoCloseDB restores the plain AppName.
				Desktop.MainForm.Text = Global.AppName + " - " + moSDKWrapper.DB.DBConnector.DBName;

				// DB-specific settings are keyed by the user's ID as a string. DoCloseDB saves
				// them back before its close action runs.
				this.LoadUserDBSettings(moSDKWrapper.LoggedInUser.UserID);

				moRibbonBarController.RefreshStackDropDown();

				PaintFilter();

				moNavigationController.Paint();
				moMultiItemViewController.Show();

				return true;
			}

			moNavigationController.Paint();

			return false;
		}

		/// <summary>
		/// Saves the user's DB settings before running ActionCloseDB, whether or not the close then
		/// succeeds. On success it clears the flag, resets AppState, the title and the DB settings,
		/// unloads the details view, hides the list and resets the filter to "itNone". On failure
		/// it returns false and the flag stays set.
		/// </summary>
		public bool DoCloseDB()
		{
			this.SaveUserDBSettings(moSDKWrapper.LoggedInUser.UserID);

			ActionCloseDB loAction = new ActionCloseDB(moSDKWrapper);

			if (loAction.Execute() == Result.Success)
			{
				this.mbDBOpened = false;

				// Assigned outright, which drops the DBOpened bit and keeps LoggedIn.
				Global.AppState = AppState.LoggedIn;

				Desktop.MainForm.Text = Global.AppName;

				moMetaDataMgr.UnloadUserDBSettings();

				moSingleItemViewController.Unload();
				moMultiItemViewController.Hide();
				// The filter's item type is reset to "itNone" so no item type from the closed
				// database stays on the filter bar.
				moFilterController.ItemTypeID = "itNone";
				moFilterController.Hide(false);

				// The tree is repainted, as on opening, so the nodes that need a database go.
				moNavigationController.Paint();

				return true;
			}

			return false;
		}


		private void DoNewDB()
		{
			// Only the ribbon's database list is repainted after a new database is created; the
			// new database is not opened.
			ActionNewDB loAction = new ActionNewDB(moSDKWrapper);

			if (loAction.Execute() == Result.Success)
			{
				moRibbonBarController.PaintDBList();
			}
		}

		/// <summary>
		/// Converts the databases selected in the list. Only the first selected connector is
		/// compared with the session's master database by GUID. If that database is the one in use,
		/// the session restarts through logout and login, which reopens the default database.
		/// Otherwise the tree node is reselected and the ribbon's database list repainted.
		/// </summary>
		private void DoConvertDB()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			idms20.CDBConnector loDBConnector = moSDKWrapper.GetDBConnector(loSelectedItems[0].EntityItemID);

			bool lbCurrentDB = false;

			// string.Compare returning 0 means the GUID strings are equal, which marks the
			// converted database as the current one.
			if (string.Compare(loDBConnector.DBGUID, moSDKWrapper.SessionContext.MasterDB.DBGUID) == 0)
			{
				lbCurrentDB = true;
			}

			ActionConvertDB loAction = new ActionConvertDB(moSDKWrapper, loSelectedItems);

			if (loAction.Execute() == Result.Success)
			{
				if (lbCurrentDB)
				{
					// Logging out first closes the current database and saves settings; DoLogin
					// then opens the default database again.
					this.DoLogout();
					this.DoLogin();
				}
				else
				{
					moNavigationController.ReSelectItem();
					moRibbonBarController.PaintDBList();
				}
			}
		}

		/// <summary>
		/// Enterprise Core and Enterprise Suite use the rows selected in the database list. Other
		/// editions build a one-item selection for the open database, made of etDBSetup and the
		/// connector's OID.
		/// </summary>
		private void DoConfigureMultiUser()
		{
			SelectedItems loSelectedItems = null;

			if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
			{
				loSelectedItems = moMultiItemViewController.GetSelectedItems();
			}
			else
			{
				loSelectedItems = new SelectedItems();
				loSelectedItems.Add((int)idms20.EntityTypeEnum.etDBSetup, moSDKWrapper.DB.DBConnector.OID);
			}

			ActionConfigureMultiUserDB loAction = new ActionConfigureMultiUserDB(moSDKWrapper, loSelectedItems);

			// The action returns Failure even after the setup ran, so a DB List row is refreshed either way.
			loAction.Execute();
			// Only a first item whose type code is DatabaseEntity has its list row refreshed.
			if (loSelectedItems[0].EntityTypeCode == (int)EntityTypeCodeEnum.DatabaseEntity)
			{
				moMultiItemViewController.ModifyItem(loSelectedItems[0].EntityTypeCode,
													loSelectedItems[0].EntityItemID);
			}

		}

		/// <summary>
		/// Stores the first selected database's ID as this user's "DefaultDB" cache value, which
		/// GetDBToOpen reads at the next login. The shared "0" entry is not changed.
		/// </summary>
		private void DoDefaultDB()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			int liDefaultDBID = loSelectedItems[0].EntityItemID;

			moSDKWrapper.SetSystemCacheValue("DefaultDB", moSDKWrapper.LoggedInUser.UserID.ToString(), string.Empty, liDefaultDBID.ToString());
		}

		/// <summary>
		/// After the options dialog, the docked-pane flag is updated only when ShowDetailsPane
		/// changed. When it went from off to on and the selected node supports a docked view, the
		/// node's default view is loaded over the list's IDs and the list reselects its item to
		/// paint it. Turning it off only clears the flag.
		/// </summary>
		private void DoOptionsDialog()
		{
			ActionOptions loOptionsAction = new ActionOptions(moMetaDataMgr, moSDKWrapper);
			loOptionsAction.Execute();

			// Holds the controller's flag, which is compared with the ShowDetailsPane option as it
			// stands after the dialog.
			bool lbPrevValue = moSingleItemViewController.LoadDockedSIView;

			if (lbPrevValue != moMetaDataMgr.LoggedInUserSystemOptions.ShowDetailsPane)
			{
				moSingleItemViewController.LoadDockedSIView = moMetaDataMgr.LoggedInUserSystemOptions.ShowDetailsPane;

				if (!lbPrevValue && moNavigationController.HasSIView() && moNavigationController.SelectedNavigationNode.SupportsDockedSIV)
				{
					string lsItemTypeID = moNavigationController.SelectedNavigationNode.ContentItemTypeID;
					// The node's content item type must exist in ItemTypeCollection, because its
					// DefaultSIView is read from there.
					string lsSIViewID = moMetaDataMgr.ItemTypeCollection[lsItemTypeID].DefaultSIView;

					moSingleItemViewController.LoadDocked(lsSIViewID, moMultiItemViewController.ItemIDList, moMultiItemViewController.ParentEntityTypeCode);
					moMultiItemViewController.ReselectItem();
				}
			}
		}

		/// <summary>
		/// Switches the list to another view, then gives the details view the list's ID list so
		/// next, previous and docked painting follow the new order. It selects row 0 and always
		/// returns true.
		/// </summary>
		public bool DoChangeListViewLayout(string lsMIViewID)
		{
			moMultiItemViewController.ChangeView(lsMIViewID);
			moSingleItemViewController.ItemIDList = moMultiItemViewController.ItemIDList;

			moMultiItemViewController.SelectItem(0);

			return true;
		}

		#endregion

		#region Private Functions

		#region MetaData

		/// <summary>
		/// Builds a manager on this Observer's SDK wrapper and assigns it the source path plus
		/// thirteen metadata properties read from the passed manager, such as action lists, item
		/// types, pick lists, roles and navigation. These properties are assigned, not rebuilt.
		/// </summary>
		private void LoadMetaData(MetaDataManager poMetaDataMgr)
		{
			string lsSourcePath = poMetaDataMgr.SourcePath;

			// Uses moSDKWrapper, which the constructor stores before calling this method.
			this.moMetaDataMgr = new MetaDataManager(this.moSDKWrapper);

			this.moMetaDataMgr.SourcePath = lsSourcePath;
			this.moMetaDataMgr.ActionListManager = poMetaDataMgr.ActionListManager;
			this.moMetaDataMgr.ActionMetaDataCollection = poMetaDataMgr.ActionMetaDataCollection;
			this.moMetaDataMgr.FileViewerCollection = poMetaDataMgr.FileViewerCollection;
			this.moMetaDataMgr.ItemTypeCollection = poMetaDataMgr.ItemTypeCollection;
			this.moMetaDataMgr.PickListCollection = poMetaDataMgr.PickListCollection;
			this.moMetaDataMgr.Roles = poMetaDataMgr.Roles;
			this.moMetaDataMgr.RoleUserMap = poMetaDataMgr.RoleUserMap;
			this.moMetaDataMgr.ScanFileTypes = poMetaDataMgr.ScanFileTypes;
			this.moMetaDataMgr.NavigationItemMetaDataCollection = poMetaDataMgr.NavigationItemMetaDataCollection;
			this.moMetaDataMgr.NavigationManager = poMetaDataMgr.NavigationManager;
			this.moMetaDataMgr.QuickFilterColumnCollection = poMetaDataMgr.QuickFilterColumnCollection;
			this.moMetaDataMgr.GridColumnsManager = poMetaDataMgr.GridColumnsManager;
			this.moMetaDataMgr.DefaultFilterCollection = poMetaDataMgr.DefaultFilterCollection;
		}

		#endregion

		/// <summary>
		/// Load DB specific User options
		/// </summary>
		/// <param name="piUserID">Current user</param>
		private void LoadUserDBSettings(int piUserID)
		{
			// DoOpenDB calls this only after a successful open. SaveUserDBSettings runs in
			// DoCloseDB before the close action, and the settings are unloaded only after the
			// close succeeds.
			moMetaDataMgr.LoadUserDBSettings(piUserID.ToString());
		}

		/// <summary>
		/// Save DB specific User options
		/// </summary>
		/// <param name="piUserID">Current user</param>
		private void SaveUserDBSettings(int piUserID)
		{
			// Runs before ActionCloseDB and is not repeated if the close fails.
			moMetaDataMgr.SaveUserDBSettings(piUserID.ToString());
		}

		private void DoExportToCDDVD()
		{
			// The selection is passed on without a count check, unlike the folder export below.
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			ActionExportToCDDVD loAction = new ActionExportToCDDVD(moSDKWrapper, loSelectedItems);
			loAction.Execute();
		}

		private void DoExportDocumentsToFolder()
		{
			// Skips the action entirely when nothing is selected in the list.
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				ActionExportDocumentToFolder loAction = new ActionExportDocumentToFolder(moSDKWrapper, loSelectedItems);
				loAction.Execute();
			}
		}

		private void ShowScanWindow()
		{
			// The destination profile is filled from the selected tree node. A folder node gives
			// its numeric ID and caption as the virtual folder, a tag node gives its caption as
			// tags, and any other node leaves the profile blank. This is a single-document scan.
			DestinationProfile loDestProfile = new DestinationProfile(moSDKWrapper, string.Empty);

			if (moNavigationController.SelectedNavigationNode.ItemTypeID == "itFolder")
			{
				// Folder node IDs are parsed with Convert.ToInt32, so a folder node must have a
				// numeric ID string.
				loDestProfile.VirtualFolder.EntityItemID = Convert.ToInt32(moNavigationController.SelectedNavigationNode.ID);
				loDestProfile.VirtualFolder.EntityItemIDName = moNavigationController.SelectedNavigationNode.NodeCaption;
			}
			else if (moNavigationController.SelectedNavigationNode.ItemTypeID == "itTag")
			{
				loDestProfile.Tags = moNavigationController.SelectedNavigationNode.NodeCaption;
			}

			ActionScanWindow loAction = new ActionScanWindow(moMetaDataMgr, moSDKWrapper, loDestProfile, true, ScanMode.Single);
			loAction.Execute();
		}

		private void ShowBatchScanWindow()
		{
			// Batch scans ignore the tree selection and always start from a blank destination
			// profile.
			DestinationProfile loDestProfile = new DestinationProfile(moSDKWrapper, string.Empty);

			ActionScanWindow loAction = new ActionScanWindow(moMetaDataMgr, moSDKWrapper, loDestProfile, true, ScanMode.Batch);
			loAction.Execute();
		}

		private void DoEmail()
		{
			// Email, fax and document printing pass the current list selection straight to their
			// actions, ignore the result and refresh nothing.
			ActionEmail loAction = new ActionEmail(moSDKWrapper, moMultiItemViewController.GetSelectedItems());
			loAction.Execute();
		}

		private void DoFax()
		{
			ActionFax loAction = new ActionFax(moSDKWrapper, moMultiItemViewController.GetSelectedItems());
			loAction.Execute();

		}

		private void DoPrintDocument()
		{
			ActionPrintDocument loAction = new ActionPrintDocument(this.moMetaDataMgr, this.moSDKWrapper, this.moMultiItemViewController.GetSelectedItems());
			loAction.Execute();
		}

		private void DoDisconnectUser()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			ActionDisconnectUser loAction = new ActionDisconnectUser(moSDKWrapper, loSelectedItems);

			// On success the tree node is reselected, as the ribbon's refresh action does, so the
			// list shows the change.
			if (loAction.Execute() == Result.Success)
			{
				moNavigationController.ReSelectItem();

			}
		}

		private void DoConfigureEvents()
		{
			// Only the two event log item types are acted on: the system log maps to the System
			// schema and the DB log to UserDefined. Any other node does nothing.
			string lsContentItemType = moNavigationController.SelectedNavigationNode.ContentItemTypeID;

			//Handling of default action for Event Log icon
			if (lsContentItemType == "itSystemEventLog" || lsContentItemType == "itDBEventLog")
			{
				EntitySchemaType loEntitySchemaType = EntitySchemaType.System;
				if (lsContentItemType == "itDBEventLog")
				{
					loEntitySchemaType = EntitySchemaType.UserDefined;
				}

				ActionConfigureAuditEvents loAction = new ActionConfigureAuditEvents(moSDKWrapper, loEntitySchemaType);
				loAction.Execute();
			}
		}

		private void ShowPrintWizard()
		{
			// The wizard gets the node's content type, the filter bar's applied filter, the tree's
			// related item type and ID and the list's current page. These are the content type,
			// filter and related item that HandleNavigationItemSelection passes to the list's
			// Paint.
			ActionPrintWizard loAction = new ActionPrintWizard(moMetaDataMgr, moSDKWrapper, moNavigationController.SelectedNavigationNode.ContentItemTypeID, string.Empty, moFilterController.AppliedUIFilter, moNavigationController.SelectedRelatedItemTypeID, moNavigationController.SelectedRelatedItemID, this.moMultiItemViewController.CurrentPage);
			loAction.Execute();
		}

		private void ShowExportWizard()
		{
			// Takes the same arguments as the print wizard, so an export covers the data the list
			// currently shows.
			ActionExportWizard loAction = new ActionExportWizard(moMetaDataMgr, moSDKWrapper, this.moNavigationController.SelectedNavigationNode.ContentItemTypeID, string.Empty, this.moFilterController.AppliedUIFilter, this.moNavigationController.SelectedRelatedItemTypeID, this.moNavigationController.SelectedRelatedItemID, this.moMultiItemViewController.CurrentPage);
			loAction.Execute();
		}

		private void ShowLiveDiscCreator()
		{
			ActionLiveDiscCreatorWizard loAction = new ActionLiveDiscCreatorWizard(moMetaDataMgr, moSDKWrapper);
			loAction.Execute();
		}

		private void ShowTemplateManager()
		{
			ActionTemplateManager loAction = new ActionTemplateManager(moMetaDataMgr, moSDKWrapper, moSingleItemViewController);
			loAction.Execute();
		}

		private void ShowImportWizard()
		{
			ActionImportWizard loAction = new ActionImportWizard(moMetaDataMgr, moSDKWrapper);
			loAction.Execute();
		}

		private void ShowWorkflowDesigner()
		{
			// Runs only when IsFeatureAvailableInKey reports "workflow". The program is looked for
			// in the entry assembly's folder, which can differ from the executing assembly's
			// folder used to load WorkflowFramework.dll. Without the feature, an add-on notice
			// dialog is shown.
			if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
			{
				string lsExePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) +
					"\\wfkdsr.exe";
				Global.ShellOpenFile(lsExePath);
			}
			else
			{
				frmAddonNotAvailable loFrm = new frmAddonNotAvailable("Workflow", "http://www.vendor.example/module-workflow/index.htm");
				loFrm.ShowDialog();
			}
		}

		private void ShowWorkflowMonitor()
		{
			// Same check and fallback dialog as the designer, but launches the monitor executable.
			if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
			{
				string lsExePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) +
					"\\wfkmon.exe";
				Global.ShellOpenFile(lsExePath);
			}
			else
			{
				frmAddonNotAvailable loFrm = new frmAddonNotAvailable("Workflow", "http://www.vendor.example/module-workflow/index.htm");
				loFrm.ShowDialog();
			}
		}

		private void DoBrowseAdd()
		{
			// -1 and an empty tag mean no target. A folder node supplies its ID and a tag node its
			// caption, and nodes with an empty ID supply nothing. The tree is reselected only when
			// the action succeeds.
			int liFolderID = -1;
			string tagName = string.Empty;
			if (!String.IsNullOrEmpty(this.moNavigationController.SelectedNavigationNode.ID))
			{
				if (this.moNavigationController.SelectedNavigationNode.ItemTypeID == "itFolder")
				{
					liFolderID = Convert.ToInt32(this.moNavigationController.SelectedNavigationNode.ID);
				}
				else if (moNavigationController.SelectedNavigationNode.ItemTypeID == "itTag")
				{
					tagName = this.moNavigationController.SelectedNavigationNode.NodeCaption;
				}
			}

			ActionAddFilesFromDisk loAction = new ActionAddFilesFromDisk(moSDKWrapper, liFolderID, tagName);
			if (loAction.Execute() == Result.Success)
			{
				this.moNavigationController.ReSelectItem();
			}
		}

		private void DoAddFoldersFromDisk()
		{
			// Targets the same way as DoBrowseAdd, but reselects the tree node whatever the action
			// returns.
			int liFolderID = -1;
			string tagName = string.Empty;

			if (!String.IsNullOrEmpty(this.moNavigationController.SelectedNavigationNode.ID))
			{
				if (this.moNavigationController.SelectedNavigationNode.ItemTypeID == "itFolder")
				{
					liFolderID = Convert.ToInt32(this.moNavigationController.SelectedNavigationNode.ID);
				}
				else if (moNavigationController.SelectedNavigationNode.ItemTypeID == "itTag")
				{
					tagName = this.moNavigationController.SelectedNavigationNode.NodeCaption;
				}
			}

			ActionAddFoldersFromDisk loAction = new ActionAddFoldersFromDisk(moMetaDataMgr, moSDKWrapper, liFolderID, tagName);
			loAction.Execute();

			// Refresh the navigation tree
			this.moNavigationController.ReSelectItem();
		}

		private void DoFindAndAddFiles()
		{
			// The no-folder value here is 0, whereas DoBrowseAdd and DoAddFoldersFromDisk pass -1.
			// The tree is reselected regardless of the result.
			int liFolderID = 0;
			string tagName = string.Empty;

			if (!String.IsNullOrEmpty(this.moNavigationController.SelectedNavigationNode.ID))
			{
				if (this.moNavigationController.SelectedNavigationNode.ItemTypeID == "itFolder")
				{
					liFolderID = Convert.ToInt32(this.moNavigationController.SelectedNavigationNode.ID);
				}
				else if (moNavigationController.SelectedNavigationNode.ItemTypeID == "itTag")
				{
					tagName = this.moNavigationController.SelectedNavigationNode.NodeCaption;
				}
			}

			ActionFindAndAddFiles loAction = new ActionFindAndAddFiles(moMetaDataMgr, moSDKWrapper, liFolderID, tagName);
			loAction.Execute();

			//Refresh the navigation tree
			this.moNavigationController.ReSelectItem();
		}

		private bool DoPasswordPolicy()
		{
			// Edits the system-level policy using the current session ticket. It returns true only
			// on Success, and the ribbon handler ignores the result.
			ActionPasswordPolicy loAction = new ActionPasswordPolicy(PasswordPolicyType.SystemLevel);
			loAction.Ticket = moSDKWrapper.SessionContext.Ticket;

			if (loAction.Execute() == Result.Success)
			{
				return true;
			}

			return false;
		}

		#endregion

		/// <summary>
		/// Repaints for a node and filter and is shared by tree selection and both kinds of search.
		/// It resets and activates ribbon tabs from the content type's metadata, sets and shows or
		/// hides the filter bar, paints and shows the list, and loads or hides the docked details
		/// view. It then selects the first row or hides the details view, and finally updates the
		/// Home tab buttons.
		/// </summary>
		private void HandleNavigationItemSelection(NavigationNode poNavNode, UIFilter poUIFilter)
		{

			String lsRelatedEntityTypeID = string.Empty;
			int liRelatedEntityItemID = 0;

			// There is nothing to do for virtual nodes, nor for a search on a node with no content
			// type (a category node such as System Settings keeps the last node's list and filter)
			if (poNavNode.ID == "itNone" || poNavNode.ContentItemTypeID == "itNone")
			{
				return;
			}

			String lsContentItemTypeID = poNavNode.ContentItemTypeID;
			ItemTypeMetadata loSelectedItemType = null;

			if(lsContentItemTypeID != "itNone")
			{
				// Nodes with the content type "itNone" returned above. The selection-changing handler
				// cancels non-category nodes with that content type.
				loSelectedItemType = moMetaDataMgr.ItemTypeCollection[lsContentItemTypeID];
			}

			// Setup the ribbon bar tabs depending on the items type
			moRibbonBarController.ResetTabs(loSelectedItemType.RibbonTabs);
			// Only the first of the item type's ribbon tabs is activated; when the list is empty,
			// no tab is activated here.
			if (loSelectedItemType.RibbonTabs.Count > 0)
			{
				moRibbonBarController.ActivateTab(loSelectedItemType.RibbonTabs[0]);
			}
			
			// The filter bar's item type and applied filter are set before the list paints, so the
			// bar matches the rows shown.
			moFilterController.ItemTypeID = lsContentItemTypeID;
			moFilterController.AppliedUIFilter = poUIFilter;
			
			// Set the filter controls
			// Hide the filter, if the selected entity type does not have quick filter columns set
			if (lsContentItemTypeID == "itNone")
			{
				moFilterController.Hide(false);
			}
			else if (moMetaDataMgr.ItemTypeCollection[lsContentItemTypeID].FilterColumns.Count == 0)
			{
				// filters are not defined, hide the filter bar
				moFilterController.Hide(false);
			}
			else
			{
				// The filter bar is shown only when the content type's metadata defines at least
				// one filter column; otherwise it is hidden with false.
				moFilterController.Show();
			}

			// The related item type and ID are taken from the tree controller, not from poNavNode,
			// and are passed to the list's Paint with the content type.
			lsRelatedEntityTypeID = moNavigationController.SelectedRelatedItemTypeID;
			liRelatedEntityItemID = moNavigationController.SelectedRelatedItemID;

			moMultiItemViewController.Paint(lsContentItemTypeID, poUIFilter, lsRelatedEntityTypeID, liRelatedEntityItemID, LoadMode.ColumnAndData);

			moMultiItemViewController.Show();

			if (lsContentItemTypeID == "itQuery")
			{
				moFilterController.AppliedUIFilter = poUIFilter;
			}
    
			// A docked details view needs both the tree's HasSIView and the node's own
			// SupportsDockedSIV; if either is false, it is hidden with false.
			if (moNavigationController.HasSIView() && poNavNode.SupportsDockedSIV)
			{
				// The parent code defaults to the tree's selected node ID. For a saved query node
				// it is the entity type code of the query's content item type.
				int liParentEntityTypeCode = moNavigationController.SelectedNavigationNodeID;
				if (poNavNode.ItemTypeID == "itQuery")
				{
					liParentEntityTypeCode = loSelectedItemType.EntityTypeCode;
				}

				moSingleItemViewController.LoadDocked(loSelectedItemType.DefaultSIView, moMultiItemViewController.ItemIDList, liParentEntityTypeCode);
				moSingleItemViewController.Show();
			}
			else
			{
				moSingleItemViewController.Hide(false);
			}

			// When the list has rows, the first one is selected. An empty list hides the details
			// view with true.
			if (moMultiItemViewController.ItemIDList.Count > 0)
			{
				moMultiItemViewController.SelectItem(0);
			}
			else 
			{
				moSingleItemViewController.Hide(true);
			}

			// The Home tab states are worked out from the tree's currently selected node, not from
			// poNavNode.
			EnableDisableHomeTabItems();
		}

		/// <summary>
		/// Builds the base filter for a node. A saved query node has its query converted by the
		/// SDK, using the node ID as the query ID. A node whose DefaultFilterID is in
		/// DefaultFilterCollection gets a new filter filled from that default. Otherwise there is
		/// no base filter. poConditionExpression is then merged in, and null is returned when there
		/// is neither a base filter nor an expression.
		/// </summary>
		private UIFilter GetMergedFilterForSelectedNode(NavigationNode poNavNode, UIConditionExpression poConditionExpression, bool pbReplaceExpression)
		{
			UIFilter loUIFilter = null;

			if (poNavNode.ItemTypeID == "itQuery")
			{
				// Saved query node IDs must be numeric strings, or Convert.ToInt32 throws.
				int liSavedQueryID = Convert.ToInt32(poNavNode.ID);
				loUIFilter = moSDKWrapper.ConvertSDKQueryToUIFilter(liSavedQueryID);
			}
			else if (!string.IsNullOrEmpty(poNavNode.DefaultFilterID) && moMetaDataMgr.DefaultFilterCollection.DefaultFilters.ContainsKey(poNavNode.DefaultFilterID))
			{
				UIFilter loDefFilter = moMetaDataMgr.DefaultFilterCollection.DefaultFilters[poNavNode.DefaultFilterID];
				loUIFilter = new UIFilter();
				// The entity type code comes from the tree's selected node ID, not from poNavNode.
				loUIFilter.EnityTypeCode = moNavigationController.SelectedNavigationNodeID;

				// Conditions, nested expressions and sort columns are taken over only when the
				// default filter has at least one condition.
				if (loDefFilter.ConditionExpression.Conditions.Count > 0)
				{
					loUIFilter.ConditionExpression = new UIConditionExpression();
					// The conditions go into a fresh UIConditionExpression, so appending a search
					// expression later grows only this filter's list and never the stored default
					// filter's list.
					UIFilterCondition[] loConditions = new UIFilterCondition[loDefFilter.ConditionExpression.Conditions.Count];
					loDefFilter.ConditionExpression.Conditions.CopyTo(loConditions);
					loUIFilter.ConditionExpression.Conditions.AddRange(loConditions);

					if (loDefFilter.ConditionExpression.ConditionExpressions.Count > 0)
					{
						UIConditionExpression[] loConExprs = new UIConditionExpression[loDefFilter.ConditionExpression.ConditionExpressions.Count];
						loDefFilter.ConditionExpression.ConditionExpressions.CopyTo(loConExprs);
						loUIFilter.ConditionExpression.ConditionExpressions.AddRange(loConExprs);
					}

					loUIFilter.SortColumns.AddRange(loDefFilter.SortColumns.ToArray());
				}

				loDefFilter = null;
			}

			// Merge rules: with no base filter, a new filter holds just the expression. With
			// replace set, the expression overwrites the base conditions. Otherwise it is appended
			// as a nested expression. Example: a default filter with two conditions plus a quick
			// search gives those two conditions and the search nested under them.
			if (poConditionExpression != null)
			{
				if (loUIFilter == null)
				{
					loUIFilter = new UIFilter();
					loUIFilter.ConditionExpression = poConditionExpression;
				}
				else
				{
					// The advanced search handler sets replace for saved query nodes; quick search
					// and tree selection never replace.
					if (pbReplaceExpression)
					{
						loUIFilter.ConditionExpression = poConditionExpression;
					}
					else
					{
						loUIFilter.ConditionExpression.ConditionExpressions.Add(poConditionExpression);
					}
				}
			}

			return loUIFilter;
		}

		/// <summary>
		/// Opens an undocked details view for a new item. A placeholder ID is appended to the ID
		/// list and the view opens at that last index. With pbUseExistingList, the list's current
		/// IDs are put in a new List first, so the list's own collection is left unchanged.
		/// Example: IDs [10, 11] become [10, 11, -1], and index 2 opens.
		/// </summary>
		private void DoNew(string psItemTypeID, int piParentEntityID, string psSIViewID, bool pbUseExistingList)
		{
			List<int> loItemIDList = null;

			if (pbUseExistingList)
			{
				loItemIDList = new List<int>(moMultiItemViewController.ItemIDList);
			}
			else
			{ 
				loItemIDList = new List<int>();
			}
			
			switch (psItemTypeID)
			{
				case "itDocumentType":
					// A document type gets the negated etDocType code as its placeholder, a stack
					// type gets -2, and the other types get -1.
					loItemIDList.Add(-1 * Convert.ToInt32(idms20.EntityTypeEnum.etDocType));
					moSingleItemViewController.LoadUndocked(psSIViewID, loItemIDList, piParentEntityID, loItemIDList.Count - 1);
					break;
				case "itStackType":
					loItemIDList.Add(-2);
					moSingleItemViewController.LoadUndocked(psSIViewID, loItemIDList, piParentEntityID, loItemIDList.Count - 1);
					break;
				case "itStack":
					loItemIDList.Add(-1);
					moSingleItemViewController.LoadUndocked(psSIViewID, loItemIDList, piParentEntityID, loItemIDList.Count - 1);
					break;
				case "itDraftMessage":
				case "itTask":
					// Messages and tasks open only when the workflow feature is available;
					// otherwise nothing happens.
					if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
					{
						loItemIDList.Add(-1);
						moSingleItemViewController.LoadUndocked(psSIViewID, loItemIDList, piParentEntityID, loItemIDList.Count - 1);
					}
					break;
				case "itDB":
				case "itDocumentTypeItem":
				case "itDocument":
				case "itGroup":
				case "itUser":
				case "itRole":
				case "itSecurityLabel":
				case "itFileStore":
				case "itEncryptionSetting":
					loItemIDList.Add(-1);
					moSingleItemViewController.LoadUndocked(psSIViewID, loItemIDList, piParentEntityID, loItemIDList.Count - 1);
					break;
				// Item types that are not listed fall through and open nothing.
				default:
					break;
			}
		}

		/// <summary>
		/// Maps a "new" ribbon action to an item type and details view, then calls DoNew without
		/// the existing list. For acNewStack, the parent entity is parsed from the text after the
		/// first underscore in the action list item ID: "ami_12" would give 12. With no underscore,
		/// IndexOf returns -1, the whole ID is parsed and Convert.ToInt32 throws unless it is
		/// numeric.
		/// </summary>
		private void DoNewItem(string psActionMetaDataID, string psActionID)
		{
			string lsNewItemTypeID = string.Empty;
			int liParentEntityID = 0;
			string lsNewSIViewID = string.Empty;

			switch (psActionID)
			{
				case "acNewMessage":
					lsNewItemTypeID = "itDraftMessage";
					lsNewSIViewID = "sivNewMessage";
					break;
				case "acNewDocument":
					lsNewItemTypeID = "itDocument";
					lsNewSIViewID = "sivDocument";
					break;
				case "acNewStackType":
					lsNewItemTypeID = "itStackType";
					lsNewSIViewID = "sivEntityDetails";
					break;
				case "acNewDocumentType":
					lsNewItemTypeID = "itDocumentType";
					lsNewSIViewID = "sivEntityDetails";
					break;
				case "acNewRole":
					lsNewItemTypeID = "itRole";
					lsNewSIViewID = "sivRole";
					break;
				case "acNewUser":
					lsNewItemTypeID = "itUser";
					lsNewSIViewID = "sivUser";
					break;
				case "acNewGroup":
					lsNewItemTypeID = "itGroup";
					lsNewSIViewID = "sivGroup";
					break;
				case "acNewFileStore":
					lsNewItemTypeID = "itFileStore";
					lsNewSIViewID = "sivFileStore";
					break;
				case "acNewStack":
					lsNewItemTypeID = "itStack";
					lsNewSIViewID = "sivStack";
					liParentEntityID = Convert.ToInt32(psActionMetaDataID.Substring(psActionMetaDataID.IndexOf("_") + 1));
					break;
			}

			// Any action ID not covered by the switch leaves the item type empty and does nothing.
			if (!string.IsNullOrEmpty(lsNewItemTypeID))
			{
				DoNew(lsNewItemTypeID, liParentEntityID, lsNewSIViewID, false);
			}
		}

		private void DoNewDocumentUsingTemplate()
		{
			ActionNewDocumentUsingTemplate loAction = new ActionNewDocumentUsingTemplate(moMetaDataMgr, moSDKWrapper);
			loAction.Execute();
		}

		/// <summary>
		/// Workflow actions are reached by reflection. WorkflowFramework.dll is loaded from the
		/// executing assembly's folder, ActionSendMessage is created with the SDK wrapper and the
		/// list selection, and its Execute is invoked. The tree node is then reselected. Nothing
		/// happens without the workflow feature, and any exception is shown as an Information-level
		/// error.
		/// </summary>
		private void DoSendMessage()
		{
			Assembly loAssWFFramework = null;
			object loActionSendMessage = null;
			MethodInfo loMethodSendMessage = null;

			try
			{
				if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
				{
					loAssWFFramework = Assembly.LoadFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
						"\\WorkflowFramework.dll");

					// The constructor is matched against these argument values (wrapper, then
					// SelectedItems), so the workflow type must take them in that order.
					loActionSendMessage = loAssWFFramework.CreateInstance("RENRATO.DMS.WorkflowFramework.ActionSendMessage",
						false, BindingFlags.ExactBinding, null,
						new object[] { moSDKWrapper, moMultiItemViewController.GetSelectedItems() },
						null, null);

					// Get the Execute method
					loMethodSendMessage = loAssWFFramework.GetType("RENRATO.DMS.WorkflowFramework.ActionSendMessage").GetMethod("Execute");
					// A failure inside Execute comes out of Invoke as a TargetInvocationException,
					// so the message shown is that wrapper's message.
					loMethodSendMessage.Invoke(loActionSendMessage, null);

					moNavigationController.ReSelectItem();
				}
			}
			catch (System.Exception ex)
			{
				lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
				ErrorDisplay.ShowError(loException);
			}
		}

		/// <summary>
		/// Replying or forwarding uses only the first selected message. The view mode is 1 for
		/// acReply, 2 for acForward and 0 otherwise. It is passed in the LoadUndocked slot that
		/// other calls use for the parent, with index -1.
		/// </summary>
		private void DoReplyMessage(string lsActionID)
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			
			// Can't reply / forward to multiple messages. Only the first item is used.
			if (loSelectedItems.Count > 0)
			{
				List<int> loItemIDList = new List<int>();
				loItemIDList.Add(loSelectedItems[0].EntityItemID);
				int liViewMode = 0;

				if (lsActionID == "acReply")
				{
					liViewMode = 1; //Reply
				}
				else if (lsActionID == "acForward")
				{
					liViewMode = 2; //Forward
				}

				moSingleItemViewController.LoadUndocked("sivNewMessage", loItemIDList, liViewMode, -1);
			}
		}

		/// <summary>
		/// If the selection is saved queries, the tree moves to the first query's node. Otherwise
		/// each selected item opens in its own undocked view, using its type's default view and a
		/// one-item ID list at index 0. Items whose entity code maps to no item type are skipped.
		/// </summary>
		private void DoOpenItem()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.ContentEntityTypeCode == (int)idms20.EntityTypeEnum.etQuery)
			{
				moNavigationController.SelectSavedSearchNode(loSelectedItems[0].EntityItemID);
			}
			else
			{
				foreach (UIEntityItem loEntityItem in loSelectedItems)
				{
					string lsItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(loEntityItem.EntityTypeCode);
					if (!string.IsNullOrEmpty(lsItemTypeID))
					{
						string lsSIViewID = moMetaDataMgr.ItemTypeCollection[lsItemTypeID].DefaultSIView;
						List<int> loItemIDList = new List<int>();
						loItemIDList.Add(loEntityItem.EntityItemID);
						moSingleItemViewController.LoadUndocked(lsSIViewID, loItemIDList, loEntityItem.EntityTypeCode, 0);
					}
				}
			}
		}

		/// <summary>
		/// This overload opens the selected documents' files in an outside application, with the
		/// choose-application dialog when pbUseSelectDialog is true.
		/// </summary>
		private void DoOpenItem(bool pbUseSelectDialog)
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			ActionOpenDocumentInAssociatedApp loAction = new ActionOpenDocumentInAssociatedApp(moSDKWrapper, loSelectedItems, pbUseSelectDialog);
			loAction.Execute();
		}

		/// <summary>
		/// Enterprise Core and Enterprise Suite check the selection out first, with both flags
		/// false, and take each file path from the manager's checked-out file list. Other editions
		/// skip the checkout and use the file-store path. A file opens only when its path is
		/// non-empty and exists; other items are skipped silently.
		/// </summary>
		private void DoEditItem(bool pbUseSelectDialog)
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			Result loOpResult = Result.Failure;

			if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
			{
				ActionCheckoutDocument loOpAction = new ActionCheckoutDocument(moMetaDataMgr, moSDKWrapper, loSelectedItems, false, false);
				loOpResult = loOpAction.Execute();
			}
			else
			{
				loOpResult = Result.Success;
			}

			if (loOpResult == Result.Success)
			{
				foreach (UIEntityItem loEntityItem in loSelectedItems)
				{
					string lsCheckoutFilePath = string.Empty;

					if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
					{
						if (moMetaDataMgr.UserCheckedoutFileList.ContainsKey(loEntityItem.EntityItemID))
						{
							lsCheckoutFilePath = moMetaDataMgr.UserCheckedoutFileList[loEntityItem.EntityItemID];
						}
					}
					else
					{
						lsCheckoutFilePath = moSDKWrapper.GetFileInFileStore(loEntityItem.EntityItemID);
					}

					if (!string.IsNullOrEmpty(lsCheckoutFilePath))
					{
						if (File.Exists(lsCheckoutFilePath))
						{
							if (pbUseSelectDialog)
							{
								WinAPI.OpenFileInSelectedApplication(lsCheckoutFilePath);
							}
							else
							{
								WinAPI.OpenFileInAssociatedApplication(lsCheckoutFilePath);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes the list selection according to the node's content type. Each case runs its own
		/// delete action and, on Success, reselects the tree node. Some cases also refresh the
		/// node, the stack dropdown, the database list or the custom search node.
		/// </summary>
		private void DoDelete(bool pbShiftPressed)
		{

			string lsContentItemTypeID = string.Empty;
			SelectedItems loSelectedItems = null;

			lsContentItemTypeID = this.moNavigationController.SelectedNavigationNode.ContentItemTypeID;
			// Content types with a suffix are reduced to their base type: "itStack_5" becomes
			// "itStack" and "itDocumentTypeItem_5" becomes "itDocumentTypeItem".
			if (lsContentItemTypeID.StartsWith("itStack_"))
			{
				lsContentItemTypeID = "itStack";
			}
			else if (lsContentItemTypeID.StartsWith("itDocumentTypeItem_"))
			{
				lsContentItemTypeID = "itDocumentTypeItem";
			}

			switch (lsContentItemTypeID)
			{
				case "itDocumentType":
					{
						loSelectedItems = moMultiItemViewController.GetSelectedItems();
						ActionDeleteDocumentType loDocumentTypeAction = new ActionDeleteDocumentType(moMetaDataMgr, moSDKWrapper, loSelectedItems);

						if (loDocumentTypeAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
							this.moNavigationController.RefreshSelectedNode();
						}

						break;
					}
				case "itStackType":
					{
						loSelectedItems = moMultiItemViewController.GetSelectedItems();
						ActionDeleteStackType loStackTypeAction = new ActionDeleteStackType(moMetaDataMgr, moSDKWrapper, loSelectedItems);

						if (loStackTypeAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
							this.moNavigationController.RefreshSelectedNode();

							//Refresh the stack type dropdown
							moRibbonBarController.RefreshStackDropDown();
						}

						break;
					}
				case "itDB":
					{
						loSelectedItems = moMultiItemViewController.GetSelectedItems();
						ActionDeleteDBConnector loDBConnectorAction = new ActionDeleteDBConnector(moSDKWrapper, loSelectedItems);
						if (loDBConnectorAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
							moRibbonBarController.PaintDBList();
						}

						break;
					}
				case "itDocument":
					loSelectedItems = moMultiItemViewController.GetSelectedItems();

					// Holding Shift, or deleting under "niAllDocuments", deletes permanently. A
					// folder node unlinks the documents from that folder's numeric ID, and a tag
					// node unlinks them from the tag's caption. Any other node keeps the permanent
					// default.
					DeleteDocumentAction loDocumentAction = DeleteDocumentAction.DeletePermanantly;
					object loFilter = null;

					if (pbShiftPressed)
					{
						loDocumentAction = DeleteDocumentAction.DeletePermanantly;
					}
					else if (this.moNavigationController.SelectedNavigationNode.ID == "niAllDocuments")
					{
						loDocumentAction = DeleteDocumentAction.DeletePermanantly;
					}
					else if (this.moNavigationController.SelectedNavigationNode.ItemTypeID == "itFolder")
					{
						loFilter = System.Convert.ToInt32(this.moNavigationController.SelectedNavigationNode.ID);
						loDocumentAction = DeleteDocumentAction.UnlinkFromFolder;
					}
					else if (this.moNavigationController.SelectedNavigationNode.ItemTypeID == "itTag")
					{
						loFilter = System.Convert.ToString(this.moNavigationController.SelectedNavigationNode.NodeCaption);
						loDocumentAction = DeleteDocumentAction.UnlinkFromTag;
					}

					ActionDeleteDocument loDocumentDelAction = new ActionDeleteDocument(moSDKWrapper, loSelectedItems, loDocumentAction, loFilter);

					if (loDocumentDelAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();
					}

					break;
				case "itDocumentTypeItem":
					loSelectedItems = moMultiItemViewController.GetSelectedItems();

					DeleteDocumentAction loSimilarDocAction;

					// In a document type item list, Shift deletes permanently and otherwise the
					// documents are unlinked from the document type.
					if (pbShiftPressed)
					{
						loSimilarDocAction = DeleteDocumentAction.DeletePermanantly;
					}
					else
					{
						loSimilarDocAction = DeleteDocumentAction.UnlinkFromDocumentType;
					}

					ActionDeleteDocument loSimilarDocsAction = new ActionDeleteDocument(moSDKWrapper, loSelectedItems, loSimilarDocAction, null);

					if (loSimilarDocsAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();
					}
					break;
				case "itStack":
					loSelectedItems = moMultiItemViewController.GetSelectedItems();
					ActionDeleteStack loStackAction = new ActionDeleteStack(moSDKWrapper, loSelectedItems);

					if (loStackAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();
					}
					break;
				case "itQuery":
					loSelectedItems = moMultiItemViewController.GetSelectedItems();
					ActionDeleteSavedQuery loQueryAction = new ActionDeleteSavedQuery(moSDKWrapper, loSelectedItems);

					if (loQueryAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();

						//Sync the custom search node
						moNavigationController.RefreshCustomSearchNode();
					}

					break;
				case "itSystemEventLog":
				case "itDBEventLog":
					EntitySchemaType loEntitySchemaType = EntitySchemaType.System;
					// The DB event log maps to the UserDefined schema and the system log to
					// System, as in DoConfigureEvents.
					if (lsContentItemTypeID == "itDBEventLog")
					{
						loEntitySchemaType = EntitySchemaType.UserDefined;
					}

					loSelectedItems = moMultiItemViewController.GetSelectedItems();

					ActionDeleteEventLog loAction = new ActionDeleteEventLog(moSDKWrapper, loSelectedItems, loEntitySchemaType);
					if (loAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();
					}
					break;
				case "itReceivedMessage":
				case "itSentMessage":
				case "itDraftMessage":
					// Messages are deleted through the workflow assembly by reflection and are
					// ignored when the workflow feature is not available.
					DoDeleteMessages();
					break;
				case "itFileStore":
					loSelectedItems = moMultiItemViewController.GetSelectedItems();
					ActionDeleteFileStore loFileStoreAction = new ActionDeleteFileStore(moSDKWrapper, loSelectedItems);
					if (loFileStoreAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();
					}
					break;
				case "itEncryptionSetting":
					loSelectedItems = moMultiItemViewController.GetSelectedItems();
					ActionDeleteEncryptionSetting loEncryptionSettingAction = new ActionDeleteEncryptionSetting(moSDKWrapper, loSelectedItems);
					if (loEncryptionSettingAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();
					}
					break;
				case "itRole":
					loSelectedItems = moMultiItemViewController.GetSelectedItems();
					ActionDeleteRole loRoleAction = new ActionDeleteRole(moSDKWrapper, loSelectedItems);
					if (loRoleAction.Execute() == Result.Success)
					{
						this.moNavigationController.ReSelectItem();
					}
					break;
				// Groups, users and security labels fall through to here. DoDeactivate removes
				// them, and the Delete button is disabled for them on the Home tab.
				default:
					break;
			} 
		}

		private void DoCheckIn(bool pbPromptForFile)
		{
			// With an empty selection, check-in does nothing.
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				ActionCheckInDocument loAction = new ActionCheckInDocument(moMetaDataMgr, moSDKWrapper, loSelectedItems, pbPromptForFile);
				Result loOpResult = loAction.Execute();

				if (loOpResult == Result.Success)
				{
					foreach (UIEntityItem loEntityItem in loSelectedItems)
					{
						moMultiItemViewController.ModifyItem(loEntityItem.EntityTypeCode, loEntityItem.EntityItemID);
						// After a successful check-in, each row is refreshed and the list
						// reselects its item after each one.
						moMultiItemViewController.ReselectItem();
					}
				}
			}
		}

		private void DoCheckout(bool pbPromptForFolder)
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				try
				{
					// The last flag is true here, whereas DoEditItem passes false with no folder
					// prompt. Exceptions from the action are shown as Information-level errors.
					ActionCheckoutDocument loAction = new ActionCheckoutDocument(moMetaDataMgr, moSDKWrapper, loSelectedItems, pbPromptForFolder, true);
					Result loOpResult = loAction.Execute();

					if (loOpResult == Result.Success)
					{
						foreach (UIEntityItem loEntityItem in loSelectedItems)
						{
							moMultiItemViewController.ModifyItem(loEntityItem.EntityTypeCode, loEntityItem.EntityItemID);
						}
					}
				}
				catch (System.Exception ex)
				{
					lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
					ErrorDisplay.ShowError(loException);
				}
			}
		}

		private void DoCancelCheckout()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			if (loSelectedItems.Count > 0)
			{
				// On success every selected row is refreshed, so the list shows the checkout state
				// as cleared.
				ActionCancelCheckout loAction = new ActionCancelCheckout(moMetaDataMgr, moSDKWrapper, loSelectedItems);
				Result loOpResult = loAction.Execute();

				if (loOpResult == Result.Success)
				{
					foreach (UIEntityItem loEntityItem in loSelectedItems)
					{
						moMultiItemViewController.ModifyItem(loEntityItem.EntityTypeCode, loEntityItem.EntityItemID);
					}
				}
			}
		}

		private void DoDocumentEncrypt(bool pbPromptForEncryptionType)
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			if (loSelectedItems.Count > 0)
			{
				// pbPromptForEncryptionType picks between the default and custom encryption
				// settings; the list is not refreshed afterwards.
				ActionEncryptDocument loAction = new ActionEncryptDocument(moSDKWrapper, loSelectedItems, pbPromptForEncryptionType);
				loAction.Execute();
			}
		}

		private void DoDocumentDecrypt()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			if (loSelectedItems.Count > 0)
			{
				// Decryption and text extraction skip an empty selection and refresh nothing
				// afterwards.
				ActionDecryptDocument loAction = new ActionDecryptDocument(moSDKWrapper, loSelectedItems);
				loAction.Execute();
			}
		}

		private void DoExtractAndIndex()
		{
            SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			if (loSelectedItems.Count > 0)
            {
                ActionExtractAndIndexDocument loAction = new ActionExtractAndIndexDocument(moMetaDataMgr, moSDKWrapper, loSelectedItems);
                loAction.Execute();
            }
		}

		private void DoDeactivate()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				// Groups are deleted, users are deactivated and security labels are deleted; any
				// other content type does nothing.
				string lsContentItemType = this.moNavigationController.SelectedNavigationNode.ContentItemTypeID;
				switch (lsContentItemType)
				{
					case "itGroup":
						ActionDeleteGroup loDelAction = new ActionDeleteGroup(moSDKWrapper, loSelectedItems);

						if (loDelAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
						}
						break;
					case "itUser":
						ActionDeactivateUser loDeactAction = new ActionDeactivateUser(moSDKWrapper, loSelectedItems);

						if (loDeactAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
						}
						break;
					case "itSecurityLabel":
						ActionDeleteSecurityLabel loSecLabelAction = new ActionDeleteSecurityLabel(moSDKWrapper, loSelectedItems);

						if (loSecLabelAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
						}
						break;
				}
			}
		}

		private void DoLockUsers()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				// Locking and unlocking act on the list selection and reselect the tree node only
				// on success.
				ActionLockUser loAction = new ActionLockUser(moSDKWrapper, loSelectedItems);

				if (loAction.Execute() == Result.Success)
				{
					this.moNavigationController.ReSelectItem();
				}
			}
		}

		private void DoUnlockUsers()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				ActionUnlockUser loAction = new ActionUnlockUser(moSDKWrapper, loSelectedItems);

				if (loAction.Execute() == Result.Success)
				{
					this.moNavigationController.ReSelectItem();
				}
			}
		}

		private void DoAssignRole()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				// Role assignment and group joining reselect the tree node on success, so the list
				// shows the new memberships.
				ActionAssignRole loAction = new ActionAssignRole(moMetaDataMgr, moSDKWrapper, loSelectedItems);

				if (loAction.Execute() == Result.Success)
				{
					this.moNavigationController.ReSelectItem();
				}
			}
		}

		private void DoJoinGroup()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				ActionJoinGroup loAction = new ActionJoinGroup(moMetaDataMgr, moSDKWrapper, loSelectedItems);

				if (loAction.Execute() == Result.Success)
				{
					this.moNavigationController.ReSelectItem();
				}
			}
		}

		private void DoShare()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			// Sharing, restricting and assigning pass the list selection to their actions and
			// refresh nothing.
			ActionShare loAction = new ActionShare(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			loAction.Execute();
		}

		private void DoRestrict()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();
			ActionRestrict loAction = new ActionRestrict(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			loAction.Execute();
		}

		private void DoAssign()
		{
			ActionAssign loAction = new ActionAssign(moMetaDataMgr, moSDKWrapper, moMultiItemViewController.GetSelectedItems());
			loAction.Execute();
		}

		/// <summary>
		/// Loads ActionRoute from WorkflowFramework.dll by reflection with the manager, the wrapper
		/// and the selection. After Execute, every selected row is refreshed, since the invoke's
		/// result is not checked. Without the workflow feature, an add-on notice is shown.
		/// Exceptions are shown as Information-level errors.
		/// </summary>
		private void DoRoute()
		{
			SelectedItems loSelectedItems = null;

			try
			{
				if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
				{
					loSelectedItems = moMultiItemViewController.GetSelectedItems();

					Assembly loAssWFFramework = Assembly.LoadFile(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
						"\\WorkflowFramework.dll");

					object loActionRoute = loAssWFFramework.CreateInstance("RENRATO.DMS.WorkflowFramework.ActionRoute",
					false, BindingFlags.ExactBinding, null,
					new object[] { moMetaDataMgr, moSDKWrapper, loSelectedItems },
					null, null);

					// Get the Execute method
					MethodInfo loMethodRoute = loAssWFFramework.GetType("RENRATO.DMS.WorkflowFramework.ActionRoute").GetMethod("Execute");
					loMethodRoute.Invoke(loActionRoute, null);

					foreach (UIEntityItem loEntityItem in loSelectedItems)
					{
						moMultiItemViewController.ModifyItem(loEntityItem.EntityTypeCode, loEntityItem.EntityItemID);
					}
				}
				else
				{
					frmAddonNotAvailable loFrm = new frmAddonNotAvailable("Workflow", "http://www.vendor.example/module-workflow/index.htm");
					loFrm.ShowDialog();
				}
			}
			catch (System.Exception ex)
			{
				lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
				ErrorDisplay.ShowError(loException);
			}
		}

		/// <summary>
		/// The label type is ltDocument when the content type's entity code is etDocument or at
		/// least etCustomDocType, and ltNonDocument for any other code below etCustomDocType.
		/// </summary>
		private void DoSetSecurityLabel()
		{
			idms20.LabelTypeEnum loLabelType = idms20.LabelTypeEnum.ltDocument;

			ItemTypeMetadata loItemTypeMeta = moMetaDataMgr.ItemTypeCollection[moNavigationController.SelectedNavigationNode.ContentItemTypeID];

			if (loItemTypeMeta.EntityTypeCode != (int)idms20.EntityTypeEnum.etDocument && loItemTypeMeta.EntityTypeCode < (int)idms20.EntityTypeEnum.etCustomDocType)
			{
				loLabelType = idms20.LabelTypeEnum.ltNonDocument;
			}

			ActionSetSecurityLabel loAction = new ActionSetSecurityLabel(moMetaDataMgr, moSDKWrapper, moMultiItemViewController.GetSelectedItems(), loLabelType);
			loAction.Execute();
		}

		private void DoShareFolder()
		{
			// Folder actions build a one-item selection from the folder type code and the tree
			// node's numeric ID. Only sharing also sets ContentEntityTypeCode.
			SelectedItems loSelectedItems = new SelectedItems();
			loSelectedItems.ContentEntityTypeCode = (int)EntityTypeCodeEnum.FolderTypeCode;
			loSelectedItems.Add(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode), Convert.ToInt32(moNavigationController.SelectedNavigationNode.ID));

			ActionShare loAction = new ActionShare(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			loAction.Execute();
		}

		private void DoRestrictFolder()
		{
			SelectedItems loSelectedItems = new SelectedItems();
			loSelectedItems.Add(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode), Convert.ToInt32(moNavigationController.SelectedNavigationNode.ID));

			ActionRestrict loAction = new ActionRestrict(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			loAction.Execute();
		}

		private void DoSetSecurityLabelFolder()
		{
			SelectedItems loSelectedItems = new SelectedItems();
			loSelectedItems.Add(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode), Convert.ToInt32(moNavigationController.SelectedNavigationNode.ID));

			// A folder always takes the non-document label type.
			ActionSetSecurityLabel loAction = new ActionSetSecurityLabel(moMetaDataMgr, moSDKWrapper, loSelectedItems, idms20.LabelTypeEnum.ltNonDocument);
			loAction.Execute();
		}

		private void DoDeleteFolder()
		{
			SelectedItems loSelectedItems = new SelectedItems();
			loSelectedItems.Add(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode), Convert.ToInt32(moNavigationController.SelectedNavigationNode.ID));

			ActionDeleteFolder loAction = new ActionDeleteFolder(moSDKWrapper, loSelectedItems);

			// On success the node is removed from the tree directly and the tree is not reloaded;
			// tags are handled the same way below.
			if (loAction.Execute() == Result.Success)
			{
				this.moNavigationController.DeleteSelectedNode();
			}
		}

		private void DoDeleteTag()
		{
			SelectedItems loSelectedItems = new SelectedItems();
			// Tags use the word list type code with the tree node's numeric ID.
			loSelectedItems.Add(Convert.ToInt32(EntityTypeCodeEnum.WordListTypeCode), Convert.ToInt32(moNavigationController.SelectedNavigationNode.ID));

			ActionDeleteTag loAction = new ActionDeleteTag(moSDKWrapper, loSelectedItems);

			if (loAction.Execute() == Result.Success)
			{
				this.moNavigationController.DeleteSelectedNode();
			}
		}

		private void DoSetasDefault()
		{
			SelectedItems loSelectedItems = moMultiItemViewController.GetSelectedItems();

			if (loSelectedItems.Count > 0)
			{
				// Sets the selected file store or encryption setting as the default and reselects
				// the tree node on success; any other content type does nothing.
				string lsContentItemType = this.moNavigationController.SelectedNavigationNode.ContentItemTypeID;
				switch (lsContentItemType)
				{
					case "itFileStore":
						ActionSetDefaultFileStore loFileStoreAction = new ActionSetDefaultFileStore(moSDKWrapper, loSelectedItems);

						if (loFileStoreAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
						}
						break;
					case "itEncryptionSetting":
						ActionSetDefaultEncryption loEncrSettingAction = new ActionSetDefaultEncryption(moSDKWrapper, loSelectedItems);

						if (loEncrSettingAction.Execute() == Result.Success)
						{
							this.moNavigationController.ReSelectItem();
						}

						break;
				}
			}
		}

		/// <summary>
		/// The priority codes come from the toolbar: acSetHigh 1, acSetNormal 0, acSetLow 2. Only
		/// FileNotFoundException is caught, so a missing assembly returns quietly while any other
		/// exception reaches the caller.
		/// </summary>
		private void DoSetMessagePriority(int piMsgPriority)
		{
			try
			{
				if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
				{
					Assembly loAssWFFramework = Assembly.LoadFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
						"\\WorkflowFramework.dll");

					object loActionSetMsgPriority = loAssWFFramework.CreateInstance("RENRATO.DMS.WorkflowFramework.ActionSetMessagePriority",
						false, BindingFlags.ExactBinding, null,
						new object[] { moSDKWrapper, moMultiItemViewController.GetSelectedItems(), piMsgPriority },
						null, null);

					// Get the Execute method
					MethodInfo loMethodSetMsgPriority = loAssWFFramework.GetType("RENRATO.DMS.WorkflowFramework.ActionSetMessagePriority")
						.GetMethod("Execute");
					loMethodSetMsgPriority.Invoke(loActionSetMsgPriority, new Object[] { });
				}
			}
			catch (FileNotFoundException)
			{
				return;
			}
		}

		/// <summary>
		/// The tree node is reselected when Invoke returns any non-null value, whatever that value
		/// is. Invoke returns null only for a void Execute. Only FileNotFoundException is caught.
		/// </summary>
		private void DoDeleteMessages()
		{
			try
			{
				if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
				{
					Assembly loAssWFFramework = Assembly.LoadFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
						"\\WorkflowFramework.dll");

					object loActionDelMessage = loAssWFFramework.CreateInstance("RENRATO.DMS.WorkflowFramework.ActionDeleteMessage",
						false, BindingFlags.ExactBinding, null,
						new object[] { moSDKWrapper, moMultiItemViewController.GetSelectedItems() },
						null, null);

					// Get the Execute method
					MethodInfo loMethodDelMessage = loAssWFFramework.GetType("RENRATO.DMS.WorkflowFramework.ActionDeleteMessage").GetMethod("Execute");
					object loResult = loMethodDelMessage.Invoke(loActionDelMessage, new Object[] { });

					if (loResult != null)
					{
						moNavigationController.ReSelectItem();
					}
				}
			}
			catch (FileNotFoundException)
			{
				return;
			}

		}

		/// <summary>
		/// Sets the enabled state of the Home tab buttons from the tree's selected node. Content
		/// types are reduced to their base type as in DoDelete. Document buttons are enabled only
		/// for documents and document type items, and Share for those plus databases, stacks and
		/// queries. Delete is disabled for groups, users and security labels.
		/// </summary>
		private void EnableDisableHomeTabItems()
		{
			string lsContentItemTypeID = string.Empty;
			bool lbEnableDelete = true;
			bool lbEnableFavorite = false;

			lsContentItemTypeID = this.moNavigationController.SelectedNavigationNode.ContentItemTypeID;
			if (lsContentItemTypeID.StartsWith("itDocumentTypeItem_"))
			{
				lsContentItemTypeID = "itDocumentTypeItem";
			}
			else if (lsContentItemTypeID.StartsWith("itStack_"))
			{
				lsContentItemTypeID = "itStack";
			}

			bool lbEnableDocButtons = false;
			switch (lsContentItemTypeID)
			{
				case "itDocument":
				case "itDocumentTypeItem":
					{
						lbEnableDocButtons = true;
						lbEnableFavorite = true;
						break;
					}
				case "itDB":
					{
						lbEnableFavorite = true;
						break;
					}
				case "itStack":
					{
						lbEnableFavorite = true;
						break;
					}
				case "itQuery":
					{
						lbEnableFavorite = true;
						break;
					}
				case "itGroup":
				case "itUser":
				case "itSecurityLabel":
					{
						lbEnableDelete = false;
						break;
					}
				// Any other content type keeps Delete enabled, with the document buttons and Share
				// disabled.
				default:
					{
						lbEnableDocButtons = false;
						break;
					}
			}

			moRibbonBarController.ChangeEnableState("amiOpenDocument", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiDelete", lbEnableDelete);
			moRibbonBarController.ChangeEnableState("amiCheckInDocument", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiCheckOutDocument", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiMore", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiPrintDocuments", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiExportDocuments", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiEMail", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiFax", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiRoute", lbEnableDocButtons);
			moRibbonBarController.ChangeEnableState("amiShare", lbEnableFavorite);
			// Rename and the folder actions act on folders only, Delete Tag on tags only (each takes the selected node's ID).
			bool lbFolder = this.moNavigationController.SelectedNavigationNode.ItemTypeID == "itFolder";
			moRibbonBarController.ChangeEnableState("amiRename", lbFolder);
			moRibbonBarController.ChangeEnableState("amiDeleteFolder", lbFolder);
			moRibbonBarController.ChangeEnableState("amiShareFolder", lbFolder);
			moRibbonBarController.ChangeEnableState("amiRestrictFolder", lbFolder);
			moRibbonBarController.ChangeEnableState("amiSetSecurityLabelFolder", lbFolder);
			moRibbonBarController.ChangeEnableState("amiDeleteTag", this.moNavigationController.SelectedNavigationNode.ItemTypeID == "itTag");
		}

		#region Event Hookups
		/// <summary>
		/// Switches on the action ID. IDs with no case are ignored, and the toolbar handler sends
		/// its unhandled IDs here.
		/// </summary>
		private void moRibbonBarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
		{
			switch (e.ActionID)
			{
				case "acAbout":
					DoAboutBox();
					break;
				case "acLogin":
					DoLogin();
					break;
				case "acLogout":
					// Logs out and then asks for a new login straight away; if that login does not
					// succeed, the main form closes.
					DoLogout();
						
					if (DoLogin() == false)
					{
						Desktop.MainForm.Close();
					}

					break;
				case "acNewDB":
					DoNewDB();
					break;
				case "acConvertDB":
					DoConvertDB();
					break;
				case "acMultiuserConfig":	//Multiuser configure 
					DoConfigureMultiUser();
					break;
				case "acSetDefaultDB":		//Default DB
					DoDefaultDB();
					break;
				case "acLiveDiscCreator":
					ShowLiveDiscCreator();
					break;
				case "acWorkflowDesigner":
					ShowWorkflowDesigner();
					break;
				case "acWorkflowMonitor":
					ShowWorkflowMonitor();
					break;
				case "acOptions":
					DoOptionsDialog();
					break;
				case "acPasswordPolicy":
					DoPasswordPolicy();
					break;
				case "acOpenDB":
					// Opens the database of the first item in the event's selection.
					DoOpenDB(e.SelectedItems[0].EntityItemID);
					break;
				case "acCloseDB":
					DoCloseDB();
					break;

				case "acHelp":
					{
						Desktop.ShowHelp();
					}
					break;
				case "acExitForm":
					{
						if (CloseForm != null)
						{
							CloseForm(this, new EventArgs());
						}
					}
					break;
				case "acRefresh":
					{
						moNavigationController.ReSelectItem();
					}
					break;
				// A content type with an underscore after its first character is split: the part
				// before it becomes the item type, and the tree node ID becomes the parent.
				// Example: "itStack_5" creates an "itStack" with the node's ID. The new item is
				// added to the list's existing IDs.
				case "acNew":
					{
						string lsContentItemType = string.Empty;
						int liEntityTypeCode = 0;
						lsContentItemType = moNavigationController.SelectedNavigationNode.ContentItemTypeID;
						// Metadata is looked up with the full content type, so the suffixed ID
						// must itself be in ItemTypeCollection for its DefaultSIView.
						ItemTypeMetadata loItemTypeMeta = moMetaDataMgr.ItemTypeCollection[lsContentItemType];

						string ItemTypeID = lsContentItemType;
						if (lsContentItemType.IndexOf("_") > 0)
						{
							ItemTypeID = ItemTypeID.Substring(0, lsContentItemType.IndexOf("_"));
							liEntityTypeCode = moNavigationController.SelectedNavigationNodeID;
						} 

						DoNew(ItemTypeID, liEntityTypeCode, loItemTypeMeta.DefaultSIView, true);
					}
					break;
				case "acOpen":
					DoOpenItem();
					break;
				case "acOpenInAssociatedApp":
					DoOpenItem(false);
					break;
				case "acOpenInSelectedApp":
					DoOpenItem(true);
					break;
				case "acEditInAssociatedApp":
					DoEditItem(false);
					break;
				case "acEditInSelectedApp":
					DoEditItem(true);
					break;
				case "acDelete":
					// Shift is read from Control.ModifierKeys at click time. The Delete key
					// handler uses the key event's Shift instead.
					bool lbShiftPressed = ((Control.ModifierKeys & Keys.Shift) > 0);
					DoDelete(lbShiftPressed);
					break;
				case "acCheckInDocument":
					DoCheckIn(false);
					break;
				case "acCheckInDocumentFrom":
					DoCheckIn(true);
					break;
				case "acCheckOutDocument":
					DoCheckout(false);
					break;
				case "acCheckOutDocumentTo":
					DoCheckout(true);
					break;
				case "acCancelCheckOut":
					DoCancelCheckout();
					break;
				case "acEncryptDocumentWithDefaultSetting":
					DoDocumentEncrypt(false);
					break;
				case "acEncryptDocumentWithCustomSetting":
					DoDocumentEncrypt(true);
					break;
				case "acDecryptDocument":
					DoDocumentDecrypt();
					break;
				case "acExtractAndIndexDocumentText":
					DoExtractAndIndex();
					break;
				case "acShowExtractedText":
					{
						ActionShowOCRText loAction = new ActionShowOCRText(moSDKWrapper, moMultiItemViewController.GetSelectedItems());
						loAction.Execute();                          

                        break;
					}
				case "acLayoutHorizontal":
					{
						if (WindowLayoutChanged != null)
						{
							WindowLayoutChanged(this, new WindowLayoutChangedEventArgs(WindowLayout.Horizontal));
						}
					}
					break;
				case "acLayoutVertical":
					{
						if (WindowLayoutChanged != null)
						{
							WindowLayoutChanged(this, new WindowLayoutChangedEventArgs(WindowLayout.Vertical));
						}
					}
					break;
				case "acExportDocuments":
					DoExportDocumentsToFolder();
					break;
				case "acExportToCDDVD":
					DoExportToCDDVD();
					break;
				case "acScanDocument":
					ShowScanWindow();
					break;
				case "acBatchScan":
					ShowBatchScanWindow();
					break;
				case "acBrowseAndAdd":
					DoBrowseAdd();
					break;
				case "acFindAndAdd":
					DoFindAndAddFiles();
					break;
				case "acAddFolderFromDisk":
					DoAddFoldersFromDisk();
					break;
				case "acEmail":
					DoEmail();
					break;
				case "acFax":
					DoFax();
					break;
				case "acPrintWizard":
					ShowPrintWizard();
					break;
				case "acPrintDocument":
					DoPrintDocument();
					break;
				case "acDeactivate":
					DoDeactivate();
					break;
				case "acLockUser":
					DoLockUsers();
					break;
				case "acUnlockUser":
					DoUnlockUsers();
					break;
				case "acAssignRole":
					DoAssignRole();
					break;
				case "acJoinGroup":
					DoJoinGroup();
					break;
				case "acShare":
					DoShare();
					break;
				case "acAssign":
					DoAssign();
					break;
				case "acRestrict":
					DoRestrict();
					break;
				case "acRoute":
					DoRoute();
					break;
				case "acSetSecurityLabel":
					DoSetSecurityLabel();
					break;
				case "acExportWizard":
					ShowExportWizard();
					break;
				case "acTemplateManager":
					ShowTemplateManager();
					break;
				case "acImport":
					ShowImportWizard();
					break;
				case "acDisconnectUser":
					DoDisconnectUser();
					break;
				case "acConfigure":
					DoConfigureEvents();
					break;
				case "acSetasDefault":
					DoSetasDefault();
					break;
				case "acNewMessage":
				case "acNewDocument":
				case "acNewStackType":
				case "acNewDocumentType":
				case "acNewRole":
				case "acNewUser":
				case "acNewGroup":
				case "acNewFileStore":
				case "acNewStack":
					DoNewItem(e.ActionListItemID, e.ActionID);
					break;
				case "acNewDocumentFromTemplate":
					DoNewDocumentUsingTemplate();
					break;
				// The folder and tag actions are the main toolbar's (the tree's context menus), whose
				// switch has a case for each, so it hands none of them back here.
				case "acRename":
				case "acDeleteTag":
				case "acDeleteFolder":
				case "acShareFolder":
				case "acRestrictFolder":
				case "acSetSecurityLabelFolder":
					// Forwarded to the toolbar handler, which has its own case for each of these
					// IDs, so the forwarding does not loop back.
					moMainToolbarController_ItemClicked(sender, e);
					break;
			}
		}

		/// <summary>
		/// Cancels expansion when the node needs LoggedIn and no user is logged in, or needs
		/// DBOpened and no database is open. The test is for equality, so a combined flag value or
		/// any other state never cancels.
		/// </summary>
		private void moNavigationController_ItemExpanding(object sender, NavigationItemBeforeExpandEventArgs e)
		{
			e.Cancel = false;

			AppState loAppState = e.SelectedNavigationNode.RequiredAppState;

			if (loAppState == AppState.LoggedIn)
			{
				if (this.mbUserLoggedIn == false)
				{
					e.Cancel = true;
					return;
				}
			}
			else if (loAppState == AppState.DBOpened)
			{
				if (this.mbDBOpened == false)
				{
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// A non-Dumb node whose content type is "itNone" is refused. Otherwise the move is refused
		/// when the docked details view fails to save, so pending edits block leaving. That last
		/// assignment applies to Dumb nodes too.
		/// </summary>
		private void moNavigationController_ItemSelectionChanging(object sender, NavigationItemBeforeSelectEventArgs e)
		{
			e.Cancel = false;

			NavigationNode loNavNode = e.SelectedNavigationNode;

			if (loNavNode.NodeType != NavigationItemNodeType.Dumb)
			{
				if (loNavNode.ContentItemTypeID == "itNone")
				{
					e.Cancel = true;
					return;
				}
			}

			e.Cancel = !moSingleItemViewController.SaveDockedSIView();
		}

		/// <summary>
		/// Dumb nodes are ignored. For other nodes the details view is hidden, a filter is built
		/// with no extra expression and the node is repainted. When UseLastSelectedNode is on and
		/// the node is in "ngWorkspace", its path is stored as the default navigation node.
		/// </summary>
		private void moNavigationController_ItemSelectionChanged(object sender, NavigationItemAfterSelectEventArgs e)
		{
			NavigationNode loNavNode = e.SelectedNavigationNode;

			if (loNavNode.NodeType == NavigationItemNodeType.Dumb)
			{
				return;
			}

			moSingleItemViewController.Hide(true);
			UIFilter loUIFilter = null;
			loUIFilter = GetMergedFilterForSelectedNode(loNavNode, null, true);

			HandleNavigationItemSelection(loNavNode, loUIFilter);

			if (moMetaDataMgr.LoggedInUserSystemOptions.UseLastSelectedNode && e.SelectedNavGroupID == "ngWorkspace")
			{
				moMetaDataMgr.LoggedInUserSystemOptions.DefaultNavigationNode = moNavigationController.SelectedNodePath;
			}
		}

		/// <summary>
		/// A single selection paints the docked view at the given row and page, with the list's
		/// parent entity code as its parent. Without docked support, the view is hidden.
		/// </summary>
		private void moMultiItemViewController_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
		{
			if (moNavigationController.HasSIView() && moNavigationController.SelectedNavigationNode.SupportsDockedSIV)
			{
				moSingleItemViewController.ParentEntityID = moMultiItemViewController.ParentEntityTypeCode;
				moSingleItemViewController.PaintDocked(e.ItemIndex, e.PageNumber);
				moSingleItemViewController.Show();
			}
			else
			{
				moSingleItemViewController.Hide(false);
			}
		}

		/// <summary>
		/// The parent code is the tree's node ID, or the item type's entity code when the content
		/// type has an underscore. The undocked view opens over the whole list at the clicked row,
		/// and only if the node supports undocked views.
		/// </summary>
		private void moMultiItemViewController_ItemDoubleClicked(object sender, SelectedIndexChangedEventArgs e)
		{
			string lsContentItemTypeID = moNavigationController.SelectedNavigationNode.ContentItemTypeID;
			ItemTypeMetadata loItemTypeMeta = moMetaDataMgr.ItemTypeCollection[lsContentItemTypeID];

			int liParentEntityTypeCode = moNavigationController.SelectedNavigationNodeID;

			if (lsContentItemTypeID.Contains("_"))
			{
				liParentEntityTypeCode = loItemTypeMeta.EntityTypeCode;
			}

			if (moNavigationController.SelectedNavigationNode.SupportsUnDockedSIV)
			{
				moSingleItemViewController.LoadUndocked(loItemTypeMeta.DefaultSIView, moMultiItemViewController.ItemIDList, liParentEntityTypeCode, e.ItemIndex);
			}
		}

		private void moMultiItemViewController_ItemSelectionChanging(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The same save gate as the tree: pending edits that fail to save cancel the list's
			// selection change.
			e.Cancel = !moSingleItemViewController.SaveDockedSIView();
		}

		private void moMultiItemViewController_ItemSelectionChanged(object sender, MIViewItemSelectionEventArgs e)
		{
			// Zero or several selected rows hide the details view; one row is left for
			// SelectedIndexChanged to paint.
			if (moNavigationController.HasSIView())
			{
				// A single selection is painted in SelectedIndexChanged
				if (e.SelectedItemIndexes.Count == 0 || e.SelectedItemIndexes.Count > 1)
				{
					moSingleItemViewController.Hide(false);
				}
			}
			else
			{
				moSingleItemViewController.Hide(false);
			}
		}

		private void moMultiItemViewController_PageChanged(object sender, MIViewPageChangedEventArgs e)
		{
			// A new page brings a new ID list, so the details view is given it before row 0 is
			// selected.
			moSingleItemViewController.ItemIDList = moMultiItemViewController.ItemIDList;
			moMultiItemViewController.SelectItem(0);
		}

		private void moMultiItemViewController_SortChanged(object sender, EventArgs e)
		{
			// Sorting reorders the IDs, so the details view gets the new list and row 0 is
			// selected.
			moSingleItemViewController.ItemIDList = moMultiItemViewController.ItemIDList;
			moMultiItemViewController.SelectItem(0);
		}

		/// <summary>
		/// Dragging is allowed only from document lists and document type item lists and is
		/// cancelled everywhere else.
		/// </summary>
		private void moMultiItemViewController_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;


			if (this.moNavigationController.SelectedNavigationNode.ContentItemTypeID == "itDocument")
			{
				e.Cancel = false;
			}
			else if (this.moNavigationController.SelectedNavigationNode.ContentItemTypeID.StartsWith("itDocumentTypeItem_"))
			{
				e.Cancel = false;
			}
		}

		private void moMultiItemViewController_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete in the list deletes like the ribbon's Delete, with Shift taken from the key
			// event.
			if (e.KeyCode == Keys.Delete)
			{
				bool lbShiftPressed = e.Shift;
				DoDelete(lbShiftPressed);
			}
		}

		private void moSingleItemViewController_MovePrevious(object sender, EventArgs e)
		{
			// Next and previous in the details view move the list's selection.
			moMultiItemViewController.MovePrevious();
		}

		private void moSingleItemViewController_MoveNext(object sender, EventArgs e)
		{
			moMultiItemViewController.MoveNext();
		}

		private void moSingleItemViewController_ItemAdded(object sender, ItemRefreshEventArgs e)
		{
			// Library entities are ignored. Other new items are added to the list and the details
			// view is given the updated ID list.
			if(e.EntityTypeCode == (int)idms20.EntityTypeEnum.etLibrary) return;

			moMultiItemViewController.AddItem(e.EntityTypeCode, e.ItemID);

			moSingleItemViewController.ItemIDList = moMultiItemViewController.ItemIDList;

			// DB is added. Update the db list dropdown
			if (e.EntityTypeCode == (int)idms20.EntityTypeEnum.etDBSetup)
			{
				// A new database setup refreshes the ribbon's database list.
				moRibbonBarController.PaintDBList();
			}

			// A stack type is added. Update the stack dropdown
			int liStackTypeCode = moMetaDataMgr.ItemTypeCollection[ItemTypeConstants.StackType].EntityTypeCode;
			// The stack type code is looked up in the metadata each time. A new stack type
			// refreshes the stack dropdown, and stack types and document types also refresh the
			// tree's entity nodes.
			if (e.EntityTypeCode == liStackTypeCode)
			{
				moRibbonBarController.RefreshStackDropDown();
			}

			// A document or stack type is added: its node comes in the tree
			if (e.EntityTypeCode == liStackTypeCode || e.EntityTypeCode == (int)EntityTypeCodeEnum.edocDocumentTypeID)
			{
				moNavigationController.RefreshEntityNodes();
			}
			
		}

		private void moSingleItemViewController_ItemModified(object sender, ItemRefreshEventArgs e)
		{
			// Library entities are ignored. Other items are refreshed in the list and reselected.
			// Entity codes from 1000 to 1999 inclusive also refresh the stack dropdown.
			if(e.EntityTypeCode == (int)idms20.EntityTypeEnum.etLibrary) return;

				moMultiItemViewController.ModifyItem(e.EntityTypeCode, e.ItemID);

				//When a doc is checked in / out, need to reselect the item to see the thumbnail image
				moMultiItemViewController.ReselectItem();

				if (e.EntityTypeCode >= 1000 && e.EntityTypeCode <= 1999)
				{
					moRibbonBarController.RefreshStackDropDown();
				}
		}

		private void moSingleItemViewController_ItemDeleted(object sender, ItemRefreshEventArgs e)
		{
			// The row is removed and the ID list is shared again; once the list is empty, the
			// details view is hidden.
			moMultiItemViewController.DeleteItem(e.EntityTypeCode, e.ItemID);

			moSingleItemViewController.ItemIDList = moMultiItemViewController.ItemIDList;

			if (moMultiItemViewController.ItemIDList.Count == 0)
			{
				moSingleItemViewController.Hide(false);
			}
		}

		private void moFilterController_ExecuteAdvancedSearch(object sender, ExecuteSearchEventArgs e)
		{
			NavigationNode loNavNode = moNavigationController.SelectedNavigationNode;
			bool lbReplaceExpression = false;

			//Overwrite the entire expression in case of saved queries
			if (loNavNode.ItemTypeID == "itQuery")
			{
				lbReplaceExpression = true;
			}

			UIFilter loUIFilter = GetMergedFilterForSelectedNode(loNavNode, e.ConditionExpression, lbReplaceExpression);
			HandleNavigationItemSelection(loNavNode, loUIFilter);
		}

		private void moFilterController_ExecuteQuickSearch(object sender, ExecuteSearchEventArgs e)
		{
			NavigationNode loNavNode = moNavigationController.SelectedNavigationNode;
			// Quick search always appends its expression to the node's base filter.
			UIFilter loUIFilter = GetMergedFilterForSelectedNode(loNavNode, e.ConditionExpression, false);
			HandleNavigationItemSelection(loNavNode, loUIFilter);
		}

		private void moFilterController_ExecuteSavedSearch(object sender, ExecuteSavedSearchEventArgs e)
		{
			// Saved search IDs of zero or less are ignored; a positive ID selects that query's
			// tree node.
			if (e.SavedSearchID > 0)
			{
				moNavigationController.SelectSavedSearchNode(e.SavedSearchID);
			}
		}

		private void moFilterController_QuerySaved(object sender, QuerySavedEventArgs e)
		{
			// The saved query gets a tree node, then the custom search node is refreshed to
			// include it.
			moNavigationController.AddQueryNode(e.SavedQueryItem.EntityItemID, e.SavedQueryItem.EntityItemIDName, e.SavedQueryItem.EntityTypeCode);
			moNavigationController.RefreshCustomSearchNode();
		}

		private void moFilterController_ClearQueriedResults(object sender, EventArgs e)
		{
			// Reselects the node, the same step as acRefresh.
			moNavigationController.ReSelectItem();
			
		}

		private void moFilterController_DisplayStyleChanged(object sender, MIViewDisplayStyleEventArgs e)
		{
			moMultiItemViewController.ChangeDisplayStyle(e.DisplayStyle);
		}

		private void moMainToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
		{
			#region Home TabPage commands
			// Folder, tag and message IDs are handled here. Priorities are passed as High 1,
			// Normal 0 and Low 2.
			switch (e.ActionID)
			{
				case "acRename":
					{
						moNavigationController.RenameSelectedNode();
						break;
					}
				case "acDeleteTag":
					{
						DoDeleteTag();
						break;
					}
				case "acDeleteFolder":
					{
						DoDeleteFolder();
						break;
					}
				case "acShareFolder":
					{
						DoShareFolder();
						break;
					}
				case "acRestrictFolder":
					{
						DoRestrictFolder();
						break;
					}
				case "acSetSecurityLabelFolder":
					{
						DoSetSecurityLabelFolder();
						break;
					}
				case "acSend":
					{
						DoSendMessage();
						break;
					}
				case "acReply":
				case "acForward":
					{
						DoReplyMessage(e.ActionID);
						break;
					}
				case "acSetHigh":
					{
						DoSetMessagePriority(1);
						break;
					}
				case "acSetNormal":
					{
						DoSetMessagePriority(0);
						break;
					}
				case "acSetLow":
					{
						DoSetMessagePriority(2);
						break;
					}
				// The list's context menus carry the ribbon's action IDs (acDelete, acCheckOutDocument …).
				default:
					// Everything else goes to the ribbon handler, which sends the folder and tag
					// IDs back here and handles the rest itself.
					moRibbonBarController_ItemClicked(sender, e);
					break;
			}
			#endregion
		}

		private void moMainToolbarController_BeforeContextMenuPopup(object sender, ContextMenuPopupEventArgs e)
		{
			string lsActionListName = e.ActionListID;

			int liCount = 0;
			// Only the document list's context menu is adjusted: Open is enabled when at least one
			// row is selected.
			switch (lsActionListName)
			{
				case "alContextDocumentList":
					liCount = moMultiItemViewController.GetSelectedItems().Count;
					if (liCount == 0)
					{
						this.moMainToolbarController.ChangeEnabledState("amiOpenDocument", false);
					}
					else
					{
						this.moMainToolbarController.ChangeEnabledState("amiOpenDocument", true);
					}

					break;
			}
		}
		#endregion

		public void Dispose()
		{
			// Closing here first means DoLogout finds no open database. If the close fails, the
			// flag stays set and DoLogout tries once more.
			if (this.mbDBOpened)
			{
				this.DoCloseDB();
			}

			if (this.mbUserLoggedIn)
			{
				this.DoLogout();
			}
		}
	}
}
