/*
 * Builds the embedded panel where a user edits a destination profile: target folder, tags,
 * document type, one stack or many new stacks, document and stack links, share, restrict and
 * assign principals, and a security label. Initialize must run first. It places a borderless child
 * form in the given container, sets up controls by feature flag, fills the saved-profile combo
 * from the DB cache, creates a blank profile and only then attaches handlers. Every handler writes
 * edits straight into the shared moDestinationProfile, which the public properties read back, and
 * Load or a combo pick swaps that object and repaints the controls through RefreshControls. Saved
 * profiles are XML in the DB cache under the "DestinationProfile" category, found again by OID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using idms20;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UtilityDialogs;
using RENRATO.DMS.ActionFramework;

namespace RENRATO.DMS.FileTarget
{
    public class FileTargetPanel
    {
        // private constants
        private const int LinkType_Document = 1;
        private const int LinkType_Data = 2;

        // local objects
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private frmTargetPanel mfrmTargetPanel;
        private TableLayoutPanel mtblpnlDocLinks;
        private TableLayoutPanel mtblpnlDataLinks;
        private string msProfileFolder;
        /// <summary>
        /// The one profile every handler edits; Load and a combo selection replace it with another
        /// object rather than copying values into it.
        /// </summary>
        private DestinationProfile moDestinationProfile;
        /// <summary>
        /// Only when this is true and stack types are available does InitControls show the
        /// multiple-stacks checkbox and the configure button.
        /// </summary>
        private bool mbForBatchScan;

        /// <summary>
        /// Leaves every field null, so any property or Load call before Initialize dereferences a
        /// null profile or form.
        /// </summary>
        public FileTargetPanel()
        {
            moMetaDataMgr = null;
            moSDKWrapper = null;
            mfrmTargetPanel = null;
            mtblpnlDocLinks = null;
            mtblpnlDataLinks = null;
        }

        /// <summary>
        /// The setter updates the profile and mirrors the folder name into the text box; unlike
        /// RefreshControls it does not clear the box for an ID of 0.
        /// </summary>
        public UIEntityItem VirtualFolder
        {
            get { return moDestinationProfile.VirtualFolder; }

            set
            {
                moDestinationProfile.VirtualFolder = value;
                mfrmTargetPanel.utxtTargetFolder.Text = moDestinationProfile.VirtualFolder.EntityItemIDName;
            }
        }

        /// <summary>
        /// The setter mirrors the tags into the editor; user edits come back through
        /// uftxtTags_Leave.
        /// </summary>
        public string Tags
        {
            get { return moDestinationProfile.Tags; }
            set
            {
                moDestinationProfile.Tags = value;
                mfrmTargetPanel.uftxtTags.Value = moDestinationProfile.Tags;
            }
        }

        /// <summary>
        /// These getters read the live profile, so they reflect handler edits at once, with no save
        /// needed.
        /// </summary>
        public int DocumentType
        {
            get { return moDestinationProfile.DocumentType; }
        }

        public UIEntityItem Stack
        {
            get { return moDestinationProfile.Stack; }
        }

        public Boolean CreateMultipleNewStacks
        {
            get { return moDestinationProfile.CreateMultipleNewStacks; }
        }

        public int NewStackTypeCode
        {
            get { return moDestinationProfile.StackTypeCodeForNewStacks; }
        }

        public StackSeparationMode StackSeparatedBy
        {
            get { return moDestinationProfile.SeparateStacksBy; }
        }

        public int NumberofDocumentsPerStack
        {
            get { return moDestinationProfile.NumberofDocumentsPerStack; }
        }

        public int SecurityLabel
        {
            get { return moDestinationProfile.SecurityLabel; }
        }

        /// <summary>
        /// Replacing the list does not rebuild the link rows; they keep showing the old links until
        /// RefreshControls runs, for example through Load.
        /// </summary>
        public List<UIEntityItem> LinkedDocuments
        {
            get { return moDestinationProfile.DocumentLinks; }

            set { moDestinationProfile.DocumentLinks = value; }
        }

        public List<UIEntityItem> LinkedStacks
        {
            get { return moDestinationProfile.StackLinks; }

            set { moDestinationProfile.StackLinks = value; }
        }

        /// <summary>
        /// The Share and Restrict handlers replace these lists with new ones on OK, so a list
        /// fetched earlier may no longer be the profile's list.
        /// </summary>
        public List<CAce> ShareWith
        {
            get { return moDestinationProfile.ShareAceList; }
        }

        public List<CAce> RestrictFrom
        {
            get { return moDestinationProfile.RestrictAceList; }
        }

        public UIEntityItem AssignTo
        {
            get { return moDestinationProfile.AssignTo; }
        }

        /// <summary>
        /// poPanelContainer must be a Control, because it is cast to one to parent the form. The
        /// order matters: the wrapper and the batch flag are read by InitControls, and HookEvents
        /// comes after the profile is created because each handler dereferences it.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, Object poPanelContainer,
            Boolean pbForBatchScan)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;

            mbForBatchScan = pbForBatchScan;

            this.mfrmTargetPanel = new frmTargetPanel();
            this.mfrmTargetPanel.FormBorderStyle = FormBorderStyle.None;
            // A Form must have TopLevel off before it can be parented inside another control.
            this.mfrmTargetPanel.TopLevel = false;
            this.mfrmTargetPanel.Parent = (Control)poPanelContainer;
            this.mfrmTargetPanel.Dock = System.Windows.Forms.DockStyle.Fill;

            InitControls();
            msProfileFolder = moMetaDataMgr.SourcePath + "\\DestProfiles";
            FillDestinationProfiles();
            // Gives the panel a profile to edit before any Load; the empty XML string goes
            // straight to the DestinationProfile constructor.
            moDestinationProfile = new DestinationProfile(moSDKWrapper, string.Empty);
            HookEvents();
        }

        /// <summary>
        /// Controls are filled from the profile before the form is shown, so the user never sees
        /// stale values.
        /// </summary>
        public void Load(DestinationProfile poDestProfile)
        {
            moDestinationProfile = poDestProfile;
            RefreshControls();
            mfrmTargetPanel.Show();
        }

        /// <summary>
        /// Each section shows only if its bit is set in Global.FeatureAvailable; otherwise its
        /// labels and editors are hidden.
        /// </summary>
        private void InitControls()
        {
            // Destination Profile
            mfrmTargetPanel.ulblProfileHeader.Appearance.ForeColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderForecolor;
            mfrmTargetPanel.ulblProfileHeader.Appearance.BackColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientLight;
            mfrmTargetPanel.ulblProfileHeader.Appearance.BackColor2 = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientDark;
            mfrmTargetPanel.ulblProfileHeader.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            mfrmTargetPanel.ulblProfileHeader.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            mfrmTargetPanel.ulblProfileHeader.Appearance.BorderColor = Office2007ColorTable.Colors.GroupBoxBorderColorDark;

            // The combo's two right-hand buttons are save and remove;
            // ucmbDestinationProfile_EditorButtonClick tells them apart by the "Save" key.
            mfrmTargetPanel.ucmbDestinationProfile.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSave.png"];
            mfrmTargetPanel.ucmbDestinationProfile.ButtonsRight[1].Appearance.Image = Desktop.Images16.Images["icRemove.png"];

            // Target Folder
            mfrmTargetPanel.utxtTargetFolder.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSearch.png"];

            // Stacking Information
            if ((Global.FeatureAvailable & Features.StackTypes) > 0)
            {
                mfrmTargetPanel.utxtStack.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSearch.png"];

                if (true == mbForBatchScan)
                {
                    mfrmTargetPanel.uchkCreateMultipleStacks.Visible = true;
                    mfrmTargetPanel.ubtnConfigure.Visible = true;
                }
            }
            else
            {
                mfrmTargetPanel.ulblStack.Visible = false;
                mfrmTargetPanel.utxtStack.Visible = false;
            }

            // Document Information
            FillDocumentTypes(mfrmTargetPanel.ucmbDocumentTypes);

            // Document Links
            mfrmTargetPanel.ulblDocLinks.Appearance.ForeColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderForecolor;
            mfrmTargetPanel.ulblDocLinks.Appearance.BackColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientLight;
            mfrmTargetPanel.ulblDocLinks.Appearance.BackColor2 = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientDark;
            mfrmTargetPanel.ulblDocLinks.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            mfrmTargetPanel.ulblDocLinks.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            mfrmTargetPanel.ulblDocLinks.Appearance.BorderColor = Office2007ColorTable.Colors.GroupBoxBorderColorDark;
            // Each link section starts with one empty row, so the user has a lookup button to
            // click before any link exists.
            mtblpnlDocLinks = new TableLayoutPanel();
            InitLinkSection(mtblpnlDocLinks);
            mfrmTargetPanel.pnlDocLinks.Controls.Add(mtblpnlDocLinks);
            AddLinkRow(mtblpnlDocLinks, LinkType_Document);

            // The stack-link table is created only under this flag, so mtblpnlDataLinks stays null
            // otherwise; RefreshControls checks the same flag before refreshing it.
            if ((Global.FeatureAvailable & Features.StackTypes) > 0)
            {
                mfrmTargetPanel.ulblDataLinks.Appearance.ForeColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderForecolor;
                mfrmTargetPanel.ulblDataLinks.Appearance.BackColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientLight;
                mfrmTargetPanel.ulblDataLinks.Appearance.BackColor2 = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientDark;
                mfrmTargetPanel.ulblDataLinks.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
                mfrmTargetPanel.ulblDataLinks.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
                mfrmTargetPanel.ulblDataLinks.Appearance.BorderColor = Office2007ColorTable.Colors.GroupBoxBorderColorDark;
                mtblpnlDataLinks = new TableLayoutPanel();
                InitLinkSection(mtblpnlDataLinks);
                mfrmTargetPanel.pnlDataLinks.Controls.Add(mtblpnlDataLinks);
                AddLinkRow(mtblpnlDataLinks, LinkType_Data);
            }
            else
            {
                mfrmTargetPanel.ulblDataLinks.Visible = false;
                mfrmTargetPanel.pnlDataLinks.Visible = false;
            }

            // Security Information
            if ((Global.FeatureAvailable & Features.Security) > 0)
            {
                mfrmTargetPanel.utxtShare.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSearch.png"];
                mfrmTargetPanel.utxtRestrict.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSearch.png"];
                FillSecurityLabels();
            }
            else
            {
                mfrmTargetPanel.ulblShare.Visible = false;
                mfrmTargetPanel.utxtShare.Visible = false;
                mfrmTargetPanel.ulblRestrict.Visible = false;
                mfrmTargetPanel.utxtRestrict.Visible = false;
                mfrmTargetPanel.uebSecurity.Groups["SecurityLabel"].Visible = false;
            }

            if ((Global.FeatureAvailable & Features.Assign) > 0)
                mfrmTargetPanel.utxtAssign.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSearch.png"];
            else
            {
                mfrmTargetPanel.ulblAssign.Visible = false;
                mfrmTargetPanel.utxtAssign.Visible = false;
            }

            // In the Professional edition the share, assign and restrict group is captioned
            // "Assign".
            if ((Global.AppEdition == Editions.Professional) || (Global.AppEdition == Editions.Professional))
            {
                mfrmTargetPanel.uebSecurity.Groups["ShareAssignRestrict"].Text = "Assign";
            }
        }

        /// <summary>
        /// Column 0 stretches to fill the width for the link editor, and columns 1 and 2 size to
        /// their + and - buttons. Docking to the top with GrowAndShrink autosizing lets the table
        /// grow and shrink by rows inside its host panel.
        /// </summary>
        private void InitLinkSection(TableLayoutPanel ptblpnlLinks)
        {
            ptblpnlLinks.Dock = DockStyle.Top;
            ptblpnlLinks.ColumnCount = 3;
            ptblpnlLinks.ColumnStyles.Add(new ColumnStyle( SizeType.Percent, 100F));
            ptblpnlLinks.ColumnStyles.Add(new ColumnStyle( SizeType.AutoSize));
            ptblpnlLinks.ColumnStyles.Add(new ColumnStyle( SizeType.AutoSize));
            ptblpnlLinks.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            ptblpnlLinks.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ptblpnlLinks.AutoSize = true;
        }

        /// <summary>
        /// Both editor buttons on the profile combo go to one handler, which picks save or delete
        /// by button key.
        /// </summary>
        private void HookEvents()
        {
            mfrmTargetPanel.ucmbDestinationProfile.SelectionChangeCommitted += new EventHandler(ucmbDestinationProfile_SelectionChangeCommitted);
            mfrmTargetPanel.ucmbDestinationProfile.EditorButtonClick += new EditorButtonEventHandler(ucmbDestinationProfile_EditorButtonClick);

            mfrmTargetPanel.utxtTargetFolder.EditorButtonClick += new EditorButtonEventHandler(utxtTargetFolder_EditorButtonClick);
            mfrmTargetPanel.uftxtTags.Leave += new EventHandler(uftxtTags_Leave);

            mfrmTargetPanel.ucmbDocumentTypes.SelectionChangeCommitted += new EventHandler(ucmbDocumentTypes_SelectionChangeCommitted);

            mfrmTargetPanel.utxtStack.EditorButtonClick += new EditorButtonEventHandler(utxtStack_EditorButtonClick);
            mfrmTargetPanel.uchkCreateMultipleStacks.CheckedChanged += new EventHandler(uchkCreateMultipleStacks_CheckedChanged);
            mfrmTargetPanel.ubtnConfigure.Click += new EventHandler(ubtnConfigure_Click);

            mfrmTargetPanel.utxtShare.EditorButtonClick += new EditorButtonEventHandler(utxtShare_EditorButtonClick);
            mfrmTargetPanel.utxtRestrict.EditorButtonClick += new EditorButtonEventHandler(utxtRestrict_EditorButtonClick);
            mfrmTargetPanel.utxtAssign.EditorButtonClick += new EditorButtonEventHandler(utxtAssign_EditorButtonClick);

            mfrmTargetPanel.ucmbSecurityLabel.SelectionChangeCommitted += new EventHandler(ucmbSecurityLabel_SelectionChangeCommitted);
        }

        /// <summary>
        /// Each cache item adds its OID as the value and its ItemKey as the visible name; the OID
        /// later fetches the profile XML. A null or empty result leaves the combo empty.
        /// </summary>
        private void FillDestinationProfiles()
        {
            mfrmTargetPanel.ucmbDestinationProfile.Items.Clear();

            CCacheItems oCCacheItems = moSDKWrapper.GetDBCacheItems("DestinationProfile", string.Empty);
            if (oCCacheItems != null)
            {
                if (oCCacheItems.Count > 0)
                {
                    for (int i = 0; i < oCCacheItems.Count; i++)
                    {
                        CCacheItem oCCacheItem = oCCacheItems.Item(i);
                        mfrmTargetPanel.ucmbDestinationProfile.Items.Add(oCCacheItem.OID, oCCacheItem.ItemKey);
                    }
                }
            }
        }

        /// <summary>
        /// Document types listed in EntitiesWithRequiredFields are left out; each remaining item's
        /// value is the entity key saved as the profile's DocumentType.
        /// </summary>
        private void FillDocumentTypes(UltraComboEditor pcmbDocType)
        {
            pcmbDocType.Items.Clear();

            foreach (KeyValuePair<int, string> entityEntry in moSDKWrapper.DocTypeEntityList)
			{
                if (!moSDKWrapper.EntitiesWithRequiredFields.Contains(entityEntry.Key))
                {
                    pcmbDocType.Items.Add(entityEntry.Key, entityEntry.Value);
                }
			}
        }

        /// <summary>
        /// Only document-type labels are listed, with their OID as the value that RefreshControls
        /// matches against the profile's SecurityLabel.
        /// </summary>
        private void FillSecurityLabels()
        {
            mfrmTargetPanel.ucmbSecurityLabel.Items.Clear();

            CSecurityLabels poSecurityLabels = moSDKWrapper.GetSecurityLabels(null);

            for (int i = 0; i < poSecurityLabels.Count; i++)
            {
                CSecurityLabel labelObj = poSecurityLabels.Item(i);
                if (labelObj.LabelType == LabelTypeEnum.ltDocument)
                    mfrmTargetPanel.ucmbSecurityLabel.Items.Add(labelObj.OID, labelObj.Name);
            }
        }

        /// <summary>
        /// Pushes every profile field into the controls. Setting the checkbox can raise
        /// CheckedChanged, which also writes back into the profile.
        /// </summary>
        private void RefreshControls()
        {
            // Destination Target Folder, default folder
            if (moDestinationProfile.VirtualFolder.EntityItemID == 0)
            {
                mfrmTargetPanel.utxtTargetFolder.Clear();
            }
            else
            {
                mfrmTargetPanel.utxtTargetFolder.Text = moDestinationProfile.VirtualFolder.EntityItemIDName;
            }

            // Tags
            mfrmTargetPanel.uftxtTags.Value = moDestinationProfile.Tags;

            // Document Type
            ValueListItem item;
            // Global.InvalidObjectID means no type. A stored type missing from the combo, such as
            // one excluded for required fields, gets no match and the combo keeps its previous
            // selection.
            if (moDestinationProfile.DocumentType != Global.InvalidObjectID)
            {
                item = mfrmTargetPanel.ucmbDocumentTypes.Items.ValueList.FindByDataValue(moDestinationProfile.DocumentType);
                if (item != null)
                    mfrmTargetPanel.ucmbDocumentTypes.SelectedItem = item;
            }
            else
            {
                // None
                mfrmTargetPanel.ucmbDocumentTypes.SelectedIndex = -1;
            }

            // The user option to create a new stack for each file will override the Stack link option in the profile
            // If create mulitple stacks is not checked, then the Stack link (if specified) will be
            // selected.  
            if (moDestinationProfile.CreateMultipleNewStacks == false)
            {
                // If this changes the checkbox, the handler sets the flag false again and
                // re-enables the stack box.
                mfrmTargetPanel.uchkCreateMultipleStacks.Checked = false;
                if ((Global.FeatureAvailable & Features.StackTypes) > 0)
                {
                    // Only a stack with an ID above 0 is shown; otherwise the box is cleared.
                    if (moDestinationProfile.Stack.EntityItemID > 0)
                    {
                        mfrmTargetPanel.utxtStack.Value = moDestinationProfile.Stack.EntityItemIDName;
                    }
                    else
                    {
                        mfrmTargetPanel.utxtStack.Clear();
                    }
                }
            }
            else
            {
                // If this changes the checkbox, the handler keeps this profile's multi-stack
                // options, because the flag is already true, but empties the stack box and resets
                // the profile's Stack.
                mfrmTargetPanel.uchkCreateMultipleStacks.Checked = true;
            }

            RefreshLinks(moDestinationProfile.DocumentLinks, LinkType_Document);
            if ((Global.FeatureAvailable & Features.StackTypes) > 0)
            {
                // The stack-link table exists only when stack types are available, so it is
                // rebuilt only under the same check.
                RefreshLinks(moDestinationProfile.StackLinks, LinkType_Data);
            }

            mfrmTargetPanel.utxtShare.Value = GetUsersList(moDestinationProfile.ShareAceList);
            mfrmTargetPanel.utxtRestrict.Value = GetUsersList(moDestinationProfile.RestrictAceList);
            // The box is cleared first, so a profile with no assignee (ID 0) shows it empty.
            mfrmTargetPanel.utxtAssign.Clear();
            if (moDestinationProfile.AssignTo.EntityItemID > 0)
            {
                mfrmTargetPanel.utxtAssign.Value = moDestinationProfile.AssignTo.EntityItemIDName;
            }

            // Security label
            if (moDestinationProfile.SecurityLabel == 0)
            {
                mfrmTargetPanel.ucmbSecurityLabel.SelectedIndex = -1;
            }
            else
            {
                item = mfrmTargetPanel.ucmbSecurityLabel.Items.ValueList.FindByDataValue(moDestinationProfile.SecurityLabel);
                if (item != null)
                    mfrmTargetPanel.ucmbSecurityLabel.SelectedItem = item;
            }
        }

        /// <summary>
        /// Rebuilds one link table: it clears every row, then adds one row per link, each editor
        /// holding its UIEntityItem in Tag so remove and replace can find it in the profile list.
        /// Layout is suspended on the panel and the table so the rows are laid out once.
        /// </summary>
        private void RefreshLinks(List<UIEntityItem> poLinks, int piLinkType)
        {
            TableLayoutPanel loTableLayoutPanel = null;
            Panel loPanel = null;
            if (piLinkType == LinkType_Document)
            {
                loPanel = mfrmTargetPanel.pnlDocLinks;
                loTableLayoutPanel = mtblpnlDocLinks;
            }
            else
            {
                loPanel = mfrmTargetPanel.pnlDataLinks;
                loTableLayoutPanel = mtblpnlDataLinks;
            }

            loPanel.SuspendLayout();
            loTableLayoutPanel.SuspendLayout();
            if (loTableLayoutPanel.RowCount > 0)
            {
                for (int i = 0; i < loTableLayoutPanel.RowCount; i++)
                {
                    for (int j = 0; j < loTableLayoutPanel.ColumnCount; j++)
                    {
                        Control loControl = loTableLayoutPanel.GetControlFromPosition(j, i);
                        if (loControl != null)
                            loTableLayoutPanel.Controls.Remove(loControl);
                    }
                }
                // RowCount goes back to 0 so AddLinkRow starts again at row 0: the first call
                // raises it to 1 and fills row 0.
                loTableLayoutPanel.Controls.Clear();
                loTableLayoutPanel.RowCount = 0;
            }

            // An empty list still gets one blank row, so the section never has zero rows and
            // lubtnRemove_Click's one-row guard holds. Two links give RowCount 2.
            if (poLinks.Count == 0)
                AddLinkRow(loTableLayoutPanel, piLinkType);
            else
            {
                foreach (UIEntityItem loUIEntityItem in poLinks)
                {
                    UltraFormattedTextEditor ultraFormattedTextEditor1 = AddLinkRow(loTableLayoutPanel, piLinkType);
                    ultraFormattedTextEditor1.Value = loUIEntityItem.EntityItemIDName;
                    ultraFormattedTextEditor1.Tag = loUIEntityItem;
                }
            }

            loTableLayoutPanel.ResumeLayout();
            loPanel.ResumeLayout();
        }

        /// <summary>
        /// Joins principal names with a comma and no space, so two entries give "first,second" and
        /// an empty list gives an empty string.
        /// </summary>
        private string GetUsersList(List<CAce> poList)
        {
            System.Text.StringBuilder sbUsers = new System.Text.StringBuilder();
            if (poList.Count > 0)
            {
                foreach (CAce oAce in poList)
                {
                    if (sbUsers.Length > 0)
                        sbUsers.Append(",");

                    sbUsers.Append(oAce.SecurityPrincipal.Name);
                }
            }

            return sbUsers.ToString();
        }

        /// <summary>
        /// Builds one row: a link editor with a lookup button, then + and - buttons. All three
        /// buttons carry the link type in Tag for the shared handlers, and it returns the editor so
        /// RefreshLinks can fill its Value and Tag.
        /// </summary>
        private UltraFormattedTextEditor AddLinkRow(TableLayoutPanel poDstPanel, int piLinkType)
        {
            EditorButton loButton = new EditorButton();
            loButton.Appearance.Image = Desktop.Images16.Images["icSearch.png"];
            loButton.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            loButton.Tag = piLinkType;

            UltraFormattedTextEditor loFormattedTextEditor = new UltraFormattedTextEditor();
            loFormattedTextEditor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            loFormattedTextEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            // A null Tag marks a row with no link; the lookup and remove handlers check it before
            // touching the profile list.
            loFormattedTextEditor.Tag = null;
            loFormattedTextEditor.ButtonsRight.Add(loButton);
            loFormattedTextEditor.EditorButtonClick += new EditorButtonEventHandler(muftxtLinkBox_EditorButtonClick);

            UltraButton lubtnAdd = new UltraButton();
            lubtnAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lubtnAdd.Text = "+";
            lubtnAdd.Tag = piLinkType;
            lubtnAdd.Width = 20;
            lubtnAdd.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            lubtnAdd.Click += new EventHandler(lubtnAdd_Click);

            UltraButton lubtnRemove = new UltraButton();
            lubtnRemove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lubtnRemove.Text = "-";
            lubtnRemove.Tag = piLinkType;
            lubtnRemove.Width = 20;
            lubtnRemove.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            lubtnRemove.Click += new EventHandler(lubtnRemove_Click);

            // RowCount is raised first so the new row index is RowCount - 1: with two rows it
            // becomes 3 and the controls go into row 2.
            poDstPanel.RowCount++;
            poDstPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            TableLayoutPanelCellPosition loCellPos = new TableLayoutPanelCellPosition();
            loCellPos.Row = poDstPanel.RowCount - 1;
            loCellPos.Column = 0;
            poDstPanel.Controls.Add(loFormattedTextEditor);
            poDstPanel.SetCellPosition(loFormattedTextEditor, loCellPos);

            loCellPos.Column = 1;
            poDstPanel.Controls.Add(lubtnAdd);
            poDstPanel.SetCellPosition(lubtnAdd, loCellPos);

            loCellPos.Column = 2;
            poDstPanel.Controls.Add(lubtnRemove);
            poDstPanel.SetCellPosition(lubtnRemove, loCellPos);

            return loFormattedTextEditor;
        }

        /// <summary>
        /// Saves the current profile as XML under the name typed in the combo. A selected item
        /// counts as an overwrite and needs a Yes; a new name is added to the combo only after the
        /// cache returns a positive OID.
        /// </summary>
        private void SaveProfile()
        {
            UltraComboEditor loDestProfile = mfrmTargetPanel.ucmbDestinationProfile;
            // An empty name stops the save with a message and puts focus back on the combo.
            if (string.IsNullOrEmpty(loDestProfile.Text))
            {
				MessageBox.Show(StringRes.MustSpecifyDestinationProfileName, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				loDestProfile.Focus();
                return;
            }

            string lsName = loDestProfile.Text;
            bool lbExisting = (loDestProfile.SelectedIndex >= 0);
            if (lbExisting == true)
            {
                DialogResult ldr = MessageBox.Show(Global.R1(StringRes.ConfirmDestProfileOverwrite1, lsName), Global.AppNameVersion,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ldr == DialogResult.No)
                {
					loDestProfile.Focus();
                    return;
                }
            }

            string lsXML = moDestinationProfile.WriteProfileToXml();

            // The cache entry is keyed by the profile name together with the connector's OID,
            // under the "DestinationProfile" category.
            int liOID = moSDKWrapper.SetDBCacheValue(lsName, moSDKWrapper.DB.DBConnector.OID.ToString(),
                "DestinationProfile", lsXML);
            // A result of 0 or less shows no message and leaves the combo unchanged.
            if (liOID > 0)
            {
				MessageBox.Show(StringRes.ProfileSaveSuccessfully, Global.AppNameVersion, MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
				if (false == lbExisting)
                    loDestProfile.Items.Add(liOID, lsName);
            }
        }

        /// <summary>
        /// Deletes the selected profile by OID and removes its item only if the cache delete
        /// succeeds, then selects the item now at that index, or the last one. With three items,
        /// deleting index 2 leaves two, and the index drops to 1.
        /// </summary>
        private void DeleteProfile()
        {
            UltraComboEditor loDestProfile = mfrmTargetPanel.ucmbDestinationProfile;
            int liIndex = loDestProfile.SelectedIndex;
            if (liIndex >= 0)
            {
                int liOID = Convert.ToInt32(loDestProfile.SelectedItem.DataValue);
                if (moSDKWrapper.DeleteDBCacheValue(liOID))
                {
                    loDestProfile.Items.RemoveAt(liIndex);
                }
                if (loDestProfile.Items.Count > 0)
                {
                    if (liIndex >= loDestProfile.Items.Count)
                    {
                        liIndex = loDestProfile.Items.Count - 1; 
                    }
                    loDestProfile.SelectedIndex = liIndex;
                }
            }
        }

        /// <summary>
        /// A selection of -1, such as a typed name matching no item, leaves the current profile and
        /// its edits untouched.
        /// </summary>
        private void ucmbDestinationProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor ucmbDestinationProfile = (UltraComboEditor)sender;
            if (ucmbDestinationProfile.SelectedIndex == -1)
                return;

            int liOID = Convert.ToInt32(ucmbDestinationProfile.SelectedItem.DataValue);
            // The stored XML builds a new profile object, which replaces the old one before the
            // controls are repainted.
            string lsXML = moSDKWrapper.GetDBCacheValue(liOID);

            moDestinationProfile = new DestinationProfile(moSDKWrapper, lsXML);
            RefreshControls();
        }

        private void ucmbDestinationProfile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Any button other than the one keyed "Save" deletes.
            if (e.Button.Key == "Save")
            {
                SaveProfile();
            }
            else
            {
                DeleteProfile();
            }
        }

        /// <summary>
        /// Any dialog result other than Cancel applies the browser's SelectedFolder to the profile
        /// and shows its name.
        /// </summary>
        private void utxtTargetFolder_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor textEditor = (UltraTextEditor)sender;

            BrowseForVirtualFolder dVFBrowser = new BrowseForVirtualFolder();
            dVFBrowser.Initialize(moSDKWrapper);
            dVFBrowser.Load();

            DialogResult dr = dVFBrowser.ShowDialog(mfrmTargetPanel);
            if (dr == DialogResult.Cancel)
                return;

            moDestinationProfile.VirtualFolder = dVFBrowser.SelectedFolder;
            textEditor.Value = moDestinationProfile.VirtualFolder.EntityItemIDName;
            dVFBrowser = null;
        }

        /// <summary>
        /// Tags reach the profile only when focus leaves the editor, not on each keystroke.
        /// </summary>
        private void uftxtTags_Leave(object sender, EventArgs e)
        {
            RENRATOTagsTextBox loTags = (RENRATOTagsTextBox)sender;
            moDestinationProfile.Tags = loTags.Text;
        }

        /// <summary>
        /// Clearing the selection stores Global.InvalidObjectID, the value RefreshControls treats
        /// as no type.
        /// </summary>
        private void ucmbDocumentTypes_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor combo = (UltraComboEditor)sender;
            if (combo.SelectedIndex == -1)
            {
                moDestinationProfile.DocumentType = Global.InvalidObjectID;
                return;
            }

            moDestinationProfile.DocumentType = Convert.ToInt32(combo.SelectedItem.DataValue);
        }

        /// <summary>
        /// Refuses to open the lookup when no stack entity types exist; on OK only the first
        /// selected stack is used.
        /// </summary>
        private void utxtStack_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor loStack = (UltraTextEditor)sender;

            if (moSDKWrapper.StackEntityList.Count == 0)
            {
				MessageBox.Show(StringRes.MustHaveOneStackDefined, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
            }

            DialogResult dr = DialogResult.None;
            Lookup lookupDialog = new Lookup();
            lookupDialog.Initialize(moMetaDataMgr, moSDKWrapper, false);
            dr = lookupDialog.Load(LookupLookFor.Stacks, LookupContent.Records, null);
            if (dr == DialogResult.OK)
            {
                UIEntityItem loSelectedStack = lookupDialog.SelectedItems[0];
                loStack.Value = loSelectedStack.EntityItemIDName;
                moDestinationProfile.Stack = loSelectedStack;
            }
        }

        /// <summary>
        /// Checking the box clears the single-stack choice and resets the new-stack options to
        /// defaults: type code 0, split by document count, one document per stack. A profile
        /// loaded with multiple stacks on keeps its own options when RefreshControls checks the box.
        /// </summary>
        private void uchkCreateMultipleStacks_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor chk = (UltraCheckEditor)sender;
            if (chk.Checked)
            {
                mfrmTargetPanel.ubtnConfigure.Enabled = true;
                mfrmTargetPanel.utxtStack.Text = string.Empty;
                mfrmTargetPanel.utxtStack.Tag = null;
                mfrmTargetPanel.utxtStack.Enabled = false;

                if (moDestinationProfile.CreateMultipleNewStacks == false)
                {
                    moDestinationProfile.CreateMultipleNewStacks = true;
                    moDestinationProfile.StackTypeCodeForNewStacks = 0;
                    moDestinationProfile.SeparateStacksBy = StackSeparationMode.NumberOfDocuments;
                    moDestinationProfile.NumberofDocumentsPerStack = 1;
                }
                moDestinationProfile.Stack = new UIEntityItem();
            }
            else
            {
                // Unchecking only clears the flag: the profile keeps its stack type code and
                // separation options, and the stack box is re-enabled but stays empty until a new
                // stack is picked.
                moDestinationProfile.CreateMultipleNewStacks = false;
                mfrmTargetPanel.ubtnConfigure.Enabled = false;
                mfrmTargetPanel.utxtStack.Enabled = true;
            }
        }

        /// <summary>
        /// The dialog gets the profile to show its current options. On anything but Cancel the type
        /// code and separation mode are copied back, but documents per stack is updated only when
        /// separating by document count, so other modes keep the old count.
        /// </summary>
        private void ubtnConfigure_Click(object sender, EventArgs e)
        {
            frmMultipleStackOptions frmDlg = new frmMultipleStackOptions(moSDKWrapper, moDestinationProfile);
            if (frmDlg.ShowDialog() == DialogResult.Cancel)
                return;

            moDestinationProfile.StackTypeCodeForNewStacks = frmDlg.SelectedStackTypeCode;
            moDestinationProfile.SeparateStacksBy = frmDlg.SeparateStacksBy;
            if (frmDlg.SeparateStacksBy == StackSeparationMode.NumberOfDocuments)
            {
                moDestinationProfile.NumberofDocumentsPerStack =  frmDlg.NumberofDocsPerStack;
            }
        }

        /// <summary>
        /// Fills the clicked row with a looked-up document or stack and appends it to the matching
        /// profile list, in place of the link the row held.
        /// </summary>
        private void muftxtLinkBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraFormattedTextEditor loFormattedTextEditor = (UltraFormattedTextEditor)sender;

            // The button's Tag holds the link type that AddLinkRow stored when it built this row.
            int liLinkType = Convert.ToInt32(e.Button.Tag);
            List<UIEntityItem> loLinksList = null;

            // Stack links need at least one stack entity type, so the lookup is refused with a
            // message when there are none.
            if (liLinkType == LinkType_Data)
            {
                if (moSDKWrapper.StackEntityList.Count == 0)
                {
					MessageBox.Show(StringRes.MustHaveOneStackDefined, Global.AppNameVersion, MessageBoxButtons.OK, 
						MessageBoxIcon.Asterisk);
					return;
                }
            }

            DialogResult dr = DialogResult.None;

 
            Lookup lookupDialog = new Lookup();
            lookupDialog.Initialize(moMetaDataMgr, moSDKWrapper, false);

            // Document rows may look up documents or folders; stack rows look up stacks.
            // loLinksList is the profile's own list for that section.
            if (liLinkType == LinkType_Document)
            {
                loLinksList = moDestinationProfile.DocumentLinks;
                dr = lookupDialog.Load( LookupLookFor.Documents | LookupLookFor.Folder,  LookupContent.Records, null);
            }
            else
            {

                loLinksList = moDestinationProfile.StackLinks;
                dr = lookupDialog.Load( LookupLookFor.Stacks, LookupContent.Records, null);
            }

            if (dr == DialogResult.OK)
            {
                // Only the first selected item becomes the link.
                UIEntityItem loLink = lookupDialog.SelectedItems[0];
                // A row that already holds a link gives it up for the new one.
                if (loFormattedTextEditor.Tag != null)
                    loLinksList.Remove((UIEntityItem)loFormattedTextEditor.Tag);
                loFormattedTextEditor.Value = loLink.EntityItemIDName;
                loFormattedTextEditor.Tag = loLink;
                loLinksList.Add(loLink);
            }
        }

        /// <summary>
        /// Adds a blank row at the end of the section whatever row's + was clicked; the profile's
        /// list is unchanged until a link is looked up in that row.
        /// </summary>
        private void lubtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                UltraButton lubtnAdd = (UltraButton)sender;
                TableLayoutPanel loTableLayoutPanel = null;
                Panel loPanel = null;

                int liLinkType = Convert.ToInt32(lubtnAdd.Tag);
                if (liLinkType == LinkType_Document)
                {
                    loPanel = mfrmTargetPanel.pnlDocLinks;
                    loTableLayoutPanel = mtblpnlDocLinks;
                }
                else
                {
                    loPanel = mfrmTargetPanel.pnlDataLinks;
                    loTableLayoutPanel = mtblpnlDataLinks;
                }

                loPanel.SuspendLayout();
                loTableLayoutPanel.SuspendLayout();
                AddLinkRow(loTableLayoutPanel, liLinkType);
                loTableLayoutPanel.ResumeLayout();
                loPanel.ResumeLayout();
            }
            catch (Exception Err)
            {
                lanromexException oErr = new lanromexException(Err.Message, Err.Source, Err);
                ErrorDisplay.ShowError(oErr);
            }
        }

        /// <summary>
        /// Removes the clicked row: its three controls come out of the table, its link leaves the
        /// profile list, and each later row moves up one. With rows 0 to 2 and row 1 removed, row 2
        /// becomes row 1 and RowCount falls from 3 to 2.
        /// </summary>
        private void lubtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                UltraButton lubtnRemove = (UltraButton)sender;
                TableLayoutPanel loTableLayoutPanel = null;
                Panel loPanel = null;
                List<UIEntityItem> loLinksList = null;

                UIEntityItem loEntityItem = new UIEntityItem();
                int liLinkType = Convert.ToInt32(lubtnRemove.Tag);
                if (liLinkType == LinkType_Document)
                {
                    loPanel = mfrmTargetPanel.pnlDocLinks;
                    loTableLayoutPanel = mtblpnlDocLinks;
                    loLinksList = moDestinationProfile.DocumentLinks;
                }
                else
                {
                    loPanel = mfrmTargetPanel.pnlDataLinks;
                    loTableLayoutPanel = mtblpnlDataLinks;
                    loLinksList = moDestinationProfile.StackLinks;
                }

                // The last remaining row is never removed, and the return comes before
                // SuspendLayout, so no layout suspension is left unbalanced.
                if (loTableLayoutPanel.RowCount == 1)
                    return;

                loPanel.SuspendLayout();
                loTableLayoutPanel.SuspendLayout();
                TableLayoutPanelCellPosition pos = loTableLayoutPanel.GetPositionFromControl(lubtnRemove);
                int liCurRow = pos.Row;
                for (int j = 0; j < loTableLayoutPanel.ColumnCount; j++)
                {
                    Control loControl = loTableLayoutPanel.GetControlFromPosition(j, liCurRow);
                    if (loControl != null)
                    {
                        // Only the editor in column 0 carries the linked item in its Tag; a blank
                        // row leaves loEntityItem as the placeholder created above.
                        if ((j == 0) && (loControl.Tag != null))
                        {
                            loEntityItem = (UIEntityItem)loControl.Tag;
                        }
                        loTableLayoutPanel.Controls.Remove(loControl);
                    }
                }
                // The ID check keeps a blank row's placeholder from being looked up in the list.
                if (loEntityItem.EntityItemID > 0)
                {
                    loLinksList.Remove(loEntityItem);
                }

                // Each control in row i + 1 moves into row i, working downward from the removed
                // row so no cell is taken twice.
                for (int i = liCurRow; i < loTableLayoutPanel.RowCount; i++)
                {
                    for (int j = 0; j < loTableLayoutPanel.ColumnCount; j++)
                    {
                        Control loControl = loTableLayoutPanel.GetControlFromPosition(j, i+1);
                        if (loControl != null)
                        {
                            pos.Column = j;
                            pos.Row = i;
                            loTableLayoutPanel.SetCellPosition(loControl, pos);
                        }
                    }
                }

                loTableLayoutPanel.RowCount--;
                loTableLayoutPanel.ResumeLayout();
                loPanel.ResumeLayout();
            }
            catch (Exception Err)
            {
                lanromexException oErr = new lanromexException(Err.Message, Err.Source, Err);
                ErrorDisplay.ShowError(oErr);
            }
        }

        /// <summary>
        /// The Share dialog starts from the profile's list. On OK the list is replaced by the
        /// selected entries and the box shows their names; any other result changes nothing.
        /// </summary>
        private void utxtShare_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor loTextEditor = (UltraTextEditor)sender;

            Share loShare = new Share();
            loShare.Initialize(moMetaDataMgr, moSDKWrapper);
            loShare.Load(moDestinationProfile.ShareAceList);

            DialogResult dr = loShare.ShowDialog(null);
            if (dr == DialogResult.OK)
            {
                moDestinationProfile.ShareAceList = loShare.SelectedShareAces;
                loTextEditor.Value = GetUsersList(moDestinationProfile.ShareAceList);
            }
        }

        /// <summary>
        /// Same flow as sharing, for the restrict list: the dialog is preloaded, and on OK the list
        /// is replaced and the names shown.
        /// </summary>
        private void utxtRestrict_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor loTextEditor = (UltraTextEditor)sender;

            Restrict loRestrict = new Restrict();
            loRestrict.Initialize(moMetaDataMgr, moSDKWrapper);
            loRestrict.Load(moDestinationProfile.RestrictAceList);

            DialogResult dr = loRestrict.ShowDialog(null);
            if (dr == DialogResult.OK)
            {
                moDestinationProfile.RestrictAceList = loRestrict.SelectedRestrictAces;
                loTextEditor.Value = GetUsersList(moDestinationProfile.RestrictAceList);
            }
        }

        /// <summary>
        /// The lookup is preloaded with the current assignee when its ID is above 0, and searches
        /// security principals and roles.
        /// </summary>
        private void utxtAssign_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor lsTextEditor = (UltraTextEditor)sender;

            Lookup lookupDialog = new Lookup();
            lookupDialog.Initialize(moMetaDataMgr, moSDKWrapper, true);
            if (moDestinationProfile.AssignTo.EntityItemID > 0)
                lookupDialog.InitialSelectedItems.Add(moDestinationProfile.AssignTo);

            DialogResult ldr = lookupDialog.Load(LookupLookFor.SecurityPrincipals | LookupLookFor.Roles, 
                 LookupContent.Records, null);

            if (ldr == DialogResult.OK)
            {
                // Only the first selected item becomes the assignee.
                moDestinationProfile.AssignTo = lookupDialog.SelectedItems[0];
                lsTextEditor.Text = moDestinationProfile.AssignTo.EntityItemIDName;
            }
        }

        /// <summary>
        /// Clearing the selection stores 0, the value RefreshControls treats as no label.
        /// </summary>
        private void ucmbSecurityLabel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor combo = (UltraComboEditor)sender;
            if (combo.SelectedIndex == -1)
            {
                moDestinationProfile.SecurityLabel = 0;
                return;
            }

            moDestinationProfile.SecurityLabel = Convert.ToInt32(combo.SelectedItem.DataValue);
        }
    }
}
