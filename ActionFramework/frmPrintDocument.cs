/*
 * A modal print dialog. The caller builds it with an SDK wrapper, an optional printer name and the
 * selected items. On Load the installed printers fill the combo, and when more than one item is
 * selected the page range is locked to All. The first time annotations are checked, the user list
 * gets an "All users" row plus each distinct user who created an annotation on the selected
 * versions. OK runs ValidateData, which checks the inputs and turns the page text into page
 * numbers, then copies the choices into fields that the caller reads through the read-only
 * properties once DialogResult is OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Drawing.Printing;

using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;


namespace RENRATO.DMS.ActionFramework
{
	public partial class frmPrintDocument : RENRATO.DMS.Globals.frmBase
	{
		private RENRATO.DMS.SDK.SDKWrapper moSDKWrapper;
		private PrinterSettings moSelectedPrinterSettings;
		private List<int> moPagesToPrint;
		private bool mbPrintAnnotations;
		private bool mbIncludeUserInfo;
		private List<int> moSelectedAnnotationUsers;
		/// <summary>
		/// True while ulsvUsers_ItemCheckStateChanged is changing check states itself, so the
		/// events those changes raise are ignored instead of cascading.
		/// </summary>
		private bool mbInternalChange;
		private SelectedItems moSelectedItems;

		public frmPrintDocument(SDKWrapper poSDKWrapper, string psSelectedPrinter, SelectedItems poSelectedItems)
		{
			Constructor(poSDKWrapper, psSelectedPrinter, poSelectedItems);
		}
		/// <summary>
		/// Presets a single page and the annotation choice on top of the shared setup.
		/// </summary>
		public frmPrintDocument(SDKWrapper poSDKWrapper, string psSelectedPrinter, SelectedItems poSelectedItems,
																int piPageNumber, bool pbPrintAnnotations)
		{
			Constructor(poSDKWrapper, psSelectedPrinter, poSelectedItems);

			// A positive page number selects the "Pages:" option, and uosPageRange_ValueChanged
			// then enables the text box. Load still forces All if more than one item is selected.
			if (piPageNumber > 0)
			{
				this.uosPageRange.CheckedIndex = 1;
				this.utxtPageRange.Text = piPageNumber.ToString();
			}

			// Setting Checked to true runs uchkPrintAnnotations_CheckedChanged, which fills
			// ulsvUsers; that puts the All users row at index 0 before the code below reads it.
			this.uchkPrintAnnotations.Checked = pbPrintAnnotations;
			this.mbIncludeUserInfo = false;

			if (pbPrintAnnotations)
			{
				ulsvUsers.SelectedItems.Clear();
				// This selects the row but does not check it, and ValidateData counts only checked
				// rows.
				ulsvUsers.SelectedItems.Add(this.ulsvUsers.Items[0]);
			}

		}
		/// <summary>
		/// Shared by both constructors. InitializeComponent must run first, because the second
		/// constructor touches the controls right after this returns.
		/// </summary>
		private void Constructor(SDKWrapper poSDKWrapper, string psSelectedPrinter, SelectedItems poSelectedItems)
		{
			InitializeComponent();

			this.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

			moSDKWrapper = poSDKWrapper;
			moSelectedPrinterSettings = new PrinterSettings();
			mbPrintAnnotations = false;
			moPagesToPrint = new List<int>();
			moSelectedAnnotationUsers = new List<int>();

			// With a null or empty name the new PrinterSettings keeps its default printer name,
			// and FillPrinterList matches against that.
			if (!string.IsNullOrEmpty(psSelectedPrinter))
			{
				moSelectedPrinterSettings.PrinterName = psSelectedPrinter;
			}

			moSelectedItems = poSelectedItems;
			mbInternalChange = false;
		}
		/// <summary>
		/// These values mean something only after OK. PagesToPrint stays empty when All is chosen,
		/// and AnnotationUsers stays empty when annotations are off or All users is checked.
		/// </summary>
		public PrinterSettings SelectedPrinterSettings
		{
			get { return moSelectedPrinterSettings; }
		}
		public List<int> PagesToPrint
		{
			get { return moPagesToPrint; }
		}
		public bool PrintAnnotations
		{
			get { return mbPrintAnnotations; }
		}
		public bool IncludeUserInfo
		{
			get { return mbIncludeUserInfo; }
		}
		public List<int> AnnotationUsers
		{
			get { return moSelectedAnnotationUsers; }
		}

		/// <summary>
		/// Matches the stored name case-insensitively. If nothing matches, the first installed
		/// printer (index 0) is selected.
		/// </summary>
		private void FillPrinterList()
		{
			int lSelectedIndex = 0;

			this.ucmbPrinterList.Items.Clear();

			foreach (string lsPrinterName in PrinterSettings.InstalledPrinters)
			{
				ValueListItem loItem = new ValueListItem(lsPrinterName, lsPrinterName);
				int liIndex = this.ucmbPrinterList.Items.Add(loItem);

				if (string.Compare(this.moSelectedPrinterSettings.PrinterName, lsPrinterName, true) == 0)
				{
					lSelectedIndex = liIndex;
				}
			}

			this.ucmbPrinterList.SelectedIndex = lSelectedIndex;
		}
		/// <summary>
		/// Queries the annotations on the selected document versions with no row limit (MaxRows
		/// -1). Each creator is keyed by ID, so a user is listed once however many annotations they
		/// made, and creators that are not users are skipped.
		/// </summary>
		private void FillAnnotationsUsers()
		{
			idms20.CQuery loCQuery = new idms20.CQueryClass();

			loCQuery.EntityName = this.moSDKWrapper.GetEntitySchemaName(dmsHelper.EntityTypeCodeEnum.dmDocVersionEntityTypeCode);
			loCQuery.MaxRows = -1;

			loCQuery.Criteria = new idms20.ConditionExpressionClass();
			// One equality test per selected version, joined with OR: an annotation is on one of them.
			loCQuery.Criteria.LogicalOperator = idms20.LogicalOperatorEnum.dloOr;
			idms20.Condition loCondition = null;

			foreach (UIEntityItem loUIEntityItem in this.moSelectedItems)
			{
				loCondition = new idms20.ConditionClass();
				loCondition.AttributeName = "DocVersionID";
				loCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
				loCondition.Value = loUIEntityItem.EntityItemID;

				loCQuery.Criteria.Conditions.Add(loCondition);
			}


			idms20.CAnnotations loCAnnotations = this.moSDKWrapper.GetAnnotations(loCQuery);

			if (loCAnnotations != null && loCAnnotations.Count > 0)
			{
				for (int i = 0; i < loCAnnotations.Count; i++)
				{
					idms20.CAnnotation loCAnnot = loCAnnotations.Item(i);

					if (loCAnnot.Creator.PrincipalType == idms20.SecurityPrincipalTypeEnum.User)
					{
						if (!ulsvUsers.Items.Exists(loCAnnot.Creator.ID.ToString()))
						{
							UltraListViewItem loItem = ulsvUsers.Items.Add(loCAnnot.Creator.ID.ToString(), loCAnnot.Creator.Name);
							loItem.Appearance.Image = Desktop.Images16.Images["icUser.png"];
						}
					}
				}
			}
		}
		/// <summary>
		/// Checks run in order: printer, then pages, then annotation users. Pages are appended to
		/// moPagesToPrint without removing duplicates, so "1,1" yields 1 twice. Example: "1, 3,
		/// 5-12" gives the matches "1,", "3," and "5-12", which produce 1, 3, then 5 through 12.
		/// Text with no digits at all fails.
		/// </summary>
		private bool ValidateData()
		{
			if (this.ucmbPrinterList.SelectedIndex == -1)
			{
				MessageBox.Show(this, StringRes.MustSelectDocumentPrinter, Global.AppNameVersion, 
															MessageBoxButtons.OK, MessageBoxIcon.Information);

				return false;
			}

			if (this.uosPageRange.CheckedIndex == 1)
			{
				Regex loRegex = new Regex(@"(\d+)(,|\-)?(\d+)*");
				MatchCollection loMatchCollection = loRegex.Matches(this.utxtPageRange.Text);

				if (loMatchCollection.Count == 0)
				{
					MessageBox.Show(this, "Invalid page range specified.", Global.AppNameVersion, 
															MessageBoxButtons.OK, MessageBoxIcon.Information);

					return false;
				}

				foreach (Match loMatch in loMatchCollection)
				{
					string lsMatch = loMatch.Value;
					int liStart = 0;
					int liEnd = 0;

					// The pattern allows one separator per match, so a match has either a dash or
					// a comma, never both. The dash case is tested first.
					if (lsMatch.Contains("-"))
					{
						string[] larrMatches = lsMatch.Split('-');

						liStart = System.Convert.ToInt32(larrMatches[0]);
						liEnd = System.Convert.ToInt32(larrMatches[1]);

						// The start must be strictly less than the end, so "12-5" and "5-5" both
						// show the error.
						if (liStart < liEnd)
						{
							for (int x = liStart; x <= liEnd; x++)
							{
								this.moPagesToPrint.Add(x);
							}
						}
						else
						{
							MessageBox.Show(this, "Invalid page range specified.", Global.AppNameVersion, 
															MessageBoxButtons.OK, MessageBoxIcon.Information);

							return false;
						}
					}
					else if (lsMatch.Contains(","))
					{
						string[] larrMatches = lsMatch.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
						
						for (int x = 0; x < larrMatches.Length; x++)
						{
							this.moPagesToPrint.Add(System.Convert.ToInt32(larrMatches[x]));
						}
					}
					else if (Global.IsNumeric(lsMatch, System.Globalization.NumberStyles.Integer))
					{
						this.moPagesToPrint.Add(System.Convert.ToInt32(lsMatch));
					}
				}
			}

			// Any checked row counts, including All users.
			if (this.uchkPrintAnnotations.Checked)
			{
				if (this.ulsvUsers.CheckedItems.Count == 0)
				{
					MessageBox.Show(this, StringRes.MustSelectAnnotationUserToPrint, Global.AppNameVersion,
														MessageBoxButtons.OK, MessageBoxIcon.Information);

					return false;
				}
			}

			return true;
		}

		// Control Events
		private void ubtnOK_Click(object sender, EventArgs e)
		{
			// ValidateData appends to this list, so it is emptied first. A failed attempt may
			// leave some pages in it, and the next OK starts clean again.
			this.moPagesToPrint.Clear();

			if (!ValidateData())
			{
				// The OK button carries no DialogResult (under Mono a modal form whose result was
				// set closes even when reset): the dialog stays open after a validation failure.
				this.DialogResult = DialogResult.None;
				return;
			}

			// Only the name is overwritten, so settings picked through the Properties dialog are
			// kept if the printer is unchanged.
			moSelectedPrinterSettings.PrinterName = this.ucmbPrinterList.SelectedItem.DisplayText;

			this.mbPrintAnnotations = this.uchkPrintAnnotations.Checked;

			if (this.mbPrintAnnotations)
			{
				this.mbIncludeUserInfo = this.uchkIncludeUserInfo.Checked;
			}
			else
			{
				this.mbIncludeUserInfo = false;
			}

			this.moSelectedAnnotationUsers.Clear();
			// A checked All users row means no filter, so the list stays empty. Otherwise the key
			// of each checked row, a creator ID, is parsed to an int.
			if (this.mbPrintAnnotations && this.ulsvUsers.Items[0].CheckState != CheckState.Checked)
			{
				for (int i = 0; i < this.ulsvUsers.CheckedItems.Count; i++)
				{
					this.moSelectedAnnotationUsers.Add(System.Convert.ToInt32(this.ulsvUsers.CheckedItems[i].Key));
				}
			}


			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// The Properties button opens the system print dialog for the printer shown in the combo.
		/// On OK its whole settings object replaces the stored one, though ubtnOK_Click later sets
		/// the name from the combo again.
		/// </summary>
		private void ucmbPrinterList_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			UltraComboEditor loCombo = (UltraComboEditor)sender;

			System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
			dlg.AllowPrintToFile = false;
			dlg.AllowSelection = false;
			dlg.AllowSomePages = false;

			dlg.PrinterSettings.PrinterName = loCombo.SelectedItem.DisplayText;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				moSelectedPrinterSettings = dlg.PrinterSettings;
			}
		}
		private void frmPrintDocument_Load(object sender, EventArgs e)
		{
			this.FillPrinterList();

			// A page range has no meaning across several items, so All is forced and the option
			// set is disabled.
			if (this.moSelectedItems.Count > 1)
			{
				this.uosPageRange.CheckedIndex = 0;
				this.uosPageRange.Enabled = false;
			}
		}
		private void uosPageRange_ValueChanged(object sender, EventArgs e)
		{
			UltraOptionSet loOptionSet = (UltraOptionSet)sender;

			if (loOptionSet.CheckedIndex == 1)
			{
				this.utxtPageRange.Enabled = true;
				this.utxtPageRange.Focus();
			}
			else
			{
				// Going back to All clears the text as well as disabling it.
				this.utxtPageRange.Clear();
				this.utxtPageRange.Enabled = false;
			}
		}
		private void uchkPrintAnnotations_CheckedChanged(object sender, EventArgs e)
		{
			UltraCheckEditor loChk = (UltraCheckEditor)sender;

			if (loChk.Checked)
			{
				this.ulsvUsers.Enabled = true;
				// The list is filled only on the first check, so unchecking and checking again
				// keeps the existing check states and runs no new query.
				if (this.ulsvUsers.Items.Count == 0)
				{
					this.ulsvUsers.Items.Add("-1", "All users");
					this.ulsvUsers.Items[0].Appearance.Image = Desktop.Images16.Images["icUser.png"];

					FillAnnotationsUsers();

					this.ulsvUsers.SelectedItems.Clear();
					this.ulsvUsers.SelectedItems.Add(this.ulsvUsers.Items[0]);
				}

				this.uchkIncludeUserInfo.Enabled = true;
			}
			else
			{
				this.ulsvUsers.Enabled = false;
				this.uchkIncludeUserInfo.Enabled = false;
			}
		}
		/// <summary>
		/// Checking or unchecking row 0 (All users) copies its state to every row. Unchecking any
		/// other row unchecks row 0. Checking every other row one by one does not check row 0.
		/// </summary>
		private void ulsvUsers_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
		{
			UltraListView loListView = (UltraListView)sender;
			if (mbInternalChange)
				return;

			if (e.Item.Index == 0)
			{
				mbInternalChange = true;
				for (int i = 1; i < loListView.Items.Count; i++)
				{
					loListView.Items[i].CheckState = e.Item.CheckState;
				}
				mbInternalChange = false;
			}
			else if (e.Item.CheckState == CheckState.Unchecked)
			{
				mbInternalChange = true;
				loListView.Items[0].CheckState = CheckState.Unchecked;
				mbInternalChange = false;
			}
		}
		/// <summary>
		/// Opens the application help file at its index.
		/// </summary>
		private void ubtnHelp_Click(object sender, EventArgs e)
		{
			 Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
		}
	}
}
