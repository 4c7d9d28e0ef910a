// Stand-in engine (idms20): the audit. A database (data or master) lists the events it can audit
// in tblAuditEvent, each on or off (IsAudited), and keeps the audit trail in tblAuditTrail: one
// row for each audited action, with its event, result, date, user, item and comment. DBMask is 0
// on a data database and 1 on the master database, as the SDK's queries ask. The events are the
// interop's AuditEventEnum codes: the system events (log in and out, users, groups, roles,
// passwords, disconnects, database connectors) on the master database, the document events on
// the data database. The engine writes the rows itself as the actions happen, each only while its
// event is audited (and, on a data database, while its event auditing is switched on).
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal static class EngineAudit
    {
        /// <summary>The entity type code of the audit events (the SDK asks for 47).</summary>
        internal const int AUDIT_EVENT_ENTITY = 47;

        /// <summary>The events a database can audit: code, name, group, DBMask.</summary>
        private static readonly object[][] EVENTS = new object[][]
        {
            new object[] { AuditEventEnum.sys_login, "Log In", EventGroupEnum.egOther, 1 },
            new object[] { AuditEventEnum.sys_logout, "Log Out", EventGroupEnum.egOther, 1 },
            new object[] { AuditEventEnum.sys_disconnectuser, "Disconnect User", EventGroupEnum.egOther, 1 },
            new object[] { AuditEventEnum.users_add, "Add User", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.users_modify, "Modify User", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.groups_add, "Add Group", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.groups_modify, "Modify Group", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.roles_add, "Add Role", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.roles_modify, "Modify Role", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.roles_delete, "Delete Role", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.sys_changepassword, "Change Password", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.sys_resetpassword, "Reset Password", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.sys_changepasswordpolicy, "Change Password Policy", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.sys_registerdbconnector, "Register Database", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.sys_modifydbconnector, "Modify Database", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.sys_unregisterdbconnector, "Unregister Database", EventGroupEnum.egModify, 1 },
            new object[] { AuditEventEnum.document_add, "Add Document", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_modify, "Modify Document", EventGroupEnum.egModify, 0 },
            new object[] { AuditEventEnum.document_delete, "Delete Document", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_checkout, "Check Out", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_checkin, "Check In", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_canclecheckout, "Cancel Check Out", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_addversion, "Add Version", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_deleteversion, "Delete Version", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_share, "Share", EventGroupEnum.egModify, 0 },
            new object[] { AuditEventEnum.document_restrict, "Restrict", EventGroupEnum.egModify, 0 },
            new object[] { AuditEventEnum.document_assign, "Assign", EventGroupEnum.egModify, 0 },
            new object[] { AuditEventEnum.document_setsecuritylabel, "Set Security Label", EventGroupEnum.egModify, 0 },
            new object[] { AuditEventEnum.document_encrypt, "Encrypt Version", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_decrypt, "Decrypt Version", EventGroupEnum.egTransaction, 0 },
            new object[] { AuditEventEnum.document_addcomment, "Add Note", EventGroupEnum.egModify, 0 },
            new object[] { AuditEventEnum.document_modifycomment, "Modify Note", EventGroupEnum.egModify, 0 },
            new object[] { AuditEventEnum.document_deletecomment, "Delete Note", EventGroupEnum.egModify, 0 },
        };

        private static readonly string[] MASTER_TABLES = new string[]
        {
            "CREATE TABLE IF NOT EXISTS tblAuditEvent (AuditEventID INTEGER PRIMARY KEY AUTOINCREMENT, EventCode INTEGER NOT NULL, DisplayName TEXT, EventGroup INTEGER, IsAudited INTEGER DEFAULT 1, DBMask INTEGER DEFAULT 0)",
            "CREATE TABLE IF NOT EXISTS tblAuditTrail (AuditTrailID INTEGER PRIMARY KEY AUTOINCREMENT, EventCodeMask INTEGER, EventGroup INTEGER, EventResult INTEGER, EventDate TEXT, UserAuditID INTEGER, EntityTypeCode INTEGER, EntityObjectID INTEGER, AppType INTEGER, Comment TEXT, DBMask INTEGER DEFAULT 0)",
        };

        /// <summary>The database an audit manager works on, with its event list in place; its DBMask.</summary>
        internal static EngineDatabase Open(object poDB, out int piDBMask)
        {
            IEngineDatabase o = poDB as IEngineDatabase;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No database is open.");
            piDBMask = (poDB is CDBClass) ? 0 : 1;
            return Open(o.Database, piDBMask);
        }

        /// <summary>The database with its event list of the DBMask in place (an event missing from it is added, audited).</summary>
        private static EngineDatabase Open(EngineDatabase poDB, int piDBMask)
        {
            if (piDBMask == 1)
                foreach (string s in MASTER_TABLES) poDB.Exec(s);
            if (Convert.ToInt32(poDB.Scalar("SELECT COUNT(*) FROM tblAuditEvent WHERE DBMask = @p0 AND EventCode >= 1000", piDBMask)) < Array.FindAll(EVENTS, a => (int)a[3] == piDBMask).Length)
                foreach (object[] a in EVENTS)
                    if ((int)a[3] == piDBMask)
                        poDB.Exec("INSERT INTO tblAuditEvent (EventCode, DisplayName, EventGroup, IsAudited, DBMask) SELECT @p0, @p1, @p2, 1, @p3 WHERE NOT EXISTS (SELECT 1 FROM tblAuditEvent WHERE EventCode = @p0 AND DBMask = @p3)", (int)(AuditEventEnum)a[0], a[1], (int)(EventGroupEnum)a[2], piDBMask);
            return poDB;
        }

        /// <summary>Whether an event is audited on the database.</summary>
        internal static bool IsAudited(EngineDatabase poDB, int piDBMask, int piEventCode)
        {
            object o = poDB.Scalar("SELECT IsAudited FROM tblAuditEvent WHERE EventCode = @p0 AND DBMask = @p1", piEventCode, piDBMask);
            return o != null && !(o is DBNull) && Convert.ToInt32(o) != 0;
        }

        /// <summary>Writes a row of the data database's trail for a successful action of the session's user, when its event is audited.</summary>
        internal static void Write(CDBClass poDB, AuditEventEnum peEvent, int piEntityTypeCode, int piEntityID, string psComment)
        {
            int iMask;
            EngineDatabase oDB = Open(poDB, out iMask);
            // The database's event auditing switch (its registry key; on unless it holds "0").
            object oSwitch = oDB.Scalar("SELECT RegistryValue FROM tblRegistry WHERE RegistryKey = @p0", (int)DBRegKeysEnum.enum_REG_EVENTAUDITING);
            if (Convert.ToString(oSwitch) == "0") return;
            Write(oDB, iMask, poDB.UserID, peEvent, EventResultEnum.erSuccess, piEntityTypeCode, piEntityID, psComment);
        }

        /// <summary>Writes a row of the master database's trail (a system event) for a successful action of the session's user, when its event is audited.</summary>
        internal static void Write(CMasterDB poMasterDB, AuditEventEnum peEvent, int piEntityTypeCode, int piEntityID, string psComment)
        {
            CMasterDBClass o = (CMasterDBClass)poMasterDB;
            Write(o.Database, o.Session.WhoAmI.UserID, peEvent, EventResultEnum.erSuccess, piEntityTypeCode, piEntityID, psComment);
        }

        /// <summary>Writes a row of the master database's trail (a system event) for the user, when its event is audited.</summary>
        internal static void Write(EngineDatabase poMaster, int piUserID, AuditEventEnum peEvent, EventResultEnum peResult, int piEntityTypeCode, int piEntityID, string psComment)
        {
            Write(Open(poMaster, 1), 1, piUserID, peEvent, peResult, piEntityTypeCode, piEntityID, psComment);
        }

        private static void Write(EngineDatabase poDB, int piDBMask, int piUserID, AuditEventEnum peEvent, EventResultEnum peResult, int piEntityTypeCode, int piEntityID, string psComment)
        {
            if (!IsAudited(poDB, piDBMask, (int)peEvent)) return;
            object oGroup = poDB.Scalar("SELECT EventGroup FROM tblAuditEvent WHERE EventCode = @p0 AND DBMask = @p1", (int)peEvent, piDBMask);
            poDB.Exec("INSERT INTO tblAuditTrail (EventCodeMask, EventGroup, EventResult, EventDate, UserAuditID, EntityTypeCode, EntityObjectID, Comment, DBMask) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                (int)peEvent, oGroup, (int)peResult, DateTime.Now, piUserID, piEntityTypeCode, piEntityID, psComment, piDBMask);
        }

        /// <summary>A log-in of the named user on the master database, good or failed (the name given in the comment).</summary>
        internal static void LogIn(EngineDatabase poMaster, string psUserName, EventResultEnum peResult)
        {
            object o = poMaster.Scalar("SELECT UserID FROM tblUsers WHERE UserName = @p0", psUserName ?? string.Empty);
            Write(poMaster, (o == null) ? 0 : Convert.ToInt32(o), AuditEventEnum.sys_login, peResult, (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, (o == null) ? 0 : Convert.ToInt32(o), psUserName);
        }

        internal static string EventName(EngineDatabase poDB, int piDBMask, int piEventCode)
        {
            object o = poDB.Scalar("SELECT DisplayName FROM tblAuditEvent WHERE EventCode = @p0 AND DBMask = @p1", piEventCode, piDBMask);
            return (o == null || o is DBNull) ? piEventCode.ToString() : (string)o;
        }
    }

    public partial class CAuditManagerClass : CAuditManager
    {
        /// <summary>The data or the master database whose audit the manager reads.</summary>
        public IDB DB { get; set; }

        private EngineDatabase Open(out int piDBMask) { return EngineAudit.Open(DB, out piDBMask); }

        /// <summary>The events of the database that match the query.</summary>
        public CAuditEventList BulkRetriveAuditEvent(CQuery poQuery)
        {
            int iMask;
            EngineDatabase oDB = Open(out iMask);
            CAuditEventListClass o = new CAuditEventListClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB, "tblAuditEvent", (dmsHelper.IQuery)poQuery, "AuditEventID").Rows)
                o.Add(new CAuditEventClass(r));
            return o;
        }

        public CAuditEvent RetriveAuditEvent(int plEventID)
        {
            int iMask;
            DataTable t = Open(out iMask).Query("SELECT * FROM tblAuditEvent WHERE AuditEventID = @p0", plEventID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The audit event does not exist.");
            return new CAuditEventClass(t.Rows[0]);
        }

        /// <summary>Turns an event's audit on or off; gives its ID.</summary>
        public int SaveAuditEvent(CAuditEvent poAuditEvent)
        {
            int iMask;
            Open(out iMask).Exec("UPDATE tblAuditEvent SET IsAudited = @p0 WHERE AuditEventID = @p1", poAuditEvent.IsAudited ? 1 : 0, poAuditEvent.OID);
            return poAuditEvent.OID;
        }

        public bool DeleteAuditEvent(_IEntity poAuditEvent, string psReason) { throw new NotSupportedException(); }

        /// <summary>The rows of the trail that match the query, the newest first unless it sorts them.</summary>
        public CAuditTrail BulkRetriveAuditRecords(CQuery poQuery)
        {
            int iMask;
            EngineDatabase oDB = Open(out iMask);
            CAuditTrailClass o = new CAuditTrailClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB, "tblAuditTrail", (dmsHelper.IQuery)poQuery, "AuditTrailID DESC").Rows)
                o.Add(new CAuditRecordClass(DB, oDB, iMask, r));
            return o;
        }

        public CAuditRecord RetriveAuditRecord(int plAuditRecordID)
        {
            int iMask;
            EngineDatabase oDB = Open(out iMask);
            DataTable t = oDB.Query("SELECT * FROM tblAuditTrail WHERE AuditTrailID = @p0", plAuditRecordID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The audit record does not exist.");
            return new CAuditRecordClass(DB, oDB, iMask, t.Rows[0]);
        }

        /// <summary>Deletes a row of the trail (the SDK's proxy carries its ID).</summary>
        public bool DeleteAuditRecord(_IEntity poAuditRecord, string psReason)
        {
            int iMask;
            return Open(out iMask).Exec("DELETE FROM tblAuditTrail WHERE AuditTrailID = @p0 AND DBMask = @p1", poAuditRecord.EntityID, iMask) > 0;
        }

        public int SaveAuditRecord(CAuditRecord poAuditRecord) { throw new NotSupportedException(); }
    }

    public partial class CAuditEventClass : CAuditEvent, dmsHelper.IPersist, IEntity
    {
        private readonly int miOID;
        private readonly int miEventCode;
        private readonly string msDisplayName;

        public CAuditEventClass()
        {
        }

        internal CAuditEventClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "AuditEventID");
            miEventCode = EngineDatabase.Int(r, "EventCode");
            msDisplayName = EngineDatabase.Str(r, "DisplayName");
            IsAudited = EngineDatabase.Bool(r, "IsAudited");
        }

        public int OID { get { return miOID; } }
        public int EventCode { get { return miEventCode; } }
        public string DisplayName { get { return msDisplayName; } }
        public bool IsAudited { get; set; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msDisplayName; } }
        public int EntityTypeCode { get { return EngineAudit.AUDIT_EVENT_ENTITY; } }
        public string EntityTypeName { get { return "Audit Event"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CAuditEventListClass : EngineList<CAuditEvent>, CAuditEventList
    {
        public CAuditEvent GetEventByCode(int plEventCode)
        {
            foreach (CAuditEvent o in moItems) if (o.EventCode == plEventCode) return o;
            return null;
        }

        public CAuditEvent GetEventByName(string psEventName)
        {
            foreach (CAuditEvent o in moItems) if (String.Compare(o.DisplayName, psEventName, true) == 0) return o;
            return null;
        }
    }

    /// <summary>A row of the audit trail.</summary>
    public partial class CAuditRecordClass : CAuditRecord, dmsHelper.IPersist, IEntity
    {
        private readonly int miOID;
        private readonly string msComment;
        private readonly DateTime mdEventDate;
        private readonly CEnumValueClass moEventCode;
        private readonly CEnumValueClass moEventResult;
        private readonly CSecurityObjectProxyClass moUser;

        public CAuditRecordClass()
        {
        }

        internal CAuditRecordClass(IDB poDB, EngineDatabase poDatabase, int piDBMask, DataRow r)
        {
            miOID = EngineDatabase.Int(r, "AuditTrailID");
            msComment = EngineDatabase.Str(r, "Comment");
            mdEventDate = EngineDatabase.Date(r, "EventDate");
            int iCode = EngineDatabase.Int(r, "EventCodeMask");
            moEventCode = new CEnumValueClass(iCode, EngineAudit.EventName(poDatabase, piDBMask, iCode));
            EventResultEnum eResult = (EventResultEnum)EngineDatabase.Int(r, "EventResult");
            moEventResult = new CEnumValueClass((int)eResult, ResultLabel(eResult));
            EntityObjectTypeCode = EngineDatabase.Int(r, "EntityTypeCode");
            EntityObjectID = EngineDatabase.Int(r, "EntityObjectID");

            moUser = new CSecurityObjectProxyClass();
            moUser.ID = EngineDatabase.Int(r, "UserAuditID");
            moUser.PrincipalType = SecurityPrincipalTypeEnum.User;
            CDBClass oData = poDB as CDBClass;
            EngineDatabase oMaster = (oData != null) ? oData.MasterDatabase : poDatabase;
            object oName = oMaster.Scalar("SELECT UserName FROM tblUsers WHERE UserID = @p0", moUser.ID);
            moUser.Name = (oName == null || oName is DBNull) ? null : (string)oName;
        }

        private static string ResultLabel(EventResultEnum pe)
        {
            switch (pe)
            {
                case EventResultEnum.erSuccess: return "Success";
                case EventResultEnum.erFailed: return "Failed";
                case EventResultEnum.erAccessDenied: return "Access Denied";
                default: return string.Empty;
            }
        }

        /// <summary>The item the audited action was on.</summary>
        internal int EntityObjectTypeCode { get; private set; }
        internal int EntityObjectID { get; private set; }

        public int OID { get { return miOID; } }
        public string Comment { get { return msComment; } }
        public DateTime EventDate { get { return mdEventDate; } }
        public CEnumValue EventCode { get { return moEventCode; } }
        public CEnumValue EventResult { get { return moEventResult; } }
        public _ISecurityPrincipal AuditUser { get { return moUser; } }

        public void SetAppType(AppTypeEnum peAppType) { throw new NotSupportedException(); }
        public void SetEventGroup(EventGroupEnum peEventGroup) { throw new NotSupportedException(); }
        public void SetEventCode(int plEventCode) { throw new NotSupportedException(); }
        public void SetEntityTypeCode(int peEntityTypeCode) { throw new NotSupportedException(); }
        public void SetEventResult(EventResultEnum peEventResult) { throw new NotSupportedException(); }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return null; } }
        public int EntityTypeCode { get { return 0; } }
        public string EntityTypeName { get { return "Audit Record"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CAuditTrailClass : EngineList<CAuditRecord>, CAuditTrail
    {
    }
}
