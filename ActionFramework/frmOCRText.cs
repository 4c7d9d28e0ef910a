/*
 * Opens a read-only window titled with the document's title and filled with the text the SDK
 * wrapper returns for that document's current version.
 */
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Shows the text extracted from a document's current version, read-only.
    /// </summary>
    public class frmOCRText : frmBase
    {
        #region Private Members
        private TextBox txtOCRText;
        private Button btnClose;
        #endregion

        #region Constructor(s)
        public frmOCRText(SDKWrapper poSDKWrapper, int piDocumentID)
        {
            InitializeComponent();

            // If no document is found for the ID, the window keeps an empty title and empty text.
            idms20.IDocument loDoc = poSDKWrapper.GetDocument(piDocumentID);
            if (loDoc != null)
            {
                this.Text = loDoc.DocumentTitle;
                txtOCRText.Text = poSDKWrapper.GetDocumentText(loDoc.CurrentVersion.OID);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The text shown.
        /// </summary>
        public string OCRText
        {
            // Returns whatever the box holds, which is an empty string when the document was not
            // found.
            get { return txtOCRText.Text; }
        }
        #endregion

        private void InitializeComponent()
        {
            this.txtOCRText = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.txtOCRText.Multiline = true;
            this.txtOCRText.ReadOnly = true;
            this.txtOCRText.ScrollBars = ScrollBars.Both;
            this.txtOCRText.Location = new Point(8, 8);
            this.txtOCRText.Size = new Size(476, 312);
            this.txtOCRText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnClose.Text = StringRes.Close;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(409, 328);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(492, 359);
            this.Controls.Add(this.txtOCRText);
            this.Controls.Add(this.btnClose);
            this.Name = "frmOCRText";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
