/*
 * Lets the user pick or type the field separator of a CSVWriter. The constructor fills the combo
 * with four choices, each keyed by its separator string and shown by its label. The combo starts
 * on the writer's current separator, with a tab shown as Tab. OK writes the choice back to the
 * writer and closes the form; Cancel closes it without writing.
 */
using System;
using System.Windows.Forms;

namespace RENRATO.DMS.WriterFramework
{
	/// <summary>
	/// Dialog that edits a CSVWriter's separator. Nothing is written back until OK is clicked.
	/// </summary>
	public class frmCSVOptions : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraLabel ulblSeparator;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbSeparator;
		private Infragistics.Win.Misc.UltraButton ubtnOK;
		private Infragistics.Win.Misc.UltraButton ubtnCancel;
		private CSVWriter moCSVWriter;

		public frmCSVOptions(CSVWriter poCSVWriter)
		{
			InitializeComponent();
			moCSVWriter = poCSVWriter;
			ucmbSeparator.Items.Add(",", ",");
			ucmbSeparator.Items.Add(";", ";");
			ucmbSeparator.Items.Add("\t", "Tab");
			ucmbSeparator.Items.Add("|", "|");
			ucmbSeparator.Text = moCSVWriter.Separator == "\t" ? "Tab" : moCSVWriter.Separator;
		}

		private void ubtnOK_Click(object sender, System.EventArgs e)
		{
			// A separator typed in the box is taken as it is; "Tab" stands for the tab character.
			if (ucmbSeparator.SelectedItem != null)
			{
				moCSVWriter.Separator = Convert.ToString(ucmbSeparator.SelectedItem.DataValue);
			}
			else if (ucmbSeparator.Text.Length > 0)
			{
				// Empty typed text leaves the writer's separator as it was, though the form still
				// closes with OK.
				moCSVWriter.Separator = ucmbSeparator.Text == "Tab" ? "\t" : ucmbSeparator.Text;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void ubtnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.ulblSeparator = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ucmbSeparator)).BeginInit();
			this.SuspendLayout();
			//
			// ulblSeparator
			//
			this.ulblSeparator.Location = new System.Drawing.Point(12, 15);
			this.ulblSeparator.Name = "ulblSeparator";
			this.ulblSeparator.Size = new System.Drawing.Size(70, 20);
			this.ulblSeparator.Text = "Separator:";
			//
			// ucmbSeparator
			//
			this.ucmbSeparator.Location = new System.Drawing.Point(88, 12);
			this.ucmbSeparator.Name = "ucmbSeparator";
			this.ucmbSeparator.Size = new System.Drawing.Size(120, 21);
			this.ucmbSeparator.TabIndex = 0;
			//
			// ubtnOK
			//
			this.ubtnOK.Location = new System.Drawing.Point(52, 50);
			this.ubtnOK.Name = "ubtnOK";
			this.ubtnOK.Size = new System.Drawing.Size(75, 23);
			this.ubtnOK.TabIndex = 1;
			this.ubtnOK.Text = "OK";
			this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
			//
			// ubtnCancel
			//
			this.ubtnCancel.Location = new System.Drawing.Point(133, 50);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 2;
			this.ubtnCancel.Text = "Cancel";
			this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
			//
			// frmCSVOptions
			//
			this.ClientSize = new System.Drawing.Size(222, 85);
			this.Controls.Add(this.ulblSeparator);
			this.Controls.Add(this.ucmbSeparator);
			this.Controls.Add(this.ubtnOK);
			this.Controls.Add(this.ubtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCSVOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CSV Options";
			((System.ComponentModel.ISupportInitialize)(this.ucmbSeparator)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
