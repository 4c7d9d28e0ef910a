/*
 * Shows a fixed-size dialog whose three buttons each carry a DialogResult, so the caller gets Yes,
 * No or Cancel back from ShowDialog without any click handlers. Enter picks Automatic and Escape
 * picks Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Asks how to set up multi-user access: Automatic (Yes) uses the folders' own shares, Manual
    /// (No) opens the wizard for every folder, Cancel stops.
    /// </summary>
    public class frmMultiUserPrompt : frmBase
    {
        #region Designer Members

        private UltraLabel ulblMessage;
        private UltraButton ubtnAutomatic;
        private UltraButton ubtnManual;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        /// <summary>The message names the master database when that is the one set up.</summary>
        public frmMultiUserPrompt(bool pbConfigureMasterDB)
        {
            // This must run before the label text is set, since ulblMessage is created here.
            InitializeComponent();

            // Only the opening words depend on the flag: true gives "The master database and its
            // file stores...", false gives "The database and its file stores...".
            ulblMessage.Text = (pbConfigureMasterDB ? "The master database" : "The database")
                + " and its file stores will be moved to network paths so that other computers can use them."
                + Environment.NewLine + Environment.NewLine
                + "Automatic uses the network shares of the current folders. Manual lets you enter each network path.";
        }

        #endregion Constructors

        #region Designer

        private void InitializeComponent()
        {
            this.ulblMessage = new UltraLabel();
            this.ubtnAutomatic = new UltraButton();
            this.ubtnManual = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblMessage
            // 
            this.ulblMessage.Location = new Point(12, 12);
            this.ulblMessage.Size = new Size(336, 80);
            // 
            // ubtnAutomatic
            // 
            this.ubtnAutomatic.DialogResult = DialogResult.Yes;
            this.ubtnAutomatic.Location = new Point(111, 100);
            this.ubtnAutomatic.Size = new Size(75, 23);
            this.ubtnAutomatic.Text = "Automatic";
            // 
            // ubtnManual
            // 
            this.ubtnManual.DialogResult = DialogResult.No;
            this.ubtnManual.Location = new Point(192, 100);
            this.ubtnManual.Size = new Size(75, 23);
            this.ubtnManual.Text = "Manual";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(273, 100);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmMultiUserPrompt
            // 
            this.AcceptButton = this.ubtnAutomatic;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(360, 135);
            this.Controls.Add(this.ulblMessage);
            this.Controls.Add(this.ubtnAutomatic);
            this.Controls.Add(this.ubtnManual);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Multi-User Configuration";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
