/*
 * Runs a modal dialog where the user edits two lists of file-type entries, one excluded and one
 * included, held by a MetaDataManager. Initialize must run first: it stores the manager, builds
 * the form and hooks the controls' events to the handlers below. ShowDialog then loads both list
 * boxes from the manager's lists and opens the form. While the form is open, each add or remove
 * changes the list box and the matching manager list together. SetButtonsState works out which add
 * and remove buttons are usable from the text boxes, item counts and selections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class FileExceptions
    {
        /// <summary>
        /// Source and target of both lists. Handlers write into its ExcludedFleTypeList and
        /// IncludedFileTypeList directly.
        /// </summary>
        private MetaDataManager moMetaDataMgr = null;
        /// <summary>
        /// Built once by Initialize and reused by every ShowDialog call.
        /// </summary>
        private frmFileExceptions mfrmFileExceptions = null;

        #region "Public"

        /// <summary>
        /// Must be called before ShowDialog. Otherwise the form field is null and the first line
        /// inside ShowDialog's try block throws, which ends in the error display.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataMgr)
        {
            moMetaDataMgr = poMetaDataMgr;

            mfrmFileExceptions = new frmFileExceptions();

            // The editor button, Enter key and value change each feed the same add-or-enable logic
            // for the excluded text box. The included box below is wired the same way.
            mfrmFileExceptions.utxtExcludeFile.EditorButtonClick += new EditorButtonEventHandler(utxtExcludeFile_EditorButtonClick);
            mfrmFileExceptions.utxtExcludeFile.KeyDown += new KeyEventHandler(utxtExcludeFile_KeyDown);
            mfrmFileExceptions.utxtExcludeFile.ValueChanged += new EventHandler(utxtExcludeFile_ValueChanged);

            mfrmFileExceptions.utxtIncludeFile.EditorButtonClick += new EditorButtonEventHandler(utxtIncludeFile_EditorButtonClick);
            mfrmFileExceptions.utxtIncludeFile.KeyDown += new KeyEventHandler(utxtIncludeFile_KeyDown);
            mfrmFileExceptions.utxtIncludeFile.ValueChanged += new EventHandler(utxtIncludeFile_ValueChanged);

            mfrmFileExceptions.ubtnRemoveExcluded.Click += new EventHandler(ubtnRemoveExcluded_Click);
            mfrmFileExceptions.ubtnRemoveAllExcluded.Click += new EventHandler(ubtnRemoveAllExcluded_Click);
            mfrmFileExceptions.ubtnRemoveIncluded.Click += new EventHandler(ubtnRemoveIncluded_Click);
            mfrmFileExceptions.ubtnRemoveAllIncluded.Click += new EventHandler(ubtnRemoveAllIncluded_Click);

            mfrmFileExceptions.lsbExcluded.SelectedIndexChanged += new EventHandler(lsbExcluded_SelectedIndexChanged);
            mfrmFileExceptions.lsbIncluded.SelectedIndexChanged += new EventHandler(lsbIncluded_SelectedIndexChanged);
        }

        /// <summary>
        /// Resets the form from the manager's current lists on every call, so entries left in the
        /// text boxes last time do not carry over.
        /// </summary>
        public void ShowDialog(IWin32Window owner)
        {
            try
            {
                mfrmFileExceptions.utxtExcludeFile.Clear();
                mfrmFileExceptions.utxtIncludeFile.Clear();

                mfrmFileExceptions.lsbExcluded.Items.Clear();
                // Reloads from the manager each time, so the list box starts with the same entries
                // and order as the manager list.
                mfrmFileExceptions.lsbExcluded.Items.AddRange(moMetaDataMgr.ExcludedFleTypeList.ToArray());

                mfrmFileExceptions.lsbIncluded.Items.Clear();
                mfrmFileExceptions.lsbIncluded.Items.AddRange(moMetaDataMgr.IncludedFileTypeList.ToArray());

                // Runs after loading so the buttons match the fresh, empty text boxes and the new
                // item counts.
                SetButtonsState();

                DialogResult lvObj = mfrmFileExceptions.ShowDialog(owner);
                // Both outcomes end the call here. Adds and removes were already written to the
                // manager's lists while the form was open.
                if (lvObj == DialogResult.Cancel)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure as a critical-level error and shows it, so the exception does
                // not reach the caller.
                lanromexException lvNewExp = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(lvNewExp);
            }
        }

        #endregion

        #region "Private"

        /// <summary>
        /// Add button is enabled only for text that is not just whitespace. Remove-all needs at
        /// least one item. Remove needs at least one item and a selection.
        /// </summary>
        private void SetButtonsState()
        {
            #region "Excluded"

            if (string.IsNullOrEmpty(mfrmFileExceptions.utxtExcludeFile.Text.Trim()))
            {
                // ButtonsRight[0] is the editor's add button, the one whose click reaches the
                // EditorButtonClick handler.
                mfrmFileExceptions.utxtExcludeFile.ButtonsRight[0].Enabled = false;
            }
            else
            {
                mfrmFileExceptions.utxtExcludeFile.ButtonsRight[0].Enabled = true;
            }

            if (mfrmFileExceptions.lsbExcluded.Items.Count == 0)
            {
                mfrmFileExceptions.ubtnRemoveExcluded.Enabled = false;
                mfrmFileExceptions.ubtnRemoveAllExcluded.Enabled = false;
            }
            else
            {
                mfrmFileExceptions.ubtnRemoveAllExcluded.Enabled = true;

                if (mfrmFileExceptions.lsbExcluded.SelectedItems.Count == 0)
                {
                    mfrmFileExceptions.ubtnRemoveExcluded.Enabled = false;
                }
                else
                {
                    mfrmFileExceptions.ubtnRemoveExcluded.Enabled = true;
                }
            }

            #endregion

            #region "Included"

            if (string.IsNullOrEmpty(mfrmFileExceptions.utxtIncludeFile.Text.Trim()))
            {
                mfrmFileExceptions.utxtIncludeFile.ButtonsRight[0].Enabled = false;
            }
            else
            {
                mfrmFileExceptions.utxtIncludeFile.ButtonsRight[0].Enabled = true;
            }

            if (mfrmFileExceptions.lsbIncluded.Items.Count == 0)
            {
                mfrmFileExceptions.ubtnRemoveIncluded.Enabled = false;
                mfrmFileExceptions.ubtnRemoveAllIncluded.Enabled = false;
            }
            else
            {
                mfrmFileExceptions.ubtnRemoveAllIncluded.Enabled = true;

                if (mfrmFileExceptions.lsbIncluded.SelectedItems.Count == 0)
                {
                    mfrmFileExceptions.ubtnRemoveIncluded.Enabled = false;
                }
                else
                {
                    mfrmFileExceptions.ubtnRemoveIncluded.Enabled = true;
                }
            }

            #endregion
        }

        /// <summary>
        /// Shared add step for both sides. Input that is blank after trimming, or already in the
        /// list box, is ignored and left in the editor. Otherwise the untrimmed text goes to both
        /// the list box and the manager list, so the two stay in step.
        /// </summary>
        private void AddText(UltraTextEditor poTextEditor, ListBox poListBox, List<string> poList)
        {
            if (string.IsNullOrEmpty(poTextEditor.Text.Trim()))
            {
                return;
            }

            // Exact, case-sensitive match on the untrimmed text. "Log" and "log" both get added.
            if (poListBox.Items.Contains(poTextEditor.Text))
            {
                return;
            }

            poListBox.Items.Add(poTextEditor.Text);
            poList.Add(poTextEditor.Text);

            // Clearing makes room for the next entry. SetButtonsState then disables the add button
            // again.
            poTextEditor.Clear();

            SetButtonsState();
        }

        #region "Excluded"

        private void utxtExcludeFile_EditorButtonClick(Object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor lvTextEditor = (UltraTextEditor)sender;

            AddText(lvTextEditor, mfrmFileExceptions.lsbExcluded, moMetaDataMgr.ExcludedFleTypeList);
        }

        /// <summary>
        /// Only Enter adds. Other keys just edit the text.
        /// </summary>
        private void utxtExcludeFile_KeyDown(Object sender, KeyEventArgs e)
        {
            UltraTextEditor lvTextEditor = (UltraTextEditor)sender;

            if (e.KeyCode == Keys.Enter)
            {
                AddText(lvTextEditor, mfrmFileExceptions.lsbExcluded, moMetaDataMgr.ExcludedFleTypeList);
            }
        }

        /// <summary>
        /// Keeps the add button in step as the user types, covering the same text test as
        /// SetButtonsState for this one editor.
        /// </summary>
        private void utxtExcludeFile_ValueChanged(Object sender, EventArgs e)
        {
            UltraTextEditor lvTextEditor = (UltraTextEditor)sender;

            if (string.IsNullOrEmpty(lvTextEditor.Text.Trim()))
            {
                lvTextEditor.ButtonsRight[0].Enabled = false;
            }
            else
            {
                lvTextEditor.ButtonsRight[0].Enabled = true;
            }
        }

        /// <summary>
        /// Removes every selected entry from the list box and the manager list.
        /// </summary>
        private void ubtnRemoveExcluded_Click(Object sender, EventArgs e)
        {
            ListBox lvListBox = mfrmFileExceptions.lsbExcluded;
            if (lvListBox.Items.Count == 0)
            {
                return;
            }

            if (lvListBox.SelectedIndices.Count == 0)
            {
                return;
            }

            // Works from the last selected index down, so earlier indices stay valid. With items
            // 1, 3 and 4 selected, lvIndex starts at 2 and removes 4. Then index 1 removes 3, then
            // index 0 removes 1. Each removal drops one selected index, and the loop stops when
            // none are left.
            int lvIndex = lvListBox.SelectedIndices.Count - 1;
            while (lvListBox.SelectedIndices.Count > 0)
            {
                int lvSelectedIndex = lvListBox.SelectedIndices[lvIndex];

                // List.Remove drops the first equal string. AddText keeps out duplicates, so this
                // matches the list-box item.
                moMetaDataMgr.ExcludedFleTypeList.Remove(Convert.ToString(lvListBox.Items[lvSelectedIndex]));
                lvListBox.Items.RemoveAt(lvSelectedIndex);

                lvIndex -= 1;
            }

            SetButtonsState();
        }

        /// <summary>
        /// Empties both the list box and the manager list. SetButtonsState then disables both
        /// remove buttons.
        /// </summary>
        private void ubtnRemoveAllExcluded_Click(Object sender, EventArgs e)
        {
            mfrmFileExceptions.lsbExcluded.Items.Clear();
            moMetaDataMgr.ExcludedFleTypeList.Clear();

            SetButtonsState();
        }

        /// <summary>
        /// Only the single-remove button depends on selection. Remove-all depends on the item count
        /// and is left as it was.
        /// </summary>
        private void lsbExcluded_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ListBox lvListBox = (ListBox)sender;
            if (lvListBox.SelectedItems.Count > 0)
            {
                mfrmFileExceptions.ubtnRemoveExcluded.Enabled = true;
            }
            else
            {
                mfrmFileExceptions.ubtnRemoveExcluded.Enabled = false;
            }
        }

        #endregion

        #region "Included"

        /// <summary>
        /// Same as the excluded handler, but targets the included list box and
        /// IncludedFileTypeList.
        /// </summary>
        private void utxtIncludeFile_EditorButtonClick(Object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor lvTextEditor = (UltraTextEditor)sender;

            AddText(lvTextEditor, mfrmFileExceptions.lsbIncluded, moMetaDataMgr.IncludedFileTypeList);
        }

        /// <summary>
        /// Enter adds to the included list, as in the excluded handler.
        /// </summary>
        private void utxtIncludeFile_KeyDown(Object sender, KeyEventArgs e)
        {
            UltraTextEditor lvTextEditor = (UltraTextEditor)sender;

            if (e.KeyCode == Keys.Enter)
            {
                AddText(lvTextEditor, mfrmFileExceptions.lsbIncluded, moMetaDataMgr.IncludedFileTypeList);
            }
        }

        /// <summary>
        /// Same enable rule as the excluded editor, for the included editor's add button.
        /// </summary>
        private void utxtIncludeFile_ValueChanged(Object sender, EventArgs e)
        {
            UltraTextEditor lvTextEditor = (UltraTextEditor)sender;

            if (string.IsNullOrEmpty(lvTextEditor.Text.Trim()))
            {
                lvTextEditor.ButtonsRight[0].Enabled = false;
            }
            else
            {
                lvTextEditor.ButtonsRight[0].Enabled = true;
            }
        }

        /// <summary>
        /// Same reverse-order removal as the excluded handler, applied to the included list box and
        /// IncludedFileTypeList.
        /// </summary>
        private void ubtnRemoveIncluded_Click(Object sender, EventArgs e)
        {
            ListBox lvListBox = mfrmFileExceptions.lsbIncluded;
            if (lvListBox.Items.Count == 0)
            {
                return;
            }

            if (lvListBox.SelectedIndices.Count == 0)
            {
                return;
            }

            int lvIndex = lvListBox.SelectedIndices.Count - 1;
            while (lvListBox.SelectedIndices.Count > 0)
            {
                int lvSelectedIndex = lvListBox.SelectedIndices[lvIndex];

                moMetaDataMgr.IncludedFileTypeList.Remove(Convert.ToString(lvListBox.Items[lvSelectedIndex]));
                lvListBox.Items.RemoveAt(lvSelectedIndex);

                lvIndex -= 1;
            }

            SetButtonsState();
        }

        /// <summary>
        /// Empties the included list box and manager list, then refreshes the buttons.
        /// </summary>
        private void ubtnRemoveAllIncluded_Click(Object sender, EventArgs e)
        {
            mfrmFileExceptions.lsbIncluded.Items.Clear();
            moMetaDataMgr.IncludedFileTypeList.Clear();

            SetButtonsState();
        }

        /// <summary>
        /// Enables the included single-remove button only while something is selected.
        /// </summary>
        private void lsbIncluded_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ListBox lvListBox = (ListBox)sender;
            if (lvListBox.SelectedItems.Count > 0)
            {
                mfrmFileExceptions.ubtnRemoveIncluded.Enabled = true;
            }
            else
            {
                mfrmFileExceptions.ubtnRemoveIncluded.Enabled = false;
            }
        }

        #endregion

        #endregion
    }
}
