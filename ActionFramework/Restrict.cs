/*
 * Runs a modal dialog where the user builds a list of users and groups that restrict an item, then
 * turns that list into access entries when OK is pressed. Initialize must run first: it stores the
 * metadata manager and SDK wrapper, creates the form and wires its events. One of the Load
 * overloads then fills the list, and ShowDialog shows the form. Add, Remove and Remove All edit
 * the list view, which holds the working state, with each row tagged with its principal. OK writes
 * one entry per row into SelectedRestrictAces, which callers read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.UtilityDialogs;
using idms20;
using Infragistics.Win.UltraWinListView;

namespace RENRATO.DMS.ActionFramework
{
    public class Restrict
    {
        #region private varibales

        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private frmRestrict mfrmRestrict;
        private SelectedItems moSelectedItems;
        /// <summary>
        /// Filled only by the OK handler; until Initialize runs this is null.
        /// </summary>
        private List<CAce> moSelectedRestrictAces;

        #endregion

        #region constructors

        /// <summary>
        /// Leaves everything null, so Initialize must be called before Load or ShowDialog, since
        /// both use the form.
        /// </summary>
        public Restrict()
        {
            moMetaDataMgr = null;
            moSDKWrapper = null;
            mfrmRestrict = null;
        }

        #endregion

        #region public properties

        /// <summary>
        /// The OK handler clears and refills whatever list is held here, so a list assigned through
        /// this setter is changed in place.
        /// </summary>
        public List<CAce> SelectedRestrictAces
        {
            get { return moSelectedRestrictAces; }
            set { moSelectedRestrictAces = value; }
        }

        #endregion


        #region public Methods

        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;

            //Create the form and initialize the controls
            mfrmRestrict = new frmRestrict();
            moSelectedRestrictAces = new List<CAce>();

            // Handlers are attached once per form, so each Initialize call should pair with a
            // fresh form, as it does here.
            InitControls();
        }

        //Load the Restrict control based on selected items
        public void Load(SelectedItems poSelectedItems)
        {
            moSelectedItems = poSelectedItems;
            AddListviewGroups();
            // Existing restrictions are shown only when exactly one item is selected; with zero or
            // several selected the list is just cleared.
            PopulateExistingRestrictions();
        }

        /// <summary>
        /// Unlike the other overload, this neither clears the list nor records selected items, so
        /// rows already present stay and repeated principals merge into one row by key.
        /// </summary>
        public void Load(List<CAce> poAceList)
        {
            AddListviewGroups();
            if (poAceList.Count > 0)
            {
                foreach (CAce ace in poAceList)
                {
                    AddPrincipal((ISecurityPrincipal)(object)ace.SecurityPrincipal);
                }
            }

        }

        /// <summary>
        /// The result is whatever the OK handler leaves on the form; after an SDK error it is None,
        /// so the form stays open.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return mfrmRestrict.ShowDialog(owner);
        }
        #endregion

        #region private methods

        private void InitControls()
        {
            mfrmRestrict.ubtnAdd.Click += new EventHandler(ubtnAdd_Click);
            mfrmRestrict.ubtnRemove.Click += new EventHandler(ubtnRemove_Click);
            mfrmRestrict.ubtnRemoveAll.Click += new EventHandler(ubtnRemoveAll_Click);
            mfrmRestrict.ulsvUserList.ItemSelectionChanged += new ItemSelectionChangedEventHandler(ulsvUserList_ItemSelectionChanged);
            mfrmRestrict.ubtnOK.Click += new EventHandler(ubtnOK_Click);
            mfrmRestrict.ubtnHelp.Click += new EventHandler(ubtnHelp_Click);
        }

        private void ulsvUserList_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            ChangeRemoveButtonState(e.SelectedItems);
        }

        /// <summary>
        /// The early return on an existing "Groups" group stops repeated Load calls from adding the
        /// groups twice.
        /// </summary>
        private void AddListviewGroups()
        {
            UltraListViewGroup o_Grp = null;
            if (mfrmRestrict.ulsvUserList.Groups.Exists("Groups"))
                return;
            o_Grp = mfrmRestrict.ulsvUserList.Groups.Add("Groups", StringRes.Groups);
            o_Grp.Appearance.Image = Desktop.Images18.Images["icGroup.png"];
            o_Grp = mfrmRestrict.ulsvUserList.Groups.Add("Users", StringRes.Users);
            o_Grp.Appearance.Image = Desktop.Images18.Images["icUser.png"];
        }

        private void PopulateExistingRestrictions()
        {

            // Clearing first makes a reload replace the list rather than append to it.
            mfrmRestrict.ulsvUserList.Items.Clear();

            if (moSelectedItems.Count == 1)
            {
                CEntityAccessAces oEntityAccessAces = this.moSDKWrapper.GetRestrictAces(moSelectedItems[0].EntityTypeCode, moSelectedItems[0].EntityItemID);

                if (oEntityAccessAces.Count > 0)
                {
                    foreach (CEntityAccessAce oEntityAccessAce in oEntityAccessAces)
                    {
                        AddPrincipal((ISecurityPrincipal)(object)oEntityAccessAce.PrincipalAccess.SecurityPrincipal);
                    }
                }
            }

        }
       
        /// <summary>
        /// Builds a principal proxy through the SDK wrapper from the ID and type, then hands it to
        /// the other overload, which takes the display text from the proxy.
        /// </summary>
        private bool AddPrincipal(int piPrincipalID, string psPrincipalName,
            SecurityPrincipalTypeEnum peSecurityPrincipalType)
        {
            bool bSuccess = false;

            CSecurityObjectProxy o_SecurityObject = moSDKWrapper.CreateSecurityPrincipal(piPrincipalID, peSecurityPrincipalType);
            bSuccess = AddPrincipal((ISecurityPrincipal)(object)o_SecurityObject);
            return bSuccess;
        }

        private bool AddPrincipal(ISecurityPrincipal poSecurityPrincipal)
        {
            bool bSuccess = false;
            UltraListView olsv = mfrmRestrict.ulsvUserList;
            UltraListViewItem oItem = null;
            // The key joins the ID text and the type name, so ID 42 as a User gives "42User". The
            // same number as a user and as a group yields two rows, and adding a principal twice
            // reuses its row.
            string sKey = poSecurityPrincipal.ID.ToString() + poSecurityPrincipal.PrincipalType.ToString();
            if (olsv.Items.Exists(sKey))
            {
                oItem = olsv.Items[sKey];
            }
            else
            {
                oItem = new UltraListViewItem(sKey);
                oItem.Value = poSecurityPrincipal.Name;
                oItem.Tag = poSecurityPrincipal;
                olsv.Items.Add(oItem);

                // Any type other than User is placed in the Groups group.
                if (poSecurityPrincipal.PrincipalType == SecurityPrincipalTypeEnum.User)
                    oItem.Group = olsv.Groups["Users"];
                else
                    oItem.Group = olsv.Groups["Groups"];
            }
            // Both new and existing rows are activated and scrolled into view, so the user sees
            // what was just added. The method then reports true in every case.
            oItem.Activate();
            oItem.BringIntoView();

            bSuccess = true;
            return bSuccess;
        }

        /// <summary>
        /// Remove All is enabled whenever the list has rows. Remove also needs at least one
        /// selected row.
        /// </summary>
        private void ChangeRemoveButtonState(UltraListViewSelectedItemsCollection poSelectedItems)
        {
            if (mfrmRestrict.ulsvUserList.Items.Count == 0)
            {
                mfrmRestrict.ubtnRemove.Enabled = false;
                mfrmRestrict.ubtnRemoveAll.Enabled = false;
            }
            else
            {
                mfrmRestrict.ubtnRemoveAll.Enabled = true;
                if (poSelectedItems.Count == 0)
                {
                    mfrmRestrict.ubtnRemove.Enabled = false;
                }
                else
                {
                    mfrmRestrict.ubtnRemove.Enabled = true;
                }
            }
        }

        #endregion



        #region Control Events

        void ubtnAdd_Click(object sender, EventArgs e)
        {
            // The type carries across loop passes, so a picked item whose type code matches
            // neither users nor groups takes the type set for the previous item, or User for the
            // first.
            SecurityPrincipalTypeEnum eSecurityPrincipalType = SecurityPrincipalTypeEnum.User;

            Lookup o_Lookup = new Lookup();
            o_Lookup.Initialize(this.moMetaDataMgr, moSDKWrapper, true);

            if (o_Lookup.Load(LookupLookFor.SecurityPrincipals, LookupContent.Records, null) == 
                           DialogResult.OK)
            {
                foreach (UIEntityItem o_UIEntityItem in o_Lookup.SelectedItems)
                {
                    if (o_UIEntityItem.EntityTypeCode == Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode))
                    {
                        eSecurityPrincipalType = SecurityPrincipalTypeEnum.User;
                    }
                    else if (o_UIEntityItem.EntityTypeCode == Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode))
                    {
                        eSecurityPrincipalType = SecurityPrincipalTypeEnum.Group;
                    }

                    AddPrincipal(o_UIEntityItem.EntityItemID, o_UIEntityItem.EntityItemIDName, eSecurityPrincipalType);
                }

                // Button states are refreshed here because adding rows does not pass through the
                // selection-changed handler.
                ChangeRemoveButtonState(mfrmRestrict.ulsvUserList.SelectedItems);
            }
        }

        void ubtnRemove_Click(object sender, EventArgs e)
        {
            UltraListView olsv = mfrmRestrict.ulsvUserList;

            if (olsv.Items.Count == 0)
                return;

            if (olsv.SelectedItems.Count == 0)
                return;

            // Keeps removing the first selected row until none are selected, which avoids changing
            // the collection while enumerating it.
            while (olsv.SelectedItems.Count > 0)
                olsv.Items.Remove(olsv.SelectedItems[0]);

            ChangeRemoveButtonState(mfrmRestrict.ulsvUserList.SelectedItems);
        }

        void ubtnRemoveAll_Click(object sender, EventArgs e)
        {
            mfrmRestrict.ulsvUserList.Items.Clear();
            ChangeRemoveButtonState(mfrmRestrict.ulsvUserList.SelectedItems);
        }

        void ubtnOK_Click(object sender, EventArgs e)
        {
            CAce oRestrictAce = null;
            // Cleared first so that pressing OK again after an error does not pile up entries from
            // the failed attempt.
            moSelectedRestrictAces.Clear();

            try
            {
                foreach (UltraListViewItem oItem in mfrmRestrict.ulsvUserList.Items)
                {
                    ISecurityPrincipal principal = (ISecurityPrincipal)oItem.Tag;
                    // Each listed principal is granted the wrapper's full permission bits. The
                    // cast works because every row gets its tag from AddPrincipal.
                    oRestrictAce = this.moSDKWrapper.CreatePrincipalAccess(principal.ID, principal.PrincipalType, this.moSDKWrapper.AllPermissionBits);
                    moSelectedRestrictAces.Add(oRestrictAce);
                }

                // Setting the form's DialogResult closes the modal dialog with OK.
                mfrmRestrict.DialogResult = DialogResult.OK;
            }
            catch (lanromexException oEx)
            {
                ErrorDisplay.ShowError(oEx);
                // None keeps the dialog open for another try. Entries built before the failure
                // remain in the list until the next OK clears it.
                mfrmRestrict.DialogResult = DialogResult.None;
            }
        }

        void ubtnHelp_Click(object sender, EventArgs e)
        {
            // Opens the index of the application help file without an owner window.
            Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }


        #endregion
    }
}
