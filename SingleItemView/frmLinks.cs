/*
 * Builds a form on frmBase holding one grid, ugLinks, that fills the client area and is read-only,
 * since adding, deleting and updating rows are all disabled; clicking a header sorts by that
 * single column.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using RENRATO.DMS.Globals;
using RENRATO.DMS;
using Infragistics.Win;

namespace RENRATO.DMS.SingleItemView
{
	public class frmLinks : frmBase
	{
		#region Windows Form Designer generated code 
		public frmLinks() : base()
		{
			InitializeComponent();
		}
		
		// frmBase overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (!(components == null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public field; with ViewStyle set to SingleBand, only the top-level rows of any bound
		/// data are shown.
		/// </summary>
		public UltraGrid ugLinks;
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance18 = new Infragistics.Win.Appearance();
			this.ugLinks = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)this.ugLinks).BeginInit();
			this.SuspendLayout();
			//
			//ugLinks
			//
			Appearance1.BackColor = System.Drawing.Color.White;
			this.ugLinks.DisplayLayout.Appearance = Appearance1;
			this.ugLinks.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.ugLinks.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugLinks.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			Appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
			Appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
			Appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			Appearance22.BorderColor = System.Drawing.SystemColors.Window;
			this.ugLinks.DisplayLayout.GroupByBox.Appearance = Appearance22;
			Appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugLinks.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance9;
			this.ugLinks.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugLinks.DisplayLayout.GroupByBox.Hidden = true;
			Appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
			Appearance15.BackColor2 = System.Drawing.SystemColors.Control;
			Appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			Appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugLinks.DisplayLayout.GroupByBox.PromptAppearance = Appearance15;
			this.ugLinks.DisplayLayout.GroupByBox.ShowBandLabels = Infragistics.Win.UltraWinGrid.ShowBandLabels.None;
			this.ugLinks.DisplayLayout.MaxColScrollRegions = 1;
			this.ugLinks.DisplayLayout.MaxRowScrollRegions = 1;
			Appearance2.BackColor = System.Drawing.SystemColors.Window;
			Appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugLinks.DisplayLayout.Override.ActiveCellAppearance = Appearance2;
			Appearance3.BackColor = System.Drawing.SystemColors.Highlight;
			Appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugLinks.DisplayLayout.Override.ActiveRowAppearance = Appearance3;
			this.ugLinks.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugLinks.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugLinks.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugLinks.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugLinks.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			Appearance12.BackColor = System.Drawing.SystemColors.Window;
			this.ugLinks.DisplayLayout.Override.CardAreaAppearance = Appearance12;
			Appearance16.BorderColor = System.Drawing.Color.FromArgb((byte)240, (byte)240, (byte)240);
			Appearance16.TextTrimming = Infragistics.Win.TextTrimming.Word;
			Appearance16.TextVAlignAsString = "Middle";
			this.ugLinks.DisplayLayout.Override.CellAppearance = Appearance16;
			this.ugLinks.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugLinks.DisplayLayout.Override.CellPadding = 1;
			Appearance31.BackColor = System.Drawing.SystemColors.Control;
			Appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
			Appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			Appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			Appearance31.BorderColor = System.Drawing.SystemColors.Window;
			this.ugLinks.DisplayLayout.Override.GroupByRowAppearance = Appearance31;
			Appearance6.TextHAlignAsString = "Left";
			this.ugLinks.DisplayLayout.Override.HeaderAppearance = Appearance6;
			this.ugLinks.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ugLinks.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
			Appearance26.BackColor = System.Drawing.Color.FromArgb((byte)244, (byte)249, (byte)255);
			this.ugLinks.DisplayLayout.Override.RowAlternateAppearance = Appearance26;
			Appearance14.BackColor = System.Drawing.SystemColors.Window;
			Appearance14.BorderColor = System.Drawing.Color.FromArgb((byte)240, (byte)240, (byte)240);
			this.ugLinks.DisplayLayout.Override.RowAppearance = Appearance14;
			this.ugLinks.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			Appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugLinks.DisplayLayout.Override.TemplateAddRowAppearance = Appearance18;
			this.ugLinks.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugLinks.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugLinks.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ugLinks.Dock = DockStyle.Fill;
			this.ugLinks.Location = new System.Drawing.Point(0, 0);
			this.ugLinks.Margin = new System.Windows.Forms.Padding(0);
			this.ugLinks.Name = "ugLinks";
			this.ugLinks.Size = new System.Drawing.Size(366, 317);
			this.ugLinks.TabIndex = 0;
			//
			//frmLinks
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(366, 317);
			this.Controls.Add(this.ugLinks);
			this.Name = "frmLinks";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			((System.ComponentModel.ISupportInitialize)this.ugLinks).EndInit();
			this.ResumeLayout(false);

		}
		#endregion 
	}
}
