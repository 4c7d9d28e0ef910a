using System;
using System.Data;
using System.Windows.Forms;

using dmsHelper;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a role (sivRole) on frmRole: its name, description and privileges, each
    /// with its level. Saving writes the changed privilege levels.
    /// </summary>
    public class Role : ItemView
    {
        private const string C_PRIVILEGE = "Privilege";
        private const string C_LEVEL = "Level";

        private frmRole mfrmRole;
        private DataTable moPrivileges;

        public override string ID
        {
            get { return "sivRole"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.RoleEntityTypeCode; }
        }

        protected override Control CreateView()
        {
            mfrmRole = new frmRole();
            mfrmRole.utxtRoleName.ReadOnly = true;
            mfrmRole.utxtDescription.ReadOnly = true;

            moPrivileges = new DataTable();
            moPrivileges.Columns.Add(C_PRIVILEGE, typeof(int));
            moPrivileges.Columns.Add(C_LEVEL, typeof(idms20.PrivilegeLevelEnum));
            moPrivileges.ColumnChanged += delegate(object sender, DataColumnChangeEventArgs e) { Control_Changed(sender, e); };
            mfrmRole.ugCorePrivileges.DataSource = moPrivileges;
            return mfrmRole;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CRole loRole = (piItemID > 0) ? moSDKWrapper.GetRole(piItemID) : null;

            mfrmRole.utxtRoleName.Text = (loRole != null) ? loRole.Name : string.Empty;
            mfrmRole.utxtDescription.Text = (loRole != null) ? loRole.Description : string.Empty;

            moPrivileges.Rows.Clear();
            if (loRole != null)
            {
                foreach (idms20.CRolePrivilege loPrivilege in moSDKWrapper.GetRolePrivileges(piItemID))
                {
                    moPrivileges.Rows.Add(loPrivilege.PrivilegeID, loPrivilege.PrivilegeLevel);
                }
            }
            moPrivileges.AcceptChanges();
        }

        protected override int SaveItem()
        {
            if (miItemID <= 0)
            {
                return 0;
            }

            foreach (idms20.CRolePrivilege loPrivilege in moSDKWrapper.GetRolePrivileges(miItemID))
            {
                foreach (DataRow loRow in moPrivileges.Rows)
                {
                    if (loRow.RowState == DataRowState.Modified && (int)loRow[C_PRIVILEGE] == loPrivilege.PrivilegeID)
                    {
                        loPrivilege.PrivilegeLevel = (idms20.PrivilegeLevelEnum)loRow[C_LEVEL];
                        if (moSDKWrapper.SaveRolePrivilege(loPrivilege) <= 0)
                        {
                            return 0;
                        }
                    }
                }
            }

            return miItemID;
        }
    }
}
