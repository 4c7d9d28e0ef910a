#region Using Directives

using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives

namespace RENRATO.DMS.ImportFramework
{
	internal class ucImport : System.Windows.Forms.UserControl
	{
		#region Private Members

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;

		#endregion //Private Members

		#region Public Members

		/// <summary>
		/// Start Import button.
		/// </summary>
		public Infragistics.Win.Misc.UltraButton ubtnStartImport;
		
		/// <summary>
		/// The progress bar indicating the current progress.
		/// </summary>
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbProgesss;
		
		/// <summary>
		/// Display the number of bytes processed (read) from the source file.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblBytesProcessed;
		
		/// <summary>
		/// Display the size of the source file.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblSourceFileSize;
		
		/// <summary>
		/// Display the percent of the source file processed.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblPercentProcessed;
		
		/// <summary>
		/// Display the elapsed time it took to process the source file.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblElapsedTime;
		
		/// <summary>
		/// Display the estimated time the remain for the import to finish.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblEstimatedTime;
		
		/// <summary>
		/// Display the rate the source file is being processed at.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblImportSpeed;
		
		/// <summary>
		/// Display the total records imported from the source file.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblTotalRecordsImported;
		
		/// <summary>
		/// Displays the total records skipped by the import process.
		/// </summary>
		public Infragistics.Win.Misc.UltraLabel ulblTotalRecordsSkipped;
		
		/// <summary>
		/// Option to not show the progress.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkShowProgress;
		
		/// <summary>
		/// Display skipped records.
		/// </summary>
		public Infragistics.Win.Misc.UltraButton ubtnShowSkippedRecords;
		public Infragistics.Win.Misc.UltraButton ubtnStopImport;
		
		/// <summary>
		/// Load, create or update import save profiles.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbSaveProfile;
		
		#endregion //Public Members

		#region Constructor

		/// <summary>
		/// Creates the import control.
		/// </summary>
		public ucImport()
		{
			InitializeComponent();
		}

		#endregion //Constructor

		#region Protected Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion //Protected Methods

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.upbProgesss = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ubtnStartImport = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnStopImport = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ubtnShowSkippedRecords = new Infragistics.Win.Misc.UltraButton();
			this.ulblTotalRecordsSkipped = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ulblTotalRecordsImported = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.uchkShowProgress = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ulblImportSpeed = new Infragistics.Win.Misc.UltraLabel();
			this.ulblEstimatedTime = new Infragistics.Win.Misc.UltraLabel();
			this.ulblElapsedTime = new Infragistics.Win.Misc.UltraLabel();
			this.ulblPercentProcessed = new Infragistics.Win.Misc.UltraLabel();
			this.ulblBytesProcessed = new Infragistics.Win.Misc.UltraLabel();
			this.ulblSourceFileSize = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbSaveProfile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbSaveProfile)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.ucmbSaveProfile);
			this.ultraGroupBox1.Controls.Add(this.upbProgesss);
			this.ultraGroupBox1.Controls.Add(this.ubtnStartImport);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.ubtnStopImport);
			this.ultraGroupBox1.Location = new System.Drawing.Point(13, 13);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(447, 112);
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// upbProgesss
			// 
			this.upbProgesss.Location = new System.Drawing.Point(115, 73);
			this.upbProgesss.Name = "upbProgesss";
			this.upbProgesss.Size = new System.Drawing.Size(320, 19);
			this.upbProgesss.TabIndex = 3;
			this.upbProgesss.Text = "[Formatted]";
			this.upbProgesss.Visible = false;
			// 
			// ubtnStartImport
			// 
			this.ubtnStartImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ubtnStartImport.Location = new System.Drawing.Point(10, 71);
			this.ubtnStartImport.Name = "ubtnStartImport";
			this.ubtnStartImport.Size = new System.Drawing.Size(99, 23);
			this.ubtnStartImport.TabIndex = 2;
			this.ubtnStartImport.Text = "Start Import";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(10, 14);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(103, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Save Import Profile:";
			// 
			// ubtnStopImport
			// 
			this.ubtnStopImport.Location = new System.Drawing.Point(10, 71);
			this.ubtnStopImport.Name = "ubtnStopImport";
			this.ubtnStopImport.Size = new System.Drawing.Size(99, 23);
			this.ubtnStopImport.TabIndex = 4;
			this.ubtnStopImport.Text = "Stop Import";
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.ubtnShowSkippedRecords);
			this.ultraGroupBox2.Controls.Add(this.ulblTotalRecordsSkipped);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox2.Controls.Add(this.ulblTotalRecordsImported);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox2.Location = new System.Drawing.Point(13, 131);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(447, 110);
			this.ultraGroupBox2.TabIndex = 1;
			// 
			// ubtnShowSkippedRecords
			// 
			this.ubtnShowSkippedRecords.Location = new System.Drawing.Point(14, 75);
			this.ubtnShowSkippedRecords.Name = "ubtnShowSkippedRecords";
			this.ubtnShowSkippedRecords.Size = new System.Drawing.Size(164, 23);
			this.ubtnShowSkippedRecords.TabIndex = 4;
			this.ubtnShowSkippedRecords.Text = "Show Skipped Records...";
			// 
			// ulblTotalRecordsSkipped
			// 
			this.ulblTotalRecordsSkipped.AutoSize = true;
			this.ulblTotalRecordsSkipped.Location = new System.Drawing.Point(139, 50);
			this.ulblTotalRecordsSkipped.Name = "ulblTotalRecordsSkipped";
			this.ulblTotalRecordsSkipped.Size = new System.Drawing.Size(10, 14);
			this.ulblTotalRecordsSkipped.TabIndex = 3;
			this.ulblTotalRecordsSkipped.Text = "0";
			// 
			// ultraLabel3
			// 
			appearance13.TextHAlignAsString = "Right";
			this.ultraLabel3.Appearance = appearance13;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(10, 50);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(122, 14);
			this.ultraLabel3.TabIndex = 2;
			this.ultraLabel3.Text = "Total Records Skipped:";
			// 
			// ulblTotalRecordsImported
			// 
			this.ulblTotalRecordsImported.AutoSize = true;
			this.ulblTotalRecordsImported.Location = new System.Drawing.Point(138, 21);
			this.ulblTotalRecordsImported.Name = "ulblTotalRecordsImported";
			this.ulblTotalRecordsImported.Size = new System.Drawing.Size(10, 14);
			this.ulblTotalRecordsImported.TabIndex = 1;
			this.ulblTotalRecordsImported.Text = "0";
			// 
			// ultraLabel2
			// 
			appearance11.TextHAlignAsString = "Right";
			this.ultraLabel2.Appearance = appearance11;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(7, 21);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(125, 14);
			this.ultraLabel2.TabIndex = 0;
			this.ultraLabel2.Text = "Total Records Imported:";
			// 
			// uchkShowProgress
			// 
			this.uchkShowProgress.Location = new System.Drawing.Point(288, 116);
			this.uchkShowProgress.Name = "uchkShowProgress";
			this.uchkShowProgress.Size = new System.Drawing.Size(153, 20);
			this.uchkShowProgress.TabIndex = 5;
			this.uchkShowProgress.Text = "Do not show progress";
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.Controls.Add(this.uchkShowProgress);
			this.ultraGroupBox3.Controls.Add(this.ulblImportSpeed);
			this.ultraGroupBox3.Controls.Add(this.ulblEstimatedTime);
			this.ultraGroupBox3.Controls.Add(this.ulblElapsedTime);
			this.ultraGroupBox3.Controls.Add(this.ulblPercentProcessed);
			this.ultraGroupBox3.Controls.Add(this.ulblBytesProcessed);
			this.ultraGroupBox3.Controls.Add(this.ulblSourceFileSize);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel9);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel8);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel6);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel5);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox3.Location = new System.Drawing.Point(13, 247);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(447, 149);
			this.ultraGroupBox3.TabIndex = 2;
			// 
			// ulblImportSpeed
			// 
			this.ulblImportSpeed.AutoSize = true;
			this.ulblImportSpeed.Location = new System.Drawing.Point(106, 119);
			this.ulblImportSpeed.Name = "ulblImportSpeed";
			this.ulblImportSpeed.Size = new System.Drawing.Size(10, 14);
			this.ulblImportSpeed.TabIndex = 11;
			this.ulblImportSpeed.Text = "0";
			// 
			// ulblEstimatedTime
			// 
			this.ulblEstimatedTime.AutoSize = true;
			this.ulblEstimatedTime.Location = new System.Drawing.Point(106, 99);
			this.ulblEstimatedTime.Name = "ulblEstimatedTime";
			this.ulblEstimatedTime.Size = new System.Drawing.Size(10, 14);
			this.ulblEstimatedTime.TabIndex = 10;
			this.ulblEstimatedTime.Text = "0";
			// 
			// ulblElapsedTime
			// 
			this.ulblElapsedTime.AutoSize = true;
			this.ulblElapsedTime.Location = new System.Drawing.Point(106, 79);
			this.ulblElapsedTime.Name = "ulblElapsedTime";
			this.ulblElapsedTime.Size = new System.Drawing.Size(10, 14);
			this.ulblElapsedTime.TabIndex = 9;
			this.ulblElapsedTime.Text = "0";
			// 
			// ulblPercentProcessed
			// 
			this.ulblPercentProcessed.AutoSize = true;
			this.ulblPercentProcessed.Location = new System.Drawing.Point(106, 59);
			this.ulblPercentProcessed.Name = "ulblPercentProcessed";
			this.ulblPercentProcessed.Size = new System.Drawing.Size(24, 14);
			this.ulblPercentProcessed.TabIndex = 8;
			this.ulblPercentProcessed.Text = "0 %";
			// 
			// ulblBytesProcessed
			// 
			this.ulblBytesProcessed.AutoSize = true;
			this.ulblBytesProcessed.Location = new System.Drawing.Point(106, 39);
			this.ulblBytesProcessed.Name = "ulblBytesProcessed";
			this.ulblBytesProcessed.Size = new System.Drawing.Size(10, 14);
			this.ulblBytesProcessed.TabIndex = 7;
			this.ulblBytesProcessed.Text = "0";
			// 
			// ulblSourceFileSize
			// 
			this.ulblSourceFileSize.AutoSize = true;
			this.ulblSourceFileSize.Location = new System.Drawing.Point(106, 19);
			this.ulblSourceFileSize.Name = "ulblSourceFileSize";
			this.ulblSourceFileSize.Size = new System.Drawing.Size(10, 14);
			this.ulblSourceFileSize.TabIndex = 6;
			this.ulblSourceFileSize.Text = "0";
			// 
			// ultraLabel9
			// 
			appearance10.TextHAlignAsString = "Right";
			this.ultraLabel9.Appearance = appearance10;
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(25, 119);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(75, 14);
			this.ultraLabel9.TabIndex = 5;
			this.ultraLabel9.Text = "Import Speed:";
			// 
			// ultraLabel8
			// 
			appearance9.TextHAlignAsString = "Right";
			this.ultraLabel8.Appearance = appearance9;
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Location = new System.Drawing.Point(14, 99);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(86, 14);
			this.ultraLabel8.TabIndex = 4;
			this.ultraLabel8.Text = "Estimated Time:";
			// 
			// ultraLabel7
			// 
			appearance8.TextHAlignAsString = "Right";
			this.ultraLabel7.Appearance = appearance8;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(23, 79);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(77, 14);
			this.ultraLabel7.TabIndex = 3;
			this.ultraLabel7.Text = "Elapsed Time:";
			// 
			// ultraLabel6
			// 
			appearance7.TextHAlignAsString = "Right";
			this.ultraLabel6.Appearance = appearance7;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(26, 59);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(74, 14);
			this.ultraLabel6.TabIndex = 2;
			this.ultraLabel6.Text = "% Processed:";
			// 
			// ultraLabel5
			// 
			appearance6.TextHAlignAsString = "Right";
			this.ultraLabel5.Appearance = appearance6;
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(8, 39);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(92, 14);
			this.ultraLabel5.TabIndex = 1;
			this.ultraLabel5.Text = "Bytes Processed:";
			// 
			// ultraLabel4
			// 
			appearance5.TextHAlignAsString = "Right";
			this.ultraLabel4.Appearance = appearance5;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(10, 19);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(90, 14);
			this.ultraLabel4.TabIndex = 0;
			this.ultraLabel4.Text = "Source File Size:";
			// 
			// ucmbSaveProfile
			// 
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			editorButton2.Appearance = appearance4;
			this.ucmbSaveProfile.ButtonsRight.Add(editorButton2);
			this.ucmbSaveProfile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbSaveProfile.DropDownListWidth = -1;
			this.ucmbSaveProfile.Location = new System.Drawing.Point(10, 34);
			this.ucmbSaveProfile.Name = "ucmbSaveProfile";
			this.ucmbSaveProfile.Size = new System.Drawing.Size(425, 21);
			this.ucmbSaveProfile.TabIndex = 5;
			// 
			// ucImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox3);
			this.Controls.Add(this.ultraGroupBox2);
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "ucImport";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Size = new System.Drawing.Size(475, 455);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			this.ultraGroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbSaveProfile)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}

}
