/*
 * Runs the administration, security, database and information actions end to end against a master
 * database and data databases created in a temporary folder of their own for each test, and checks
 * the results through the wrapper, the data fetcher and direct SQLite queries. Helpers build the
 * state a test needs: AddUsers writes users straight into master.db3, NewDatabase migrates the
 * template into a data database with a default file store, and NewDatabaseWithMetaData adds the
 * desktop's metadata and superadmin's settings on top. Actions that open modal windows run through
 * RunAnswering, whose timer hands each new modal window to the next scripted step and records
 * message box text in moMessages, which later assertions index in the order the boxes appeared.
 * Dispose releases each recorded wrapper before it deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The administration, security and information actions run as Observer runs them,
    /// `new ActionX(...).Execute()`, on the stand-in engine in a temporary folder. Message boxes
    /// and the forms the actions open are answered from a timer.
    /// </summary>
    public class ActionsAdminTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name gives each test instance its own folder, so no two tests share a
        /// master database, data file or file store.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "ActionsAdminTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each wrapper a test creates is recorded here so that Dispose can release it before the
        /// folder is deleted.
        /// </summary>
        private readonly List<SDKWrapper> moWrappers = new List<SDKWrapper>();
        /// <summary>
        /// Message box texts in the order RunAnswering saw them; tests index into it (for example
        /// [1] for the second box) and clear it between runs.
        /// </summary>
        private readonly List<string> moMessages = new List<string>();

        public ActionsAdminTests()
        {
            // A static global, set for each test instance to the _img folder beside the test
            // assembly.
            Global.AppImagesFolder = Path.Combine(Path.GetDirectoryName(typeof(ActionsAdminTests).Assembly.Location), "_img");
        }

        public void Dispose()
        {
            // The wrappers are disposed first so that what they hold in the folder is released
            // before the delete; an IOException from the delete is swallowed so that leftover
            // files do not fail the test.
            foreach (SDKWrapper o in moWrappers) o.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        private SDKWrapper Login()
        {
            SDKWrapper o = NewWrapper();
            // Superadmin with its own name as password; the tests rely on this account existing in
            // each new master database.
            o.Login("superadmin", "superadmin", false);
            return o;
        }

        private SDKWrapper NewWrapper()
        {
            // Each wrapper works on the test's folder with the desktop's name and version and the
            // dtATREGAPP application type, and is registered for disposal.
            SDKWrapper o = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrappers.Add(o);
            return o;
        }

        /// <summary>Writes users into the master database as the user administration would; gives their IDs.</summary>
        private int[] AddUsers(params string[] paNames)
        {
            // A superadmin session is opened and closed before master.db3 is opened directly, so
            // the file and its tblUsers are in place for the inserts below.
            Login().Logout();
            // The SQLite connection type is loaded by its full assembly name with throwOnError
            // true, so a missing assembly fails the test at once instead of giving a null type.
            Type tConnection = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            List<int> loIDs = new List<int>();
            using (IDbConnection oConnection = (IDbConnection)Activator.CreateInstance(tConnection, "Data Source=" + Path.Combine(msFolder, "master.db3")))
            {
                oConnection.Open();
                foreach (string sName in paNames)
                {
                    string sHash;
                    // The Password column gets the lowercase hex SHA-256 of "name:name"; the tests
                    // later sign in as these users with the name as password (clerk/clerk), so
                    // they rely on this being the form the login compares against.
                    using (SHA256 oSha = SHA256.Create())
                        sHash = BitConverter.ToString(oSha.ComputeHash(Encoding.UTF8.GetBytes(sName + ":" + sName))).Replace("-", "").ToLowerInvariant();
                    IDbCommand oCommand = oConnection.CreateCommand();
                    // @p0 fills both UserName and FullName; UserType 0 and PasswordNeverExpires 1
                    // are fixed for each user, and the trailing SELECT last_insert_rowid() makes
                    // the new row's ID the scalar result of the same command.
                    oCommand.CommandText = "INSERT INTO tblUsers (UserName, FullName, Password, UserType, PasswordNeverExpires) VALUES (@p0, @p0, @p1, 0, 1); SELECT last_insert_rowid()";
                    // Each pair is a parameter name and its value; a new command is built per
                    // user, so parameters never carry over from one insert to the next.
                    foreach (object[] a in new[] { new object[] { "@p0", sName }, new object[] { "@p1", sHash } })
                    {
                        IDbDataParameter oParameter = oCommand.CreateParameter();
                        oParameter.ParameterName = (string)a[0];
                        oParameter.Value = a[1];
                        oCommand.Parameters.Add(oParameter);
                    }
                    // SQLite returns the row ID as a 64-bit integer, hence the conversion; the IDs
                    // come back in the order of paNames, so AddUsers("clerk", "typist") gives
                    // clerk's ID at [0] and typist's at [1].
                    loIDs.Add(Convert.ToInt32(oCommand.ExecuteScalar()));
                }
            }
            return loIDs.ToArray();
        }

        /// <summary>Superadmin's session on a new data database (from the template) with a default file store.</summary>
        private SDKWrapper NewDatabase(SDKWrapper oWrapper)
        {
            oWrapper.Login("superadmin", "superadmin", false);
            // The template connector points at datadb.dqt in the test folder; the new database is
            // Data/Actions.gxdb, displayed as "Actions".
            CDBConnector oTemplate = new CDBConnector();
            oTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            oTemplate.DBLocation = msFolder;
            oTemplate.DBName = "datadb.dqt";
            CDBConnector oNew = new CDBConnector();
            oNew.DBType = DBTypeEnum.dqtMSAccessDB;
            oNew.DBLocation = Path.Combine(msFolder, "Data");
            oNew.DBName = "Actions.gxdb";
            oNew.DisplayName = "Actions";
            // The template is migrated into the new file through connection strings the wrapper
            // builds from the two connectors; the assertion stops the test if the migration
            // reports failure.
            Assert.True(oWrapper.MigrationWrapper.MigrateDB(oWrapper.GenerateConnectionString(oTemplate), oWrapper.GenerateConnectionString(oNew), true));
            // SaveDB registers the connector and gives the ID that OpenDB opens the database by.
            oWrapper.OpenDB(oWrapper.SaveDB(oNew));
            // A data database needs a file store for AddDocument; this one lives in Store inside
            // the test folder and is made the default, and SaveFileStore must return a positive
            // ID.
            CFileStore oStore = oWrapper.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            oStore.FileStoreName = "Store";
            oStore.IsDefaultFileStore = true;
            Assert.True(oWrapper.SaveFileStore(oStore) > 0);
            return oWrapper;
        }

        private int AddDocument(SDKWrapper poWrapper, string psName)
        {
            string sPath = Path.Combine(msFolder, psName);
            // The file's content is its own name, which lets the encryption test compare the
            // stored file against "a.txt" or "b.txt".
            File.WriteAllText(sPath, psName);
            return poWrapper.AddDocument(sPath, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
        }

        /// <summary>Superadmin's session on a new data database (NewDatabase), with the metadata the desktop reads and superadmin's settings loaded.</summary>
        private RENRATO.DMS.MetaDataFramework.MetaDataManager NewDatabaseWithMetaData(out SDKWrapper poSDK)
        {
            // The metadata is built on the wrapper before it logs in; NewDatabase then logs in on
            // the same wrapper.
            poSDK = NewWrapper();
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = CreateMetaData(poSDK);
            NewDatabase(poSDK);
            // User settings are loaded only after NewDatabase, because they are looked up by the
            // logged-in user's ID.
            loMgr.LoadUserSystemSettings(poSDK.LoggedInUser.UserID);
            return loMgr;
        }

        /// <summary>The metadata the Connection Manager's Program reads (the desktop reads the same).</summary>
        private static RENRATO.DMS.MetaDataFramework.MetaDataManager CreateMetaData(SDKWrapper poSDKWrapper)
        {
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = new RENRATO.DMS.MetaDataFramework.MetaDataManager(poSDKWrapper);
            // The Connection Manager's Program.CreateMetaDataCollections is private and static, so
            // it is found and called through reflection with the manager and the wrapper as its
            // arguments.
            MethodInfo loMethod = typeof(RENRATO.DMS.ConnectionManager.frmConnectionManager).Assembly.GetType("RENRATO.DMS.ConnectionManager.Program")
                .GetMethod("CreateMetaDataCollections", BindingFlags.NonPublic | BindingFlags.Static);
            // The call must return true; a false result means the metadata collections were not
            // built and the test stops here.
            Assert.True((bool)loMethod.Invoke(null, new object[] { loMgr, poSDKWrapper }));
            return loMgr;
        }

        private static IEnumerable<Control> All(Control poParent)
        {
            // Depth-first, parent before children: each control is yielded and then all of its
            // descendants, so First picks the outermost match met first.
            foreach (Control lo in poParent.Controls)
            {
                yield return lo;
                foreach (Control loChild in All(lo)) yield return loChild;
            }
        }

        /// <summary>In the lookup, picks the available rows whose first text cell is one of the names, adds them and presses OK.</summary>
        private static bool PickInLookup(Form poForm, params string[] paNames)
        {
            RENRATO.DMS.UtilityDialogs.frmLookup loLookup = (RENRATO.DMS.UtilityDialogs.frmLookup)poForm;
            // The first grid under the available-items splitter is taken as the list of
            // candidates.
            Infragistics.Win.UltraWinGrid.UltraGrid loGrid = All(loLookup.spltAvailable).OfType<Infragistics.Win.UltraWinGrid.UltraGrid>().First();
            // Any selection the lookup made on its own is cleared so that only the named rows are
            // added.
            loGrid.ClearSelection();
            // A row is selected when any of its cells, converted to a string, equals one of the
            // names; with several matching rows all are added.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow loRow in loGrid.Rows)
                if (loRow.Cells.Cast<Infragistics.Win.UltraWinGrid.UltraGridCell>().Any(c => paNames.Contains(Convert.ToString(c.Value))))
                    loRow.Selected = true;
            // Add and OK are queued on the lookup's message loop, so this step returns and is
            // counted before the lookup closes.
            loLookup.BeginInvoke(new Action(() => { loLookup.ubtnAdd.PerformClick(); loLookup.ubtnOK.PerformClick(); }));
            return true;
        }

        private object MasterScalar(string psSql, params object[] paValues)
        {
            // All master queries go to master.db3 in the test's folder.
            return Scalar(Path.Combine(msFolder, "master.db3"), psSql, paValues);
        }

        private static object Scalar(string psFile, string psSql, params object[] paValues)
        {
            // Each call opens a new connection to the given file and closes it after the scalar is
            // read.
            Type tConnection = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            using (IDbConnection oConnection = (IDbConnection)Activator.CreateInstance(tConnection, "Data Source=" + psFile))
            {
                oConnection.Open();
                IDbCommand oCommand = oConnection.CreateCommand();
                oCommand.CommandText = psSql;
                // Values are bound by position as @p0, @p1 and so on, so the SQL text must use
                // those names in that order.
                for (int i = 0; i < paValues.Length; i++)
                {
                    IDbDataParameter oParameter = oCommand.CreateParameter();
                    oParameter.ParameterName = "@p" + i;
                    oParameter.Value = paValues[i];
                    oCommand.Parameters.Add(oParameter);
                }
                // ExecuteScalar gives the first column of the first row; SQLite's COUNT(*) comes
                // back as a long, hence 1L and 2L in the assertions.
                return oCommand.ExecuteScalar();
            }
        }

        private static T Find<T>(Form poForm, string psName) where T : Control
        {
            // A null name matches the first control of type T in depth-first order; First throws
            // when nothing matches, which fails the test.
            return All(poForm).OfType<T>().First(c => c.Name == psName || psName == null);
        }

        private static SelectedItems Items(int piEntityTypeCode, params int[] paIDs)
        {
            // Every item gets the same entity type code; tests pass 0 for event log entries and
            // database IDs.
            SelectedItems lo = new SelectedItems();
            foreach (int i in paIDs)
            {
                UIEntityItem loItem = new UIEntityItem();
                loItem.EntityTypeCode = piEntityTypeCode;
                loItem.EntityItemID = i;
                lo.Add(loItem);
            }
            return lo;
        }

        /// <summary>The text a message box shows (the Mono message box keeps it in a field).</summary>
        private static string MessageOf(Form poBox)
        {
            // The first non-public instance string field whose name contains "text"
            // (case-sensitive) is taken as the message; with none, the form's title is returned
            // instead.
            foreach (FieldInfo f in poBox.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (f.FieldType == typeof(string) && f.Name.Contains("text")) return (string)f.GetValue(poBox);
            return poBox.Text;
        }

        /// <summary>
        /// Runs the action while a timer hands each modal window it opens to the next step; a
        /// message box's text is recorded in moMessages. Every step must have been used.
        /// </summary>
        private Result RunAnswering(Func<Result> poRun, params Func<Form, bool>[] paSteps)
        {
            // Index of the next step to run; it moves on only when a step returns true, and the
            // final assertion compares it with the number of steps.
            int liStep = 0;
            // Forms open before the run are remembered so that only windows the action opens are
            // answered.
            HashSet<Form> loBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer loTimer = new Timer();
            // A Windows Forms timer ticks on the UI thread, so it fires only while a modal loop
            // started by the action is pumping messages; each tick handles at most one window.
            loTimer.Interval = 100;
            loTimer.Tick += delegate
            {
                // The last form in Application.OpenForms that is new, visible and modal is the one
                // most recently opened, such as a message box shown over its own dialog.
                Form loTop = Application.OpenForms.Cast<Form>().LastOrDefault(f => !loBefore.Contains(f) && f.Visible && f.Modal);
                // Once all steps are used, later windows are left alone; a step that returns false
                // is retried on the next tick with the same window.
                if (loTop == null || liStep >= paSteps.Length) return;
                // The text is recorded each tick before the step runs, so a message box whose step
                // returns false would be recorded again.
                if (loTop.GetType().Name == "MessageBoxForm") moMessages.Add(MessageOf(loTop));
                if (paSteps[liStep](loTop)) liStep++;
            };
            loTimer.Start();
            Result leResult;
            // The timer is stopped and disposed even when the action throws, so it cannot answer
            // windows of a later run.
            try { leResult = poRun(); }
            finally { loTimer.Stop(); loTimer.Dispose(); }
            // With three steps but only two windows, liStep stays at 2 and this assertion fails,
            // so a step list must match the windows the action opens exactly.
            Assert.Equal(paSteps.Length, liStep);
            return leResult;
        }

        private static Func<Form, bool> Answer(DialogResult peResult)
        {
            // Setting DialogResult closes the modal form with that result; the step always counts
            // as used.
            return f => { f.DialogResult = peResult; return true; };
        }

        [Fact]
        public void LocksAndUnlocksTwoUsersAndRefusesTheSystemUser()
        {
            // Two users written straight into the master database; their IDs come back in this
            // order.
            int[] laUsers = AddUsers("clerk", "typist");
            SDKWrapper loSDK = Login();

            // A single Yes answers the lock confirmation, and both users are locked in one run.
            Result leResult = RunAnswering(() => new ActionLockUser(loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, laUsers)).Execute(),
                Answer(DialogResult.Yes));
            Assert.Equal(Result.Success, leResult);
            // The confirmation is the first and only box of this run.
            Assert.Equal(StringRes.ConfirmLockUser, moMessages[0]);
            Assert.True(loSDK.GetUser(laUsers[0]).Locked);
            Assert.True(loSDK.GetUser(laUsers[1]).Locked);

            // a locked user cannot sign in
            SDKWrapper loClerk = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrappers.Add(loClerk);
            // Any exception counts; the test checks only that the sign-in is refused.
            Assert.ThrowsAny<Exception>(() => loClerk.Login("clerk", "clerk", false));

            // Unlocking runs with no answering steps, so it must open no modal window.
            Assert.Equal(Result.Success, new ActionUnlockUser(loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, laUsers)).Execute());
            Assert.False(loSDK.GetUser(laUsers[0]).Locked);
            Assert.False(loSDK.GetUser(laUsers[1]).Locked);

            // superadmin alone: the code's own message, nothing locked
            int liSuperadmin = loSDK.LoggedInUser.UserID;
            moMessages.Clear();
            // Two boxes this time: Yes to the confirmation, then OK to the refusal, which is why
            // the refusal text is read from moMessages[1].
            leResult = RunAnswering(() => new ActionLockUser(loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, liSuperadmin)).Execute(),
                Answer(DialogResult.Yes), Answer(DialogResult.OK));
            Assert.Equal(Result.Failure, leResult);
            Assert.Equal(StringRes.CannotLockSystemDefinedUser, moMessages[1]);
            Assert.False(loSDK.GetUser(liSuperadmin).Locked);
        }

        [Fact]
        public void SharesRestrictsAndLabelsTwoDocuments()
        {
            int[] laUsers = AddUsers("clerk", "typist");
            SDKWrapper loSDK;
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = NewDatabaseWithMetaData(out loSDK);
            SelectedItems loDocs = Items((int)EntityTypeCodeEnum.DOCUMENTENTITY, AddDocument(loSDK, "a.txt"), AddDocument(loSDK, "b.txt"));

            // Three steps: the share form itself, the lookup opened by its Add button, and the
            // share form again to press OK.
            ActionShare loShare = new ActionShare(loMgr, loSDK, loDocs);
            // The Add click is queued so this step returns and liStep moves on before the lookup
            // opens; a click made here would open the lookup inside this tick with the step not
            // yet counted.
            Result leResult = RunAnswering(loShare.Execute,
                f => { ((frmShare)f).BeginInvoke(new Action(((frmShare)f).ubtnAdd.PerformClick)); return true; },
                f => PickInLookup(f, "clerk"),
                f => { ((frmShare)f).ubtnOK.PerformClick(); return true; });
            Assert.Equal(Result.Success, leResult);
            // Each selected document must carry exactly one share entry, for clerk's ID
            // (laUsers[0]).
            foreach (UIEntityItem loDoc in loDocs)
            {
                CEntityAccessAces loAces = loSDK.GetShareAces(loDoc.EntityTypeCode, loDoc.EntityItemID);
                Assert.Equal(1, loAces.Count);
                Assert.Equal(laUsers[0], loAces.Item(0).PrincipalAccess.SecurityPrincipal.ID);
            }

            // Restrict runs the same three steps, picking typist, whose ID is laUsers[1].
            ActionRestrict loRestrict = new ActionRestrict(loMgr, loSDK, loDocs);
            leResult = RunAnswering(loRestrict.Execute,
                f => { ((frmRestrict)f).BeginInvoke(new Action(((frmRestrict)f).ubtnAdd.PerformClick)); return true; },
                f => PickInLookup(f, "typist"),
                f => { ((frmRestrict)f).ubtnOK.PerformClick(); return true; });
            Assert.Equal(Result.Success, leResult);
            foreach (UIEntityItem loDoc in loDocs)
            {
                CEntityAccessAces loAces = loSDK.GetRestrictAces(loDoc.EntityTypeCode, loDoc.EntityItemID);
                Assert.Equal(1, loAces.Count);
                Assert.Equal(laUsers[1], loAces.Item(0).PrincipalAccess.SecurityPrincipal.ID);
            }

            // a security label of the document kind, picked in frmSetSecurityLabel, on both
            leResult = RunAnswering(new ActionSetSecurityLabel(loMgr, loSDK, loDocs, LabelTypeEnum.ltDocument).Execute,
                f =>
                {
                    // The first combo editor found in the form is taken as the label list; it must
                    // list exactly "(None)" and "Public Content", in that order.
                    Infragistics.Win.UltraWinEditors.UltraComboEditor loLabels = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, null);
                    Assert.Equal(new[] { "(None)", "Public Content" }, loLabels.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray());
                    // Index 1 picks the second entry before OK closes the form.
                    loLabels.SelectedIndex = 1;
                    return Answer(DialogResult.OK)(f);
                });
            Assert.Equal(Result.Success, leResult);
            // Counted in the data database file itself: two rows, one for each document, with
            // SecurityLabelID 3 and IsContentLabel 0.
            Assert.Equal(2L, Scalar(Path.Combine(msFolder, "Data", "Actions.gxdb"), "SELECT COUNT(*) FROM tblEntitySecurityLabel WHERE SecurityLabelID = 3 AND IsContentLabel = 0"));
        }

        /// <summary>Restrict to a group picked under Look for Groups is stored, and Restrict opened again lists it.</summary>
        [Fact]
        public void RestrictsADocumentToAGroup()
        {
            SDKWrapper loSDK;
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = NewDatabaseWithMetaData(out loSDK);
            SelectedItems loDocs = Items((int)EntityTypeCodeEnum.DOCUMENTENTITY, AddDocument(loSDK, "a.txt"));

            Result leResult = RunAnswering(new ActionRestrict(loMgr, loSDK, loDocs).Execute,
                f => { ((frmRestrict)f).BeginInvoke(new Action(((frmRestrict)f).ubtnAdd.PerformClick)); return true; },
                f =>
                {
                    // The lookup's entity selector wraps a standard ComboBox, which is the one
                    // changed here.
                    ComboBox loCombo = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "ucmbDataEntity").Controls.OfType<ComboBox>().Single();
                    loCombo.SelectedIndex = loCombo.FindStringExact("Groups");
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the handler method is called through reflection to make the lookup switch to
                    // groups.
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loCombo, new object[] { EventArgs.Empty });
                    // With the list now showing groups, Administrators is picked in the same step,
                    // on the same lookup window.
                    return PickInLookup(f, "Administrators");
                },
                f => { ((frmRestrict)f).ubtnOK.PerformClick(); return true; });
            Assert.Equal(Result.Success, leResult);
            CEntityAccessAces loAces = loSDK.GetRestrictAces(loDocs[0].EntityTypeCode, loDocs[0].EntityItemID);
            Assert.Equal(SecurityPrincipalTypeEnum.Group, loAces.Item(0).PrincipalAccess.SecurityPrincipal.PrincipalType);

            string lsListed = null;
            // The second Restrict is only read and cancelled; its result is ignored and the first
            // entry of the user list must be the group stored by the first run.
            RunAnswering(new ActionRestrict(loMgr, loSDK, loDocs).Execute,
                f => { lsListed = ((frmRestrict)f).ulsvUserList.Items[0].Text; return Answer(DialogResult.Cancel)(f); });
            Assert.Equal("Administrators", lsListed);
        }

        [Fact]
        public void ListsTheDatabaseEventLogAndDeletesTwoEntries()
        {
            SDKWrapper loSDK;
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = NewDatabaseWithMetaData(out loSDK);
            foreach (string s in new[] { "a.txt", "b.txt", "c.txt" })
                Assert.True(loSDK.SetSecurityLabel(3, (int)EntityTypeCodeEnum.DOCUMENTENTITY, AddDocument(loSDK, s)));

            // the log's list (item type itDBEventLog on tblAuditTrail) as the view fetches it: each adding and labelling
            RENRATO.DMS.DataFramework.DataFetcher loFetcher = new RENRATO.DMS.DataFramework.DataFetcher(loMgr, loSDK);
            // The audit rows' IDs are taken in the order the fetcher returns them.
            int[] laIDs = loFetcher.FetchData("itDBEventLog", "", "", 0, null, 1, 0, LoadMode.ColumnAndData).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["AuditTrailID"])).ToArray();
            // Three documents, each added and then labelled, give six entries.
            Assert.Equal(6, laIDs.Length);

            // The first two fetched IDs are deleted after a Yes to the confirmation.
            Result leResult = RunAnswering(new ActionDeleteEventLog(loSDK, Items(0, laIDs[0], laIDs[1]), EntitySchemaType.UserDefined).Execute, Answer(DialogResult.Yes));
            Assert.Equal(Result.Success, leResult);
            // The remaining four must come back in the same order as before, so both deletion and
            // order are checked.
            Assert.Equal(laIDs.Skip(2).ToArray(), loFetcher.FetchData("itDBEventLog", "", "", 0, null, 1, 0, LoadMode.ColumnAndData).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["AuditTrailID"])).ToArray());
        }

        [Fact]
        public void ListsTheSystemEventLogWithNoDatabaseOpen()
        {
            SDKWrapper loSDK = NewWrapper();
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = CreateMetaData(loSDK);
            // A second wrapper logs in and out, then loSDK logs in; with the folder's new master
            // these three events are the whole trail.
            Login().Logout();
            loSDK.Login("superadmin", "superadmin", false);
            loMgr.LoadUserSystemSettings(loSDK.LoggedInUser.UserID);

            // the master's own trail (item type itSystemEventLog on tblAuditTrail) as the view fetches it: log in, log out, log in
            RENRATO.DMS.DataFramework.DataFetcher loFetcher = new RENRATO.DMS.DataFramework.DataFetcher(loMgr, loSDK);
            // The event names are read from the EventCodeMask column and must appear in exactly
            // this order.
            Assert.Equal(new[] { "Log In", "Log Out", "Log In" }, loFetcher.FetchData("itSystemEventLog", "", "", 0, null, 1, 0, LoadMode.ColumnAndData).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["EventCodeMask"])).ToArray());
        }

        [Fact]
        public void ListsNoDatabaseEventLogAfterCloseDB()
        {
            SDKWrapper loSDK;
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = NewDatabaseWithMetaData(out loSDK);
            AddDocument(loSDK, "a.txt");
            Assert.Equal(Result.Success, new ActionCloseDB(loSDK).Execute());

            // with no database open there is no DB Event Log (item type itDBEventLog): the view and its wizards fetch no rows
            RENRATO.DMS.DataFramework.DataFetcher loFetcher = new RENRATO.DMS.DataFramework.DataFetcher(loMgr, loSDK);
            // Zero rows even though a document was added and logged before the database was
            // closed.
            Assert.Equal(0, loFetcher.FetchData("itDBEventLog", "", "", 0, null, 1, 0, LoadMode.ColumnAndData).Rows.Count);
        }

        [Fact]
        public void ADocumentWithASecurityLabelShowsItsStatusPictureInTheDocumentList()
        {
            SDKWrapper loSDK;
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = NewDatabaseWithMetaData(out loSDK);
            int liLabelled = AddDocument(loSDK, "a.txt");
            int liPlain = AddDocument(loSDK, "b.txt");
            Assert.True(loSDK.SetSecurityLabel(3, (int)EntityTypeCodeEnum.DOCUMENTENTITY, liLabelled));

            DataTable loRows = new RENRATO.DMS.DataFramework.DataFetcher(loMgr, loSDK).FetchData("itDocument", "", "", 0, null, 1, 0, LoadMode.ColumnAndData);
            // DataTable.Select filters by DocumentID; the labelled document's Status cell must
            // hold an Image, the plain one's DBNull.
            Assert.IsAssignableFrom<System.Drawing.Image>(loRows.Select("DocumentID = " + liLabelled)[0]["Status"]);
            Assert.Equal(DBNull.Value, loRows.Select("DocumentID = " + liPlain)[0]["Status"]);
        }

        [Fact]
        public void JoinsTwoUsersOneDeactivatedToAGroupPickedInTheLookup()
        {
            int[] laUsers = AddUsers("clerk", "typist");
            SDKWrapper loSDK;
            RENRATO.DMS.MetaDataFramework.MetaDataManager loMgr = NewDatabaseWithMetaData(out loSDK);
            // a deactivated user leaves the wrapper's user cache, yet joins as the active one does
            Assert.True(loSDK.DeactivateUser(laUsers[1]));

            // One step: Users is picked in the lookup, and both users, one of them deactivated,
            // are joined in the same run.
            Result leResult = RunAnswering(new ActionJoinGroup(loMgr, loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, laUsers)).Execute,
                f => PickInLookup(f, "Users"));
            Assert.Equal(Result.Success, leResult);
            foreach (int liUser in laUsers)
                Assert.Equal(1L, MasterScalar("SELECT COUNT(*) FROM tblGroupUserLink l JOIN tblGroups g ON g.GroupID = l.GroupID WHERE l.UserID = @p0 AND g.GroupName = 'Users'", liUser));

            // the lookup closed without a pick changes nothing
            leResult = RunAnswering(new ActionJoinGroup(loMgr, loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, laUsers)).Execute,
                Answer(DialogResult.Cancel));
            // Cancel on the lookup ends the action with Failure.
            Assert.Equal(Result.Failure, leResult);
        }

        [Fact]
        public void EncryptsTwoDocumentsWithTheSettingPickedAndSaysWhenEncryptionIsOff()
        {
            SDKWrapper loSDK = NewDatabase(NewWrapper());
            int[] laDocs = { AddDocument(loSDK, "a.txt"), AddDocument(loSDK, "b.txt") };
            SelectedItems loDocs = Items((int)EntityTypeCodeEnum.DOCUMENTENTITY, laDocs);

            // encryption off in the database: the code's own message, nothing encrypted
            loSDK.DocumentEncryption = false;
            // With encryption off the action shows one box, answered with OK, and fails.
            Assert.Equal(Result.Failure, RunAnswering(new ActionEncryptDocument(loSDK, loDocs, true).Execute, Answer(DialogResult.OK)));
            Assert.Equal(StringRes.EncryptionFeatureDisabled, moMessages[0]);
            // The stored file still reads "a.txt", the text AddDocument wrote, so nothing was
            // encrypted.
            Assert.Equal("a.txt", File.ReadAllText(loSDK.GetFileInFileStore(laDocs[0])));

            loSDK.DocumentEncryption = true;
            CEncryption loDefault = new CEncryption();
            loDefault.IsDefault = true;
            // The default setting must be saved with a positive ID; the second, non-default
            // setting's ID is kept to check that the form maps the picked entry to it.
            Assert.True(loSDK.SaveEncryptionSetting(loDefault, false, "the default phrase") > 0);
            int liOther = loSDK.SaveEncryptionSetting(new CEncryption(), false, "another phrase");

            moMessages.Clear();
            Result leResult = RunAnswering(new ActionEncryptDocument(loSDK, loDocs, true).Execute,
                f =>
                {
                    frmEncryptionSettingsList loList = (frmEncryptionSettingsList)f;
                    Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, null);
                    // The list opens on index 0, and index 1 must map to liOther.
                    Assert.Equal(0, loCombo.SelectedIndex);
                    loCombo.SelectedIndex = 1;
                    Assert.Equal(liOther, loList.SelectedEncryptionSetting);
                    // The accept button of the form that holds the first control is pressed to
                    // confirm the choice; a second step then answers the success message with OK.
                    Find<Control>(f, null).FindForm().AcceptButton.PerformClick();
                    return true;
                },
                Answer(DialogResult.OK));
            Assert.Equal(Result.Success, leResult);
            Assert.Equal(StringRes.SelectedDocumentsEncrypted, moMessages[0]);
            foreach (int liDoc in laDocs)
                Assert.NotEqual(liDoc == laDocs[0] ? "a.txt" : "b.txt", File.ReadAllText(loSDK.GetFileInFileStore(liDoc)));
            // the setting picked is the one in use
            Assert.ThrowsAny<Exception>(() => loSDK.DeleteEncryptionSetting(liOther));
        }

        [Fact]
        public void RegisterTakesNoKeyAndTheLiveDiscAddOnIsNotAvailable()
        {
            SDKWrapper loSDK = Login();
            // A fresh master is not a registered copy.
            Assert.False(loSDK.RegInfo.IsRegisteredCopy());

            List<string> loSeen = new List<string>();
            RunAnswering(new ActionAbout(loSDK).Execute,
                f =>
                {
                    loSeen.Add(f.GetType().Name);
                    // The Register button is found by its text, and its click is queued so that
                    // this step is counted before the register form opens over About.
                    Button loRegister = All(f).OfType<Button>().First(b => b.Text == StringRes.Register);
                    f.BeginInvoke(new Action(loRegister.PerformClick));
                    return true;
                },
                f => { loSeen.Add(f.GetType().Name); return Answer(DialogResult.Cancel)(f); },
                f => { loSeen.Add(f.GetType().Name); return Answer(DialogResult.Cancel)(f); });
            // the register form closed with Cancel: no restart message came between
            Assert.Equal(new[] { "frmAbout", "frmRegister", "frmAbout" }, loSeen.ToArray());
            Assert.Empty(moMessages);

            // The wizard gets null as its first argument; cancelling the form it shows ends the
            // action with Failure.
            Assert.Equal(Result.Failure, RunAnswering(new ActionLiveDiscCreatorWizard(null, loSDK).Execute,
                f => { loSeen.Add(f.GetType().Name); return Answer(DialogResult.Cancel)(f); }));
            // loSeen already holds three names from the About run, so the wizard's form is the
            // fourth, at index 3.
            Assert.Equal("frmAddonNotAvailable", loSeen[3]);
        }

        [Fact]
        public void OpensADatabaseThatAsksForItsLoginAndConvertsOnlyOneAtATime()
        {
            SDKWrapper loSDK = NewDatabase(NewWrapper());
            CDBConnector loConnector = loSDK.GetDBConnector(loSDK.DB.DBConnector.OID);
            // The connector is saved with InteractiveLogin on, then the database is closed and DB
            // cleared, so the next open has to ask for its login.
            loConnector.InteractiveLogin = true;
            loSDK.SaveDB(loConnector);
            int liDBID = loConnector.OID;
            loSDK.CloseDB(loSDK.DB);
            loSDK.DB = null;

            SDKWrapper loRef = loSDK;
            // ActionOpenDB takes the wrapper by reference; Cancel on the login prompt leaves no
            // database open.
            Assert.Equal(Result.Failure, RunAnswering(new ActionOpenDB(ref loRef, liDBID).Execute, Answer(DialogResult.Cancel)));
            Assert.Null(loSDK.DB);
            // The prompt must be a frmDBPassword; OK on it opens the database with the same ID.
            Assert.Equal(Result.Success, RunAnswering(new ActionOpenDB(ref loRef, liDBID).Execute,
                f => { Assert.IsType<frmDBPassword>(f); return Answer(DialogResult.OK)(f); }));
            Assert.Equal(liDBID, loSDK.DB.DBConnector.OID);

            // Two IDs, liDBID and 1, make the conversion refuse with a single box, answered with
            // OK.
            Assert.Equal(Result.Failure, RunAnswering(new ActionConvertDB(loSDK, Items(0, liDBID, 1)).Execute, Answer(DialogResult.OK)));
            Assert.Equal(StringRes.MustSelectSingleDB, moMessages[0]);
        }

        [Fact]
        public void OpeningADeletedDatabaseShowsTheEnginesNotFoundErrorAndOpensNone()
        {
            SDKWrapper loSDK = NewDatabase(NewWrapper());
            int liDBID = loSDK.DB.DBConnector.OID;
            loSDK.CloseDB(loSDK.DB);
            loSDK.DB = null;
            // The connector is deleted after the database is closed, so the ID no longer names a
            // database.
            Assert.True(loSDK.DeleteDBConnector(liDBID, string.Empty));

            SDKWrapper loRef = loSDK;
            // Starting at Success means the Failure asserted below proves that Execute returned
            // and its result was assigned.
            Result leResult = Result.Success;
            // The action's error box is captured by a helper of GlobalsTests; its first message
            // must be exactly this text.
            Assert.Equal("The database does not exist.", GlobalsTests.ShowInErrorBox(() => leResult = new ActionOpenDB(ref loRef, liDBID).Execute())[0]);
            Assert.Equal(Result.Failure, leResult);
            Assert.Null(loSDK.DB);
        }

        [Fact]
        public void ConvertDBWithNoDatabaseOpenAsksToConvertTheMasterDatabase()
        {
            SDKWrapper loSDK = Login();
            Assert.Null(loSDK.DB);
            int liMasterID = loSDK.SessionContext.MasterDB.DBConnector.OID;
            // No database is open, so the only ID given is the master's; answering No to the
            // confirmation ends the action with Failure.
            Assert.Equal(Result.Failure, RunAnswering(new ActionConvertDB(loSDK, Items(0, liMasterID)).Execute, Answer(DialogResult.No)));
            Assert.Equal(new[] { StringRes.ConfirmMasterDBConvertLogout }, moMessages.ToArray());
        }

        [Fact]
        public void ANewDatabaseDefaultsToTheDataFolderTheStartSets()
        {
            SDKWrapper loSDK = Login();
            // Global.DataFolderPath is static and shared by every test, so its old value is kept
            // and restored in the finally block below.
            string sOld = Global.DataFolderPath;
            // the Desktop's start sets it to its configuration folder
            Global.DataFolderPath = msFolder;
            try
            {
                RunAnswering(new ActionNewDB(loSDK).Execute, f =>
                {
                    Find<Control>(f, "utxtDBName").Text = "Sales";
                    Assert.Equal(msFolder, FieldOf<CDBConnector>(f, "moDstDBConnector").DBLocation);
                    // Backslashes are turned into slashes so the text compares equal with
                    // Path.Combine's result on a platform whose separator is the slash.
                    Assert.Equal(Path.Combine(msFolder, "Sales", StringRes.DefaultFileStore), Find<Control>(f, "utxtFileStoreLocation").Text.Replace('\\', '/'));
                    return Answer(DialogResult.Cancel)(f);
                });
            }
            finally
            {
                Global.DataFolderPath = sOld;
            }
        }

        private static T FieldOf<T>(object poForm, string psName)
        {
            // Reads a non-public instance field by name; when GetField finds no such field it
            // returns null and the following GetValue throws, failing the test.
            return (T)poForm.GetType().GetField(psName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poForm);
        }

        [Fact]
        public void ConvertsADatabaseIntoAnotherType()
        {
            SDKWrapper loSDK = NewDatabase(NewWrapper());
            CDBConnector loTemplate = new CDBConnector();
            loTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            loTemplate.DBLocation = msFolder;
            loTemplate.DBName = "datadb.dqt";
            CDBConnector loOther = new CDBConnector();
            loOther.DBType = DBTypeEnum.dqtMSAccessDB;
            loOther.DBLocation = Path.Combine(msFolder, "Data");
            loOther.DBName = "Other.gxdb";
            loOther.DisplayName = "Other";
            loOther.Description = "Client files";
            // A second data database, Other, is migrated from the same template with a
            // description, and saved but not opened on loSDK.
            Assert.True(loSDK.MigrationWrapper.MigrateDB(loSDK.GenerateConnectionString(loTemplate), loSDK.GenerateConnectionString(loOther), true));
            int liOther = loSDK.SaveDB(loOther);
            string sServer = Path.Combine(msFolder, "Server");
            Directory.CreateDirectory(sServer);

            // as ActionConvertDB runs the form: on a configuration session that has the database open
            // (the action makes that session on the master database beside the program)
            SDKWrapper loAdmin = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.CONFIGADMIN);
            moWrappers.Add(loAdmin);
            // The configuration session signs in through ServiceLogin and opens Other by the ID
            // SaveDB gave.
            loAdmin.ServiceLogin();
            loAdmin.DB = loAdmin.OpenDB(liOther);
            frmConvertDB loForm = new frmConvertDB(loAdmin);
            // The form is shown modally from within RunAnswering, and its DialogResult becomes the
            // test's Result.
            Result leResult = RunAnswering(() => loForm.ShowDialog() == DialogResult.OK ? Result.Success : Result.Failure,
                f =>
                {
                    // SQL Server picked in the type list opens its settings
                    Infragistics.Win.UltraWinEditors.UltraComboEditor loTypes = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "ucmbDBType");
                    Assert.Equal("Other", Find<Control>(f, "utxtDBName").Text);
                    // its arrow and button lie inside its group box, and the box inside the form
                    Assert.True(loTypes.Right <= loTypes.Parent.ClientSize.Width && loTypes.Parent.Right <= f.ClientSize.Width);
                    // Index 0 of the type list is taken as SQL Server here.
                    loTypes.SelectedIndex = 0;
                    MethodInfo loAfterCloseUp = f.GetType().GetMethod("ucmbDBType_AfterCloseUp", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Setting the index in code raises no close-up, so the form's
                    // ucmbDBType_AfterCloseUp handler is invoked by reflection, queued so this
                    // step is counted before the settings form opens.
                    f.BeginInvoke(new Action(() => loAfterCloseUp.Invoke(f, new object[] { loTypes, EventArgs.Empty })));
                    return true;
                },
                f =>
                {
                    Assert.IsType<RENRATO.DMS.UtilityDialogs.frmMSSQLDBSettings>(f);
                    // The server folder created above is entered as the machine name before OK
                    // closes the settings form.
                    FieldOf<Control>(f, "ucmbMachineName").Text = sServer;
                    FieldOf<Button>(f, "ubtnOK").PerformClick();
                    return true;
                },
                f =>
                {
                    Button loConvert = FieldOf<Button>(f, "ubtnConvert");
                    // The convert click is queued like the others; the form's OK result is what
                    // makes the run a Success.
                    f.BeginInvoke(new Action(loConvert.PerformClick));
                    return true;
                });
            Assert.Equal(Result.Success, leResult);
            // The conversion must leave a main file and a _cache file for Other under the server
            // location.
            Assert.True(File.Exists(mrg.DbFiles.PathOf(sServer, "Other")));
            Assert.True(File.Exists(mrg.DbFiles.PathOf(sServer, "Other_cache")));
            // and it joins the DB list with its description, which the Observer repaints after the conversion
            Assert.Contains(loSDK.GetDBList(null).Cast<CDBConnector>(), c => c.DBLocation == sServer && c.DBName == "Other" && c.Description == "Client files");
        }

        [Fact]
        public void TestingAServerWhoseNameDoesNotResolveShowsTheEnginesErrorNamingIt()
        {
            // The SQL Server settings form is shown on its own, with no wrapper or connector.
            RunAnswering(() => new RENRATO.DMS.UtilityDialogs.frmMSSQLDBSettings(false).ShowDialog() == DialogResult.OK ? Result.Success : Result.Failure,
                f =>
                {
                    FieldOf<Control>(f, "ucmbMachineName").Text = "nosuchhostxyz";
                    // Three steps: the test click is queued, OK answers the error box, and Cancel
                    // closes the settings form.
                    f.BeginInvoke(new Action(FieldOf<Button>(f, "ubtnTest").PerformClick));
                    return true;
                },
                Answer(DialogResult.OK),
                Answer(DialogResult.Cancel));
            // Single requires exactly one box; its text must name the host in quotes.
            Assert.Contains("'nosuchhostxyz'", moMessages.Single());
        }

        [Fact]
        public void ServerSettingsTestedAndCancelledLeaveTheCallersConnectorAsItWas()
        {
            RENRATO.DMS.UtilityDialogs.frmMySQLDBSettings loMySQL = new RENRATO.DMS.UtilityDialogs.frmMySQLDBSettings(false);
            RENRATO.DMS.UtilityDialogs.frmMSSQLDBSettings loMSSQL = new RENRATO.DMS.UtilityDialogs.frmMSSQLDBSettings(false);
            CDBConnector loMySQLConnector = new CDBConnector();
            CDBConnector loMSSQLConnector = new CDBConnector();
            loMySQLConnector.DBType = DBTypeEnum.dqtMySQLDB;
            loMSSQLConnector.DBType = DBTypeEnum.dqtMSSQLServerDB;
            // Both connectors start at dbhost with user root, so what the forms change can be
            // compared afterwards.
            loMySQLConnector.DBLocation = loMSSQLConnector.DBLocation = "dbhost";
            loMySQLConnector.UserName = loMSSQLConnector.UserName = "root";
            loMySQL.ConnectionInfo = loMySQLConnector;
            loMSSQL.ConnectionInfo = loMSSQLConnector;
            foreach (Form loForm in new Form[] { loMySQL, loMSSQL })
            {
                // For each form: localhost is entered and tested, the result box is answered with
                // OK, and the form is cancelled.
                RunAnswering(() => loForm.ShowDialog() == DialogResult.OK ? Result.Success : Result.Failure,
                    f =>
                    {
                        FieldOf<Control>(f, "ucmbMachineName").Text = "localhost";
                        f.BeginInvoke(new Action(FieldOf<Button>(f, "ubtnTest").PerformClick));
                        return true;
                    },
                    Answer(DialogResult.OK),
                    Answer(DialogResult.Cancel));
            }
            // Both tests must succeed, and the two result boxes are the only ones.
            Assert.Equal(new[] { StringRes.ConnectionSuccessful, StringRes.ConnectionSuccessful }, moMessages.ToArray());
            // The machine name typed into each form, and the test made with it, must not reach the
            // caller's connector after Cancel.
            Assert.Equal("dbhost", loMySQLConnector.DBLocation);
            Assert.Equal("dbhost", loMSSQLConnector.DBLocation);
        }

        [Fact]
        public void APasswordPolicySavedOnOkIsReadBackAndEnforced()
        {
            int[] laUsers = AddUsers("clerk");
            SDKWrapper loSDK = Login();
            Func<Result> loRun = () =>
            {
                // A new action is made per run and takes the session's ticket instead of a
                // wrapper.
                ActionPasswordPolicy loAction = new ActionPasswordPolicy(PasswordPolicyType.SystemLevel);
                loAction.Ticket = loSDK.SessionContext.Ticket;
                return loAction.Execute();
            };
            Func<Form, string, Infragistics.Win.UltraWinEditors.UltraNumericEditor> loEditor = (f, s) => FieldOf<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, s);

            // logon attempts 2, minimum length 6, OK; then read back, changed and cancelled
            Assert.Equal(Result.Success, RunAnswering(loRun, f =>
            {
                // A new master starts with a minimum password length of 0.
                Assert.Equal(0, loEditor(f, "uneMinPasswordLength").Value);
                loEditor(f, "uneMaxLogonAttempts").Value = 2;
                loEditor(f, "uneMinPasswordLength").Value = 6;
                f.BeginInvoke(new Action(FieldOf<Button>(f, "ubtnOK").PerformClick));
                return true;
            }));
            // The first system event log entry after the save must be the change of password
            // policy.
            Assert.Equal((int)AuditEventEnum.sys_changepasswordpolicy, loSDK.GetSystemEventLog(new CQuery()).Item(0).EventCode.Value);
            Assert.Equal(Result.Failure, RunAnswering(loRun, f =>
            {
                // Maximum age 0, minimum length 6 and maximum logon attempts 2 must come back as
                // saved; 10 is then typed and cancelled, giving Failure.
                Assert.Equal(new object[] { 0, 6, 2 }, new[] { "uneMaxPasswordAge", "uneMinPasswordLength", "uneMaxLogonAttempts" }.Select(s => loEditor(f, s).Value).ToArray());
                loEditor(f, "uneMinPasswordLength").Value = 10;
                return Answer(DialogResult.Cancel)(f);
            }));

            // the engine refuses a 3-character password, takes a 6-character one, and locks at the third wrong password
            Assert.Equal("The password must have at least 6 characters.", Assert.Throws<lanromexException>(() => loSDK.SetUserPassword(laUsers[0], "abc")).Message);
            // A 6-character password is accepted, which also shows that the cancelled 10 was not
            // saved.
            Assert.True(loSDK.SetUserPassword(laUsers[0], "clerk1"));
            SDKWrapper loClerk = NewWrapper();
            // With maximum logon attempts set to 2, clerk is still unlocked before each of the
            // first three wrong passwords and locked after the third.
            for (int i = 1; i <= 3; i++)
            {
                Assert.False(loSDK.GetUser(laUsers[0]).Locked);
                Assert.Throws<lanromexException>(() => loClerk.Login("clerk", "wrong", false));
            }
            Assert.True(loSDK.GetUser(laUsers[0]).Locked);
            // a system-defined user is never locked
            for (int i = 1; i <= 3; i++) Assert.Throws<lanromexException>(() => loClerk.Login("superadmin", "wrong", false));
            // After three wrong passwords superadmin can still sign in with the right one.
            loClerk.Login("superadmin", "superadmin", false);
        }

        [Fact]
        public void AUserWithNoFaxOrEmailPrivilegeIsRefusedAndSuperadminIsNot()
        {
            AddUsers("clerk");
            SDKWrapper loClerk = NewWrapper();
            loClerk.Login("clerk", "clerk", false);
            // Clerk has no fax privilege: one box, answered with OK, and Failure.
            Assert.Equal(Result.Failure, RunAnswering(() => new ActionFax(loClerk, new SelectedItems()).Execute(), Answer(DialogResult.OK)));
            Assert.Contains("You do not have the privilege to fax documents.", moMessages.Single());
            Assert.Equal(Result.Failure, RunAnswering(() => new ActionEmail(loClerk, new SelectedItems()).Execute(), Answer(DialogResult.OK)));
            // The email refusal is the second box overall, at index 1.
            Assert.Contains("You do not have the privilege to email documents.", moMessages[1]);

            // superadmin's role holds both: nothing selected, so nothing is shown
            moMessages.Clear();
            SDKWrapper loSDK = Login();
            // With no steps the tick handler returns at once and answers nothing, so the action
            // has to return without opening any modal window for this run to finish.
            RunAnswering(() => new ActionFax(loSDK, new SelectedItems()).Execute());
            Assert.Empty(moMessages);
        }
    }
}
