/*
 * Builds a borderless About dialog whose text is set once, in the constructor, from the
 * SDKWrapper's RegInfo and from Global settings, replacing the sample text the designer puts in
 * each label. The registration state selects one of two panels that share the same spot, and it
 * also sets the expiry caption and the key button's text. The key button opens frmRegister
 * modally, and a successful registration closes this dialog with OK. Nothing here reads RegInfo
 * again, so the labels keep the values read at construction. Close returns Cancel through its
 * designer DialogResult, and the link label is handled by the link handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public class frmAbout : frmBase
	{
		private Infragistics.Win.Misc.UltraButton ubtnClose;
		private Infragistics.Win.Misc.UltraLabel ulblEdition;
		private Infragistics.Win.Misc.UltraLabel ulblVersion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ulblRegInfo;
		private Infragistics.Win.Misc.UltraLabel ublbCopyrightNote;
		private Infragistics.Win.Misc.UltraLabel ulblCopyright;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uflblRENRATO;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ulblFullAccess;
		private Infragistics.Win.Misc.UltraLabel ulblViewOnly;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ulblExpiryDate;
        private System.Windows.Forms.Panel pnlRegistered;
        private System.Windows.Forms.Panel pnlEvaluation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		/// <summary>
		/// Set only in the constructor from IsRegisteredCopy, and it alone decides between the
		/// registered and evaluation branches.
		/// </summary>
		private bool mbIsRegistered = false;
        private UltraButton ubtnUpdateKey;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Fills the dialog from the licence data in poSDKWrapper.RegInfo. The registered and
		/// evaluation states set different labels, panels and button text.
		/// </summary>
		public frmAbout(SDKWrapper poSDKWrapper)
		{
			// This must run first because every control field is null until it does; each
			// assignment after it replaces a designer default.
			InitializeComponent();

			// This replaces the DarkGray back colour set in the designer.
			this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
			this.BackgroundImageLayout = ImageLayout.Center;
            // The constructor throws if this image file is missing under AppImagesFolder.
            this.BackgroundImage = System.Drawing.Image.FromStream(System.IO.File.OpenRead(Global.AppImagesFolder + "\\_other\\aboutbox.png"));

			// For example, AppVersion "5.0" and APIVersion "2" give "Version: 5.0 - API: v2".
			this.ulblVersion.Text = "Version: " + Global.AppVersion + " - API: v" + Global.APIVersion;

			this.mbIsRegistered = poSDKWrapper.RegInfo.IsRegisteredCopy();

			// The end date and days left are read once here and used in both the registered and
			// evaluation branches.
			int lnDaysLeft = poSDKWrapper.RegInfo.SubscriptionDaysLeft();

			System.DateTime ldtEndDate = poSDKWrapper.RegInfo.SubscriptionEndDate;

            // OnDemand editions show no edition title.
            if (Global.AppEdition == Editions.ProfessionalPlus)
                this.ulblEdition.Text = string.Empty;
            else
                this.ulblEdition.Text = poSDKWrapper.RegInfo.EditionTitle;
				
			// This checks InstallType, not AppEdition. OnDemand installs cannot change the key
			// from here.
			if (Global.InstallType == InstallType.RemovableMedia)
				this.ubtnUpdateKey.Visible = false;

			// Both branches write the same caption, expiry label and button, so those never keep
			// their designer text.
			if (this.mbIsRegistered)
			{
				// When expired, the label shows only the long date, without the days-left suffix
				// used in the other two cases.
				if (poSDKWrapper.RegInfo.SubscriptionExpired())
				{
					this.ultraLabel4.Text = StringRes.UpgradeSupportPeriodExpiredOn;
					this.ulblExpiryDate.Text = ldtEndDate.ToLongDateString();
				}
				else
				{
					this.ultraLabel4.Text = StringRes.UpgradeSupportPeriodExpiresOn;
					// For example, 40 days left gives the culture's long date followed by " - 40
					// day(s) left".
					this.ulblExpiryDate.Text = ldtEndDate.ToLongDateString() + " - " + lnDaysLeft.ToString() + " day(s) left";
				}

                // Fills the large centred label inside pnlRegistered, so it only shows in this
                // branch.
                this.ulblRegInfo.Text = poSDKWrapper.RegInfo.LicenceTo;
                
                // A count of -1 shows "0" and a count of 0 shows "Unlimited". Zero is the no-limit
                // value here, not an empty allowance.
                if (poSDKWrapper.RegInfo.FullAccessUserCount == -1)
                    this.ulblFullAccess.Text = "0";
                else if (poSDKWrapper.RegInfo.FullAccessUserCount == 0)
                    this.ulblFullAccess.Text = "Unlimited";
                else
                    this.ulblFullAccess.Text = poSDKWrapper.RegInfo.FullAccessUserCount.ToString();

                // This uses the same -1/0 mapping as full access. FreeOnline and OnDemand editions
                // also hide the whole view-only row when the count is -1.
                if (poSDKWrapper.RegInfo.ViewOnlyUserCount == -1)
                {
                    this.ulblViewOnly.Text = "0";

                    // Only these two editions hide the caption and the value; any other edition
                    // keeps the row and shows "0".
                    if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.ProfessionalPlus)
                    {
                        this.ultraLabel3.Visible = false;
                        this.ulblViewOnly.Visible = false;
                    }
                }
                else if (poSDKWrapper.RegInfo.ViewOnlyUserCount == 0)
                    this.ulblViewOnly.Text = "Unlimited";
                else
                    this.ulblViewOnly.Text = poSDKWrapper.RegInfo.ViewOnlyUserCount.ToString();

				// Both panels have the same location and size, so exactly one of them must be
				// visible or they will overlap.
				this.pnlEvaluation.Visible = false;
			    this.pnlRegistered.Visible = true;
			    // In this state the same button reads as a key update; in the evaluation branch it
			    // reads as Register.
			    this.ubtnUpdateKey.Text = StringRes.UpdateKey;
			}
			else
			{
				// There is no expiry check on this path, so the days-left count is shown exactly
				// as SubscriptionDaysLeft returns it.
				this.ultraLabel4.Text = StringRes.EvaluationPeriodExpiresOn;
				this.ulblExpiryDate.Text = ldtEndDate.ToLongDateString() + " - " + lnDaysLeft.ToString() + " day(s) left";
                this.pnlEvaluation.Visible = true;
                this.pnlRegistered.Visible = false;
                this.ubtnUpdateKey.Text = StringRes.Register;
			}
		}

		private void uflblGlobodox_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			e.AddToVisitedLinks = false;
			e.OpenLink = true;

			Global.ShellOpenFile(e.LinkRef);
		}

		/// <summary>
		/// Clearing AddToVisitedLinks keeps the link out of the visited list, and LinkRef is then
		/// handed to Global.ShellOpenFile.
		/// </summary>
		private void uflblRENRATO_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			e.AddToVisitedLinks = false;
			e.OpenLink = true;

			Global.ShellOpenFile(e.LinkRef);
		}

        private void ubtnUpdateKey_Click(object sender, EventArgs e)
        {
            // The registration dialog is modal over this form, and only an OK result leads to the
            // restart notice; any other result leaves this dialog open and unchanged.
            frmRegister loRegistrationForm = new frmRegister(false, 0 , 0);

            if (loRegistrationForm.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(this, "You must restart " + Global.AppName + " for changes to take effect.", Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // This closes the About box when it is shown with ShowDialog, and reports OK to
                // the caller. The new key only takes effect after a restart.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not on a finalizer
            // call.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            this.ulblViewOnly = new Infragistics.Win.Misc.UltraLabel();
            this.ulblFullAccess = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblRegInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblEdition = new Infragistics.Win.Misc.UltraLabel();
            this.ulblVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ublbCopyrightNote = new Infragistics.Win.Misc.UltraLabel();
            this.ulblCopyright = new Infragistics.Win.Misc.UltraLabel();
            this.uflblRENRATO = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblExpiryDate = new Infragistics.Win.Misc.UltraLabel();
            this.pnlRegistered = new System.Windows.Forms.Panel();
            this.pnlEvaluation = new System.Windows.Forms.Panel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnUpdateKey = new Infragistics.Win.Misc.UltraButton();
            this.pnlRegistered.SuspendLayout();
            this.pnlEvaluation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.FontData.Name = "Arial";
            this.ubtnClose.Appearance = appearance1;
            this.ubtnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ubtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnClose.Location = new System.Drawing.Point(389, 341);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.TabIndex = 0;
            this.ubtnClose.Text = "&Close";
            // 
            // ulblViewOnly
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Arial";
            appearance2.FontData.SizeInPoints = 8F;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.ulblViewOnly.Appearance = appearance2;
            this.ulblViewOnly.AutoSize = true;
            this.ulblViewOnly.Location = new System.Drawing.Point(264, 115);
            this.ulblViewOnly.Name = "ulblViewOnly";
            this.ulblViewOnly.Size = new System.Drawing.Size(19, 14);
            this.ulblViewOnly.TabIndex = 10;
            this.ulblViewOnly.Text = "10";
            this.ulblViewOnly.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ulblFullAccess
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 8F;
            appearance3.ForeColor = System.Drawing.Color.White;
            this.ulblFullAccess.Appearance = appearance3;
            this.ulblFullAccess.AutoSize = true;
            this.ulblFullAccess.Location = new System.Drawing.Point(268, 98);
            this.ulblFullAccess.Name = "ulblFullAccess";
            this.ulblFullAccess.Size = new System.Drawing.Size(19, 14);
            this.ulblFullAccess.TabIndex = 9;
            this.ulblFullAccess.Text = "10";
            this.ulblFullAccess.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabel3
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.FontData.Name = "Arial";
            appearance4.FontData.SizeInPoints = 8F;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(161, 115);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(103, 14);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "View-only licenses:";
            this.ultraLabel3.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.FontData.Name = "Arial";
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(157, 98);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(108, 14);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "Full access licenses:";
            this.ultraLabel2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ulblRegInfo
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.Name = "Arial";
            appearance6.FontData.SizeInPoints = 10.5F;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            this.ulblRegInfo.Appearance = appearance6;
            this.ulblRegInfo.Location = new System.Drawing.Point(3, 34);
            this.ulblRegInfo.Name = "ulblRegInfo";
            this.ulblRegInfo.Size = new System.Drawing.Size(438, 58);
            this.ulblRegInfo.TabIndex = 4;
            this.ulblRegInfo.Text = "Sample Organization";
            this.ulblRegInfo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabel1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.FontData.SizeInPoints = 7.5F;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(162, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(121, 12);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "This product is licensed to";
            this.ultraLabel1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ulblEdition
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 8F;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.ulblEdition.Appearance = appearance8;
            this.ulblEdition.AutoSize = true;
            this.ulblEdition.Location = new System.Drawing.Point(19, 60);
            this.ulblEdition.Name = "ulblEdition";
            this.ulblEdition.Size = new System.Drawing.Size(105, 14);
            this.ulblEdition.TabIndex = 2;
            this.ulblEdition.Text = "Enterprise Edition";
            this.ulblEdition.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ulblVersion
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.FontData.Name = "Arial";
            appearance9.FontData.SizeInPoints = 8F;
            appearance9.ForeColor = System.Drawing.Color.White;
            this.ulblVersion.Appearance = appearance9;
            this.ulblVersion.AutoSize = true;
            this.ulblVersion.Location = new System.Drawing.Point(19, 78);
            this.ulblVersion.Name = "ulblVersion";
            this.ulblVersion.Size = new System.Drawing.Size(48, 14);
            this.ulblVersion.TabIndex = 3;
            this.ulblVersion.Text = "Version:";
            this.ulblVersion.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ublbCopyrightNote
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.FontData.Name = "Arial";
            appearance10.FontData.SizeInPoints = 7.5F;
            appearance10.ForeColor = System.Drawing.Color.White;
            this.ublbCopyrightNote.Appearance = appearance10;
            this.ublbCopyrightNote.Location = new System.Drawing.Point(19, 240);
            this.ublbCopyrightNote.Name = "ublbCopyrightNote";
            this.ublbCopyrightNote.Size = new System.Drawing.Size(445, 50);
            this.ublbCopyrightNote.TabIndex = 4;
            this.ublbCopyrightNote.Text = resources.GetString("ublbCopyrightNote.Text");
            // 
            // ulblCopyright
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.FontData.Name = "Arial";
            appearance11.FontData.SizeInPoints = 8F;
            appearance11.ForeColor = System.Drawing.Color.White;
            this.ulblCopyright.Appearance = appearance11;
            this.ulblCopyright.AutoSize = true;
            this.ulblCopyright.Location = new System.Drawing.Point(19, 354);
            this.ulblCopyright.Name = "ulblCopyright";
            this.ulblCopyright.Size = new System.Drawing.Size(125, 14);
            this.ulblCopyright.TabIndex = 5;
            this.ulblCopyright.Text = "Copyright © 2000 - 2008";
            this.ulblCopyright.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // uflblRENRATO
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.FontData.Name = "Arial";
            appearance12.FontData.SizeInPoints = 8F;
            appearance12.FontData.UnderlineAsString = "True";
            appearance12.ForeColor = System.Drawing.Color.White;
            this.uflblRENRATO.Appearance = appearance12;
            this.uflblRENRATO.AutoSize = true;
            this.uflblRENRATO.BaseURL = "http://www.vendor.example";
            appearance13.ForeColor = System.Drawing.Color.White;
            this.uflblRENRATO.LinkAppearance = appearance13;
            this.uflblRENRATO.Location = new System.Drawing.Point(204, 316);
            this.uflblRENRATO.Name = "uflblRENRATO";
            this.uflblRENRATO.Size = new System.Drawing.Size(77, 14);
            this.uflblRENRATO.TabIndex = 8;
            this.uflblRENRATO.TabStop = true;
            this.uflblRENRATO.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.uflblRENRATO.Value = "<a title=\"www.vendor.example\" href=\"http://www.vendor.example\">www.vendor.example</a>";
            this.uflblRENRATO.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.uflblRENRATO_LinkClicked);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.FontData.BoldAsString = "True";
            appearance14.FontData.Name = "Arial";
            appearance14.FontData.SizeInPoints = 9F;
            appearance14.ForeColor = System.Drawing.Color.White;
            appearance14.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance14;
            this.ultraLabel4.Location = new System.Drawing.Point(182, 59);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(282, 16);
            this.ultraLabel4.TabIndex = 11;
            this.ultraLabel4.Text = "Evaluation period expires on";
            this.ultraLabel4.WrapText = false;
            // 
            // ulblExpiryDate
            // 
            this.ulblExpiryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.FontData.Name = "Arial";
            appearance15.ForeColor = System.Drawing.Color.White;
            appearance15.TextHAlignAsString = "Right";
            this.ulblExpiryDate.Appearance = appearance15;
            this.ulblExpiryDate.Location = new System.Drawing.Point(182, 78);
            this.ulblExpiryDate.Name = "ulblExpiryDate";
            this.ulblExpiryDate.Size = new System.Drawing.Size(282, 16);
            this.ulblExpiryDate.TabIndex = 12;
            this.ulblExpiryDate.Text = "June 12 2008 - 40 days to go";
            // 
            // pnlRegistered
            // 
            this.pnlRegistered.BackColor = System.Drawing.Color.Transparent;
            this.pnlRegistered.Controls.Add(this.ultraLabel1);
            this.pnlRegistered.Controls.Add(this.ulblRegInfo);
            this.pnlRegistered.Controls.Add(this.ultraLabel2);
            this.pnlRegistered.Controls.Add(this.ulblViewOnly);
            this.pnlRegistered.Controls.Add(this.ultraLabel3);
            this.pnlRegistered.Controls.Add(this.ulblFullAccess);
            this.pnlRegistered.Location = new System.Drawing.Point(19, 98);
            this.pnlRegistered.Name = "pnlRegistered";
            this.pnlRegistered.Size = new System.Drawing.Size(445, 136);
            this.pnlRegistered.TabIndex = 13;
            // 
            // pnlEvaluation
            // 
            this.pnlEvaluation.BackColor = System.Drawing.Color.Transparent;
            this.pnlEvaluation.Controls.Add(this.ultraLabel5);
            this.pnlEvaluation.Location = new System.Drawing.Point(19, 98);
            this.pnlEvaluation.Name = "pnlEvaluation";
            this.pnlEvaluation.Size = new System.Drawing.Size(445, 136);
            this.pnlEvaluation.TabIndex = 14;
            // 
            // ultraLabel5
            // 
            appearance16.FontData.BoldAsString = "True";
            appearance16.ForeColor = System.Drawing.Color.White;
            appearance16.TextHAlignAsString = "Center";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance16;
            this.ultraLabel5.Location = new System.Drawing.Point(7, 7);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(430, 122);
            this.ultraLabel5.TabIndex = 0;
            this.ultraLabel5.Text = "Contact us at sales@vendor.example for sales related inquiries";
            this.ultraLabel5.UseMnemonic = false;
            // 
            // ubtnUpdateKey
            // 
            this.ubtnUpdateKey.Location = new System.Drawing.Point(389, 306);
            this.ubtnUpdateKey.Name = "ubtnUpdateKey";
            this.ubtnUpdateKey.Size = new System.Drawing.Size(75, 23);
            this.ubtnUpdateKey.TabIndex = 15;
            this.ubtnUpdateKey.Text = "Update Key";
            this.ubtnUpdateKey.Click += new System.EventHandler(this.ubtnUpdateKey_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CancelButton = this.ubtnClose;
            this.ClientSize = new System.Drawing.Size(485, 376);
            this.Controls.Add(this.ubtnUpdateKey);
            this.Controls.Add(this.ulblExpiryDate);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.uflblRENRATO);
            this.Controls.Add(this.ulblCopyright);
            this.Controls.Add(this.ublbCopyrightNote);
            this.Controls.Add(this.ulblVersion);
            this.Controls.Add(this.ulblEdition);
            this.Controls.Add(this.ubtnClose);
            this.Controls.Add(this.pnlRegistered);
            this.Controls.Add(this.pnlEvaluation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.pnlRegistered.ResumeLayout(false);
            this.pnlRegistered.PerformLayout();
            this.pnlEvaluation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
