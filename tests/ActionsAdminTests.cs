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
    /// The administration, security and information actions (issue 18) run as Observer runs them,
    /// `new ActionX(...).Execute()`, on the stand-in engine in a temporary folder. Message boxes
    /// and the forms the actions open are answered from a timer.
    /// </summary>
    public class ActionsAdminTests : IDisposable
    {
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "ActionsAdminTests_" + Guid.NewGuid().ToString("N"));
        private readonly List<SDKWrapper> moWrappers = new List<SDKWrapper>();
        private readonly List<string> moMessages = new List<string>();

        public ActionsAdminTests()
        {
            Global.AppImagesFolder = Path.Combine(Path.GetDirectoryName(typeof(ActionsAdminTests).Assembly.Location), "_img");
        }

        public void Dispose()
        {
            foreach (SDKWrapper o in moWrappers) o.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        private SDKWrapper Login()
        {
            SDKWrapper o = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrappers.Add(o);
            o.Login("superadmin", "superadmin", false);
            return o;
        }

        /// <summary>Writes users into the master database as the user administration would; gives their IDs.</summary>
        private int[] AddUsers(params string[] paNames)
        {
            Login().Logout();
            Type tConnection = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            List<int> loIDs = new List<int>();
            using (IDbConnection oConnection = (IDbConnection)Activator.CreateInstance(tConnection, "Data Source=" + Path.Combine(msFolder, "master.db3")))
            {
                oConnection.Open();
                foreach (string sName in paNames)
                {
                    string sHash;
                    using (SHA256 oSha = SHA256.Create())
                        sHash = BitConverter.ToString(oSha.ComputeHash(Encoding.UTF8.GetBytes(sName + ":" + sName))).Replace("-", "").ToLowerInvariant();
                    IDbCommand oCommand = oConnection.CreateCommand();
                    oCommand.CommandText = "INSERT INTO tblUsers (UserName, FullName, Password, UserType, PasswordNeverExpires) VALUES (@p0, @p0, @p1, 0, 1); SELECT last_insert_rowid()";
                    foreach (object[] a in new[] { new object[] { "@p0", sName }, new object[] { "@p1", sHash } })
                    {
                        IDbDataParameter oParameter = oCommand.CreateParameter();
                        oParameter.ParameterName = (string)a[0];
                        oParameter.Value = a[1];
                        oCommand.Parameters.Add(oParameter);
                    }
                    loIDs.Add(Convert.ToInt32(oCommand.ExecuteScalar()));
                }
            }
            return loIDs.ToArray();
        }

        private static SelectedItems Items(int piEntityTypeCode, params int[] paIDs)
        {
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
            int liStep = 0;
            HashSet<Form> loBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            loTimer.Tick += delegate
            {
                Form loTop = Application.OpenForms.Cast<Form>().LastOrDefault(f => !loBefore.Contains(f) && f.Visible && f.Modal);
                if (loTop == null || liStep >= paSteps.Length) return;
                if (loTop.GetType().Name == "MessageBoxForm") moMessages.Add(MessageOf(loTop));
                if (paSteps[liStep](loTop)) liStep++;
            };
            loTimer.Start();
            Result leResult;
            try { leResult = poRun(); }
            finally { loTimer.Stop(); loTimer.Dispose(); }
            Assert.Equal(paSteps.Length, liStep);
            return leResult;
        }

        private static Func<Form, bool> Answer(DialogResult peResult)
        {
            return f => { f.DialogResult = peResult; return true; };
        }

        [Fact]
        public void LocksAndUnlocksTwoUsersAndRefusesTheSystemUser()
        {
            int[] laUsers = AddUsers("clerk", "typist");
            SDKWrapper loSDK = Login();

            Result leResult = RunAnswering(() => new ActionLockUser(loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, laUsers)).Execute(),
                Answer(DialogResult.Yes));
            Assert.Equal(Result.Success, leResult);
            Assert.Equal(StringRes.ConfirmLockUser, moMessages[0]);
            Assert.True(loSDK.GetUser(laUsers[0]).Locked);
            Assert.True(loSDK.GetUser(laUsers[1]).Locked);

            // a locked user cannot sign in
            SDKWrapper loClerk = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrappers.Add(loClerk);
            Assert.ThrowsAny<Exception>(() => loClerk.Login("clerk", "clerk", false));

            Assert.Equal(Result.Success, new ActionUnlockUser(loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, laUsers)).Execute());
            Assert.False(loSDK.GetUser(laUsers[0]).Locked);
            Assert.False(loSDK.GetUser(laUsers[1]).Locked);

            // superadmin alone: the code's own message, nothing locked
            int liSuperadmin = loSDK.LoggedInUser.UserID;
            moMessages.Clear();
            leResult = RunAnswering(() => new ActionLockUser(loSDK, Items((int)EntityTypeCodeEnum.UserEntityTypeCode, liSuperadmin)).Execute(),
                Answer(DialogResult.Yes), Answer(DialogResult.OK));
            Assert.Equal(Result.Failure, leResult);
            Assert.Equal(StringRes.CannotLockSystemDefinedUser, moMessages[1]);
            Assert.False(loSDK.GetUser(liSuperadmin).Locked);
        }
    }
}
