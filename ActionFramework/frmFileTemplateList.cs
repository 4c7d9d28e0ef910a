/*
 * Lists the file templates from the SDK, showing each by name while keeping its ID. OK is disabled
 * until a template is selected, and a double-click on a selected template closes the dialog with
 * OK. SelectedFileTemplate gives the picked template's ID, or 0 when none is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Lists the file templates of the master database; OK keeps the one picked in
    /// SelectedFileTemplate.
    /// </summary>
    public class frmFileTemplateList : frmBase
    {
        #region Private Members
        private ListBox lstTemplates;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor(s)
        public frmFileTemplateList(SDKWrapper poSDKWrapper)
        {
            InitializeComponent();
            CFileTemplates loTemplates = poSDKWrapper.GetFileTemplates(null);
            // A null collection leaves the list empty, and OK then stays disabled.
            if (loTemplates != null)
            {
                foreach (CFileTemplate loTemplate in loTemplates)
                {
                    // The ListBox shows each item through ToString, so the template name is
                    // displayed while the OID rides along.
                    lstTemplates.Items.Add(new ValueListItem(loTemplate.OID, loTemplate.TemplateName));
                }
            }
            // The list starts with no selection, so OK waits for lstTemplates_SelectedIndexChanged
            // to enable it.
            btnOK.Enabled = false;
        }
        #endregion

        #region Properties
        /// <summary>The ID of the template picked, 0 when none is.</summary>
        public int SelectedFileTemplate
        {
            get
            {
                ValueListItem loItem = lstTemplates.SelectedItem as ValueListItem;
                // The item is read back as a ValueListItem, and a null selection maps to 0.
                return loItem == null ? 0 : loItem.OID;
            }
        }
        #endregion

        #region Events
        private void lstTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps OK enabled exactly while an item is selected.
            btnOK.Enabled = lstTemplates.SelectedIndex >= 0;
        }

        private void lstTemplates_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space, with nothing selected, does not close the dialog.
            if (lstTemplates.SelectedIndex >= 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        /// <summary>A template in the list: its ID, shown by name.</summary>
        private class ValueListItem
        {
            public readonly int OID;
            private readonly string msName;
            public ValueListItem(int piOID, string psName) { OID = piOID; msName = psName; }
            /// <summary>
            /// The name is what the ListBox displays for the item.
            /// </summary>
            public override string ToString() { return msName; }
        }

        private void InitializeComponent()
        {
            this.lstTemplates = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstTemplates.Location = new Point(8, 8);
            this.lstTemplates.Size = new Size(356, 160);
            this.lstTemplates.SelectedIndexChanged += new EventHandler(this.lstTemplates_SelectedIndexChanged);
            this.lstTemplates.DoubleClick += new EventHandler(this.lstTemplates_DoubleClick);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(208, 176);
            this.btnOK.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(289, 176);
            this.btnCancel.Size = new Size(75, 23);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 207);
            this.Controls.AddRange(new Control[] { this.lstTemplates, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileTemplateList";
            this.Text = "New Document from Template";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
