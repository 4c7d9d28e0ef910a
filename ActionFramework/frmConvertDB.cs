/*
 * A modal dialog that copies the currently open database, and then its thumbnail cache database,
 * into a different database type through the SDK's migration wrapper. On load it reads the open
 * database's connector, shows its type and whether it is the session's master database, and offers
 * the other two types. Picking a type opens that type's settings dialog, which fills the
 * destination connector. Convert validates the input, runs the migration behind a progress window
 * fed by the wrapper's Progress event, and then either writes an encrypted multi-user config file
 * (master database) or saves the new connector through the SDK (other databases).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;
using System.IO;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using idms20;

using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// The Convert DB dialog form.
	/// </summary>
	public partial class frmConvertDB : frmBase
	{
		#region Instance Variables
		/// <summary>
		/// Shared SDK access; its DB connector is the source, and its migration wrapper raises the
		/// progress events handled below.
		/// </summary>
		private SDKWrapper moSDKWrapper;
		/// <summary>
		/// Set only in the Load handler; it decides whether the config folder is shown, validated
		/// and written, and it is passed to the SQL Server and MySQL settings dialogs.
		/// </summary>
		private bool mbCurrentDBIsMasterDB;
		private frmProgress mfrmProgress;
		/// <summary>
		/// True only while ubtnConvert_Click is converting; the progress window's closing handler
		/// reads it to refuse closing.
		/// </summary>
		private bool mbActionInProgress;
		private CDBConnector moSrcDBConnector;
		/// <summary>
		/// Destination connection settings; each settings dialog receives it and replaces it with
		/// its own result on OK.
		/// </summary>
		private CDBConnector moDstDBConnector;
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components;
		private UltraButton ubtnHelp;
		private UltraButton ubtnCancel;
		private UltraButton ubtnConvert;
		private UltraTextEditor utxtConfigFile;
		private UltraLabel ulblFileStore;
		private UltraComboEditor ucmbDBType;
		private UltraLabel ulblDBType;
		private UltraLabel ultraLabel1;
		private UltraLabel ulblCurrentDBType;
		private UltraLabel ultraLabel2;
		private UltraLabel ulblIsMasterDB;
		private UltraGroupBox ugpbxDBStatus;
		private UltraGroupBox ugpbxDBDetails;
		private UltraTextEditor utxtDBName;
		private UltraLabel ulblDBName;
		#endregion

		/// <summary>
		/// The constructor.
		/// </summary>
		public frmConvertDB(SDKWrapper poSDKWrapper)
		{
			InitializeComponent();

			BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

			moSDKWrapper = poSDKWrapper;
			// The handler writes to mfrmProgress, which exists only once Convert has been clicked
			// and stays open while ConvertDB runs.
			moSDKWrapper.MigrationWrapper.Progress += new System.EventHandler<RENRATO.DMS.SDK.MigrateProgressEventArgs>(this.MigrationWrapper_Progress);

			moSrcDBConnector = moSDKWrapper.DB.DBConnector;
			moDstDBConnector = new CDBConnectorClass();
			// Starting as an invalid type makes the first pick of any real type differ from it, so
			// that pick always opens a settings dialog.
			moDstDBConnector.DBType = DBTypeEnum.DBTypeInvalid;

			mbActionInProgress = false;
		}

		//=====================================================================
		#region Initialization routines
		//=====================================================================
		#region FillDBTypes
		/// <summary>
		/// Populate DBType combobox.
		/// </summary>
		private void FillDBTypes(DBTypeEnum peCurrentDBType)
		{
			// Lists only the two types other than the current one; any other source type leaves
			// the list empty.
			ucmbDBType.Items.Clear();

			switch (peCurrentDBType)
			{
				case DBTypeEnum.dqtMSAccessDB:
					ucmbDBType.Items.Add(DBTypeEnum.dqtMSSQLServerDB, StringRes.MSSQLServer);
					ucmbDBType.Items.Add(DBTypeEnum.dqtMySQLDB, StringRes.MySQL);
					break;
				case DBTypeEnum.dqtMSSQLServerDB:
					ucmbDBType.Items.Add(DBTypeEnum.dqtMSAccessDB, StringRes.MSAccess);
					ucmbDBType.Items.Add(DBTypeEnum.dqtMySQLDB, StringRes.MySQL);
					break;
				case DBTypeEnum.dqtMySQLDB:
					ucmbDBType.Items.Add(DBTypeEnum.dqtMSAccessDB, StringRes.MSAccess);
					ucmbDBType.Items.Add(DBTypeEnum.dqtMSSQLServerDB, StringRes.MSSQLServer);
					break;
			}
		}
		#endregion
		#endregion Initialization

		//=====================================================================
		#region Private routines
		//=====================================================================

		#region GetThumbsDBConnector
		/// <summary>
		/// Given a DB connector it returns a thumbnail cache DB connector.
		/// </summary>
		private CDBConnector GetThumbsDBConnector(CDBConnector poDBConnector)
		{
			CDBConnector oThumbsDBConnector = new CDBConnectorClass();

			oThumbsDBConnector.AuthenticationMode = poDBConnector.AuthenticationMode;
			oThumbsDBConnector.DBLocation = poDBConnector.DBLocation;
			// The cache database is named after the main one with any extension removed, e.g.
			// "Archive.gxdb" gives "Archive_cache" and "Archive" gives the same.
			oThumbsDBConnector.DBName = System.IO.Path.GetFileNameWithoutExtension(poDBConnector.DBName) + "_cache";
			oThumbsDBConnector.DBType = poDBConnector.DBType;
			oThumbsDBConnector.InteractiveLogin = poDBConnector.InteractiveLogin;
			oThumbsDBConnector.NetworkProtocol = poDBConnector.NetworkProtocol;
			oThumbsDBConnector.Password = poDBConnector.Password;
			oThumbsDBConnector.Port = poDBConnector.Port;
			oThumbsDBConnector.UserName = poDBConnector.UserName;

			return oThumbsDBConnector;
		}
		#endregion

		#region ShowSettingsDialog
		/// <summary>
		/// Returns whether the user confirmed settings for the given type; a type outside the three
		/// handled leaves it false without showing anything.
		/// </summary>
		private bool ShowSettingsDialog(DBTypeEnum peDBType)
		{
			bool bRetVal = false;

			if (peDBType == DBTypeEnum.dqtMSAccessDB)
			{
				bRetVal = ShowAccessSettings();
			}
			else if (peDBType == DBTypeEnum.dqtMSSQLServerDB)
			{
				bRetVal = ShowSQLServerSettings();
			}
			else if (peDBType == DBTypeEnum.dqtMySQLDB)
			{
				bRetVal = ShowMySQLSettings();
			}

			return bRetVal;
		}
		#endregion ShowSettingsDialog

		#region ShowAccessSettings
		/// <summary>
		/// Show the MS Access settings dialog.
		/// </summary>
		private bool ShowAccessSettings()
		{
			bool bRetVal = false;

			// On Cancel moDstDBConnector keeps its previous value, so earlier settings survive a
			// dismissed dialog.
			frmMSAccessDBSettings frmSettings = new frmMSAccessDBSettings();

			frmSettings.ConnectionInfo = moDstDBConnector;

			if (frmSettings.ShowDialog(this) == DialogResult.OK)
			{
				moDstDBConnector = frmSettings.ConnectionInfo;
				bRetVal = true;
			}

			return bRetVal;
		}
		#endregion

		#region ShowSQLServerSettings
		/// <summary>
		/// Show the DMS Manager MS SQL Server settings dialog.
		/// </summary>
		private bool ShowSQLServerSettings()
		{
			bool bRetVal = false;

			// The master-database flag goes to the SQL Server dialog, and to the MySQL dialog
			// below; the Access dialog receives no such flag.
			frmMSSQLDBSettings frmSettings = new frmMSSQLDBSettings(mbCurrentDBIsMasterDB);

			frmSettings.ConnectionInfo = moDstDBConnector;

			if (frmSettings.ShowDialog(this) == DialogResult.OK)
			{
				moDstDBConnector = frmSettings.ConnectionInfo;
				bRetVal = true;
			}

			return bRetVal;
		}
		#endregion

		#region ShowMySQLSettings
		/// <summary>
		/// Show the MySQL settings dialog.
		/// </summary>
		private bool ShowMySQLSettings()
		{
			bool bRetVal = false;

			frmMySQLDBSettings frmSettings = new frmMySQLDBSettings(mbCurrentDBIsMasterDB);

			frmSettings.ConnectionInfo = moDstDBConnector;

			if (frmSettings.ShowDialog(this) == DialogResult.OK)
			{
				moDstDBConnector = frmSettings.ConnectionInfo;
				bRetVal = true;
			}

			return bRetVal;
		}
		#endregion

		#region ConvertDB
		/// <summary>
		/// Create a DB to DB connection, used when we are migrating data from one
		/// database type to another.
		/// </summary>
		private bool ConvertDB()
		{
			bool bRetVal = false;

			// Both strings are built outside the try, so an exception here reaches
			// ubtnConvert_Click, whose finally still closes the progress window.
			string sSourceConnection = moSDKWrapper.GenerateConnectionString(moSrcDBConnector);
			string sConnection = moSDKWrapper.GenerateConnectionString(moDstDBConnector);

			try
			{
				// The return value reflects only this main migration; the cache migration below
				// runs only after it succeeds and its result is not checked.
				bRetVal = moSDKWrapper.MigrationWrapper.MigrateDB(sSourceConnection, sConnection, false);

				if (bRetVal)
				{
					// Migrate the cache database
					CDBConnector oThumbsDBConnector = GetThumbsDBConnector(moSrcDBConnector);
					string sThumbSourceConnection = moSDKWrapper.GenerateConnectionString(oThumbsDBConnector);

					oThumbsDBConnector = GetThumbsDBConnector(moDstDBConnector);
					string sThumbConnection = moSDKWrapper.GenerateConnectionString(oThumbsDBConnector);

					moSDKWrapper.MigrationWrapper.MigrateDB(sThumbSourceConnection, sThumbConnection, false);
				}
			}
			catch (lanromexException errMigrate)
			{
				ErrorDisplay.ShowError(errMigrate);
			}
			catch (Exception err)
			{
				// Any other exception is wrapped as a critical error with code 0 so that it is
				// shown through the same error display.
				lanromexException errMigrate = new lanromexException(
					err.Message, err.Source, err, 0, false, ErrorLevel.Critical);
				
				ErrorDisplay.ShowError(errMigrate);
			}

			return bRetVal;
		}
		#endregion

		#region ValidateData
		/// <summary>
		/// Check the dialog data.
		/// </summary>
		private bool ValidateData()
		{
			string sDBName = utxtDBName.Text.Trim();
			if (string.IsNullOrEmpty(sDBName))
			{
				MessageBox.Show(this, StringRes.MustEnterDBName, Global.AppNameVersion,
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				utxtDBName.Focus();
				return false;
			}

			// SelectedIndex is -1 when no item is chosen, including after a cancelled settings
			// dialog cleared the selection.
			if (ucmbDBType.SelectedIndex == -1)
			{
				MessageBox.Show(this, StringRes.MustSpecifyDBType, Global.AppNameVersion,
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ucmbDBType.Focus();
				return false;
			}

			if (mbCurrentDBIsMasterDB)
			{
				string sConfigLocation = utxtConfigFile.Text.Trim();
				if (string.IsNullOrEmpty(sConfigLocation))
				{
					MessageBox.Show(this, StringRes.MustSpecifyLocationForConfigFile, Global.AppNameVersion,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					utxtConfigFile.Focus();
					return false;
				}

				// Answering Yes only lets validation pass; the folder itself is created after a
				// successful conversion in ubtnConvert_Click.
				if (!Directory.Exists(sConfigLocation))
				{
					if (MessageBox.Show(this, Global.R1(StringRes.FolderDoesNotExistCreateNow1, sConfigLocation),
						Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
				}
			}

			return true;
		}
		#endregion

		#region CreateMultiUserConfigFile
		/// <summary>
		/// Create the multi-user config file.
		/// </summary>
		private static void CreateMultiUserConfigFile(string psDstFolder, CDBConnector poDBConnector)
		{
			StringBuilder oBuf = new StringBuilder();

			try
			{
				WodcryptWrapper oEncrypter = new WodcryptWrapper();

				// One KEY=value line per setting with key names taken from the wrapper; enum
				// settings are written as their integer values.
				oBuf.Append(oEncrypter.KEY_DBTYPE + "=");
				oBuf.AppendLine(Convert.ToString((int)poDBConnector.DBType));

				oBuf.Append(oEncrypter.KEY_USERNAME + "=");
				oBuf.AppendLine(poDBConnector.UserName);

				oBuf.Append(oEncrypter.KEY_PASSWORD + "=");
				// The password is stored only in Blowfish-encrypted form, and the key is written
				// with an empty value when no password is set.
				if (poDBConnector.IsPasswordSet)
				{
					oBuf.AppendLine(oEncrypter.EncryptTextUsingBlowfish(poDBConnector.Password));
				}
				oBuf.AppendLine();

				oBuf.Append(oEncrypter.KEY_PROTOCOL + "=");
				oBuf.AppendLine(Convert.ToString((int)poDBConnector.NetworkProtocol));

				oBuf.Append(oEncrypter.KEY_PORT + "=");
				oBuf.AppendLine(poDBConnector.Port);

				oBuf.Append(oEncrypter.KEY_DBLOCATION + "=");
				oBuf.AppendLine(poDBConnector.DBLocation);

				oBuf.Append(oEncrypter.KEY_DBNAME + "=");
				oBuf.AppendLine(poDBConnector.DBName);

				oBuf.Append(oEncrypter.KEY_AUTH_MODE + "=");
				oBuf.AppendLine(Convert.ToString((int)poDBConnector.AuthenticationMode));

				oBuf.Append(oEncrypter.KEY_DBVERSION + "=");
				oBuf.AppendLine(poDBConnector.DBVersion);

				oBuf.Append(oEncrypter.KEY_DB_ATTRIBUTE + "=");
				oBuf.AppendLine(poDBConnector.DBAttributeMask.ToString());
				
				oBuf.Append(oEncrypter.KEY_IS_ASSOCIATED + "=");
				oBuf.AppendLine(poDBConnector.IsAssociated ? "1" : "0");

				// Trailing backslashes are trimmed before joining, so "C:\Cfg\" and "C:\Cfg" both
				// give "C:\Cfg\multi-user.gdx".
				string sFileName = psDstFolder.TrimEnd(new char[] { '\\' }) + "\\" + "multi-user.gdx";

				// The whole key/value text is passed at once and is written to the file by the
				// wrapper.
				oEncrypter.EncryptMultiUserConfig(sFileName, oBuf.ToString());
			}
			catch (lanromexException errDMS)
			{
				ErrorDisplay.ShowError(errDMS);
			}
		}
		#endregion

		#endregion Private routines

		//=====================================================================
		#region Dialog Level Events
		//=====================================================================

		#region frmConvertDB_Load
		private void frmConvertDB_Load(object sender, EventArgs e)
		{
			switch (moSrcDBConnector.DBType)
			{
				case DBTypeEnum.dqtMSAccessDB:
					ulblCurrentDBType.Text = StringRes.MSAccess;
					// Access names are shown without their file extension; the extension is added
					// back in ubtnConvert_Click.
					utxtDBName.Text = Path.GetFileNameWithoutExtension(moSrcDBConnector.DBName);
					break;

				case DBTypeEnum.dqtMSSQLServerDB:
					ulblCurrentDBType.Text = StringRes.MSSQLServer;
					utxtDBName.Text = moSrcDBConnector.DBName;
					break;

				case DBTypeEnum.dqtMySQLDB:
					ulblCurrentDBType.Text = StringRes.MySQL;
					utxtDBName.Text = moSrcDBConnector.DBName;
					break;
			}

			// The open database counts as the master one when its GUID equals the session master's
			// GUID, ignoring case.
			if (string.Compare(moSrcDBConnector.DBGUID, moSDKWrapper.SessionContext.MasterDB.DBGUID, true) == 0)
			{
				mbCurrentDBIsMasterDB = true;
			}

			ulblIsMasterDB.Text = mbCurrentDBIsMasterDB ? StringRes.Yes : StringRes.No;

			// The destination starts with the source's displayed name until the user edits the
			// name field.
			moDstDBConnector.DBName = utxtDBName.Text;

			FillDBTypes(moSrcDBConnector.DBType);

			// Outside the master database the config folder field is hidden and the group box and
			// form shrink to their minimum sizes, e.g. the group box from 209 to 146 pixels high.
			if (! mbCurrentDBIsMasterDB)
			{
				utxtConfigFile.Visible = false;
				ugpbxDBDetails.Size = ugpbxDBDetails.MinimumSize;
				Size = this.MinimumSize;
			}
		}
		#endregion
		//=====================================================================
		#region ucmbDBType_AfterCloseUp
		/// <summary>
		/// Check to see if the user has selected a new DBType and if so
		/// ask him to define the new info and check their entries.
		/// </summary>
		private void ucmbDBType_AfterCloseUp(object sender, System.EventArgs e)
		{
			UltraComboEditor oUCmb = (UltraComboEditor)sender;

			if (oUCmb.SelectedIndex == -1) return;

			DBTypeEnum oSelectedDBType = (DBTypeEnum)oUCmb.SelectedItem.DataValue;

			if (oSelectedDBType != moDstDBConnector.DBType)
			{
				if (! ShowSettingsDialog(oSelectedDBType))
				{
					// On cancel the selection returns to the item matching the destination's
					// current type; while that type is still the initial invalid one nothing
					// matches, so the index becomes -1 and the list is cleared.
					int iPreviousIndex = -1;
					for (int i = 0; i < oUCmb.Items.Count; i++)
					{
						if ((DBTypeEnum)oUCmb.Items[i].DataValue == moDstDBConnector.DBType)
						{
							iPreviousIndex = i;
							break;
						}
					}
					oUCmb.SelectedIndex = iPreviousIndex;
				}
			}
		}
		#endregion ucmbDBType_AfterCloseUp
		#region ucmbDBType_EditorButtonClick
		/// <summary>
		/// Show the settings dialog to configure the specified database type.
		/// </summary>
		private void ucmbDBType_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			UltraComboEditor oUCmb = (UltraComboEditor)sender;

			// The "..." button reopens the settings for the selected type; its result is ignored
			// because a cancel leaves the earlier settings in place.
			if (oUCmb.SelectedIndex >= 0)
			{
				DBTypeEnum oSelectedDBType = (DBTypeEnum)oUCmb.SelectedItem.DataValue;

				ShowSettingsDialog(oSelectedDBType);
			}
		}
		#endregion ucmbDBType_EditorButtonClick
		//=====================================================================
		#region ubtnConvert_Click
		/// <summary>
		/// Converts the database into the chosen type; for the master database the multi-user
		/// config file is then written to the chosen folder. Only a successful conversion closes
		/// the dialog with OK.
		/// </summary>
		private void ubtnConvert_Click(object sender, EventArgs e)
		{
			// None keeps the form open on every path except a successful conversion, which sets OK
			// below.
			DialogResult = DialogResult.None;

			if (!ValidateData()) return;

			moDstDBConnector.DisplayName = utxtDBName.Text.Trim();
			moDstDBConnector.Description = moSrcDBConnector.Description;
			string sDBName = utxtDBName.Text.Trim();
			// Access databases get a ".gxdb" suffix unless one is already there in any case, e.g.
			// "Archive" becomes "Archive.gxdb" and "Archive.GXDB" is unchanged.
			if ((moDstDBConnector.DBType == DBTypeEnum.dqtMSAccessDB) && (!sDBName.EndsWith(".gxdb", StringComparison.CurrentCultureIgnoreCase)))
			{
				sDBName += ".gxdb";
			}
			moDstDBConnector.DBName = sDBName;

			Cursor = Cursors.WaitCursor;
			mbActionInProgress = true;
			mfrmProgress = new frmProgress();
			mfrmProgress.Max = 100;
			mfrmProgress.ShowCancelButton = false;
			mfrmProgress.Text = StringRes.ConvertingDB;
			mfrmProgress.ProgressClosing += new EventHandler<CancelEventArgs>(mfrmProgress_ProgressClosing);
			mfrmProgress.Show(this);
			// Pumps messages once so the progress window is painted before the migration runs on
			// this thread.
			Application.DoEvents();

			try
			{
				if (ConvertDB())
				{
					// ValidateData let a missing config folder through once the user agreed to
					// create it, so it is made here.
					if (mbCurrentDBIsMasterDB)
					{
						string sConfigLocation = utxtConfigFile.Text.Trim();
						Directory.CreateDirectory(sConfigLocation);
						CreateMultiUserConfigFile(sConfigLocation, moDstDBConnector);
					}
					else
					{
						// The converted database joins the list of databases under its name, as a new one does.
						moSDKWrapper.SaveDB(moDstDBConnector);
					}
					DialogResult = DialogResult.OK;
				}
			}
			finally
			{
				// The flag is cleared before Close because the closing handler would otherwise
				// cancel the close.
				mbActionInProgress = false;
				mfrmProgress.Close();
				Cursor = Cursors.Default;
			}
		}
		#endregion ubtnConvert_Click
		//=====================================================================

		#region mfrmProgress_ProgressClosing
		/// <summary>
		/// Prevent user from cancelling the action while it is in progress.
		/// </summary>
		private void mfrmProgress_ProgressClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps the progress window open while the conversion runs.
			e.Cancel = mbActionInProgress;
		}
		#endregion mfrmProgress_ProgressClosing

		#region MigrationWrapper_Progress
		/// <summary>
		/// Event handler for the progress reported by the SDK.
		/// </summary>
		private void MigrationWrapper_Progress(object sender, MigrateProgressEventArgs e)
		{
			mfrmProgress.Value = e.PercentComplete;
			// Pumping messages lets the progress bar repaint while the migration keeps this thread
			// busy.
			Application.DoEvents();
		}
		#endregion MigrationWrapper_Progress

		#region utxtConfigFile_EditorButtonClick
		private void utxtConfigFile_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			UltraTextEditor oUTxt = (UltraTextEditor)sender;

			FolderBrowserDialog oFolderDlg = new FolderBrowserDialog();

			// The browser starts at the desktop; on Cancel the field keeps its current text.
			oFolderDlg.RootFolder = Environment.SpecialFolder.Desktop;
			oFolderDlg.ShowNewFolderButton = true;

			DialogResult oResult = oFolderDlg.ShowDialog();
			if (oResult == DialogResult.OK)
			{
				oUTxt.Text = oFolderDlg.SelectedPath;
			}
		}
		#endregion
		//=====================================================================
		#region ubtnHelp_Click
		private void ubtnHelp_Click(object sender, EventArgs e)
		{
			// Opens the application help file at its index, with no owner control.
			Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
		}
		#endregion ubtnHelp_Click
		#endregion Dialog Level Events

		//=====================================================================
		#region Windows Form Designer generated code
		//=====================================================================

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components before the base form is disposed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the two group boxes and the buttons; the Browse and "..." editor buttons are
		/// wired to the handlers above, and Cancel closes the form through its DialogResult without
		/// a handler.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ubtnConvert = new Infragistics.Win.Misc.UltraButton();
			this.utxtConfigFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulblFileStore = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbDBType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ulblDBType = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulblCurrentDBType = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ulblIsMasterDB = new Infragistics.Win.Misc.UltraLabel();
			this.ugpbxDBStatus = new Infragistics.Win.Misc.UltraGroupBox();
			this.ugpbxDBDetails = new Infragistics.Win.Misc.UltraGroupBox();
			this.utxtDBName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulblDBName = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.utxtConfigFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbDBType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxDBStatus)).BeginInit();
			this.ugpbxDBStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxDBDetails)).BeginInit();
			this.ugpbxDBDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtDBName)).BeginInit();
			this.SuspendLayout();
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ubtnHelp.Location = new System.Drawing.Point(11, 323);
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
			this.ubtnHelp.TabIndex = 21;
			this.ubtnHelp.Text = "&Help";
			this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(273, 323);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 20;
			this.ubtnCancel.Text = "&Cancel";
			// 
			// ubtnConvert
			// 
			this.ubtnConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnConvert.Location = new System.Drawing.Point(192, 323);
			this.ubtnConvert.Name = "ubtnConvert";
			this.ubtnConvert.Size = new System.Drawing.Size(75, 23);
			this.ubtnConvert.TabIndex = 19;
			this.ubtnConvert.Text = "Convert";
			this.ubtnConvert.Click += new System.EventHandler(this.ubtnConvert_Click);
			// 
			// utxtConfigFile
			// 
			appearance1.TextHAlignAsString = "Center";
			editorButton1.Appearance = appearance1;
			editorButton1.Text = "Browse...";
			this.utxtConfigFile.ButtonsRight.Add(editorButton1);
			this.utxtConfigFile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtConfigFile.Location = new System.Drawing.Point(9, 171);
			this.utxtConfigFile.Name = "utxtConfigFile";
			this.utxtConfigFile.Size = new System.Drawing.Size(315, 22);
			this.utxtConfigFile.TabIndex = 16;
			this.utxtConfigFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtConfigFile_EditorButtonClick);
			// 
			// ulblFileStore
			// 
			this.ulblFileStore.AutoSize = true;
			this.ulblFileStore.Location = new System.Drawing.Point(9, 150);
			this.ulblFileStore.Name = "ulblFileStore";
			this.ulblFileStore.Size = new System.Drawing.Size(100, 15);
			this.ulblFileStore.TabIndex = 15;
			this.ulblFileStore.Text = "Config file location:";
			// 
			// ucmbDBType
			// 
			appearance2.TextHAlignAsString = "Center";
			editorButton2.Appearance = appearance2;
			editorButton2.Text = "...";
			this.ucmbDBType.ButtonsRight.Add(editorButton2);
			this.ucmbDBType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbDBType.DropDownListWidth = -1;
			this.ucmbDBType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ucmbDBType.Location = new System.Drawing.Point(9, 110);
			this.ucmbDBType.Name = "ucmbDBType";
			this.ucmbDBType.Size = new System.Drawing.Size(315, 22);
			this.ucmbDBType.TabIndex = 14;
			this.ucmbDBType.AfterCloseUp += new System.EventHandler(this.ucmbDBType_AfterCloseUp);
			this.ucmbDBType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ucmbDBType_EditorButtonClick);
			// 
			// ulblDBType
			// 
			this.ulblDBType.AutoSize = true;
			this.ulblDBType.Location = new System.Drawing.Point(9, 89);
			this.ulblDBType.Name = "ulblDBType";
			this.ulblDBType.Size = new System.Drawing.Size(76, 15);
			this.ulblDBType.TabIndex = 13;
			this.ulblDBType.Text = "New DB Type:";
			// 
			// ultraLabel1
			// 
			appearance3.TextHAlignAsString = "Right";
			this.ultraLabel1.Appearance = appearance3;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(42, 29);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(55, 15);
			this.ultraLabel1.TabIndex = 23;
			this.ultraLabel1.Text = "DB Type:";
			// 
			// ulblCurrentDBType
			// 
			this.ulblCurrentDBType.AutoSize = true;
			this.ulblCurrentDBType.Location = new System.Drawing.Point(103, 29);
			this.ulblCurrentDBType.Name = "ulblCurrentDBType";
			this.ulblCurrentDBType.Size = new System.Drawing.Size(35, 15);
			this.ulblCurrentDBType.TabIndex = 24;
			this.ulblCurrentDBType.Text = "_____";
			// 
			// ultraLabel2
			// 
			appearance4.TextHAlignAsString = "Right";
			this.ultraLabel2.Appearance = appearance4;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(9, 52);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(88, 15);
			this.ultraLabel2.TabIndex = 25;
			this.ultraLabel2.Text = "Is Master DB?:";
			// 
			// ulblIsMasterDB
			// 
			this.ulblIsMasterDB.AutoSize = true;
			this.ulblIsMasterDB.Location = new System.Drawing.Point(103, 52);
			this.ulblIsMasterDB.Name = "ulblIsMasterDB";
			this.ulblIsMasterDB.Size = new System.Drawing.Size(35, 15);
			this.ulblIsMasterDB.TabIndex = 26;
			this.ulblIsMasterDB.Text = "_____";
			// 
			// ugpbxDBStatus
			// 
			this.ugpbxDBStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ugpbxDBStatus.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
			this.ugpbxDBStatus.Controls.Add(this.ultraLabel2);
			this.ugpbxDBStatus.Controls.Add(this.ulblIsMasterDB);
			this.ugpbxDBStatus.Controls.Add(this.ultraLabel1);
			this.ugpbxDBStatus.Controls.Add(this.ulblCurrentDBType);
			this.ugpbxDBStatus.Location = new System.Drawing.Point(12, 12);
			this.ugpbxDBStatus.Name = "ugpbxDBStatus";
			this.ugpbxDBStatus.Size = new System.Drawing.Size(336, 83);
			this.ugpbxDBStatus.TabIndex = 27;
			this.ugpbxDBStatus.Text = "Status of the currently opened DB";
			// 
			// ugpbxDBDetails
			// 
			this.ugpbxDBDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ugpbxDBDetails.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
			this.ugpbxDBDetails.Controls.Add(this.utxtDBName);
			this.ugpbxDBDetails.Controls.Add(this.ulblDBName);
			this.ugpbxDBDetails.Controls.Add(this.ucmbDBType);
			this.ugpbxDBDetails.Controls.Add(this.ulblDBType);
			this.ugpbxDBDetails.Controls.Add(this.ulblFileStore);
			this.ugpbxDBDetails.Controls.Add(this.utxtConfigFile);
			this.ugpbxDBDetails.Location = new System.Drawing.Point(12, 101);
			this.ugpbxDBDetails.MinimumSize = new System.Drawing.Size(336, 146);
			this.ugpbxDBDetails.Name = "ugpbxDBDetails";
			this.ugpbxDBDetails.Size = new System.Drawing.Size(336, 209);
			this.ugpbxDBDetails.TabIndex = 28;
			this.ugpbxDBDetails.Text = "Convert DB to...";
			// 
			// utxtDBName
			// 
			this.utxtDBName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtDBName.Location = new System.Drawing.Point(9, 52);
			this.utxtDBName.Name = "utxtDBName";
			this.utxtDBName.Size = new System.Drawing.Size(315, 22);
			this.utxtDBName.TabIndex = 3;
			// 
			// ulblDBName
			// 
			this.ulblDBName.AutoSize = true;
			this.ulblDBName.Location = new System.Drawing.Point(9, 31);
			this.ulblDBName.Name = "ulblDBName";
			this.ulblDBName.Size = new System.Drawing.Size(81, 15);
			this.ulblDBName.TabIndex = 2;
			this.ulblDBName.Text = "New DB Name:";
			// 
			// frmConvertDB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 358);
			this.Controls.Add(this.ugpbxDBDetails);
			this.Controls.Add(this.ugpbxDBStatus);
			this.Controls.Add(this.ubtnHelp);
			this.Controls.Add(this.ubtnCancel);
			this.Controls.Add(this.ubtnConvert);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(366, 326);
			this.Name = "frmConvertDB";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Convert DB";
			this.Load += new System.EventHandler(this.frmConvertDB_Load);
			((System.ComponentModel.ISupportInitialize)(this.utxtConfigFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbDBType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxDBStatus)).EndInit();
			this.ugpbxDBStatus.ResumeLayout(false);
			this.ugpbxDBStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxDBDetails)).EndInit();
			this.ugpbxDBDetails.ResumeLayout(false);
			this.ugpbxDBDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtDBName)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
