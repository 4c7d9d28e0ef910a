/*
 * Lists the installed printers and selects the one named by the caller, falling back to the first
 * printer when that name is not found. OK is enabled only when some printer is selected. The
 * caller reads SelectedPrinterSettings, and reads SetDefaultPrinter to learn whether the user
 * asked to keep this printer for faxes.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Picks the fax printer among the installed printers, starting from the given one, and
    /// whether it becomes this machine's default fax printer.
    /// </summary>
    public class frmFax : frmBase
    {
        #region Private Members
        private Label lblPrinter;
        private ComboBox cmbPrinters;
        private CheckBox chkSetDefault;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor(s)
        public frmFax(string psPrinterName)
        {
            InitializeComponent();
            foreach (string lsPrinter in PrinterSettings.InstalledPrinters)
            {
                cmbPrinters.Items.Add(lsPrinter);
            }
            // The match must be exact; when the name is not in the list, the check below selects
            // the first printer instead.
            cmbPrinters.SelectedItem = psPrinterName;
            if (cmbPrinters.SelectedIndex < 0 && cmbPrinters.Items.Count > 0)
            {
                cmbPrinters.SelectedIndex = 0;
            }
            // Decided once here: with no printers installed, OK stays disabled for the dialog's
            // lifetime.
            btnOK.Enabled = cmbPrinters.SelectedIndex >= 0;
        }
        #endregion

        #region Properties
        /// <summary>The settings of the printer picked.</summary>
        public PrinterSettings SelectedPrinterSettings
        {
            get
            {
                // A new PrinterSettings is built on every read, naming the selected printer; with
                // nothing selected, Convert.ToString gives an empty name.
                PrinterSettings loSettings = new PrinterSettings();
                loSettings.PrinterName = Convert.ToString(cmbPrinters.SelectedItem);
                return loSettings;
            }
        }

        public bool SetDefaultPrinter
        {
            // Only reports the check box; nothing in this form changes any default printer.
            get { return chkSetDefault.Checked; }
        }
        #endregion

        private void InitializeComponent()
        {
            this.lblPrinter = new Label();
            this.cmbPrinters = new ComboBox();
            this.chkSetDefault = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPrinter.Text = "Fax printer:";
            this.lblPrinter.Location = new Point(8, 11);
            this.lblPrinter.Size = new Size(72, 20);
            this.cmbPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPrinters.Location = new Point(84, 8);
            this.cmbPrinters.Size = new Size(280, 21);
            this.chkSetDefault.Text = "Use this printer for faxes from now on";
            this.chkSetDefault.Location = new Point(8, 38);
            this.chkSetDefault.Size = new Size(356, 20);
            this.btnOK.Text = "Fax";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(208, 66);
            this.btnOK.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(289, 66);
            this.btnCancel.Size = new Size(75, 23);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 97);
            this.Controls.AddRange(new Control[] { this.lblPrinter, this.cmbPrinters, this.chkSetDefault, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFax";
            this.Text = "Fax";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
