// Stand-in engine (idms20): the master database, one SQLite file (Mono.Data.Sqlite) in the
// configuration folder that CRegInfo.Read is given. Created with its tables, the superadmin user,
// the system groups, roles and privileges on first start. Every value goes in as a parameter.
namespace idms20
{
    using System;
    using System.Data;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using Mono.Data.Sqlite;

    internal sealed partial class EngineDatabase
    {
        /// <summary>File name of the master database in the configuration folder.</summary>
        internal const string FILE_NAME = "master.db3";

        // HRESULTs of the engine's errors.
        internal const int E_LOGIN_FAILED = unchecked((int)0x80040401);
        internal const int E_ACCOUNT_LOCKED = unchecked((int)0x80040402);
        internal const int E_ACCOUNT_DEACTIVATED = unchecked((int)0x80040403);
        internal const int E_NOT_LOGGED_IN = unchecked((int)0x80040404);
        internal const int E_NOT_FOUND = unchecked((int)0x80040405);
        internal const int E_INVALID = unchecked((int)0x80040406);

        /// <summary>The configuration folder set by CRegInfo.Read; the program's folder until then.</summary>
        internal static string ConfigFolder;

        private readonly string msFile;

        private EngineDatabase(string psFile)
        {
            msFile = psFile;
        }

        public string FilePath { get { return msFile; } }

        /// <summary>The master database of the configuration folder, created on first use.</summary>
        internal static EngineDatabase OpenMaster()
        {
            string sFolder = ConfigFolder;
            if (String.IsNullOrEmpty(sFolder)) sFolder = AppDomain.CurrentDomain.BaseDirectory;
            EngineDatabase oDB = new EngineDatabase(Path.Combine(sFolder, FILE_NAME));
            if (!File.Exists(oDB.msFile))
            {
                Directory.CreateDirectory(sFolder);
                oDB.Create();
            }
            return oDB;
        }

        #region SQL

        internal SqliteConnection Connect()
        {
            SqliteConnection c = new SqliteConnection("Data Source=" + msFile + ";Version=3;");
            c.Open();
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA busy_timeout = 10000", c)) cmd.ExecuteNonQuery();
            return c;
        }

        private static SqliteCommand Command(SqliteConnection c, string psSql, object[] paArgs)
        {
            SqliteCommand cmd = new SqliteCommand(psSql, c);
            for (int i = 0; i < paArgs.Length; i++)
            {
                object o = paArgs[i];
                if (o is bool) o = ((bool)o) ? 1 : 0;
                else if (o is Enum) o = Convert.ToInt32(o);
                else if (o is DateTime) o = ((DateTime)o).ToString("yyyy-MM-dd HH:mm:ss");
                cmd.Parameters.Add(new SqliteParameter("@p" + i, o ?? DBNull.Value));
            }
            return cmd;
        }

        /// <summary>Runs a query; the arguments are the parameters @p0, @p1 ...</summary>
        internal DataTable Query(string psSql, params object[] paArgs)
        {
            using (Lease l = Use())
            using (SqliteCommand cmd = Command(l.Connection, psSql, paArgs))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                // Filled by hand: DataTable.Load would take the tables' keys as constraints.
                DataTable t = new DataTable();
                for (int i = 0; i < r.FieldCount; i++) t.Columns.Add(r.GetName(i), typeof(object));
                while (r.Read())
                {
                    object[] a = new object[r.FieldCount];
                    r.GetValues(a);
                    t.Rows.Add(a);
                }
                return t;
            }
        }

        internal int Exec(string psSql, params object[] paArgs)
        {
            using (Lease l = Use())
            using (SqliteCommand cmd = Command(l.Connection, psSql, paArgs))
                return cmd.ExecuteNonQuery();
        }

        internal object Scalar(string psSql, params object[] paArgs)
        {
            using (Lease l = Use())
            using (SqliteCommand cmd = Command(l.Connection, psSql, paArgs))
            {
                object o = cmd.ExecuteScalar();
                return (o == DBNull.Value) ? null : o;
            }
        }

        /// <summary>Runs an INSERT and gives the new row's ID.</summary>
        internal int Insert(string psSql, params object[] paArgs)
        {
            using (Lease l = Use())
            {
                using (SqliteCommand cmd = Command(l.Connection, psSql, paArgs)) cmd.ExecuteNonQuery();
                using (SqliteCommand cmd = new SqliteCommand("SELECT last_insert_rowid()", l.Connection))
                    return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        #endregion

        #region Errors and values

        internal static COMException Error(int piHResult, string psMessage)
        {
            return new COMException(psMessage, piHResult);
        }

        internal static string Str(DataRow r, string psColumn)
        {
            object o = r[psColumn];
            return (o == DBNull.Value) ? string.Empty : Convert.ToString(o);
        }

        internal static int Int(DataRow r, string psColumn)
        {
            object o = r[psColumn];
            return (o == DBNull.Value) ? 0 : Convert.ToInt32(o);
        }

        internal static bool Bool(DataRow r, string psColumn)
        {
            return Int(r, psColumn) != 0;
        }

        internal static DateTime Date(DataRow r, string psColumn)
        {
            object o = r[psColumn];
            if (o == DBNull.Value) return DateTime.MinValue;
            if (o is DateTime) return (DateTime)o;
            DateTime d;
            return DateTime.TryParse(Convert.ToString(o), out d) ? d : DateTime.MinValue;
        }

        /// <summary>The stored form of a password: SHA-256 of the lower-case user name and the password.</summary>
        internal static string HashPassword(string psUserName, string psPassword)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] b = sha.ComputeHash(Encoding.UTF8.GetBytes((psUserName ?? "").ToLowerInvariant() + ":" + (psPassword ?? "")));
                StringBuilder sb = new StringBuilder();
                foreach (byte x in b) sb.Append(x.ToString("x2"));
                return sb.ToString();
            }
        }

        #endregion

        #region Creation

        // The tables of the master database (SDK's MasterDBTables, tblClientCache and tblKeyGen);
        // the workflow tables in their plainest form.
        private static readonly string[] TABLES = new string[]
        {
            "CREATE TABLE tblUsers (UserID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT NOT NULL UNIQUE COLLATE NOCASE, FullName TEXT, Password TEXT, EmailID TEXT, Description TEXT, PrimaryGroupID INTEGER, UserType INTEGER DEFAULT 0, IsSystemDefined INTEGER DEFAULT 0, Deactivated INTEGER DEFAULT 0, Locked INTEGER DEFAULT 0, ChangePasswordForNextLogin INTEGER DEFAULT 0, PasswordNeverExpires INTEGER DEFAULT 0, PasswordChangedOn TEXT, FailedLogonCount INTEGER DEFAULT 0, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblGroups (GroupID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT NOT NULL UNIQUE COLLATE NOCASE, Description TEXT, IsSystemDefined INTEGER DEFAULT 0, Deactivated INTEGER DEFAULT 0, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblGroupUserLink (GroupUserLinkID INTEGER PRIMARY KEY AUTOINCREMENT, GroupID INTEGER NOT NULL, UserID INTEGER NOT NULL, UNIQUE (GroupID, UserID))",
            "CREATE TABLE tblSpecialGroups (SpecialGroupID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, Description TEXT)",
            "CREATE TABLE tblRoles (RoleID INTEGER PRIMARY KEY AUTOINCREMENT, RoleName TEXT NOT NULL UNIQUE COLLATE NOCASE, Description TEXT, IsSystemDefined INTEGER DEFAULT 0, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblUserRoleLink (UserRoleLinkID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER NOT NULL, RoleID INTEGER NOT NULL, UNIQUE (UserID, RoleID))",
            "CREATE TABLE tblPrivilegeGroup (PrivilegeGroupID INTEGER PRIMARY KEY, Name TEXT NOT NULL, Description TEXT)",
            "CREATE TABLE tblPrivileges (PrivilegeID INTEGER PRIMARY KEY AUTOINCREMENT, PrivilegeGroupID INTEGER NOT NULL, Name TEXT, PrivilegeLevel INTEGER)",
            "CREATE TABLE tblRolePrivilegeLink (RolePrivilegeLinkID INTEGER PRIMARY KEY AUTOINCREMENT, RoleID INTEGER NOT NULL, PrivilegeGroupID INTEGER NOT NULL, PrivilegeLevel INTEGER NOT NULL, UNIQUE (RoleID, PrivilegeGroupID))",
            "CREATE TABLE tblPoliCat (PoliCatID INTEGER PRIMARY KEY, Name TEXT NOT NULL)",
            "CREATE TABLE tblPolicy (PolicyID INTEGER PRIMARY KEY AUTOINCREMENT, PoliCatID INTEGER, PolicyName TEXT NOT NULL UNIQUE, PolicyValue TEXT)",
            "CREATE TABLE tblLogonSession (LogonSessionID INTEGER PRIMARY KEY AUTOINCREMENT, TicketID TEXT NOT NULL UNIQUE, UserID INTEGER NOT NULL, MachineName TEXT, AppType INTEGER, AppName TEXT, LicenseType INTEGER, SessionStartedOn TEXT, LastAccessedOn TEXT)",
            "CREATE TABLE tblDBList (DBListID INTEGER PRIMARY KEY AUTOINCREMENT, DisplayName TEXT, DBName TEXT, DBUserName TEXT, DBPassword TEXT, DBLocation TEXT, DBType INTEGER DEFAULT 0, ConnectionType INTEGER DEFAULT 0, DBServerPort TEXT, PromptForPassword INTEGER DEFAULT 0, AuthenticationMode INTEGER DEFAULT 0, Description TEXT, DBGuid TEXT, DBAttributeMask INTEGER DEFAULT 0, IsAssociated INTEGER DEFAULT 0, DBVersion TEXT, CreatedDate TEXT, ModifiedDate TEXT)",
            // The master's own file stores, which its multi-user configuration lists (none on a new one).
            "CREATE TABLE tblFileStore (FileStoreID INTEGER PRIMARY KEY AUTOINCREMENT, FileStoreName TEXT NOT NULL, FileStorePath TEXT NOT NULL, IsActive INTEGER DEFAULT 1, IsReadOnly INTEGER DEFAULT 0, IsAssociated INTEGER DEFAULT 0, IsDefaultFileStore INTEGER DEFAULT 0, AutoCreateSubDirectories INTEGER DEFAULT 0, AutoCreateDirectoryTypeMask INTEGER DEFAULT 0, AutoCreateDirectoryThreshold INTEGER DEFAULT 0, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblClientCache (CacheItemID INTEGER PRIMARY KEY AUTOINCREMENT, ItemType TEXT, ItemID TEXT, ItemKey TEXT, ItemValue TEXT, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblKeyGen (KeyGenID INTEGER PRIMARY KEY AUTOINCREMENT, EntityTypeCode INTEGER NOT NULL UNIQUE, LastAllocatedKey INTEGER NOT NULL DEFAULT 0)",
            "CREATE TABLE tblSecureEntity (SecureEntityID INTEGER PRIMARY KEY AUTOINCREMENT, EntityTypeCode INTEGER, DBGUID TEXT)",
            "CREATE TABLE tblSecurityLabel (SecurityLabelID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Description TEXT, LabelType INTEGER DEFAULT 0, Deactivated INTEGER DEFAULT 0, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblSecurityLabelAce (SecurityLabelAceID INTEGER PRIMARY KEY AUTOINCREMENT, SecurityLabelID INTEGER, PrincipalID INTEGER, PrincipalType INTEGER, PermissionMask INTEGER)",
            "CREATE TABLE tblUserAudit (UserAuditID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER, EventCode INTEGER, EventDate TEXT, Description TEXT)",
            "CREATE TABLE tblAddress (AddressID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER, Address TEXT)",
            "CREATE TABLE tblFileHeader (FileHeaderID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Value TEXT)",
            "CREATE TABLE tblFileTemplates (FileTemplateID INTEGER PRIMARY KEY AUTOINCREMENT, TemplateName TEXT, FileType TEXT, Image BLOB, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblReminder (ReminderID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT)",
            "CREATE TABLE tblEntityReminderLink (EntityReminderLinkID INTEGER PRIMARY KEY AUTOINCREMENT, ReminderID INTEGER, EntityTypeCode INTEGER, EntityID INTEGER)",
        };

        private static readonly string[] WORKFLOW_TABLES = new string[]
        {
            "tblActivities", "tblActivityInstance", "tblActivityInstanceData", "tblActivityParamBag",
            "tblActivityPropertyBag", "tblAIPropertyData", "tblAttachments", "tblMessages", "tblMsgReceipent",
            "tblNotifications", "tblPIReleventData", "tblProcessDef", "tblProcessInstance", "tblProcessParams",
            "tblProcInstanceData", "tblProcPathInstance", "tblProcSplitInstance", "tblProcThreadInstance",
            "tblResourceType", "tblSwitches", "tblTransitions", "tblWorkitems",
        };

        /// <summary>Built-in IDs of the seed rows.</summary>
        internal const int SUPERADMIN_USER_ID = 1;
        internal const int SERVICE_USER_ID = 3;
        internal const int ADMINISTRATORS_GROUP_ID = 1;
        internal const int ADMINISTRATOR_ROLE_ID = 1;

        private void Create()
        {
            // Built in a temporary file and moved in place, so another process never opens a
            // half-made database.
            string sTemp = msFile + "." + Guid.NewGuid().ToString("N") + ".tmp";
            EngineDatabase oTemp = new EngineDatabase(sTemp);
            using (SqliteConnection c = oTemp.Connect())
            using (SqliteTransaction tx = c.BeginTransaction())
            {
                foreach (string sSql in TABLES) Run(c, sSql);
                foreach (string sTable in WORKFLOW_TABLES)
                    Run(c, "CREATE TABLE " + sTable + " (" + sTable.Substring(3) + "ID INTEGER PRIMARY KEY AUTOINCREMENT)");
                Seed(c);
                tx.Commit();
            }
            SqliteConnection.ClearAllPools();
            try
            {
                File.Move(sTemp, msFile);
            }
            catch (IOException)
            {
                // Another process made it first.
                File.Delete(sTemp);
            }
        }

        private static void Run(SqliteConnection c, string psSql, params object[] paArgs)
        {
            using (SqliteCommand cmd = Command(c, psSql, paArgs)) cmd.ExecuteNonQuery();
        }

        private void Seed(SqliteConnection c)
        {
            DateTime dNow = DateTime.Now;

            // Users: the administrator, whose password the login form's link fills in, and the
            // engine's own service account (never logs in with a password).
            Run(c, "INSERT INTO tblUsers (UserID, UserName, FullName, Password, PrimaryGroupID, UserType, IsSystemDefined, PasswordNeverExpires, PasswordChangedOn, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 1, 1, @p6, @p6, @p6)",
                SUPERADMIN_USER_ID, "superadmin", "Super Administrator", HashPassword("superadmin", "superadmin"), ADMINISTRATORS_GROUP_ID, (int)UserTypeEnum.utUser, dNow);
            Run(c, "INSERT INTO tblUsers (UserID, UserName, FullName, Password, PrimaryGroupID, UserType, IsSystemDefined, Deactivated, PasswordNeverExpires, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, NULL, @p3, @p4, 1, 1, 1, @p5, @p5)",
                SERVICE_USER_ID, "service", "Service", ADMINISTRATORS_GROUP_ID, (int)UserTypeEnum.utService, dNow);

            Run(c, "INSERT INTO tblGroups (GroupID, GroupName, Description, IsSystemDefined, CreatedDate, ModifiedDate) VALUES (@p0, 'Administrators', 'Administrators', 1, @p1, @p1)", ADMINISTRATORS_GROUP_ID, dNow);
            Run(c, "INSERT INTO tblGroups (GroupName, Description, IsSystemDefined, CreatedDate, ModifiedDate) VALUES ('Users', 'Users', 1, @p0, @p0)", dNow);
            Run(c, "INSERT INTO tblGroupUserLink (GroupID, UserID) VALUES (@p0, @p1)", ADMINISTRATORS_GROUP_ID, SUPERADMIN_USER_ID);

            Run(c, "INSERT INTO tblSpecialGroups (Name, Description) VALUES ('Everyone', 'All users')");
            Run(c, "INSERT INTO tblSpecialGroups (Name, Description) VALUES ('Owner', 'Owner of an item')");

            Run(c, "INSERT INTO tblRoles (RoleID, RoleName, Description, IsSystemDefined, CreatedDate, ModifiedDate) VALUES (@p0, 'Administrator', 'All privileges', 1, @p1, @p1)", ADMINISTRATOR_ROLE_ID, dNow);
            Run(c, "INSERT INTO tblRoles (RoleName, Description, IsSystemDefined, CreatedDate, ModifiedDate) VALUES ('User', 'Day to day work', 1, @p0, @p0)", dNow);
            Run(c, "INSERT INTO tblUserRoleLink (UserID, RoleID) VALUES (@p0, @p1)", SUPERADMIN_USER_ID, ADMINISTRATOR_ROLE_ID);
            Run(c, "INSERT INTO tblUserRoleLink (UserID, RoleID) VALUES (@p0, @p1)", SERVICE_USER_ID, ADMINISTRATOR_ROLE_ID);

            // The privilege groups the code names; the administrator role holds each of them.
            foreach (PrivilegeGroupEnum e in Enum.GetValues(typeof(PrivilegeGroupEnum)))
            {
                Run(c, "INSERT INTO tblPrivilegeGroup (PrivilegeGroupID, Name, Description) VALUES (@p0, @p1, @p1)", (int)e, e.ToString().Substring(1));
                Run(c, "INSERT INTO tblPrivileges (PrivilegeGroupID, Name, PrivilegeLevel) VALUES (@p0, @p1, @p2)", (int)e, e.ToString().Substring(1), (int)PrivilegeLevelEnum.plOrganization);
                Run(c, "INSERT INTO tblRolePrivilegeLink (RoleID, PrivilegeGroupID, PrivilegeLevel) VALUES (@p0, @p1, @p2)", ADMINISTRATOR_ROLE_ID, (int)e, (int)PrivilegeLevelEnum.plOrganization);
            }

            // Password policy.
            Run(c, "INSERT INTO tblPoliCat (PoliCatID, Name) VALUES (1, 'Password')");
            Run(c, "INSERT INTO tblPolicy (PoliCatID, PolicyName, PolicyValue) VALUES (1, 'MinimumPasswordLength', '0')");
            Run(c, "INSERT INTO tblPolicy (PoliCatID, PolicyName, PolicyValue) VALUES (1, 'MaximumPasswordLength', '15')");
            Run(c, "INSERT INTO tblPolicy (PoliCatID, PolicyName, PolicyValue) VALUES (1, 'MaximumPasswordAge', '0')");
            Run(c, "INSERT INTO tblPolicy (PoliCatID, PolicyName, PolicyValue) VALUES (1, 'AccountLockoutThreshold', '0')");

            // The start of the evaluation (CRegInfo).
            Run(c, "INSERT INTO tblFileHeader (Name, Value) VALUES ('EvaluationStart', @p0)", dNow.ToString("yyyy-MM-dd"));

            // The master database in the list of databases, at its folder, of the engine's own kind (a file database).
            Run(c, "INSERT INTO tblDBList (DBListID, DisplayName, DBName, DBLocation, DBType, DBGuid, DBAttributeMask, IsAssociated, CreatedDate, ModifiedDate) VALUES (1, 'Master', @p0, @p3, @p4, @p1, 1, 0, @p2, @p2)",
                FILE_NAME, Guid.NewGuid().ToString("B").ToUpperInvariant(), dNow, Path.GetDirectoryName(Path.GetFullPath(msFile)), (int)DBTypeEnum.FileStd);

            SeedClientCache(c, dNow);
        }

        /// <summary>
        /// The seed rows of the system cache (tblClientCache) of a new master database: the
        /// program's metadata goes here.
        /// </summary>
        private static void SeedClientCache(SqliteConnection c, DateTime pdNow)
        {
            foreach (var r in MetaDataSeed.Rows()) Run(c, "INSERT INTO tblClientCache (ItemType, ItemID, ItemKey, ItemValue, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)", r.ItemType, r.ItemID, r.ItemKey, r.ItemValue, pdNow);
        }

        #endregion
    }
}
