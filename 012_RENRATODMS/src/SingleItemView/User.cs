using System;
using System.Windows.Forms;

using dmsHelper;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a user (sivUser) on frmUser: the user name and full
    /// name. The engine's user object gives no values to set, so the view only shows the user.
    /// </summary>
    public class User : ItemView
    {
        private frmUser mfrmUser;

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
            mfrmUser.utxtUserName.ReadOnly = true;
            mfrmUser.utxtFirstName.ReadOnly = true;
            return mfrmUser;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CUser loUser = (piItemID > 0) ? moSDKWrapper.GetUser(piItemID) : null;

            mfrmUser.utxtUserName.Text = (loUser != null) ? loUser.Name : string.Empty;
            mfrmUser.utxtFirstName.Text = (loUser != null) ? loUser.FullName : string.Empty;
        }

        protected override int SaveItem()
        {
            return 0;
        }
    }
}
