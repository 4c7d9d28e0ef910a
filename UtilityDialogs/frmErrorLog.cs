/*
 * Shows the caller's error table in a read-only grid whose columns fill its width, with a Close
 * button that also answers Esc. The grid binds directly to the constructor's table, so its columns
 * follow that table.
 */
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.UtilityDialogs
{
    /// <summary>
    /// Lists the errors of a run over many items (a move, a copy, an import of files), one row of
    /// the caller's table each, read-only.
    /// </summary>
    public class frmErrorLog : frmBase
    {
        #region Designer Members

        private DataGridView dgvErrorLog;
        private UltraButton ubtnClose;

        #endregion Designer Members

        #region Constructors

        public frmErrorLog(DataTable pdtErrorLog)
        {
            InitializeComponent();

            dgvErrorLog.DataSource = pdtErrorLog;
        }

        #endregion Constructors

        #region Designer

        private void InitializeComponent()
        {
            this.dgvErrorLog = new DataGridView();
            this.ubtnClose = new UltraButton();
            this.SuspendLayout();
            // 
            // dgvErrorLog
            // 
            this.dgvErrorLog.AllowUserToAddRows = false;
            this.dgvErrorLog.AllowUserToDeleteRows = false;
            this.dgvErrorLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvErrorLog.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvErrorLog.Location = new System.Drawing.Point(12, 12);
            this.dgvErrorLog.ReadOnly = true;
            this.dgvErrorLog.RowHeadersVisible = false;
            this.dgvErrorLog.Size = new System.Drawing.Size(476, 270);
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnClose.DialogResult = DialogResult.Cancel;
            this.ubtnClose.Location = new System.Drawing.Point(413, 292);
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.Text = "Close";
            // 
            // frmErrorLog
            // 
            this.CancelButton = this.ubtnClose;
            this.ClientSize = new System.Drawing.Size(500, 327);
            this.Controls.Add(this.dgvErrorLog);
            this.Controls.Add(this.ubtnClose);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Error Log";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
