/*
 * A modal picker for a stamp template. On load it lists the templates from SDKWrapper, skipping
 * signature stamps, and selects the first one. OK, Enter or a double-click on the list stores the
 * selected template's ID and closes with OK. The caller reads that ID from SelectedStampID, and
 * Cancel leaves it at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

using idms20;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// Picks the stamp template of a new stamp annotation from the database's stamp templates;
    /// OK gives its ID in SelectedStampID.
    /// </summary>
    public class frmStampType : frmBase
    {
        private SDKWrapper moSDKWrapper;
        private ListBox lstStamps;
        private Button btnOK;
        private Button btnCancel;
        private int miSelectedStampID;

        public frmStampType(SDKWrapper poSDKWrapper)
        {
            moSDKWrapper = poSDKWrapper;
            // 0 marks no choice; only btnOK_Click changes it.
            miSelectedStampID = 0;

            this.lstStamps = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstStamps.Location = new Point(12, 12);
            this.lstStamps.Size = new Size(260, 160);
            this.lstStamps.Name = "lstStamps";
            // A double-click runs the same handler as OK, so it also does nothing without a
            // selection.
            this.lstStamps.DoubleClick += new EventHandler(btnOK_Click);
            this.btnOK.Location = new Point(116, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.Controls.Add(this.lstStamps);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            // Enter presses OK, which closes the dialog only when a stamp is selected.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 215);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmStampType";
            this.Text = "Stamp";
            this.ResumeLayout(false);

            this.Load += new EventHandler(frmStampType_Load);
        }

        /// <summary>ID of the chosen stamp template; 0 until OK is pressed on a stamp.</summary>
        public int SelectedStampID
        {
            get { return miSelectedStampID; }
        }

        private void frmStampType_Load(object sender, EventArgs e)
        {
            CStamps loStamps = moSDKWrapper.GetStampTemplates(null);
            if (loStamps == null)
                return;
            foreach (CStamp loStamp in loStamps)
            {
                // Signature templates never appear, so SelectedStampID is never a signature
                // template's ID.
                if (loStamp.StampType == StampTypeEnum.stSignature)
                    continue;
                lstStamps.Items.Add(new StampItem(loStamp.OID, loStamp.StampLabel));
            }
            // Preselecting the first entry lets OK work at once; with no templates nothing is
            // selected and OK does nothing.
            if (lstStamps.Items.Count > 0)
                lstStamps.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            StampItem loItem = lstStamps.SelectedItem as StampItem;
            // With no selection the dialog stays open and the ID stays 0.
            if (loItem == null)
                return;
            miSelectedStampID = loItem.ID;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A list entry that keeps the template ID beside the label the list box shows through
        /// ToString.
        /// </summary>
        private class StampItem
        {
            public readonly int ID;
            private readonly string msLabel;
            public StampItem(int piID, string psLabel) { ID = piID; msLabel = psLabel; }
            public override string ToString() { return msLabel; }
        }
    }
}
