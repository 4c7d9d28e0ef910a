/*
 * A Windows Forms user control that lays out a column-mapping screen for an import. It has three
 * parts: a read-only grid of source data, a list of destination columns, and a tab control of
 * per-field options. All the layout and default values come from InitializeComponent. The grid,
 * the list, the tab control and the option editors are public fields, so the surrounding program
 * reads and sets them directly. This class holds no other logic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RENRATO.DMS.ImportFramework
{
	internal class ucColumnMapping : UserControl
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// A read-only grid: adding, deleting and updating rows are all turned off. Clicking a
		/// header selects a single column, and cells and rows cannot be selected.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid ugSourceData;
		private Infragistics.Win.Misc.UltraLabel ulblColumnList;
		private Infragistics.Win.Misc.UltraLabel ulblExistingColumnList;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		/// <summary>
		/// Details view with a name column, an unnamed 18-pixel column, and a "FieldType" column.
		/// It allows one selection at a time and has groups keyed "SystemColumns" and "DBColumns",
		/// but ShowGroups is false.
		/// </summary>
		public Infragistics.Win.UltraWinListView.UltraListView ulsvDestinationColumns;
		/// <summary>
		/// Eight tabs keyed Skip, NoOptions, DocumentList, Tags, Numeric, Date, Time and YesNo. The
		/// "Skip" page starts at (1, 23), and every other page starts at (-10000, -10000).
		/// </summary>
		public Infragistics.Win.UltraWinTabControl.UltraTabControl utcOptions;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFileLocation;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbFileDelimiter;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDocTypeForFiles;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbTagsSeparator;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbThousandSeparator;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDecimalSeparator;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbYesText;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbNoText;
		/// <summary>
		/// Both year editors use a four-digit mask. This one is read-only, while uneToYear has spin
		/// buttons and can be edited.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneFromYear;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneToYear;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDateSeparator;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbFormat;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbTimeSeparator;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbAMSymbol;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbPMSymbol;
		/// <summary>
		/// Starts checked.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAdjust2DigitYear;
		/// <summary>
		/// Index 0 is "24 Hour Format" and is checked at start. The AM and PM labels and combos
		/// start disabled.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraOptionSet uosTime1224Hour;
		public Infragistics.Win.Misc.UltraLabel ulblAMSymbol;
		public Infragistics.Win.Misc.UltraLabel ulblPMSymbol;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;

		public ucColumnMapping()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when this is called with disposing true, not
			// from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base control can release its own resources.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewGroup ultraListViewGroup1 = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
            Infragistics.Win.UltraWinListView.UltraListViewGroup ultraListViewGroup2 = new Infragistics.Win.UltraWinListView.UltraListViewGroup();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("FieldType");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucmbDocTypeForFiles = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbFileDelimiter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtFileLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucmbTagsSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucmbDecimalSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbThousandSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uchkAdjust2DigitYear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucmbFormat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbDateSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.uneToYear = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.uneFromYear = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uosTime1224Hour = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ucmbPMSymbol = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblPMSymbol = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbAMSymbol = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblAMSymbol = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbTimeSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucmbNoText = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbYesText = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblColumnList = new Infragistics.Win.Misc.UltraLabel();
            this.ulblExistingColumnList = new Infragistics.Win.Misc.UltraLabel();
            this.ulsvDestinationColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.utcOptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ugSourceData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl7.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.utcOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDocTypeForFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbFileDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFileLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbTagsSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDecimalSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbThousandSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDateSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneToYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFromYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosTime1224Hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbPMSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbAMSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbTimeSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbNoText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbYesText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvDestinationColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugSourceData)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(222, 205);
            // 
            // ultraLabel6
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance2;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(14, 14);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(176, 14);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "This column will not be imported.";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(222, 205);
            // 
            // ultraLabel11
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.Appearance = appearance3;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(14, 14);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(177, 14);
            this.ultraLabel11.TabIndex = 1;
            this.ultraLabel11.Text = "There are no options for this field";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ucmbDocTypeForFiles);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.ucmbFileDelimiter);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.utxtFileLocation);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(222, 205);
            // 
            // ucmbDocTypeForFiles
            // 
            this.ucmbDocTypeForFiles.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbDocTypeForFiles.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbDocTypeForFiles.Location = new System.Drawing.Point(14, 155);
            this.ucmbDocTypeForFiles.Name = "ucmbDocTypeForFiles";
            this.ucmbDocTypeForFiles.Size = new System.Drawing.Size(186, 21);
            this.ucmbDocTypeForFiles.TabIndex = 5;
            this.ucmbDocTypeForFiles.Visible = false;
            // 
            // ultraLabel3
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(14, 135);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(196, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Select Document Type for documents:";
            this.ultraLabel3.Visible = false;
            // 
            // ucmbFileDelimiter
            // 
            this.ucmbFileDelimiter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbFileDelimiter.Location = new System.Drawing.Point(14, 91);
            this.ucmbFileDelimiter.Name = "ucmbFileDelimiter";
            this.ucmbFileDelimiter.Size = new System.Drawing.Size(66, 21);
            this.ucmbFileDelimiter.TabIndex = 3;
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 71);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(147, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Filenames are separated by:";
            // 
            // utxtFileLocation
            // 
            appearance6.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance6;
            editorButton1.Text = "Browse...";
            this.utxtFileLocation.ButtonsRight.Add(editorButton1);
            this.utxtFileLocation.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtFileLocation.Location = new System.Drawing.Point(14, 34);
            this.utxtFileLocation.Name = "utxtFileLocation";
            this.utxtFileLocation.Size = new System.Drawing.Size(186, 21);
            this.utxtFileLocation.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(50, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Location:";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ucmbTagsSeparator);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(222, 205);
            // 
            // ucmbTagsSeparator
            // 
            this.ucmbTagsSeparator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = ",";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = ";";
            this.ucmbTagsSeparator.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ucmbTagsSeparator.Location = new System.Drawing.Point(14, 34);
            this.ucmbTagsSeparator.Name = "ucmbTagsSeparator";
            this.ucmbTagsSeparator.Size = new System.Drawing.Size(66, 21);
            this.ucmbTagsSeparator.TabIndex = 1;
            // 
            // ultraLabel15
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Appearance = appearance8;
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(14, 14);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(120, 14);
            this.ultraLabel15.TabIndex = 0;
            this.ultraLabel15.Text = "Tags are spearated by:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ucmbDecimalSeparator);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl2.Controls.Add(this.ucmbThousandSeparator);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(222, 205);
            // 
            // ucmbDecimalSeparator
            // 
            this.ucmbDecimalSeparator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem3.DataValue = "ValueListItem0";
            valueListItem3.DisplayText = ".";
            valueListItem4.DataValue = "ValueListItem1";
            valueListItem4.DisplayText = ",";
            this.ucmbDecimalSeparator.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.ucmbDecimalSeparator.Location = new System.Drawing.Point(14, 91);
            this.ucmbDecimalSeparator.Name = "ucmbDecimalSeparator";
            this.ucmbDecimalSeparator.Size = new System.Drawing.Size(65, 21);
            this.ucmbDecimalSeparator.TabIndex = 3;
            // 
            // ultraLabel5
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance9;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 71);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(101, 14);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "Decimal Separator:";
            // 
            // ucmbThousandSeparator
            // 
            this.ucmbThousandSeparator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem5.DataValue = "ValueListItem0";
            valueListItem5.DisplayText = ",";
            valueListItem6.DataValue = "ValueListItem1";
            valueListItem6.DisplayText = ".";
            valueListItem7.DataValue = "ValueListItem2";
            valueListItem7.DisplayText = "\'";
            this.ucmbThousandSeparator.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.ucmbThousandSeparator.Location = new System.Drawing.Point(14, 34);
            this.ucmbThousandSeparator.Name = "ucmbThousandSeparator";
            this.ucmbThousandSeparator.Size = new System.Drawing.Size(66, 21);
            this.ucmbThousandSeparator.TabIndex = 1;
            // 
            // ultraLabel4
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance10;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 14);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Thousands Separator:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.uchkAdjust2DigitYear);
            this.ultraTabPageControl3.Controls.Add(this.ucmbFormat);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl3.Controls.Add(this.ucmbDateSeparator);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl3.Controls.Add(this.uneToYear);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl3.Controls.Add(this.uneFromYear);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(222, 205);
            // 
            // uchkAdjust2DigitYear
            // 
            this.uchkAdjust2DigitYear.BackColor = System.Drawing.Color.Transparent;
            this.uchkAdjust2DigitYear.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkAdjust2DigitYear.Checked = true;
            this.uchkAdjust2DigitYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uchkAdjust2DigitYear.Location = new System.Drawing.Point(12, 20);
            this.uchkAdjust2DigitYear.Name = "uchkAdjust2DigitYear";
            this.uchkAdjust2DigitYear.Size = new System.Drawing.Size(188, 25);
            this.uchkAdjust2DigitYear.TabIndex = 8;
            this.uchkAdjust2DigitYear.Text = "Any two digit year should be interpreted as a year between:";
            // 
            // ucmbFormat
            // 
            this.ucmbFormat.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbFormat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem8.DataValue = "ValueListItem0";
            valueListItem8.DisplayText = "MDY";
            valueListItem9.DataValue = "ValueListItem1";
            valueListItem9.DisplayText = "DMY";
            valueListItem10.DataValue = "ValueListItem2";
            valueListItem10.DisplayText = "YMD";
            valueListItem11.DataValue = "ValueListItem3";
            valueListItem11.DisplayText = "MYD";
            valueListItem12.DataValue = "ValueListItem4";
            valueListItem12.DisplayText = "DYM";
            valueListItem13.DataValue = "ValueListItem5";
            valueListItem13.DisplayText = "YDM";
            this.ucmbFormat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.ucmbFormat.Location = new System.Drawing.Point(12, 163);
            this.ucmbFormat.Name = "ucmbFormat";
            this.ucmbFormat.Size = new System.Drawing.Size(84, 21);
            this.ucmbFormat.TabIndex = 7;
            // 
            // ultraLabel9
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance11;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(12, 143);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel9.TabIndex = 6;
            this.ultraLabel9.Text = "Format:";
            // 
            // ucmbDateSeparator
            // 
            this.ucmbDateSeparator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem14.DataValue = "ValueListItem0";
            valueListItem14.DisplayText = "/";
            valueListItem15.DataValue = "ValueListItem1";
            valueListItem15.DisplayText = "-";
            valueListItem16.DataValue = "ValueListItem2";
            valueListItem16.DisplayText = ",";
            this.ucmbDateSeparator.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem14,
            valueListItem15,
            valueListItem16});
            this.ucmbDateSeparator.Location = new System.Drawing.Point(12, 110);
            this.ucmbDateSeparator.Name = "ucmbDateSeparator";
            this.ucmbDateSeparator.Size = new System.Drawing.Size(84, 21);
            this.ucmbDateSeparator.TabIndex = 5;
            // 
            // ultraLabel8
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance12;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(12, 90);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel8.TabIndex = 4;
            this.ultraLabel8.Text = "Date Separator:";
            // 
            // uneToYear
            // 
            this.uneToYear.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneToYear.Location = new System.Drawing.Point(83, 52);
            this.uneToYear.MaskInput = "nnnn";
            this.uneToYear.Name = "uneToYear";
            this.uneToYear.PromptChar = ' ';
            this.uneToYear.Size = new System.Drawing.Size(51, 21);
            this.uneToYear.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneToYear.TabIndex = 3;
            // 
            // ultraLabel7
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance13;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(53, 56);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(23, 14);
            this.ultraLabel7.TabIndex = 2;
            this.ultraLabel7.Text = "and";
            // 
            // uneFromYear
            // 
            this.uneFromYear.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneFromYear.Location = new System.Drawing.Point(12, 52);
            this.uneFromYear.MaskInput = "nnnn";
            this.uneFromYear.Name = "uneFromYear";
            this.uneFromYear.PromptChar = ' ';
            this.uneFromYear.ReadOnly = true;
            this.uneFromYear.Size = new System.Drawing.Size(35, 21);
            this.uneFromYear.TabIndex = 1;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.uosTime1224Hour);
            this.ultraTabPageControl4.Controls.Add(this.ucmbPMSymbol);
            this.ultraTabPageControl4.Controls.Add(this.ulblPMSymbol);
            this.ultraTabPageControl4.Controls.Add(this.ucmbAMSymbol);
            this.ultraTabPageControl4.Controls.Add(this.ulblAMSymbol);
            this.ultraTabPageControl4.Controls.Add(this.ucmbTimeSeparator);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(222, 205);
            // 
            // uosTime1224Hour
            // 
            this.uosTime1224Hour.BackColor = System.Drawing.Color.Transparent;
            this.uosTime1224Hour.BackColorInternal = System.Drawing.Color.Transparent;
            this.uosTime1224Hour.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosTime1224Hour.CheckedIndex = 0;
            valueListItem17.DataValue = "Default Item";
            valueListItem17.DisplayText = "24 Hour Format";
            valueListItem18.DataValue = "ValueListItem1";
            valueListItem18.DisplayText = "12 Hour Format";
            this.uosTime1224Hour.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18});
            this.uosTime1224Hour.ItemSpacingVertical = 10;
            this.uosTime1224Hour.Location = new System.Drawing.Point(22, 60);
            this.uosTime1224Hour.Name = "uosTime1224Hour";
            this.uosTime1224Hour.Size = new System.Drawing.Size(109, 48);
            this.uosTime1224Hour.TabIndex = 6;
            this.uosTime1224Hour.Text = "24 Hour Format";
            this.uosTime1224Hour.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ucmbPMSymbol
            // 
            this.ucmbPMSymbol.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbPMSymbol.Enabled = false;
            valueListItem19.DataValue = "ValueListItem0";
            valueListItem19.DisplayText = "PM";
            this.ucmbPMSymbol.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem19});
            this.ucmbPMSymbol.Location = new System.Drawing.Point(93, 145);
            this.ucmbPMSymbol.Name = "ucmbPMSymbol";
            this.ucmbPMSymbol.Size = new System.Drawing.Size(58, 21);
            this.ucmbPMSymbol.TabIndex = 5;
            // 
            // ulblPMSymbol
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextHAlignAsString = "Right";
            this.ulblPMSymbol.Appearance = appearance14;
            this.ulblPMSymbol.AutoSize = true;
            this.ulblPMSymbol.Enabled = false;
            this.ulblPMSymbol.Location = new System.Drawing.Point(22, 148);
            this.ulblPMSymbol.Name = "ulblPMSymbol";
            this.ulblPMSymbol.Size = new System.Drawing.Size(65, 14);
            this.ulblPMSymbol.TabIndex = 4;
            this.ulblPMSymbol.Text = "PM Symbol:";
            // 
            // ucmbAMSymbol
            // 
            this.ucmbAMSymbol.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbAMSymbol.Enabled = false;
            valueListItem20.DataValue = "ValueListItem0";
            valueListItem20.DisplayText = "AM";
            this.ucmbAMSymbol.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem20});
            this.ucmbAMSymbol.Location = new System.Drawing.Point(93, 114);
            this.ucmbAMSymbol.Name = "ucmbAMSymbol";
            this.ucmbAMSymbol.Size = new System.Drawing.Size(59, 21);
            this.ucmbAMSymbol.TabIndex = 3;
            // 
            // ulblAMSymbol
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextHAlignAsString = "Right";
            this.ulblAMSymbol.Appearance = appearance15;
            this.ulblAMSymbol.AutoSize = true;
            this.ulblAMSymbol.Enabled = false;
            this.ulblAMSymbol.Location = new System.Drawing.Point(22, 117);
            this.ulblAMSymbol.Name = "ulblAMSymbol";
            this.ulblAMSymbol.Size = new System.Drawing.Size(65, 14);
            this.ulblAMSymbol.TabIndex = 2;
            this.ulblAMSymbol.Text = "AM Symbol:";
            // 
            // ucmbTimeSeparator
            // 
            this.ucmbTimeSeparator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem21.DataValue = "ValueListItem0";
            valueListItem21.DisplayText = ":";
            valueListItem22.DataValue = "ValueListItem1";
            valueListItem22.DisplayText = ".";
            this.ucmbTimeSeparator.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22});
            this.ucmbTimeSeparator.Location = new System.Drawing.Point(103, 22);
            this.ucmbTimeSeparator.Name = "ucmbTimeSeparator";
            this.ucmbTimeSeparator.Size = new System.Drawing.Size(59, 21);
            this.ucmbTimeSeparator.TabIndex = 1;
            // 
            // ultraLabel10
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextHAlignAsString = "Right";
            this.ultraLabel10.Appearance = appearance16;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel10.TabIndex = 0;
            this.ultraLabel10.Text = "Time Separator:";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ucmbNoText);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel14);
            this.ultraTabPageControl5.Controls.Add(this.ucmbYesText);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel13);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(222, 205);
            // 
            // ucmbNoText
            // 
            this.ucmbNoText.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem23.DataValue = "ValueListItem0";
            valueListItem23.DisplayText = "No";
            valueListItem24.DataValue = "ValueListItem1";
            valueListItem24.DisplayText = "False";
            valueListItem25.DataValue = "ValueListItem2";
            valueListItem25.DisplayText = "No, False";
            valueListItem26.DataValue = "ValueListItem3";
            valueListItem26.DisplayText = "{Any other value}";
            this.ucmbNoText.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26});
            this.ucmbNoText.Location = new System.Drawing.Point(14, 91);
            this.ucmbNoText.Name = "ucmbNoText";
            this.ucmbNoText.Size = new System.Drawing.Size(118, 21);
            this.ucmbNoText.TabIndex = 3;
            // 
            // ultraLabel14
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Appearance = appearance17;
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(14, 71);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(113, 14);
            this.ultraLabel14.TabIndex = 2;
            this.ultraLabel14.Text = "Text to import as \'No\':";
            // 
            // ucmbYesText
            // 
            this.ucmbYesText.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem27.DataValue = "ValueListItem0";
            valueListItem27.DisplayText = "Yes";
            valueListItem28.DataValue = "ValueListItem1";
            valueListItem28.DisplayText = "True";
            valueListItem29.DataValue = "ValueListItem2";
            valueListItem29.DisplayText = "Yes, True";
            valueListItem30.DataValue = "ValueListItem3";
            valueListItem30.DisplayText = "{Any other value}";
            this.ucmbYesText.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30});
            this.ucmbYesText.Location = new System.Drawing.Point(14, 34);
            this.ucmbYesText.Name = "ucmbYesText";
            this.ucmbYesText.Size = new System.Drawing.Size(118, 21);
            this.ucmbYesText.TabIndex = 1;
            // 
            // ultraLabel13
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel13.Appearance = appearance18;
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(14, 14);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(118, 14);
            this.ultraLabel13.TabIndex = 0;
            this.ultraLabel13.Text = "Text to import as \'Yes\':";
            // 
            // ulblColumnList
            // 
            this.ulblColumnList.AutoSize = true;
            this.ulblColumnList.Location = new System.Drawing.Point(13, 14);
            this.ulblColumnList.Name = "ulblColumnList";
            this.ulblColumnList.Size = new System.Drawing.Size(92, 14);
            this.ulblColumnList.TabIndex = 0;
            this.ulblColumnList.Text = "Choose columns:";
            // 
            // ulblExistingColumnList
            // 
            this.ulblExistingColumnList.AutoSize = true;
            this.ulblExistingColumnList.Location = new System.Drawing.Point(13, 211);
            this.ulblExistingColumnList.Name = "ulblExistingColumnList";
            this.ulblExistingColumnList.Size = new System.Drawing.Size(136, 14);
            this.ulblExistingColumnList.TabIndex = 2;
            this.ulblExistingColumnList.Text = "Selected column contains:";
            // 
            // ulsvDestinationColumns
            // 
            this.ulsvDestinationColumns.GroupHeaderMargins.Top = 15;
            ultraListViewGroup1.Key = "SystemColumns";
            ultraListViewGroup1.Text = "System Columns";
            ultraListViewGroup2.Key = "DBColumns";
            ultraListViewGroup2.Text = "DB Columns";
            this.ulsvDestinationColumns.Groups.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewGroup[] {
            ultraListViewGroup1,
            ultraListViewGroup2});
            this.ulsvDestinationColumns.ItemSettings.HideSelection = false;
            this.ulsvDestinationColumns.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulsvDestinationColumns.Location = new System.Drawing.Point(13, 232);
            this.ulsvDestinationColumns.MainColumn.Text = "Name";
            this.ulsvDestinationColumns.MainColumn.VisiblePositionInDetailsView = 0;
            this.ulsvDestinationColumns.MainColumn.Width = 110;
            this.ulsvDestinationColumns.Name = "ulsvDestinationColumns";
            this.ulsvDestinationColumns.ShowGroups = false;
            this.ulsvDestinationColumns.Size = new System.Drawing.Size(217, 210);
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn1.Width = 18;
            ultraListViewSubItemColumn2.Key = "FieldType";
            ultraListViewSubItemColumn2.Text = "Field Type";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 2;
            this.ulsvDestinationColumns.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.ulsvDestinationColumns.TabIndex = 3;
            this.ulsvDestinationColumns.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ulsvDestinationColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulsvDestinationColumns.ViewSettingsDetails.AllowColumnMoving = false;
            this.ulsvDestinationColumns.ViewSettingsDetails.FullRowSelect = true;
            this.ulsvDestinationColumns.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // utcOptions
            // 
            this.utcOptions.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcOptions.Controls.Add(this.ultraTabPageControl1);
            this.utcOptions.Controls.Add(this.ultraTabPageControl2);
            this.utcOptions.Controls.Add(this.ultraTabPageControl3);
            this.utcOptions.Controls.Add(this.ultraTabPageControl4);
            this.utcOptions.Controls.Add(this.ultraTabPageControl5);
            this.utcOptions.Controls.Add(this.ultraTabPageControl6);
            this.utcOptions.Controls.Add(this.ultraTabPageControl7);
            this.utcOptions.Controls.Add(this.ultraTabPageControl8);
            this.utcOptions.Location = new System.Drawing.Point(236, 211);
            this.utcOptions.Margin = new System.Windows.Forms.Padding(0);
            this.utcOptions.Name = "utcOptions";
            this.utcOptions.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcOptions.Size = new System.Drawing.Size(226, 231);
            this.utcOptions.TabIndex = 4;
            ultraTab1.Key = "Skip";
            ultraTab1.TabPage = this.ultraTabPageControl7;
            ultraTab1.Text = "Options";
            ultraTab2.Key = "NoOptions";
            ultraTab2.TabPage = this.ultraTabPageControl8;
            ultraTab2.Text = "Options";
            ultraTab3.Key = "DocumentList";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Document List Options";
            ultraTab4.Key = "Tags";
            ultraTab4.TabPage = this.ultraTabPageControl6;
            ultraTab4.Text = "Tags Options";
            ultraTab5.Key = "Numeric";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Number Options";
            ultraTab6.Key = "Date";
            ultraTab6.TabPage = this.ultraTabPageControl3;
            ultraTab6.Text = "Date Options";
            ultraTab7.Key = "Time";
            ultraTab7.TabPage = this.ultraTabPageControl4;
            ultraTab7.Text = "Time Options";
            ultraTab8.Key = "YesNo";
            ultraTab8.TabPage = this.ultraTabPageControl5;
            ultraTab8.Text = "Yes/No Options";
            this.utcOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(222, 205);
            // 
            // ugSourceData
            // 
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugSourceData.DisplayLayout.Appearance = appearance19;
            this.ugSourceData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSourceData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSourceData.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSourceData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.ugSourceData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSourceData.DisplayLayout.GroupByBox.Hidden = true;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSourceData.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.ugSourceData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSourceData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugSourceData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugSourceData.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugSourceData.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugSourceData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ugSourceData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.ugSourceData.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugSourceData.DisplayLayout.Override.CellAppearance = appearance24;
            this.ugSourceData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugSourceData.DisplayLayout.Override.CellPadding = 0;
            this.ugSourceData.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugSourceData.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSourceData.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.TextHAlignAsString = "Left";
            this.ugSourceData.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.ugSourceData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugSourceData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugSourceData.DisplayLayout.Override.MultiCellSelectionMode = Infragistics.Win.UltraWinGrid.MultiCellSelectionMode.Standard;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.ugSourceData.DisplayLayout.Override.RowAppearance = appearance27;
            this.ugSourceData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugSourceData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugSourceData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugSourceData.DisplayLayout.Override.TemplateAddRowAppearance = appearance1;
            this.ugSourceData.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSourceData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSourceData.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugSourceData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugSourceData.Location = new System.Drawing.Point(13, 34);
            this.ugSourceData.Name = "ugSourceData";
            this.ugSourceData.Size = new System.Drawing.Size(451, 171);
            this.ugSourceData.TabIndex = 5;
            this.ugSourceData.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // ucColumnMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugSourceData);
            this.Controls.Add(this.utcOptions);
            this.Controls.Add(this.ulsvDestinationColumns);
            this.Controls.Add(this.ulblExistingColumnList);
            this.Controls.Add(this.ulblColumnList);
            this.Name = "ucColumnMapping";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(477, 457);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.utcOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDocTypeForFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbFileDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFileLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbTagsSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDecimalSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbThousandSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDateSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneToYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFromYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosTime1224Hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbPMSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbAMSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbTimeSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbNoText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbYesText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvDestinationColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugSourceData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
