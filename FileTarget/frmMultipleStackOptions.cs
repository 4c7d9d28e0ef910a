/*
 * A modal dialog for choosing how new stacks are created for scanned documents: a stack type, and
 * either a fixed number of documents per stack or barcode separator pages. The constructor fills
 * the stack type list from the SDK wrapper and presets both modes from the destination profile.
 * Switching the option set enables one input and disables the other, and the separator combo's
 * enable handler drives its own selection and the print link. OK validates the inputs, copies them
 * into fields read through the public properties, and closes with DialogResult.OK. The print link
 * prints a separator image with a caption beneath it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;

using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.FileTarget
{
	public class frmMultipleStackOptions : Globals.frmBase
	{
		#region Private Members

		/// <summary>
		/// Source of the stack entity list and of the set of entities with required fields; it is
		/// only read.
		/// </summary>
		private SDKWrapper moSDKWrapper;
		/// <summary>
		/// Supplies the initial stack type, separation mode and document count; this form never
		/// writes to it.
		/// </summary>
		private DestinationProfile moDestinationProfile;

		/// <summary>
		/// Stays 0 until OK succeeds, because InitControls sets no default for it.
		/// </summary>
		private int miStackTypeCode;
		private StackSeparationMode meSeparateStacksBy;
		private int miNumberofDocsPerStack;

		/// <summary>
		/// Replaced on every print link click, with the PrintPage handler attached to the new
		/// instance.
		/// </summary>
		private PrintDocument moPrintDocument;

		#endregion

		private Infragistics.Win.Misc.UltraLabel ulblStackType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbStackType;
		private Infragistics.Win.Misc.UltraGroupBox ugpbxDocPerStack;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosDocsPerStack;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneDocsPerStack;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbStackSeparator;
		private Infragistics.Win.Misc.UltraButton ubtnOK;
		private Infragistics.Win.Misc.UltraButton ubtnCancel;
		private Infragistics.Win.Misc.UltraButton ubtnHelp;
		private System.Windows.Forms.LinkLabel lnlPrintSeparator;

		private IContainer components;

		/// <summary>
		/// Displays user selectable settings for multiple stacks.
		/// </summary>
		public frmMultipleStackOptions(SDKWrapper poSDKWrapper, DestinationProfile poDestinationProfile)
		{
			InitializeComponent();
			this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

			// Initialize members
			moSDKWrapper = poSDKWrapper;
			// InitControls below reads both members, so they are assigned before it runs.
			moDestinationProfile = poDestinationProfile;

			// Finish
			InitControls();
		}

		/// <summary>
		/// Set only when OK passes validation.
		/// </summary>
		public int SelectedStackTypeCode
		{
			get { return miStackTypeCode; }
		}

		public StackSeparationMode SeparateStacksBy
		{
			get { return meSeparateStacksBy; }
		}

		public int NumberofDocsPerStack
		{
			get { return miNumberofDocsPerStack; }
		}

		private void FillStackTypes()
		{
			int iStackTypeIndexPos = -1;

			ucmbStackType.Items.Clear();

			int iIndex = -1;

			// For example, with keys 5, 7 and 9, where 7 has required fields, the combo holds 5 at
			// index 0 and 9 at index 1, so a profile code of 9 selects index 1.
			foreach (KeyValuePair<int, string> oKeyValue in moSDKWrapper.StackEntityList)
			{
				// Stack types with required fields are never offered.
				if (moSDKWrapper.EntitiesWithRequiredFields.Contains(oKeyValue.Key)) continue;

				ucmbStackType.Items.Add(oKeyValue.Key, oKeyValue.Value);
				// The index advances only for items actually added, so it matches the combo
				// position even when entities are skipped.
				iIndex++;

				if (oKeyValue.Key == moDestinationProfile.StackTypeCodeForNewStacks) iStackTypeIndexPos = iIndex;
			}

			// Stays -1 when the profile's stack type was skipped or is not listed, and
			// ValidateData then rejects OK.
			ucmbStackType.SelectedIndex = iStackTypeIndexPos;
		}

		void FillStackSeparators()
		{
			ucmbStackSeparator.Items.Clear();
			// There is only one separator, and the print link handlers tie the link to index 0,
			// which is this entry.
			ucmbStackSeparator.Items.Add("1", "Stack Barcode Separator Page");
		}

		private void InitControls()
		{
			FillStackTypes();

			// The editor gets 1 before the profile check, so it holds a value in range even in
			// barcode mode.
			uneDocsPerStack.Value = 1;

			FillStackSeparators();
			// These defaults are what the properties return until OK succeeds. In barcode mode the
			// document count stays 1.
			meSeparateStacksBy = StackSeparationMode.NumberOfDocuments;
			miNumberofDocsPerStack = 1;
			if (moDestinationProfile.SeparateStacksBy == StackSeparationMode.NumberOfDocuments)
			{
				// The editor limits values to 1 through 999.
				uneDocsPerStack.Value = moDestinationProfile.NumberofDocumentsPerStack;
			}
			else
			{
				// Checking the second option raises ValueChanged, which enables the separator
				// combo; its EnabledChanged handler then selects the only separator entry and
				// shows the print link.
				uosDocsPerStack.CheckedIndex = 1;
			}

		}

		private bool ValidateData()
		{
			// Checks run in order and stop at the first failure, which shows a message and moves
			// focus to the control at fault.
			if (ucmbStackType.SelectedIndex == -1)
			{
				MessageBox.Show(this, StringRes.MustSelectStackTypeForBatchScan, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				ucmbStackType.Focus();
				return false;
			}

			if (uosDocsPerStack.CheckedIndex == 0)
			{
				// Only a null value is rejected here; the range is enforced by the editor's
				// MinValue and MaxValue.
				if (uneDocsPerStack.Value == null)
				{
					MessageBox.Show(this, StringRes.MustEnterNumberofDocsperStack, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					uneDocsPerStack.Focus();
					return false;
				}
			}
			else
			{
				// This is checked only in separator mode, because leaving that mode disables the
				// combo and clears its selection.
				if (ucmbStackSeparator.SelectedIndex == -1)
				{
					MessageBox.Show(this, StringRes.MustSelectStackSeparator, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ucmbStackSeparator.Focus();
					return false;
				}
			}

			return true;
		}

		#region Event Handlers

		private void uosDocsPerStack_ValueChanged(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraOptionSet oUltraOptionSet = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;

			// Index 0 is number of documents and index 1 is separator mode; any other index leaves
			// enablement as it is.
			if (oUltraOptionSet.CheckedIndex == 0)
			{
				uneDocsPerStack.Enabled = true;
				// Changing Enabled raises ucmbStackSeparator_EnabledChanged, which clears the
				// selection and hides the print link.
				ucmbStackSeparator.Enabled = false;
			}
			else if (oUltraOptionSet.CheckedIndex == 1)
			{
				uneDocsPerStack.Enabled = false;
				// The enable handler then selects the separator entry and shows the print link.
				ucmbStackSeparator.Enabled = true;
			}
		}

		private void ucmbStackSeparator_EnabledChanged(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraComboEditor oUltraComboEditor = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;

			if (oUltraComboEditor.Enabled)
			{
				// Separator mode always starts with an entry selected, so the print link appears
				// right away.
				if (oUltraComboEditor.SelectedIndex == -1) oUltraComboEditor.SelectedIndex = 0;
				if (oUltraComboEditor.SelectedIndex == 0) lnlPrintSeparator.Visible = true;
			}
			else
			{
				// Clearing the selection keeps a stale separator from showing while
				// number-of-documents mode is active.
				oUltraComboEditor.SelectedIndex = -1;
				lnlPrintSeparator.Visible = false;
			}
		}

		private void ucmbStackSeparator_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Runs on a user's choice in the list, keeping the link in step with the selection.
			Infragistics.Win.UltraWinEditors.UltraComboEditor oUltraComboEditor = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;

			// The print link is shown only while the first separator entry is selected.
			if (oUltraComboEditor.SelectedIndex == -1) lnlPrintSeparator.Visible = false;
			else if (oUltraComboEditor.SelectedIndex == 0) lnlPrintSeparator.Visible = true;
		}

		private void ubtnOK_Click(object sender, EventArgs e)
		{
			if (ValidateData() == false)
			{
				// The OK button carries no DialogResult (under Mono a modal form whose result was
				// set closes even when reset): the form stays open when validation fails.
				this.DialogResult = DialogResult.None;
				return;
			}

			// DataValue is the entity key added in FillStackTypes. SelectedItem is not null here
			// because ValidateData rejected index -1.
			miStackTypeCode = Convert.ToInt32(ucmbStackType.SelectedItem.DataValue);
			if (uosDocsPerStack.CheckedIndex == 0)
			{
				meSeparateStacksBy = StackSeparationMode.NumberOfDocuments;
				// Value is non-null here because ValidateData checked it.
				miNumberofDocsPerStack = Convert.ToInt32(uneDocsPerStack.Value);
			}
			else
			{
				// In barcode mode the document count is left as it is, which is 1 from
				// InitControls.
				meSeparateStacksBy = StackSeparationMode.BarcodeSeparator;
			}

			// Setting DialogResult on a modal form closes it, and the caller can then read the
			// properties.
			this.DialogResult = DialogResult.OK;
		}

		private void lnlPrintSeparator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The dialog allows only a choice of printer and number of copies.
			PrintDialog oPrintDialog = new PrintDialog();
			oPrintDialog.AllowCurrentPage = false;
			oPrintDialog.AllowPrintToFile = false;
			oPrintDialog.AllowSelection = false;
			oPrintDialog.AllowSomePages = false;

			if (oPrintDialog.ShowDialog() == DialogResult.Cancel) return;

			moPrintDocument = new PrintDocument();
			moPrintDocument.DocumentName = Global.AppName + " " + StringRes.StackSeparator;
			moPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(moPrintDocument_PrintPage);
			moPrintDocument.PrinterSettings = oPrintDialog.PrinterSettings;
			// The count is read before Copies is set to 1, so the requested number is kept; for
			// example, 3 copies gives three Print calls of one page each.
			short nCopies = oPrintDialog.PrinterSettings.Copies;
			moPrintDocument.PrinterSettings.Copies = 1;
			// Print is called once for each copy requested in the dialog. Each call prints a
			// single page, because HasMorePages is never set.
			for (short w = 0; w < nCopies; w++)
			{
				moPrintDocument.Print();
			}
		}

		void moPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Image.FromFile throws if this file is missing, and the page is not printed.
			string sImageFile = Global.AppImagesFolder + @"\_other\gdxss1.png";
			Image oImage = Image.FromFile(sImageFile, true);

			// Pixels become hundredths of an inch, the unit of PrintableArea. For example, 850 px
			// at 96 dpi gives 885.4, about 8.85 inches.
			float nImageActualWidth = oImage.Width * 100 / oImage.HorizontalResolution;
			// Height uses the vertical resolution, so images with unequal resolutions still get
			// the right physical size.
			float nImageActualHeight = oImage.Height * 100 / oImage.VerticalResolution;

			// draw the image on the upper left corner
			float nUpperLeftCornerX = e.PageSettings.PrintableArea.Left + 10;
			// PrintableArea is in hundredths of an inch, so the 10 offset insets the image by 0.1
			// inch.
			float nUpperLeftCornerY = e.PageSettings.PrintableArea.Top + 10;

			float nWidth = nImageActualWidth;
			float nHeight = nImageActualHeight;

			// if the image's width is bigger than printable area's width
			// reduce width to fit printable area, and also make sure the aspect ratio is maintained
			if (nWidth > e.PageSettings.PrintableArea.Width)
			{
				// Only width is limited; a tall image can still run past the bottom of the
				// printable area.
				nWidth = e.PageSettings.PrintableArea.Width;
				// Height scales by the same factor as width. For example, 900 x 300 in a width of
				// 800 becomes 800 x 266.7.
				nHeight = (nImageActualHeight * nWidth) / nImageActualWidth;
			}

			RectangleF oDestinationRect = new RectangleF(nUpperLeftCornerX, nUpperLeftCornerY,
				nWidth, nHeight);
			// Rectangle.Round rounds each value to the nearest integer, so a height of 266.7 is
			// drawn as 267.
			e.Graphics.DrawImage(oImage, Rectangle.Round(oDestinationRect));

			// draw the Text under the image
			PointF oLocation = new PointF(nUpperLeftCornerX, oDestinationRect.Bottom);
			Font oFont = new Font("Arial", 16, FontStyle.Bold);

			string sText = Global.AppName + " " + StringRes.StackSeparator;

			e.Graphics.DrawString(sText, oFont, Brushes.Black, oLocation);
		}

		private void ubtnHelp_Click(object sender, EventArgs e)
		{
			// With a null parent, the application help file opens on its index tab.
			Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
		}

		#endregion

		#region DLL/Component Code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer wires the event handlers here, before InitControls runs, so checking option
		/// index 1 in InitControls raises them. The separator combo starts disabled and the option
		/// set starts at index 0. The OK button has no DialogResult, so ubtnOK_Click decides
		/// whether the form closes.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.ulblStackType = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbStackType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ugpbxDocPerStack = new Infragistics.Win.Misc.UltraGroupBox();
			this.ucmbStackSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.uneDocsPerStack = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uosDocsPerStack = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
			this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
			this.lnlPrintSeparator = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.ucmbStackType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxDocPerStack)).BeginInit();
			this.ugpbxDocPerStack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbStackSeparator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDocsPerStack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosDocsPerStack)).BeginInit();
			this.SuspendLayout();
			// 
			// ulblStackType
			// 
			this.ulblStackType.AutoSize = true;
			this.ulblStackType.Location = new System.Drawing.Point(12, 12);
			this.ulblStackType.Name = "ulblStackType";
			this.ulblStackType.Size = new System.Drawing.Size(257, 15);
			this.ulblStackType.TabIndex = 0;
			this.ulblStackType.Text = "Select the Stack Type to use to create new stacks:";
			// 
			// ucmbStackType
			// 
			this.ucmbStackType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbStackType.DropDownListWidth = -1;
			this.ucmbStackType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ucmbStackType.Location = new System.Drawing.Point(12, 33);
			this.ucmbStackType.Name = "ucmbStackType";
			this.ucmbStackType.Size = new System.Drawing.Size(460, 22);
			this.ucmbStackType.TabIndex = 1;
			// 
			// ugpbxDocPerStack
			// 
			this.ugpbxDocPerStack.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundControl;
			this.ugpbxDocPerStack.Controls.Add(this.lnlPrintSeparator);
			this.ugpbxDocPerStack.Controls.Add(this.ucmbStackSeparator);
			this.ugpbxDocPerStack.Controls.Add(this.uneDocsPerStack);
			this.ugpbxDocPerStack.Controls.Add(this.uosDocsPerStack);
			this.ugpbxDocPerStack.Location = new System.Drawing.Point(12, 61);
			this.ugpbxDocPerStack.Name = "ugpbxDocPerStack";
			this.ugpbxDocPerStack.Size = new System.Drawing.Size(460, 128);
			this.ugpbxDocPerStack.TabIndex = 2;
			this.ugpbxDocPerStack.Text = "Documents Per Stack";
			// 
			// ucmbStackSeparator
			// 
			this.ucmbStackSeparator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbStackSeparator.DropDownListWidth = -1;
			this.ucmbStackSeparator.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ucmbStackSeparator.Enabled = false;
			this.ucmbStackSeparator.Location = new System.Drawing.Point(241, 61);
			this.ucmbStackSeparator.Name = "ucmbStackSeparator";
			this.ucmbStackSeparator.Size = new System.Drawing.Size(202, 22);
			this.ucmbStackSeparator.TabIndex = 2;
			this.ucmbStackSeparator.EnabledChanged += new System.EventHandler(this.ucmbStackSeparator_EnabledChanged);
			this.ucmbStackSeparator.SelectionChangeCommitted += new System.EventHandler(this.ucmbStackSeparator_SelectionChangeCommitted);
			// 
			// uneDocsPerStack
			// 
			this.uneDocsPerStack.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.uneDocsPerStack.Location = new System.Drawing.Point(35, 61);
			this.uneDocsPerStack.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uneDocsPerStack.MaskInput = "nnnnnnnnn";
			this.uneDocsPerStack.MaxValue = 999;
			this.uneDocsPerStack.MinValue = 1;
			this.uneDocsPerStack.Name = "uneDocsPerStack";
			this.uneDocsPerStack.PromptChar = ' ';
			this.uneDocsPerStack.Size = new System.Drawing.Size(100, 22);
			this.uneDocsPerStack.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.uneDocsPerStack.TabIndex = 1;
			// 
			// uosDocsPerStack
			// 
			this.uosDocsPerStack.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uosDocsPerStack.CheckedIndex = 0;
			valueListItem1.DataValue = "ValueListItem0";
			valueListItem1.DisplayText = "Number of documents per stack";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Stacks are spearated by";
			this.uosDocsPerStack.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.uosDocsPerStack.ItemSpacingHorizontal = 20;
			this.uosDocsPerStack.ItemSpacingVertical = 5;
			this.uosDocsPerStack.Location = new System.Drawing.Point(16, 34);
			this.uosDocsPerStack.Name = "uosDocsPerStack";
			this.uosDocsPerStack.Size = new System.Drawing.Size(373, 20);
			this.uosDocsPerStack.TabIndex = 0;
			this.uosDocsPerStack.Text = "Number of documents per stack";
			this.uosDocsPerStack.TextIndentation = 5;
			this.uosDocsPerStack.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.uosDocsPerStack.ValueChanged += new System.EventHandler(this.uosDocsPerStack_ValueChanged);
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(397, 202);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 4;
			this.ubtnCancel.Text = "&Cancel";
			// 
			// ubtnOK
			// 
			this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnOK.Location = new System.Drawing.Point(316, 202);
			this.ubtnOK.Name = "ubtnOK";
			this.ubtnOK.Size = new System.Drawing.Size(75, 23);
			this.ubtnOK.TabIndex = 3;
			this.ubtnOK.Text = "&OK";
			this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ubtnHelp.Location = new System.Drawing.Point(12, 202);
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
			this.ubtnHelp.TabIndex = 5;
			this.ubtnHelp.Text = "&Help";
			this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
			// 
			// lnlPrintSeparator
			// 
			this.lnlPrintSeparator.AutoSize = true;
			this.lnlPrintSeparator.Location = new System.Drawing.Point(238, 98);
			this.lnlPrintSeparator.Name = "lnlPrintSeparator";
			this.lnlPrintSeparator.Size = new System.Drawing.Size(173, 13);
			this.lnlPrintSeparator.TabIndex = 3;
			this.lnlPrintSeparator.TabStop = true;
			this.lnlPrintSeparator.Text = "Click here to print separator pages";
			this.lnlPrintSeparator.Visible = false;
			this.lnlPrintSeparator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlPrintSeparator_LinkClicked);
			// 
			// frmMultipleStackOptions
			// 
			this.AcceptButton = this.ubtnHelp;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubtnCancel;
			this.ClientSize = new System.Drawing.Size(484, 237);
			this.Controls.Add(this.ubtnHelp);
			this.Controls.Add(this.ubtnCancel);
			this.Controls.Add(this.ubtnOK);
			this.Controls.Add(this.ugpbxDocPerStack);
			this.Controls.Add(this.ucmbStackType);
			this.Controls.Add(this.ulblStackType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMultipleStackOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configure New Stacks for Scanned Documents";
			((System.ComponentModel.ISupportInitialize)(this.ucmbStackType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxDocPerStack)).EndInit();
			this.ugpbxDocPerStack.ResumeLayout(false);
			this.ugpbxDocPerStack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbStackSeparator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDocsPerStack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosDocsPerStack)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
