/*
 * Fills a drop-down with a "(None)" entry followed by the security labels of one type, and exposes
 * the chosen label's ID. Each entry holds an ID behind its shown name, so SelectedSecurityLabel
 * reads and writes IDs, not text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Picks the security label of the given label type to set on the selected items; the first
    /// entry, "(None)", is label 0, which clears the label.
    /// </summary>
    public class frmSetSecurityLabel : frmBase
    {
        #region Designer Members

        private UltraLabel ulblSecurityLabel;
        private UltraComboEditor ucmbSecurityLabel;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        public frmSetSecurityLabel(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, idms20.LabelTypeEnum peLabelType)
        {
            InitializeComponent();

            ucmbSecurityLabel.Items.Add(0, "(None)");
            // Labels are fetched unfiltered and filtered by type below. If none come back, only
            // "(None)" is offered.
            idms20.CSecurityLabels loLabels = poSDKWrapper.GetSecurityLabels(null);
            if (loLabels != null)
            {
                for (int i = 0; i < loLabels.Count; i++)
                {
                    idms20.CSecurityLabel loLabel = loLabels.Item(i);
                    // Each kept label stores its OID as the item's value and its Name as the shown
                    // text.
                    if (loLabel.LabelType == peLabelType)
                        ucmbSecurityLabel.Items.Add(loLabel.OID, loLabel.Name);
                }
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The chosen label's ID; 0 for none. Setting it selects that label.</summary>
        public int SelectedSecurityLabel
        {
            // With nothing selected this returns 0, the same ID as "(None)".
            get { return ucmbSecurityLabel.SelectedItem == null ? 0 : Convert.ToInt32(ucmbSecurityLabel.SelectedItem.DataValue); }
            set
            {
                // Scans every item and selects each match, so with duplicate IDs the last match
                // wins. A value not in the list leaves the selection as it was; for example, 0
                // selects "(None)" unless a label shares that ID.
                for (int i = 0; i < ucmbSecurityLabel.Items.Count; i++)
                    if (Convert.ToInt32(ucmbSecurityLabel.Items[i].DataValue) == value)
                        ucmbSecurityLabel.SelectedIndex = i;
            }
        }

        #endregion Properties

        #region Designer

        /// <summary>
        /// DropDownList limits the user to the listed entries, so the getter only sees IDs the
        /// constructor added.
        /// </summary>
        private void InitializeComponent()
        {
            this.ulblSecurityLabel = new UltraLabel();
            this.ucmbSecurityLabel = new UltraComboEditor();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblSecurityLabel
            // 
            this.ulblSecurityLabel.Location = new Point(12, 15);
            this.ulblSecurityLabel.Size = new Size(90, 20);
            this.ulblSecurityLabel.Text = "Security Label";
            // 
            // ucmbSecurityLabel
            // 
            this.ucmbSecurityLabel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbSecurityLabel.Location = new Point(108, 12);
            this.ucmbSecurityLabel.Size = new Size(200, 21);
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Location = new Point(152, 48);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(233, 48);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmSetSecurityLabel
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(322, 83);
            this.Controls.Add(this.ulblSecurityLabel);
            this.Controls.Add(this.ucmbSecurityLabel);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Security Label";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
