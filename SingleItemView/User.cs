using System;
using System.Windows.Forms;

using dmsHelper;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MIViewControllerFramework;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a user (sivUser) on frmUser: the user name, full name, e-mail (required),
    /// the details (salutation, names, phones, address, view-only access) kept in the user's
    /// properties, "change password at next logon" and the lock. The name is typed for a new user
    /// only; Set Password asks for a password, which is set once the user is saved. A new user is
    /// saved only with a name, an e-mail and a password. The Groups and Roles tabs list the saved
    /// user's groups and roles, and join, leave and set the primary group, assign and unassign roles.
    /// </summary>
    public class User : ItemView
    {
        private frmUser mfrmUser;
        private string msPassword;
        private UltraTextEditor[] maDetails;
        private IMultiItemViewController moGroups;
        private IMultiItemViewController moRoles;

        public override string ID
        {
            get { return "sivUser"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.UserEntityTypeCode; }
        }

        protected override Control CreateView()
        {
            mfrmUser = new frmUser();
            // the details are kept under their editor's name without the prefix (Salutation, LastName …)
            maDetails = new UltraTextEditor[] { mfrmUser.utxtSalutation, mfrmUser.utxtFirstName, mfrmUser.utxtLastName, mfrmUser.utxtMainPhone, mfrmUser.utxtMobilePhone, mfrmUser.utxtFax,
                mfrmUser.utxtAddressName, mfrmUser.utxtStreet1, mfrmUser.utxtStreet2, mfrmUser.utxtStreet3, mfrmUser.utxtCity, mfrmUser.utxtState, mfrmUser.utxtZipCode, mfrmUser.utxtCountry };
            WatchChanges(maDetails);
            WatchChanges(mfrmUser.utxtUserName, mfrmUser.utxtEmail);
            mfrmUser.uchkUserChangePassword.CheckedChanged += new EventHandler(Control_Changed);
            mfrmUser.uchkViewOnlyAccess.CheckedChanged += new EventHandler(Control_Changed);
            mfrmUser.uchkAccountDisabled.CheckedChanged += new EventHandler(Control_Changed);
            mfrmUser.ubtnSetPassword.Click += new EventHandler(ubtnSetPassword_Click);

            moGroups = MIViewControllerClassFactory.CreateMultiItemViewController();
            moGroups.Initialize(moMetaDataMgr, moSDKWrapper, mfrmUser.pnlGroupList, null);
            moRoles = MIViewControllerClassFactory.CreateMultiItemViewController();
            moRoles.Initialize(moMetaDataMgr, moSDKWrapper, mfrmUser.pnlRoleList, null);
            mfrmUser.ubtnJoinGroup.Click += delegate { RunOnUser(new ActionJoinGroup(moMetaDataMgr, moSDKWrapper, UserItem())); };
            mfrmUser.ubtnAssignRoles.Click += delegate { RunOnUser(new ActionAssignRole(moMetaDataMgr, moSDKWrapper, UserItem())); };
            mfrmUser.ubtnRemoveGroup.Click += delegate { ForEachSelected(moGroups, delegate(int piGroupID) { return moSDKWrapper.RemoveUserFromGroup(miItemID, piGroupID); }); };
            mfrmUser.ubtnUnassignRoles.Click += delegate { ForEachSelected(moRoles, delegate(int piRoleID) { return moSDKWrapper.UnassignUserRole(miItemID, piRoleID); }); };
            mfrmUser.ubtnSetGroupPrimary.Click += delegate { ForEachSelected(moGroups, delegate(int piGroupID) { return moSDKWrapper.ChangePrimaryGroupForUser(miItemID, piGroupID) > 0; }); };
            return mfrmUser;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CUser loUser = (piItemID > 0) ? moSDKWrapper.GetUser(piItemID) : null;

            mfrmUser.utxtUserName.Text = (loUser != null) ? loUser.Name : string.Empty;
            mfrmUser.utxtUserName.ReadOnly = (loUser != null);
            mfrmUser.utxtEmail.Text = (loUser != null) ? loUser.EmailID : string.Empty;
            foreach (UltraTextEditor loEditor in maDetails)
            {
                loEditor.Text = (loUser != null) ? loUser.Properties.GetValue(loEditor.Name.Substring(4)) : string.Empty;
            }
            // a user saved with no details (as the system's) shows the full name as the first name
            if (loUser != null && loUser.Properties.GetValue("FirstName") == null)
            {
                mfrmUser.utxtFirstName.Text = loUser.FullName;
            }
            mfrmUser.uchkUserChangePassword.Checked = (loUser != null) && loUser.ChangePasswordForNextLogin;
            mfrmUser.uchkViewOnlyAccess.Checked = (loUser != null) && loUser.Properties.GetValue("ViewOnlyAccess") == "1";
            mfrmUser.uchkAccountDisabled.Checked = (loUser != null) && loUser.Locked;
            msPassword = null;
            PaintLists();
        }

        protected override int SaveItem()
        {
            if (!IsFilled(mfrmUser.utxtUserName.Text, "User Name") || !IsFilled(mfrmUser.utxtEmail.Text, "Email")
                || (miItemID <= 0 && !IsFilled(msPassword, "Password")))
            {
                return 0;
            }

            idms20.CUser loUser = (miItemID > 0) ? moSDKWrapper.GetUser(miItemID) : new idms20.CUser();
            if (loUser == null)
            {
                return 0;
            }

            if (miItemID <= 0)
            {
                loUser.Name = mfrmUser.utxtUserName.Text;
            }
            loUser.FullName = (mfrmUser.utxtFirstName.Text + " " + mfrmUser.utxtLastName.Text).Trim();
            loUser.EmailID = mfrmUser.utxtEmail.Text;
            loUser.ChangePasswordForNextLogin = mfrmUser.uchkUserChangePassword.Checked;
            foreach (UltraTextEditor loEditor in maDetails)
            {
                loUser.Properties.SetValue(loEditor.Name.Substring(4), loEditor.Text, 0);
            }
            loUser.Properties.SetValue("ViewOnlyAccess", mfrmUser.uchkViewOnlyAccess.Checked ? "1" : "0", 0);

            // a saved user's new password goes first, so that a password the engine refuses leaves the user as it was
            if (miItemID > 0 && msPassword != null && !moSDKWrapper.SetUserPassword(miItemID, msPassword))
            {
                return 0;
            }
            int liUserID = moSDKWrapper.SaveUser(loUser);
            try
            {
                if (liUserID > 0 && miItemID <= 0 && msPassword != null && !moSDKWrapper.SetUserPassword(liUserID, msPassword))
                {
                    return 0;
                }
            }
            catch (lanromexException loEx)
            {
                // a new user is made before its password: the view goes on to show it, where a password is set again
                ErrorDisplay.ShowError(loEx);
            }
            if (liUserID > 0 && mfrmUser.uchkAccountDisabled.Checked != loUser.Locked
                && !(mfrmUser.uchkAccountDisabled.Checked ? moSDKWrapper.LockUser(liUserID) : moSDKWrapper.UnlockUser(liUserID)))
            {
                return 0;
            }
            return liUserID;
        }

        /// <summary>The saved user's groups and roles; a new user has none, and its tab buttons wait for the save.</summary>
        private void PaintLists()
        {
            mfrmUser.ugpbxGroupToolBox.Enabled = mfrmUser.ugpbxRoleToolBox.Enabled = (miItemID > 0);
            moGroups.Paint("itGroupUserLink", null, "itUser", miItemID, LoadMode.ColumnAndData);
            moRoles.Paint("itRoleUserLink", null, "itUser", miItemID, LoadMode.ColumnAndData);
        }

        private SelectedItems UserItem()
        {
            SelectedItems loItems = new SelectedItems();
            loItems.Add(EntityTypeCode, miItemID);
            return loItems;
        }

        private void RunOnUser(IAction poAction)
        {
            if (poAction.Execute() == Result.Success)
            {
                PaintLists();
            }
        }

        private void ForEachSelected(IMultiItemViewController poList, Predicate<int> poChange)
        {
            bool lbChanged = false;
            foreach (UIEntityItem loItem in poList.GetSelectedItems())
            {
                lbChanged |= poChange(loItem.EntityItemID);
            }
            if (lbChanged)
            {
                PaintLists();
            }
        }

        private void ubtnSetPassword_Click(object sender, EventArgs e)
        {
            frmSetUserPassword lfrmPassword = new frmSetUserPassword(moSDKWrapper, miItemID, mfrmUser.utxtUserName.Text, false);
            if (lfrmPassword.ShowDialog(mfrmUser) == DialogResult.OK)
            {
                msPassword = lfrmPassword.NewPassword;
                Control_Changed(sender, e);
            }
        }
    }
}
