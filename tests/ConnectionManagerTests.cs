/*
 * Tests the connection manager window end to end against a fresh master database in a per-test
 * temporary folder. Each test builds an SDKWrapper and its metadata through Program's own private
 * CreateMetaDataCollections, then constructs the window. ShowAnswering answers the modal login
 * form, and any message box that follows, from a timer. Once logged in, tests read the window's
 * single UltraGrid, click toolbar items by caption, and compare the grid rows with
 * GetConnectedUsers. Every test closes and disposes the window in finally, and Dispose removes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using idms20;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.ConnectionManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The Connection Manager's window as Program builds it, on a new master database in a
    /// temporary folder: shown (not run), its login dialog answered from a timer, then driven
    /// through its toolbar.
    /// </summary>
    public class ConnectionManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own folder and
        /// therefore its own database.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "ConnectionManagerTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every form the timer hands to a step is appended here, in the order seen.
        /// </summary>
        private readonly List<Form> moSeenForms = new List<Form>();

        public ConnectionManagerTests()
        {
            // Set in the constructor so the images folder next to the test assembly is in place
            // before any form is built.
            Global.AppImagesFolder = Path.Combine(Path.GetDirectoryName(typeof(ConnectionManagerTests).Assembly.Location), "_img");
        }

        public void Dispose()
        {
            // The recursive delete swallows only IOException, such as a file still held open.
            // Other exceptions still fail the test.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        private SDKWrapper NewWrapper()
        {
            // Wrappers made here share the folder, the program's name and version, and the
            // dtATREGAPP type, so they act as sessions of this same program on one database.
            return new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
        }

        /// <summary>The metadata read by Program.CreateMetaDataCollections itself.</summary>
        private static MetaDataManager CreateMetaData(SDKWrapper poSDKWrapper)
        {
            MetaDataManager loMgr = new MetaDataManager(poSDKWrapper);
            // GetMethod returns null if the name or binding flags stop matching, and Invoke then
            // throws, so a renamed method fails here.
            MethodInfo loMethod = typeof(frmConnectionManager).Assembly.GetType("RENRATO.DMS.ConnectionManager.Program")
                .GetMethod("CreateMetaDataCollections", BindingFlags.NonPublic | BindingFlags.Static);
            // The arguments go in the order (manager, wrapper), and the method must report
            // success.
            Assert.True((bool)loMethod.Invoke(null, new object[] { loMgr, poSDKWrapper }));
            return loMgr;
        }

        private static string TicketOf(SDKWrapper poWrapper)
        {
            return poWrapper.SessionContext.Ticket.TicketID;
        }

        private static IEnumerable<Control> All(Control poParent)
        {
            // The walk is depth-first and yields each control before its descendants, so toolbars
            // and grids nested in panels are found.
            foreach (Control lo in poParent.Controls)
            {
                yield return lo;
                foreach (Control loChild in All(lo)) yield return loChild;
            }
        }

        private static void ClickTool(Form poForm, string psCaption)
        {
            // The item is matched by exact Text across every ToolStrip. First throws when none
            // matches, which fails the test, and PerformClick runs the Click handlers
            // synchronously.
            ToolStripItem loItem = All(poForm).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == psCaption);
            loItem.PerformClick();
        }

        /// <summary>Clicks the login form's evaluation link, as a user does.</summary>
        private static void ClickEvaluationLink(frmLogin poLogin)
        {
            // The chosen label is the first visible one that has at least one link.
            UltraFormattedLinkLabel loLink = All(poLogin).OfType<UltraFormattedLinkLabel>().First(l => l.Links.Count > 0 && l.Visible);
            // OnLinkClicked is protected, so reflection raises it with the first link, as a user
            // click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(loLink, new object[] { new LinkLabelLinkClickedEventArgs(loLink.Links[0]) });
        }

        /// <summary>
        /// Shows the window (its Shown handler opens the modal login form) with a timer that
        /// hands each modal form opened on the way to the step given, until the steps are done.
        /// </summary>
        private void ShowAnswering(Form poForm, params Func<Form, bool>[] paSteps)
        {
            // Counts completed steps. The tick delegate captures it, and the assertion after Show
            // reads it.
            int liStep = 0;
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            loTimer.Tick += delegate
            {
                // Application.OpenForms lists forms in opening order, so LastOrDefault is the most
                // recently opened visible form other than the window. A step that returns false
                // gets the same form again on a later tick, and once every step is done, ticks do
                // nothing.
                Form loTop = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != poForm && f.Visible);
                if (loTop == null || liStep >= paSteps.Length) return;
                moSeenForms.Add(loTop);
                if (paSteps[liStep](loTop)) liStep++;
            };
            loTimer.Start();
            // The assertion below only holds if every modal form was opened and answered before
            // Show returned.
            poForm.Show();
            loTimer.Stop();
            // Stopped and disposed so no stray tick reaches forms from a later test.
            loTimer.Dispose();
            // Fails when a step never ran, for example because an expected form never appeared.
            Assert.Equal(paSteps.Length, liStep);
        }

        private static UltraGrid GridOf(Form poForm)
        {
            // Single throws if the window holds no grid or more than one.
            return All(poForm).OfType<UltraGrid>().Single();
        }

        private static List<string> UsersListed(UltraGrid poGrid)
        {
            // Convert.ToString turns a null cell value into an empty string rather than throwing.
            return poGrid.Rows.Select(r => Convert.ToString(r.Cells["User"].Value)).ToList();
        }

        [Fact]
        public void ListsTheSessionsAndDisconnectsTheOtherOne()
        {
            SDKWrapper loSDK = NewWrapper();
            MetaDataManager loMgr = CreateMetaData(loSDK);

            // another program's session, already there when the window starts
            SDKWrapper loOther = new SDKWrapper(msFolder, "Web", AppTypeEnum.atDmsWebApp);
            // Logged in before the window exists, so this session is there at the first load.
            loOther.Login("superadmin", "superadmin", false);

            frmConnectionManager loForm = new frmConnectionManager(loMgr, loSDK);
            try
            {
                ShowAnswering(loForm, f =>
                {
                    frmLogin loLogin = (frmLogin)f;
                    // The evaluation link fills the user name, checked below, before Login is
                    // clicked.
                    ClickEvaluationLink(loLogin);
                    Assert.Equal("superadmin", loLogin.utxtUserName.Text);
                    loLogin.ubtnLogin.PerformClick();
                    return true;
                });

                UltraGrid loGrid = GridOf(loForm);
                // Two rows: the other program's session and the window's own.
                Assert.Equal(2, loGrid.Rows.Count);
                Assert.Equal(new[] { "superadmin", "superadmin" }, UsersListed(loGrid));
                // After loading, the first row is selected and it is the only selection.
                Assert.True(loGrid.Rows[0].Selected);
                Assert.Equal(1, loGrid.Selected.Rows.Count);

                // select the other program's session and disconnect it from the toolbar
                UltraGridRow loOtherRow = loGrid.Rows.Single(r => Convert.ToString(r.Cells["AppName"].Value) == StringRes.WebClient);
                // Cleared first, otherwise the default-selected own row would be disconnected too.
                loGrid.ClearSelection();
                loOtherRow.Selected = true;
                ClickTool(loForm, "Disconnect User");

                // The grid is requeried after a disconnect. The one session left is the window's
                // own, matched by ticket.
                Assert.Equal(1, loGrid.Rows.Count);
                CConnectedUsers loLeft = loSDK.GetConnectedUsers();
                Assert.Equal(1, loLeft.Count);
                Assert.Equal(TicketOf(loSDK), loLeft.Item(0).OID);

                // a session opened since shows after Refresh
                SDKWrapper loThird = NewWrapper();
                loThird.Login("superadmin", "superadmin", false);
                // A session opened after the load stays invisible until Refresh requeries.
                Assert.Equal(1, loGrid.Rows.Count);
                ClickTool(loForm, "Refresh");
                Assert.Equal(2, loGrid.Rows.Count);
                loThird.Logout();
            }
            finally
            {
                loForm.Close();
                loForm.Dispose();
            }

            // closing the window logged its session out
            loOther.ServiceLogin();
            Assert.Equal(0, loOther.GetConnectedUsers().Count);
            loOther.Logout();
        }

        [Fact]
        public void DisconnectingOwnSessionIsRefusedAndTheGridIsNotRequeried()
        {
            SDKWrapper loSDK = NewWrapper();
            MetaDataManager loMgr = CreateMetaData(loSDK);
            frmConnectionManager loForm = new frmConnectionManager(loMgr, loSDK);
            try
            {
                ShowAnswering(loForm, f =>
                {
                    frmLogin loLogin = (frmLogin)f;
                    loLogin.utxtUserName.Text = "superadmin";
                    loLogin.utxtPassword.Text = "superadmin";
                    loLogin.ubtnLogin.PerformClick();
                    return true;
                });
                UltraGrid loGrid = GridOf(loForm);
                // Only the window's own session exists at load.
                Assert.Equal(1, loGrid.Rows.Count);

                // a session opened since the load is not shown, because no requery follows
                SDKWrapper loOther = NewWrapper();
                loOther.Login("superadmin", "superadmin", false);
                // The selected row is still the default first one, the window's own session, so
                // this click targets it.
                ClickTool(loForm, "Disconnect User");

                // One row and two live sessions show that nothing was disconnected and no requery
                // ran, since a requery would have listed the second session.
                Assert.Equal(1, loGrid.Rows.Count);
                Assert.Equal(2, loSDK.GetConnectedUsers().Count);
                loOther.Logout();
            }
            finally
            {
                loForm.Close();
                loForm.Dispose();
            }
        }

        [Fact]
        public void EmptyUserNameGetsTheFormsMessageAndTheLoginFormStaysOpen()
        {
            SDKWrapper loSDK = NewWrapper();
            MetaDataManager loMgr = CreateMetaData(loSDK);
            frmConnectionManager loForm = new frmConnectionManager(loMgr, loSDK);
            frmLogin loLoginSeen = null;
            try
            {
                ShowAnswering(loForm,
                    f =>
                    {
                        loLoginSeen = (frmLogin)f;
                        // The name is whitespace only, which must count as empty.
                        loLoginSeen.utxtUserName.Text = "   ";
                        // clicked once this tick is over, so the message box's loop runs the timer
                        loLoginSeen.BeginInvoke(new Action(loLoginSeen.ubtnLogin.PerformClick));
                        return true;
                    },
                    f =>
                    {
                        // the message box over the login form, with the program's title
                        Assert.IsNotType<frmLogin>(f);
                        // A message box, titled with the program's name and version. Closing it
                        // returns to the login form.
                        Assert.Equal(Global.AppNameVersion, f.Text);
                        f.Close();
                        return true;
                    },
                    f =>
                    {
                        // The same login form is still open and nobody is logged in, so the empty
                        // name was rejected without closing it.
                        Assert.Same(loLoginSeen, f);
                        Assert.Null(loSDK.LoggedInUser);
                        loLoginSeen.utxtUserName.Text = "superadmin";
                        loLoginSeen.utxtPassword.Text = "superadmin";
                        loLoginSeen.ubtnLogin.PerformClick();
                        return true;
                    });

                // After a valid login, the grid shows only the window's own session.
                Assert.Equal(1, GridOf(loForm).Rows.Count);
            }
            finally
            {
                loForm.Close();
                loForm.Dispose();
            }
        }
        [Fact]
        public void GridLoadedAgainKeepsOneRowASessionAndSelectedItemsCarryTheTicket()
        {
            SDKWrapper loSDK = NewWrapper();
            MetaDataManager loMgr = CreateMetaData(loSDK);
            // Logs in directly with no window, then loads that user's settings for the view.
            loSDK.Login("superadmin", "superadmin", false);
            loMgr.LoadUserSystemSettings(loSDK.LoggedInUser.UserID);

            using (Panel loPanel = new Panel())
            {
                IMultiItemView loView = MIViewClassFactory.CreateMultiItemView("mivGrid");
                loView.Initialize(loMgr, loSDK, loPanel, null, false);
                // Loading twice with ColumnAndData must not duplicate rows or columns.
                loView.Load(ItemTypeConstants.ConnectedUser, string.Empty, null, string.Empty, 0, LoadMode.ColumnAndData);
                loView.Load(ItemTypeConstants.ConnectedUser, string.Empty, null, string.Empty, 0, LoadMode.ColumnAndData);

                // One session gives exactly one item ID, 1, even after the second load.
                Assert.Equal(new List<int> { 1 }, loView.ItemIDList);
                // The view itself selects nothing on load; the window's first-row selection comes
                // from the window.
                Assert.Empty(loView.GetSelectedItems());
                loView.SelectItem(0);
                SelectedItems loSelected = loView.GetSelectedItems();
                Assert.Single(loSelected);
                // A selected connected-user item carries the session's ticket ID as its
                // EntityItemIDName.
                Assert.Equal(TicketOf(loSDK), loSelected[0].EntityItemIDName);

                loView.Clear(ClearMode.ContentOnly);
                // Clearing content also empties the selection.
                Assert.Empty(loView.GetSelectedItems());
            }
            loSDK.Logout();
        }
    }
}
