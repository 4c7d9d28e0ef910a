/*
 * Builds a user-management form from Infragistics controls: a tab control with three tabs along
 * the left edge (Information, Groups, Roles) and a toolbars manager with four dock areas around
 * it. The Information tab places labelled editors for account, contact and address fields in a
 * grid, while Groups and Roles each pair a 26-pixel button strip with an empty panel that fills
 * the rest of the page. The form holds no data logic; its editors, panels and buttons are public
 * so code outside it can fill them, read them and handle the clicks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabs;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// This is a custom form for user management.
    /// </summary>
    public class frmUser : frmBase
    {
        /// <summary>
        /// Owns the toolbars manager and is disposed in Dispose; the visible controls are released
        /// through the form's Controls tree instead.
        /// </summary>
        private IContainer components;
	/// <summary>
	/// Docks within this form through the four dock areas below; no toolbars or tools are added
	/// here.
	/// </summary>
	public UltraToolbarsManager utmToolbars;
        /// <summary>
        /// Each dock area starts with zero width or height and only takes space once a toolbar
        /// docks into it.
        /// </summary>
        private UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Tabs sit on the left with vertical text; page numbers do not match tab order:
        /// Information shows page 2, Groups page 3, Roles page 4.
        /// </summary>
        public UltraTabControl utcNavigation;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        public UltraTextEditor utxtSalutation;
        /// <summary>
        /// Four columns of label/editor pairs in which the two editor columns split leftover width
        /// 50/50; row 3 is fixed at 20 pixels for the separator and row 14 absorbs remaining
        /// height.
        /// </summary>
        private TableLayoutPanel tblpnlInformation;
        private UltraLabel ulblMainPhone;
        public UltraTextEditor utxtMainPhone;
        private UltraLabel ulblFirstName;
        public UltraTextEditor utxtFirstName;
        private UltraLabel ulblLastName;
        public UltraTextEditor utxtLastName;
        private UltraLabel ulblEmail;
        public UltraTextEditor utxtEmail;
        private UltraLabel ulblMobilePhone;
        public UltraTextEditor utxtMobilePhone;
        private UltraLabel ulblFax;
        public UltraTextEditor utxtFax;
        private UltraLabel ulblGeneralInfo;
        private UltraLabel ulblAddress;
        private UltraLabel ulblAddressName;
        public UltraTextEditor utxtAddressName;
        private UltraLabel ulblStreet1;
        public UltraTextEditor utxtStreet1;
        private UltraLabel ulblStreet2;
        public UltraTextEditor utxtStreet2;
        private UltraLabel ulblStreet3;
        public UltraTextEditor utxtStreet3;
        private UltraLabel ulblCity;
        private UltraLabel ulblState;
        private UltraLabel ulblZipCode;
        private UltraLabel ulblCountry;
        public UltraTextEditor utxtCity;
        public UltraTextEditor utxtState;
        public UltraTextEditor utxtZipCode;
        public UltraTextEditor utxtCountry;
        /// <summary>
        /// Docked to fill the Groups page below the button strip; no list control is placed in it
        /// here.
        /// </summary>
        public System.Windows.Forms.Panel pnlGroupList;
        public UltraGroupBox ugpbxGroupToolBox;
        public UltraButton ubtnRemoveGroup;
        public UltraButton ubtnJoinGroup;
        public UltraButton ubtnSetGroupPrimary;
        public System.Windows.Forms.Panel pnlRoleList;
        public UltraGroupBox ugpbxRoleToolBox;
        public UltraButton ubtnUnassignRoles;
        public UltraButton ubtnAssignRoles;
        private Infragistics.Win.Misc.UltraLabel ulblUserName;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtUserName;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkUserChangePassword;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkViewOnlyAccess;
        /// <summary>
        /// Its caption reads "Account is locked".
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAccountDisabled;
        private Infragistics.Win.Misc.UltraLabel ulblSalutation;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxSeparator;
        public Infragistics.Win.Misc.UltraButton ubtnSetPassword;
        
        /// <summary>
        /// dEFAULT Constructor.
        /// </summary>
        public frmUser()
        {
            // BackColor is set after InitializeComponent so it is applied after every designer
            // setting.
            this.InitializeComponent();
            this.BackColor = Color.White;
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer (disposing false), managed objects are left alone.
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tblpnlInformation = new System.Windows.Forms.TableLayoutPanel();
            this.ulblGeneralInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ulblAddress = new Infragistics.Win.Misc.UltraLabel();
            this.ulblAddressName = new Infragistics.Win.Misc.UltraLabel();
            this.utxtAddressName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblStreet1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtStreet1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblStreet2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtStreet2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblStreet3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtStreet3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblCity = new Infragistics.Win.Misc.UltraLabel();
            this.ulblState = new Infragistics.Win.Misc.UltraLabel();
            this.ulblZipCode = new Infragistics.Win.Misc.UltraLabel();
            this.ulblCountry = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtZipCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblUserName = new Infragistics.Win.Misc.UltraLabel();
            this.utxtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uchkAccountDisabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxSeparator = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkViewOnlyAccess = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkUserChangePassword = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ubtnSetPassword = new Infragistics.Win.Misc.UltraButton();
            this.utxtLastName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtFirstName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtSalutation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtMainPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtMobilePhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblLastName = new Infragistics.Win.Misc.UltraLabel();
            this.ulblFirstName = new Infragistics.Win.Misc.UltraLabel();
            this.ulblSalutation = new Infragistics.Win.Misc.UltraLabel();
            this.ulblEmail = new Infragistics.Win.Misc.UltraLabel();
            this.ulblMainPhone = new Infragistics.Win.Misc.UltraLabel();
            this.ulblMobilePhone = new Infragistics.Win.Misc.UltraLabel();
            this.ulblFax = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlGroupList = new System.Windows.Forms.Panel();
            this.ugpbxGroupToolBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnSetGroupPrimary = new Infragistics.Win.Misc.UltraButton();
            this.ubtnRemoveGroup = new Infragistics.Win.Misc.UltraButton();
            this.ubtnJoinGroup = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlRoleList = new System.Windows.Forms.Panel();
            this.ugpbxRoleToolBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnUnassignRoles = new Infragistics.Win.Misc.UltraButton();
            this.ubtnAssignRoles = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utcNavigation = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._frmUser_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmUser_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmUser_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmUser_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl2.SuspendLayout();
            this.tblpnlInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAddressName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSalutation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMainPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMobilePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFax)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxGroupToolBox)).BeginInit();
            this.ugpbxGroupToolBox.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxRoleToolBox)).BeginInit();
            this.ugpbxRoleToolBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).BeginInit();
            this.utcNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tblpnlInformation);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(71, 1);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(495, 428);
            // 
            // tblpnlInformation
            // 
            this.tblpnlInformation.ColumnCount = 4;
            this.tblpnlInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblpnlInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnlInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblpnlInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));

            this.tblpnlInformation.Controls.Add(this.ulblGeneralInfo, 0, 4);
            this.tblpnlInformation.Controls.Add(this.ulblAddress, 0, 9);
            this.tblpnlInformation.Controls.Add(this.ulblAddressName, 0, 10);
            this.tblpnlInformation.Controls.Add(this.utxtAddressName, 1, 10);
            this.tblpnlInformation.Controls.Add(this.ulblStreet1, 0, 11);
            this.tblpnlInformation.Controls.Add(this.utxtStreet1, 1, 11);
            this.tblpnlInformation.Controls.Add(this.ulblStreet2, 0, 12);
            this.tblpnlInformation.Controls.Add(this.utxtStreet2, 1, 12);
            this.tblpnlInformation.Controls.Add(this.ulblStreet3, 0, 13);
            this.tblpnlInformation.Controls.Add(this.utxtStreet3, 1, 13);
            this.tblpnlInformation.Controls.Add(this.ulblCity, 2, 10);
            this.tblpnlInformation.Controls.Add(this.ulblState, 2, 11);
            this.tblpnlInformation.Controls.Add(this.ulblZipCode, 2, 12);
            this.tblpnlInformation.Controls.Add(this.ulblCountry, 2, 13);
            this.tblpnlInformation.Controls.Add(this.utxtCity, 3, 10);
            this.tblpnlInformation.Controls.Add(this.utxtState, 3, 11);
            this.tblpnlInformation.Controls.Add(this.utxtZipCode, 3, 12);
            this.tblpnlInformation.Controls.Add(this.utxtCountry, 3, 13);
            this.tblpnlInformation.Controls.Add(this.ulblUserName, 0, 0);
            this.tblpnlInformation.Controls.Add(this.utxtUserName, 1, 0);
            this.tblpnlInformation.Controls.Add(this.uchkAccountDisabled, 2, 2);
            this.tblpnlInformation.Controls.Add(this.ugpbxSeparator, 0, 3);
            this.tblpnlInformation.Controls.Add(this.uchkViewOnlyAccess, 1, 2);
            this.tblpnlInformation.Controls.Add(this.uchkUserChangePassword, 2, 1);
            this.tblpnlInformation.Controls.Add(this.ubtnSetPassword, 1, 1);
            this.tblpnlInformation.Controls.Add(this.utxtLastName, 1, 8);
            this.tblpnlInformation.Controls.Add(this.utxtFirstName, 1, 7);
            this.tblpnlInformation.Controls.Add(this.utxtSalutation, 1, 6);
            this.tblpnlInformation.Controls.Add(this.utxtEmail, 1, 5);
            this.tblpnlInformation.Controls.Add(this.utxtMainPhone, 3, 5);
            this.tblpnlInformation.Controls.Add(this.utxtMobilePhone, 3, 6);
            this.tblpnlInformation.Controls.Add(this.utxtFax, 3, 7);
            this.tblpnlInformation.Controls.Add(this.ulblLastName, 0, 8);
            this.tblpnlInformation.Controls.Add(this.ulblFirstName, 0, 7);
            this.tblpnlInformation.Controls.Add(this.ulblSalutation, 0, 6);
            this.tblpnlInformation.Controls.Add(this.ulblEmail, 0, 5);
            this.tblpnlInformation.Controls.Add(this.ulblMainPhone, 2, 5);
            this.tblpnlInformation.Controls.Add(this.ulblMobilePhone, 2, 6);
            this.tblpnlInformation.Controls.Add(this.ulblFax, 2, 7);
            this.tblpnlInformation.Dock = DockStyle.Fill;
            this.tblpnlInformation.Location = new System.Drawing.Point(0, 0);
            this.tblpnlInformation.Name = "tblpnlInformation";
            this.tblpnlInformation.Padding = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.tblpnlInformation.RowCount = 15;
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlInformation.Size = new System.Drawing.Size(495, 428);
            this.tblpnlInformation.TabIndex = 8;


            // 
            // ulblGeneralInfo
            // 
            this.ulblGeneralInfo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.ulblGeneralInfo.AutoSize = true;
            this.tblpnlInformation.SetColumnSpan(this.ulblGeneralInfo, 2);
            this.ulblGeneralInfo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ulblGeneralInfo.Location = new System.Drawing.Point(13, 118);
            this.ulblGeneralInfo.Name = "ulblGeneralInfo";
            this.ulblGeneralInfo.Size = new System.Drawing.Size(121, 15);
            this.ulblGeneralInfo.TabIndex = 9;
            this.ulblGeneralInfo.Text = "General Information";
            // 
            // ulblAddress
            // 
            this.ulblAddress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.ulblAddress.AutoSize = true;
            this.ulblAddress.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ulblAddress.Location = new System.Drawing.Point(13, 251);
            this.ulblAddress.Name = "ulblAddress";
            this.ulblAddress.Size = new System.Drawing.Size(49, 15);
            this.ulblAddress.TabIndex = 24;
            this.ulblAddress.Text = "Address";
            // 
            // ulblAddressName
            // 
            this.ulblAddressName.Anchor = AnchorStyles.Right;
            appearance1.TextHAlignAsString = "Right";
            this.ulblAddressName.Appearance = appearance1;
            this.ulblAddressName.AutoSize = true;
            this.ulblAddressName.Location = new System.Drawing.Point(13, 275);
            this.ulblAddressName.Name = "ulblAddressName";
            this.ulblAddressName.Size = new System.Drawing.Size(80, 15);
            this.ulblAddressName.TabIndex = 25;
            this.ulblAddressName.Text = "Address Name:";
            // 
            // utxtAddressName
            // 
            this.utxtAddressName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtAddressName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtAddressName.Location = new System.Drawing.Point(99, 272);
            this.utxtAddressName.Name = "utxtAddressName";
            this.utxtAddressName.Size = new System.Drawing.Size(142, 22);
            this.utxtAddressName.TabIndex = 26;
            // 
            // ulblStreet1
            // 
            this.ulblStreet1.Anchor = AnchorStyles.Right;
            appearance2.TextHAlignAsString = "Right";
            this.ulblStreet1.Appearance = appearance2;
            this.ulblStreet1.AutoSize = true;
            this.ulblStreet1.Location = new System.Drawing.Point(45, 303);
            this.ulblStreet1.Name = "ulblStreet1";
            this.ulblStreet1.Size = new System.Drawing.Size(48, 15);
            this.ulblStreet1.TabIndex = 27;
            this.ulblStreet1.Text = "Street 1:";
            // 
            // utxtStreet1
            // 
            this.utxtStreet1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtStreet1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtStreet1.Location = new System.Drawing.Point(99, 300);
            this.utxtStreet1.Name = "utxtStreet1";
            this.utxtStreet1.Size = new System.Drawing.Size(142, 22);
            this.utxtStreet1.TabIndex = 28;
            // 
            // ulblStreet2
            // 
            this.ulblStreet2.Anchor = AnchorStyles.Right;
            appearance3.TextHAlignAsString = "Right";
            this.ulblStreet2.Appearance = appearance3;
            this.ulblStreet2.AutoSize = true;
            this.ulblStreet2.Location = new System.Drawing.Point(45, 331);
            this.ulblStreet2.Name = "ulblStreet2";
            this.ulblStreet2.Size = new System.Drawing.Size(48, 15);
            this.ulblStreet2.TabIndex = 29;
            this.ulblStreet2.Text = "Street 2:";
            // 
            // utxtStreet2
            // 
            this.utxtStreet2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtStreet2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtStreet2.Location = new System.Drawing.Point(99, 328);
            this.utxtStreet2.Name = "utxtStreet2";
            this.utxtStreet2.Size = new System.Drawing.Size(142, 22);
            this.utxtStreet2.TabIndex = 30;
            // 
            // ulblStreet3
            // 
            this.ulblStreet3.Anchor = AnchorStyles.Right;
            appearance4.TextHAlignAsString = "Right";
            this.ulblStreet3.Appearance = appearance4;
            this.ulblStreet3.AutoSize = true;
            this.ulblStreet3.Location = new System.Drawing.Point(45, 359);
            this.ulblStreet3.Name = "ulblStreet3";
            this.ulblStreet3.Size = new System.Drawing.Size(48, 15);
            this.ulblStreet3.TabIndex = 31;
            this.ulblStreet3.Text = "Street 3:";
            // 
            // utxtStreet3
            // 
            this.utxtStreet3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtStreet3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtStreet3.Location = new System.Drawing.Point(99, 356);
            this.utxtStreet3.Name = "utxtStreet3";
            this.utxtStreet3.Size = new System.Drawing.Size(142, 22);
            this.utxtStreet3.TabIndex = 32;
            // 
            // ulblCity
            // 
            this.ulblCity.Anchor = AnchorStyles.Right;
            appearance5.TextHAlignAsString = "Right";
            this.ulblCity.Appearance = appearance5;
            this.ulblCity.AutoSize = true;
            this.ulblCity.Location = new System.Drawing.Point(306, 275);
            this.ulblCity.Name = "ulblCity";
            this.ulblCity.Size = new System.Drawing.Size(27, 15);
            this.ulblCity.TabIndex = 33;
            this.ulblCity.Text = "City:";
            // 
            // ulblState
            // 
            this.ulblState.Anchor = AnchorStyles.Right;
            appearance6.TextHAlignAsString = "Right";
            this.ulblState.Appearance = appearance6;
            this.ulblState.AutoSize = true;
            this.ulblState.Location = new System.Drawing.Point(252, 303);
            this.ulblState.Name = "ulblState";
            this.ulblState.Size = new System.Drawing.Size(81, 15);
            this.ulblState.TabIndex = 35;
            this.ulblState.Text = "State/Province:";
            // 
            // ulblZipCode
            // 
            this.ulblZipCode.Anchor = AnchorStyles.Right;
            appearance7.TextHAlignAsString = "Right";
            this.ulblZipCode.Appearance = appearance7;
            this.ulblZipCode.AutoSize = true;
            this.ulblZipCode.Location = new System.Drawing.Point(247, 331);
            this.ulblZipCode.Name = "ulblZipCode";
            this.ulblZipCode.Size = new System.Drawing.Size(86, 15);
            this.ulblZipCode.TabIndex = 37;
            this.ulblZipCode.Text = "Zip/Postal Code:";
            // 
            // ulblCountry
            // 
            this.ulblCountry.Anchor = AnchorStyles.Right;
            appearance8.TextHAlignAsString = "Right";
            this.ulblCountry.Appearance = appearance8;
            this.ulblCountry.AutoSize = true;
            this.ulblCountry.Location = new System.Drawing.Point(286, 359);
            this.ulblCountry.Name = "ulblCountry";
            this.ulblCountry.Size = new System.Drawing.Size(47, 15);
            this.ulblCountry.TabIndex = 39;
            this.ulblCountry.Text = "Country:";
            // 
            // utxtCity
            // 
            this.utxtCity.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtCity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtCity.Location = new System.Drawing.Point(339, 272);
            this.utxtCity.Name = "utxtCity";
            this.utxtCity.Size = new System.Drawing.Size(143, 22);
            this.utxtCity.TabIndex = 34;
            // 
            // utxtState
            // 
            this.utxtState.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtState.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtState.Location = new System.Drawing.Point(339, 300);
            this.utxtState.Name = "utxtState";
            this.utxtState.Size = new System.Drawing.Size(143, 22);
            this.utxtState.TabIndex = 36;
            // 
            // utxtZipCode
            // 
            this.utxtZipCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtZipCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtZipCode.Location = new System.Drawing.Point(339, 328);
            this.utxtZipCode.Name = "utxtZipCode";
            this.utxtZipCode.Size = new System.Drawing.Size(143, 22);
            this.utxtZipCode.TabIndex = 38;
            // 
            // utxtCountry
            // 
            this.utxtCountry.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtCountry.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtCountry.Location = new System.Drawing.Point(339, 356);
            this.utxtCountry.Name = "utxtCountry";
            this.utxtCountry.Size = new System.Drawing.Size(143, 22);
            this.utxtCountry.TabIndex = 40;
            // 
            // ulblUserName
            // 
            this.ulblUserName.Anchor = AnchorStyles.Right;
            appearance9.BackColor = Color.Transparent;
            appearance9.FontData.BoldAsString = "True";
            appearance9.ForeColor = Color.FromArgb(192, 0, 0);
            appearance9.TextHAlignAsString = "Right";
            this.ulblUserName.Appearance = appearance9;
            this.ulblUserName.AutoSize = true;
            this.ulblUserName.Location = new System.Drawing.Point(23, 16);
            this.ulblUserName.Name = "ulblUserName";
            this.ulblUserName.Size = new System.Drawing.Size(70, 15);
            this.ulblUserName.TabIndex = 2;
            this.ulblUserName.Text = "User Name:";
            // 
            // utxtUserName
            // 
            this.utxtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tblpnlInformation.SetColumnSpan(this.utxtUserName, 3);
            this.utxtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtUserName.Location = new System.Drawing.Point(99, 13);
            this.utxtUserName.Name = "utxtUserName";
            this.utxtUserName.Size = new System.Drawing.Size(383, 22);
            this.utxtUserName.TabIndex = 3;
            // 
            // uchkAccountDisabled
            // 
            this.uchkAccountDisabled.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.uchkAccountDisabled.BackColor = Color.Transparent;
            this.uchkAccountDisabled.BackColorInternal = Color.Transparent;
            this.tblpnlInformation.SetColumnSpan(this.uchkAccountDisabled, 2);
            this.uchkAccountDisabled.Location = new System.Drawing.Point(247, 72);
            this.uchkAccountDisabled.Name = "uchkAccountDisabled";
            this.uchkAccountDisabled.Size = new System.Drawing.Size(235, 20);
            this.uchkAccountDisabled.TabIndex = 7;
            this.uchkAccountDisabled.Text = "Account is locked";
            // 
            // ugpbxSeparator
            // 
            this.ugpbxSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.ugpbxSeparator.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.tblpnlInformation.SetColumnSpan(this.ugpbxSeparator, 4);
            this.ugpbxSeparator.Location = new System.Drawing.Point(13, 104);
            this.ugpbxSeparator.Name = "ugpbxSeparator";
            this.ugpbxSeparator.Size = new System.Drawing.Size(469, 1);
            this.ugpbxSeparator.TabIndex = 45;
            // 
            // uchkViewOnlyAccess
            // 
            this.uchkViewOnlyAccess.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.uchkViewOnlyAccess.BackColor = Color.Transparent;
            this.uchkViewOnlyAccess.BackColorInternal = Color.Transparent;
            this.uchkViewOnlyAccess.Location = new System.Drawing.Point(99, 72);
            this.uchkViewOnlyAccess.Name = "uchkViewOnlyAccess";
            this.uchkViewOnlyAccess.Size = new System.Drawing.Size(142, 20);
            this.uchkViewOnlyAccess.TabIndex = 6;
            this.uchkViewOnlyAccess.Text = "View-only Access";
            // 
            // uchkUserChangePassword
            // 
            this.uchkUserChangePassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.uchkUserChangePassword.BackColor = Color.Transparent;
            this.uchkUserChangePassword.BackColorInternal = Color.Transparent;
            this.tblpnlInformation.SetColumnSpan(this.uchkUserChangePassword, 2);
            this.uchkUserChangePassword.Location = new System.Drawing.Point(247, 42);
            this.uchkUserChangePassword.Name = "uchkUserChangePassword";
            this.uchkUserChangePassword.Size = new System.Drawing.Size(235, 23);
            this.uchkUserChangePassword.TabIndex = 5;
            this.uchkUserChangePassword.Text = "User must change password at next logon";
            // 
            // ubtnSetPassword
            // 
            this.ubtnSetPassword.AutoSize = true;
            this.ubtnSetPassword.Location = new System.Drawing.Point(99, 41);
            this.ubtnSetPassword.Name = "ubtnSetPassword";
            this.ubtnSetPassword.Size = new System.Drawing.Size(91, 25);
            this.ubtnSetPassword.TabIndex = 4;
            this.ubtnSetPassword.Text = "Set Password...";
            // 
            // utxtLastName
            // 
            this.utxtLastName.Anchor =  AnchorStyles.Left | AnchorStyles.Right;
            this.utxtLastName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtLastName.Location = new System.Drawing.Point(99, 223);
            this.utxtLastName.Name = "utxtLastName";
            this.utxtLastName.Size = new System.Drawing.Size(142, 22);
            this.utxtLastName.TabIndex = 17;
            // 
            // utxtFirstName
            // 
            this.utxtFirstName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtFirstName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtFirstName.Location = new System.Drawing.Point(99, 195);
            this.utxtFirstName.Name = "utxtFirstName";
            this.utxtFirstName.Size = new System.Drawing.Size(142, 22);
            this.utxtFirstName.TabIndex = 15;
            // 
            // utxtSalutation
            // 
            this.utxtSalutation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtSalutation.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtSalutation.Location = new System.Drawing.Point(99, 167);
            this.utxtSalutation.Name = "utxtSalutation";
            this.utxtSalutation.Size = new System.Drawing.Size(142, 22);
            this.utxtSalutation.TabIndex = 13;
            // 
            // utxtEmail
            // 
            this.utxtEmail.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtEmail.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtEmail.Location = new System.Drawing.Point(99, 139);
            this.utxtEmail.Name = "utxtEmail";
            this.utxtEmail.Size = new System.Drawing.Size(142, 22);
            this.utxtEmail.TabIndex = 11;
            // 
            // utxtMainPhone
            // 
            this.utxtMainPhone.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtMainPhone.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtMainPhone.Location = new System.Drawing.Point(339, 139);
            this.utxtMainPhone.Name = "utxtMainPhone";
            this.utxtMainPhone.Size = new System.Drawing.Size(143, 22);
            this.utxtMainPhone.TabIndex = 19;
            // 
            // utxtMobilePhone
            // 
            this.utxtMobilePhone.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtMobilePhone.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtMobilePhone.Location = new System.Drawing.Point(339, 167);
            this.utxtMobilePhone.Name = "utxtMobilePhone";
            this.utxtMobilePhone.Size = new System.Drawing.Size(143, 22);
            this.utxtMobilePhone.TabIndex = 21;
            // 
            // utxtFax
            // 
            this.utxtFax.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.utxtFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtFax.Location = new System.Drawing.Point(339, 195);
            this.utxtFax.Name = "utxtFax";
            this.utxtFax.Size = new System.Drawing.Size(143, 22);
            this.utxtFax.TabIndex = 23;
            // 
            // ulblLastName
            // 
            this.ulblLastName.Anchor = AnchorStyles.Right;
            appearance10.TextHAlignAsString = "Right";
            this.ulblLastName.Appearance = appearance10;
            this.ulblLastName.AutoSize = true;
            this.ulblLastName.Location = new System.Drawing.Point(32, 226);
            this.ulblLastName.Name = "ulblLastName";
            this.ulblLastName.Size = new System.Drawing.Size(61, 15);
            this.ulblLastName.TabIndex = 16;
            this.ulblLastName.Text = "Last Name:";
            // 
            // ulblFirstName
            // 
            this.ulblFirstName.Anchor = AnchorStyles.Right;
            appearance11.TextHAlignAsString = "Right";
            this.ulblFirstName.Appearance = appearance11;
            this.ulblFirstName.AutoSize = true;
            this.ulblFirstName.Location = new System.Drawing.Point(31, 198);
            this.ulblFirstName.Name = "ulblFirstName";
            this.ulblFirstName.Size = new System.Drawing.Size(62, 15);
            this.ulblFirstName.TabIndex = 14;
            this.ulblFirstName.Text = "First Name:";
            // 
            // ulblSalutation
            // 
            this.ulblSalutation.Anchor = AnchorStyles.Right;
            appearance12.TextHAlignAsString = "Right";
            this.ulblSalutation.Appearance = appearance12;
            this.ulblSalutation.AutoSize = true;
            this.ulblSalutation.Location = new System.Drawing.Point(35, 170);
            this.ulblSalutation.Name = "ulblSalutation";
            this.ulblSalutation.Size = new System.Drawing.Size(58, 15);
            this.ulblSalutation.TabIndex = 12;
            this.ulblSalutation.Text = "Salutation:";
            // 
            // ulblEmail
            // 
            this.ulblEmail.Anchor = AnchorStyles.Right;
            appearance13.FontData.BoldAsString = "True";
            appearance13.ForeColor = Color.FromArgb(192, 0, 0);
            appearance13.TextHAlignAsString = "Right";
            this.ulblEmail.Appearance = appearance13;
            this.ulblEmail.AutoSize = true;
            this.ulblEmail.Location = new System.Drawing.Point(53, 142);
            this.ulblEmail.Name = "ulblEmail";
            this.ulblEmail.Size = new System.Drawing.Size(40, 15);
            this.ulblEmail.TabIndex = 10;
            this.ulblEmail.Text = "Email:";
            // 
            // ulblMainPhone
            // 
            this.ulblMainPhone.Anchor = AnchorStyles.Right;
            appearance14.TextHAlignAsString = "Right";
            this.ulblMainPhone.Appearance = appearance14;
            this.ulblMainPhone.AutoSize = true;
            this.ulblMainPhone.Location = new System.Drawing.Point(267, 142);
            this.ulblMainPhone.Name = "ulblMainPhone";
            this.ulblMainPhone.Size = new System.Drawing.Size(66, 15);
            this.ulblMainPhone.TabIndex = 18;
            this.ulblMainPhone.Text = "Main Phone:";
            // 
            // ulblMobilePhone
            // 
            this.ulblMobilePhone.Anchor = AnchorStyles.Right;
            appearance15.TextHAlignAsString = "Right";
            this.ulblMobilePhone.Appearance = appearance15;
            this.ulblMobilePhone.AutoSize = true;
            this.ulblMobilePhone.Location = new System.Drawing.Point(258, 170);
            this.ulblMobilePhone.Name = "ulblMobilePhone";
            this.ulblMobilePhone.Size = new System.Drawing.Size(75, 15);
            this.ulblMobilePhone.TabIndex = 20;
            this.ulblMobilePhone.Text = "Mobile Phone:";
            // 
            // ulblFax
            // 
            this.ulblFax.Anchor = AnchorStyles.Right;
            appearance16.TextHAlignAsString = "Right";
            this.ulblFax.Appearance = appearance16;
            this.ulblFax.AutoSize = true;
            this.ulblFax.Location = new System.Drawing.Point(307, 198);
            this.ulblFax.Name = "ulblFax";
            this.ulblFax.Size = new System.Drawing.Size(26, 15);
            this.ulblFax.TabIndex = 22;
            this.ulblFax.Text = "Fax:";

            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pnlGroupList);
            this.ultraTabPageControl3.Controls.Add(this.ugpbxGroupToolBox);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(495, 428);
            // 
            // pnlGroupList
            // 
            this.pnlGroupList.Dock = DockStyle.Fill;
            this.pnlGroupList.Location = new System.Drawing.Point(0, 26);
            this.pnlGroupList.Name = "pnlGroupList";
            this.pnlGroupList.Size = new System.Drawing.Size(495, 402);
            this.pnlGroupList.TabIndex = 3;
            // 
            // ugpbxGroupToolBox
            // 
            this.ugpbxGroupToolBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsXPCommand;
            this.ugpbxGroupToolBox.Controls.Add(this.ubtnSetGroupPrimary);
            this.ugpbxGroupToolBox.Controls.Add(this.ubtnRemoveGroup);
            this.ugpbxGroupToolBox.Controls.Add(this.ubtnJoinGroup);
            this.ugpbxGroupToolBox.Dock = DockStyle.Top;
            this.ugpbxGroupToolBox.Location = new System.Drawing.Point(0, 0);
            this.ugpbxGroupToolBox.Margin = new Padding(0);
            this.ugpbxGroupToolBox.Name = "ugpbxGroupToolBox";
            this.ugpbxGroupToolBox.Size = new System.Drawing.Size(495, 26);
            this.ugpbxGroupToolBox.TabIndex = 2;
            // 
            // ubtnSetGroupPrimary
            // 
            appearance17.BackColor = Color.Transparent;
            this.ubtnSetGroupPrimary.Appearance = appearance17;
            this.ubtnSetGroupPrimary.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.ubtnSetGroupPrimary.Location = new System.Drawing.Point(215, 1);
            this.ubtnSetGroupPrimary.Name = "ubtnSetGroupPrimary";
            this.ubtnSetGroupPrimary.Size = new System.Drawing.Size(108, 24);
            this.ubtnSetGroupPrimary.TabIndex = 2;
            this.ubtnSetGroupPrimary.Text = "Set as Primary";
            this.ubtnSetGroupPrimary.UseOsThemes = DefaultableBoolean.False;
            // 
            // ubtnRemoveGroup
            // 
            appearance18.BackColor = Color.Transparent;
            this.ubtnRemoveGroup.Appearance = appearance18;
            this.ubtnRemoveGroup.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.ubtnRemoveGroup.Location = new System.Drawing.Point(84, 1);
            this.ubtnRemoveGroup.Name = "ubtnRemoveGroup";
            this.ubtnRemoveGroup.Size = new System.Drawing.Size(129, 24);
            this.ubtnRemoveGroup.TabIndex = 1;
            this.ubtnRemoveGroup.Text = "Remove from Group";
            this.ubtnRemoveGroup.UseOsThemes = DefaultableBoolean.False;
            // 
            // ubtnJoinGroup
            // 
            appearance19.BackColor = Color.Transparent;
            this.ubtnJoinGroup.Appearance = appearance19;
            this.ubtnJoinGroup.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.ubtnJoinGroup.Location = new System.Drawing.Point(1, 1);
            this.ubtnJoinGroup.Name = "ubtnJoinGroup";
            this.ubtnJoinGroup.Size = new System.Drawing.Size(82, 24);
            this.ubtnJoinGroup.TabIndex = 0;
            this.ubtnJoinGroup.Text = "Join Group";
            this.ubtnJoinGroup.UseOsThemes = DefaultableBoolean.False;

            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.pnlRoleList);
            this.ultraTabPageControl4.Controls.Add(this.ugpbxRoleToolBox);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(495, 428);
            // 
            // pnlRoleList
            // 
            this.pnlRoleList.Dock = DockStyle.Fill;
            this.pnlRoleList.Location = new System.Drawing.Point(0, 26);
            this.pnlRoleList.Name = "pnlRoleList";
            this.pnlRoleList.Size = new System.Drawing.Size(495, 402);
            this.pnlRoleList.TabIndex = 5;
            // 
            // ugpbxRoleToolBox
            // 
            this.ugpbxRoleToolBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsXPCommand;
            this.ugpbxRoleToolBox.Controls.Add(this.ubtnUnassignRoles);
            this.ugpbxRoleToolBox.Controls.Add(this.ubtnAssignRoles);
            this.ugpbxRoleToolBox.Dock = DockStyle.Top;
            this.ugpbxRoleToolBox.Location = new System.Drawing.Point(0, 0);
            this.ugpbxRoleToolBox.Margin = new Padding(0);
            this.ugpbxRoleToolBox.Name = "ugpbxRoleToolBox";
            this.ugpbxRoleToolBox.Size = new System.Drawing.Size(495, 26);
            this.ugpbxRoleToolBox.TabIndex = 4;
            // 
            // ubtnUnassignRoles
            // 
            appearance20.BackColor = Color.Transparent;
            this.ubtnUnassignRoles.Appearance = appearance20;
            this.ubtnUnassignRoles.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.ubtnUnassignRoles.Location = new System.Drawing.Point(91, 1);
            this.ubtnUnassignRoles.Name = "ubtnUnassignRoles";
            this.ubtnUnassignRoles.Size = new System.Drawing.Size(122, 24);
            this.ubtnUnassignRoles.TabIndex = 1;
            this.ubtnUnassignRoles.Text = "Unassign Roles";
            this.ubtnUnassignRoles.UseOsThemes = DefaultableBoolean.False;
            // 
            // ubtnAssignRoles
            // 
            appearance21.BackColor = Color.Transparent;
            this.ubtnAssignRoles.Appearance = appearance21;
            this.ubtnAssignRoles.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.ubtnAssignRoles.Location = new System.Drawing.Point(1, 1);
            this.ubtnAssignRoles.Name = "ubtnAssignRoles";
            this.ubtnAssignRoles.Size = new System.Drawing.Size(89, 24);
            this.ubtnAssignRoles.TabIndex = 0;
            this.ubtnAssignRoles.Text = "Assign Roles";
            this.ubtnAssignRoles.UseOsThemes = DefaultableBoolean.False;

            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(484, 526);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(473, 526);
            // 
            // utcNavigation
            // 
            this.utcNavigation.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl2);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl3);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl4);
            this.utcNavigation.Dock = DockStyle.Fill;
            this.utcNavigation.Location = new System.Drawing.Point(0, 0);
            this.utcNavigation.Name = "utcNavigation";
            this.utcNavigation.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcNavigation.Size = new System.Drawing.Size(567, 430);
            this.utcNavigation.SpaceBeforeTabs = new DefaultableInteger(0);
            this.utcNavigation.TabIndex = 0;
            this.utcNavigation.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Information";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Groups";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Roles";
            this.utcNavigation.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {ultraTab1, ultraTab2, ultraTab3});
            this.utcNavigation.TabStop = false;
            this.utcNavigation.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.VerticalLeftFacing;
            this.utcNavigation.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(495, 428);
            // 
            // _frmUser_Toolbars_Dock_Area_Left
            // 
            this._frmUser_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmUser_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmUser_Toolbars_Dock_Area_Left.Name = "_frmUser_Toolbars_Dock_Area_Left";
            this._frmUser_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 430);
            this._frmUser_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(Form);
            // 
            // _frmUser_Toolbars_Dock_Area_Right
            // 
            this._frmUser_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmUser_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(567, 0);
            this._frmUser_Toolbars_Dock_Area_Right.Name = "_frmUser_Toolbars_Dock_Area_Right";
            this._frmUser_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 430);
            this._frmUser_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            // 
            // _frmUser_Toolbars_Dock_Area_Top
            // 
            this._frmUser_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmUser_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmUser_Toolbars_Dock_Area_Top.Name = "_frmUser_Toolbars_Dock_Area_Top";
            this._frmUser_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(567, 0);
            this._frmUser_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _frmUser_Toolbars_Dock_Area_Bottom
            // 
            this._frmUser_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmUser_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 430);
            this._frmUser_Toolbars_Dock_Area_Bottom.Name = "_frmUser_Toolbars_Dock_Area_Bottom";
            this._frmUser_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(567, 0);
            this._frmUser_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // frmUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 430);
            this.Controls.Add(this.utcNavigation);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(575, 435);
            this.Name = "frmUser";
            this.ultraTabPageControl2.ResumeLayout(false);
            this.tblpnlInformation.ResumeLayout(false);
            this.tblpnlInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAddressName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSalutation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMainPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMobilePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFax)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxGroupToolBox)).EndInit();
            this.ugpbxGroupToolBox.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxRoleToolBox)).EndInit();
            this.ugpbxRoleToolBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).EndInit();
            this.utcNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
