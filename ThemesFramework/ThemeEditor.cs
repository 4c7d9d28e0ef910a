using System;
using System.Windows.Forms;
using System.Drawing;

using idms20;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ThemesFramework
{
	/// <summary>
	/// This class drives the themes dialog. It loads the theme list from the server cache, copies
	/// the selected theme into the controls, writes user edits back into moTheme, and saves or
	/// deletes themes. Listeners are notified through the four events below.
	/// </summary>
	public class ThemeEditor
	{
		#region Private Variables

		// Holds the SDK Wrapper that is used to connect to the DMS Server
		SDKWrapper moSDKWrapper;
		// Holds the Themes Editor dialog box
		frmThemesEditor mfrmThemesEditor;
		// Holds the Currently Selected Theme
		string msSelectedTheme;
		// Used to track if there are any changes to the data since we loaded it last...
		bool mbDataChanged;
		// Holds the current theme object
		Theme moTheme;
		// Used to track the user's selections ... We need this to overcome some behavior with automatic change events
		bool mbInternalChange;

		#endregion

		#region Event Handlers

		/// <summary>
		/// This is raised after the user picks a theme or after a save reselects the saved theme.
		/// </summary>
		public event EventHandler<ThemesEventArgs> SelectedThemeChanged;
		/// <summary>
		/// This is raised only when a save creates a new server entry, not when it overwrites an
		/// existing one.
		/// </summary>
		public event EventHandler<ThemesEventArgs> ThemeAdded;
		public event EventHandler<ThemesEventArgs> ThemeDeleted;
		public event EventHandler<ThemesEventArgs> ThemeValueChanged;

		#endregion

		/// <summary>
		/// This is the overloaded Constructor that creates a ThemeEditor object.
		/// This overloaded Constructor accepts a reference to a SDKWrapper object
		/// This object is required to call any of the methods that interact with the
		/// server.
		/// </summary>
		/// <param name="poSDKWrapper"></param>
		public ThemeEditor(SDKWrapper poSDKWrapper)
		{
			moSDKWrapper = poSDKWrapper;

			mfrmThemesEditor = new frmThemesEditor();

			mbInternalChange = false;
			mbDataChanged = false;

			// The images and handlers are set up before any items are added, so the combo boxes
			// are already wired when they are filled.
			this.InitControls();
			this.HookEvents();

			// Add Items to the Data Row Color Style
			mfrmThemesEditor.ucmbDataRowColorStyle.Items.Add(DataRowColorStyle.SingleColor, "Single Color");
			mfrmThemesEditor.ucmbDataRowColorStyle.Items.Add(DataRowColorStyle.AlternateColor, "Alternate Color");
			
			// Load the Themes
			this.LoadThemesComboBox();
		}

		public string SelectedTheme
		{
			get { return msSelectedTheme; }
			set { msSelectedTheme = value; }
		}

		/// <summary>
		/// The ID selects the matching combo item. If no item has that ID, the theme is still
		/// loaded but the combo shows no selection.
		/// </summary>
		public void Load(int liThemeID)
		{
			// Select the Appropriate Theme
			ValueListItem loListItem = mfrmThemesEditor.ucmbThemesList.Items.ValueList.FindByDataValue(liThemeID);
			mfrmThemesEditor.ucmbThemesList.SelectedItem = loListItem;
			this.RefreshTheme(liThemeID);
			this.PaintTheme();
			// Filling the controls is not a user edit, so the flag is reset after PaintTheme runs.
			// The dialog is modal, and Load returns only once it has closed.
			mbDataChanged = false;
			mfrmThemesEditor.ShowDialog();
		}

		private void InitControls()
		{
			mfrmThemesEditor.ucmbThemesList.ButtonsRight["Save"].Appearance.Image = Globals.Desktop.Images16.Images["icSave.png"];
			mfrmThemesEditor.ucmbThemesList.ButtonsRight["Delete"].Appearance.Image = Globals.Desktop.Images16.Images["icDelete.png"];
		}

		/// <summary>
		/// This method wires up all the events that we care about ... A bit of overkill
		/// but much more useful because we any our changes and set it properly.
		/// </summary>
		private void HookEvents()
		{
			mfrmThemesEditor.FormClosing += new FormClosingEventHandler(mfrmThemesEditor_FormClosing);
			
			mfrmThemesEditor.ucmbThemesList.SelectionChangeCommitted += new EventHandler(ucmbThemesList_SelectionChangeCommitted);
			mfrmThemesEditor.ucmbThemesList.EditorButtonClick += new EditorButtonEventHandler(ucmbThemesList_EditorButtonClick);

			mfrmThemesEditor.ucpHeaderBackColor.ColorChanged += new EventHandler(ucpHeaderBackColor_ColorChanged);
			mfrmThemesEditor.utxtHeaderFont.EditorButtonClick += new EditorButtonEventHandler(utxtColumnHeaderFont_EditorButtonClick);
			mfrmThemesEditor.ucpHeaderFontColor.ColorChanged += new EventHandler(ucpHeaderFontColor_ColorChanged);

			mfrmThemesEditor.ucmbDataRowColorStyle.SelectionChangeCommitted += new EventHandler(ucmbDataRowColorStyle_SelectionChangeCommitted);
			mfrmThemesEditor.ucpRowColorOdd.ColorChanged += new EventHandler(ucpRowColorOdd_ColorChanged);
			mfrmThemesEditor.ucpRowColorEven.ColorChanged += new EventHandler(ucpRowColorEven_ColorChanged);
			mfrmThemesEditor.ucpRowFontColor.ColorChanged += new EventHandler(ucpRowFontColor_ColorChanged);

			mfrmThemesEditor.utxtDataRowFont.EditorButtonClick += new EditorButtonEventHandler(utxtDataRowFont_EditorButtonClick);
			
			mfrmThemesEditor.uchkShowColumnLines.CheckedChanged += new EventHandler(uchkShowColumnLines_CheckedChanged);
			mfrmThemesEditor.uchkShowRowLines.CheckedChanged += new EventHandler(uchkShowRowLines_CheckedChanged);
			mfrmThemesEditor.ucpLineColor.ColorChanged += new EventHandler(ucpRowLineColor_ColorChanged);
		}

		private void LoadThemesComboBox()
		{
			// Clear all the Items
			mfrmThemesEditor.ucmbThemesList.Items.Clear();
			// The standard theme always sits at index 0 with ID 0. Server themes follow it in
			// cache order, keyed by their OID.
			mfrmThemesEditor.ucmbThemesList.Items.Add(0, Globals.StringRes.StandardTheme);

			CCacheItems loCacheItems = moSDKWrapper.GetSystemCacheItems("Theme");
			if (loCacheItems != null && loCacheItems.Count > 0)
			{
				for (int i = 0; i < loCacheItems.Count; i++)
				{
					CCacheItem loCacheItem = loCacheItems.Item(i);
					mfrmThemesEditor.ucmbThemesList.Items.Add(loCacheItem.OID, loCacheItem.ItemKey);
				}
			}
		}

		/// <summary>
		/// Every user edit passes through here, which marks the data as changed so closing the form
		/// prompts to save.
		/// </summary>
		private void RaiseThemeValueChangedEvent()
		{
			// Indicate that the data has changed .... since we just don't use the unconditional lock ...
			// we have to track this ourselves
			mbDataChanged = true;

			if (ThemeValueChanged != null)
			{
				// The theme ID is passed as 0 because an edit in progress is not tied to a saved
				// server entry.
				ThemesEventArgs e = new ThemesEventArgs(0, moTheme.Name, moTheme);
				ThemeValueChanged(this, e);
			}
		}

		/// <summary>
		/// This is a private helper function that is used to help us generate a string representation of the
		/// Font that we pass in.
		/// </summary>
		/// <param name="poFont">Font object that needs to be displayed</param>
		/// <returns>Text version of the Font passed in</returns>
		private string ConstructFontDisplayText(Font poFont)
		{
			string lsText;
			// This gives text such as "Arial, 9, Bold" for a 9 pt bold Arial font.
			lsText = poFont.Name + ", " + poFont.SizeInPoints + ", " + poFont.Style.ToString();
			return lsText;
		}

		/// <summary>
		/// Gets the XML Text for the Theme from the DataBase for the theme ID passed in
		/// </summary>
		/// <param name="piThemeID">ID of the Theme whose XML needs to be retrieved</param>
		/// <returns>XML Text</returns>
		private string GetThemeXMLFromDB(int piThemeID)
		{
			return moSDKWrapper.GetSystemCacheValue(piThemeID);
		}

		/// <summary>
		/// This method refreshes the current theme object from the database....
		/// </summary>
		/// <param name="piThemeID">Id of the theme whose object needs to be refreshed</param>
		private void RefreshTheme(int piThemeID)
		{
			string lsThemeXML = GetThemeXMLFromDB(piThemeID);
			// Each refresh replaces the whole Theme object, so any unsaved edits to the previous
			// theme are lost.
			moTheme = new Theme(lsThemeXML);
		}

		/// <summary>
		/// This private helper function paints the user interface controls based on the current Theme object
		/// </summary>
		private void PaintTheme()
		{
			// Indicate that we are triggering an internal update
			mbInternalChange = true;

			// Fill in the Data based on the object that was just read from the system
			// First Lets Fill in the Header Styles
			mfrmThemesEditor.ucpHeaderBackColor.Color = moTheme.HeaderBackColor;
			mfrmThemesEditor.utxtHeaderFont.Text = ConstructFontDisplayText(moTheme.HeaderFont);
			mfrmThemesEditor.ucpHeaderFontColor.Color = moTheme.HeaderFontColor;

			// Now Lets Fill in the Data Row Styles
			mfrmThemesEditor.ucmbDataRowColorStyle.SelectedIndex = (moTheme.RowColorStyle == DataRowColorStyle.SingleColor) ? 0 : 1;
			mfrmThemesEditor.ucpRowColorOdd.Color = moTheme.DataRowColor1;
			mfrmThemesEditor.ucpRowColorEven.Color = moTheme.DataRowColor2;
			mfrmThemesEditor.ucpRowFontColor.Color = moTheme.DataRowFontColor;
			mfrmThemesEditor.utxtDataRowFont.Text = ConstructFontDisplayText(moTheme.DataRowFont);

			// Lets Populate the Grid Lines
			mfrmThemesEditor.uchkShowColumnLines.Checked = moTheme.ShowColumnLines;
			mfrmThemesEditor.uchkShowRowLines.Checked = moTheme.ShowRowLines;
			mfrmThemesEditor.ucpLineColor.Color = moTheme.LineColor;

			// Reset the internal change property
			mbInternalChange = false;
		}

		/// <summary>
		/// This is a private routine that is invoked to save the theme to the server and return a
		/// boolean value to indicate if changes were saved or not.
		/// </summary>
		/// <returns>True - Changes were saved; False - Changes were not saved</returns>
		private bool SaveTheme()
		{
			// This stays false on validation failure, a declined overwrite or a server failure.
			bool lbSaved = false;
			int liExistingTheme = 0;

			if (ValidateData())
			{
				// Check to see if a theme exists with the same name...
				bool lbIsExisting = false;
				string lsThemeName = mfrmThemesEditor.ucmbThemesList.Text;

				// An index of 1 or more is a theme loaded from the server, so its stored ID is
				// overwritten. Index 0 is the standard theme, which ValidateData has already
				// rejected, and -1 means the user typed a name that is not in the list.
				if (mfrmThemesEditor.ucmbThemesList.SelectedIndex >= 1)
				{
					liExistingTheme = Convert.ToInt32(mfrmThemesEditor.ucmbThemesList.SelectedItem.DataValue);
					lbIsExisting = true;
				}
				else
				{
					// With no item selected, the typed name is matched against the list ignoring
					// case, so typing "blue" over an existing "Blue" asks before overwriting
					// "Blue" rather than adding a second theme with that name.
					foreach (ValueListItem loListItem in mfrmThemesEditor.ucmbThemesList.Items)
					{
						if (String.Compare(lsThemeName, loListItem.DisplayText, true) == 0)
						{
							liExistingTheme = Convert.ToInt32(loListItem.DataValue);
							lbIsExisting = true;
							break;
						}
					}
				}

				if (lbIsExisting == true)
				{
					if (MessageBox.Show(mfrmThemesEditor, Globals.Global.R1(Globals.StringRes.ConfirmThemeOverwrite1, lsThemeName), Globals.Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						mfrmThemesEditor.ucmbThemesList.Focus();
						return false;
					}
				}

				// Update the name based on the Combo Box Text
				moTheme.Name = lsThemeName;

				// Save the profile
				string lsThemeXML = moTheme.SaveProfile();

				// Save it in the database
				int liSavedThemeID = 0;
				// A positive ID updates that server entry in place. Otherwise a new entry is
				// created in the "Theme" cache category, and the server returns its new ID.
				if (liExistingTheme > 0)
				{
					liSavedThemeID = moSDKWrapper.SetSystemCacheValue(liExistingTheme, lsThemeXML);
				}
				else
				{
					liSavedThemeID = moSDKWrapper.SetSystemCacheValue(moTheme.Name, "0", "Theme", lsThemeXML);
				}

				// The save counts as successful only when the server returns a positive ID. On
				// failure this method returns false and mbDataChanged stays true, so closing the
				// form asks again.
				if (liSavedThemeID > 0)
				{
					// Indicate that we successfully saved the data
					lbSaved = true;

					//Check to see if it's a new theme, add to the combo box and indicate a new theme has been added.
					if (liExistingTheme == 0)
					{
						// Raise the Eveent that indicates the new Theme was added ...
						mfrmThemesEditor.ucmbThemesList.Items.Add(liSavedThemeID, moTheme.Name);

						if (ThemeAdded != null)
						{
							ThemesEventArgs e = new ThemesEventArgs(liSavedThemeID, moTheme.Name, moTheme);
							ThemeAdded(this, e);
						}
					}

					// This is cleared before the selection is changed below, so listeners reacting
					// to SelectedThemeChanged see the theme as saved.
					mbDataChanged = false;

					// Make sure this is the selected theme ...
					ValueListItem loListItem = mfrmThemesEditor.ucmbThemesList.Items.ValueList.FindByDataValue(liSavedThemeID);
					if (loListItem != null)
					{
						mfrmThemesEditor.ucmbThemesList.SelectedItem = loListItem;

						if (SelectedThemeChanged != null)
						{
							ThemesEventArgs e = new ThemesEventArgs(liSavedThemeID, moTheme.Name, moTheme);
							SelectedThemeChanged(this, e);
						}
					}
				}

			}
			return lbSaved;
		}

		/// <summary>
		/// This method deletes the currently selected theme ...
		/// </summary>
		private void DeleteTheme()
		{
			UltraComboEditor loCmbControl = mfrmThemesEditor.ucmbThemesList;
			// -1 means the combo holds typed text that matches no item. There is nothing to
			// delete, so the standard theme is selected instead.
			if (loCmbControl.SelectedIndex == -1)
			{
				loCmbControl.SelectedIndex = 0;
				return;
			}

			// Index 0 is the built-in standard theme and cannot be deleted.
			if (loCmbControl.SelectedIndex == 0)
			{
				MessageBox.Show(mfrmThemesEditor, StringRes.CannotModifyStandardTheme, Globals.Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (MessageBox.Show(mfrmThemesEditor, StringRes.ConfirmDeleteTheme, Globals.Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				int liIndex = loCmbControl.SelectedIndex;
				// The name and ID are read before RemoveAt, because the selected item is gone
				// afterwards.
				string lsName = loCmbControl.SelectedItem.DisplayText;
				int liDataValue = Convert.ToInt32(loCmbControl.SelectedItem.DataValue);

				// The server entry is deleted first. If that fails, the theme stays listed.
				if (!moSDKWrapper.DeleteSystemDBCacheValue(liDataValue))
					return;
				
				// Remove the Index from the item list
				loCmbControl.Items.RemoveAt(liIndex);

				if (ThemeDeleted != null)
				{
					// The theme object is passed as null because the deleted theme is not loaded
					// here. Listeners get only its ID and name.
					ThemesEventArgs e = new ThemesEventArgs(liDataValue, lsName, null);
					ThemeDeleted(this, e);
				}

				// This keeps the selection in range after the removal. For example, with 3 items,
				// deleting index 2 leaves a count of 2, so index 1 is selected.
				if (liIndex >= loCmbControl.Items.Count)
				{
					liIndex = loCmbControl.Items.Count - 1;
				}

				loCmbControl.SelectedIndex = liIndex;
			}
		}

		/// <summary>
		/// This method validates the data that is entered by the user.
		/// </summary>
		/// <returns>True - data is valid; Fals - Data is Invalid</returns>
		private bool ValidateData()
		{
			string lsThemeName = mfrmThemesEditor.ucmbThemesList.Text;
			if (String.IsNullOrEmpty(lsThemeName))
			{
				MessageBox.Show(mfrmThemesEditor, StringRes.MustSpecifyThemeName, Globals.Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				mfrmThemesEditor.ucmbThemesList.Focus();
				return false;
			}

			// Index 0 is the built-in standard theme and cannot be overwritten. It must be saved
			// under a new name instead.
			if (mfrmThemesEditor.ucmbThemesList.SelectedIndex == 0)
			{
				MessageBox.Show(mfrmThemesEditor, StringRes.CannotModifyStandardTheme, Globals.Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				mfrmThemesEditor.ucmbThemesList.Focus();
				return false;
			}

			return true;
		}

		#region Control Event Handlers

		private void mfrmThemesEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The close is cancelled only when the user chose to save and the save failed or was
			// declined at the overwrite prompt. Answering "No" discards the edits.
			e.Cancel = false;
			if (mbDataChanged)
			{
				if (MessageBox.Show(mfrmThemesEditor, StringRes.ConfirmSaveTheme, Globals.Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (!this.SaveTheme())
					{
						e.Cancel = true;
					}
				}
			}
		}

		private void ucmbThemesList_SelectionChangeCommitted(object sender, EventArgs e)
		{
			UltraComboEditor loComboControl = ((UltraComboEditor)sender);
			if (loComboControl.SelectedIndex == -1)
			{
				return;
			}

			try
			{
				int liThemeID = Convert.ToInt32(loComboControl.SelectedItem.DataValue);
				
				this.RefreshTheme(liThemeID);
				this.PaintTheme();

				if (SelectedThemeChanged != null)
				{
					ThemesEventArgs ev = new ThemesEventArgs(liThemeID, moTheme.Name, moTheme);
					SelectedThemeChanged(this, ev);
				}
				
				// The flag is cleared after listeners are told, because the newly loaded theme has
				// no edits yet.
				mbDataChanged = false;
			}
			catch (Exception loException)
			{
				// Load errors are reported to the user as critical and are not rethrown, so the
				// dialog stays open on the previous state.
				lanromexException loEx = new lanromexException(loException.Message, loException.Source, loException, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		private void ucmbThemesList_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "Save":
					this.SaveTheme();
					break;
					
				case "Delete":
					this.DeleteTheme();
					break;
			}
		}

		private void ucpHeaderBackColor_ColorChanged(object sender, EventArgs e)
		{
			if (mbInternalChange) return;

			UltraColorPicker loSource = (UltraColorPicker)sender;
			moTheme.HeaderBackColor = loSource.Color;
			this.RaiseThemeValueChangedEvent();
		}

		private void utxtColumnHeaderFont_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			FontDialog loDialog = new FontDialog();
			loDialog.Font = moTheme.HeaderFont;
			loDialog.FontMustExist = true;
			loDialog.ShowEffects = false;
			// Cancelling the font dialog leaves both the theme and the change flag untouched.
			if (loDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			moTheme.HeaderFont = loDialog.Font;
			mfrmThemesEditor.utxtHeaderFont.Text = this.ConstructFontDisplayText(loDialog.Font);

			this.RaiseThemeValueChangedEvent();
		}

		private void ucpHeaderFontColor_ColorChanged(object sender, EventArgs e)
		{
			if (mbInternalChange) return;
			
			UltraColorPicker loSource = (UltraColorPicker)sender;
			moTheme.HeaderFontColor = loSource.Color;

			this.RaiseThemeValueChangedEvent();
		}

		private void ucmbDataRowColorStyle_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (mbInternalChange) return; 
			
			// In single-colour mode the even-row colour is not used, so its picker and label are
			// disabled.
			if (mfrmThemesEditor.ucmbDataRowColorStyle.SelectedIndex == 0)
			{
				mfrmThemesEditor.ulblRowColorEven.Enabled = false;
				mfrmThemesEditor.ucpRowColorEven.Enabled = false;
				moTheme.RowColorStyle = DataRowColorStyle.SingleColor;
			}
			else
			{
				mfrmThemesEditor.ulblRowColorEven.Enabled = true;
				mfrmThemesEditor.ucpRowColorEven.Enabled = true;
				moTheme.RowColorStyle = DataRowColorStyle.AlternateColor;
			}

			this.RaiseThemeValueChangedEvent();
		}

		private void ucpRowColorOdd_ColorChanged(object sender, EventArgs e)
		{
			if (mbInternalChange) return;
			
			UltraColorPicker loSource = (UltraColorPicker)sender;
			moTheme.DataRowColor1 = loSource.Color;
			this.RaiseThemeValueChangedEvent();
		}

		private void ucpRowColorEven_ColorChanged(object sender, EventArgs e)
		{
			if (mbInternalChange) return;
			
			UltraColorPicker loSource = (UltraColorPicker)sender;
			moTheme.DataRowColor2 = loSource.Color;
			this.RaiseThemeValueChangedEvent();
		}

		private void ucpRowFontColor_ColorChanged(object sender, EventArgs e)
		{
			if (mbInternalChange) return;
			
			UltraColorPicker loSource = (UltraColorPicker)sender;
			moTheme.DataRowFontColor = loSource.Color;
			this.RaiseThemeValueChangedEvent();
		}

		private void utxtDataRowFont_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			FontDialog loDialog = new FontDialog();
			loDialog.Font = moTheme.DataRowFont;
			loDialog.FontMustExist = true;
			loDialog.ShowEffects = false;
			if (loDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			moTheme.DataRowFont = loDialog.Font;
			mfrmThemesEditor.utxtDataRowFont.Text = this.ConstructFontDisplayText(loDialog.Font);

			this.RaiseThemeValueChangedEvent();
		}

		private void uchkShowColumnLines_CheckedChanged(object sender, EventArgs e)
		{
			if (mbInternalChange) return;

			UltraCheckEditor loSource = (UltraCheckEditor)sender;
			moTheme.ShowColumnLines = loSource.Checked;
			
			this.RaiseThemeValueChangedEvent();
		}

		private void uchkShowRowLines_CheckedChanged(object sender, EventArgs e)
		{
			if (mbInternalChange) return;

			UltraCheckEditor loSource = (UltraCheckEditor)sender;
			moTheme.ShowRowLines = loSource.Checked;

			this.RaiseThemeValueChangedEvent();
		}

		private void ucpRowLineColor_ColorChanged(object sender, EventArgs e)
		{
			UltraColorPicker loSource = (UltraColorPicker)sender;
			moTheme.LineColor = loSource.Color;
			this.RaiseThemeValueChangedEvent();
		}

		#endregion Control Event Handlers
	}
}
