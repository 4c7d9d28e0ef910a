namespace RENRATO.DMS.Globals
{
    partial class frmErrorBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.uflblErrorMessage = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.uftxtErrorDetails = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ubtnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uflblErrorMessage
            // 
            this.uflblErrorMessage.Location = new System.Drawing.Point(12, 12);
            this.uflblErrorMessage.Name = "uflblErrorMessage";
            this.uflblErrorMessage.Size = new System.Drawing.Size(460, 48);
            this.uflblErrorMessage.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.Text;
            // 
            // uftxtErrorDetails
            // 
            this.uftxtErrorDetails.Location = new System.Drawing.Point(12, 66);
            this.uftxtErrorDetails.Name = "uftxtErrorDetails";
            this.uftxtErrorDetails.ReadOnly = true;
            this.uftxtErrorDetails.Size = new System.Drawing.Size(460, 250);
            this.uftxtErrorDetails.WrapText = true;
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point(397, 326);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.Text = "OK";
            // 
            // frmErrorBox
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnOK;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.uflblErrorMessage);
            this.Controls.Add(this.uftxtErrorDetails);
            this.Controls.Add(this.ubtnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrorBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            this.ResumeLayout(false);
        }
        #endregion

        public Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uflblErrorMessage;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor uftxtErrorDetails;
        private System.Windows.Forms.Button ubtnOK;
    }
}
