// Stand-in engine (idms20): the policy manager. The system's password policy (maximum password
// age, minimum password length, maximum logon attempts) is kept in tblPolicy of the master
// database, where the engine reads it as it sets passwords (EngineUsers) and counts failed logins
// (EngineSessions). The maximum password length stays fixed.
namespace idms20
{
    using System;
    using System.Data;

    public partial class CPolicyManagerClass : CPolicyManager
    {
        /// <summary>The policies that PolicyEnum names, with their rows of tblPolicy.</summary>
        private static readonly object[][] POLICIES = new object[][]
        {
            new object[] { PolicyEnum.pMaxPasswordAge, "MaximumPasswordAge" },
            new object[] { PolicyEnum.pMinPasswordLength, "MinimumPasswordLength" },
            new object[] { PolicyEnum.pMaxLogonAttempts, "AccountLockoutThreshold" },
        };

        /// <summary>The policies of a category, with their values as the master database holds them.</summary>
        public CPolicies RetrivePoliciesByCategory(PolicyCategoryEnum peCategory)
        {
            EngineDatabase oDB = EngineDatabase.OpenMaster();
            CPoliciesClass o = new CPoliciesClass();
            foreach (object[] a in POLICIES)
            {
                DataTable t = oDB.Query("SELECT PolicyValue FROM tblPolicy WHERE PolicyName = @p0 AND PoliCatID = @p1", a[1], (int)peCategory);
                if (t.Rows.Count > 0) o.Add(new CPolicyClass((PolicyEnum)a[0], (string)a[1], EngineDatabase.Str(t.Rows[0], "PolicyValue")));
            }
            return o;
        }

        /// <summary>Stores a policy's value for the session of the ticket; 0 when saved.</summary>
        public int SavePolicy(CTicket poTicket, CPolicy poPolicy)
        {
            if (poTicket == null || !poTicket.RenewTicket()) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "The session has been disconnected.");
            CPolicyClass oPolicy = (CPolicyClass)poPolicy;
            EngineDatabase oDB = EngineDatabase.OpenMaster();
            oDB.Exec("UPDATE tblPolicy SET PolicyValue = @p0 WHERE PolicyName = @p1", oPolicy.Value, oPolicy.Name);
            EngineAudit.Write(oDB, Convert.ToInt32(oDB.Scalar("SELECT UserID FROM tblLogonSession WHERE TicketID = @p0", poTicket.TicketID)), AuditEventEnum.sys_changepasswordpolicy, EventResultEnum.erSuccess, 0, 0, oPolicy.Name);
            return 0;
        }
    }

    /// <summary>The policies of a category, found by their PolicyEnum.</summary>
    public partial class CPoliciesClass : EngineCollection<CPolicy>, CPolicies
    {
        private CPolicy Find(object pvIndexKey)
        {
            foreach (CPolicyClass o in moItems) if ((int)o.Policy == Convert.ToInt32(pvIndexKey)) return o;
            return null;
        }

        public new bool Exist(object pvIndexKey) { return Find(pvIndexKey) != null; }

        public new CPolicy Item(object pvIndexKey)
        {
            CPolicy o = Find(pvIndexKey);
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The policy does not exist.");
            return o;
        }

        public int Reset() { throw new NotSupportedException(); }
    }

    public partial class CPolicyClass : CPolicy
    {
        public CPolicyClass()
        {
        }

        internal CPolicyClass(PolicyEnum pePolicy, string psName, string psValue)
        {
            Policy = pePolicy;
            Name = psName;
            Value = psValue;
        }

        internal PolicyEnum Policy { get; private set; }

        /// <summary>The policy's row of tblPolicy.</summary>
        internal string Name { get; private set; }

        public string Value { get; set; }
    }
}
