using System;
using System.Windows.Forms;

using dmsHelper;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a group (sivGroup) on frmGroup: its name and description. The engine's
    /// group object gives no values to set, so the view only shows the group.
    /// </summary>
    public class Group : ItemView
    {
        private frmGroup mfrmGroup;

        public override string ID
        {
            get { return "sivGroup"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.GroupEntityTypeCode; }
        }

        protected override Control CreateView()
        {
            mfrmGroup = new frmGroup();
            mfrmGroup.utxtGroupName.ReadOnly = true;
            mfrmGroup.utxtDescription.ReadOnly = true;
            return mfrmGroup;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CGroup loGroup = (piItemID > 0) ? moSDKWrapper.GetGroup(piItemID) : null;

            mfrmGroup.utxtGroupName.Text = (loGroup != null) ? loGroup.Name : string.Empty;
            mfrmGroup.utxtDescription.Text = (loGroup != null) ? loGroup.Description : string.Empty;
        }

        protected override int SaveItem()
        {
            return 0;
        }
    }
}
