using System;
using System.Data;
using System.Windows.Forms;

using dmsHelper;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a role (sivRole) on frmRole: its name, description and the system
    /// privileges, each with the role's level. Saving writes the name, the description and the
    /// changed levels, on the role or on a new one.
    /// </summary>
    public class Role : ItemView
    {
        private const string C_PRIVILEGE = "PrivilegeID";
        private const string C_NAME = "Privilege";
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
            WatchChanges(mfrmRole.utxtRoleName, mfrmRole.utxtDescription);

            moPrivileges = new DataTable();
            moPrivileges.Columns.Add(C_PRIVILEGE, typeof(int));
            moPrivileges.Columns.Add(C_NAME, typeof(string));
            moPrivileges.Columns.Add(C_LEVEL, typeof(idms20.PrivilegeLevelEnum));
            // the grid writes a cell's value back when it is left: only a new value is a change
            moPrivileges.ColumnChanging += delegate(object sender, DataColumnChangeEventArgs e) { if (!Equals(e.ProposedValue, e.Row[e.Column])) Control_Changed(sender, e); };
            mfrmRole.ugCorePrivileges.DataSource = moPrivileges;
            // a privilege is shown by its name; its number stays for the saves
            mfrmRole.ugCorePrivileges.DisplayLayout.Bands[0].Columns[C_PRIVILEGE].Hidden = true;
            // a privilege is given one of the levels, plNone to plOrganization (the enum's PrivEnabledEx and PL_UserPermission are no levels)
            Infragistics.Win.ValueList loLevels = new Infragistics.Win.ValueList();
            foreach (idms20.PrivilegeLevelEnum leLevel in Enum.GetValues(typeof(idms20.PrivilegeLevelEnum)))
                if (leLevel <= idms20.PrivilegeLevelEnum.plOrganization) loLevels.ValueListItems.Add(leLevel);
            mfrmRole.ugCorePrivileges.DisplayLayout.Bands[0].Columns[C_LEVEL].ValueList = loLevels;
            return mfrmRole;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CRole loRole = (piItemID > 0) ? moSDKWrapper.GetRole(piItemID) : null;

            mfrmRole.utxtRoleName.Text = (loRole != null) ? loRole.Name : string.Empty;
            mfrmRole.utxtDescription.Text = (loRole != null) ? loRole.Description : string.Empty;

            moPrivileges.Rows.Clear();
            foreach (idms20.CPrivilege loSystemPrivilege in moSDKWrapper.GetSystemPrivileges())
            {
                moPrivileges.Rows.Add(loSystemPrivilege.OID, ((idms20.PrivilegeGroupEnum)loSystemPrivilege.OID).ToString(), idms20.PrivilegeLevelEnum.plNone);
            }
            if (loRole != null)
            {
                foreach (idms20.CRolePrivilege loPrivilege in moSDKWrapper.GetRolePrivileges(piItemID))
                {
                    foreach (DataRow loRow in moPrivileges.Select(C_PRIVILEGE + " = " + loPrivilege.PrivilegeID))
                    {
                        loRow[C_LEVEL] = loPrivilege.PrivilegeLevel;
                    }
                }
            }
            moPrivileges.AcceptChanges();
        }

        protected override int SaveItem()
        {
            if (!IsFilled(mfrmRole.utxtRoleName.Text, "Role Name"))
            {
                return 0;
            }

            idms20.CRole loRole = (miItemID > 0) ? moSDKWrapper.GetRole(miItemID) : new idms20.CRole();
            if (loRole == null)
            {
                return 0;
            }

            loRole.Name = mfrmRole.utxtRoleName.Text;
            loRole.Description = mfrmRole.utxtDescription.Text;
            int liRoleID = moSDKWrapper.SaveRole(loRole);
            if (liRoleID <= 0)
            {
                return 0;
            }

            foreach (DataRow loRow in moPrivileges.Rows)
            {
                if (loRow.RowState == DataRowState.Modified && !Equals(loRow[C_LEVEL], loRow[C_LEVEL, DataRowVersion.Original]))
                {
                    idms20.CRolePrivilege loPrivilege = new idms20.CRolePrivilege();
                    loPrivilege.RoleID = liRoleID;
                    loPrivilege.PrivilegeID = (int)loRow[C_PRIVILEGE];
                    loPrivilege.PrivilegeLevel = (idms20.PrivilegeLevelEnum)loRow[C_LEVEL];
                    if (moSDKWrapper.SaveRolePrivilege(loPrivilege) <= 0)
                    {
                        return 0;
                    }
                }
            }

            return liRoleID;
        }
    }
}
