/*
 * Asks for the name to save a scan profile under, with the current name filled in. Save refuses an
 * empty name and builds the profile's path under the ScanProfiles subfolder of the given folder.
 * If a file is already there, it asks Yes or No before accepting the name. Only an accepted name
 * is stored and returned by ScanProfileName, and the form itself writes no file.
 */
using System;
using System.Windows.Forms;
using System.IO;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ScanFramework
{
  /// <summary>
  /// Asks for a profile name and confirms before an existing profile file is overwritten.
  /// </summary>
  public class frmScanProfileName : RENRATO.DMS.Globals.frmBase
  {
    private Infragistics.Win.Misc.UltraLabel ulblProfileName;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtProfileName;
    private Infragistics.Win.Misc.UltraButton btnOK;
    private Infragistics.Win.Misc.UltraButton btnCancel;
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
    /// <summary>
    /// Holds the name passed in until Save accepts a new one.
    /// </summary>
    private string msScanProfileName;
    /// <summary>
    /// Base folder; btnOK_Click adds the ScanProfiles subfolder and the .xml extension to it.
    /// </summary>
    private String msSrcFolder;

    public frmScanProfileName(String psSrcFolder, String psScanProfileName)
    {
      InitializeComponent();

      this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

      msSrcFolder = psSrcFolder;
      msScanProfileName = psScanProfileName;
      utxtProfileName.Text = msScanProfileName;
      utxtProfileName.Focus();
      // Selecting the whole prefilled name lets the first keystroke replace it.
      utxtProfileName.SelectAll();
    }

    public string ScanProfileName
    {
      get { return msScanProfileName; }
    }

    private void frmScanProfileName_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// The Save button carries no DialogResult (under Mono a modal form whose result was set
    /// closes even when reset): the form stays open for another try and closes with OK only below.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Only an empty name is refused. Otherwise the text goes into the file name as typed.
      if (utxtProfileName.Text.Length == 0)
      {
        MessageBox.Show(StringRes.EnterScanProfileName);
        this.DialogResult = DialogResult.None;
        return;
      }

      // Folder "D:\Data" and name "Invoices" give "D:\Data\ScanProfiles\Invoices.xml".
      string msg = msSrcFolder + "\\ScanProfiles\\" + utxtProfileName.Text + ".xml";
      // File.Exists also returns false when the ScanProfiles folder does not exist, so in that
      // case no prompt appears.
      if (File.Exists(msg) == true)
      {
        // Only No keeps the form open; Yes falls through and accepts the name.
        if (MessageBox.Show(StringRes.ConfirmScanProfileOverwrite, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
          this.DialogResult = DialogResult.None;
          return;
        }
      }

      // Stored only here, so after Cancel ScanProfileName returns the name passed in.
      msScanProfileName = utxtProfileName.Text;
      // Setting DialogResult on the modal form closes it and makes ShowDialog return OK.
      this.DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.ulblProfileName = new Infragistics.Win.Misc.UltraLabel();
      this.utxtProfileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.btnOK = new Infragistics.Win.Misc.UltraButton();
      this.btnCancel = new Infragistics.Win.Misc.UltraButton();
      this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.utxtProfileName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
      this.SuspendLayout();
      // 
      // ulblProfileName
      // 
      this.ulblProfileName.AutoSize = true;
      this.ulblProfileName.Location = new System.Drawing.Point(12, 12);
      this.ulblProfileName.Name = "ulblProfileName";
      this.ulblProfileName.Size = new System.Drawing.Size(248, 15);
      this.ulblProfileName.TabIndex = 3;
      this.ulblProfileName.Text = "Type the scan profile name you want to save as.";
      // 
      // utxtProfileName
      // 
      this.utxtProfileName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
      this.utxtProfileName.Location = new System.Drawing.Point(12, 34);
      this.utxtProfileName.Name = "utxtProfileName";
      this.utxtProfileName.Size = new System.Drawing.Size(335, 22);
      this.utxtProfileName.TabIndex = 4;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(190, 78);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 5;
      this.btnOK.Text = "&Save";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(271, 78);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "&Cancel";
      // 
      // ugpbxFooter
      // 
      this.ugpbxFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedOffice2007;
      this.ugpbxFooter.Location = new System.Drawing.Point(13, 69);
      this.ugpbxFooter.Name = "ugpbxFooter";
      this.ugpbxFooter.Size = new System.Drawing.Size(334, 3);
      this.ugpbxFooter.TabIndex = 7;
      this.ugpbxFooter.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
      // 
      // frmScanProfileName
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(359, 113);
      this.Controls.Add(this.ugpbxFooter);
      this.Controls.Add(this.utxtProfileName);
      this.Controls.Add(this.ulblProfileName);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmScanProfileName";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Save Scan Profile";
      this.Load += new System.EventHandler(this.frmScanProfileName_Load);
      ((System.ComponentModel.ISupportInitialize)(this.utxtProfileName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
