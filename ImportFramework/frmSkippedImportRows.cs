using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// Lists the rows an import skipped, each with its row number and reason.
    /// </summary>
    public class frmSkippedImportRows : RENRATO.DMS.Globals.frmBase
    {
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSkippedRows;
        private Infragistics.Win.Misc.UltraButton ubtnClose;

        /// <summary>
        /// A null list (no import run yet) shows an empty grid.
        /// </summary>
        public frmSkippedImportRows(List<SkippedRow> poSkippedRows)
        {
            InitializeComponent();

            DataTable ldtSkippedRows = new DataTable("SkippedRows");
            ldtSkippedRows.Columns.Add("Row", typeof(int));
            ldtSkippedRows.Columns.Add("Reason", typeof(string));
            if (poSkippedRows != null)
            {
                foreach (SkippedRow loSkippedRow in poSkippedRows)
                {
                    ldtSkippedRows.Rows.Add(loSkippedRow.RowNumber, loSkippedRow.Reason);
                }
            }
            ugSkippedRows.DataSource = ldtSkippedRows;
        }

        private void ubtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.ugSkippedRows = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugSkippedRows)).BeginInit();
            this.SuspendLayout();
            //
            // ugSkippedRows
            //
            this.ugSkippedRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.ugSkippedRows.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugSkippedRows.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugSkippedRows.Location = new System.Drawing.Point(12, 12);
            this.ugSkippedRows.Name = "ugSkippedRows";
            this.ugSkippedRows.Size = new System.Drawing.Size(468, 250);
            this.ugSkippedRows.TabIndex = 0;
            //
            // ubtnClose
            //
            this.ubtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnClose.Location = new System.Drawing.Point(405, 272);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.TabIndex = 1;
            this.ubtnClose.Text = "&Close";
            this.ubtnClose.Click += new System.EventHandler(this.ubtnClose_Click);
            //
            // frmSkippedImportRows
            //
            this.CancelButton = this.ubtnClose;
            this.ClientSize = new System.Drawing.Size(492, 307);
            this.Controls.Add(this.ugSkippedRows);
            this.Controls.Add(this.ubtnClose);
            this.MinimizeBox = false;
            this.Name = "frmSkippedImportRows";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Skipped Rows";
            ((System.ComponentModel.ISupportInitialize)(this.ugSkippedRows)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
