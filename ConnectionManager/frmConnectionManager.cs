/*
 * The form logs a user in through the SDK wrapper once it is visible. On success it builds a
 * toolbar controller and a multi-item grid over the same metadata manager and wrapper, then fills
 * the grid with connected users. Toolbar clicks come back through ItemClicked. Disconnect acts on
 * the grid's selected rows and requeries only on success, while Refresh always requeries. The
 * controller and grid fields stay null until login succeeds, so every path that uses them depends
 * on the Shown handler having finished its login branch.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.UIFilterFramework;

using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;

using RENRATO.DMS.ActionFramework;

namespace RENRATO.DMS.ConnectionManager
{
    /// <summary>
    /// Hosts the connected-users grid. Login runs when the form is first shown, and logout runs
    /// when it closes.
    /// </summary>
    public class frmConnectionManager : frmBase
    {
        #region Data Members

        private MetaDataManager moMetaDataMgr;

        private SDKWrapper moSDKWrapper;

        /// <summary>
        /// Both this field and moMultiItemView stay null if login fails; FormClosing does not use
        /// either, so closing after a failed login does not touch them.
        /// </summary>
        private IMainToolbarController moMainToolbarController;
        private IMultiItemView moMultiItemView;

        #endregion Data Members

        #region Designer Members

        private System.ComponentModel.IContainer components;
        private UltraToolbarsManager utmToolbars;
        private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel pnlMainContainer;

        #endregion Designer Members

        #region Constructors

        /// <summary>
        /// Only stores the shared metadata manager and SDK wrapper; no server call happens until
        /// the Shown event.
        /// </summary>
        public frmConnectionManager(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            InitializeComponent();

            this.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
        }

        #endregion Constructors

        #region Initialization

        /// <summary>
        /// Runs only after login. The toolbar controller is created first because the multi-item
        /// view is initialized with it.
        /// </summary>
        private void Initailize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
            // Binds the controller to utmToolbars, the designer-created manager whose four dock
            // areas are on this form.
            moMainToolbarController.Initialize(poMetaDataMgr, utmToolbars);

            // Neither handler is ever detached, so they stay attached for the form's lifetime.
            moMainToolbarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moMainToolbarController_ItemClicked);
            moMainToolbarController.BeforeContextMenuPopup += new EventHandler<ContextMenuPopupEventArgs>(moMainToolbarController_BeforeContextMenuPopup);

            moMultiItemView = MIViewClassFactory.CreateMultiItemView("mivGrid");
            // The grid is placed in pnlMainContainer, which is docked to fill the client area
            // between the toolbar dock areas.
            moMultiItemView.Initialize(poMetaDataMgr, poSDKWrapper, pnlMainContainer, moMainToolbarController, true);
        }

        private bool DoLogin()
        {
            bool bAllOK = false;

            ActionLogin objAction = new ActionLogin(moSDKWrapper, true);
            // Any result other than Result.Success counts as a failed login, and the Shown handler
            // then closes the form.
            if (objAction.Execute() == Result.Success)
            {
                bAllOK = true;
            }

            return bAllOK;
        }

        private bool DoDisconnectUsers()
        {
            // With nothing selected no action runs, and the caller skips the grid refresh.
            SelectedItems objSelectedItems = moMultiItemView.GetSelectedItems();
            if (objSelectedItems.Count == 0)
            {
                return false;
            }

            // All selected rows go to one action, so a multi-row selection is handled by a single
            // Execute call.
            ActionDisconnectUser objAction = new ActionDisconnectUser(moSDKWrapper, objSelectedItems);
            if (objAction.Execute() == Result.Success)
            {
                return true;
            }

            return false;
        }

        private void RefreshGrid()
        {
            // Requery reloads from the server rather than appending, and the first row is selected
            // again afterwards.
            moMultiItemView.LoadData(LoadMode.DataOnly);

            moMultiItemView.SelectItem(0);
        }

        #endregion Initialization

        #region Events

        /// <summary>
        /// Login runs after the form is visible. If it fails, Close still raises FormClosing, so
        /// Logout runs even though no user logged in.
        /// </summary>
        private void frmConnectionManager_Shown(object sender, EventArgs e)
        {
            if (DoLogin())
            {
                // This needs LoggedInUser, so it must follow a successful DoLogin and come before
                // Initailize builds the toolbar and grid.
                moMetaDataMgr.LoadUserSystemSettings(moSDKWrapper.LoggedInUser.UserID);
                Initailize(moMetaDataMgr, moSDKWrapper);
                // Both action-list constants are painted in one call before the grid loads.
                moMainToolbarController.Paint(new string[] { 
                    ActionListConstants.UserConnections,
                    ActionListConstants.ContextUserConnections
                }, String.Empty);

                // Fills the grid with the connected users and selects the first row.
                moMultiItemView.Load(ItemTypeConstants.ConnectedUser, String.Empty, null, String.Empty, 0, LoadMode.ColumnAndData);
                moMultiItemView.SelectItem(0);

            }
            else
            {
                // Close is called from inside the Shown handler, so the form briefly appears
                // before FormClosing runs.
                this.Close();
            }
        }

        void moMainToolbarController_BeforeContextMenuPopup(object sender, ContextMenuPopupEventArgs e)
        {
            // Never cancels, so the context menu always opens.
            e.Cancel = false;
        }

        /// <summary>
        /// This handler is attached only in Initailize, after login, so moMultiItemView is already
        /// set whenever it runs.
        /// </summary>
        void moMainToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
        {
            // Action IDs other than these two are ignored.
            switch (e.ActionID)
            {
                case ActionConstants.DisconnectUser:
                    // The grid is requeried only when the disconnect succeeds.
                    if (DoDisconnectUsers())
                    {
                        RefreshGrid();
                    }
                    break;
                case ActionConstants.Refresh:
                    RefreshGrid();
                    break;
            }
        }

        /// <summary>
        /// The event's Cancel flag is left untouched, so the close goes ahead after Logout returns.
        /// </summary>
        private void frmConnectionManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Main also calls Logout after Application.Run returns and again in its finally block.
            moSDKWrapper.Logout();
        }

        #endregion Events

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns utmToolbars because it was constructed with
        /// this.components; the toolbar controller and grid are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four zero-thickness toolbar dock areas around a 494 by 360 client area, with
        /// pnlMainContainer filling the rest. BeginInit and EndInit bracket the toolbar manager
        /// setup. The Shown and FormClosing handlers are wired near the end of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectionManager));
            this.utmToolbars = new UltraToolbarsManager(this.components);
            this._frmBase_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            this.SuspendLayout();
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(frmBase);
            this.utmToolbars.ShowFullMenusDelay = 500;
            // 
            // _frmBase_Toolbars_Dock_Area_Left
            // 
            this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
            this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 360);
            this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Right
            // 
            this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(494, 0);
            this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
            this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 360);
            this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Top
            // 
            this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
            this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(494, 0);
            this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Bottom
            // 
            this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 360);
            this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
            this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(494, 0);
            this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(494, 360);
            this.pnlMainContainer.TabIndex = 4;
            // 
            // frmConnectionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 360);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConnectionManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connection Manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmConnectionManager_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConnectionManager_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer

    }

}
