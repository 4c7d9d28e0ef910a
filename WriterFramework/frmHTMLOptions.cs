/*
 * Presents an HTMLWriter's output settings in a three-tab Infragistics dialog and copies them back
 * onto that same writer. The constructor builds the controls, keeps the writer, and loads its
 * Options into them. From then on, the CheckedChanged handlers keep each dependent editor, label
 * and the index-page tab enabled to match its checkbox. The OK handler is the only code that
 * writes to the writer: it copies every control value into Options and then closes, while Cancel
 * just closes. The caller sees the result through its own reference to the writer, not through a
 * return value.
 */
using System;
using RENRATO.DMS.WriterFramework;

namespace RENRATO.DMS.WriterFramework
{
	/// <summary>
	/// Dialog that edits an HTMLWriter's Options in place. Nothing is written back until OK is
	/// clicked.
	/// </summary>
	public class frmHTMLOptions : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl utbCtrlMain;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utabpgCtrl;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchbGenerateMultiplePages;
		private Infragistics.Win.Misc.UltraLabel ulblNoOfItemsPerPage;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneNoOfItems;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkGenerateNavigationBar;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkGenerateIndexPage;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkUseCustomCSS;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbCustomCSS;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkCustomDataPageHeaderHTML;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbDataPageHeaderHTML;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkCustomDataPageFooterHTML;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbDataPageFooterHTML;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkCustomIndexPageFooterHTML;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbIndexPageFooterHTML;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbIndexPageHeaderHTML;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkCustomIndexPageHeaderHTML;
		private Infragistics.Win.Misc.UltraButton ubtnOK;
		private Infragistics.Win.Misc.UltraButton ubtnCancel;
		/// <summary>
		/// The writer passed to the constructor. Its Options object is read at startup and written
		/// on OK. It must not be null, because InitializeFormValues dereferences it straight away.
		/// </summary>
		private HTMLWriter moHTMLWriter;
		/// <summary>
		/// InitializeComponent must run first so the controls exist before InitializeFormValues
		/// fills them from the writer's options.
		/// </summary>
		public frmHTMLOptions(HTMLWriter poHTMLWriter)
		{
			InitializeComponent();
			// Stored before InitializeFormValues runs, since that method reads every value through
			// this field.
			moHTMLWriter = poHTMLWriter;
			InitializeFormValues();
		}
		/// <summary>
		/// Copies each control into the writer's Options in turn. Nothing compares against the
		/// writer's current values, so every option is overwritten, even those whose controls the
		/// user never touched.
		/// </summary>
		private void ubtnOK_Click(object sender, System.EventArgs e)
		{
			// These assignments go straight into the writer's Options object, so closing with OK
			// commits every field at once.
			moHTMLWriter.Options.GenerateMultiplePages = uchbGenerateMultiplePages.Checked;
			// Saved from the checkbox even while it is disabled because multiple pages is off, so
			// a checked value survives a single-page save.
			moHTMLWriter.Options.GenerateIndexPage = uchkGenerateIndexPage.Checked;
			// Markup is kept only while its box is checked, as InitializeFormValues reads it back.
			moHTMLWriter.Options.DataPageFooterHTML = uchkCustomDataPageFooterHTML.Checked ? utxbDataPageFooterHTML.Text : String.Empty;
			moHTMLWriter.Options.DataPageHeaderHTML = uchkCustomDataPageHeaderHTML.Checked ? utxbDataPageHeaderHTML.Text : String.Empty;
			// The writer takes the custom header and footer only when their option says UserProvided.
			moHTMLWriter.Options.DataPageHeaderFooterOptions = (uchkCustomDataPageHeaderHTML.Checked || uchkCustomDataPageFooterHTML.Checked) ? HTMLHeaderFooterOptions.UserProvided : HTMLHeaderFooterOptions.GenerateDefault;
			// Each flag is UserProvided when either box of its pair is checked. For example, index
			// header checked and footer unchecked gives UserProvided, with IndexPageHeaderHTML
			// taken from its editor and IndexPageFooterHTML set to an empty string.
			moHTMLWriter.Options.IndexPageHeaderFooterOptions = (uchkCustomIndexPageHeaderHTML.Checked || uchkCustomIndexPageFooterHTML.Checked) ? HTMLHeaderFooterOptions.UserProvided : HTMLHeaderFooterOptions.GenerateDefault;
			// The editor is limited to 1..500, and entries outside that range raise
			// ValidationError instead of being accepted. An emptied field keeps the writer's count.
			if(uneNoOfItems.Text.Trim().Length > 0)
				moHTMLWriter.Options.ItemsPerPage = Convert.ToInt32(uneNoOfItems.Text);
			// Stored whatever the multiple-pages setting is, because the dialog never disables
			// this checkbox.
			moHTMLWriter.Options.GenerateNavigationBar = uchkGenerateNavigationBar.Checked;
			moHTMLWriter.Options.IndexPageHeaderHTML = uchkCustomIndexPageHeaderHTML.Checked ? utxbIndexPageHeaderHTML.Text : String.Empty;
			moHTMLWriter.Options.IndexPageFooterHTML = uchkCustomIndexPageFooterHTML.Checked ? utxbIndexPageFooterHTML.Text : String.Empty;
			moHTMLWriter.Options.DataPageCSSOptions.UseCSSProvidedByUser = uchkUseCustomCSS.Checked;
			// Unlike the header and footer markup, the CSS text is kept even when custom CSS is
			// unchecked, so it reappears in the editor the next time the dialog loads.
			moHTMLWriter.Options.DataPageCSSOptions.CSSText = utxbCustomCSS.Text;
			// Runs after every assignment, so the dialog closes only once Options has been
			// updated.
			this.Close();
		}
		/// <summary>
		/// CheckedChanged fires only when a value actually changes. That is why each dependent
		/// Enabled state is also set here, rather than left to the handlers.
		/// </summary>
		private void InitializeFormValues()
		{
			// Setting Checked here can fire uchbGenerateMultiplePages_CheckedChanged, which
			// changes Enabled on the editor, label and index checkbox. The explicit Enabled
			// assignments below run afterwards and decide the final state.
			uchbGenerateMultiplePages.Checked = moHTMLWriter.Options.GenerateMultiplePages;
			// The count is shown as text, and ubtnOK_Click parses that text back rather than
			// reading a numeric value.
			uneNoOfItems.Text = moHTMLWriter.Options.ItemsPerPage.ToString();
			this.uneNoOfItems.Enabled = this.uchbGenerateMultiplePages.Checked;
			this.ulblNoOfItemsPerPage.Enabled = false;
			// An index page is offered only when output is split into multiple pages.
			this.uchkGenerateIndexPage.Enabled = this.uchbGenerateMultiplePages.Checked;
			// Checked is set after Enabled. A change to true fires
			// uchkGenerateIndexPage_CheckedChanged, and the if block below sets the index tab in
			// either case.
			this.uchkGenerateIndexPage.Checked = moHTMLWriter.Options.GenerateIndexPage;
			uchkGenerateNavigationBar.Checked = moHTMLWriter.Options.GenerateNavigationBar;
			// The CSS handler fires only if the loaded value differs from the checkbox's current
			// state, so the editor's Enabled is set explicitly two lines down.
			uchkUseCustomCSS.Checked = moHTMLWriter.Options.DataPageCSSOptions.UseCSSProvidedByUser ;
			utxbCustomCSS.Text = moHTMLWriter.Options.DataPageCSSOptions.CSSText;
			utxbCustomCSS.Enabled = uchkUseCustomCSS.Checked;	
			// Tabs[2] is the "Index Page Options" tab, the third one added in InitializeComponent.
			// Reordering the tabs changes which one this toggles.
			if(this.uchkGenerateIndexPage.Checked)
				this.utbCtrlMain.Tabs[2].Enabled = true;
			else
				this.utbCtrlMain.Tabs[2].Enabled = false;
			// Stored markup that is not empty counts as custom markup, so the matching checkbox
			// starts checked. An empty string leaves it unchecked and its editor disabled.
			uchkCustomIndexPageFooterHTML.Checked = (moHTMLWriter.Options.IndexPageFooterHTML.Length > 0);
			uchkCustomIndexPageHeaderHTML.Checked = (moHTMLWriter.Options.IndexPageHeaderHTML.Length > 0);
			utxbIndexPageFooterHTML.Enabled= uchkCustomIndexPageFooterHTML.Checked;
			utxbIndexPageHeaderHTML.Enabled = uchkCustomIndexPageHeaderHTML.Checked;
			utxbIndexPageFooterHTML.Text = moHTMLWriter.Options.IndexPageFooterHTML;
			utxbIndexPageHeaderHTML.Text = moHTMLWriter.Options.IndexPageHeaderHTML;
			// The data page pair follows the same rule as the index pair: non-empty stored markup
			// checks the box and enables its editor.
			uchkCustomDataPageFooterHTML.Checked = (moHTMLWriter.Options.DataPageFooterHTML.Length > 0);
			uchkCustomDataPageHeaderHTML.Checked = (moHTMLWriter.Options.DataPageHeaderHTML.Length > 0);
			utxbDataPageHeaderHTML.Enabled = uchkCustomDataPageHeaderHTML.Checked;
			utxbDataPageFooterHTML.Enabled= uchkCustomDataPageFooterHTML.Checked ;
			utxbDataPageFooterHTML.Text = moHTMLWriter.Options.DataPageFooterHTML;
			utxbDataPageHeaderHTML.Text = moHTMLWriter.Options.DataPageHeaderHTML;
		}
		/// <summary>
		/// Closes without touching the writer's options, so every edit made in the dialog is
		/// discarded.
		/// </summary>
		private void ubtnCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel, so a modal caller gets
			// Cancel back.
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when called through Dispose and false from the finalizer, where
			// other managed objects must not be touched.
			if( disposing )
			{
				if( components != null )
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab _frmHTMLOptions_Fill_Panel_Ultra_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _frmHTMLOptions_Fill_Panel_Ultra_Tab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _frmHTMLOptions_Fill_Panel_Ultra_Tab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.utabpgCtrl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utxbCustomCSS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uchkUseCustomCSS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uchkGenerateNavigationBar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uchkGenerateIndexPage = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uneNoOfItems = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ulblNoOfItemsPerPage = new Infragistics.Win.Misc.UltraLabel();
			this.uchbGenerateMultiplePages = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uchkCustomDataPageFooterHTML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.utxbDataPageFooterHTML = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxbDataPageHeaderHTML = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uchkCustomDataPageHeaderHTML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uchkCustomIndexPageFooterHTML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.utxbIndexPageFooterHTML = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxbIndexPageHeaderHTML = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uchkCustomIndexPageHeaderHTML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.utbCtrlMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.utabpgCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxbCustomCSS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneNoOfItems)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxbDataPageFooterHTML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxbDataPageHeaderHTML)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxbIndexPageFooterHTML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxbIndexPageHeaderHTML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utbCtrlMain)).BeginInit();
			this.utbCtrlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// utabpgCtrl
			// 
			this.utabpgCtrl.Controls.Add(this.utxbCustomCSS);
			this.utabpgCtrl.Controls.Add(this.uchkUseCustomCSS);
			this.utabpgCtrl.Controls.Add(this.uchkGenerateNavigationBar);
			this.utabpgCtrl.Controls.Add(this.uchkGenerateIndexPage);
			this.utabpgCtrl.Controls.Add(this.uneNoOfItems);
			this.utabpgCtrl.Controls.Add(this.ulblNoOfItemsPerPage);
			this.utabpgCtrl.Controls.Add(this.uchbGenerateMultiplePages);
			this.utabpgCtrl.Location = new System.Drawing.Point(1, 23);
			this.utabpgCtrl.Name = "utabpgCtrl";
			this.utabpgCtrl.Size = new System.Drawing.Size(473, 278);
			// 
			// utxbCustomCSS
			// 
			this.utxbCustomCSS.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxbCustomCSS.Location = new System.Drawing.Point(11, 153);
			this.utxbCustomCSS.Multiline = true;
			this.utxbCustomCSS.Name = "utxbCustomCSS";
			this.utxbCustomCSS.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.utxbCustomCSS.Size = new System.Drawing.Size(453, 112);
			this.utxbCustomCSS.TabIndex = 13;
			// 
			// uchkUseCustomCSS
			// 
			this.uchkUseCustomCSS.BackColor = System.Drawing.Color.Transparent;
			this.uchkUseCustomCSS.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchkUseCustomCSS.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkUseCustomCSS.Location = new System.Drawing.Point(15, 126);
			this.uchkUseCustomCSS.Name = "uchkUseCustomCSS";
			this.uchkUseCustomCSS.Size = new System.Drawing.Size(120, 20);
			this.uchkUseCustomCSS.TabIndex = 12;
			this.uchkUseCustomCSS.Text = "Use Custom CSS";
			this.uchkUseCustomCSS.CheckedChanged += new System.EventHandler(this.uchkUseCustomCSS_CheckedChanged);
			// 
			// uchkGenerateNavigationBar
			// 
			this.uchkGenerateNavigationBar.BackColor = System.Drawing.Color.Transparent;
			this.uchkGenerateNavigationBar.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchkGenerateNavigationBar.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkGenerateNavigationBar.Location = new System.Drawing.Point(15, 96);
			this.uchkGenerateNavigationBar.Name = "uchkGenerateNavigationBar";
			this.uchkGenerateNavigationBar.Size = new System.Drawing.Size(159, 20);
			this.uchkGenerateNavigationBar.TabIndex = 11;
			this.uchkGenerateNavigationBar.Text = "Generate Navigation Bar";
			// 
			// uchkGenerateIndexPage
			// 
			this.uchkGenerateIndexPage.BackColor = System.Drawing.Color.Transparent;
			this.uchkGenerateIndexPage.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchkGenerateIndexPage.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkGenerateIndexPage.Location = new System.Drawing.Point(15, 70);
			this.uchkGenerateIndexPage.Name = "uchkGenerateIndexPage";
			this.uchkGenerateIndexPage.Size = new System.Drawing.Size(152, 20);
			this.uchkGenerateIndexPage.TabIndex = 10;
			this.uchkGenerateIndexPage.Text = "Generate Index Page";
			this.uchkGenerateIndexPage.CheckedChanged += new System.EventHandler(this.uchkGenerateIndexPage_CheckedChanged);
			// 
			// uneNoOfItems
			// 
			this.uneNoOfItems.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.uneNoOfItems.Location = new System.Drawing.Point(159, 35);
			this.uneNoOfItems.MaxValue = 500;
			this.uneNoOfItems.MinValue = 1;
			this.uneNoOfItems.Name = "uneNoOfItems";
			this.uneNoOfItems.PromptChar = ' ';
			this.uneNoOfItems.Size = new System.Drawing.Size(74, 21);
			this.uneNoOfItems.TabIndex = 9;
			this.uneNoOfItems.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.uneNoOfItems_ValidationError);
			// 
			// ulblNoOfItemsPerPage
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.ulblNoOfItemsPerPage.Appearance = appearance1;
			this.ulblNoOfItemsPerPage.AutoSize = true;
			this.ulblNoOfItemsPerPage.Location = new System.Drawing.Point(15, 39);
			this.ulblNoOfItemsPerPage.Name = "ulblNoOfItemsPerPage";
			this.ulblNoOfItemsPerPage.Size = new System.Drawing.Size(138, 14);
			this.ulblNoOfItemsPerPage.TabIndex = 8;
			this.ulblNoOfItemsPerPage.Text = "Number of items per page:";
			// 
			// uchbGenerateMultiplePages
			// 
			this.uchbGenerateMultiplePages.BackColor = System.Drawing.Color.Transparent;
			this.uchbGenerateMultiplePages.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchbGenerateMultiplePages.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchbGenerateMultiplePages.Location = new System.Drawing.Point(15, 10);
			this.uchbGenerateMultiplePages.Name = "uchbGenerateMultiplePages";
			this.uchbGenerateMultiplePages.Size = new System.Drawing.Size(233, 20);
			this.uchbGenerateMultiplePages.TabIndex = 7;
			this.uchbGenerateMultiplePages.Text = "Generate Multiple Pages";
			this.uchbGenerateMultiplePages.CheckedChanged += new System.EventHandler(this.uchbGenerateMultiplePages_CheckedChanged);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.uchkCustomDataPageFooterHTML);
			this.ultraTabPageControl2.Controls.Add(this.utxbDataPageFooterHTML);
			this.ultraTabPageControl2.Controls.Add(this.utxbDataPageHeaderHTML);
			this.ultraTabPageControl2.Controls.Add(this.uchkCustomDataPageHeaderHTML);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(473, 278);
			// 
			// uchkCustomDataPageFooterHTML
			// 
			this.uchkCustomDataPageFooterHTML.BackColor = System.Drawing.Color.Transparent;
			this.uchkCustomDataPageFooterHTML.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchkCustomDataPageFooterHTML.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkCustomDataPageFooterHTML.Location = new System.Drawing.Point(15, 145);
			this.uchkCustomDataPageFooterHTML.Name = "uchkCustomDataPageFooterHTML";
			this.uchkCustomDataPageFooterHTML.Size = new System.Drawing.Size(201, 20);
			this.uchkCustomDataPageFooterHTML.TabIndex = 14;
			this.uchkCustomDataPageFooterHTML.Text = "Custom Data Page Footer HTML";
			this.uchkCustomDataPageFooterHTML.CheckedChanged += new System.EventHandler(this.uchkCustomDataPageFooterHTML_CheckedChanged);
			// 
			// utxbDataPageFooterHTML
			// 
			this.utxbDataPageFooterHTML.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxbDataPageFooterHTML.Location = new System.Drawing.Point(16, 171);
			this.utxbDataPageFooterHTML.Multiline = true;
			this.utxbDataPageFooterHTML.Name = "utxbDataPageFooterHTML";
			this.utxbDataPageFooterHTML.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.utxbDataPageFooterHTML.Size = new System.Drawing.Size(445, 100);
			this.utxbDataPageFooterHTML.TabIndex = 13;
			// 
			// utxbDataPageHeaderHTML
			// 
			this.utxbDataPageHeaderHTML.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxbDataPageHeaderHTML.Location = new System.Drawing.Point(15, 35);
			this.utxbDataPageHeaderHTML.Multiline = true;
			this.utxbDataPageHeaderHTML.Name = "utxbDataPageHeaderHTML";
			this.utxbDataPageHeaderHTML.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.utxbDataPageHeaderHTML.Size = new System.Drawing.Size(445, 100);
			this.utxbDataPageHeaderHTML.TabIndex = 12;
			// 
			// uchkCustomDataPageHeaderHTML
			// 
			this.uchkCustomDataPageHeaderHTML.BackColor = System.Drawing.Color.Transparent;
			this.uchkCustomDataPageHeaderHTML.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchkCustomDataPageHeaderHTML.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkCustomDataPageHeaderHTML.Location = new System.Drawing.Point(15, 10);
			this.uchkCustomDataPageHeaderHTML.Name = "uchkCustomDataPageHeaderHTML";
			this.uchkCustomDataPageHeaderHTML.Size = new System.Drawing.Size(224, 20);
			this.uchkCustomDataPageHeaderHTML.TabIndex = 11;
			this.uchkCustomDataPageHeaderHTML.Text = "Custom Data Page Header HTML";
			this.uchkCustomDataPageHeaderHTML.CheckedChanged += new System.EventHandler(this.uchkCustomDataPageHeaderHTML_CheckedChanged);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.uchkCustomIndexPageFooterHTML);
			this.ultraTabPageControl3.Controls.Add(this.utxbIndexPageFooterHTML);
			this.ultraTabPageControl3.Controls.Add(this.utxbIndexPageHeaderHTML);
			this.ultraTabPageControl3.Controls.Add(this.uchkCustomIndexPageHeaderHTML);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(473, 278);
			// 
			// uchkCustomIndexPageFooterHTML
			// 
			this.uchkCustomIndexPageFooterHTML.BackColor = System.Drawing.Color.Transparent;
			this.uchkCustomIndexPageFooterHTML.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchkCustomIndexPageFooterHTML.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkCustomIndexPageFooterHTML.Location = new System.Drawing.Point(15, 145);
			this.uchkCustomIndexPageFooterHTML.Name = "uchkCustomIndexPageFooterHTML";
			this.uchkCustomIndexPageFooterHTML.Size = new System.Drawing.Size(201, 20);
			this.uchkCustomIndexPageFooterHTML.TabIndex = 18;
			this.uchkCustomIndexPageFooterHTML.Text = "Custom Data Page Footer HTML";
			this.uchkCustomIndexPageFooterHTML.CheckedChanged += new System.EventHandler(this.uchkCustomIndexPageFooterHTML_CheckedChanged);
			// 
			// utxbIndexPageFooterHTML
			// 
			this.utxbIndexPageFooterHTML.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxbIndexPageFooterHTML.Location = new System.Drawing.Point(16, 171);
			this.utxbIndexPageFooterHTML.Multiline = true;
			this.utxbIndexPageFooterHTML.Name = "utxbIndexPageFooterHTML";
			this.utxbIndexPageFooterHTML.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.utxbIndexPageFooterHTML.Size = new System.Drawing.Size(445, 100);
			this.utxbIndexPageFooterHTML.TabIndex = 17;
			// 
			// utxbIndexPageHeaderHTML
			// 
			this.utxbIndexPageHeaderHTML.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxbIndexPageHeaderHTML.Location = new System.Drawing.Point(15, 35);
			this.utxbIndexPageHeaderHTML.Multiline = true;
			this.utxbIndexPageHeaderHTML.Name = "utxbIndexPageHeaderHTML";
			this.utxbIndexPageHeaderHTML.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.utxbIndexPageHeaderHTML.Size = new System.Drawing.Size(445, 100);
			this.utxbIndexPageHeaderHTML.TabIndex = 16;
			// 
			// uchkCustomIndexPageHeaderHTML
			// 
			this.uchkCustomIndexPageHeaderHTML.BackColor = System.Drawing.Color.Transparent;
			this.uchkCustomIndexPageHeaderHTML.BackColorInternal = System.Drawing.Color.Transparent;
			this.uchkCustomIndexPageHeaderHTML.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
			this.uchkCustomIndexPageHeaderHTML.Location = new System.Drawing.Point(15, 10);
			this.uchkCustomIndexPageHeaderHTML.Name = "uchkCustomIndexPageHeaderHTML";
			this.uchkCustomIndexPageHeaderHTML.Size = new System.Drawing.Size(224, 20);
			this.uchkCustomIndexPageHeaderHTML.TabIndex = 15;
			this.uchkCustomIndexPageHeaderHTML.Text = "Custom Data Page Header HTML";
			this.uchkCustomIndexPageHeaderHTML.CheckedChanged += new System.EventHandler(this.uchkCustomIndexPageHeaderHTML_CheckedChanged);
			// 
			// utbCtrlMain
			// 
			this.utbCtrlMain.Controls.Add(this.ultraTabSharedControlsPage1);
			this.utbCtrlMain.Controls.Add(this.utabpgCtrl);
			this.utbCtrlMain.Controls.Add(this.ultraTabPageControl2);
			this.utbCtrlMain.Controls.Add(this.ultraTabPageControl3);
			this.utbCtrlMain.Location = new System.Drawing.Point(2, 0);
			this.utbCtrlMain.Name = "utbCtrlMain";
			this.utbCtrlMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.utbCtrlMain.Size = new System.Drawing.Size(477, 304);
			this.utbCtrlMain.TabIndex = 8;
			_frmHTMLOptions_Fill_Panel_Ultra_Tab.TabPage = this.utabpgCtrl;
			_frmHTMLOptions_Fill_Panel_Ultra_Tab.Text = "HTML Options";
			_frmHTMLOptions_Fill_Panel_Ultra_Tab2.TabPage = this.ultraTabPageControl2;
			_frmHTMLOptions_Fill_Panel_Ultra_Tab2.Text = "Data Page Options";
			_frmHTMLOptions_Fill_Panel_Ultra_Tab3.TabPage = this.ultraTabPageControl3;
			_frmHTMLOptions_Fill_Panel_Ultra_Tab3.Text = "Index Page Options";
			this.utbCtrlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								  _frmHTMLOptions_Fill_Panel_Ultra_Tab,
																								  _frmHTMLOptions_Fill_Panel_Ultra_Tab2,
																								  _frmHTMLOptions_Fill_Panel_Ultra_Tab3});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(473, 278);
			// 
			// ubtnOK
			// 
			this.ubtnOK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnOK.Location = new System.Drawing.Point(309, 310);
			this.ubtnOK.Name = "ubtnOK";
			this.ubtnOK.Size = new System.Drawing.Size(75, 23);
			this.ubtnOK.TabIndex = 9;
			this.ubtnOK.Text = "OK";
			this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(390, 310);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 10;
			this.ubtnCancel.Text = "Cancel";
			this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
			// 
			// frmHTMLOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(477, 345);
			this.Controls.Add(this.ubtnCancel);
			this.Controls.Add(this.ubtnOK);
			this.Controls.Add(this.utbCtrlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHTMLOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HTML Options";
			this.utabpgCtrl.ResumeLayout(false);
			this.utabpgCtrl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxbCustomCSS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneNoOfItems)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxbDataPageFooterHTML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxbDataPageHeaderHTML)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxbIndexPageFooterHTML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxbIndexPageHeaderHTML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utbCtrlMain)).EndInit();
			this.utbCtrlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Items per page and the index page apply only to multi-page output, so they follow this
		/// checkbox.
		/// </summary>
		private void uchbGenerateMultiplePages_CheckedChanged(object sender, System.EventArgs e)
		{
			this.uneNoOfItems.Enabled = this.uchbGenerateMultiplePages.Checked;
			this.uchkGenerateIndexPage.Enabled = this.uchbGenerateMultiplePages.Checked;
			this.ulblNoOfItemsPerPage.Enabled = this.uchbGenerateMultiplePages.Checked;
		}

		private void uchkUseCustomCSS_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the CSS editor usable only while custom CSS is checked. Its text is still
			// saved either way by ubtnOK_Click.
			utxbCustomCSS.Enabled = uchkUseCustomCSS.Checked;
		}

		private void uchkCustomDataPageFooterHTML_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabling the editor keeps its text, but ubtnOK_Click stores an empty string for an
			// unchecked footer, so that text is dropped on OK.
			utxbDataPageFooterHTML.Enabled= uchkCustomDataPageFooterHTML.Checked ;
		}

		private void uchkCustomDataPageHeaderHTML_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same rule as the footer: unchecking keeps the text on screen, but OK saves an empty
			// header.
			utxbDataPageHeaderHTML.Enabled = uchkCustomDataPageHeaderHTML.Checked;
		}

		private void uchkCustomIndexPageHeaderHTML_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecked index header markup is saved as an empty string on OK, whatever the editor
			// still shows.
			utxbIndexPageHeaderHTML.Enabled = uchkCustomIndexPageHeaderHTML.Checked;
		}

		private void uchkCustomIndexPageFooterHTML_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecked index footer markup is likewise saved as an empty string on OK.
			utxbIndexPageFooterHTML.Enabled= uchkCustomIndexPageFooterHTML.Checked;
		}

		/// <summary>
		/// Index page header and footer settings only matter when an index page is generated.
		/// </summary>
		private void uchkGenerateIndexPage_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabling the tab leaves the index header and footer controls as they are, and
			// ubtnOK_Click still saves them from their checkboxes.
			if(this.uchkGenerateIndexPage.Checked)
				this.utbCtrlMain.Tabs[2].Enabled = true;
			else
				this.utbCtrlMain.Tabs[2].Enabled = false;
		}

		/// <summary>
		/// This only tells the user. The entered value is not corrected here.
		/// </summary>
		private void uneNoOfItems_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
		{
			// Application.ProductName supplies the caption, so the title comes from the host
			// application's assembly metadata.
			System.Windows.Forms.MessageBox.Show("Invalid value entered for number of items per page", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}

	}
}
