/*
 * Collects a name, description, DB type, connection settings and file store folder for a new
 * database, then builds it by migrating a template database in the startup folder into the chosen
 * destination. The constructor fills the type combo and prepares three connectors: the template
 * data and thumbnail sources, and the destination. The settings dialogs, the name and description
 * handlers and the Create button all change the destination connector in place. On Create the form
 * validates input and runs the migration behind a progress dialog fed by the migration wrapper's
 * Progress event. It then registers the new DB and creates a default file store inside it, and
 * finally switches the wrapper back to the database that was open before.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.ActionFramework {
	public partial class frmNewDB : frmBase {
		/// <summary>
		/// Supplied by the caller; its migration wrapper, DB registry and current DB are all used
		/// here.
		/// </summary>
		private SDKWrapper moSDKWrapper;
		/// <summary>
		/// Source template connectors, fixed at construction, and the destination connector that
		/// every settings dialog and field handler edits.
		/// </summary>
		private CDBConnector moSrcDBConnector;
		private CDBConnector moSrcThumbDBConnector;
		private CDBConnector moDstDBConnector;
		/// <summary>
		/// The last DB type whose settings were accepted; AfterCloseUp compares the new choice
		/// against it and uses it to restore the combo when a settings dialog is cancelled.
		/// </summary>
		private DBTypeEnum meDBType;
		private frmProgress mfrmProgress;
		/// <summary>
		/// True only while creation runs; ProgressClosing reads it to stop the progress dialog from
		/// closing early.
		/// </summary>
		private bool mbActionInProgress;

		public frmNewDB(SDKWrapper poSDKWrapper) {
			this.InitializeComponent();

			this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

			this.moSDKWrapper = poSDKWrapper;
			// Progress events from the migration are routed to the progress dialog that
			// ubtnCreate_Click creates.
			this.moSDKWrapper.MigrationWrapper.Progress += new EventHandler<MigrateProgressEventArgs>(MigrationWrapper_Progress);

			this.FillDBTypes();

			// Starts as Access with the destination in the data folder, matching index 0 selected
			// on Load, so picking Access again does not open the settings dialog.
			this.meDBType = DBTypeEnum.dqtMSAccessDB;
			this.moDstDBConnector = new CDBConnector();
			this.moDstDBConnector.DBType = DBTypeEnum.dqtMSAccessDB;
			this.moDstDBConnector.DBLocation = Global.DataFolderPath;
			this.SetSourceDBConnector();
			this.SetSourceThumbsDBConnector();

			this.mbActionInProgress = false;
		}

		#region Methods

		/// <summary>
		/// Each item carries its DBTypeEnum as data value, in the order Access, SQL Server, MySQL.
		/// AfterCloseUp relies on indexes 0, 1 and 2 when it restores a selection. Bit 2 of
		/// FeatureAvailable gates the server types: a value of 3 lists all three, and a value of 1
		/// lists only Access.
		/// </summary>
		private void FillDBTypes() {
			this.ucmbDBType.Items.Clear();
			this.ucmbDBType.Items.Add(DBTypeEnum.dqtMSAccessDB, StringRes.MSAccess);
			if(((int)Global.FeatureAvailable & 2) > 0) {
				this.ucmbDBType.Items.Add(DBTypeEnum.dqtMSSQLServerDB, StringRes.MSSQLServer);
				this.ucmbDBType.Items.Add(DBTypeEnum.dqtMySQLDB, StringRes.MySQL);
			}
		}

		/// <summary>
		/// Points at the Access template in the startup folder; any earlier connector is replaced
		/// by a new one.
		/// </summary>
		private void SetSourceDBConnector() {
			if(this.moSrcDBConnector != null) {
				this.moSrcDBConnector = null;
			}
			this.moSrcDBConnector = new CDBConnector();

			this.moSrcDBConnector.DBType = DBTypeEnum.dqtMSAccessDB;
			this.moSrcDBConnector.DBLocation = Application.StartupPath;
			this.moSrcDBConnector.DBName = "datadb.dqt";
		}

		/// <summary>
		/// Same as the data template, but for the thumbnail cache template.
		/// </summary>
		private void SetSourceThumbsDBConnector() {
			if(this.moSrcThumbDBConnector != null) {
				this.moSrcThumbDBConnector = null;
			}
			this.moSrcThumbDBConnector = new CDBConnector();

			this.moSrcThumbDBConnector.DBType = DBTypeEnum.dqtMSAccessDB;
			this.moSrcThumbDBConnector.DBLocation = Application.StartupPath;
			this.moSrcThumbDBConnector.DBName = "datadb_cache.dqt";
		}

		/// <summary>
		/// Copies every connection setting from the destination and derives the cache name by
		/// stripping the extension and adding "_cache". For example, "Sales.gxdb" becomes
		/// "Sales_cache" with no extension.
		/// </summary>
		private CDBConnector GetDstThumbsDBConnector(CDBConnector poDstDBConnector) {
			CDBConnector loDstThumbConnector = new CDBConnector();

			loDstThumbConnector.AuthenticationMode = poDstDBConnector.AuthenticationMode;
			loDstThumbConnector.DBLocation = poDstDBConnector.DBLocation;
			loDstThumbConnector.DBName = Path.GetFileNameWithoutExtension(poDstDBConnector.DBName) + "_cache";
			loDstThumbConnector.DBType = poDstDBConnector.DBType;
			loDstThumbConnector.InteractiveLogin = poDstDBConnector.InteractiveLogin;
			loDstThumbConnector.NetworkProtocol = poDstDBConnector.NetworkProtocol;
			loDstThumbConnector.Password = poDstDBConnector.Password;
			loDstThumbConnector.Port = poDstDBConnector.Port;
			loDstThumbConnector.UserName = poDstDBConnector.UserName;

			return loDstThumbConnector;
		}

		/// <summary>
		/// Suggests a file store path. For Access it sits under the destination DBLocation; for
		/// other types it sits in a fixed folder on the root of the startup drive. For example,
		/// DBLocation "D:\Data" and name " Sales " give "D:\Data\Sales\" plus DefaultFileStore. It
		/// runs on every name change, so a path the user typed is overwritten.
		/// </summary>
		private void UpdateFileStoreLocation() {
			string lsLocation = Path.GetPathRoot(Application.StartupPath) + "Globodox Databases";
			if(this.meDBType == DBTypeEnum.dqtMSAccessDB) {
				lsLocation = this.moDstDBConnector.DBLocation;
			}
			this.utxtFileStoreLocation.Text =  lsLocation + "\\" + this.utxtDBName.Text.Trim() + "\\" + StringRes.DefaultFileStore;
		}

		/// <summary>
		/// Checks the name, then the type, then the file store. The first failure shows a message,
		/// focuses that field and returns false. A missing folder only prompts: answering Yes
		/// passes, and the folder is created later by Directory.CreateDirectory during Create.
		/// </summary>
		private bool ValidateData() {
			string lsDBName = this.utxtDBName.Text.Trim();
			if(string.IsNullOrEmpty(lsDBName)) {
				MessageBox.Show(this, StringRes.MustEnterDBName, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.utxtDBName.Focus();
				return false;
			}

			if(this.ucmbDBType.SelectedIndex == -1) {
				MessageBox.Show(this, StringRes.MustSpecifyDBType, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.ucmbDBType.Focus();
				return false;
			}

			string lsFileStoreLocation = this.utxtFileStoreLocation.Text.Trim();
			if(string.IsNullOrEmpty(lsFileStoreLocation)) {
				MessageBox.Show(this, StringRes.MustSpecifyDefaultFileStoreLocation, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.utxtFileStoreLocation.Focus();
				return false;
			}

			if(!Directory.Exists(lsFileStoreLocation)) {
				DialogResult loDR = MessageBox.Show(this, "The path specified for the default file store does not exist. Do you want to create it now?", Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(loDR == DialogResult.No) {
					this.utxtFileStoreLocation.Focus();
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A type outside the three cases returns false, which AfterCloseUp treats like a cancelled
		/// dialog.
		/// </summary>
		private bool ShowSettingsDialog(DBTypeEnum peDBType) {
			bool lbRetVal = false;

			if(peDBType == DBTypeEnum.dqtMSAccessDB) {
				lbRetVal = this.ShowAccessSettings();
			}
			else if(peDBType == DBTypeEnum.dqtMSSQLServerDB) {
				lbRetVal = this.ShowSQLServerSettings();
			}
			else if(peDBType == DBTypeEnum.dqtMySQLDB) {
				lbRetVal = this.ShowMySQLSettings();
			}

			return lbRetVal;
		}

		/// <summary>
		/// On OK it adopts the connector the dialog returns, records Access as the type and
		/// refreshes the suggested path, because that path depends on DBLocation.
		/// </summary>
		private bool ShowAccessSettings() {
			bool lbRetVal = false;

			frmMSAccessDBSettings loAccessDlg = new frmMSAccessDBSettings();
			loAccessDlg.ConnectionInfo = this.moDstDBConnector;
			if(loAccessDlg.ShowDialog(this) == DialogResult.OK) {
				this.moDstDBConnector = loAccessDlg.ConnectionInfo;
				this.meDBType = DBTypeEnum.dqtMSAccessDB;
				this.UpdateFileStoreLocation();
				lbRetVal = true;
			}

			return lbRetVal;
		}

		/// <summary>
		/// Unlike the Access version, this leaves meDBType and the file store path untouched;
		/// AfterCloseUp sets the type when this returns true.
		/// </summary>
		private bool ShowSQLServerSettings() {
			bool lbRetVal = false;

			frmMSSQLDBSettings loSQLDlg = new frmMSSQLDBSettings(false);
			loSQLDlg.ConnectionInfo = this.moDstDBConnector;
			if(loSQLDlg.ShowDialog(this) == DialogResult.OK) {
				this.moDstDBConnector = loSQLDlg.ConnectionInfo;
				lbRetVal = true;
			}

			return lbRetVal;
		}

		private bool ShowMySQLSettings() {
			bool lbRetVal = false;

			frmMySQLDBSettings loMySQLDlg = new frmMySQLDBSettings(false);
			loMySQLDlg.ConnectionInfo = this.moDstDBConnector;
			if(loMySQLDlg.ShowDialog(this) == DialogResult.OK) {
				this.moDstDBConnector = loMySQLDlg.ConnectionInfo;
				lbRetVal = true;
			}

			return lbRetVal;
		}

		/// <summary>
		/// Produces the key=value string passed to MigrateDB; a type outside the three cases yields
		/// an empty string.
		/// </summary>
		private string PrepareConnectionString(CDBConnector poDBConnector) {
			string lsRetVal = string.Empty;

			switch(poDBConnector.DBType) {
				case DBTypeEnum.dqtMSAccessDB:
					lsRetVal = this.PrepareMSAccessConnectionString(poDBConnector);
					break;
				case DBTypeEnum.dqtMSSQLServerDB:
					lsRetVal = this.PrepareMSSQLConnectionString(poDBConnector);
					break;
				case DBTypeEnum.dqtMySQLDB:
					lsRetVal = this.PrepareMySQLConnectionString(poDBConnector);
					break;
			}

			return lsRetVal;
		}

		/// <summary>
		/// For example, location "C:\Data" and name "Sales.gxdb" with no password give
		/// "dbtype=msaccess;dblocation=C:\Data;dbname=Sales.gxdb;password=;".
		/// </summary>
		private string PrepareMSAccessConnectionString(CDBConnector poDBConnector) {
			StringBuilder sbConnStr = new StringBuilder();
			sbConnStr.Append("dbtype=msaccess;");
			sbConnStr.Append("dblocation=");
			sbConnStr.Append(poDBConnector.DBLocation);
			sbConnStr.Append(";");
			sbConnStr.Append("dbname=");
			sbConnStr.Append(poDBConnector.DBName);
			sbConnStr.Append(";");
			sbConnStr.Append("password=");
			sbConnStr.Append(poDBConnector.Password);
			sbConnStr.Append(";");

			return sbConnStr.ToString();
		}

		/// <summary>
		/// An empty port writes a blank port with protocol=0; otherwise it writes the port with
		/// protocol=1. Windows authentication blanks both credentials. For example, port "1433"
		/// with standard login "u"/"p" ends in
		/// "port=1433;protocol=1;auth_mode=standard;username=u;password=p;".
		/// </summary>
		private string PrepareMSSQLConnectionString(CDBConnector poDBConnector) {
			StringBuilder sbConnStr = new StringBuilder();
			sbConnStr.Append("dbtype=mssql;");
			sbConnStr.Append("dblocation=");
			sbConnStr.Append(poDBConnector.DBLocation);
			sbConnStr.Append(";");
			sbConnStr.Append("dbname=");
			sbConnStr.Append(poDBConnector.DBName);
			sbConnStr.Append(";");
			if(string.IsNullOrEmpty(poDBConnector.Port)) {
				sbConnStr.Append("port=;protocol=0;");
			}
			else {
				sbConnStr.Append("port=");
				sbConnStr.Append(poDBConnector.Port);
				sbConnStr.Append(";");
				sbConnStr.Append("protocol=1;");
			}

			if(poDBConnector.AuthenticationMode == DBAuthenticationModeEnum.dbWindowsAuthentication) {
				sbConnStr.Append("auth_mode=os;username=;password=;");
			}
			else {
				sbConnStr.Append("auth_mode=standard;username=");
				sbConnStr.Append(poDBConnector.UserName);
				sbConnStr.Append(";password=");
				sbConnStr.Append(poDBConnector.Password);
				sbConnStr.Append(";");
			}

			return sbConnStr.ToString();
		}

		/// <summary>
		/// Fixed field order, with no protocol or auth_mode keys, unlike the SQL Server string.
		/// </summary>
		private string PrepareMySQLConnectionString(CDBConnector poDBConnector) {
			StringBuilder sbConnStr = new StringBuilder();
			sbConnStr.Append("dbtype=mysql;");
			sbConnStr.Append("dblocation=");
			sbConnStr.Append(poDBConnector.DBLocation);
			sbConnStr.Append(";");
			sbConnStr.Append("dbname=");
			sbConnStr.Append(poDBConnector.DBName);
			sbConnStr.Append(";");
			sbConnStr.Append("username=");
			sbConnStr.Append(poDBConnector.UserName);
			sbConnStr.Append(";");
			sbConnStr.Append("password=");
			sbConnStr.Append(poDBConnector.Password);
			sbConnStr.Append(";");
			sbConnStr.Append("port=");
			sbConnStr.Append(poDBConnector.Port);
			sbConnStr.Append(";");

			return sbConnStr.ToString();
		}

		/// <summary>
		/// Migrates the main template first and migrates the thumbnail template only if that
		/// succeeds. Only the main result is returned. If the main migration throws, the error is
		/// shown and the method returns false. If only the thumbnail step throws, the method still
		/// returns true.
		/// </summary>
		private bool CreateDB() {
			bool lbRetVal = false;

			string lsGenMasterConnStr = this.PrepareConnectionString(this.moSrcDBConnector);
			string lsMasterCopyConnStr = this.PrepareConnectionString(this.moDstDBConnector);

			try {
				lbRetVal = this.moSDKWrapper.MigrationWrapper.MigrateDB(lsGenMasterConnStr, lsMasterCopyConnStr, true);
				if(lbRetVal) {
					string lsGenMasterThumbsConnStr = this.PrepareConnectionString(this.moSrcThumbDBConnector);
					CDBConnector loDstThumBDBConnector = this.GetDstThumbsDBConnector(this.moDstDBConnector);
					string lsMasterThumbsCopyConnStr = this.PrepareConnectionString(loDstThumBDBConnector);
					this.moSDKWrapper.MigrationWrapper.MigrateDB(lsGenMasterThumbsConnStr, lsMasterThumbsCopyConnStr, false);	// doesn't matter even if thumbs db is not migrated successfully
				}
			}
			catch(Exception loEx) {
				lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loLanromexEx);
			}

			return lbRetVal;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Resetting to None keeps the Create button from closing the form; the form closes only
		/// when OK is set at the end of a successful run.
		/// </summary>
		private void ubtnCreate_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.None;

			this.Cursor = Cursors.WaitCursor;

			if(this.ValidateData()) {
				#region Main Processing

				// Access names get ".gxdb" appended unless it is already present, ignoring case.
				// For example, "Sales" becomes "Sales.gxdb", while "Sales.GXDB" is kept. Server
				// types keep the plain trimmed name.
				this.moDstDBConnector.DisplayName = this.utxtDBName.Text.Trim();

				string lsDBName = this.utxtDBName.Text.Trim();
				if((this.meDBType == DBTypeEnum.dqtMSAccessDB) && (!lsDBName.EndsWith(".gxdb", StringComparison.CurrentCultureIgnoreCase))) {
					lsDBName += ".gxdb";
				}
				this.moDstDBConnector.DBName = lsDBName;

				this.mbActionInProgress = true;
				this.mfrmProgress = new frmProgress();
				// The steps after migration set 101, 102, 103 and 105, so a maximum of 105 leaves
				// room above the migration percentages. DoEvents lets the dialog paint before the
				// blocking work starts.
				this.mfrmProgress.Max = 105;
				this.mfrmProgress.ShowCancelButton = false;
				this.mfrmProgress.Text = StringRes.CreatingNewDB;
				this.mfrmProgress.ProgressClosing +=new EventHandler<CancelEventArgs>(this.mfrmProgress_ProgressClosing);
				this.mfrmProgress.Show(this);
				Application.DoEvents();
				
				try {
					bool lbDone = this.CreateDB();
					if(lbDone) {
						// A reference number above zero means the DB was registered. Otherwise the
						// file store step is skipped, but the dialog still returns OK.
						int lnDBRefNo = this.moSDKWrapper.SaveDB(this.moDstDBConnector);
						this.mfrmProgress.Value = 101;

						if(lnDBRefNo > 0) {
							// Re-reads the saved connector to get the OID and InteractiveLogin
							// value stored for the new DB.
							CDBConnector loDstDBConnector = this.moSDKWrapper.GetDBConnector(lnDBRefNo);

							CDB loCurrDB = this.moSDKWrapper.DB;	// keep the ref to current DB to revert to it later on
							CDB loDstDB = null;

							// Open the newly created DB, so that default file store can be properly created there
							if(loDstDBConnector.InteractiveLogin) {
								// The credentials come from the destination connector edited in
								// the settings dialog.
								loDstDB = this.moSDKWrapper.OpenDB(loDstDBConnector.OID, this.moDstDBConnector.UserName, this.moDstDBConnector.Password);
							}
							else {
								loDstDB = this.moSDKWrapper.OpenDB(loDstDBConnector.OID);
							}
							this.mfrmProgress.Value = 102;

							// create the file store
							try {
								string lsDefaultFileStoreLocation = this.utxtFileStoreLocation.Text.Trim();

								// Creates every missing folder in the path and also succeeds when
								// the folder already exists.
								DirectoryInfo loInfo = Directory.CreateDirectory(lsDefaultFileStoreLocation);
								if(loInfo != null) {
									// CreateNewFileStore and SaveFileStore act on the wrapper's
									// current DB, so the new DB is swapped in only for this block.
									// A failure here is swallowed, so the revert below always runs
									// and the dialog still returns Success.
									this.moSDKWrapper.DB = loDstDB;
									CFileStore loFileStore = this.moSDKWrapper.CreateNewFileStore(lsDefaultFileStoreLocation);
									loFileStore.FileStoreName = StringRes.DefaultFileStore;
									loFileStore.IsDefaultFileStore = true;
									loFileStore.AutoCreateSubDirectories = true;
									loFileStore.AutoCreateDirectoryTypeMask = AutoCreateDirectoryTypeMaskEnum.stTimeBased;
									loFileStore.AutoCreateDirectoryThreshold = 60;

									this.moSDKWrapper.SaveFileStore(loFileStore);
								}
								this.mfrmProgress.Value = 103;
							}
							catch {}

							this.moSDKWrapper.DB = loCurrDB;	// revert the DB object to original DB
							this.mfrmProgress.Value = 105;
						}

						this.DialogResult = DialogResult.OK;
					}
				}
				catch(lanromexException loLanromexEx) {
					ErrorDisplay.ShowError(loLanromexEx);
				}
				catch(Exception loEx) {
					lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, true, ErrorLevel.Critical);
					ErrorDisplay.ShowError(loLanromexEx);
				}
				finally {
					// The flag is cleared before Close; otherwise ProgressClosing would cancel the
					// close.
					this.mbActionInProgress = false;
					this.mfrmProgress.Close();
				}

				#endregion
			}

			// Restored on every path; when validation or creation fails, DialogResult stays None
			// and the form stays open.
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Migration runs on the UI thread, so pumping messages here is what lets the progress bar
		/// repaint.
		/// </summary>
		void MigrationWrapper_Progress(object sender, MigrateProgressEventArgs e) {
			this.mfrmProgress.Value = e.PercentComplete;
			Application.DoEvents();
		}

		/// <summary>
		/// Blocks any attempt to close the progress dialog while creation is running.
		/// </summary>
		private void mfrmProgress_ProgressClosing(object sender, CancelEventArgs e) {
			e.Cancel = this.mbActionInProgress;
		}

		/// <summary>
		/// The "..." button reopens the settings dialog for the current selection. Its result is
		/// ignored here, so meDBType does not change.
		/// </summary>
		private void ucmbDBType_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
			Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
			if(loCombo.SelectedIndex >= 0) {
				DBTypeEnum leDBType = (DBTypeEnum)loCombo.SelectedItem.DataValue;
				this.ShowSettingsDialog(leDBType);
			}
		}

		/// <summary>
		/// Runs when the drop-down closes. Choosing a different type opens its settings dialog. If
		/// that is cancelled, the previous type's index is restored, so the combo and the
		/// destination connector stay consistent.
		/// </summary>
		private void ucmbDBType_AfterCloseUp(object sender, EventArgs e) {
			Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
			DBTypeEnum leDBType = (DBTypeEnum)loCombo.SelectedItem.DataValue;

			if(leDBType != this.meDBType) {
				if(!this.ShowSettingsDialog(leDBType)) {
					switch(this.meDBType) {
						case DBTypeEnum.dqtMSAccessDB:
							loCombo.SelectedIndex = 0;
							break;
						case DBTypeEnum.dqtMSSQLServerDB:
							loCombo.SelectedIndex = 1;
							break;
						case DBTypeEnum.dqtMySQLDB:
							loCombo.SelectedIndex = 2;
							break;
						default:
							loCombo.SelectedIndex = -1;
							break;
					}
				}
				else {
					this.meDBType = leDBType;
				}
			}
		}

		/// <summary>
		/// Cancelling the folder browser leaves the current text unchanged.
		/// </summary>
		private void utxtFileStoreLocation_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
			Infragistics.Win.UltraWinEditors.UltraTextEditor loText = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
			FolderBrowserDialog loDlg = new FolderBrowserDialog();
			loDlg.RootFolder = Environment.SpecialFolder.Desktop;
			loDlg.ShowNewFolderButton = true;

			DialogResult loDR = loDlg.ShowDialog();
			if(loDR == DialogResult.OK) {
				loText.Text = loDlg.SelectedPath;
			}
		}

		/// <summary>
		/// Keeps the connector's DBName equal to the raw text; Create later trims it and adds the
		/// extension.
		/// </summary>
		private void utxtDBName_ValueChanged(object sender, EventArgs e) {
			Infragistics.Win.UltraWinEditors.UltraTextEditor loText = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
			this.moDstDBConnector.DBName = loText.Text;
			this.UpdateFileStoreLocation();
		}

		/// <summary>
		/// The editor hosts an embedded text box only while editing. Folder autocomplete is
		/// attached when that box is added and switched off when it is removed.
		/// </summary>
		private void utxtFileStoreLocation_ControlAdded(object sender, ControlEventArgs e) {
			if(e.Control.GetType() == typeof(Infragistics.Win.EmbeddableTextBoxWithUIPermissions)) {
				Infragistics.Win.EmbeddableTextBoxWithUIPermissions loTextBox = (Infragistics.Win.EmbeddableTextBoxWithUIPermissions)e.Control;
				loTextBox.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
				loTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
			}
		}

		private void utxtFileStoreLocation_ControlRemoved(object sender, ControlEventArgs e) {
			if(e.Control.GetType() == typeof(Infragistics.Win.EmbeddableTextBoxWithUIPermissions)) {
				Infragistics.Win.EmbeddableTextBoxWithUIPermissions loTextBox = (Infragistics.Win.EmbeddableTextBoxWithUIPermissions)e.Control;
				loTextBox.AutoCompleteMode = AutoCompleteMode.None;
			}
		}

		private void frmNewDB_Load(object sender, EventArgs e) {
			// Selects Access, which matches the initial meDBType.
			this.ucmbDBType.SelectedIndex = 0;
		}

		private void utxtDescription_ValueChanged(object sender, EventArgs e) {
			// Stored trimmed on every edit, so the connector always holds the current description.
			this.moDstDBConnector.Description = this.utxtDescription.Text.Trim();
		}

		private void ubtnHelp_Click(object sender, EventArgs e) {
			// Opens the help file at its index with no parent control.
			Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
		}

		#endregion
		
	}
}
