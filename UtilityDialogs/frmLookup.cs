/*
 * Lookup dialog form: a search row (entity combo, text box, Find button) sits above a three-column
 * area with available data on the left, >> and << buttons in the middle and a selected-data grid
 * on the right, then a button row. InitializeComponent builds and lays out every control, and the
 * public fields let code outside this class fill the lists and attach handlers. MoveItems moves
 * selected entries between two list boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.UtilityDialogs
{
	/// <summary>
	/// Lookup dialog. Cancel carries its DialogResult; OK carries none (under Mono a modal form whose
	/// result was set closes even when reset), its handler in Lookup setting OK once items are selected.
	/// </summary>
	public class frmLookup : frmBase
	{
		private System.ComponentModel.IContainer components;

		public frmLookup()
		{
			// Creates all child controls, so every field below is null until this call returns.
			InitializeComponent();
			// The panels are Transparent, so this colour shows through behind them.
			this.BackColor = ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSplitterGradientLight;
		}
			

		//Following simple procedure moves the selected items from one list box to another
		private void MoveItems(ListBox plbxSrc, ListBox plbxDst)
		{
			// Nothing selected means nothing to move.
			if(plbxSrc.SelectedItems.Count == 0)
				return;
			// Copy all selected items first; removing them inside this loop would shrink
			// SelectedItems as i grows and skip items.
			for(int i=0; i<plbxSrc.SelectedItems.Count;++i)
			{
				// Items are appended after the destination's existing entries in SelectedItems
				// order, e.g. selecting source indices 1 and 3 adds them in that order.
				plbxDst.Items.Add(plbxSrc.SelectedItems[i]);	
			}
			// Always take index 0, since each removal also drops that item from SelectedItems.
			while(plbxSrc.SelectedItems.Count > 0)
			{
				plbxSrc.Items.Remove(plbxSrc.SelectedItems[0]);
			}
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
		
		}

		private void btnDeselect_Click(object sender, EventArgs e)
		{
		
		}

        protected override void Dispose( bool disposing )
        {
        	if( disposing )
			{
				// components is never assigned here, so it may be null.
				if( components != null )
				{
					components.Dispose();
				}
			}
			// Runs last, so frmBase disposes after the component container.
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
			this.ubtnNew = new Infragistics.Win.Misc.UltraButton();
			this.ubtnOpen = new Infragistics.Win.Misc.UltraButton();
			this.ubtnRemoveValue = new Infragistics.Win.Misc.UltraButton();
			this.tblpnlSearch = new System.Windows.Forms.TableLayoutPanel();
			this.ulblLookFor = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbDataEntity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.utxtLookFor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ubtnFind = new Infragistics.Win.Misc.UltraButton();
			this.tblpnlMultiSelect = new System.Windows.Forms.TableLayoutPanel();
			this.ulblAvailableData = new Infragistics.Win.Misc.UltraLabel();
			this.ulblSelectedData = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
			this.ubtnRemove = new Infragistics.Win.Misc.UltraButton();
			this.spltAvailable = new System.Windows.Forms.SplitContainer();
			this.ugSelectedData = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ulblQuickInfo = new Infragistics.Win.Misc.UltraLabel();
			this.pnlButtons.SuspendLayout();
			this.tblpnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbDataEntity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLookFor)).BeginInit();
			this.tblpnlMultiSelect.SuspendLayout();
			this.spltAvailable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugSelectedData)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlButtons.BackColor = System.Drawing.Color.Transparent;
			this.pnlButtons.Controls.Add(this.ubtnCancel);
			this.pnlButtons.Controls.Add(this.ubtnOK);
			this.pnlButtons.Controls.Add(this.ubtnNew);
			this.pnlButtons.Controls.Add(this.ubtnOpen);
			this.pnlButtons.Controls.Add(this.ubtnRemoveValue);
			this.pnlButtons.Location = new System.Drawing.Point(0, 367);
			this.pnlButtons.Margin = new System.Windows.Forms.Padding(0);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(552, 46);
			this.pnlButtons.TabIndex = 1;
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(465, 11);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 6;
			this.ubtnCancel.Text = "&Cancel";
			// 
			// ubtnOK
			// 
			this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnOK.Location = new System.Drawing.Point(384, 11);
			this.ubtnOK.Name = "ubtnOK";
			this.ubtnOK.Size = new System.Drawing.Size(75, 23);
			this.ubtnOK.TabIndex = 5;
			this.ubtnOK.Text = "&OK";
			// 
			// ubtnNew
			// 
			this.ubtnNew.Location = new System.Drawing.Point(93, 11);
			this.ubtnNew.Name = "ubtnNew";
			this.ubtnNew.Size = new System.Drawing.Size(75, 23);
			this.ubtnNew.TabIndex = 4;
			this.ubtnNew.Text = "&New";
			this.ubtnNew.Visible = false;
			// 
			// ubtnOpen
			// 
			this.ubtnOpen.Location = new System.Drawing.Point(12, 11);
			this.ubtnOpen.Name = "ubtnOpen";
			this.ubtnOpen.Size = new System.Drawing.Size(75, 23);
			this.ubtnOpen.TabIndex = 3;
			this.ubtnOpen.Text = "O&pen";
			this.ubtnOpen.Visible = false;
			// 
			// ubtnRemoveValue
			// 
			this.ubtnRemoveValue.Location = new System.Drawing.Point(174, 11);
			this.ubtnRemoveValue.Name = "ubtnRemoveValue";
			this.ubtnRemoveValue.Size = new System.Drawing.Size(75, 23);
			this.ubtnRemoveValue.TabIndex = 2;
			this.ubtnRemoveValue.Text = "&Remove";
			this.ubtnRemoveValue.Visible = false;
			// 
			// tblpnlSearch
			// 
			this.tblpnlSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tblpnlSearch.BackColor = System.Drawing.Color.Transparent;
			this.tblpnlSearch.ColumnCount = 4;
			this.tblpnlSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblpnlSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblpnlSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblpnlSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblpnlSearch.Controls.Add(this.ulblLookFor, 0, 0);
			this.tblpnlSearch.Controls.Add(this.ucmbDataEntity, 1, 0);
			this.tblpnlSearch.Controls.Add(this.utxtLookFor, 2, 0);
			this.tblpnlSearch.Controls.Add(this.ubtnFind, 3, 0);
			this.tblpnlSearch.Location = new System.Drawing.Point(0, 21);
			this.tblpnlSearch.Margin = new System.Windows.Forms.Padding(0);
			this.tblpnlSearch.Name = "tblpnlSearch";
			this.tblpnlSearch.RowCount = 1;
			this.tblpnlSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblpnlSearch.Size = new System.Drawing.Size(552, 31);
			this.tblpnlSearch.TabIndex = 3;
			// 
			// ulblLookFor
			// 
			appearance1.TextHAlignAsString = "Right";
			this.ulblLookFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ulblLookFor.Appearance = appearance1;
			this.ulblLookFor.AutoSize = true;
			this.ulblLookFor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ulblLookFor.Location = new System.Drawing.Point(3, 8);
			this.ulblLookFor.Name = "ulblLookFor";
			this.ulblLookFor.Size = new System.Drawing.Size(55, 15);
			this.ulblLookFor.TabIndex = 3;
			this.ulblLookFor.Text = "Look for:";
			// 
			// ucmbDataEntity
			// 
			this.ucmbDataEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ucmbDataEntity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbDataEntity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ucmbDataEntity.Location = new System.Drawing.Point(64, 4);
			this.ucmbDataEntity.Name = "ucmbDataEntity";
			this.ucmbDataEntity.Size = new System.Drawing.Size(198, 22);
			this.ucmbDataEntity.TabIndex = 4;
			// 
			// utxtLookFor
			// 
			this.utxtLookFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.utxtLookFor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtLookFor.Location = new System.Drawing.Point(268, 4);
			this.utxtLookFor.Name = "utxtLookFor";
			this.utxtLookFor.Size = new System.Drawing.Size(198, 22);
			this.utxtLookFor.TabIndex = 5;
			// 
			// ubtnFind
			// 
			this.ubtnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnFind.Location = new System.Drawing.Point(472, 4);
			this.ubtnFind.Name = "ubtnFind";
			this.ubtnFind.Size = new System.Drawing.Size(77, 23);
			this.ubtnFind.TabIndex = 6;
			this.ubtnFind.Text = "&Find";
			// 
			// tblpnlMultiSelect
			// 
			this.tblpnlMultiSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tblpnlMultiSelect.BackColor = System.Drawing.Color.Transparent;
			this.tblpnlMultiSelect.ColumnCount = 3;
			this.tblpnlMultiSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblpnlMultiSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tblpnlMultiSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblpnlMultiSelect.Controls.Add(this.ulblAvailableData, 0, 0);
			this.tblpnlMultiSelect.Controls.Add(this.ulblSelectedData, 2, 0);
			this.tblpnlMultiSelect.Controls.Add(this.ubtnAdd, 1, 2);
			this.tblpnlMultiSelect.Controls.Add(this.ubtnRemove, 1, 3);
			this.tblpnlMultiSelect.Controls.Add(this.spltAvailable, 0, 1);
			this.tblpnlMultiSelect.Controls.Add(this.ugSelectedData, 2, 1);
			this.tblpnlMultiSelect.Location = new System.Drawing.Point(0, 52);
			this.tblpnlMultiSelect.Margin = new System.Windows.Forms.Padding(0);
			this.tblpnlMultiSelect.Name = "tblpnlMultiSelect";
			this.tblpnlMultiSelect.RowCount = 5;
			this.tblpnlMultiSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblpnlMultiSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblpnlMultiSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblpnlMultiSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblpnlMultiSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblpnlMultiSelect.Size = new System.Drawing.Size(552, 315);
			this.tblpnlMultiSelect.TabIndex = 4;
			// 
			// ulblAvailableData
			// 
			this.ulblAvailableData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.ulblAvailableData.AutoSize = true;
			this.ulblAvailableData.Location = new System.Drawing.Point(3, 3);
			this.ulblAvailableData.Name = "ulblAvailableData";
			this.ulblAvailableData.Size = new System.Drawing.Size(78, 15);
			this.ulblAvailableData.TabIndex = 6;
			this.ulblAvailableData.Text = "Available data:";
			// 
			// ulblSelectedData
			// 
			this.ulblSelectedData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.ulblSelectedData.AutoSize = true;
			this.ulblSelectedData.Location = new System.Drawing.Point(301, 3);
			this.ulblSelectedData.Name = "ulblSelectedData";
			this.ulblSelectedData.Size = new System.Drawing.Size(77, 15);
			this.ulblSelectedData.TabIndex = 7;
			this.ulblSelectedData.Text = "Selected Data:";
			// 
			// ubtnAdd
			// 
			this.ubtnAdd.Location = new System.Drawing.Point(256, 142);
			this.ubtnAdd.Name = "ubtnAdd";
			this.ubtnAdd.Size = new System.Drawing.Size(39, 23);
			this.ubtnAdd.TabIndex = 8;
			this.ubtnAdd.Text = ">>";
			// 
			// ubtnRemove
			// 
			this.ubtnRemove.Location = new System.Drawing.Point(256, 171);
			this.ubtnRemove.Name = "ubtnRemove";
			this.ubtnRemove.Size = new System.Drawing.Size(39, 23);
			this.ubtnRemove.TabIndex = 9;
			this.ubtnRemove.Text = "<<";
			// 
			// spltAvailable
			// 
			this.spltAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.spltAvailable.Location = new System.Drawing.Point(3, 24);
			this.spltAvailable.Name = "spltAvailable";
			// 
			// spltAvailable.Panel2
			// 
			this.spltAvailable.Panel2Collapsed = true;
			this.tblpnlMultiSelect.SetRowSpan(this.spltAvailable, 4);
			this.spltAvailable.Size = new System.Drawing.Size(247, 288);
			this.spltAvailable.SplitterDistance = 118;
			this.spltAvailable.TabIndex = 13;
			// 
			// ugSelectedData
			// 
			this.ugSelectedData.AllowDrop = true;
			this.ugSelectedData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ugSelectedData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugSelectedData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance20.BorderColor = System.Drawing.SystemColors.Window;
			this.ugSelectedData.DisplayLayout.GroupByBox.Appearance = appearance20;
			appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugSelectedData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
			this.ugSelectedData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugSelectedData.DisplayLayout.GroupByBox.Hidden = true;
			appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance27.BackColor2 = System.Drawing.SystemColors.Control;
			appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugSelectedData.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
			this.ugSelectedData.DisplayLayout.GroupByBox.ShowBandLabels = Infragistics.Win.UltraWinGrid.ShowBandLabels.None;
			this.ugSelectedData.DisplayLayout.MaxColScrollRegions = 1;
			this.ugSelectedData.DisplayLayout.MaxRowScrollRegions = 1;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugSelectedData.DisplayLayout.Override.ActiveCellAppearance = appearance22;
			appearance23.BackColor = System.Drawing.SystemColors.Highlight;
			appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugSelectedData.DisplayLayout.Override.ActiveRowAppearance = appearance23;
			this.ugSelectedData.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.ugSelectedData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugSelectedData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			this.ugSelectedData.DisplayLayout.Override.CardAreaAppearance = appearance24;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugSelectedData.DisplayLayout.Override.CellAppearance = appearance25;
			this.ugSelectedData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugSelectedData.DisplayLayout.Override.CellPadding = 0;
			this.ugSelectedData.DisplayLayout.Override.DefaultColWidth = 100;
			appearance28.BackColor = System.Drawing.SystemColors.Control;
			appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance28.BorderColor = System.Drawing.SystemColors.Window;
			this.ugSelectedData.DisplayLayout.Override.GroupByRowAppearance = appearance28;
			appearance29.TextHAlignAsString = "Left";
			this.ugSelectedData.DisplayLayout.Override.HeaderAppearance = appearance29;
			this.ugSelectedData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.Color.Silver;
			this.ugSelectedData.DisplayLayout.Override.RowAppearance = appearance2;
			this.ugSelectedData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugSelectedData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugSelectedData.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
			this.ugSelectedData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugSelectedData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugSelectedData.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ugSelectedData.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugSelectedData.Location = new System.Drawing.Point(298, 21);
			this.ugSelectedData.Margin = new System.Windows.Forms.Padding(0);
			this.ugSelectedData.Name = "ugSelectedData";
			this.tblpnlMultiSelect.SetRowSpan(this.ugSelectedData, 4);
			this.ugSelectedData.Size = new System.Drawing.Size(254, 294);
			this.ugSelectedData.TabIndex = 14;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tblpnlMultiSelect, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tblpnlSearch, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.ulblQuickInfo, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(552, 413);
			this.tableLayoutPanel1.TabIndex = 6;
			// 
			// ulblQuickInfo
			// 
			this.ulblQuickInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ulblQuickInfo.AutoSize = true;
			this.ulblQuickInfo.Location = new System.Drawing.Point(3, 3);
			this.ulblQuickInfo.Name = "ulblQuickInfo";
			this.ulblQuickInfo.Size = new System.Drawing.Size(497, 15);
			this.ulblQuickInfo.TabIndex = 4;
			this.ulblQuickInfo.Text = "Select an item from the Look for box and type in the information you are looking " +
				"for and click Find";
			// 
			// frmLookup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(552, 413);
			this.Controls.Add(this.tableLayoutPanel1);
			this.MinimumSize = new System.Drawing.Size(510, 280);
			this.Name = "frmLookup";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Look Up";
			this.pnlButtons.ResumeLayout(false);
			this.tblpnlSearch.ResumeLayout(false);
			this.tblpnlSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbDataEntity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtLookFor)).EndInit();
			this.tblpnlMultiSelect.ResumeLayout(false);
			this.tblpnlMultiSelect.PerformLayout();
			this.spltAvailable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugSelectedData)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.TableLayoutPanel tblpnlSearch;
		private Infragistics.Win.Misc.UltraLabel ulblLookFor;
		private Infragistics.Win.Misc.UltraLabel ulblAvailableData;	
		private Infragistics.Win.Misc.UltraLabel ulblSelectedData;
		/// <summary>
		/// Public layout fields and controls can be filled and wired from outside this form.
		/// </summary>
		public System.Windows.Forms.TableLayoutPanel tblpnlMultiSelect;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDataEntity;
		/// <summary>
		/// These three buttons start hidden and are private, so only this class can show them.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton ubtnRemoveValue;
		private Infragistics.Win.Misc.UltraButton ubtnOpen;
		private Infragistics.Win.Misc.UltraButton ubtnNew;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLookFor;
		public Infragistics.Win.Misc.UltraButton ubtnFind;
		public Infragistics.Win.Misc.UltraButton ubtnCancel;
		public Infragistics.Win.Misc.UltraButton ubtnOK;
		public Infragistics.Win.Misc.UltraButton ubtnAdd;
		public Infragistics.Win.Misc.UltraButton ubtnRemove;
		/// <summary>
		/// Panel2 is collapsed, so only Panel1 shows, spanning four rows of the left column.
		/// </summary>
		public System.Windows.Forms.SplitContainer spltAvailable;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Infragistics.Win.Misc.UltraLabel ulblQuickInfo;
		/// <summary>
		/// Accepts drops, and clicking a cell selects the whole row.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid ugSelectedData;
		
	}
}
