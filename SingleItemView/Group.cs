/*
 * Shows a group's name and description on an frmGroup form, together with a list of its members
 * fed by a multi-item view controller. CreateView must run first. It builds the form, wires the
 * member buttons and initializes the controller on the form's user panel, which ShowItem and the
 * button handlers use through PaintMembers. Saving writes only the name and description.
 * Membership changes go to the SDK wrapper at once, one call per user, without waiting for
 * SaveItem.
 */
using System;
using System.Windows.Forms;

using dmsHelper;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MIViewControllerFramework;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a group (sivGroup) on frmGroup: its name and description, saved on the
    /// group or on a new one. Group Members lists the saved group's users; Add Member joins the
    /// users picked in the lookup, Remove Member takes the selected ones out.
    /// </summary>
    public class Group : ItemView
    {
        private frmGroup mfrmGroup;
        /// <summary>
        /// Created and initialized in CreateView; null until then.
        /// </summary>
        private IMultiItemViewController moMembers;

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
            moMembers = MIViewControllerClassFactory.CreateMultiItemViewController();
            moMembers.Initialize(moMetaDataMgr, moSDKWrapper, mfrmGroup.pnlUserList, null);
            mfrmGroup.ubtnAddMember.Click += new EventHandler(ubtnAddMember_Click);
            mfrmGroup.ubtnRemoveMember.Click += new EventHandler(ubtnRemoveMember_Click);
            return mfrmGroup;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CGroup loGroup = (piItemID > 0) ? moSDKWrapper.GetGroup(piItemID) : null;

            mfrmGroup.utxtGroupName.Text = (loGroup != null) ? loGroup.Name : string.Empty;
            mfrmGroup.utxtDescription.Text = (loGroup != null) ? loGroup.Description : string.Empty;
            // PaintMembers reads miItemID, not the piItemID passed in.
            PaintMembers();
        }

        protected override int SaveItem()
        {
            if (!IsFilled(mfrmGroup.utxtGroupName.Text, "Group Name"))
            {
                return 0;
            }

            // An ID of zero or less starts a new group; a stored group that can't be fetched
            // returns 0.
            idms20.CGroup loGroup = (miItemID > 0) ? moSDKWrapper.GetGroup(miItemID) : new idms20.CGroup();
            if (loGroup == null)
            {
                return 0;
            }

            loGroup.Name = mfrmGroup.utxtGroupName.Text;
            loGroup.Description = mfrmGroup.utxtDescription.Text;
            return moSDKWrapper.SaveGroup(loGroup);
        }

        /// <summary>The saved group's members; a new group has none, and its buttons wait for the save.</summary>
        private void PaintMembers()
        {
            mfrmGroup.ugpbxMemberToolBox.Enabled = (miItemID > 0);
            // Paints the itUserGroupLink list for the itGroup item with this ID, loading both
            // columns and data.
            moMembers.Paint("itUserGroupLink", null, "itGroup", miItemID, LoadMode.ColumnAndData);
        }

        private void ubtnAddMember_Click(object sender, EventArgs e)
        {
            Lookup loLookup = new Lookup();
            loLookup.Initialize(moMetaDataMgr, moSDKWrapper, true);
            // Only an OK result changes anything. Each picked user is added with its own call, and
            // the list is repainted once after the loop.
            if (loLookup.Load(LookupLookFor.Users, LookupContent.Records, null) == DialogResult.OK)
            {
                foreach (UIEntityItem loUser in loLookup.SelectedItems)
                {
                    moSDKWrapper.AddUserToGroup(loUser.EntityItemID, miItemID);
                }
                PaintMembers();
            }
        }

        private void ubtnRemoveMember_Click(object sender, EventArgs e)
        {
            // Works on the rows selected in the member list; with none selected, only the repaint
            // happens.
            foreach (UIEntityItem loUser in moMembers.GetSelectedItems())
            {
                moSDKWrapper.RemoveUserFromGroup(loUser.EntityItemID, miItemID);
            }
            PaintMembers();
        }
    }
}
