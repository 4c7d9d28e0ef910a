/*
 * Drives the assign form, which lists users and assigns every selected item to the user picked.
 * Callers must call Initialize first, which creates the form and hooks its OK and Help buttons.
 * Load, which fills the list, comes next, and only then ShowDialog. The assignment itself runs in
 * the OK handler while the form is open, and that handler decides whether the form closes by
 * setting its DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class Assign
    {
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private frmAssign mfrmAssign;
        /// <summary>
        /// The items to assign, set by Load and read by the OK handler.
        /// </summary>
        private SelectedItems moSelectedItems;

        //----------------------------------------------
        // Constructor
        //----------------------------------------------
        public Assign()
        {
            this.moMetaDataMgr = null;
            this.moSDKWrapper = null;
            this.mfrmAssign = null;
        }

        //----------------------------------------------
        // Initialize
        //----------------------------------------------
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            this.moMetaDataMgr = poMetaDataMgr;
            this.moSDKWrapper = poSDKWrapper;

            this.mfrmAssign = new frmAssign();
            InitControls();
            HookEvents();
        }

        //----------------------------------------------
        // Load
        //----------------------------------------------
        public void Load(SelectedItems poSelectedItems)
        {
            this.moSelectedItems = poSelectedItems;
            FillPrincipalListView();
        }

        //----------------------------------------------
        // Show dialog
        //----------------------------------------------
        public DialogResult ShowDialog(IWin32Window owner)
        {
            // Returns OK only when the OK handler assigned at least one item.
            return this.mfrmAssign.ShowDialog(owner);
        }

        //----------------------------------------------
        // InitControls
        //----------------------------------------------
        private void InitControls()
        {
        }

        //----------------------------------------------
        // HookEvents
        //----------------------------------------------
        private void HookEvents()
        {
            this.mfrmAssign.ubtnOK.Click += new EventHandler(ubtnOK_Click);
            this.mfrmAssign.ubtnHelp.Click += new EventHandler(ubtnHelp_Click);
        }

        //----------------------------------------------
        // AddListviewGroups
        //----------------------------------------------
        private void AddListviewGroups()
        {
            UltraListViewGroup oLeftGroup;

            // The key "Users" is what FillPrincipalListView looks up to place user items.
            oLeftGroup = this.mfrmAssign.ulsvPrincipal.Groups.Add("Users", StringRes.Users);
            oLeftGroup.Appearance.Image = Desktop.Images18.Images["icUser.png"];
        }

        //----------------------------------------------
        // FillPrincipalListView
        //----------------------------------------------
        private void FillPrincipalListView()
        {
            UltraListViewItem oLVItem;
            UltraListViewGroup oGroup;

            // BeginUpdate and EndUpdate bracket the fill so the list is redrawn once.
            this.mfrmAssign.ulsvPrincipal.BeginUpdate();

            // Add the users group.
            AddListviewGroups();

            // The group is added even with no users; the list then stays empty and OK only shows
            // the must-select message.
            if (this.moSDKWrapper.UserNameList.Count > 0)
            {
                oGroup = this.mfrmAssign.ulsvPrincipal.Groups["Users"];

                foreach (KeyValuePair<int, string> oKVPair in moSDKWrapper.UserNameList)
                {
                    oLVItem = this.mfrmAssign.ulsvPrincipal.Items.Add(null, oKVPair.Value);
                    // The tag keeps the user ID, which the OK handler reads back.
                    oLVItem.Tag = oKVPair.Key;
                    oLVItem.Group = oGroup;
                }
            }

            this.mfrmAssign.ulsvPrincipal.EndUpdate();
        }
        
        //----------------------------------------------
        // ubtnOK_Click
        //----------------------------------------------
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            if (this.mfrmAssign.ulsvPrincipal.SelectedItems.Count == 0)
            {
                MessageBox.Show(this.mfrmAssign, StringRes.MustSelectUserToAssign, Global.AppNameVersion,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.mfrmAssign.ulsvPrincipal.Focus();
                // Setting None keeps the form open so a user can still be picked.
                this.mfrmAssign.DialogResult = DialogResult.None;
                return;
            }

            // Only the first selected user is used, even if several are selected.
            UltraListViewItem oSelectedPrincipalItem = this.mfrmAssign.ulsvPrincipal.SelectedItems[0];
            int iPrincipalID = Convert.ToInt32(oSelectedPrincipalItem.Tag);
            bool bAssigned = false;
            try
            {
                foreach (UIEntityItem oItem in this.moSelectedItems)
                {
                    // One successful assignment is enough for the form to close with OK.
                    bool bResult = this.moSDKWrapper.Assign(oItem.EntityTypeCode, oItem.EntityItemID, iPrincipalID,
                        idms20.SecurityPrincipalTypeEnum.User);

                    if (bResult == true)
                        bAssigned = true;
                }
            }
            catch (lanromexException oExcep)
            {
                // In the Enterprise Suite and Professional editions every SDK error goes to the
                // standard error display. In other editions, error code 4185 shows a specific
                // ownership message instead. An error stops the loop, but items assigned before it
                // still count.
                if (Global.AppEdition == Editions.EnterpriseSuite || Global.AppEdition == Editions.Professional)
                {
                    ErrorDisplay.ShowError(oExcep);
                }
                else if (oExcep.ErrorCode == 4185)
                {
                    MessageBox.Show(StringRes.CannotTakeOwnershipDocsNotOwned, Global.AppNameVersion,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    ErrorDisplay.ShowError(oExcep);
            }

            // With no successful assignment the form stays open, e.g. after an error on the first
            // item.
            if (bAssigned == true)
                this.mfrmAssign.DialogResult = DialogResult.OK;
            else
                this.mfrmAssign.DialogResult = DialogResult.None;
        }

        //----------------------------------------------
        // ubtnHelp_Click
        //----------------------------------------------
        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            // Opens the application help file at its index.
            Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }
    }
}
