/*
 * Builds a fixed-size, centred dialog for entering file-type filters on two tabs: one tab lists
 * types to leave out, the other lists the only types to take in. Each tab pairs a text editor
 * carrying an Add button with a list box and Remove and Remove All buttons. OK and Cancel close
 * the dialog through their DialogResult values. The filter editors, lists and remove buttons are
 * public fields, so other code can fill them, react to them and read them back.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RENRATO.DMS.ActionFramework
{
	public class frmFileExceptions : RENRATO.DMS.Globals.frmBase
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it through
		/// the null check.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl utcExceptions;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.Misc.UltraButton ubtnOK;
		private Infragistics.Win.Misc.UltraButton ubtnCancel;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraLabel ulblFileNotAdded;
		/// <summary>
		/// The Add button sits in this editor's ButtonsRight collection rather than as a separate
		/// control, so its clicks come through the editor.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtExcludeFile;
		private Infragistics.Win.Misc.UltraLabel ulblFilesToBeadded;
		public System.Windows.Forms.ListBox lsbExcluded;
		public Infragistics.Win.Misc.UltraButton ubtnRemoveAllExcluded;
		public Infragistics.Win.Misc.UltraButton ubtnRemoveExcluded;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIncludeFile;
		public Infragistics.Win.Misc.UltraButton ubtnRemoveIncluded;
		public System.Windows.Forms.ListBox lsbIncluded;
		public Infragistics.Win.Misc.UltraButton ubtnRemoveAllIncluded;
		private Infragistics.Win.Misc.UltraLabel ulblExcludeFile;
		private Infragistics.Win.Misc.UltraLabel ulblIncludeFile;

		public frmFileExceptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs after the container is released, whether or not disposing is true, so the base
			// form still frees its own resources.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ubtnRemoveAllExcluded = new Infragistics.Win.Misc.UltraButton();
			this.ubtnRemoveExcluded = new Infragistics.Win.Misc.UltraButton();
			this.lsbExcluded = new System.Windows.Forms.ListBox();
			this.ulblFileNotAdded = new Infragistics.Win.Misc.UltraLabel();
			this.utxtExcludeFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ubtnRemoveAllIncluded = new Infragistics.Win.Misc.UltraButton();
			this.ubtnRemoveIncluded = new Infragistics.Win.Misc.UltraButton();
			this.lsbIncluded = new System.Windows.Forms.ListBox();
			this.ulblFilesToBeadded = new Infragistics.Win.Misc.UltraLabel();
			this.utxtIncludeFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utcExceptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
			this.ulblExcludeFile = new Infragistics.Win.Misc.UltraLabel();
			this.ulblIncludeFile = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtExcludeFile)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtIncludeFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utcExceptions)).BeginInit();
			this.utcExceptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ulblExcludeFile);
			this.ultraTabPageControl1.Controls.Add(this.ubtnRemoveAllExcluded);
			this.ultraTabPageControl1.Controls.Add(this.ubtnRemoveExcluded);
			this.ultraTabPageControl1.Controls.Add(this.lsbExcluded);
			this.ultraTabPageControl1.Controls.Add(this.ulblFileNotAdded);
			this.ultraTabPageControl1.Controls.Add(this.utxtExcludeFile);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(448, 267);
			// 
			// ubtnRemoveAllExcluded
			// 
			this.ubtnRemoveAllExcluded.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnRemoveAllExcluded.Location = new System.Drawing.Point(370, 120);
			this.ubtnRemoveAllExcluded.Name = "ubtnRemoveAllExcluded";
			this.ubtnRemoveAllExcluded.Size = new System.Drawing.Size(75, 23);
			this.ubtnRemoveAllExcluded.TabIndex = 6;
			this.ubtnRemoveAllExcluded.Text = "Remove All";
			// 
			// ubtnRemoveExcluded
			// 
			this.ubtnRemoveExcluded.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnRemoveExcluded.Location = new System.Drawing.Point(370, 91);
			this.ubtnRemoveExcluded.Name = "ubtnRemoveExcluded";
			this.ubtnRemoveExcluded.Size = new System.Drawing.Size(75, 23);
			this.ubtnRemoveExcluded.TabIndex = 5;
			this.ubtnRemoveExcluded.Text = "Remove";
			// 
			// lsbExcluded
			// 
			this.lsbExcluded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lsbExcluded.FormattingEnabled = true;
			this.lsbExcluded.Location = new System.Drawing.Point(3, 91);
			this.lsbExcluded.Name = "lsbExcluded";
			this.lsbExcluded.Size = new System.Drawing.Size(361, 173);
			this.lsbExcluded.TabIndex = 4;
			// 
			// ulblFileNotAdded
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ulblFileNotAdded.Appearance = appearance3;
			this.ulblFileNotAdded.AutoSize = true;
			this.ulblFileNotAdded.Location = new System.Drawing.Point(3, 70);
			this.ulblFileNotAdded.Name = "ulblFileNotAdded";
			this.ulblFileNotAdded.Size = new System.Drawing.Size(219, 15);
			this.ulblFileNotAdded.TabIndex = 3;
			this.ulblFileNotAdded.Text = "The selected type of files will not be added";
			// 
			// utxtExcludeFile
			// 
			this.utxtExcludeFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			appearance4.TextHAlignAsString = "Center";
			editorButton3.Appearance = appearance4;
			editorButton3.Text = "Add";
			this.utxtExcludeFile.ButtonsRight.Add(editorButton3);
			this.utxtExcludeFile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtExcludeFile.Location = new System.Drawing.Point(3, 33);
			this.utxtExcludeFile.Name = "utxtExcludeFile";
			this.utxtExcludeFile.Size = new System.Drawing.Size(442, 22);
			this.utxtExcludeFile.TabIndex = 2;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.ulblIncludeFile);
			this.ultraTabPageControl2.Controls.Add(this.ubtnRemoveAllIncluded);
			this.ultraTabPageControl2.Controls.Add(this.ubtnRemoveIncluded);
			this.ultraTabPageControl2.Controls.Add(this.lsbIncluded);
			this.ultraTabPageControl2.Controls.Add(this.ulblFilesToBeadded);
			this.ultraTabPageControl2.Controls.Add(this.utxtIncludeFile);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 22);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(448, 267);
			// 
			// ubtnRemoveAllIncluded
			// 
			this.ubtnRemoveAllIncluded.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnRemoveAllIncluded.Location = new System.Drawing.Point(370, 120);
			this.ubtnRemoveAllIncluded.Name = "ubtnRemoveAllIncluded";
			this.ubtnRemoveAllIncluded.Size = new System.Drawing.Size(75, 23);
			this.ubtnRemoveAllIncluded.TabIndex = 6;
			this.ubtnRemoveAllIncluded.Text = "Remove All";
			// 
			// ubtnRemoveIncluded
			// 
			this.ubtnRemoveIncluded.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnRemoveIncluded.Location = new System.Drawing.Point(370, 91);
			this.ubtnRemoveIncluded.Name = "ubtnRemoveIncluded";
			this.ubtnRemoveIncluded.Size = new System.Drawing.Size(75, 23);
			this.ubtnRemoveIncluded.TabIndex = 5;
			this.ubtnRemoveIncluded.Text = "Remove";
			// 
			// lsbIncluded
			// 
			this.lsbIncluded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lsbIncluded.FormattingEnabled = true;
			this.lsbIncluded.Location = new System.Drawing.Point(3, 91);
			this.lsbIncluded.Name = "lsbIncluded";
			this.lsbIncluded.Size = new System.Drawing.Size(361, 173);
			this.lsbIncluded.TabIndex = 4;
			// 
			// ulblFilesToBeadded
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ulblFilesToBeadded.Appearance = appearance5;
			this.ulblFilesToBeadded.AutoSize = true;
			this.ulblFilesToBeadded.Location = new System.Drawing.Point(3, 70);
			this.ulblFilesToBeadded.Name = "ulblFilesToBeadded";
			this.ulblFilesToBeadded.Size = new System.Drawing.Size(222, 15);
			this.ulblFilesToBeadded.TabIndex = 3;
			this.ulblFilesToBeadded.Text = "Only the selected type of files will be added";
			// 
			// utxtIncludeFile
			// 
			this.utxtIncludeFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			appearance6.TextHAlignAsString = "Center";
			editorButton4.Appearance = appearance6;
			editorButton4.Text = "Add";
			this.utxtIncludeFile.ButtonsRight.Add(editorButton4);
			this.utxtIncludeFile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtIncludeFile.Location = new System.Drawing.Point(3, 33);
			this.utxtIncludeFile.Name = "utxtIncludeFile";
			this.utxtIncludeFile.Size = new System.Drawing.Size(442, 22);
			this.utxtIncludeFile.TabIndex = 2;
			// 
			// utcExceptions
			// 
			this.utcExceptions.Controls.Add(this.ultraTabSharedControlsPage1);
			this.utcExceptions.Controls.Add(this.ultraTabPageControl1);
			this.utcExceptions.Controls.Add(this.ultraTabPageControl2);
			this.utcExceptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.utcExceptions.Location = new System.Drawing.Point(0, 0);
			this.utcExceptions.Name = "utcExceptions";
			this.utcExceptions.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.utcExceptions.Size = new System.Drawing.Size(450, 290);
			this.utcExceptions.TabIndex = 0;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Do not add these files";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Add only these files";
			this.utcExceptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									ultraTab1,
																									ultraTab2});
			this.utcExceptions.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(448, 267);
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(371, 302);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 0;
			this.ubtnCancel.Text = "&Cancel";
			// 
			// ubtnOK
			// 
			this.ubtnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubtnOK.Location = new System.Drawing.Point(290, 302);
			this.ubtnOK.Name = "ubtnOK";
			this.ubtnOK.Size = new System.Drawing.Size(75, 23);
			this.ubtnOK.TabIndex = 1;
			this.ubtnOK.Text = "&OK";
			// 
			// ulblExcludeFile
			// 
			this.ulblExcludeFile.AutoSize = true;
			this.ulblExcludeFile.Location = new System.Drawing.Point(3, 12);
			this.ulblExcludeFile.Name = "ulblExcludeFile";
			this.ulblExcludeFile.Size = new System.Drawing.Size(216, 15);
			this.ulblExcludeFile.TabIndex = 7;
			this.ulblExcludeFile.Text = "Specify filters to exclude certain file types:";
			// 
			// ulblIncludeFile
			// 
			this.ulblIncludeFile.AutoSize = true;
			this.ulblIncludeFile.Location = new System.Drawing.Point(3, 12);
			this.ulblIncludeFile.Name = "ulblIncludeFile";
			this.ulblIncludeFile.Size = new System.Drawing.Size(238, 15);
			this.ulblIncludeFile.TabIndex = 9;
			this.ulblIncludeFile.Text = "Specify filters to include only certain file types:";
			// 
			// frmFileExceptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(450, 337);
			this.Controls.Add(this.utcExceptions);
			this.Controls.Add(this.ubtnOK);
			this.Controls.Add(this.ubtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFileExceptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Exceptions";
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtExcludeFile)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtIncludeFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utcExceptions)).EndInit();
			this.utcExceptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
