using System;
using System.Windows.Forms;

using dmsHelper;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a user (sivUser) on frmUser: the user name and full name. The name is
    /// typed for a new user only; Set Password asks for a password, which is set once the user
    /// is saved. A new user is saved only with a name and a password.
    /// </summary>
    public class User : ItemView
    {
        private frmUser mfrmUser;
        private string msPassword;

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
            WatchChanges(mfrmUser.utxtUserName, mfrmUser.utxtFirstName);
            mfrmUser.ubtnSetPassword.Click += new EventHandler(ubtnSetPassword_Click);
            return mfrmUser;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CUser loUser = (piItemID > 0) ? moSDKWrapper.GetUser(piItemID) : null;

            mfrmUser.utxtUserName.Text = (loUser != null) ? loUser.Name : string.Empty;
            mfrmUser.utxtUserName.ReadOnly = (loUser != null);
            mfrmUser.utxtFirstName.Text = (loUser != null) ? loUser.FullName : string.Empty;
            msPassword = null;
        }

        protected override int SaveItem()
        {
            if (!IsFilled(mfrmUser.utxtUserName.Text, "User Name") || (miItemID <= 0 && !IsFilled(msPassword, "Password")))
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
            loUser.FullName = mfrmUser.utxtFirstName.Text;

            int liUserID = moSDKWrapper.SaveUser(loUser);
            if (liUserID > 0 && msPassword != null && !moSDKWrapper.SetUserPassword(liUserID, msPassword))
            {
                return 0;
            }
            return liUserID;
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
