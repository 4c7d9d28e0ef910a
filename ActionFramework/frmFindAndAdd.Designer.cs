namespace RENRATO.DMS.ActionFramework
{
	partial class frmFindAndAdd
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Location");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Size");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Type");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Modified");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton searchButton = new Infragistics.Win.UltraWinEditors.EditorButton("Search");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton stopButton = new Infragistics.Win.UltraWinEditors.EditorButton("Stop");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			this.ugpbxSearch = new Infragistics.Win.Misc.UltraGroupBox();
			this.uchkUseExceptions = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ubtnExceptions = new Infragistics.Win.Misc.UltraButton();
			this.ugpbxSearchResults = new Infragistics.Win.Misc.UltraGroupBox();
			this.ulsvFiles = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ugpbxFileList = new Infragistics.Win.Misc.UltraGroupBox();
			this.uddbtnView = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ubtnSelectNone = new Infragistics.Win.Misc.UltraButton();
			this.ubtnSelectAll = new Infragistics.Win.Misc.UltraButton();
			this.ubtnBrowseAdd = new Infragistics.Win.Misc.UltraButton();
			this.ulblFileList = new Infragistics.Win.Misc.UltraLabel();
			this.uchkReplaceSearchResults = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.utxtSearchFor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulblSearchFor = new Infragistics.Win.Misc.UltraLabel();
			this.uchkIncludeSubFolders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.utxtLookIn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulblLookIn = new Infragistics.Win.Misc.UltraLabel();
			this.ulblFindAddFiles = new Infragistics.Win.Misc.UltraLabel();
			this.pcbLoading = new System.Windows.Forms.PictureBox();
			this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
			this.ustbFindAdd = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
			this.pnlDestination = new System.Windows.Forms.Panel();
			this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.pcbLoading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxSearch)).BeginInit();
			this.ugpbxSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxSearchResults)).BeginInit();
			this.ugpbxSearchResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ulsvFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFileList)).BeginInit();
			this.ugpbxFileList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtSearchFor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLookIn)).BeginInit();
			this.ustbFindAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugpbxSearch
			// 
			this.ugpbxSearch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.ugpbxSearch.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.ugpbxSearch.Controls.Add(this.uchkUseExceptions);
			this.ugpbxSearch.Controls.Add(this.ubtnExceptions);
			this.ugpbxSearch.Controls.Add(this.ugpbxSearchResults);
			this.ugpbxSearch.Controls.Add(this.ulblFileList);
			this.ugpbxSearch.Controls.Add(this.uchkReplaceSearchResults);
			this.ugpbxSearch.Controls.Add(this.utxtSearchFor);
			this.ugpbxSearch.Controls.Add(this.ulblSearchFor);
			this.ugpbxSearch.Controls.Add(this.uchkIncludeSubFolders);
			this.ugpbxSearch.Controls.Add(this.utxtLookIn);
			this.ugpbxSearch.Controls.Add(this.ulblLookIn);
			this.ugpbxSearch.Location = new System.Drawing.Point(3, 33);
			this.ugpbxSearch.Name = "ugpbxSearch";
			this.ugpbxSearch.Size = new System.Drawing.Size(449, 398);
			this.ugpbxSearch.TabIndex = 1;
			// 
			// uchkUseExceptions
			// 
			this.uchkUseExceptions.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.uchkUseExceptions.GlyphStyle = Infragistics.Win.GlyphStyle.CheckBox;
			this.uchkUseExceptions.Location = new System.Drawing.Point(262, 373);
			this.uchkUseExceptions.Name = "uchkUseExceptions";
			this.uchkUseExceptions.Size = new System.Drawing.Size(97, 20);
			this.uchkUseExceptions.TabIndex = 7;
			this.uchkUseExceptions.Text = "Use exceptions";
			// 
			// ubtnExceptions
			// 
			this.ubtnExceptions.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnExceptions.Location = new System.Drawing.Point(365, 370);
			this.ubtnExceptions.Name = "ubtnExceptions";
			this.ubtnExceptions.Size = new System.Drawing.Size(75, 23);
			this.ubtnExceptions.TabIndex = 8;
			this.ubtnExceptions.Text = "E&xceptions";
			// 
			// ugpbxSearchResults
			// 
			this.ugpbxSearchResults.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.ugpbxSearchResults.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.ugpbxSearchResults.Controls.Add(this.ulsvFiles);
			this.ugpbxSearchResults.Controls.Add(this.ugpbxFileList);
			this.ugpbxSearchResults.Location = new System.Drawing.Point(5, 100);
			this.ugpbxSearchResults.Margin = new System.Windows.Forms.Padding(0);
			this.ugpbxSearchResults.Name = "ugpbxSearchResults";
			this.ugpbxSearchResults.Size = new System.Drawing.Size(438, 267);
			this.ugpbxSearchResults.TabIndex = 7;
			// 
			// ulsvFiles
			// 
			this.ulsvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ulsvFiles.Location = new System.Drawing.Point(2, 26);
			this.ulsvFiles.MainColumn.DataType = typeof(string);
			this.ulsvFiles.MainColumn.Text = "Name";
			this.ulsvFiles.Name = "ulsvFiles";
			this.ulsvFiles.Size = new System.Drawing.Size(434, 239);
			// 
			// ultraListViewSubItemColumn1
			// 
			ultraListViewSubItemColumn1.DataType = typeof(string);
			ultraListViewSubItemColumn1.Key = "Location";
			ultraListViewSubItemColumn1.Text = "Location";
			// 
			// ultraListViewSubItemColumn2
			// 
			ultraListViewSubItemColumn2.DataType = typeof(uint);
			ultraListViewSubItemColumn2.Key = "Size";
			ultraListViewSubItemColumn2.Text = "Size";
			// 
			// ultraListViewSubItemColumn3
			// 
			ultraListViewSubItemColumn3.DataType = typeof(string);
			ultraListViewSubItemColumn3.Key = "Type";
			ultraListViewSubItemColumn3.Text = "Type";
			// 
			// ultraListViewSubItemColumn4
			// 
			ultraListViewSubItemColumn4.DataType = typeof(System.DateTime);
			ultraListViewSubItemColumn4.Key = "Modified";
			ultraListViewSubItemColumn4.Text = "Modified";
			this.ulsvFiles.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
			this.ulsvFiles.TabIndex = 0;
			this.ulsvFiles.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ulsvFiles.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.ulsvFiles.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			this.ulsvFiles.ViewSettingsDetails.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// ugpbxFileList
			// 
			this.ugpbxFileList.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			this.ugpbxFileList.Controls.Add(this.uddbtnView);
			this.ugpbxFileList.Controls.Add(this.ubtnSelectNone);
			this.ugpbxFileList.Controls.Add(this.ubtnSelectAll);
			this.ugpbxFileList.Controls.Add(this.ubtnBrowseAdd);
			this.ugpbxFileList.Dock = System.Windows.Forms.DockStyle.Top;
			this.ugpbxFileList.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ugpbxFileList.Location = new System.Drawing.Point(2, 0);
			this.ugpbxFileList.Margin = new System.Windows.Forms.Padding(0);
			this.ugpbxFileList.Name = "ugpbxFileList";
			this.ugpbxFileList.Size = new System.Drawing.Size(434, 26);
			this.ugpbxFileList.TabIndex = 0;
			// 
			// uddbtnView
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.uddbtnView.Appearance = appearance1;
			this.uddbtnView.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.uddbtnView.Location = new System.Drawing.Point(258, 2);
			this.uddbtnView.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.uddbtnView.Name = "uddbtnView";
			this.uddbtnView.ShowFocusRect = false;
			this.uddbtnView.ShowOutline = false;
			this.uddbtnView.Size = new System.Drawing.Size(37, 22);
			this.uddbtnView.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Split;
			this.uddbtnView.TabIndex = 3;
			this.uddbtnView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.uddbtnView.Visible = false;
			// 
			// ubtnSelectNone
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ubtnSelectNone.Appearance = appearance2;
			this.ubtnSelectNone.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.ubtnSelectNone.Location = new System.Drawing.Point(181, 2);
			this.ubtnSelectNone.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.ubtnSelectNone.Name = "ubtnSelectNone";
			this.ubtnSelectNone.ShowFocusRect = false;
			this.ubtnSelectNone.ShowOutline = false;
			this.ubtnSelectNone.Size = new System.Drawing.Size(75, 22);
			this.ubtnSelectNone.TabIndex = 2;
			this.ubtnSelectNone.Text = "Select None";
			this.ubtnSelectNone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ubtnSelectAll
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ubtnSelectAll.Appearance = appearance3;
			this.ubtnSelectAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.ubtnSelectAll.Location = new System.Drawing.Point(104, 2);
			this.ubtnSelectAll.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.ubtnSelectAll.Name = "ubtnSelectAll";
			this.ubtnSelectAll.ShowFocusRect = false;
			this.ubtnSelectAll.ShowOutline = false;
			this.ubtnSelectAll.Size = new System.Drawing.Size(75, 22);
			this.ubtnSelectAll.TabIndex = 1;
			this.ubtnSelectAll.Text = "Select All";
			this.ubtnSelectAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ubtnBrowseAdd
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			this.ubtnBrowseAdd.Appearance = appearance8;
			this.ubtnBrowseAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.ubtnBrowseAdd.Location = new System.Drawing.Point(4, 2);
			this.ubtnBrowseAdd.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.ubtnBrowseAdd.Name = "ubtnBrowseAdd";
			this.ubtnBrowseAdd.ShowFocusRect = false;
			this.ubtnBrowseAdd.ShowOutline = false;
			this.ubtnBrowseAdd.Size = new System.Drawing.Size(98, 22);
			this.ubtnBrowseAdd.TabIndex = 0;
			this.ubtnBrowseAdd.Text = "Browse and Add";
			this.ubtnBrowseAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ulblFileList
			// 
			this.ulblFileList.AutoSize = true;
			this.ulblFileList.Location = new System.Drawing.Point(5, 82);
			this.ulblFileList.Name = "ulblFileList";
			this.ulblFileList.Size = new System.Drawing.Size(125, 15);
			this.ulblFileList.TabIndex = 6;
			this.ulblFileList.Text = "List of files to be added:";
			// 
			// uchkReplaceSearchResults
			// 
			this.uchkReplaceSearchResults.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uchkReplaceSearchResults.Enabled = false;
			this.uchkReplaceSearchResults.Location = new System.Drawing.Point(199, 54);
			this.uchkReplaceSearchResults.Name = "uchkReplaceSearchResults";
			this.uchkReplaceSearchResults.Size = new System.Drawing.Size(180, 20);
			this.uchkReplaceSearchResults.TabIndex = 5;
			this.uchkReplaceSearchResults.Text = "Clear previous search results";
			// 
			// utxtSearchFor
			// 
			this.utxtSearchFor.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.TextHAlignAsString = "Center";
			searchButton.Appearance = appearance4;
			searchButton.Key = "Search";
			searchButton.Text = "Search";
			appearance5.TextHAlignAsString = "Center";
			stopButton.Appearance = appearance5;
			stopButton.Key = "Stop";
			stopButton.Text = "Stop";
			stopButton.Visible = false;
			this.utxtSearchFor.ButtonsRight.Add(searchButton);
			this.utxtSearchFor.ButtonsRight.Add(stopButton);
			this.utxtSearchFor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtSearchFor.Location = new System.Drawing.Point(199, 26);
			this.utxtSearchFor.Name = "utxtSearchFor";
			this.utxtSearchFor.Size = new System.Drawing.Size(245, 22);
			this.utxtSearchFor.TabIndex = 3;
			// 
			// ulblSearchFor
			// 
			this.ulblSearchFor.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ulblSearchFor.AutoSize = true;
			this.ulblSearchFor.Location = new System.Drawing.Point(199, 5);
			this.ulblSearchFor.Name = "ulblSearchFor";
			this.ulblSearchFor.Size = new System.Drawing.Size(59, 15);
			this.ulblSearchFor.TabIndex = 2;
			this.ulblSearchFor.Text = "Search for:";
			// 
			// uchkIncludeSubFolders
			// 
			this.uchkIncludeSubFolders.Checked = true;
			this.uchkIncludeSubFolders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uchkIncludeSubFolders.Location = new System.Drawing.Point(6, 56);
			this.uchkIncludeSubFolders.Name = "uchkIncludeSubFolders";
			this.uchkIncludeSubFolders.Size = new System.Drawing.Size(124, 20);
			this.uchkIncludeSubFolders.TabIndex = 4;
			this.uchkIncludeSubFolders.Text = "Include Sub-Folders";
			// 
			// utxtLookIn
			// 
			this.utxtLookIn.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
			editorButton1.Appearance = appearance6;
			this.utxtLookIn.ButtonsRight.Add(editorButton1);
			this.utxtLookIn.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtLookIn.Location = new System.Drawing.Point(6, 27);
			this.utxtLookIn.Name = "utxtLookIn";
			this.utxtLookIn.Size = new System.Drawing.Size(187, 22);
			this.utxtLookIn.TabIndex = 1;
			// 
			// ulblLookIn
			// 
			this.ulblLookIn.AutoSize = true;
			this.ulblLookIn.Location = new System.Drawing.Point(5, 5);
			this.ulblLookIn.Name = "ulblLookIn";
			this.ulblLookIn.Size = new System.Drawing.Size(44, 15);
			this.ulblLookIn.TabIndex = 0;
			this.ulblLookIn.Text = "Look in:";
			// 
			// ulblFindAddFiles
			// 
			this.ulblFindAddFiles.AutoSize = true;
			this.ulblFindAddFiles.Location = new System.Drawing.Point(3, 12);
			this.ulblFindAddFiles.Name = "ulblFindAddFiles";
			this.ulblFindAddFiles.Size = new System.Drawing.Size(100, 15);
			this.ulblFindAddFiles.TabIndex = 0;
			this.ulblFindAddFiles.Text = "Find and Add Files:";
			// 
			// pcbLoading
			// 
			this.pcbLoading.BackColor = System.Drawing.Color.Transparent;
			this.pcbLoading.Location = new System.Drawing.Point(1, 3);
			this.pcbLoading.Margin = new System.Windows.Forms.Padding(0);
			this.pcbLoading.Name = "pcbLoading";
			this.pcbLoading.Size = new System.Drawing.Size(20, 19);
			this.pcbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pcbLoading.TabIndex = 46;
			this.pcbLoading.TabStop = false;
			// 
			// ubtnClose
			// 
			this.ubtnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnClose.Location = new System.Drawing.Point(647, 437);
			this.ubtnClose.Name = "ubtnClose";
			this.ubtnClose.Size = new System.Drawing.Size(75, 23);
			this.ubtnClose.TabIndex = 4;
			this.ubtnClose.Text = "Add & Close";
			this.ubtnClose.UseMnemonic = false;
			// 
			// ustbFindAdd
			// 
			this.ustbFindAdd.Controls.Add(this.pcbLoading);
			this.ustbFindAdd.Location = new System.Drawing.Point(0, 466);
			this.ustbFindAdd.Name = "ustbFindAdd";
			ultraStatusPanel1.Control = this.pcbLoading;
			ultraStatusPanel1.Key = "ProgressImage";
			ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
			ultraStatusPanel1.Width = 20;
			ultraStatusPanel2.Key = "FileCount";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel2.WrapText = Infragistics.Win.DefaultableBoolean.False;
			appearance7.TextTrimming = Infragistics.Win.TextTrimming.Word;
			ultraStatusPanel3.Appearance = appearance7;
			ultraStatusPanel3.Key = "SelectedFileCount";
			ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.AutoSize;
			ultraStatusPanel3.WrapText = Infragistics.Win.DefaultableBoolean.False;
			ultraStatusPanel4.Key = "ProgressBar";
			ultraStatusPanel4.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
			ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ProgressBar;
			ultraStatusPanel4.Visible = false;
			ultraStatusPanel5.Key = "RecentlyAddedFiles";
			ultraStatusPanel5.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel5.WrapText = Infragistics.Win.DefaultableBoolean.False;
			this.ustbFindAdd.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5});
			this.ustbFindAdd.Size = new System.Drawing.Size(734, 23);
			this.ustbFindAdd.TabIndex = 6;
			this.ustbFindAdd.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
			// 
			// ubtnAdd
			// 
			this.ubtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnAdd.Location = new System.Drawing.Point(566, 437);
			this.ubtnAdd.Name = "ubtnAdd";
			this.ubtnAdd.Size = new System.Drawing.Size(75, 23);
			this.ubtnAdd.TabIndex = 3;
			this.ubtnAdd.Text = "&Add";
			// 
			// pnlDestination
			// 
			this.pnlDestination.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlDestination.Location = new System.Drawing.Point(458, 12);
			this.pnlDestination.Name = "pnlDestination";
			this.pnlDestination.Size = new System.Drawing.Size(273, 419);
			this.pnlDestination.TabIndex = 2;
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ubtnHelp.Location = new System.Drawing.Point(3, 437);
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
			this.ubtnHelp.TabIndex = 5;
			this.ubtnHelp.Text = "&Help";
			// 
			// frmFindAndAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(734, 489);
			this.Controls.Add(this.ubtnHelp);
			this.Controls.Add(this.pnlDestination);
			this.Controls.Add(this.ubtnAdd);
			this.Controls.Add(this.ustbFindAdd);
			this.Controls.Add(this.ubtnClose);
			this.Controls.Add(this.ulblFindAddFiles);
			this.Controls.Add(this.ugpbxSearch);
			this.MinimumSize = new System.Drawing.Size(670, 395);
			this.Name = "frmFindAndAdd";
			this.Text = "Find and Add Files";
			((System.ComponentModel.ISupportInitialize)(this.pcbLoading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxSearch)).EndInit();
			this.ugpbxSearch.ResumeLayout(false);
			this.ugpbxSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxSearchResults)).EndInit();
			this.ugpbxSearchResults.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ulsvFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFileList)).EndInit();
			this.ugpbxFileList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.utxtSearchFor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLookIn)).EndInit();
			this.ustbFindAdd.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Infragistics.Win.Misc.UltraGroupBox ugpbxSearch;
		private Infragistics.Win.Misc.UltraLabel ulblFindAddFiles;
		private Infragistics.Win.Misc.UltraLabel ulblLookIn;
		private Infragistics.Win.Misc.UltraLabel ulblSearchFor;
		private Infragistics.Win.Misc.UltraLabel ulblFileList;
		private Infragistics.Win.Misc.UltraGroupBox ugpbxSearchResults;
		public Infragistics.Win.Misc.UltraDropDownButton uddbtnView;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLookIn;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkIncludeSubFolders;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSearchFor;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkReplaceSearchResults;
		public Infragistics.Win.Misc.UltraButton ubtnBrowseAdd;
		public Infragistics.Win.Misc.UltraButton ubtnSelectAll;
		public Infragistics.Win.Misc.UltraButton ubtnSelectNone;
		public Infragistics.Win.UltraWinListView.UltraListView ulsvFiles;
		public Infragistics.Win.Misc.UltraButton ubtnExceptions;
		public Infragistics.Win.Misc.UltraButton ubtnClose;
		public System.Windows.Forms.Panel pnlDestination;
		public Infragistics.Win.Misc.UltraButton ubtnAdd;
		public Infragistics.Win.Misc.UltraButton ubtnHelp;
		public System.Windows.Forms.PictureBox pcbLoading;
		public Infragistics.Win.Misc.UltraGroupBox ugpbxFileList;
		public Infragistics.Win.UltraWinStatusBar.UltraStatusBar ustbFindAdd;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkUseExceptions;

	}
}
