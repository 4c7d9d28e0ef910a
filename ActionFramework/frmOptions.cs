/*
 * Edits two kinds of settings in one dialog: the logged-in user's options, held by the metadata
 * manager, and repository-wide settings, held by the SDK wrapper. The constructor wires the
 * navigation controller and the PDF choices. The Load handler fills the section list, the
 * navigation tree, the scanner list and the file types, hides groups by edition and privilege, and
 * only then calls PaintOptions to copy stored values into the controls. The section list swaps
 * which of the three panels is visible. OK runs ValidateData, writes every control back, and
 * closes only if validation passed and no lanromexException was raised; Cancel writes nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;

using idms20;

using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.OCRFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.MetaDataFramework;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Options dialog. It reads the user's options and the repository settings into the controls,
    /// validates them, and writes them back on OK.
    /// </summary>
    public class frmOptions : frmBase
    {
        /// <summary>
        /// Holds the user's system options and the file viewer list; PaintOptions reads them and
        /// ubtnOK_Click writes them back.
        /// </summary>
        private MetaDataManager moMetaDataMgr;
        /// <summary>
        /// Source and target of the repository-wide settings, and of the logged-in user's
        /// privileges.
        /// </summary>
        private SDKWrapper moSDKWrapper;
        /// <summary>
        /// Drives the navigation tree in uebNavigation; its SelectedNodePath becomes the startup
        /// node when Specific node is chosen.
        /// </summary>
        private INavigationController moNavController;
        private string msCurrentlyLoggedInUserID;

        /// <summary>
        /// Section list on the left; its item keys pick which of the three option panels is shown.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ulsvOptions;
        private System.Windows.Forms.Panel pnlUserOptions;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnHelp;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxCheckoutFolder;
        private Infragistics.Win.Misc.UltraLabel ulblCheckoutFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCheckoutFolder;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxDetailsPane;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkShowPreviewPane;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAutoPreview;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// Index 0 is the fixed Use last used scan device entry; the rest are source names reported
        /// by EZTwain.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDefaultScanDevice;
        private Infragistics.Win.Misc.UltraLabel ulblDefaultScanDevice;
        private Infragistics.Win.Misc.UltraLabel ulblPreviewFileTypes;
        /// <summary>
        /// One checkable row per file extension, keyed by the extension.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ulsvFileTypes;
        private System.Windows.Forms.Panel pnlSystemOptions;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxLanguage;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.Misc.UltraLabel ulblAdditionalLanguage;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbAdditionalLanguage;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxListPane;
        private Infragistics.Win.Misc.UltraLabel ulblItemsPerPage;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneItemsPerPage;
        private System.Windows.Forms.Panel pnlDBOptions;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxEventAuditing;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkEnableEventAudit;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxEncryption;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAutoEncryptOnCheckin;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkEnableDocumentEncryption;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFullTextSearch;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAutoExtractTextOnCheckin;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxVersioning;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkEnableDocumentVersioning;
        private Infragistics.Win.Misc.UltraLabel ulblVersionLabel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAutoVersionOnCheckin;
        /// <summary>
        /// Range is 1 to 999; it is enabled only while uchkVersionsLimit is checked.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneVersionsLimit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkVersionsLimit;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxStartup;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebNavigation;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosDefaultNode;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxExtractIndex;
        /// <summary>
        /// The option index is the OCREngine value: 0 is the built-in engine and 1 is the engine
        /// that ValidateData tests by building an OfficeOCR.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosOCR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private UltraGroupBox ugpbxPDFViewOptions;
        /// <summary>
        /// Holds the two PDFViewingOptions items added in the constructor.
        /// </summary>
        private UltraOptionSet uosPDFViewer;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only wiring happens here; nothing is read from the stored options until frmOptions_Load,
        /// so the controls keep their designer values until then.
        /// </summary>
        public frmOptions(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;

            //Hide the arrows granting the user the ability to see sections of the list that are currently hidden.
            uebNavigation.CreationFilter = new RemoveNavigationOverflowButtonAreaCreationFilter();

            // Get the navigation controller
            moNavController = ControllerClassFactory.CreateNavigationController();
            // The controller is bound to uebNavigation here, but it is loaded and painted only in
            // frmOptions_Load.
            moNavController.Initialize(moMetaDataMgr, moSDKWrapper, null, uebNavigation);
            // The handler always clears Cancel, so no item in this dialog's tree is kept from
            // expanding.
            moNavController.ItemExpanding += new EventHandler<NavigationItemBeforeExpandEventArgs>(moNavController_ItemExpanding);

            //populate the PDFViewingoptons combos
            uosPDFViewer.Items.Clear();
            // These items replace the two designer items. Their DataValue is the PDFViewingOptions
            // value itself, which PaintOptions looks up with FindByDataValue and ubtnOK_Click
            // casts back. The order also matters, because PaintOptions falls back to the last
            // item, All PDF files.
            uosPDFViewer.Items.Add(PDFViewingOptions.ShowOnlyAppCreatedPDFInViewer, StringRes.PDFFilesCreatedUsing + " " + Global.AppName);
            uosPDFViewer.Items.Add(PDFViewingOptions.ShowAllPDFInViewer, StringRes.AllPDFFiles);
        }

        /// <summary>
        /// Fills the scanner combo: the fixed "last used" entry first, then each TWAIN source name
        /// reported by EZTwain.
        /// </summary>
        private void FillScannerNames()
        {
            // This entry must stay first; index 0 means "no specific device" both when painting
            // and when saving.
            ucmbDefaultScanDevice.Items.Add("Use last used scan device");
            Dosadi.EZTwain.EZTwain.SetVendorKey("EXAMPLE VENDOR NAME", 0);

            Dosadi.EZTwain.EZTwain.SetAppTitle(Global.AppNameVersion);
            // If the source list cannot be read, the combo keeps only the fixed first entry.
            bool bRes = Dosadi.EZTwain.EZTwain.GetSourceList();
            if (bRes == true)
            {
                // The same builder is reused for each name the loop reads.
                StringBuilder sName = new StringBuilder(32);

                bRes = Dosadi.EZTwain.EZTwain.GetNextSourceName(sName);
                // The loop adds names while GetNextSourceName returns true, reading each one from
                // the builder it has just filled.
                while (bRes)
                {
                    // Names are added in the order EZTwain reports them, after the fixed entry, so
                    // each source's combo index is one more than its position in that list.
                    ucmbDefaultScanDevice.Items.Add(sName.ToString());
                    bRes = Dosadi.EZTwain.EZTwain.GetNextSourceName(sName);
                }
            }
        }

        /// <summary>
        /// Adds one checked or unchecked row per known file extension, keyed by the extension.
        /// </summary>
        private void FillFileTypes()
        {
            UltraListViewItem item = null;
            foreach (FileTypeInfo fileTypeInfo in moMetaDataMgr.FileViewerCollection.FileTypeList.Values)
            {
                // Key and text are both the extension, so ubtnOK_Click can look the entry up again
                // by item key; rows follow the order of the collection's Values.
                item = this.ulsvFileTypes.Items.Add(fileTypeInfo.FileExt, fileTypeInfo.FileExt);
                // The checkbox mirrors the stored Preview flag; ubtnOK_Click writes the check
                // state back into Preview.
                item.CheckState = fileTypeInfo.Preview ? CheckState.Checked : CheckState.Unchecked;
                item.Appearance.Image = FileFolderIcon.GetFileIconFromExtension(fileTypeInfo.FileExt, IconSize.Small);
            }
        }

        /// <summary>
        /// Copies the stored options into the controls. Control order matters where a
        /// CheckedChanged handler resets dependent controls.
        /// </summary>
        private void PaintOptions()
        {
            //Open the Last Selected Node
            if (moMetaDataMgr.LoggedInUserSystemOptions.UseLastSelectedNode)
            {
                // Index 0 is "Last selected node" and index 1 is "Specific node", the same order
                // ubtnOK_Click relies on.
                uosDefaultNode.CheckedIndex = 0;
            }
            else
            {
                uosDefaultNode.CheckedIndex = 1;
            }

            int iItemsPerPage = moMetaDataMgr.LoggedInUserSystemOptions.ItemsPerPage;
            // A stored -1 is shown as 0 so it fits the editor's range of 0 to 1000; ubtnOK_Click
            // turns 0 back into -1.
            if (iItemsPerPage == -1)
            {
                iItemsPerPage = 0;
            }

            // Example: a stored 250 shows as 250, and a stored -1 shows as 0.
            uneItemsPerPage.Value = iItemsPerPage;
            uchkShowPreviewPane.Checked = moMetaDataMgr.LoggedInUserSystemOptions.ShowDetailsPane;
            uchkAutoPreview.Checked = moMetaDataMgr.LoggedInUserSystemOptions.AutoPreviewDocuments;
            // The checkout folder is loaded for every edition, but only the Enterprise editions
            // validate and save it.
            utxtCheckoutFolder.Text = moMetaDataMgr.LoggedInUserSystemOptions.CheckoutFolder;
            uosOCR.CheckedIndex = (int)moMetaDataMgr.LoggedInUserSystemOptions.OCREngineToUse;

            // The stored option is matched by data value. If no item carries it, CheckedIndex is
            // set to Count - 1, so with two items the second one, All PDF files, is checked.
            ValueListItem itmPDFOption = uosPDFViewer.Items.ValueList.FindByDataValue(moMetaDataMgr.LoggedInUserSystemOptions.PDFViewingOption);
            if (itmPDFOption != null)
            {
                uosPDFViewer.CheckedItem = itmPDFOption;
            }
            else
            {
                uosPDFViewer.CheckedIndex = uosPDFViewer.Items.Count - 1;
            }

            string sScanDevice = moMetaDataMgr.LoggedInUserSystemOptions.DefaultScanDevice;
            // Starts at 0, the Use last used scan device entry, so an empty name or no match
            // selects that entry; for example, a stored scanner a matches an entry shown as
            // Scanner A.
            int index = 0;
            // The name is matched against the display text without regard to case, and the first
            // match wins. If nothing matches, the first entry is selected.
            if (!String.IsNullOrEmpty(sScanDevice))
            {
                for (int i = 0; i < ucmbDefaultScanDevice.Items.Count; i++)
                {
                    ValueListItem vlItem = ucmbDefaultScanDevice.Items[i];
                    if (String.Compare(sScanDevice, vlItem.DisplayText, true) == 0)
                    {
                        index = i;
                        break;
                    }
                }
            }
            // Assigned once after the loop, to the matched index or to entry 0.
            ucmbDefaultScanDevice.SelectedIndex = index;

            // Setting this box fires uchkEnableDocumentVersioning_CheckedChanged, which enables
            // the auto-version and limit boxes that start disabled, so it must come before them.
            uchkEnableDocumentVersioning.Checked = moSDKWrapper.DocumentVersioning;
            // With versioning off, the auto-version and limit boxes keep their designer state,
            // unchecked and disabled.
            if (moSDKWrapper.DocumentVersioning == true)
            {
                uchkAutoVersionOnCheckin.Checked = moSDKWrapper.AutoVersionOnCheckIn;
                if (moSDKWrapper.VersionsLimit > 0)
                {
                    // Setting this box fires uchkVersionsLimit_CheckedChanged, which puts 10 in
                    // the limit editor; the stored limit must be assigned after it, or it would be
                    // overwritten.
                    uchkVersionsLimit.Checked = true;
                    uneVersionsLimit.Value = moSDKWrapper.VersionsLimit;
                }
            }

            // Setting this box fires uchkEnableDocumentEncryption_CheckedChanged when the value
            // changes, and that handler sets whether the auto-encrypt box is enabled.
            uchkEnableDocumentEncryption.Checked = moSDKWrapper.DocumentEncryption;
            if (moSDKWrapper.DocumentEncryption)
            {
                uchkAutoEncryptOnCheckin.Checked = moSDKWrapper.AutoEncryptOnCheckIn;
            }

            // The auto-extract box is loaded only when full text search is on; otherwise it keeps
            // its designer state.
            if (moSDKWrapper.DocumentFullTextSearch)
            {
                uchkAutoExtractTextOnCheckin.Checked = moSDKWrapper.AutoExtractTextOnCheckIn;
            }

            // Auditing is loaded for every edition, even though its group is hidden for the
            // Professional editions.
            uchkEnableEventAudit.Checked = moSDKWrapper.EventAuditing;
        }

        /// <summary>
        /// Returns false after showing a message and, where relevant, focusing the offending field.
        /// Returns true when the entries can be saved.
        /// </summary>
        private bool ValidateData()
        {
            // The checkout folder is checked only where its group is shown. It must be non-empty
            // after trimming and must already exist.
            if (Global.AppEdition == Editions.EnterpriseSuite || Global.AppEdition == Editions.EnterpriseCore)
            {
                // Trimmed so that a value of only spaces counts as empty and surrounding spaces
                // are not part of the checked path; ubtnOK_Click saves the same trimmed text.
                string sCheckoutFolder = utxtCheckoutFolder.Text.Trim();
                if (String.IsNullOrEmpty(sCheckoutFolder))
                {
                    MessageBox.Show(this, StringRes.SelectFolderForCheckedoutFiles, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    utxtCheckoutFolder.Focus();
                    return false;
                }

                // Directory.Exists also returns false for a path that cannot be reached or
                // accessed, so such a folder is rejected the same way.
                if (!Directory.Exists(sCheckoutFolder))
                {
                    MessageBox.Show(this, "The checkout folder specified does not exist.", Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    utxtCheckoutFolder.Focus();
                    return false;
                }
            }

            // Index 1 is the Microsoft Office OCR engine. An OfficeOCR instance is created only to
            // check that it can be built; any exception means it is not usable, and the instance
            // is discarded.
            if (uosOCR.CheckedIndex == 1)
            {
                try
                {
                    new OfficeOCR();
                }
                catch (Exception)
                {
                    MessageBox.Show(this, StringRes.MSOfficeOCRRequired, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            // For example, a Professional edition with the built-in engine selected passes with no
            // checks at all.
            return true;
        }

        /// <summary>
        /// Builds the section list, loads the navigation tree, hides groups by edition and
        /// privilege, then fills and paints the controls.
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            msCurrentlyLoggedInUserID = moSDKWrapper.SessionContext.WhoAmI.UserID.ToString();

            // These keys are the ones ulsvOptions_ItemActivated switches on.
            ulsvOptions.Items.Add("User", "User Options");
            ulsvOptions.Items.Add("DB", "DB Options");


            // Selecting the first item matches the designer's panel state, where pnlUserOptions
            // starts visible and the System and DB panels start hidden, so on opening the
            // highlighted section and the shown panel agree.
            ulsvOptions.SelectedItems.Add(ulsvOptions.Items[0]);

            // Loads the tree into uebNavigation before it is painted; the controller was bound to
            // that control in the constructor.
            moNavController.Load("ngcMainForm");
            moNavController.Paint();

            // These four groups are hidden for both Professional editions; ValidateData and
            // ubtnOK_Click read the checkout folder and the versioning, encryption and auditing
            // boxes only for the two Enterprise editions.
            if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.ProfessionalPlus)
            {
                ugpbxCheckoutFolder.Visible = false;
                ugpbxEncryption.Visible = false;
                ugpbxEventAuditing.Visible = false;
                ugpbxVersioning.Visible = false;
            }

            // Any access level other than plNone keeps the group visible.
            if (moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pChangeDBSettings).AccessLevel == PrivilegeLevelEnum.plNone)
            {
                ugpbxFullTextSearch.Visible = false;
            }

            // Both lists must be filled before PaintOptions, which selects and checks items in
            // them.
            FillScannerNames();
            FillFileTypes();
            PaintOptions();
        }

        private void ulsvOptions_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Shows only the panel for the activated section. Layout is suspended so the three
        /// visibility changes are applied in one pass.
        /// </summary>
        private void ulsvOptions_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            SuspendLayout();
            // Matches the keys added in frmOptions_Load; a key not listed here leaves every panel
            // as it was.
            switch (e.Item.Key)
            {
                case "User":
                    pnlUserOptions.Visible = true;
                    pnlSystemOptions.Visible = false;
                    pnlDBOptions.Visible = false;
                    break;
                case "System":
                    pnlSystemOptions.Visible = true;
                    pnlUserOptions.Visible = false;
                    pnlDBOptions.Visible = false;
                    break;
                case "DB":
                    pnlSystemOptions.Visible = false;
                    pnlUserOptions.Visible = false;
                    pnlDBOptions.Visible = true;
                    break;
            }
            ResumeLayout();
        }

        private void uosDefaultNode_ValueChanged(object sender, EventArgs e)
        {
            UltraOptionSet osd = (UltraOptionSet)sender;
            if (osd.CheckedIndex == 0)
            {
                this.uebNavigation.Enabled = false;
            }
            else
            {
                this.uebNavigation.Enabled = true;
            }
        }

        #region NavigationController Events
        private void moNavController_ItemExpanding(object sender, NavigationItemBeforeExpandEventArgs e)
        {
            // Lets every navigation item expand.
            e.Cancel = false;
        }
        #endregion //NavigationController Events

        /// <summary>
        /// Validates first, then writes user options, file type preview flags, the startup node,
        /// and edition- and privilege-gated repository settings.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // DialogResult stays None unless every step below succeeds, so a failed validation or
            // a lanromexException keeps the dialog open.
            DialogResult = DialogResult.None;

            try
            {
                if (ValidateData())
                {
                    // Convert.ToInt32 turns an empty editor, whose Value is null, into 0 as well,
                    // so a cleared field is saved as -1 just like an entered 0; an entered 1000,
                    // the editor's maximum, is saved as 1000.
                    int iItemsPerPage = Convert.ToInt32(uneItemsPerPage.Value);
                    // The editor's MinValue is 0 and 0 is saved as -1, the reverse of the mapping
                    // in PaintOptions: 0 on screen saves -1, and 250 saves 250.
                    if (iItemsPerPage == 0)
                    {
                        iItemsPerPage = -1;
                    }

                    // The user options are written before the edition checks, so they are saved
                    // for every edition.
                    moMetaDataMgr.LoggedInUserSystemOptions.ItemsPerPage = iItemsPerPage;
                    moMetaDataMgr.LoggedInUserSystemOptions.ShowDetailsPane = uchkShowPreviewPane.Checked;
                    moMetaDataMgr.LoggedInUserSystemOptions.AutoPreviewDocuments = uchkAutoPreview.Checked;

                    // The checkout folder and the versioning, encryption and auditing groups are
                    // hidden for WORKGROUP and EXPRESSION. They are read back only for these two
                    // editions.
                    if (Global.AppEdition == Editions.EnterpriseSuite || Global.AppEdition == Editions.EnterpriseCore)
                    {
                        // Trimmed the same way ValidateData checked it, so the saved path is the
                        // one that was found to exist.
                        moMetaDataMgr.LoggedInUserSystemOptions.CheckoutFolder = utxtCheckoutFolder.Text.Trim();
                    }
                    // The option index is cast straight to OCREngine, so the order of the items in
                    // uosOCR must match the enum values. PaintOptions casts the other way.
                    moMetaDataMgr.LoggedInUserSystemOptions.OCREngineToUse = (OCREngine)uosOCR.CheckedIndex;
                    // DataValue is the PDFViewingOptions value added in the constructor, and
                    // PaintOptions always leaves one item checked.
                    moMetaDataMgr.LoggedInUserSystemOptions.PDFViewingOption = (PDFViewingOptions)uosPDFViewer.CheckedItem.DataValue;

                    // Index 0 is the "Use last used scan device" entry, saved as an empty string.
                    // PaintOptions maps an empty or unmatched name back to index 0.
                    if (ucmbDefaultScanDevice.SelectedIndex == 0)
                    {
                        moMetaDataMgr.LoggedInUserSystemOptions.DefaultScanDevice = String.Empty;
                    }
                    else
                    {
                        // The display text is stored, which is the same text PaintOptions compares
                        // when the dialog reopens.
                        moMetaDataMgr.LoggedInUserSystemOptions.DefaultScanDevice = ucmbDefaultScanDevice.SelectedItem.DisplayText;
                    }

                    // Every row is written, checked or not, so unchecking a row saves Preview as
                    // false.
                    foreach (UltraListViewItem item in ulsvFileTypes.Items)
                    {
                        // Item keys are the file extensions that FillFileTypes used as keys, so
                        // each lookup hits the entry the item was built from.
                        FileTypeInfo fileTypeInfo = moMetaDataMgr.FileViewerCollection.FileTypeList[item.Key];
                        fileTypeInfo.Preview = item.CheckState == CheckState.Checked ? true : false;
                        // The changed entry is stored back under the same key, so the collection
                        // holds the new flag whether FileTypeInfo is a value type or a reference
                        // type.
                        moMetaDataMgr.FileViewerCollection.FileTypeList[item.Key] = fileTypeInfo;
                    }

                    //Start of Selected Node
                    if (uosDefaultNode.CheckedIndex == 0)
                    {
                        // Choosing Last selected node leaves the stored DefaultNavigationNode
                        // untouched.
                        moMetaDataMgr.LoggedInUserSystemOptions.UseLastSelectedNode = true;
                    }
                    else
                    {
                        moMetaDataMgr.LoggedInUserSystemOptions.UseLastSelectedNode = false;
                        // The navigation controller's current selection becomes the startup node
                        // only when "Specific node" is chosen.
                        moMetaDataMgr.LoggedInUserSystemOptions.DefaultNavigationNode = moNavController.SelectedNodePath;
                    }
                    //End of Selected Node

                    if (Global.AppEdition == Editions.EnterpriseSuite || Global.AppEdition == Editions.EnterpriseCore)
                    {
                        // Versioning, encryption and auditing are repository settings and are
                        // written straight to the SDK wrapper.
                        if (uchkEnableDocumentVersioning.Checked == true)
                        {
                            moSDKWrapper.DocumentVersioning = true;
                            if (uchkVersionsLimit.Checked == true)
                            {
                                // The editor allows 1 to 999, so a typed limit is positive; for
                                // example, 25 saves 25, and on the next opening PaintOptions sees
                                // 25 > 0, checks the limit box and then restores 25.
                                moSDKWrapper.VersionsLimit = Convert.ToInt32(uneVersionsLimit.Value);
                            }
                            else
                            {
                                // With versioning on and no limit the stored value is -1; with
                                // versioning off it is 0. PaintOptions tests for > 0, so both
                                // leave the limit box unchecked.
                                moSDKWrapper.VersionsLimit = -1;
                            }

                            if (uchkAutoVersionOnCheckin.Checked == true)
                            {
                                moSDKWrapper.AutoVersionOnCheckIn = true;
                            }
                            else
                            {
                                moSDKWrapper.AutoVersionOnCheckIn = false;
                            }
                        }
                        else
                        {
                            // All three are reset together, so no auto-version flag or limit stays
                            // set while versioning is off.
                            moSDKWrapper.DocumentVersioning = false;
                            moSDKWrapper.VersionsLimit = 0;
                            moSDKWrapper.AutoVersionOnCheckIn = false;
                        }

                        // Mirrors the versioning branch: while encryption is on, auto-encrypt is
                        // saved as its box shows.
                        if (uchkEnableDocumentEncryption.Checked == true)
                        {
                            moSDKWrapper.DocumentEncryption = true;
                            if (uchkAutoEncryptOnCheckin.Checked == true)
                            {
                                moSDKWrapper.AutoEncryptOnCheckIn = true;
                            }
                            else
                            {
                                moSDKWrapper.AutoEncryptOnCheckIn = false;
                            }
                        }
                        else
                        {
                            // Auto-encrypt is cleared as well, whatever its checkbox shows,
                            // because turning encryption off only disables that box and does not
                            // uncheck it.
                            moSDKWrapper.DocumentEncryption = false;
                            moSDKWrapper.AutoEncryptOnCheckIn = false;
                        }

                        if (uchkEnableEventAudit.Checked)
                        {
                            moSDKWrapper.EventAuditing = true;
                        }
                        else
                        {
                            moSDKWrapper.EventAuditing = false;
                        }
                    }

                    // This is the same privilege check that hides the text extraction group in
                    // frmOptions_Load, so a hidden checkbox is never written.
                    if (moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pChangeDBSettings).AccessLevel != PrivilegeLevelEnum.plNone)
                    {
                        if (uchkAutoExtractTextOnCheckin.Checked)
                        {
                            moSDKWrapper.AutoExtractTextOnCheckIn = true;
                        }
                        else
                        {
                            moSDKWrapper.AutoExtractTextOnCheckIn = false;
                        }
                    }

                    // Reached only after every write above has run; setting DialogResult to OK
                    // closes the modal dialog and tells the caller the settings were saved.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (lanromexException ex)
            {
                // The error is shown and DialogResult stays None, so the dialog stays open for
                // another try; assignments made before the exception are not undone here, and
                // pressing OK again writes everything once more.
                ErrorDisplay.ShowError(ex);
            }
        }

        private void utxtCheckoutFolder_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            UltraTextEditor editor = (UltraTextEditor)sender;
            // Browsing starts from the desktop. On Cancel the typed text is left unchanged, and
            // ValidateData later trims and checks whatever path is there.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            folderDialog.ShowNewFolderButton = true;

            DialogResult result = folderDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                editor.Text = folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Dependent versioning controls are usable only while versioning is enabled.
        /// </summary>
        private void uchkEnableDocumentVersioning_CheckedChanged(object sender, EventArgs e)
        {
            if (uchkEnableDocumentVersioning.Checked == false)
            {
                // Unchecking the limit box here fires its own handler, which clears and disables
                // the limit editor.
                uchkAutoVersionOnCheckin.Checked = false;
                uchkAutoVersionOnCheckin.Enabled = false;
                uchkVersionsLimit.Checked = false;
                uchkVersionsLimit.Enabled = false;
            }
            else
            {
                // Re-enabling does not restore earlier checks; after a disable the boxes come back
                // unchecked.
                uchkAutoVersionOnCheckin.Enabled = true;
                uchkVersionsLimit.Enabled = true;
            }
        }

        private void uchkVersionsLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (uchkVersionsLimit.Checked == false)
            {
                // Clears the value so a stale limit is not shown; the limit is saved only while
                // the box is checked.
                uneVersionsLimit.Value = null;
                uneVersionsLimit.Enabled = false;
                ulblVersionLabel.Enabled = false;
            }
            else
            {
                uneVersionsLimit.Enabled = true;
                ulblVersionLabel.Enabled = true;
                // Each time the box is checked, 10 is proposed as the starting limit, inside the
                // editor's range of 1 to 999.
                uneVersionsLimit.Value = 10;
                uneVersionsLimit.Focus();
            }
        }

        /// <summary>
        /// Auto-encrypt is usable only while encryption is enabled.
        /// </summary>
        private void uchkEnableDocumentEncryption_CheckedChanged(object sender, EventArgs e)
        {
            // Only Enabled follows the box and the auto-encrypt check is left as it is;
            // ubtnOK_Click saves auto-encrypt as false whenever encryption is off.
            uchkAutoEncryptOnCheckin.Enabled = uchkEnableDocumentEncryption.Checked;
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release itself and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("FileType");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.ulsvOptions = new Infragistics.Win.UltraWinListView.UltraListView();
            this.pnlUserOptions = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ugpbxListPane = new Infragistics.Win.Misc.UltraGroupBox();
            this.uneItemsPerPage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblItemsPerPage = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulsvFileTypes = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ulblPreviewFileTypes = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDefaultScanDevice = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbDefaultScanDevice = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ugpbxExtractIndex = new Infragistics.Win.Misc.UltraGroupBox();
            this.uosOCR = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ugpbxDetailsPane = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkAutoPreview = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkShowPreviewPane = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxCheckoutFolder = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblCheckoutFolder = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCheckoutFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ugpbxPDFViewOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.uosPDFViewer = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.pnlSystemOptions = new System.Windows.Forms.Panel();
            this.ugpbxLanguage = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbAdditionalLanguage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblAdditionalLanguage = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlDBOptions = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ugpbxStartup = new Infragistics.Win.Misc.UltraGroupBox();
            this.uebNavigation = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.uosDefaultNode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ugpbxEventAuditing = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkEnableEventAudit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxVersioning = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkEnableDocumentVersioning = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulblVersionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.uchkAutoVersionOnCheckin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneVersionsLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uchkVersionsLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxFullTextSearch = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkAutoExtractTextOnCheckin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxEncryption = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkAutoEncryptOnCheckin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkEnableDocumentEncryption = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvOptions)).BeginInit();
            this.pnlUserOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxListPane)).BeginInit();
            this.ugpbxListPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneItemsPerPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvFileTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDefaultScanDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxExtractIndex)).BeginInit();
            this.ugpbxExtractIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosOCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxDetailsPane)).BeginInit();
            this.ugpbxDetailsPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxCheckoutFolder)).BeginInit();
            this.ugpbxCheckoutFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCheckoutFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxPDFViewOptions)).BeginInit();
            this.ugpbxPDFViewOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosPDFViewer)).BeginInit();
            this.pnlSystemOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxLanguage)).BeginInit();
            this.ugpbxLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbAdditionalLanguage)).BeginInit();
            this.pnlDBOptions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxStartup)).BeginInit();
            this.ugpbxStartup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebNavigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDefaultNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxEventAuditing)).BeginInit();
            this.ugpbxEventAuditing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxVersioning)).BeginInit();
            this.ugpbxVersioning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVersionsLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFullTextSearch)).BeginInit();
            this.ugpbxFullTextSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxEncryption)).BeginInit();
            this.ugpbxEncryption.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulsvOptions
            // 
            this.ulsvOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ulsvOptions.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulsvOptions.ItemSettings.HideSelection = false;
            this.ulsvOptions.Location = new System.Drawing.Point(12, 12);
            this.ulsvOptions.Name = "ulsvOptions";
            this.ulsvOptions.Size = new System.Drawing.Size(121, 380);
            this.ulsvOptions.TabIndex = 0;
            this.ulsvOptions.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulsvOptions.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulsvOptions.ViewSettingsList.MultiColumn = false;
            this.ulsvOptions.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ulsvOptions_ItemSelectionChanged);
            this.ulsvOptions.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulsvOptions_ItemActivated);
            // 
            // pnlUserOptions
            // 
            this.pnlUserOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUserOptions.AutoScroll = true;
            this.pnlUserOptions.BackColor = System.Drawing.Color.White;
            this.pnlUserOptions.Controls.Add(this.tableLayoutPanel1);
            this.pnlUserOptions.Location = new System.Drawing.Point(139, 12);
            this.pnlUserOptions.Name = "pnlUserOptions";
            this.pnlUserOptions.Padding = new System.Windows.Forms.Padding(10);
            this.pnlUserOptions.Size = new System.Drawing.Size(428, 380);
            this.pnlUserOptions.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ugpbxListPane, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraGroupBox2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.ugpbxExtractIndex, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ugpbxDetailsPane, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ugpbxCheckoutFolder, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ugpbxPDFViewOptions, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(385, 699);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // ugpbxListPane
            // 
            this.ugpbxListPane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxListPane.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxListPane.Controls.Add(this.uneItemsPerPage);
            this.ugpbxListPane.Controls.Add(this.ulblItemsPerPage);
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxListPane.HeaderAppearance = appearance1;
            this.ugpbxListPane.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxListPane.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxListPane.Location = new System.Drawing.Point(3, 3);
            this.ugpbxListPane.Name = "ugpbxListPane";
            this.ugpbxListPane.Size = new System.Drawing.Size(379, 71);
            this.ugpbxListPane.TabIndex = 5;
            this.ugpbxListPane.Text = "List Pane";
            this.ugpbxListPane.WrapText = false;
            // 
            // uneItemsPerPage
            // 
            this.uneItemsPerPage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.System;
            this.uneItemsPerPage.Location = new System.Drawing.Point(101, 30);
            this.uneItemsPerPage.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uneItemsPerPage.MaskInput = "nnnnnnnnn";
            this.uneItemsPerPage.MaxValue = 1000;
            this.uneItemsPerPage.MinValue = 0;
            this.uneItemsPerPage.Name = "uneItemsPerPage";
            this.uneItemsPerPage.PromptChar = ' ';
            this.uneItemsPerPage.Size = new System.Drawing.Size(57, 22);
            this.uneItemsPerPage.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneItemsPerPage.TabIndex = 2;
            // 
            // ulblItemsPerPage
            // 
            this.ulblItemsPerPage.AutoSize = true;
            this.ulblItemsPerPage.Location = new System.Drawing.Point(10, 34);
            this.ulblItemsPerPage.Name = "ulblItemsPerPage";
            this.ulblItemsPerPage.Size = new System.Drawing.Size(85, 15);
            this.ulblItemsPerPage.TabIndex = 1;
            this.ulblItemsPerPage.Text = "Items per page:";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ultraGroupBox2.Controls.Add(this.ulsvFileTypes);
            this.ultraGroupBox2.Controls.Add(this.ulblPreviewFileTypes);
            this.ultraGroupBox2.Controls.Add(this.ulblDefaultScanDevice);
            this.ultraGroupBox2.Controls.Add(this.ucmbDefaultScanDevice);
            appearance2.BackColor = System.Drawing.Color.Gainsboro;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ultraGroupBox2.HeaderAppearance = appearance2;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupBox2.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 421);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(379, 248);
            this.ultraGroupBox2.TabIndex = 4;
            this.ultraGroupBox2.Text = "Other User Options";
            this.ultraGroupBox2.WrapText = false;
            // 
            // ulsvFileTypes
            // 
            this.ulsvFileTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ulsvFileTypes.Location = new System.Drawing.Point(10, 97);
            this.ulsvFileTypes.MainColumn.Text = "File Extension";
            this.ulsvFileTypes.MainColumn.Width = 100;
            this.ulsvFileTypes.Name = "ulsvFileTypes";
            this.ulsvFileTypes.Size = new System.Drawing.Size(354, 138);
            ultraListViewSubItemColumn2.Key = "FileType";
            ultraListViewSubItemColumn2.Text = "File Type";
            ultraListViewSubItemColumn2.Width = 200;
            this.ulsvFileTypes.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn2});
            this.ulsvFileTypes.TabIndex = 5;
            this.ulsvFileTypes.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ulsvFileTypes.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulsvFileTypes.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ulsvFileTypes.ViewSettingsDetails.FullRowSelect = true;
            // 
            // ulblPreviewFileTypes
            // 
            this.ulblPreviewFileTypes.AutoSize = true;
            this.ulblPreviewFileTypes.Location = new System.Drawing.Point(10, 75);
            this.ulblPreviewFileTypes.Name = "ulblPreviewFileTypes";
            this.ulblPreviewFileTypes.Size = new System.Drawing.Size(281, 15);
            this.ulblPreviewFileTypes.TabIndex = 4;
            this.ulblPreviewFileTypes.Text = "Select the file types you want to automatically preview:";
            // 
            // ulblDefaultScanDevice
            // 
            this.ulblDefaultScanDevice.AutoSize = true;
            this.ulblDefaultScanDevice.Location = new System.Drawing.Point(10, 25);
            this.ulblDefaultScanDevice.Name = "ulblDefaultScanDevice";
            this.ulblDefaultScanDevice.Size = new System.Drawing.Size(108, 15);
            this.ulblDefaultScanDevice.TabIndex = 3;
            this.ulblDefaultScanDevice.Text = "Default Scan Device:";
            // 
            // ucmbDefaultScanDevice
            // 
            this.ucmbDefaultScanDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucmbDefaultScanDevice.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.System;
            this.ucmbDefaultScanDevice.DropDownListWidth = -1;
            this.ucmbDefaultScanDevice.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbDefaultScanDevice.Location = new System.Drawing.Point(10, 46);
            this.ucmbDefaultScanDevice.Name = "ucmbDefaultScanDevice";
            this.ucmbDefaultScanDevice.Size = new System.Drawing.Size(354, 22);
            this.ucmbDefaultScanDevice.TabIndex = 2;
            // 
            // ugpbxExtractIndex
            // 
            this.ugpbxExtractIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxExtractIndex.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxExtractIndex.Controls.Add(this.uosOCR);
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance3.FontData.BoldAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxExtractIndex.HeaderAppearance = appearance3;
            this.ugpbxExtractIndex.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxExtractIndex.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxExtractIndex.Location = new System.Drawing.Point(3, 250);
            this.ugpbxExtractIndex.Name = "ugpbxExtractIndex";
            this.ugpbxExtractIndex.Size = new System.Drawing.Size(379, 77);
            this.ugpbxExtractIndex.TabIndex = 6;
            this.ugpbxExtractIndex.Text = "Extract & Index";
            this.ugpbxExtractIndex.UseMnemonic = false;
            this.ugpbxExtractIndex.WrapText = false;
            // 
            // uosOCR
            // 
            this.uosOCR.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosOCR.CheckedIndex = 0;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Use built-in OCR engine";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Use Microsoft Office OCR Engine";
            this.uosOCR.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosOCR.ItemSpacingVertical = 10;
            this.uosOCR.Location = new System.Drawing.Point(10, 26);
            this.uosOCR.Name = "uosOCR";
            this.uosOCR.Size = new System.Drawing.Size(295, 47);
            this.uosOCR.TabIndex = 2;
            this.uosOCR.Text = "Use built-in OCR engine";
            // 
            // ugpbxDetailsPane
            // 
            this.ugpbxDetailsPane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxDetailsPane.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxDetailsPane.Controls.Add(this.uchkAutoPreview);
            this.ugpbxDetailsPane.Controls.Add(this.uchkShowPreviewPane);
            appearance4.BackColor = System.Drawing.Color.Gainsboro;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance4.FontData.BoldAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxDetailsPane.HeaderAppearance = appearance4;
            this.ugpbxDetailsPane.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxDetailsPane.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxDetailsPane.Location = new System.Drawing.Point(3, 80);
            this.ugpbxDetailsPane.Name = "ugpbxDetailsPane";
            this.ugpbxDetailsPane.Size = new System.Drawing.Size(379, 77);
            this.ugpbxDetailsPane.TabIndex = 2;
            this.ugpbxDetailsPane.Text = "Details Pane";
            this.ugpbxDetailsPane.WrapText = false;
            // 
            // uchkAutoPreview
            // 
            this.uchkAutoPreview.Location = new System.Drawing.Point(10, 51);
            this.uchkAutoPreview.Name = "uchkAutoPreview";
            this.uchkAutoPreview.Size = new System.Drawing.Size(346, 20);
            this.uchkAutoPreview.TabIndex = 1;
            this.uchkAutoPreview.Text = "Auto-preview documents in the Details Pane";
            // 
            // uchkShowPreviewPane
            // 
            this.uchkShowPreviewPane.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkShowPreviewPane.Location = new System.Drawing.Point(10, 25);
            this.uchkShowPreviewPane.Name = "uchkShowPreviewPane";
            this.uchkShowPreviewPane.Size = new System.Drawing.Size(346, 20);
            this.uchkShowPreviewPane.TabIndex = 0;
            this.uchkShowPreviewPane.Text = "Show Details Pane on the main screen";
            // 
            // ugpbxCheckoutFolder
            // 
            this.ugpbxCheckoutFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxCheckoutFolder.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxCheckoutFolder.Controls.Add(this.ulblCheckoutFolder);
            this.ugpbxCheckoutFolder.Controls.Add(this.utxtCheckoutFolder);
            appearance5.BackColor = System.Drawing.Color.Gainsboro;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxCheckoutFolder.HeaderAppearance = appearance5;
            this.ugpbxCheckoutFolder.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxCheckoutFolder.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxCheckoutFolder.Location = new System.Drawing.Point(3, 163);
            this.ugpbxCheckoutFolder.Name = "ugpbxCheckoutFolder";
            this.ugpbxCheckoutFolder.Size = new System.Drawing.Size(379, 81);
            this.ugpbxCheckoutFolder.TabIndex = 1;
            this.ugpbxCheckoutFolder.Text = "Default checkout folder";
            this.ugpbxCheckoutFolder.WrapText = false;
            // 
            // ulblCheckoutFolder
            // 
            this.ulblCheckoutFolder.AutoSize = true;
            this.ulblCheckoutFolder.Location = new System.Drawing.Point(10, 26);
            this.ulblCheckoutFolder.Name = "ulblCheckoutFolder";
            this.ulblCheckoutFolder.Size = new System.Drawing.Size(283, 15);
            this.ulblCheckoutFolder.TabIndex = 1;
            this.ulblCheckoutFolder.Text = "Choose or type in the folder to use for checkedout files:";
            // 
            // utxtCheckoutFolder
            // 
            this.utxtCheckoutFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.TextHAlignAsString = "Center";
            editorButton2.Appearance = appearance6;
            editorButton2.Text = "Browse...";
            this.utxtCheckoutFolder.ButtonsRight.Add(editorButton2);
            this.utxtCheckoutFolder.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.System;
            this.utxtCheckoutFolder.Location = new System.Drawing.Point(10, 49);
            this.utxtCheckoutFolder.Name = "utxtCheckoutFolder";
            this.utxtCheckoutFolder.Size = new System.Drawing.Size(354, 22);
            this.utxtCheckoutFolder.TabIndex = 0;
            this.utxtCheckoutFolder.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCheckoutFolder_EditorButtonClick);
            // 
            // ugpbxPDFViewOptions
            // 
            this.ugpbxPDFViewOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxPDFViewOptions.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxPDFViewOptions.Controls.Add(this.uosPDFViewer);
            appearance7.BackColor = System.Drawing.Color.Gainsboro;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance7.FontData.BoldAsString = "True";
            appearance7.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxPDFViewOptions.HeaderAppearance = appearance7;
            this.ugpbxPDFViewOptions.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxPDFViewOptions.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxPDFViewOptions.Location = new System.Drawing.Point(3, 333);
            this.ugpbxPDFViewOptions.Name = "ugpbxPDFViewOptions";
            this.ugpbxPDFViewOptions.Size = new System.Drawing.Size(379, 82);
            this.ugpbxPDFViewOptions.TabIndex = 6;
            this.ugpbxPDFViewOptions.Text = "Use built-in PDF Viewer for...";
            this.ugpbxPDFViewOptions.UseMnemonic = false;
            this.ugpbxPDFViewOptions.WrapText = false;
            // 
            // uosPDFViewer
            // 
            this.uosPDFViewer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem3.DataValue = "ValueListItem0";
            valueListItem3.DisplayText = "PDF files created using %9999";
            valueListItem4.DataValue = "ValueListItem1";
            valueListItem4.DisplayText = "All PDF files";
            this.uosPDFViewer.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.uosPDFViewer.ItemSpacingVertical = 10;
            this.uosPDFViewer.Location = new System.Drawing.Point(10, 26);
            this.uosPDFViewer.Name = "uosPDFViewer";
            this.uosPDFViewer.Size = new System.Drawing.Size(295, 54);
            this.uosPDFViewer.TabIndex = 2;
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOK.Location = new System.Drawing.Point(411, 406);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 2;
            this.ubtnOK.Text = "&OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(492, 406);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 3;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ubtnHelp.Location = new System.Drawing.Point(12, 406);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 4;
            this.ubtnHelp.Text = "&Help";
            // 
            // pnlSystemOptions
            // 
            this.pnlSystemOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSystemOptions.BackColor = System.Drawing.Color.White;
            this.pnlSystemOptions.Controls.Add(this.ugpbxLanguage);
            this.pnlSystemOptions.Location = new System.Drawing.Point(139, 12);
            this.pnlSystemOptions.Name = "pnlSystemOptions";
            this.pnlSystemOptions.Padding = new System.Windows.Forms.Padding(10);
            this.pnlSystemOptions.Size = new System.Drawing.Size(428, 380);
            this.pnlSystemOptions.TabIndex = 5;
            this.pnlSystemOptions.Visible = false;
            // 
            // ugpbxLanguage
            // 
            this.ugpbxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxLanguage.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxLanguage.Controls.Add(this.ucmbAdditionalLanguage);
            this.ugpbxLanguage.Controls.Add(this.ulblAdditionalLanguage);
            this.ugpbxLanguage.Controls.Add(this.ultraCheckEditor2);
            appearance8.BackColor = System.Drawing.Color.Gainsboro;
            appearance8.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance8.FontData.BoldAsString = "True";
            appearance8.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxLanguage.HeaderAppearance = appearance8;
            this.ugpbxLanguage.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxLanguage.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxLanguage.Location = new System.Drawing.Point(13, 13);
            this.ugpbxLanguage.Name = "ugpbxLanguage";
            this.ugpbxLanguage.Size = new System.Drawing.Size(402, 104);
            this.ugpbxLanguage.TabIndex = 3;
            this.ugpbxLanguage.Text = "Language";
            this.ugpbxLanguage.WrapText = false;
            // 
            // ucmbAdditionalLanguage
            // 
            this.ucmbAdditionalLanguage.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.System;
            this.ucmbAdditionalLanguage.DropDownListWidth = -1;
            this.ucmbAdditionalLanguage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbAdditionalLanguage.Location = new System.Drawing.Point(10, 73);
            this.ucmbAdditionalLanguage.Name = "ucmbAdditionalLanguage";
            this.ucmbAdditionalLanguage.Size = new System.Drawing.Size(375, 22);
            this.ucmbAdditionalLanguage.TabIndex = 2;
            // 
            // ulblAdditionalLanguage
            // 
            this.ulblAdditionalLanguage.AutoSize = true;
            this.ulblAdditionalLanguage.Location = new System.Drawing.Point(10, 51);
            this.ulblAdditionalLanguage.Name = "ulblAdditionalLanguage";
            this.ulblAdditionalLanguage.Size = new System.Drawing.Size(148, 15);
            this.ulblAdditionalLanguage.TabIndex = 1;
            this.ulblAdditionalLanguage.Text = "Additional language support:";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.ultraCheckEditor2.Location = new System.Drawing.Point(10, 25);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(346, 20);
            this.ultraCheckEditor2.TabIndex = 0;
            this.ultraCheckEditor2.Text = "Enable right to left mode if support is available";
            // 
            // pnlDBOptions
            // 
            this.pnlDBOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDBOptions.AutoScroll = true;
            this.pnlDBOptions.BackColor = System.Drawing.Color.White;
            this.pnlDBOptions.Controls.Add(this.tableLayoutPanel2);
            this.pnlDBOptions.Location = new System.Drawing.Point(139, 12);
            this.pnlDBOptions.Name = "pnlDBOptions";
            this.pnlDBOptions.Padding = new System.Windows.Forms.Padding(10);
            this.pnlDBOptions.Size = new System.Drawing.Size(428, 380);
            this.pnlDBOptions.TabIndex = 6;
            this.pnlDBOptions.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ugpbxStartup, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ugpbxEventAuditing, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.ugpbxVersioning, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ugpbxFullTextSearch, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.ugpbxEncryption, 0, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(385, 686);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // ugpbxStartup
            // 
            this.ugpbxStartup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxStartup.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxStartup.Controls.Add(this.uebNavigation);
            this.ugpbxStartup.Controls.Add(this.uosDefaultNode);
            appearance9.BackColor = System.Drawing.Color.Gainsboro;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance9.FontData.BoldAsString = "True";
            appearance9.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxStartup.HeaderAppearance = appearance9;
            this.ugpbxStartup.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxStartup.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxStartup.Location = new System.Drawing.Point(3, 3);
            this.ugpbxStartup.Name = "ugpbxStartup";
            this.ugpbxStartup.Size = new System.Drawing.Size(379, 278);
            this.ugpbxStartup.TabIndex = 4;
            this.ugpbxStartup.Text = "On startup select...";
            this.ugpbxStartup.WrapText = false;
            // 
            // uebNavigation
            // 
            this.uebNavigation.Location = new System.Drawing.Point(30, 83);
            this.uebNavigation.Margin = new System.Windows.Forms.Padding(0);
            this.uebNavigation.Name = "uebNavigation";
            this.uebNavigation.ShowDefaultContextMenu = false;
            this.uebNavigation.Size = new System.Drawing.Size(331, 184);
            this.uebNavigation.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebNavigation.TabIndex = 6;
            this.uebNavigation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // uosDefaultNode
            // 
            this.uosDefaultNode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosDefaultNode.CheckedIndex = 0;
            this.uosDefaultNode.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            valueListItem5.DataValue = "ValueListItem1";
            valueListItem5.DisplayText = "Last selected node";
            valueListItem6.DataValue = "Default Item";
            valueListItem6.DisplayText = "Specific node";
            this.uosDefaultNode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.uosDefaultNode.ItemSpacingVertical = 10;
            this.uosDefaultNode.Location = new System.Drawing.Point(10, 25);
            this.uosDefaultNode.Name = "uosDefaultNode";
            this.uosDefaultNode.Size = new System.Drawing.Size(346, 52);
            this.uosDefaultNode.TabIndex = 0;
            this.uosDefaultNode.Text = "Last selected node";
            this.uosDefaultNode.TextIndentation = 5;
            this.uosDefaultNode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ugpbxEventAuditing
            // 
            this.ugpbxEventAuditing.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxEventAuditing.Controls.Add(this.uchkEnableEventAudit);
            appearance10.BackColor = System.Drawing.Color.Gainsboro;
            appearance10.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance10.FontData.BoldAsString = "True";
            appearance10.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxEventAuditing.HeaderAppearance = appearance10;
            this.ugpbxEventAuditing.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxEventAuditing.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxEventAuditing.Location = new System.Drawing.Point(3, 612);
            this.ugpbxEventAuditing.Name = "ugpbxEventAuditing";
            this.ugpbxEventAuditing.Size = new System.Drawing.Size(374, 71);
            this.ugpbxEventAuditing.TabIndex = 2;
            this.ugpbxEventAuditing.Text = "Event Auditing";
            this.ugpbxEventAuditing.WrapText = false;
            // 
            // uchkEnableEventAudit
            // 
            this.uchkEnableEventAudit.BackColor = System.Drawing.Color.Transparent;
            this.uchkEnableEventAudit.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkEnableEventAudit.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkEnableEventAudit.Location = new System.Drawing.Point(16, 35);
            this.uchkEnableEventAudit.Name = "uchkEnableEventAudit";
            this.uchkEnableEventAudit.Size = new System.Drawing.Size(144, 14);
            this.uchkEnableEventAudit.TabIndex = 0;
            this.uchkEnableEventAudit.Text = "Enable Event Auditing";
            // 
            // ugpbxVersioning
            // 
            this.ugpbxVersioning.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxVersioning.Controls.Add(this.uchkEnableDocumentVersioning);
            this.ugpbxVersioning.Controls.Add(this.ulblVersionLabel);
            this.ugpbxVersioning.Controls.Add(this.uchkAutoVersionOnCheckin);
            this.ugpbxVersioning.Controls.Add(this.uneVersionsLimit);
            this.ugpbxVersioning.Controls.Add(this.uchkVersionsLimit);
            appearance11.BackColor = System.Drawing.Color.Gainsboro;
            appearance11.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance11.FontData.BoldAsString = "True";
            appearance11.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxVersioning.HeaderAppearance = appearance11;
            this.ugpbxVersioning.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxVersioning.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxVersioning.Location = new System.Drawing.Point(3, 287);
            this.ugpbxVersioning.Name = "ugpbxVersioning";
            this.ugpbxVersioning.Size = new System.Drawing.Size(374, 140);
            this.ugpbxVersioning.TabIndex = 3;
            this.ugpbxVersioning.Text = "Document Versioning";
            this.ugpbxVersioning.WrapText = false;
            // 
            // uchkEnableDocumentVersioning
            // 
            this.uchkEnableDocumentVersioning.BackColor = System.Drawing.Color.Transparent;
            this.uchkEnableDocumentVersioning.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkEnableDocumentVersioning.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkEnableDocumentVersioning.Location = new System.Drawing.Point(16, 35);
            this.uchkEnableDocumentVersioning.Name = "uchkEnableDocumentVersioning";
            this.uchkEnableDocumentVersioning.Size = new System.Drawing.Size(206, 14);
            this.uchkEnableDocumentVersioning.TabIndex = 2;
            this.uchkEnableDocumentVersioning.Text = "Enable document versioning";
            this.uchkEnableDocumentVersioning.CheckedChanged += new System.EventHandler(this.uchkEnableDocumentVersioning_CheckedChanged);
            // 
            // ulblVersionLabel
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ulblVersionLabel.Appearance = appearance12;
            this.ulblVersionLabel.AutoSize = true;
            this.ulblVersionLabel.Location = new System.Drawing.Point(183, 102);
            this.ulblVersionLabel.Name = "ulblVersionLabel";
            this.ulblVersionLabel.Size = new System.Drawing.Size(142, 15);
            this.ulblVersionLabel.TabIndex = 6;
            this.ulblVersionLabel.Text = "versions for each document";
            // 
            // uchkAutoVersionOnCheckin
            // 
            this.uchkAutoVersionOnCheckin.BackColor = System.Drawing.Color.Transparent;
            this.uchkAutoVersionOnCheckin.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkAutoVersionOnCheckin.Enabled = false;
            this.uchkAutoVersionOnCheckin.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkAutoVersionOnCheckin.Location = new System.Drawing.Point(36, 65);
            this.uchkAutoVersionOnCheckin.Name = "uchkAutoVersionOnCheckin";
            this.uchkAutoVersionOnCheckin.Size = new System.Drawing.Size(287, 14);
            this.uchkAutoVersionOnCheckin.TabIndex = 3;
            this.uchkAutoVersionOnCheckin.Text = "Always create a new version on document check-in";
            // 
            // uneVersionsLimit
            // 
            this.uneVersionsLimit.AlwaysInEditMode = true;
            this.uneVersionsLimit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.System;
            this.uneVersionsLimit.Enabled = false;
            this.uneVersionsLimit.Location = new System.Drawing.Point(121, 98);
            this.uneVersionsLimit.MaskInput = "nnnnnnnnn";
            this.uneVersionsLimit.MaxValue = 999;
            this.uneVersionsLimit.MinValue = 1;
            this.uneVersionsLimit.Name = "uneVersionsLimit";
            this.uneVersionsLimit.PromptChar = ' ';
            this.uneVersionsLimit.Size = new System.Drawing.Size(58, 22);
            this.uneVersionsLimit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneVersionsLimit.TabIndex = 5;
            this.uneVersionsLimit.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // uchkVersionsLimit
            // 
            this.uchkVersionsLimit.BackColor = System.Drawing.Color.Transparent;
            this.uchkVersionsLimit.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkVersionsLimit.Enabled = false;
            this.uchkVersionsLimit.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkVersionsLimit.Location = new System.Drawing.Point(36, 98);
            this.uchkVersionsLimit.Name = "uchkVersionsLimit";
            this.uchkVersionsLimit.Size = new System.Drawing.Size(82, 20);
            this.uchkVersionsLimit.TabIndex = 4;
            this.uchkVersionsLimit.Text = "Retain up to";
            this.uchkVersionsLimit.CheckedChanged += new System.EventHandler(this.uchkVersionsLimit_CheckedChanged);
            // 
            // ugpbxFullTextSearch
            // 
            this.ugpbxFullTextSearch.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxFullTextSearch.Controls.Add(this.uchkAutoExtractTextOnCheckin);
            appearance13.BackColor = System.Drawing.Color.Gainsboro;
            appearance13.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance13.FontData.BoldAsString = "True";
            appearance13.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxFullTextSearch.HeaderAppearance = appearance13;
            this.ugpbxFullTextSearch.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxFullTextSearch.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxFullTextSearch.Location = new System.Drawing.Point(3, 533);
            this.ugpbxFullTextSearch.Name = "ugpbxFullTextSearch";
            this.ugpbxFullTextSearch.Size = new System.Drawing.Size(374, 73);
            this.ugpbxFullTextSearch.TabIndex = 2;
            this.ugpbxFullTextSearch.Text = "Document Text Extraction";
            this.ugpbxFullTextSearch.WrapText = false;
            // 
            // uchkAutoExtractTextOnCheckin
            // 
            this.uchkAutoExtractTextOnCheckin.BackColor = System.Drawing.Color.Transparent;
            this.uchkAutoExtractTextOnCheckin.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkAutoExtractTextOnCheckin.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkAutoExtractTextOnCheckin.Location = new System.Drawing.Point(16, 35);
            this.uchkAutoExtractTextOnCheckin.Name = "uchkAutoExtractTextOnCheckin";
            this.uchkAutoExtractTextOnCheckin.Size = new System.Drawing.Size(307, 14);
            this.uchkAutoExtractTextOnCheckin.TabIndex = 0;
            this.uchkAutoExtractTextOnCheckin.Text = "Automatically extract text from documents on check-in";
            this.uchkAutoExtractTextOnCheckin.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ugpbxEncryption
            // 
            this.ugpbxEncryption.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ugpbxEncryption.Controls.Add(this.uchkAutoEncryptOnCheckin);
            this.ugpbxEncryption.Controls.Add(this.uchkEnableDocumentEncryption);
            appearance14.BackColor = System.Drawing.Color.Gainsboro;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance14.FontData.BoldAsString = "True";
            appearance14.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.ugpbxEncryption.HeaderAppearance = appearance14;
            this.ugpbxEncryption.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugpbxEncryption.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.ugpbxEncryption.Location = new System.Drawing.Point(3, 433);
            this.ugpbxEncryption.Name = "ugpbxEncryption";
            this.ugpbxEncryption.Size = new System.Drawing.Size(374, 94);
            this.ugpbxEncryption.TabIndex = 2;
            this.ugpbxEncryption.Text = "Document Encryption";
            this.ugpbxEncryption.WrapText = false;
            // 
            // uchkAutoEncryptOnCheckin
            // 
            this.uchkAutoEncryptOnCheckin.BackColor = System.Drawing.Color.Transparent;
            this.uchkAutoEncryptOnCheckin.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkAutoEncryptOnCheckin.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkAutoEncryptOnCheckin.Location = new System.Drawing.Point(36, 65);
            this.uchkAutoEncryptOnCheckin.Name = "uchkAutoEncryptOnCheckin";
            this.uchkAutoEncryptOnCheckin.Size = new System.Drawing.Size(214, 14);
            this.uchkAutoEncryptOnCheckin.TabIndex = 1;
            this.uchkAutoEncryptOnCheckin.Text = "Always encrypt document on check-in";
            // 
            // uchkEnableDocumentEncryption
            // 
            this.uchkEnableDocumentEncryption.BackColor = System.Drawing.Color.Transparent;
            this.uchkEnableDocumentEncryption.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkEnableDocumentEncryption.GlyphStyle = Infragistics.Win.GlyphStyle.Chiseled;
            this.uchkEnableDocumentEncryption.Location = new System.Drawing.Point(16, 35);
            this.uchkEnableDocumentEncryption.Name = "uchkEnableDocumentEncryption";
            this.uchkEnableDocumentEncryption.Size = new System.Drawing.Size(174, 14);
            this.uchkEnableDocumentEncryption.TabIndex = 0;
            this.uchkEnableDocumentEncryption.Text = "Enable document encryption";
            this.uchkEnableDocumentEncryption.CheckedChanged += new System.EventHandler(this.uchkEnableDocumentEncryption_CheckedChanged);
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 441);
            this.Controls.Add(this.ubtnHelp);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ulsvOptions);
            this.Controls.Add(this.pnlUserOptions);
            this.Controls.Add(this.pnlSystemOptions);
            this.Controls.Add(this.pnlDBOptions);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ulsvOptions)).EndInit();
            this.pnlUserOptions.ResumeLayout(false);
            this.pnlUserOptions.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxListPane)).EndInit();
            this.ugpbxListPane.ResumeLayout(false);
            this.ugpbxListPane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneItemsPerPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvFileTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDefaultScanDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxExtractIndex)).EndInit();
            this.ugpbxExtractIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uosOCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxDetailsPane)).EndInit();
            this.ugpbxDetailsPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxCheckoutFolder)).EndInit();
            this.ugpbxCheckoutFolder.ResumeLayout(false);
            this.ugpbxCheckoutFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCheckoutFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxPDFViewOptions)).EndInit();
            this.ugpbxPDFViewOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uosPDFViewer)).EndInit();
            this.pnlSystemOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxLanguage)).EndInit();
            this.ugpbxLanguage.ResumeLayout(false);
            this.ugpbxLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbAdditionalLanguage)).EndInit();
            this.pnlDBOptions.ResumeLayout(false);
            this.pnlDBOptions.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxStartup)).EndInit();
            this.ugpbxStartup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebNavigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDefaultNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxEventAuditing)).EndInit();
            this.ugpbxEventAuditing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxVersioning)).EndInit();
            this.ugpbxVersioning.ResumeLayout(false);
            this.ugpbxVersioning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVersionsLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFullTextSearch)).EndInit();
            this.ugpbxFullTextSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxEncryption)).EndInit();
            this.ugpbxEncryption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
