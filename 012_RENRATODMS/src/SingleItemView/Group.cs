using System;
using System.Windows.Forms;

using dmsHelper;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a group (sivGroup) on frmGroup: its name and description, saved on the
    /// group or on a new one.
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
            WatchChanges(mfrmGroup.utxtGroupName, mfrmGroup.utxtDescription);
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
            if (!IsFilled(mfrmGroup.utxtGroupName.Text, "Group Name"))
            {
                return 0;
            }

            idms20.CGroup loGroup = (miItemID > 0) ? moSDKWrapper.GetGroup(miItemID) : new idms20.CGroup();
            if (loGroup == null)
            {
                return 0;
            }

            loGroup.Name = mfrmGroup.utxtGroupName.Text;
            loGroup.Description = mfrmGroup.utxtDescription.Text;
            return moSDKWrapper.SaveGroup(loGroup);
        }
    }
}
