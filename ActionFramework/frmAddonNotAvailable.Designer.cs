using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;

namespace RENRATO.DMS.ActionFramework
{
	public class frmAddonNotAvailable : frmBase
	{

		#region "Constructor"
		/// <summary>
		/// Constructor to use as default
		/// </summary>
		public frmAddonNotAvailable(string psText, string psURL) : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			pcbIcon.Image = SystemIcons.Error.ToBitmap();
			this.Text = this.Text.Replace("%1", psText);
			
			string sTemp = Convert.ToString(this.uflblErrorMessage.Value);
			sTemp = sTemp.Replace("%1", psText);
			sTemp = sTemp.Replace("%2", psURL);
			this.uflblErrorMessage.Value = sTemp;
		}
		#endregion

		#region "Controls"
		/// <summary>
		/// Cleans up controls on close
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Clean up any resources being used.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region "Controls and variables"
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pcbIcon;
		public Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uflblErrorMessage;
		private Infragistics.Win.Misc.UltraButton ubtnClose;
		#endregion
		// NOTE: The following procedure is required by the Designer
		// It can be modified using the Designer.  Do not modify it
		// using the code editor.
		private void InitializeComponent()
		{
			this.pcbIcon = new System.Windows.Forms.PictureBox();
			this.uflblErrorMessage = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.pcbIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pcbIcon
			// 
			this.pcbIcon.Location = new System.Drawing.Point(13, 13);
			this.pcbIcon.Name = "pcbIcon";
			this.pcbIcon.Size = new System.Drawing.Size(32, 32);
			this.pcbIcon.TabIndex = 0;
			this.pcbIcon.TabStop = false;
			// 
			// uflblErrorMessage
			// 
			this.uflblErrorMessage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.uflblErrorMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.uflblErrorMessage.Location = new System.Drawing.Point(57, 13);
			this.uflblErrorMessage.Name = "uflblErrorMessage";
			this.uflblErrorMessage.Size = new System.Drawing.Size(438, 57);
			this.uflblErrorMessage.TabIndex = 7;
			this.uflblErrorMessage.TabStop = true;
			this.uflblErrorMessage.Value = "The %1 module is not currently installed. If you have already purchased the modul"+
				"e you must install it on this machine.<br/><br/><a href=\"%2\">Click here</a> for m"+
				"ore information on the %1 module.<br/>";
			// 
			// ubtnClose
			// 
			this.ubtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubtnClose.Location = new System.Drawing.Point(420, 87);
			this.ubtnClose.Name = "ubtnClose";
			this.ubtnClose.Size = new System.Drawing.Size(75, 23);
			this.ubtnClose.TabIndex = 8;
			this.ubtnClose.Text = "&Close";
			// 
			// frmAddonNotAvailable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubtnClose;
			this.ClientSize = new System.Drawing.Size(508, 123);
			this.Controls.Add(this.ubtnClose);
			this.Controls.Add(this.uflblErrorMessage);
			this.Controls.Add(this.pcbIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddonNotAvailable";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "%1 moduule not available";
			((System.ComponentModel.ISupportInitialize)(this.pcbIcon)).EndInit();
			this.ResumeLayout(false);
		}
#endregion
	}
}
