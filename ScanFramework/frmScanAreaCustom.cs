/*
 * A dialog for editing a rectangular scan area, shown in four numeric editors as inches,
 * centimeters or millimeters while the rectangle itself stays in inches. Load fills the preset
 * combo through Desktop.FillScanAreaCombo and shows moScanArea in the checked unit. Picking a
 * preset writes its size with a zero origin. Typing a value moves the combo to its last item.
 * Switching units rescales the four values, and OK converts them back to inches into moScanArea.
 * The handlers write to each other's controls, so mbInternalChange keeps them from undoing one
 * another.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using RENRATO.DMS.Globals;

#endregion

namespace RENRATO.DMS.ScanFramework
{
    /// <summary>
    /// Summary description for frmScanAreaCustom.
    /// </summary>
    public class frmScanAreaCustom : RENRATO.DMS.Globals.frmBase
    {
        #region Private Members

        /// <summary>
        /// Set to true while a handler writes to the combo or the editors, so that the ValueChanged
        /// handlers which check it return early instead of reacting to those writes.
        /// </summary>
        private bool mbInternalChange;
        /// <summary>
        /// Holds the unit the editors currently show (0 inch, 1 cm, 2 mm), so uRBUnits_ValueChanged
        /// can pick the factor that converts from it.
        /// </summary>
        private int miLastSelectedUnit;
        /// <summary>
        /// The rectangle in inches. At load, unit 0 shows it unscaled and the other units multiply
        /// it.
        /// </summary>
        private RectangleF moScanArea;

        #endregion

        #region  Private Designed Members

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ulblScanArea;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbScanArea;
        private Infragistics.Win.Misc.UltraLabel ulblLeft;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneLeft;
        private Infragistics.Win.Misc.UltraLabel ulblTop;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneTop;
        private Infragistics.Win.Misc.UltraLabel ulblHeight;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneHeight;
        private Infragistics.Win.Misc.UltraLabel ulblWidth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneWidth;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uRBUnits;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
        #endregion

        #region Constructor / Destructor

        public frmScanAreaCustom()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Init mbInternalChange
            mbInternalChange = false;
            // Init miLastSelectedUnit
            miLastSelectedUnit = 0;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Set this before the form loads so the editors show it. After OK it holds the edited
        /// rectangle in inches. Cancel leaves it as set.
        /// </summary>
        public RectangleF CustomScanArea
        {
            get
            {
                return moScanArea;
            }
            set
            {
                moScanArea = value;
            }
        }

        #endregion

        #region Private events

        private void frmScanAreaCustom_Load(object sender, System.EventArgs e)
        {
            // Selects the last combo item, the same item uneValue_ValueChanged moves to. The
            // editors are filled after this, so the values shown come from moScanArea and not from
            // that item.
            Desktop.FillScanAreaCombo(ucmbScanArea);
            ucmbScanArea.SelectedIndex = ucmbScanArea.Items.Count - 1;

            // For example, a width of 8.5 in shows as 8.5, as 21.59 in centimeters or as 215.9 in
            // millimeters.
            if (uRBUnits.CheckedIndex == 0)
            {
                uneLeft.Value = moScanArea.Left;
                uneTop.Value = moScanArea.Top;
                uneWidth.Value = moScanArea.Width;
                uneHeight.Value = moScanArea.Height;
            }
            else if (uRBUnits.CheckedIndex == 1)
            {
                uneLeft.Value = (moScanArea.Left * 2.54);
                uneTop.Value = (moScanArea.Top * 2.54);
                uneWidth.Value = (moScanArea.Width * 2.54);
                uneHeight.Value = (moScanArea.Height * 2.54);
            }
            else if (uRBUnits.CheckedIndex == 2)
            {
                uneLeft.Value = (moScanArea.Left * 25.4);
                uneTop.Value = (moScanArea.Top * 25.4);
                uneWidth.Value = (moScanArea.Width * 25.4);
                uneHeight.Value = (moScanArea.Height * 25.4);
            }
        }

        /// <summary>
        /// Applies a preset: its DataValue is a SizeF in inches. The first item and zero-sized
        /// items leave the editors as they are.
        /// </summary>
        private void ucmbScanArea_ValueChanged(object sender, System.EventArgs e)
        {
            if (mbInternalChange)
                return;

            // Is it the Custom item?
            if (ucmbScanArea.SelectedIndex == 0)
                return;

            // Get selected size
            SizeF osScanArea = (SizeF)ucmbScanArea.SelectedItem.DataValue;
            // Is Datavalue = 0?
            if (osScanArea.Width == 0 && osScanArea.Height == 0)
                return;

            // Without the flag, each of the four writes below would run uneValue_ValueChanged and
            // move the combo to its last item, undoing the user's choice.
            mbInternalChange = true;

            // A preset of 8.5 x 11 in millimeters fills width 215.9 and height 279.4, with left
            // and top set to 0.
            switch (uRBUnits.CheckedIndex)
            {
                // Inch
                case 0:
                    uneLeft.Value = 0;
                    uneTop.Value = 0;
                    uneWidth.Value = osScanArea.Width;
                    uneHeight.Value = osScanArea.Height;

                    break;
                // Centimeter
                case 1:
                    uneLeft.Value = 0;
                    uneTop.Value = 0;
                    uneWidth.Value = (osScanArea.Width * 2.54);
                    uneHeight.Value = (osScanArea.Height * 2.54);

                    break;
                // Millimeter
                case 2:
                    uneLeft.Value = 0;
                    uneTop.Value = 0;
                    uneWidth.Value = (osScanArea.Width * 25.4);
                    uneHeight.Value = (osScanArea.Height * 25.4);

                    break;
            }

            mbInternalChange = false;
        }

        /// <summary>
        /// Any edit typed into one of the four editors selects the last combo item. The flag stops
        /// ucmbScanArea_ValueChanged from writing over the typed values when that selection
        /// changes.
        /// </summary>
        private void uneValue_ValueChanged(object sender, System.EventArgs e)
        {
            if (mbInternalChange)
                return;

            mbInternalChange = true;

            ucmbScanArea.SelectedIndex = ucmbScanArea.Items.Count - 1;

            mbInternalChange = false;
        }

        /// <summary>
        /// Rescales the four editor values from miLastSelectedUnit to the newly checked unit, so
        /// they still describe the same rectangle.
        /// </summary>
        private void uRBUnits_ValueChanged(object sender, System.EventArgs e)
        {
            // Dialog just initialised, nothing to do
            if (ucmbScanArea.SelectedIndex < 0)
            {
                // When the combo has no selection yet, as when the designer sets CheckedIndex, the
                // handler only records the unit and converts nothing.
                miLastSelectedUnit = uRBUnits.CheckedIndex;
                return;
            }

            // Rewriting the editors here would otherwise make uneValue_ValueChanged move the combo
            // to its last item.
            mbInternalChange = true;

            // Each case divides or multiplies by 2.54, 25.4 or 10. For example, 215.9 mm becomes
            // 21.59 cm. If the checked unit matches the previous one, no branch runs and the
            // values stay.
            switch (uRBUnits.CheckedIndex)
            {
                // Inch
                case 0:
                    // From cm
                    if (miLastSelectedUnit == 1)
                    {
                        uneLeft.Value = (Convert.ToDouble(uneLeft.Value) / 2.54);
                        uneTop.Value = (Convert.ToDouble(uneTop.Value) / 2.54);
                        uneWidth.Value = (Convert.ToDouble(uneWidth.Value) / 2.54);
                        uneHeight.Value = (Convert.ToDouble(uneHeight.Value) / 2.54);
                    }
                    // From mm
                    else if (miLastSelectedUnit == 2)
                    {
                        uneLeft.Value = (Convert.ToDouble(uneLeft.Value) / 25.4);
                        uneTop.Value = (Convert.ToDouble(uneTop.Value) / 25.4);
                        uneWidth.Value = (Convert.ToDouble(uneWidth.Value) / 25.4);
                        uneHeight.Value = (Convert.ToDouble(uneHeight.Value) / 25.4);
                    }
                    break;

                // Centimeter
                case 1:
                    // From inch
                    if (miLastSelectedUnit == 0)
                    {
                        uneLeft.Value = (Convert.ToDouble(uneLeft.Value) * 2.54);
                        uneTop.Value = (Convert.ToDouble(uneTop.Value) * 2.54);
                        uneWidth.Value = (Convert.ToDouble(uneWidth.Value) * 2.54);
                        uneHeight.Value = (Convert.ToDouble(uneHeight.Value) * 2.54);
                    }
                    // From mm
                    else if (miLastSelectedUnit == 2)
                    {
                        uneLeft.Value = (Convert.ToDouble(uneLeft.Value) / 10.0);
                        uneTop.Value = (Convert.ToDouble(uneTop.Value) / 10.0);
                        uneWidth.Value = (Convert.ToDouble(uneWidth.Value) / 10.0);
                        uneHeight.Value = (Convert.ToDouble(uneHeight.Value) / 10.0);
                    }
                    break;

                // Millimeter
                case 2:
                    // From inch
                    if (miLastSelectedUnit == 0)
                    {
                        uneLeft.Value = (Convert.ToDouble(uneLeft.Value) * 25.4);
                        uneTop.Value = (Convert.ToDouble(uneTop.Value) * 25.4);
                        uneWidth.Value = (Convert.ToDouble(uneWidth.Value) * 25.4);
                        uneHeight.Value = (Convert.ToDouble(uneHeight.Value) * 25.4);
                    }
                    // From cm
                    else if (miLastSelectedUnit == 1)
                    {
                        uneLeft.Value = (Convert.ToDouble(uneLeft.Value) * 10.0);
                        uneTop.Value = (Convert.ToDouble(uneTop.Value) * 10.0);
                        uneWidth.Value = (Convert.ToDouble(uneWidth.Value) * 10.0);
                        uneHeight.Value = (Convert.ToDouble(uneHeight.Value) * 10.0);
                    }
                    break;
            }

            mbInternalChange = false;

            // Store the selected unit
            miLastSelectedUnit = uRBUnits.CheckedIndex;
        }

        /// <summary>
        /// Converts the editors back to inches into moScanArea. For example, 21.59 cm divided by
        /// 2.54 gives 8.5. The button's DialogResult closes the dialog after this runs.
        /// </summary>
        private void ubtnOK_Click(object sender, System.EventArgs e)
        {
            // Inches
            if (uRBUnits.CheckedIndex == 0)
            {
                moScanArea.Location = new PointF(Convert.ToSingle(uneLeft.Value), Convert.ToSingle(uneTop.Value));
                moScanArea.Size = new SizeF(Convert.ToSingle(uneWidth.Value), Convert.ToSingle(uneHeight.Value));
            }
            // Centimeter
            else if (uRBUnits.CheckedIndex == 1)
            {
                moScanArea.Location = new PointF(Convert.ToSingle(Convert.ToSingle(uneLeft.Value) / 2.54), Convert.ToSingle(Convert.ToSingle(uneTop.Value) / 2.54));
                moScanArea.Size = new SizeF(Convert.ToSingle(Convert.ToSingle(uneWidth.Value) / 2.54), Convert.ToSingle(Convert.ToSingle(uneHeight.Value) / 2.54));
            }
            // Millimeter
            else if (uRBUnits.CheckedIndex == 2)
            {
                moScanArea.Location = new PointF(Convert.ToSingle(Convert.ToSingle(uneLeft.Value) / 25.4), Convert.ToSingle(Convert.ToSingle(uneTop.Value) / 25.4));
                moScanArea.Size = new SizeF(Convert.ToSingle(Convert.ToSingle(uneWidth.Value) / 25.4), Convert.ToSingle(Convert.ToSingle(uneHeight.Value) / 25.4));
            }
        }
        

        #endregion

        #region Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			if( disposing )
			{
			    if (components != null) 
			    {
			        components.Dispose();
			    }
			}
			base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. The editors hold doubles under the mask {double:9.4}. The handlers use
        /// the position of the unit items (inches, centimeters, millimeters as indexes 0, 1, 2),
        /// not their DataValue strings, so reordering them would swap the conversions. Setting
        /// CheckedIndex here runs uRBUnits_ValueChanged before the combo is filled, which takes its
        /// early return.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem ValueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem3 = new Infragistics.Win.ValueListItem();
            this.ulblScanArea = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbScanArea = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblLeft = new Infragistics.Win.Misc.UltraLabel();
            this.uneLeft = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblTop = new Infragistics.Win.Misc.UltraLabel();
            this.uneTop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblHeight = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblWidth = new Infragistics.Win.Misc.UltraLabel();
            this.uneWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uRBUnits = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uRBUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
            this.SuspendLayout();
            // 
            // ulblScanArea
            // 
            this.ulblScanArea.AutoSize = true;
            this.ulblScanArea.Location = new System.Drawing.Point(12, 12);
            this.ulblScanArea.Name = "ulblScanArea";
            this.ulblScanArea.Size = new System.Drawing.Size(90, 15);
            this.ulblScanArea.TabIndex = 4;
            this.ulblScanArea.Text = "Select scan area:";
            // 
            // ucmbScanArea
            // 
            this.ucmbScanArea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbScanArea.DropDownListWidth = -1;
            this.ucmbScanArea.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbScanArea.Location = new System.Drawing.Point(12, 33);
            this.ucmbScanArea.Name = "ucmbScanArea";
            this.ucmbScanArea.Size = new System.Drawing.Size(263, 22);
            this.ucmbScanArea.TabIndex = 5;
            this.ucmbScanArea.ValueChanged += new System.EventHandler(this.ucmbScanArea_ValueChanged);
            // 
            // ulblLeft
            // 
            this.ulblLeft.AutoSize = true;
            this.ulblLeft.Location = new System.Drawing.Point(14, 68);
            this.ulblLeft.Name = "ulblLeft";
            this.ulblLeft.Size = new System.Drawing.Size(27, 15);
            this.ulblLeft.TabIndex = 6;
            this.ulblLeft.Text = "Left:";
            // 
            // uneLeft
            // 
            this.uneLeft.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneLeft.Location = new System.Drawing.Point(14, 88);
            this.uneLeft.MaskInput = "{double:9.4}";
            this.uneLeft.Name = "uneLeft";
            this.uneLeft.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneLeft.PromptChar = ' ';
            this.uneLeft.Size = new System.Drawing.Size(55, 22);
            this.uneLeft.TabIndex = 7;
            this.uneLeft.ValueChanged += new System.EventHandler(this.uneValue_ValueChanged);
            // 
            // ulblTop
            // 
            this.ulblTop.AutoSize = true;
            this.ulblTop.Location = new System.Drawing.Point(75, 68);
            this.ulblTop.Name = "ulblTop";
            this.ulblTop.Size = new System.Drawing.Size(27, 15);
            this.ulblTop.TabIndex = 8;
            this.ulblTop.Text = "Top:";
            // 
            // uneTop
            // 
            this.uneTop.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneTop.Location = new System.Drawing.Point(75, 88);
            this.uneTop.MaskInput = "{double:9.4}";
            this.uneTop.Name = "uneTop";
            this.uneTop.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTop.PromptChar = ' ';
            this.uneTop.Size = new System.Drawing.Size(55, 22);
            this.uneTop.TabIndex = 9;
            this.uneTop.ValueChanged += new System.EventHandler(this.uneValue_ValueChanged);
            // 
            // ulblHeight
            // 
            this.ulblHeight.AutoSize = true;
            this.ulblHeight.Location = new System.Drawing.Point(75, 122);
            this.ulblHeight.Name = "ulblHeight";
            this.ulblHeight.Size = new System.Drawing.Size(41, 15);
            this.ulblHeight.TabIndex = 12;
            this.ulblHeight.Text = "Height:";
            // 
            // uneHeight
            // 
            this.uneHeight.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneHeight.Location = new System.Drawing.Point(75, 142);
            this.uneHeight.MaskInput = "{double:9.4}";
            this.uneHeight.Name = "uneHeight";
            this.uneHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeight.PromptChar = ' ';
            this.uneHeight.Size = new System.Drawing.Size(55, 22);
            this.uneHeight.TabIndex = 13;
            this.uneHeight.ValueChanged += new System.EventHandler(this.uneValue_ValueChanged);
            // 
            // ulblWidth
            // 
            this.ulblWidth.AutoSize = true;
            this.ulblWidth.Location = new System.Drawing.Point(14, 122);
            this.ulblWidth.Name = "ulblWidth";
            this.ulblWidth.Size = new System.Drawing.Size(37, 15);
            this.ulblWidth.TabIndex = 10;
            this.ulblWidth.Text = "Width:";
            // 
            // uneWidth
            // 
            this.uneWidth.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneWidth.Location = new System.Drawing.Point(14, 142);
            this.uneWidth.MaskInput = "{double:9.4}";
            this.uneWidth.Name = "uneWidth";
            this.uneWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWidth.PromptChar = ' ';
            this.uneWidth.Size = new System.Drawing.Size(55, 22);
            this.uneWidth.TabIndex = 11;
            this.uneWidth.ValueChanged += new System.EventHandler(this.uneValue_ValueChanged);
            // 
            // uRBUnits
            // 
            this.uRBUnits.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uRBUnits.CheckedIndex = 0;
            this.uRBUnits.GlyphStyle = Infragistics.Win.GlyphStyle.RadioButton;
            ValueListItem1.DataValue = "1";
            ValueListItem1.DisplayText = "Inches (in.)";
            ValueListItem2.DataValue = "2";
            ValueListItem2.DisplayText = "Centimeters (cm.)";
            ValueListItem3.DataValue = "3";
            ValueListItem3.DisplayText = "Millimeters (mm.)";
            this.uRBUnits.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            ValueListItem1,
            ValueListItem2,
            ValueListItem3});
            this.uRBUnits.ItemSpacingVertical = 10;
            this.uRBUnits.Location = new System.Drawing.Point(153, 88);
            this.uRBUnits.Name = "uRBUnits";
            this.uRBUnits.Size = new System.Drawing.Size(122, 75);
            this.uRBUnits.TabIndex = 14;
            this.uRBUnits.Text = "Inches (in.)";
            this.uRBUnits.ValueChanged += new System.EventHandler(this.uRBUnits_ValueChanged);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(200, 191);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 15;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point(119, 191);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 16;
            this.ubtnOK.Text = "&OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ugpbxFooter
            // 
            this.ugpbxFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxFooter.Location = new System.Drawing.Point(12, 182);
            this.ugpbxFooter.Name = "ugpbxFooter";
            this.ugpbxFooter.Size = new System.Drawing.Size(263, 3);
            this.ugpbxFooter.TabIndex = 17;
            this.ugpbxFooter.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // frmScanAreaCustom
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(287, 226);
            this.Controls.Add(this.ugpbxFooter);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.uRBUnits);
            this.Controls.Add(this.ulblHeight);
            this.Controls.Add(this.uneHeight);
            this.Controls.Add(this.ulblWidth);
            this.Controls.Add(this.uneWidth);
            this.Controls.Add(this.ulblTop);
            this.Controls.Add(this.uneTop);
            this.Controls.Add(this.ulblLeft);
            this.Controls.Add(this.uneLeft);
            this.Controls.Add(this.ucmbScanArea);
            this.Controls.Add(this.ulblScanArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScanAreaCustom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan Area";
            this.Load += new System.EventHandler(this.frmScanAreaCustom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uRBUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        }
}
