/*
 * Edits the caller's pick-list dictionary, which is keyed by each entry's integer Value, and
 * mirrors it in a list view whose item keys are those same integers as strings. Load fills the
 * view with every entry not marked Deleted and records the highest Value. The Add button, the
 * Enter key and Paste all go through AddValueToList, which assigns the next Value and adds both a
 * view item and a New entry. The deletes remove view items and update the dictionary in place.
 * PickList returns that same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinListView;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.SingleItemView
{
    public partial class frmFieldPickList : frmBase
    {
        private Dictionary<int, UIFieldPickList> moPickList;
        /// <summary>
        /// Highest Value seen so far, including Deleted entries, so a new key never repeats an
        /// existing dictionary key and Add cannot throw. For example, loaded values 3 and 7 (even
        /// if 7 is Deleted) give 7, and the next added entry gets 8.
        /// </summary>
        private int miMaxValue;

        public frmFieldPickList(Dictionary<int, UIFieldPickList> poPickList)
        {
            InitializeComponent();
            moPickList = poPickList;
            miMaxValue = 0;
        }

        public Dictionary<int, UIFieldPickList> PickList
        {
            get{ return moPickList;}
        }

        /// <summary>
        /// Compares case-insensitively with every item except the one at piItemIndex, so that item
        /// is not counted as a clash with itself.
        /// </summary>
        private bool LabelExists(int piItemIndex, string psNewLabel)
        {
            bool lbExists = false;
            foreach (UltraListViewItem loUltraListViewItem in this.ulsvValueList.Items)
            {
                if (loUltraListViewItem.Index == piItemIndex)
                    continue;
                if (string.Compare(loUltraListViewItem.Text, psNewLabel, true) == 0)
                {
                    lbExists = true;
                    break;
                }
            }
            return lbExists;     
        }

        /// <summary>
        /// Blank text is ignored. A case-insensitive match ("Red" against "red") counts as a
        /// duplicate, which is reported only when pbDisplayError is true and otherwise skipped
        /// silently.
        /// </summary>
        private void AddValueToList(string psText, bool pbDisplayError)
        {
            if (string.IsNullOrEmpty(psText))
                return;

            bool lbExists = false;
            foreach (UltraListViewItem loUltraListViewItem in this.ulsvValueList.Items)
            {
                string lsValue = loUltraListViewItem.Text;
                if (string.Compare(psText, lsValue, true) == 0)
                {
                    lbExists = true;
                    break;
                }
            }

            // if pick list item exists
            if (lbExists)
            {
                if (pbDisplayError)
                    MessageBox.Show(this, StringRes.PicklistItemExists, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The counter is incremented before use, so the view key and the dictionary key for
            // the new item are the same number.
            miMaxValue++;
            UltraListViewItem loUltraListViewItemNew = this.ulsvValueList.Items.Add(miMaxValue.ToString(), psText);
            // set default ID
            loUltraListViewItemNew.Tag = -1;
            UIFieldPickList loPickList = new UIFieldPickList();
            loPickList.ID = -1;
            loPickList.Label = psText;
            loPickList.Value = miMaxValue;
            loPickList.PickListItemState = ItemState.New;
            moPickList.Add(miMaxValue, loPickList);
            // Select and activate new item
            this.ulsvValueList.SelectedItems.Clear();
            this.ulsvValueList.SelectedItems.Add(loUltraListViewItemNew);
            loUltraListViewItemNew.Activate();
            // make new value text empty
            this.utxtNewValue.Clear();
            this.utxtNewValue.Focus();
        }

        private void ubtnDelete_Click(object sender, EventArgs e)
        {
            // Each pass takes SelectedItems[0], so the loop ends only if removing an item also
            // drops it from the selection.
            while(this.ulsvValueList.SelectedItems.Count > 0)
            {
                UltraListViewItem loUltraListViewItem = this.ulsvValueList.SelectedItems[0];
                int liValue = System.Convert.ToInt32(loUltraListViewItem.Key);
                UIFieldPickList loPickList = moPickList[liValue];
                // A New entry is removed from the dictionary outright. Any other entry is kept and
                // marked Deleted, so Load will not show it, but its Value still counts toward
                // miMaxValue.
                if (loPickList.PickListItemState== ItemState.New)
                    moPickList.Remove(liValue);
                else
                {
                    loPickList.PickListItemState = ItemState.Deleted;
                    moPickList[liValue] = loPickList;
                }
                this.ulsvValueList.Items.Remove(loUltraListViewItem);
            }
        }

        private void ubtnDeleteAll_Click(object sender, EventArgs e)
        {
            // Applies the same rule to every item, taking item 0 each time as the list shrinks.
            while (this.ulsvValueList.Items.Count > 0)
            {
                UltraListViewItem loUltraListViewItem = this.ulsvValueList.Items[0];
                int liValue = System.Convert.ToInt32(loUltraListViewItem.Key);
                UIFieldPickList loPickList = moPickList[liValue];
                if (loPickList.PickListItemState == ItemState.New)
                    moPickList.Remove(liValue);
                else
                {
                    loPickList.PickListItemState = ItemState.Deleted;
                    moPickList[liValue] = loPickList;
                }
                this.ulsvValueList.Items.Remove(loUltraListViewItem);
            }
        }

        private void ubtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            AddValueToList(this.utxtNewValue.Text.Trim(), true);
        }

        private void frmFieldPickList_Load(object sender, EventArgs e)
        {
            if (moPickList != null)
            {
                foreach(KeyValuePair<int, UIFieldPickList> loKeysPair in moPickList)
                {
                    UIFieldPickList loPickList = loKeysPair.Value;
                    // Deleted entries are skipped in the view, but the Value check below still
                    // runs for them.
                    if( loPickList.PickListItemState != ItemState.Deleted)
                    {
                        UltraListViewItem loUltraListViewItem = this.ulsvValueList.Items.Add(loPickList.Value.ToString(), loPickList.Label);
                        loUltraListViewItem.Tag = loPickList.ID;
                    }
                    if (loPickList.Value > miMaxValue)
                        miMaxValue = loPickList.Value;
                }
            }
        }

        private void utxtNewValue_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                AddValueToList(this.utxtNewValue.Text.Trim(), true);
                // Marking the key handled and suppressed stops Enter from being processed further
                // once the value has been added.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void ubtnPaste_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                // The whole text is trimmed once, then split on Environment.NewLine with empty
                // lines dropped. Single lines are not trimmed, so "a \r\n b" adds "a " and " b".
                // Duplicates are skipped without a message.
                string lsClipboardContent = Clipboard.GetText().Trim();
                // Parse text content which is new line seperate
                string[] lasClipBoardItems = lsClipboardContent.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                if( lasClipBoardItems.Length > 0)
                {
                    for(int i = 0; i < lasClipBoardItems.Length; i++)
                    {
                        string lsClipBoardItem = lasClipBoardItems[i];
                        AddValueToList(lsClipBoardItem, false);
                    }
                }
            }
        }

    }
}
