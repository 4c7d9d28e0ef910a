// Stand-in engine (idms20): the audit. A database (data or master) lists the events it can audit
// in tblAuditEvent, each on or off (IsAudited), and keeps the audit trail in tblAuditTrail: one
// row for each audited action, with its event, result, date, user, item and comment. DBMask is 0
// on a data database and 1 on the master database, as the SDK's queries ask. The engine writes
// the rows itself as the actions happen (sharing, restricting, assigning, encrypting, notes),
// unless the data database's event auditing is switched off.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal static class EngineAudit
    {
        /// <summary>The entity type code of the audit events (the SDK asks for 47).</summary>
        internal const int AUDIT_EVENT_ENTITY = 47;

        internal const int EV_SHARE = 101;
        internal const int EV_REMOVE_SHARE = 102;
        internal const int EV_RESTRICT = 103;
        internal const int EV_REMOVE_RESTRICTION = 104;
        internal const int EV_ASSIGN = 105;
        internal const int EV_SET_LABEL = 106;
        internal const int EV_ENCRYPT = 111;
        internal const int EV_DECRYPT = 112;
        internal const int EV_NOTE_ADD = 121;
        internal const int EV_NOTE_MODIFY = 122;
        internal const int EV_NOTE_DELETE = 123;

        /// <summary>The events a database can audit: code, name, group.</summary>
        private static readonly object[][] EVENTS = new object[][]
        {
            new object[] { EV_SHARE, "Share", EventGroupEnum.egModify },
            new object[] { EV_REMOVE_SHARE, "Remove Share", EventGroupEnum.egModify },
            new object[] { EV_RESTRICT, "Restrict", EventGroupEnum.egModify },
            new object[] { EV_REMOVE_RESTRICTION, "Remove Restriction", EventGroupEnum.egModify },
            new object[] { EV_ASSIGN, "Assign", EventGroupEnum.egModify },
            new object[] { EV_SET_LABEL, "Set Security Label", EventGroupEnum.egModify },
            new object[] { EV_ENCRYPT, "Encrypt Version", EventGroupEnum.egTransaction },
            new object[] { EV_DECRYPT, "Decrypt Version", EventGroupEnum.egTransaction },
            new object[] { EV_NOTE_ADD, "Add Note", EventGroupEnum.egModify },
            new object[] { EV_NOTE_MODIFY, "Modify Note", EventGroupEnum.egModify },
            new object[] { EV_NOTE_DELETE, "Delete Note", EventGroupEnum.egModify },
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
            EngineDatabase oDB = o.Database;
            piDBMask = (poDB is CDBClass) ? 0 : 1;
            if (piDBMask == 1)
                foreach (string s in MASTER_TABLES) oDB.Exec(s);
            if (Convert.ToInt32(oDB.Scalar("SELECT COUNT(*) FROM tblAuditEvent WHERE DBMask = @p0", piDBMask)) == 0)
                foreach (object[] a in EVENTS)
                    oDB.Exec("INSERT INTO tblAuditEvent (EventCode, DisplayName, EventGroup, IsAudited, DBMask) VALUES (@p0, @p1, @p2, 1, @p3)", a[0], a[1], (int)(EventGroupEnum)a[2], piDBMask);
            return oDB;
        }

        /// <summary>Whether an event is audited on the database.</summary>
        internal static bool IsAudited(EngineDatabase poDB, int piDBMask, int piEventCode)
        {
            object o = poDB.Scalar("SELECT IsAudited FROM tblAuditEvent WHERE EventCode = @p0 AND DBMask = @p1", piEventCode, piDBMask);
            return o != null && !(o is DBNull) && Convert.ToInt32(o) != 0;
        }

        /// <summary>Writes a row of the trail for a successful action of the session's user, when its event is audited.</summary>
        internal static void Write(CDBClass poDB, int piEventCode, int piEntityTypeCode, int piEntityID, string psComment)
        {
            int iMask;
            EngineDatabase oDB = Open(poDB, out iMask);
            // The database's event auditing switch (its registry key; on unless it holds "0").
            object oSwitch = oDB.Scalar("SELECT RegistryValue FROM tblRegistry WHERE RegistryKey = @p0", (int)DBRegKeysEnum.enum_REG_EVENTAUDITING);
            if (Convert.ToString(oSwitch) == "0") return;
            if (!IsAudited(oDB, iMask, piEventCode)) return;
            object oGroup = oDB.Scalar("SELECT EventGroup FROM tblAuditEvent WHERE EventCode = @p0 AND DBMask = @p1", piEventCode, iMask);
            oDB.Exec("INSERT INTO tblAuditTrail (EventCodeMask, EventGroup, EventResult, EventDate, UserAuditID, EntityTypeCode, EntityObjectID, Comment, DBMask) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                piEventCode, oGroup, (int)EventResultEnum.erSuccess, DateTime.Now, poDB.UserID, piEntityTypeCode, piEntityID, psComment, iMask);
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
