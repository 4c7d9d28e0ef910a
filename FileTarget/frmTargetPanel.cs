/*
 * Lays out the destination settings as a scrolling column of fixed rows built in code. The column
 * holds a profile combo, label-and-editor rows for folder, tags, document type and stack, two link
 * panels, and an explorer bar with the security editors. AddHeader and AddRow place each control
 * at a running top offset and return the next one, so reordering rows means reordering the calls.
 * The Browse, Save and Remove editor buttons added here have no handlers in this class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.FileTarget
{
    /// <summary>
    /// The destination settings that FileTargetPanel hosts and fills: the saved profile, target
    /// folder, tags, document type, stack, document and data links, and the security settings
    /// (share, restrict, assign, security label). The controls are public, as FileTargetPanel
    /// reads and hooks them.
    /// </summary>
    public class frmTargetPanel : frmBase
    {
        #region Controls
        public UltraLabel ulblProfileHeader;
        public UltraComboEditor ucmbDestinationProfile;
        public UltraLabel ulblTargetFolder;
        public UltraTextEditor utxtTargetFolder;
        public UltraLabel ulblTags;
        public RENRATOTagsTextBox uftxtTags;
        public UltraLabel ulblDocumentType;
        public UltraComboEditor ucmbDocumentTypes;
        public UltraLabel ulblStack;
        public UltraTextEditor utxtStack;
        public UltraCheckEditor uchkCreateMultipleStacks;
        public UltraButton ubtnConfigure;
        public UltraLabel ulblDocLinks;
        public Panel pnlDocLinks;
        public UltraLabel ulblDataLinks;
        public Panel pnlDataLinks;
        public UltraExplorerBar uebSecurity;
        public UltraLabel ulblShare;
        public UltraTextEditor utxtShare;
        public UltraLabel ulblRestrict;
        public UltraTextEditor utxtRestrict;
        public UltraLabel ulblAssign;
        public UltraTextEditor utxtAssign;
        public UltraLabel ulblSecurityLabel;
        public UltraComboEditor ucmbSecurityLabel;
        #endregion

        #region Constructor(s)
        public frmTargetPanel()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Mono's modal loop disables every open form, this one too when it sits inside the dialog
        /// being shown; as a child it stays enabled while its parent is.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Setting Enabled back to true raises this event again with Enabled true, and that
            // second call reaches the base handler.
            if (!Enabled && !TopLevel && Parent != null && Parent.Enabled)
            {
                Enabled = true;
                return;
            }
            base.OnEnabledChanged(e);
        }

        /// <summary>Puts a label and its editor on one row, the editor taking the rest of the width.</summary>
        private static int AddRow(Control poParent, Label poLabel, string psText, Control poEditor, int piTop)
        {
            poLabel.Text = psText;
            poLabel.Location = new Point(4, piTop + 3);
            poLabel.Size = new Size(84, 18);
            poEditor.Location = new Point(90, piTop);
            // The editor starts at x 90 and leaves 4 pixels on the right, so in a 300-wide parent
            // it is 206 wide. The right anchor keeps it stretching with the parent.
            poEditor.Size = new Size(poParent.ClientSize.Width - 94, 21);
            poEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            poParent.Controls.Add(poLabel);
            poParent.Controls.Add(poEditor);
            // 26 is the 21-pixel editor plus a 5-pixel gap.
            return piTop + 26;
        }

        /// <summary>A section header across the whole width.</summary>
        private static int AddHeader(Control poParent, UltraLabel poLabel, string psText, int piTop)
        {
            poLabel.Text = psText;
            poLabel.Location = new Point(0, piTop);
            poLabel.Size = new Size(poParent.ClientSize.Width, 20);
            poLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            poParent.Controls.Add(poLabel);
            // A header takes 20 pixels plus a 4-pixel gap.
            return piTop + 24;
        }

        /// <summary>
        /// Rows start at top 0 and advance by the offsets AddHeader and AddRow return. The profile
        /// combo, the stack's extra row and each link panel advance liTop by hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.ulblProfileHeader = new UltraLabel();
            this.ucmbDestinationProfile = new UltraComboEditor();
            this.ulblTargetFolder = new UltraLabel();
            this.utxtTargetFolder = new UltraTextEditor();
            this.ulblTags = new UltraLabel();
            this.uftxtTags = new RENRATOTagsTextBox(null);
            this.ulblDocumentType = new UltraLabel();
            this.ucmbDocumentTypes = new UltraComboEditor();
            this.ulblStack = new UltraLabel();
            this.utxtStack = new UltraTextEditor();
            this.uchkCreateMultipleStacks = new UltraCheckEditor();
            this.ubtnConfigure = new UltraButton();
            this.ulblDocLinks = new UltraLabel();
            this.pnlDocLinks = new Panel();
            this.ulblDataLinks = new UltraLabel();
            this.pnlDataLinks = new Panel();
            this.uebSecurity = new UltraExplorerBar();
            this.ulblShare = new UltraLabel();
            this.utxtShare = new UltraTextEditor();
            this.ulblRestrict = new UltraLabel();
            this.utxtRestrict = new UltraTextEditor();
            this.ulblAssign = new UltraLabel();
            this.utxtAssign = new UltraTextEditor();
            this.ulblSecurityLabel = new UltraLabel();
            this.ucmbSecurityLabel = new UltraComboEditor();
            this.SuspendLayout();
            this.ClientSize = new Size(300, 560);
            this.AutoScroll = true;

            this.ucmbDestinationProfile.ButtonsRight.Add(new EditorButton("Save"));
            this.ucmbDestinationProfile.ButtonsRight.Add(new EditorButton("Remove"));
            this.utxtTargetFolder.ButtonsRight.Add(new EditorButton("Browse"));
            this.ucmbDocumentTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.utxtStack.ButtonsRight.Add(new EditorButton("Browse"));
            this.uchkCreateMultipleStacks.Text = "Create multiple stacks";
            this.uchkCreateMultipleStacks.Visible = false;
            this.ubtnConfigure.Text = "Configure...";
            this.ubtnConfigure.Visible = false;
            this.utxtShare.ButtonsRight.Add(new EditorButton("Browse"));
            this.utxtRestrict.ButtonsRight.Add(new EditorButton("Browse"));
            this.utxtAssign.ButtonsRight.Add(new EditorButton("Browse"));
            this.ucmbSecurityLabel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;

            int liTop = AddHeader(this, this.ulblProfileHeader, "Destination Profile", 0);
            this.ucmbDestinationProfile.Location = new Point(4, liTop);
            this.ucmbDestinationProfile.Size = new Size(292, 21);
            this.ucmbDestinationProfile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.ucmbDestinationProfile);
            liTop += 28;
            liTop = AddRow(this, this.ulblTargetFolder, "Target folder:", this.utxtTargetFolder, liTop);
            liTop = AddRow(this, this.ulblTags, "Tags:", this.uftxtTags, liTop);
            liTop = AddRow(this, this.ulblDocumentType, "Document type:", this.ucmbDocumentTypes, liTop);
            liTop = AddRow(this, this.ulblStack, "Stack:", this.utxtStack, liTop);
            this.uchkCreateMultipleStacks.Location = new Point(90, liTop);
            this.uchkCreateMultipleStacks.Size = new Size(130, 21);
            this.ubtnConfigure.Location = new Point(222, liTop);
            this.ubtnConfigure.Size = new Size(74, 21);
            this.Controls.Add(this.uchkCreateMultipleStacks);
            this.Controls.Add(this.ubtnConfigure);
            liTop += 26;

            liTop = AddHeader(this, this.ulblDocLinks, "Document Links", liTop);
            this.pnlDocLinks.Location = new Point(0, liTop);
            this.pnlDocLinks.Size = new Size(300, 60);
            this.pnlDocLinks.AutoScroll = true;
            this.pnlDocLinks.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.pnlDocLinks);
            liTop += 64;
            liTop = AddHeader(this, this.ulblDataLinks, "Data Links", liTop);
            this.pnlDataLinks.Location = new Point(0, liTop);
            this.pnlDataLinks.Size = new Size(300, 60);
            this.pnlDataLinks.AutoScroll = true;
            this.pnlDataLinks.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.pnlDataLinks);
            liTop += 64;

            UltraExplorerBarGroup loShareGroup = new UltraExplorerBarGroup("ShareAssignRestrict", "Share, Restrict and Assign");
            UltraExplorerBarGroup loLabelGroup = new UltraExplorerBarGroup("SecurityLabel", "Security Label");
            this.uebSecurity.Location = new Point(0, liTop);
            this.uebSecurity.Size = new Size(300, 150);
            this.uebSecurity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uebSecurity.Groups.Add(loShareGroup);
            this.uebSecurity.Groups.Add(loLabelGroup);
            loShareGroup.Container.ClientSize = new Size(300, 80);
            loLabelGroup.Container.ClientSize = new Size(300, 80);
            int liRow = AddRow(loShareGroup.Container, this.ulblShare, "Share:", this.utxtShare, 2);
            liRow = AddRow(loShareGroup.Container, this.ulblRestrict, "Restrict:", this.utxtRestrict, liRow);
            AddRow(loShareGroup.Container, this.ulblAssign, "Assign to:", this.utxtAssign, liRow);
            AddRow(loLabelGroup.Container, this.ulblSecurityLabel, "Label:", this.ucmbSecurityLabel, 2);
            this.Controls.Add(this.uebSecurity);

            this.Name = "frmTargetPanel";
            this.Text = "Destination";
            this.ResumeLayout(false);
        }
    }
}
