/*
 * Runs a share dialog in which principals (users and groups) are listed and given permissions.
 * Initialize must run first: it creates the frmShare form, the result list and the event hooks
 * that Load and ShowDialog rely on. Each list view item keeps its CAce in Tag. The permission grid
 * is bound to a DataTable with one row per permission bit. Picking a single principal copies its
 * bitmask into the Allow checkboxes, and editing a row sets or clears that bit on the same CAce.
 * OK checks that every principal has a nonzero mask, then copies the Tags into SelectedShareAces.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.UtilityDialogs;


namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// One instance drives one form. Initialize builds the form, Load fills it, ShowDialog shows
	/// it, and the caller reads SelectedShareAces afterwards.
	/// </summary>
	public class Share
	{
		#region Members

		private MetaDataManager moMetaDataMgr;
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		private frmShare mfrmShare;
		private bool mbAdvancedPanelOpen;
		/// <summary>
		/// Built once by InitializeDataTable and kept for later Load calls; FillStaticData only
		/// clears and refills its rows.
		/// </summary>
		private DataTable mdtData;

		#endregion

		#region Constructor

		public Share()
		{
			moMetaDataMgr = null;
			moSDKWrapper = null;

			mfrmShare = null;
			mbAdvancedPanelOpen = false;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Emptied and filled only by the OK handler, so it holds the ACEs of the last successful
		/// OK. Initialize replaces it with a new empty list.
		/// </summary>
		List<idms20.CAce> moSelectedShareAces;
		public List<idms20.CAce> SelectedShareAces
		{
			get { return moSelectedShareAces; }
			set { moSelectedShareAces = value; }
		}
		

		#endregion

		#region Public Methods

		/// <summary>
		/// Calling this again creates a fresh form and a fresh result list, which drops any earlier
		/// state.
		/// </summary>
		public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
		{
			moMetaDataMgr = poMetaDataMgr;
			moSDKWrapper = poSDKWrapper;

			mfrmShare = new frmShare();

			moSelectedShareAces = new List<idms20.CAce>();

			InitControls();
			HookEvents();
		}

		/// <summary>
		/// Lists the share that already exists on the selected item, then selects the first
		/// principal so that a principal is active when the dialog opens.
		/// </summary>
		public void Load(SelectedItems poSelectedItems)
		{
			moSelectedItems = poSelectedItems;

			AddListviewGroups();
			InitializeDataTable();
			InitializeGrid();

			// The entity type code picks the document or the non-document permission list (see
			// FillStaticData).
			FillStaticData(moSelectedItems.ContentEntityTypeCode);
			PopulateExistingShare();

			if (mfrmShare.ulsvUserList.Items.Count > 0)
			{
				mfrmShare.ulsvUserList.SelectedItems.Add(mfrmShare.ulsvUserList.Items[0]);
				mfrmShare.ulsvUserList.Items[0].Activate();
			}

			ChangeButtonState();
		}

		/// <summary>
		/// Fills the dialog from ACEs the caller already has instead of reading them from the SDK.
		/// The list is not cleared first, but duplicate principals are skipped by AddPrincipal.
		/// </summary>
		public void Load(List<idms20.CAce> poAceList)
		{
			AddListviewGroups();
			InitializeDataTable();
			InitializeGrid();

			// The code 2 takes the document branch of FillStaticData.
			FillStaticData(2);

			foreach (idms20.CAce o in poAceList)
				AddPrincipal(o);

			ChangeButtonState();
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			return mfrmShare.ShowDialog(owner);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Other code reads these columns by position (row[0], row[2], Cells[0], Cells[2]), so
		/// their order must stay Permission, Name, Allow.
		/// </summary>
		private void InitializeDataTable()
		{
			if (mdtData == null)
			{
				mdtData = new DataTable();
				DataColumn dc = null;

				dc = new DataColumn("Permission", typeof(idms20.PermissionEnum));
				mdtData.Columns.Add(dc);

				dc = new DataColumn(StringRes.Name, typeof(string));
				mdtData.Columns.Add(dc);

				dc = new DataColumn(StringRes.Allow, typeof(bool));
				mdtData.Columns.Add(dc);
			}
		}

		/// <summary>
		/// Binding comes first so the band has its columns before they are configured. The raw
		/// permission is hidden and the name is read-only, which leaves Allow as the only editable
		/// cell.
		/// </summary>
		private void InitializeGrid()
		{
			RefreshGrid();

			mfrmShare.ugPrivileges.DisplayLayout.Bands[0].Columns[0].Hidden = true;
			mfrmShare.ugPrivileges.DisplayLayout.Bands[0].Columns[1].AutoEdit = false;
			mfrmShare.ugPrivileges.DisplayLayout.Bands[0].Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			mfrmShare.ugPrivileges.DisplayLayout.Bands[0].Columns[1].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
		}

		private void InitControls()
		{
			mfrmShare.ubtnAdvanced.Appearance.Image = Globals.Desktop.Images16.Images["icAdvancedSearchOpen.png"];
		}

		private void HookEvents()
		{
			mfrmShare.ulsvUserList.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(ulsvUserList_ItemSelectionChanged);
			mfrmShare.ubtnAdd.Click += new EventHandler(ubtnAdd_Click);
			mfrmShare.ubtnRemove.Click += new EventHandler(ubtnRemove_Click);
			mfrmShare.ubtnRemoveAll.Click += new EventHandler(ubtnRemoveAll_Click);
			mfrmShare.ubtnAdvanced.Click += new EventHandler(ubtnAdvanced_Click);
			mfrmShare.ugPrivileges.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(ugPrivileges_AfterRowUpdate);
			mfrmShare.ubtnOK.Click += new EventHandler(ubtnOK_Click);
			mfrmShare.ubtnHelp.Click += new EventHandler(ubtnHelp_Click);
		}

		/// <summary>
		/// The early return stops a second Load from adding the groups again. Only "Groups" is
		/// checked, because both groups are always added together.
		/// </summary>
		private void AddListviewGroups()
		{
			Infragistics.Win.UltraWinListView.UltraListViewGroup ulstGrp = null;

			if (mfrmShare.ulsvUserList.Groups.Exists("Groups"))
				return;

			ulstGrp = mfrmShare.ulsvUserList.Groups.Add("Groups", StringRes.Groups);
			ulstGrp.Appearance.Image = Globals.Desktop.Images18.Images["icGroup.png"];

			ulstGrp = mfrmShare.ulsvUserList.Groups.Add("Users", StringRes.Users);
			ulstGrp.Appearance.Image = Globals.Desktop.Images18.Images["icUser.png"];
		}

		/// <summary>
		/// Uses fixed heights. Opening the panel grows the form to its MaximumSize; closing shrinks
		/// the panel to 1 pixel and the form to its MinimumSize. The flag records the state so the
		/// Advanced button can toggle it.
		/// </summary>
		private void ShowHideAdvancedPanel(bool pbShowPanel)
		{
			if (pbShowPanel)
			{
				mfrmShare.ugpbxAdvanced.Height = 200;
				mfrmShare.ugPrivileges.Height = 156;
				mfrmShare.Height = mfrmShare.MaximumSize.Height;
				mfrmShare.ubtnAdvanced.Text = StringRes.Simple;
				mfrmShare.ubtnAdvanced.Appearance.Image = Globals.Desktop.Images16.Images["icAdvancedSearchClose.png"];
			}
			else
			{
				mfrmShare.ugpbxAdvanced.Height = 1;
				mfrmShare.Height = mfrmShare.MinimumSize.Height;
				mfrmShare.ubtnAdvanced.Text = StringRes.Advanced;
				mfrmShare.ubtnAdvanced.Appearance.Image = Globals.Desktop.Images16.Images["icAdvancedSearchOpen.png"];
			}
			
			mbAdvancedPanelOpen = pbShowPanel;
		}

		/// <summary>
		/// Remove All and Advanced only need a non-empty list, while Remove also needs a selection.
		/// </summary>
		private void ChangeButtonState()
		{
			//If any user/group in the listbox is selected, enable remove button
			if (mfrmShare.ulsvUserList.Items.Count == 0)
			{
				mfrmShare.ubtnRemove.Enabled = false;
				mfrmShare.ubtnRemoveAll.Enabled = false;
				mfrmShare.ubtnAdvanced.Enabled = false;
			}
			else
			{
				mfrmShare.ubtnRemoveAll.Enabled = true;
				mfrmShare.ubtnAdvanced.Enabled = true;

				if (mfrmShare.ulsvUserList.SelectedItems.Count == 0)
					mfrmShare.ubtnRemove.Enabled = false;
				else
					mfrmShare.ubtnRemove.Enabled = true;
			}
		}

		/// <summary>
		/// A newly added principal starts with an etPeek mask, so it already passes ValidateData.
		/// </summary>
		private bool AddPrincipal(int piPrincipalID, string psName, idms20.SecurityPrincipalTypeEnum peSecurityPrincipalType)
		{
			bool lbA = false;
			idms20.CAce oAce = moSDKWrapper.CreatePrincipalAccess(piPrincipalID, peSecurityPrincipalType, idms20.PermissionEnum.etPeek);
			
			lbA = AddPrincipal(oAce);
			
			return lbA;
		}

		/// <summary>
		/// Always returns true, whether or not the principal was already listed.
		/// </summary>
		private bool AddPrincipal(idms20.CAce poAce)
		{
			bool lbA = false;

			Infragistics.Win.UltraWinListView.UltraListView ulsvUserList = mfrmShare.ulsvUserList;
			Infragistics.Win.UltraWinListView.UltraListViewItem ulsvItem = null;

			// The key is the ID followed by the enum name, e.g. ID 15 of type User gives "15User",
			// so one ID can appear once as a user and once as a group.
			string sKey = poAce.SecurityPrincipal.ID.ToString() + poAce.SecurityPrincipal.PrincipalType.ToString();

			//If the item already exist, select the existing item, and ignore it
			if (ulsvUserList.Items.Exists(sKey))
				ulsvItem = ulsvUserList.Items[sKey];
			else
			{
				ulsvItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(sKey);
				ulsvItem.Value = poAce.SecurityPrincipal.Name;
				ulsvItem.Tag = poAce;
				ulsvUserList.Items.Add(ulsvItem);

				if (poAce.SecurityPrincipal.PrincipalType == idms20.SecurityPrincipalTypeEnum.User)
					ulsvItem.Group = mfrmShare.ulsvUserList.Groups["Users"];
				else
					ulsvItem.Group = mfrmShare.ulsvUserList.Groups["Groups"];
			}

			// Runs for a duplicate as well. The existing item and its Tag stay unchanged, and the
			// new ACE is discarded.
			ulsvItem.Activate();
			ulsvItem.BringIntoView();
			lbA = true;

			return lbA;
		}

		/// <summary>
		/// Codes equal to 2 or of 2000 and above get the document permissions. For example, 2001
		/// takes that branch and 1999 takes the other. Every row starts with Allow false.
		/// </summary>
		private void FillStaticData(int piEntityTypeCode)
		{
			//Get list from SDK, and add to the grid based on the required entity
			mdtData.Rows.Clear();
			Dictionary<idms20.PermissionEnum, string> poPerms = null;
			if (piEntityTypeCode == 2 || piEntityTypeCode >= 2000)
				poPerms = moSDKWrapper.DocumentPermissionList;
			else
				poPerms = moSDKWrapper.NonDocumentPermissionList;

			//Fill in static description
			foreach (KeyValuePair<idms20.PermissionEnum, string> kv in poPerms)
				mdtData.Rows.Add(new object[] { kv.Key, kv.Value, false });
		}

		/// <summary>
		/// Clears the list first. A share is loaded only when exactly one item is selected;
		/// otherwise the list stays empty.
		/// </summary>
		private void PopulateExistingShare()
		{
			mfrmShare.ulsvUserList.Items.Clear();

			if (moSelectedItems.Count == 1)//For now, only allow share on one item
			{
				idms20.CEntityAccessAces cPrincipalCol = (idms20.CEntityAccessAces)moSDKWrapper.GetShareAces(moSelectedItems[0].EntityTypeCode, moSelectedItems[0].EntityItemID);
				if (cPrincipalCol.Count > 0)
				{
					//Add to listview
					for (int i = 0; i < cPrincipalCol.Count; i++)
					{
						idms20.CEntityAccessAce oEntityAce = cPrincipalCol.Item(i);
						// The stored bitmask is cast straight to PermissionEnum, so a principal
						// keeps every bit it had.
						idms20.CAce oAce = moSDKWrapper.CreatePrincipalAccess(oEntityAce.PrincipalAccess.SecurityPrincipal.ID, oEntityAce.PrincipalAccess.SecurityPrincipal.PrincipalType, (idms20.PermissionEnum)oEntityAce.PrincipalAccess.PermissionBitMask);
						
						AddPrincipal(oAce);
						oAce = null;
					}
				}
			}
		}

		/// <summary>
		/// A row is checked when its bit and the ACE mask share any bit. For example, a row mask of
		/// 4 against an ACE mask of 6 gives 4 &amp; 6 = 4, so the row is checked; against 1 it
		/// gives 0, so it is unchecked.
		/// </summary>
		private void PopulatePrivileges(idms20.CAce poAce)
		{
			//Populate the grid according to the privilege in the Entity
			if (mdtData.Rows.Count > 0)
			{
				foreach (DataRow row in mdtData.Rows)
				{
					idms20.PermissionEnum bMask = (idms20.PermissionEnum)row[0];
					if ((bMask & (idms20.PermissionEnum)poAce.PermissionBitMask) > 0)
					{
						row[2] = true;
					}
					else
						row[2] = false;
				}
			}
		}

		private void RefreshGrid()
		{
			mfrmShare.ugPrivileges.DataSource = mdtData;
			mfrmShare.ugPrivileges.DataBind();
		}

		/// <summary>
		/// Stops at the first principal whose mask is 0 and selects it alone so the user can fix
		/// it. An empty list passes.
		/// </summary>
		private bool ValidateData()
		{
			//Check if each and every item in the list has at least one privilege set
			foreach(Infragistics.Win.UltraWinListView.UltraListViewItem item in mfrmShare.ulsvUserList.Items)
			{
				idms20.CAce oAce = (idms20.CAce)item.Tag;
				if (oAce.PermissionBitMask == 0)
				{
					MessageBox.Show(mfrmShare, Global.R1(StringRes.MustSelectPermissionForUser1, item.Text), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);

					mfrmShare.ulsvUserList.SelectedItems.Clear();
					mfrmShare.ulsvUserList.SelectedItems.Add(item);
					item.Activate();

					return false;
				}
			}

			return true;
		}

		#endregion

		#region Events

		/// <summary>
		/// Passes the current principals to the lookup as its initial selection. Results go through
		/// AddPrincipal, so principals already listed keep their ACE and permissions.
		/// </summary>
		private void ubtnAdd_Click(object sender, EventArgs e)
		{
			Lookup oLookupDlg = new Lookup();
			oLookupDlg.Initialize(moMetaDataMgr, moSDKWrapper, true);//Indicate it is a Share/Lookup instance

			//Add existing selected name into InitialSelectedItems
			//For this case, consider entities only, not SearchName
			foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in mfrmShare.ulsvUserList.Items)
			{
				idms20.CAce oAce = (idms20.CAce)item.Tag;
				UIEntityItem oItem = new UIEntityItem();

				if (oAce.SecurityPrincipal.PrincipalType == idms20.SecurityPrincipalTypeEnum.Group)
					oItem.EntityTypeCode = Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode);
				else
					oItem.EntityTypeCode = Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode);

				oItem.EntityItemID = oAce.SecurityPrincipal.ID;

				oLookupDlg.InitialSelectedItems.Add(oItem);
			}

			if (oLookupDlg.Load(LookupLookFor.Users | LookupLookFor.Groups, LookupContent.Records, null) == DialogResult.OK)
			{
				foreach (UIEntityItem item in oLookupDlg.SelectedItems)
				{
					idms20.SecurityPrincipalTypeEnum peType = idms20.SecurityPrincipalTypeEnum.User;
					if (item.EntityTypeCode == Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode))
						peType = idms20.SecurityPrincipalTypeEnum.Group;

					AddPrincipal(item.EntityItemID, item.EntityItemIDName, peType);
				}

				// Selects the last item in the list. That is the newest addition only when
				// something new was appended.
				if (mfrmShare.ulsvUserList.Items.Count > 0)
				{
					int iIndex = mfrmShare.ulsvUserList.Items.Count - 1;
					Infragistics.Win.UltraWinListView.UltraListViewItem ulsvItems = mfrmShare.ulsvUserList.Items[iIndex];
					mfrmShare.ulsvUserList.SelectedItems.Add(ulsvItems);
					ulsvItems.Activate();
				}
			}

			ChangeButtonState();
		}

		/// <summary>
		/// With no principal or several selected, the grid is disabled but keeps its old checkbox
		/// values. Only a single selection refills it.
		/// </summary>
		private void ulsvUserList_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
		{
			//If more than one item is selected, Clear and disable the Grid
            if (e.SelectedItems.Count == 0 || e.SelectedItems.Count > 1)
            {
                mfrmShare.ugPrivileges.Enabled = false;
                ChangeButtonState();
                return;
            }
            else
                mfrmShare.ugPrivileges.Enabled = true;

			idms20.CAce oAce = (idms20.CAce)e.SelectedItems[0].Tag;
			PopulatePrivileges(oAce);
			ChangeButtonState();
		}

		private void ubtnRemove_Click(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinListView.UltraListView listView = mfrmShare.ulsvUserList;
			if (listView.Items.Count == 0)
				return;
			if (listView.SelectedItems.Count == 0)
				return;
			// Each removal also leaves the selection, so index 0 is taken every time until the
			// selection is empty.
			while (listView.SelectedItems.Count > 0)
				listView.Items.Remove(listView.SelectedItems[0]);
			ChangeButtonState();
		}

		private void ubtnRemoveAll_Click(object sender, EventArgs e)
		{
			mfrmShare.ulsvUserList.Items.Clear();
			ChangeButtonState();
		}

		private void ubtnAdvanced_Click(object sender, EventArgs e)
		{
			ShowHideAdvancedPanel(!mbAdvancedPanelOpen);
		}

		/// <summary>
		/// Assumes exactly one selected item, because the grid is enabled only in that case. The
		/// edited row's bit is set or cleared directly on that item's ACE.
		/// </summary>
		private void ugPrivileges_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			idms20.CAce oAce = (idms20.CAce)mfrmShare.ulsvUserList.SelectedItems[0].Tag;

			bool lbAllow = Convert.ToBoolean(e.Row.Cells[2].Value);
			idms20.PermissionEnum peMask = (idms20.PermissionEnum)e.Row.Cells[0].Value;
			if (lbAllow)
				oAce.SetPermissionBit = peMask;
			else
				oAce.ResetPermissionBit = peMask;

			mfrmShare.ulsvUserList.SelectedItems[0].Tag = oAce;
		}

		/// <summary>
		/// Runs as the OK button's click handler; the button carries no DialogResult, so the form
		/// stays open on a failed check and the caller's ShowDialog only returns OK once every
		/// listed principal has a permission.
		/// </summary>
		private void ubtnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult to None keeps the form open so the flagged principal can be
			// corrected.
			if (!ValidateData())
			{
				mfrmShare.DialogResult = DialogResult.None;
				return;
			}

			//Convert List into Aces
			moSelectedShareAces.Clear();
			// Copies the ACEs in list order. They are the same objects held in the item Tags.
			foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in mfrmShare.ulsvUserList.Items)
			{
				idms20.CAce oAce = (idms20.CAce)item.Tag;
				moSelectedShareAces.Add(oAce);
			}
			mfrmShare.DialogResult = DialogResult.OK;
		}

		private void ubtnHelp_Click(object sender, EventArgs e)
		{
			// Opens the application help file at its index, with no parent control.
			Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
		}

		#endregion		
	}
}
