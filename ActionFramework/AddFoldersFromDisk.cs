/*
 * Drives a dialog that imports folders and files selected in a disk explorer tree into the
 * document store's virtual folders, or builds a preview tree of what an import would create.
 * Initialize must run before Load: it builds the form, the exceptions and destination panels and
 * the error log, and hooks the buttons. Add and Preview both call StartImport, which reads the
 * destination once, opens one SDK transaction and walks the explorer tree through TraverseNode,
 * ImportFolder and AddFilesFromFolder. When mbSimulateImport is set, folders and files become
 * nodes in a temporary tree instead of SDK calls. The Close button sets mbCancelProcess while
 * mbIsWorking is true, and the traversal reads that flag between folders. Failures for single
 * files or folders go into mdtErrorLog and are shown after the run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;

using RENRATO.DMS.SDK;
using RENRATO.DMS.FolderExplorer;
using RENRATO.DMS.UtilityDialogs;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.FileTarget;


namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// Dispose is called from the form's FormClosed handler, so closing the dialog also releases
	/// the explorer tree.
	/// </summary>
	public class AddFoldersFromDisk : System.IDisposable
	{
		#region Member Variables

		//-------------Objects passed via Initilaize---------------

		private MetaDataManager moMetaDataMgr;
		/// <summary>
		/// Every storage change during an import goes through this wrapper, inside the transaction
		/// opened by StartImport.
		/// </summary>
		private SDKWrapper moSDKWrapper;

		//-------------Objects created here------------------------

		private frmAddFoldersFromDisk mfrmAddFoldersFromDisk;

		/// <summary>
		/// The explorer tree on the form; its checked nodes and nodes painted with the
		/// indeterminate color decide what is imported.
		/// </summary>
		private NewExplorer mexpFolders;

		private FileExceptions moFileExceptions;

		private FileTargetPanel moFileTargetPanel;

		/// <summary>
		/// A source node whose back color equals this value counts as partly selected, so
		/// ValidateAddFiles accepts it and TraverseNode descends into its children.
		/// </summary>
		private Color moIndeterminateStateColor;

		private Boolean mbUseFileExceptions;

		/// <summary>
		/// True for a preview run; the button handlers set it before each StartImport call, and the
		/// folder and file steps then add preview nodes instead of calling the SDK.
		/// </summary>
		private Boolean mbSimulateImport;

		/// <summary>
		/// Exists only during a preview run: StartImport creates it, and ubtnPreview_Click clears
		/// it after the preview form closes.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTreeNode moPreviewRootNode;
		private Infragistics.Win.UltraWinTree.UltraTree mtrvPreviewTree;

		/// <summary>
		/// Set from the option set index in uosImport_ValueChanged: index 0 gives files and
		/// folders, 1 gives files only and 2 gives folders only.
		/// </summary>
		private enum ImportType
		{
			ImportOnlyFiles = 1,
			ImportOnlyFolders = 2,
			ImportFilesAndFolders = 3,
		}

		private ImportType meImportType;

		/// <summary>
		/// Positive values are real folder ids. In preview, -1 stands for the private folders root,
		/// -2 for the public folders root, and other values of zero or less for the generic root.
		/// </summary>
		private int miDstVirtualFolderID;

		private string msDstTags;

		/// <summary>
		/// Application.DoEvents runs during an import, so these flags stop Add and Preview from
		/// starting a second run and let the Close button request a stop.
		/// </summary>
		private bool mbIsWorking;
		private bool mbCancelProcess;

		/// <summary>
		/// Has two columns, File Name and Reason; StartImport clears it at each start.
		/// </summary>
		private DataTable mdtErrorLog;

		#endregion

		#region Constructors

		public AddFoldersFromDisk()
		{
			//------passed objects------

			moMetaDataMgr = null;
			moSDKWrapper = null;

			//-------created objects------

			moFileTargetPanel = null;

			// Half-transparent red; it must equal the back color given to indeterminate explorer
			// nodes, or partly selected folders are skipped.
			moIndeterminateStateColor = System.Drawing.Color.FromArgb(128, System.Drawing.Color.Red);

			mbUseFileExceptions = false;
			mbSimulateImport = false;
			mbIsWorking = false;
			mbCancelProcess = false;

			miDstVirtualFolderID = 0;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Must be called before Load. The destination panel starts from an empty destination
		/// profile, and the error log table must exist before any import runs.
		/// </summary>
		public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
		{
			moMetaDataMgr = poMetaDataMgr;
			moSDKWrapper = poSDKWrapper;

			mfrmAddFoldersFromDisk = new frmAddFoldersFromDisk();
			mfrmAddFoldersFromDisk.FormClosed += new FormClosedEventHandler(mfrmAddFoldersFromDisk_FormClosed);
			mexpFolders = mfrmAddFoldersFromDisk.expFolders;
			// Stays files and folders until the option set changes.
			meImportType = ImportType.ImportFilesAndFolders;

			//Initializing the panels
			moFileExceptions = new FileExceptions();
			moFileExceptions.Initialize(moMetaDataMgr);

			moFileTargetPanel = new FileTargetPanel();
			moFileTargetPanel.Initialize(moMetaDataMgr, moSDKWrapper, mfrmAddFoldersFromDisk.pnlDestination, false);
			moFileTargetPanel.Load(new DestinationProfile(moSDKWrapper, String.Empty));

			InitializeErrorLogDataTable();

			//Hooking the events
			mfrmAddFoldersFromDisk.uosImport.ValueChanged += new EventHandler(uosImport_ValueChanged);
			mfrmAddFoldersFromDisk.ubtnExceptions.Click += new EventHandler(ubtnExceptions_Click);
			mfrmAddFoldersFromDisk.ubtnPreview.Click += new EventHandler(ubtnPreview_Click);
			mfrmAddFoldersFromDisk.ubtnAdd.Click += new EventHandler(ubtnAdd_Click);
			mfrmAddFoldersFromDisk.ubtnClose.Click += new EventHandler(ubtnClose_Click);
			mfrmAddFoldersFromDisk.ubtnHelp.Click += new EventHandler(ubtnHelp_Click);
		}

		/// <summary>
		/// Shows the form modally, so the call returns only after the form closes and the object
		/// has been disposed.
		/// </summary>
		public void Load()
		{
			mfrmAddFoldersFromDisk.ShowDialog();
		}
		/// <summary>
		/// Closing the form raises FormClosed, which disposes this object.
		/// </summary>
		public void Unload()
		{
			mfrmAddFoldersFromDisk.Close();
		}

		#endregion

		#region Private Methods

		private void InitializeErrorLogDataTable()
		{
			this.mdtErrorLog = new DataTable("Error-Log");
			this.mdtErrorLog.Columns.Add("File Name", typeof(string));
			this.mdtErrorLog.Columns.Add("Reason", typeof(string));
		}

		/// <summary>
		/// Runs both real and preview imports. It sets up the busy UI, reads the destination,
		/// traverses the tree inside one transaction, and then resets the UI and flags in finally.
		/// </summary>
		private void StartImport()
		{
			this.mbCancelProcess = false;
			this.mbIsWorking = true;
			this.mdtErrorLog.Rows.Clear();
			try
			{
                #region Arrange UI
				
				mfrmAddFoldersFromDisk.pcbLoading.Image = Image.FromStream(File.OpenRead(Global.AppImagesFolder + "\\_other\\loading.gif"));
				mfrmAddFoldersFromDisk.ustbFolders.Panels[0].Visible = true;
				mfrmAddFoldersFromDisk.ustbFolders.Panels[2].ProgressBarInfo.Value = 0;
				mfrmAddFoldersFromDisk.ustbFolders.Panels[2].Visible = true;
				mfrmAddFoldersFromDisk.ubtnClose.Text = StringRes.Stop;
				// Repaints the status bar and the Stop text before the long traversal starts.
				Application.DoEvents();

				#endregion

				mbUseFileExceptions = mfrmAddFoldersFromDisk.uchkUseExceptions.Checked;

				// The destination folder and tags are read once here, and the later steps use only
				// these fields.
				miDstVirtualFolderID = moFileTargetPanel.VirtualFolder.EntityItemID;
				msDstTags = moFileTargetPanel.Tags;

				bool isPublicParentFolder = false;
				// This flag decides the public attribute and the public security labels of every
				// created folder, and it is passed unchanged to all descendants.
				isPublicParentFolder = this.moSDKWrapper.IsVirtualFolderPublic(this.miDstVirtualFolderID);

				// The preview root is keyed by the destination id string, so AddPreviewFolder and
				// AddPreviewFile can find it with GetNodeByKey.
				if (mbSimulateImport)
				{
					this.mtrvPreviewTree = new Infragistics.Win.UltraWinTree.UltraTree();
					this.moPreviewRootNode = new Infragistics.Win.UltraWinTree.UltraTreeNode();
					if (miDstVirtualFolderID <= 0)
					{
						if(miDstVirtualFolderID == -1)
                        {
							this.moPreviewRootNode.Text = moMetaDataMgr.NavigationItemMetaDataCollection["niPrivateFolders"].Caption;
							this.moPreviewRootNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icPrivateFolder.png"];
						}
						else if(miDstVirtualFolderID == -2)
						{
							this.moPreviewRootNode.Text = moMetaDataMgr.NavigationItemMetaDataCollection["niPublicFolders"].Caption;
							// In preview, the public folders placeholder forces public handling
							// for the whole run, whatever the SDK returned.
							isPublicParentFolder = true;
						}
						else
                        {
							this.moPreviewRootNode.Text = moMetaDataMgr.NavigationItemMetaDataCollection["niFolders"].Caption;
						}
					}
					else
					{
						this.moPreviewRootNode.Text = moSDKWrapper.GetFolderName(this.miDstVirtualFolderID);
						
					}
					this.moPreviewRootNode.Key = miDstVirtualFolderID.ToString();
					this.mtrvPreviewTree.Nodes.Add(this.moPreviewRootNode);
				}

                //Performing import
				this.moSDKWrapper.BeginTransaction();
				this.TraverseNode(mexpFolders.RootFolderNode, miDstVirtualFolderID, isPublicParentFolder);
				this.moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
			}
			catch (Exception e)
			{
				// Any exception that escapes the traversal aborts the whole run, is shown as a
				// critical error, and undoes the transaction.
				lanromexException oError = new lanromexException(e.Message, e.Source, e, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(oError);
				this.moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
			}
            finally
            {
				//Completing the UI Requirements
				mfrmAddFoldersFromDisk.ustbFolders.Panels[0].Visible = false;
				// This runs after success, failure or stop, so the form returns to its idle state
				// and Add and Preview can run again.
				mfrmAddFoldersFromDisk.pcbLoading.Image = null;
				mfrmAddFoldersFromDisk.ustbFolders.Panels[1].Text = "";
				mfrmAddFoldersFromDisk.ustbFolders.Panels[2].Visible = false;

				mfrmAddFoldersFromDisk.ubtnClose.Text = StringRes.Close;
				this.mbIsWorking = false;
				this.mbCancelProcess = false;
			}
			// The log is shown only after the UI is reset, and it lists the folders and files that
			// failed while the import went on.
			if (this.mdtErrorLog.Rows.Count > 0)
			{
				this.ShowErrorLog();
			}
		}

		/// <summary>
		/// The node's Tag holds the shell item, and its path replaces the key. The My Documents
		/// display name is mapped to the real path, so DirectoryInfo can open it.
		/// </summary>
		private string GetFolderPath(Infragistics.Win.UltraWinTree.UltraTreeNode poTreeNode)
		{
			string rsPath = poTreeNode.Key;
			ShellDll.ShellItem lpShellItem = ((ShellDll.ShellItem)(poTreeNode.Tag));
			rsPath = lpShellItem.Path;

			if (lpShellItem.Path == mexpFolders.ShellBrowser.MyDocumentsName)
			{
				rsPath = mexpFolders.ShellBrowser.MyDocumentsPath;
			}

			return rsPath;
		}

		/// <summary>
		/// Depth-first walk. A checked node is imported, and its children are visited only when the
		/// node has the indeterminate color, so a checked node without that color adds just its own
		/// folder and top-level files.
		/// </summary>
		private void TraverseNode(Infragistics.Win.UltraWinTree.UltraTreeNode poTreeNode, int piParentVirtualFolderID, bool pbParentIsPublicFolder)
		{
			if(mbCancelProcess)
            {
				return;
            }
			int liNewParentVirtualFolderID = piParentVirtualFolderID;
			if(poTreeNode.CheckedState == CheckState.Checked)
            {
				// In the folder modes, a result of zero or less stops the descent, so no children
				// are created under a missing parent. In files-only mode the parent id comes back,
				// so files from nested folders all land in the destination folder.
				liNewParentVirtualFolderID = ImportFolder(GetFolderPath(poTreeNode), piParentVirtualFolderID, pbParentIsPublicFolder);
				if(this.meImportType == ImportType.ImportFilesAndFolders || this.meImportType == ImportType.ImportOnlyFolders)
                {
					if(liNewParentVirtualFolderID <= 0)
                    {
						return;
                    }
                }
            }
			if (poTreeNode.Override.NodeAppearance.BackColor == this.moIndeterminateStateColor)
			{
				foreach (Infragistics.Win.UltraWinTree.UltraTreeNode treeNode in poTreeNode.Nodes)
				{
					if (mbCancelProcess)
                    {
						break;
                    }
					// Children get the newly created folder id as their parent, while the public
					// flag stays the one from the top destination.
					TraverseNode(treeNode, liNewParentVirtualFolderID, pbParentIsPublicFolder);
				}
			}
		}

		/// <summary>
		/// Returns the id that child folders should use: a new folder id, 0 on failure, or the
		/// parent id in files-only mode.
		/// </summary>
		private int ImportFolder(string psFolderPath, int piParentVirtualFolderID, bool pbParentIsPublicFolder)
		{
			string sFolderName = String.Empty;
			int iVirtualFolderID = piParentVirtualFolderID;
			if (this.meImportType == ImportType.ImportOnlyFolders || this.meImportType == ImportType.ImportFilesAndFolders)
			{
				mfrmAddFoldersFromDisk.ustbFolders.Panels[1].Text = Globals.StringRes.Importing + psFolderPath;
				Application.DoEvents();
				// Takes the last path segment as the folder name; for example, C:\Docs\Reports
				// becomes Reports.
				sFolderName = Path.GetFileName(psFolderPath);
				int isPublic = 0;
				if (pbParentIsPublicFolder)
				{
					isPublic = 1;
				}
				if (!mbSimulateImport)
				{
					// Enterprise editions create folders whose new children inherit security;
					// other editions pass no attributes.
					idms20.VirtualFolderAttributeEnum secAttributes = 0;
					if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
					{
						secAttributes = idms20.VirtualFolderAttributeEnum.vaNewChildFoldersInheritSecurity | idms20.VirtualFolderAttributeEnum.vaOverrideSecurityOfNewLinkedEntity;
					}
					iVirtualFolderID = moSDKWrapper.AddVirtualFolder(piParentVirtualFolderID, sFolderName, isPublic, secAttributes);
					// Public security labels are applied only to a folder that was created under a
					// public parent in an enterprise edition.
					if (iVirtualFolderID > 0 && (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite))
					{
						if(pbParentIsPublicFolder)
                        {
							moSDKWrapper.SetSecurityLabel(SystemDefinedSecurityLabels.PublicFolders, 3, iVirtualFolderID);
							moSDKWrapper.SetContentSecurityabel(SystemDefinedSecurityLabels.PublicDocuments, 3, iVirtualFolderID);
						}
					}
				}
				else
				{
					// Returns a preview id, or 0 if the parent node is not found in the preview
					// tree.
					iVirtualFolderID = AddPreviewFolder(piParentVirtualFolderID, sFolderName, pbParentIsPublicFolder);
				}

				// A return of 0 tells TraverseNode not to descend, and this folder's files are not
				// added.
				if (iVirtualFolderID <= 0)
				{
					return 0;
				}
			}

			// In files-only mode iVirtualFolderID is still the parent id, so files are filed into
			// the parent.
			if (this.meImportType == ImportType.ImportOnlyFiles || this.meImportType == ImportType.ImportFilesAndFolders)
			{
				//Add files from folder.
				this.AddFilesFromFolder(psFolderPath, iVirtualFolderID);
			}

			return iVirtualFolderID;
		}

		/// <summary>
		/// Returns false when the folder is missing, cannot be listed (which is logged) or has no
		/// files, and true after the loop. A failure on one file is logged and does not stop the
		/// others.
		/// </summary>
		private Boolean AddFilesFromFolder(string psFolderPath, int piParentVirtualFolderID)
		{
			Infragistics.Win.UltraWinStatusBar.ProgressBarInfo oProgressBar = mfrmAddFoldersFromDisk.ustbFolders.Panels[2].ProgressBarInfo;

			System.IO.DirectoryInfo oDirInfo = new System.IO.DirectoryInfo(psFolderPath);
			if (!oDirInfo.Exists)
				return false;
			System.IO.FileInfo[] oFileInfos = null;
			try
			{
				// Only top-level files are listed, because subfolders are reached through the
				// explorer tree traversal.
				oFileInfos = oDirInfo.GetFiles("*", SearchOption.TopDirectoryOnly);
			}
			catch (Exception ex)
			{
				this.mdtErrorLog.Rows.Add(new string[] { oDirInfo.FullName, ex.Message });
				return false;
			}
			if (oFileInfos != null)
			{
				if (oFileInfos.Length == 0)
					return false;
			}
			else
				return false;

			string sFileName = String.Empty;
			Boolean bAdd = true;

			oProgressBar.Value = 0;
			oProgressBar.Minimum = 0;
			// The progress bar spans one folder. For example, 40 files give a maximum of 40, and
			// each file, whether added or skipped, moves it one step.
			oProgressBar.Maximum = oFileInfos.Length;

			Application.DoEvents();

			foreach (FileInfo oFileInfo in oFileInfos)
			{
				sFileName = oFileInfo.Name;
				bAdd = true;
				// Files with the system attribute are always skipped. Other files pass the
				// exception lists only when the checkbox was ticked at the start.
				if ((oFileInfo.Attributes & FileAttributes.System) > 0)
					bAdd = false;
				else if (mbUseFileExceptions)
					bAdd = this.IsValidFile(sFileName);

				if (bAdd)
				{
					if (!mbSimulateImport)
					{
						int iDocId = 0;
						try
						{
							// A failed add is logged and iDocId stays 0, so all the steps that
							// follow are skipped for this file.
							iDocId = moSDKWrapper.AddDocument(oFileInfo.FullName, (int)dmsHelper.SourceTypeEnum.SRCDisk, "disk");
						}
						catch (Exception e)
						{
							this.mdtErrorLog.Rows.Add(new string[] { oFileInfo.FullName, e.Message });
						}
						if (iDocId > 0)
						{
							idms20.IDocument oDocument = moSDKWrapper.GetDocument(iDocId);

							// With a root placeholder id of zero or less, the document is not
							// moved into any folder.
							if (piParentVirtualFolderID > 0)
							{
								moSDKWrapper.MoveDocumentToFolder(iDocId, piParentVirtualFolderID);
							}

							if (!string.IsNullOrEmpty(this.msDstTags))
							{
								this.moSDKWrapper.UpdateDocumentTags(iDocId, this.msDstTags);
							}

							int DocumentType = this.moFileTargetPanel.DocumentType;
							// The document type is linked only when one is chosen and that type is
							// not listed in EntitiesWithRequiredFields.
							if (DocumentType > 0 && !moSDKWrapper.EntitiesWithRequiredFields.Contains(moFileTargetPanel.DocumentType))
							{
								idms20.CDocType documentType = moSDKWrapper.LinkDocumentToDocumentType(iDocId, moFileTargetPanel.DocumentType);
								moSDKWrapper.SaveDocumentTypeItem(documentType);
							}

							// The regarding link is set only when the target panel has a stack
							// with a positive entity type code.
							if (this.moFileTargetPanel.Stack.EntityTypeCode > 0)
							{
								this.moSDKWrapper.SetDocumentRegarding(iDocId, this.moFileTargetPanel.Stack.EntityTypeCode,
									this.moFileTargetPanel.Stack.EntityItemID, this.moFileTargetPanel.Stack.EntityItemIDName);
							}

							// This item describes the stored document and is the source passed to
							// every LinkDocumentTo call below.
							UIEntityItem oCurrentDocument = new UIEntityItem();
							oCurrentDocument.EntityItemID = oDocument.OID;
							oCurrentDocument.EntityItemIDName = oDocument.DocumentTitle;
							oCurrentDocument.EntityTypeCode = oDocument.DocumentTypeCode.Value;
							oCurrentDocument.EntityTypeCodeName = oDocument.DocumentTypeCode.Label;

							//Linke Documents And Stakcs
							if (this.moFileTargetPanel.LinkedDocuments.Count > 0)
							{
								foreach (UIEntityItem oLinkedDocument in this.moFileTargetPanel.LinkedDocuments)
								{
									moSDKWrapper.LinkDocumentTo(oCurrentDocument, oLinkedDocument);
								}
							}

							if (this.moFileTargetPanel.LinkedStacks.Count > 0)
							{
								foreach (UIEntityItem oLinkedStack in this.moFileTargetPanel.LinkedStacks)
								{
									moSDKWrapper.LinkDocumentTo(oCurrentDocument, oLinkedStack);
								}
							}

							// Share
							foreach (idms20.CAce oAce in this.moFileTargetPanel.ShareWith)
							{
								// Each access entry shares the document with its principal, using
								// that entry's permission bit mask.
								moSDKWrapper.Share((int)dmsHelper.EntityEnum.igEntityDocument, iDocId, oAce.SecurityPrincipal.ID, oAce.SecurityPrincipal.PrincipalType, (idms20.PermissionEnum)oAce.PermissionBitMask);
							}

							// Restrict
							foreach (idms20.CAce oAce in this.moFileTargetPanel.RestrictFrom)
							{
								// Each restrict entry is applied to the new document as it stands.
								moSDKWrapper.Restrict((int)dmsHelper.EntityEnum.igEntityDocument, iDocId, oAce);
							}

							// Assign
							if (this.moFileTargetPanel.AssignTo.EntityItemID > 0)
							{
								idms20.SecurityPrincipalTypeEnum oPrincipalType = idms20.SecurityPrincipalTypeEnum.Group;
								// An AssignTo entity type code of 1 is treated as a user; any
								// other code is treated as a group.
								if (this.moFileTargetPanel.AssignTo.EntityTypeCode == 1)
								{
									oPrincipalType = idms20.SecurityPrincipalTypeEnum.User;

								}
								this.moSDKWrapper.Assign((int)dmsHelper.EntityEnum.igEntityDocument, iDocId, this.moFileTargetPanel.AssignTo.EntityItemID, oPrincipalType);
							}

							// Security Label
							if (this.moFileTargetPanel.SecurityLabel > 0)
							{
								// Applies the panel's security label only when the label value is
								// positive.
								this.moSDKWrapper.SetSecurityLabel(this.moFileTargetPanel.SecurityLabel, (int)dmsHelper.EntityEnum.igEntityDocument, iDocId);
							}
						}
					}
					else
					{
						// Preview adds only a file node, with none of the tags, links or security
						// steps above.
						AddPreviewFile(oFileInfo.Name, piParentVirtualFolderID);
					}
				}
				// The counter moves for every listed file, so the bar reaches its maximum even
				// when files are skipped.
				oProgressBar.Value += 1;
				Application.DoEvents();
			}
			return true;
		}

		/// <summary>
		/// Patterns are matched with shell wildcard matching. The excluded list can reject a name,
		/// but a non-empty included list decides alone. For example, with included *.doc, a.doc
		/// passes even if it is excluded, and a.txt fails.
		/// </summary>
		private Boolean IsValidFile(string psFileName)
		{
			Boolean rbValid = true;
			if (moMetaDataMgr.ExcludedFleTypeList.Count > 0)
			{
				foreach (string lsRegEx in moMetaDataMgr.ExcludedFleTypeList)
				{
					if (WinAPI.PathMatchSpec(psFileName, lsRegEx))
					{
						rbValid = false;
					}
				}
			}
			if (moMetaDataMgr.IncludedFileTypeList.Count > 0)
			{
				rbValid = false;
				foreach (string lsRegEx in moMetaDataMgr.IncludedFileTypeList)
				{
					if (WinAPI.PathMatchSpec(psFileName, lsRegEx))
					{
						rbValid = true;
						break;
					}
				}
			}
			return rbValid;
		}

		/// <summary>
		/// Returns 0 when no preview node has the parent's key, which TraverseNode treats as a
		/// failed folder. Public folders get the plain folder icon, others the private folder icon.
		/// </summary>
		private int AddPreviewFolder(int liParentFolderID, string psFolderName, Boolean pbIsPublicFolder)
		{
			int liNodeCount = this.mtrvPreviewTree.GetNodeCount(true);
			// Preview ids are the destination id (0 for a root placeholder) plus the current node
			// count, so each key is new while nodes are only added. Example: destination 10 with 3
			// nodes gives 13.
			int liNewVirtualFolderID = Math.Max(this.miDstVirtualFolderID, 0) + liNodeCount;
			Infragistics.Win.UltraWinTree.UltraTreeNode oParentNode = this.mtrvPreviewTree.GetNodeByKey(liParentFolderID.ToString());

			if (oParentNode == null)
			{
				return 0;
			}

			Infragistics.Win.UltraWinTree.UltraTreeNode oNode = oParentNode.Nodes.Add(liNewVirtualFolderID.ToString(), psFolderName);
			if (pbIsPublicFolder)
				oNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icFolder.png"];
			else
				oNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icPrivateFolder.png"];

			return liNewVirtualFolderID;
		}

		/// <summary>
		/// Uses the same numbering as folders, so file and folder keys stay distinct. A file with
		/// no parent node is dropped without notice.
		/// </summary>
		private void AddPreviewFile(string lsFileName, int piParentFolderID)
		{
			int liNodeCount = this.mtrvPreviewTree.GetNodeCount(true);
			int liNewDocumentID = Math.Max(this.miDstVirtualFolderID, 0) + liNodeCount;
			Infragistics.Win.UltraWinTree.UltraTreeNode oParentNode = this.mtrvPreviewTree.GetNodeByKey(piParentFolderID.ToString());
			if (oParentNode == null)
			{
				return;
			}

			Infragistics.Win.UltraWinTree.UltraTreeNode oNode = oParentNode.Nodes.Add(liNewDocumentID.ToString(), lsFileName);

			oNode.Override.NodeAppearance.Image = FileFolderIcon.GetFileIcon(lsFileName, IconSize.Small);

			// The expansion indicator is hidden because file nodes never have children.
			oNode.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
		}

		/// <summary>
		/// Allows an import only when the explorer root is checked or partly selected; otherwise it
		/// shows a message and returns false.
		/// </summary>
		private Boolean ValidateAddFiles()
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode oSourceTreeNode = this.mexpFolders.RootFolderNode;
			if (!(oSourceTreeNode.CheckedState == CheckState.Checked) && !(oSourceTreeNode.Override.NodeAppearance.BackColor == this.moIndeterminateStateColor))
			{
				MessageBox.Show(this.mfrmAddFoldersFromDisk, StringRes.NoFoldersSelectedToImport, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Shown modally over the import form.
		/// </summary>
		private void ShowErrorLog()
		{
			frmErrorLog ofrmErrorLog = new frmErrorLog(this.mdtErrorLog);
			ofrmErrorLog.ShowDialog(this.mfrmAddFoldersFromDisk);
		}

		#endregion

		#region Events

		private void mfrmAddFoldersFromDisk_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Dispose();
		}

		#region Button Clicks

		private void ubtnExceptions_Click(object sender, EventArgs e)
		{
			moFileExceptions.ShowDialog(mfrmAddFoldersFromDisk);
		}

		/// <summary>
		/// Unknown indexes leave the import type unchanged.
		/// </summary>
		private void uosImport_ValueChanged(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraOptionSet oOptionSet = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;
			if (oOptionSet.CheckedIndex == 0)
			{
				this.meImportType = ImportType.ImportFilesAndFolders;
			}
			else if (oOptionSet.CheckedIndex == 1)
			{
				this.meImportType = ImportType.ImportOnlyFiles;

			}
			else if (oOptionSet.CheckedIndex == 2)
			{
				this.meImportType = ImportType.ImportOnlyFolders;
			}
		}

		/// <summary>
		/// Runs a real import. The busy flag returns early if a run is already in progress, and the
		/// cursor is restored on every path.
		/// </summary>
		private void ubtnAdd_Click(object sender, EventArgs e)
		{
			if (mbIsWorking)
			{
				return;
			}
			mfrmAddFoldersFromDisk.Cursor = Cursors.WaitCursor;
			mbSimulateImport = false;
			if (!ValidateAddFiles())
			{
				mfrmAddFoldersFromDisk.Cursor = Cursors.Default;
				return;
			}
			this.StartImport();
			mfrmAddFoldersFromDisk.Cursor = Cursors.Default;
		}

		/// <summary>
		/// While an import runs, this button acts as Stop. Confirming sets the cancel flag, which
		/// TraverseNode checks between folders, so the current folder's files still finish and the
		/// done work is committed.
		/// </summary>
		private void ubtnClose_Click(object sender, EventArgs e)
		{
			if (mbIsWorking)
			{
				if (MessageBox.Show(mfrmAddFoldersFromDisk, StringRes.ConfirmStopImport, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.mbCancelProcess = true;
                }
            }
			else
            {
				Unload();
            }
		}

		/// <summary>
		/// Runs StartImport in simulation mode and then shows the resulting tree.
		/// </summary>
		private void ubtnPreview_Click(object sender, EventArgs e)
		{
			if (mbIsWorking)
			{
				return;
			}
			mfrmAddFoldersFromDisk.Cursor = Cursors.WaitCursor;
			try
			{
				mbSimulateImport = true;
				if (ValidateAddFiles())
				{
					this.StartImport();
					// The root is null when StartImport failed before creating it.
					if (moPreviewRootNode == null)
					{
						return;
					}
					this.mfrmAddFoldersFromDisk.ustbFolders.Panels[1].Text = StringRes.GeneratingPreview;
					Application.DoEvents();
					// Detaches the root from the temporary tree before it is handed to the preview
					// form.
					moPreviewRootNode.Remove();
					this.mfrmAddFoldersFromDisk.ustbFolders.Panels[1].Text = "";
					Application.DoEvents();
					frmFolderImportPreview ofrmFolderImportPreview = new frmFolderImportPreview(this.moPreviewRootNode);
					ofrmFolderImportPreview.ShowDialog(this.mfrmAddFoldersFromDisk);
					// The temporary tree is dropped after the preview closes, so the next preview
					// starts from empty.
					mtrvPreviewTree.Nodes.Clear();
					moPreviewRootNode = null;
					mtrvPreviewTree = null;
				}
			}
            finally
            {
				mfrmAddFoldersFromDisk.Cursor = Cursors.Default;
			}
		}

		private void ubtnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
		}

		#endregion

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the explorer tree and clears the panel references.
		/// </summary>
		public void Dispose()
		{
			this.mexpFolders.Dispose();
			this.mexpFolders  = null;
			this.moFileExceptions = null;
			this.moFileTargetPanel = null;
		}

		#endregion
	}
}
