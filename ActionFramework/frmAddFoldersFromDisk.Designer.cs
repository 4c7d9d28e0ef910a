using System.Windows.Forms;
using RENRATO.DMS.Globals;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using RENRATO.DMS.FolderExplorer;

namespace RENRATO.DMS.ActionFramework
{
	public class frmAddFoldersFromDisk : frmBase
	{
		#region "Constructor"
		/// <summary>
		/// Constructor to use as default
		/// </summary>
		public frmAddFoldersFromDisk()
			: base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// Sets the background color
			pnlMainContainer.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
			ugpbxFolders.Appearance.BorderColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
		
			// sets initial size of main container
			pnlMainContainer.Height = ClientSize.Height - ustbFolders.Height;
		}
		#endregion
		#region "Events"
		/// <summary>
		/// Controls sizing of main container panel
		/// </summary>
		private void frmAddFoldersFromDisk_Resize(object sender, System.EventArgs e)
		{
			// resizes main container
			pnlMainContainer.Height = ClientSize.Height - ustbFolders.Height;
		}
		#endregion
		#region "Controls"
		/// <summary>
		/// Cleans up controls on close
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Clean up any resources being used.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		
		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		#region "Controls and variables"
		// NOTE: The following procedure is required by the Designer
		// It can be modified using the Designer.  Do not modify it
		// using the code editor.
		private System.Windows.Forms.Panel pnlMainContainer;
		public Infragistics.Win.Misc.UltraButton ubtnAdd;
		private Infragistics.Win.Misc.UltraLabel ulblChooseFolders;
		public UltraOptionSet uosImport;
		public System.Windows.Forms.Panel pnlDestination;
		public UltraCheckEditor uchkUseExceptions;
		public UltraButton ubtnExceptions;
		public UltraButton ubtnClose;
		private ShellDll.ShellBrowser shellBrowser1;
		public NewExplorer expFolders;
		private Infragistics.Win.Misc.UltraGroupBox ugpbxFolders;
		public UltraButton ubtnPreview;
		public UltraStatusBar ustbFolders;
		#endregion
		
		public System.Windows.Forms.PictureBox pcbLoading;
		public Infragistics.Win.Misc.UltraButton ubtnHelp;
		
		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem ValueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem ValueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem ValueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusInfoPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusMessagePanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusProgressPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			this.pcbLoading = new System.Windows.Forms.PictureBox();
			this.pnlMainContainer = new System.Windows.Forms.Panel();
			this.ubtnPreview = new Infragistics.Win.Misc.UltraButton();
			this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
			this.ugpbxFolders = new Infragistics.Win.Misc.UltraGroupBox();
			this.expFolders = new RENRATO.DMS.FolderExplorer.NewExplorer();
			this.shellBrowser1 = new ShellDll.ShellBrowser();
			this.uosImport = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ubtnExceptions = new Infragistics.Win.Misc.UltraButton();
			this.uchkUseExceptions = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.pnlDestination = new System.Windows.Forms.Panel();
			this.ulblChooseFolders = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
			this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
			this.ustbFolders = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			((System.ComponentModel.ISupportInitialize)(this.pcbLoading)).BeginInit();
			this.pnlMainContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFolders)).BeginInit();
			this.ugpbxFolders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uosImport)).BeginInit();
			this.ustbFolders.SuspendLayout();
			this.SuspendLayout();
			// 
			// pcbLoading
			// 
			this.pcbLoading.BackColor = System.Drawing.Color.Transparent;
			this.pcbLoading.Location = new System.Drawing.Point(1, 3);
			this.pcbLoading.Margin = new System.Windows.Forms.Padding(0);
			this.pcbLoading.Name = "pcbLoading";
			this.pcbLoading.Size = new System.Drawing.Size(16, 19);
			this.pcbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pcbLoading.TabIndex = 49;
			this.pcbLoading.TabStop = false;
			// 
			// pnlMainContainer
			// 
			this.pnlMainContainer.Controls.Add(this.ubtnPreview);
			this.pnlMainContainer.Controls.Add(this.ubtnHelp);
			this.pnlMainContainer.Controls.Add(this.ugpbxFolders);
			this.pnlMainContainer.Controls.Add(this.pnlDestination);
			this.pnlMainContainer.Controls.Add(this.ulblChooseFolders);
			this.pnlMainContainer.Controls.Add(this.ubtnClose);
			this.pnlMainContainer.Controls.Add(this.ubtnAdd);
			this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
			this.pnlMainContainer.Name = "pnlMainContainer";
			this.pnlMainContainer.Size = new System.Drawing.Size(633, 474);
			this.pnlMainContainer.TabIndex = 32;
			// 
			// ubtnPreview
			// 
			this.ubtnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ubtnPreview.Location = new System.Drawing.Point(384, 439);
			this.ubtnPreview.Name = "ubtnPreview";
			this.ubtnPreview.Size = new System.Drawing.Size(75, 23);
			this.ubtnPreview.TabIndex = 47;
			this.ubtnPreview.Text = "Pre&view";
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ubtnHelp.Location = new System.Drawing.Point(4, 438);
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
			this.ubtnHelp.TabIndex = 46;
			this.ubtnHelp.Text = "&Help";
			// 
			// ugpbxFolders
			// 
			this.ugpbxFolders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ugpbxFolders.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
			this.ugpbxFolders.Controls.Add(this.expFolders);
			this.ugpbxFolders.Controls.Add(this.uosImport);
			this.ugpbxFolders.Controls.Add(this.ubtnExceptions);
			this.ugpbxFolders.Controls.Add(this.uchkUseExceptions);
			this.ugpbxFolders.Location = new System.Drawing.Point(3, 34);
			this.ugpbxFolders.Name = "ugpbxFolders";
			this.ugpbxFolders.Size = new System.Drawing.Size(348, 395);
			this.ugpbxFolders.TabIndex = 45;
			// 
			// expFolders
			// 
			this.expFolders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.expFolders.FolderNodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Standard;
			this.expFolders.Location = new System.Drawing.Point(5, 5);
			this.expFolders.Name = "expFolders";
			this.expFolders.SelectedNode = null;
			this.expFolders.ShellBrowser = this.shellBrowser1;
			this.expFolders.Size = new System.Drawing.Size(338, 269);
			this.expFolders.StartUpDirectory = RENRATO.DMS.FolderExplorer.SpecialFolders.MyComputer;
			this.expFolders.TabIndex = 44;
			// 
			// uosImport
			// 
			this.uosImport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.uosImport.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosImport.CheckedIndex = 0;
			this.uosImport.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			ValueListItem1.DataValue = 0;
			ValueListItem1.DisplayText = "Import files and folder tree";
			ValueListItem2.DataValue = 1;
			ValueListItem2.DisplayText = "Import only files from the selected folders";
			ValueListItem3.DataValue = 2;
			ValueListItem3.DisplayText = "Import only folder structure";
			this.uosImport.Items.AddRange(new Infragistics.Win.ValueListItem[] {
				ValueListItem1,
				ValueListItem2,
				ValueListItem3
			});
			this.uosImport.ItemSpacingVertical = 7;
			this.uosImport.Location = new System.Drawing.Point(9, 280);
			this.uosImport.Name = "uosImport";
			this.uosImport.Size = new System.Drawing.Size(229, 67);
			this.uosImport.TabIndex = 40;
			this.uosImport.Text = "Import files and folder tree";
			// 
			// ubtnExceptions
			// 
			this.ubtnExceptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ubtnExceptions.Location = new System.Drawing.Point(114, 363);
			this.ubtnExceptions.Name = "ubtnExceptions";
			this.ubtnExceptions.Size = new System.Drawing.Size(75, 23);
			this.ubtnExceptions.TabIndex = 42;
			this.ubtnExceptions.Text = "&Exceptions...";
			// 
			// uchkUseExceptions
			// 
			this.uchkUseExceptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.uchkUseExceptions.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkUseExceptions.Location = new System.Drawing.Point(9, 363);
			this.uchkUseExceptions.Name = "uchkUseExceptions";
			this.uchkUseExceptions.Size = new System.Drawing.Size(99, 20);
			this.uchkUseExceptions.TabIndex = 41;
			this.uchkUseExceptions.Text = "Use exceptions";
			// 
			// pnlDestination
			// 
			this.pnlDestination.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pnlDestination.Location = new System.Drawing.Point(357, 13);
			this.pnlDestination.Name = "pnlDestination";
			this.pnlDestination.Size = new System.Drawing.Size(273, 416);
			this.pnlDestination.TabIndex = 43;
			// 
			// ulblChooseFolders
			// 
			this.ulblChooseFolders.AutoSize = true;
			this.ulblChooseFolders.Location = new System.Drawing.Point(3, 13);
			this.ulblChooseFolders.Name = "ulblChooseFolders";
			this.ulblChooseFolders.Size = new System.Drawing.Size(132, 15);
			this.ulblChooseFolders.TabIndex = 38;
			this.ulblChooseFolders.Text = "Choose folders from disk:";
			// 
			// ubtnClose
			// 
			this.ubtnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ubtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnClose.Location = new System.Drawing.Point(546, 439);
			this.ubtnClose.Name = "ubtnClose";
			this.ubtnClose.Size = new System.Drawing.Size(75, 23);
			this.ubtnClose.TabIndex = 37;
			this.ubtnClose.Text = "&Close";
			// 
			// ubtnAdd
			// 
			this.ubtnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ubtnAdd.Location = new System.Drawing.Point(465, 439);
			this.ubtnAdd.Name = "ubtnAdd";
			this.ubtnAdd.Size = new System.Drawing.Size(75, 23);
			this.ubtnAdd.TabIndex = 35;
			this.ubtnAdd.Text = "&Add";
			// 
			// ustbFolders
			// 
			statusInfoPanel.Control = this.pcbLoading;
			statusInfoPanel.MinWidth = 16;
			statusInfoPanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ControlContainer;
			statusInfoPanel.Visible = false;
			statusInfoPanel.Width = 16;
			statusMessagePanel.MinWidth = 100;
			statusMessagePanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			statusMessagePanel.Width = 300;
			statusMessagePanel.WrapText = Infragistics.Win.DefaultableBoolean.False;
			statusProgressPanel.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
			statusProgressPanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
			statusProgressPanel.Visible = false;
			this.ustbFolders.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
				statusInfoPanel,
				statusMessagePanel,
				statusProgressPanel
			});
			this.ustbFolders.Controls.Add(this.pcbLoading);
			this.ustbFolders.Location = new System.Drawing.Point(0, 474);
			this.ustbFolders.Name = "ustbFolders";
			this.ustbFolders.Size = new System.Drawing.Size(633, 23);
			this.ustbFolders.TabIndex = 48;
			this.ustbFolders.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
			// 
			// frmAddFoldersFromDisk
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.ubtnClose;
			this.ClientSize = new System.Drawing.Size(633, 497);
			this.Controls.Add(this.ustbFolders);
			this.Controls.Add(this.pnlMainContainer);
			this.MinimumSize = new System.Drawing.Size(535, 345);
			this.Name = "frmAddFoldersFromDisk";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Add folders from disk";
			this.Resize += new System.EventHandler(frmAddFoldersFromDisk_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pcbLoading)).EndInit();
			this.pnlMainContainer.ResumeLayout(false);
			this.pnlMainContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFolders)).EndInit();
			this.ugpbxFolders.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uosImport)).EndInit();
			this.ustbFolders.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
