// Stand-in engine (idms20): users, groups, special groups and roles of the master database, and
// the user manager that keeps them (passwords, lock, unlock, deactivate, memberships).
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal static class EngineUsers
    {
        /// <summary>Stores a new password; the user need not change it at the next login.</summary>
        internal static void SetPassword(EngineDatabase poDB, int piUserID, string psUserName, string psPassword)
        {
            poDB.Exec("UPDATE tblUsers SET Password = @p0, PasswordChangedOn = @p1, ChangePasswordForNextLogin = 0, ModifiedDate = @p1 WHERE UserID = @p2",
                EngineDatabase.HashPassword(psUserName, psPassword), DateTime.Now, piUserID);
        }
    }
}
