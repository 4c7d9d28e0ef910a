/*
 * Lets the user pick a scan's file type, compression sub type and bits per pixel from three
 * cascading combo boxes, each filtered by one scan colour fixed at construction. The constructor
 * fills the lists from top to bottom and selects the values passed in. Each commit handler refills
 * the lists below it and calls the next handler, so moScanFileType, moScanFileSubType and
 * miBitsPerPixel follow what is shown. The caller shows the form as a dialog and reads the three
 * Selected properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Leadtools;

using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ScanFramework
{
  /// <summary>
  /// Offers file type, compression and bits per pixel, listing only entries that suit the scan
  /// colour. Each list is rebuilt when the list above it changes.
  /// </summary>
  public class frmScanFileType : RENRATO.DMS.Globals.frmBase
  {
    private Infragistics.Win.Misc.UltraLabel ulblFileType;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbFileType;
    private Infragistics.Win.Misc.UltraLabel ulblCompression;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbCompression;
    private Infragistics.Win.Misc.UltraLabel ulblBitsPerPixel;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbBitsPerPixel;
    private Infragistics.Win.Misc.UltraButton ubtnOK;
    private Infragistics.Win.Misc.UltraButton ubtnCancel;
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
    /// <summary>
    /// Catalogue that every list is drawn from. FileTypes is searched by key in the constructor and
    /// walked in FillFileTypes.
    /// </summary>
    private ScanFileTypes moScanFileTypes;
    /// <summary>
    /// Assigned only in the constructor, so all three lists are filtered by the same colour for the
    /// life of the form.
    /// </summary>
    private ScanColor meScanColor;
    /// <summary>
    /// These three fields hold the current choice. The handlers below overwrite them on each
    /// commit, and the Selected properties read them.
    /// </summary>
    private ScanFileType moScanFileType;
    private ScanFileSubType moScanFileSubType;
    private Int32 miBitsPerPixel;

    public frmScanFileType(ScanFileTypes poScanFileTypes, ScanColor peScanColor, string psFileType, RasterImageFormat peFileSubType, Int32 piBitsPerPixel)
    {
      InitializeComponent();

      this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

      this.moScanFileTypes = poScanFileTypes;
      this.meScanColor = peScanColor;

      // psFileType is the key into FileTypes. If no sub type matches peFileSubType,
      // moScanFileSubType stays null until the first listed compression is taken below.
      this.moScanFileType = this.moScanFileTypes.FileTypes[psFileType];

      // The first sub type whose ImageFormat equals peFileSubType wins. The search covers every
      // sub type, including ones not listed for the scan colour.
      foreach (ScanFileSubType loScanFileSubType in this.moScanFileType.SubFileTypes)
      {
        if (loScanFileSubType.ImageFormat == peFileSubType)
        {
          this.moScanFileSubType = loScanFileSubType;
          break;
        }
      }

      this.miBitsPerPixel = piBitsPerPixel;

      // Each Fill call resets its list to the first entry, and the next line moves the selection
      // to the value passed in. If that value is not listed, the field keeps the passed value.
      FillFileTypes();
      // FindByDataValue can match here because FillFileTypes stores each ScanFileType object as
      // its item's data value.
      this.ucmbFileType.SelectedItem = this.ucmbFileType.Items.ValueList.FindByDataValue(this.moScanFileType);
      FillSubTypes(this.moScanFileType);
      // Falls back to the first listed compression so that FillBitsPerPixel has a sub type to
      // read.
      if (this.moScanFileSubType == null && this.ucmbCompression.SelectedItem != null)
      {
        this.moScanFileSubType = (ScanFileSubType)this.ucmbCompression.SelectedItem.DataValue;
      }
      this.ucmbCompression.SelectedItem = this.ucmbCompression.Items.ValueList.FindByDataValue(this.moScanFileSubType);
      FillBitsPerPixel(this.moScanFileSubType);
      this.ucmbBitsPerPixel.SelectedItem = this.ucmbBitsPerPixel.Items.ValueList.FindByDataValue(this.miBitsPerPixel);
    }

    /// <summary>
    /// These hold the last committed choice and are not reset on Cancel, so read them only after
    /// the dialog returns OK.
    /// </summary>
    public string SelectedFileType
    {
      // Returns the type's FileExtension, not its Caption.
      get { return this.moScanFileType.FileExtension; }
    }

    public RasterImageFormat SelectedSubType
    {
      get { return this.moScanFileSubType.ImageFormat; }
    }

    public Int32 SelectedBitsPerPixel
    {
      get { return this.miBitsPerPixel; }
    }

    private void FillFileTypes()
    {
      this.ucmbFileType.Items.Clear();

      // File types appear in the order in which FileTypes enumerates its pairs.
      foreach (KeyValuePair<string, ScanFileType> loPair in this.moScanFileTypes.FileTypes)
      {
        ScanFileType loScanFileType = loPair.Value;

        // Flag test: a file type is listed when it shares at least one colour flag with the scan
        // colour.
        if ((this.meScanColor & loScanFileType.SupportedScanColor) > 0)
        {
          // The object itself is the data value, and the constructor and the handler get it back
          // by casting DataValue.
          this.ucmbFileType.Items.Add(loScanFileType, loScanFileType.Caption);
        }
      }
    }

    private void FillSubTypes(ScanFileType poScanFileType)
    {
      this.ucmbCompression.Items.Clear();
      // Emptied here so no bits from the previous sub type remain before FillBitsPerPixel runs.
      this.ucmbBitsPerPixel.Items.Clear();

      foreach (ScanFileSubType loScanFileSubType in poScanFileType.SubFileTypes)
      {
        if (loScanFileSubType.SupportsScanColor(this.meScanColor))
        {
          this.ucmbCompression.Items.Add(loScanFileSubType, loScanFileSubType.Caption);
        }
      }

      this.ucmbCompression.SelectedIndex = 0;
    }

    private void FillBitsPerPixel(ScanFileSubType poScanFileSubType)
    {
      this.ucmbBitsPerPixel.Items.Clear();
      // The returned order becomes the list order, so its first value is the default bits after
      // every refill.
      List<Int32> loList = poScanFileSubType.SupportedBits(this.meScanColor);

      foreach (Int32 loValue in loList)
      {
        this.ucmbBitsPerPixel.Items.Add(loValue);
      }

      this.ucmbBitsPerPixel.SelectedIndex = 0;
    }

    #region Event Handlers
    /// <summary>
    /// SelectionChangeCommitted is not raised by the SelectedIndex set in the Fill methods, so each
    /// handler calls the next one itself. Otherwise the sub type and bits fields would keep values
    /// from the previous choice.
    /// </summary>
    private void ucmbFileType_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // With nothing selected, the file type list itself is emptied and the fields keep their
      // previous values.
      if (this.ucmbFileType.SelectedIndex == -1)
      {
        this.ucmbFileType.Items.Clear();
        return;
      }

      this.moScanFileType = (ScanFileType)this.ucmbFileType.SelectedItem.DataValue;
      FillSubTypes(this.moScanFileType);
      // Example: committing a file type whose listed compressions are A then B leaves
      // moScanFileSubType at A and miBitsPerPixel at A's first supported value for this colour.
      this.ucmbCompression_SelectionChangeCommitted(this.ucmbCompression, new EventArgs());
    }

    private void ucmbCompression_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (this.ucmbCompression.SelectedIndex == -1)
      {
        // Cleared so no bits from the old sub type stay selectable, while moScanFileSubType and
        // miBitsPerPixel keep their old values.
        this.ucmbBitsPerPixel.Items.Clear();
        return;
      }

      this.moScanFileSubType = (ScanFileSubType)this.ucmbCompression.SelectedItem.DataValue;
      FillBitsPerPixel(this.moScanFileSubType);
      ucmbBitsPerPixel_SelectionChangeCommitted(this.ucmbBitsPerPixel, new EventArgs());
    }

    private void ucmbBitsPerPixel_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // With no selection the previous bits value is kept.
      if (this.ucmbBitsPerPixel.SelectedIndex == -1)
      {
        return;
      }

      // DataValue holds the boxed Int32 added in FillBitsPerPixel, so the cast unboxes it.
      this.miBitsPerPixel = (Int32)this.ucmbBitsPerPixel.SelectedItem.DataValue;
    }
    #endregion

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.ulblFileType = new Infragistics.Win.Misc.UltraLabel();
      this.ucmbFileType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ulblCompression = new Infragistics.Win.Misc.UltraLabel();
      this.ucmbCompression = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ulblBitsPerPixel = new Infragistics.Win.Misc.UltraLabel();
      this.ucmbBitsPerPixel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
      this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
      this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.ucmbFileType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucmbCompression)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucmbBitsPerPixel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
      this.SuspendLayout();
      // 
      // ulblFileType
      // 
      this.ulblFileType.AutoSize = true;
      this.ulblFileType.Location = new System.Drawing.Point(12, 12);
      this.ulblFileType.Name = "ulblFileType";
      this.ulblFileType.Size = new System.Drawing.Size(53, 15);
      this.ulblFileType.TabIndex = 3;
      this.ulblFileType.Text = "File Type:";
      // 
      // ucmbFileType
      // 
      this.ucmbFileType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
      this.ucmbFileType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.ucmbFileType.Location = new System.Drawing.Point(12, 33);
      this.ucmbFileType.Name = "ucmbFileType";
      this.ucmbFileType.Size = new System.Drawing.Size(251, 22);
      this.ucmbFileType.TabIndex = 4;
      this.ucmbFileType.SelectionChangeCommitted += new System.EventHandler(this.ucmbFileType_SelectionChangeCommitted);
      // 
      // ulblCompression
      // 
      this.ulblCompression.AutoSize = true;
      this.ulblCompression.Location = new System.Drawing.Point(12, 61);
      this.ulblCompression.Name = "ulblCompression";
      this.ulblCompression.Size = new System.Drawing.Size(72, 15);
      this.ulblCompression.TabIndex = 5;
      this.ulblCompression.Text = "Compression:";
      // 
      // ucmbCompression
      // 
      this.ucmbCompression.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
      this.ucmbCompression.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.ucmbCompression.Location = new System.Drawing.Point(11, 82);
      this.ucmbCompression.Name = "ucmbCompression";
      this.ucmbCompression.Size = new System.Drawing.Size(251, 22);
      this.ucmbCompression.TabIndex = 6;
      this.ucmbCompression.SelectionChangeCommitted += new System.EventHandler(this.ucmbCompression_SelectionChangeCommitted);
      // 
      // ulblBitsPerPixel
      // 
      this.ulblBitsPerPixel.AutoSize = true;
      this.ulblBitsPerPixel.Location = new System.Drawing.Point(11, 112);
      this.ulblBitsPerPixel.Name = "ulblBitsPerPixel";
      this.ulblBitsPerPixel.Size = new System.Drawing.Size(73, 15);
      this.ulblBitsPerPixel.TabIndex = 7;
      this.ulblBitsPerPixel.Text = "Bits Per Pixel:";
      // 
      // ucmbBitsPerPixel
      // 
      this.ucmbBitsPerPixel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
      this.ucmbBitsPerPixel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.ucmbBitsPerPixel.Location = new System.Drawing.Point(11, 133);
      this.ucmbBitsPerPixel.Name = "ucmbBitsPerPixel";
      this.ucmbBitsPerPixel.Size = new System.Drawing.Size(251, 22);
      this.ucmbBitsPerPixel.TabIndex = 8;
      this.ucmbBitsPerPixel.SelectionChangeCommitted += new System.EventHandler(this.ucmbBitsPerPixel_SelectionChangeCommitted);
      // 
      // ubtnOK
      // 
      this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubtnOK.Location = new System.Drawing.Point(107, 180);
      this.ubtnOK.Name = "ubtnOK";
      this.ubtnOK.Size = new System.Drawing.Size(75, 23);
      this.ubtnOK.TabIndex = 9;
      this.ubtnOK.Text = "&OK";
      // 
      // ubtnCancel
      // 
      this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubtnCancel.Location = new System.Drawing.Point(188, 180);
      this.ubtnCancel.Name = "ubtnCancel";
      this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
      this.ubtnCancel.TabIndex = 10;
      this.ubtnCancel.Text = "&Cancel";
      // 
      // ugpbxFooter
      // 
      this.ugpbxFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)); 
      this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedOffice2007;
      this.ugpbxFooter.Location = new System.Drawing.Point(12, 171);
      this.ugpbxFooter.Name = "ugpbxFooter";
      this.ugpbxFooter.Size = new System.Drawing.Size(251, 3);
      this.ugpbxFooter.TabIndex = 18;
      this.ugpbxFooter.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
      // 
      // frmScanFileType
      // 
      this.AcceptButton = this.ubtnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.CancelButton = this.ubtnCancel;
      this.ClientSize = new System.Drawing.Size(275, 215);
      this.Controls.Add(this.ugpbxFooter);
      this.Controls.Add(this.ucmbBitsPerPixel);
      this.Controls.Add(this.ulblBitsPerPixel);
      this.Controls.Add(this.ubtnCancel);
      this.Controls.Add(this.ucmbCompression);
      this.Controls.Add(this.ulblCompression);
      this.Controls.Add(this.ubtnOK);
      this.Controls.Add(this.ulblFileType);
      this.Controls.Add(this.ucmbFileType);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmScanFileType";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Scan File Type";
      ((System.ComponentModel.ISupportInitialize)(this.ucmbFileType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucmbCompression)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucmbBitsPerPixel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
