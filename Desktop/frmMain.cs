/*
 * Builds the application's main window and wires it to the Observer. The constructor lays out the
 * controls and registers the form as Globals.Desktop.MainForm. It then creates the Observer and
 * each controller, initialising every controller with its host control before giving it to the
 * Observer. Shown runs login and closes the window if it fails, and FormClosing disposes the
 * Observer. Through its events, the Observer can also close the window or change the orientation
 * of the list/details split.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;

using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.MIViewControllerFramework;
using RENRATO.DMS.ObserverFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.SIViewControllerFramework;
using RENRATO.DMS.ToolbarControllerFramework;

namespace RENRATO.DMS.Desktop
{
    /// <summary>
    /// The main window. It makes the Observer and the controllers, gives each controller its
    /// toolbars manager, explorer bar or panel, and hands each to the Observer, which runs the
    /// actions. The ribbon has a toolbars manager of its own; the navigation controller, the main
    /// toolbar controller and the views' context menus share another; the filter's quick search
    /// toolbar has a third, over the list. Login runs when the window is first shown.
    /// </summary>
    public class frmMain : frmBase
    {
        #region Data Members

        /// <summary>
        /// Passed only to the Observer; the controllers get the Observer's MetaDataMgr instead.
        /// </summary>
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;

        private Observer moObserver;
        private IRibbonBarController moRibbonBarController;
        private INavigationController moNavigationController;
        private IFilterController moFilterController;
        private IMainToolbarController moMainToolbarController;
        private IMultiItemViewController moMultiItemViewController;
        private ISingleItemViewController moSingleItemViewController;

        #endregion Data Members

        #region Designer Members

        private System.ComponentModel.IContainer components;
        private UltraToolbarsManager utmRibbon;
        private UltraToolbarsManager utmToolbars;
        private UltraToolbarsManager utmFilter;
        private SplitContainer splMain;
        private UltraExplorerBar uebNavigation;
        private Panel pnlFilter;
        private SplitContainer splContent;
        private Panel pnlMultiItemView;
        private Panel pnlSingleItemView;

        #endregion Designer Members

        #region Constructors

        public frmMain(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            // Must run first, because Initialize hands the toolbars managers, explorer bar and
            // panels created here to the controllers.
            InitializeComponent();

            this.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            this.Text = Global.AppName;

            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;

            Globals.Desktop.MainForm = this;

            Initialize();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The mediator that runs the window's actions.
        /// </summary>
        public Observer Observer
        {
            get { return moObserver; }
        }

        #endregion Properties

        #region Initialization

        /// <summary>
        /// The controllers are given the Observer's metadata manager, the one that holds the
        /// logged-in user's settings.
        /// </summary>
        private void Initialize()
        {
            // The Observer has to exist before any controller, since each controller is
            // initialised with its MetaDataMgr and then assigned to it.
            moObserver = new Observer(moMetaDataMgr, moSDKWrapper);
            moObserver.CloseForm += new EventHandler(moObserver_CloseForm);
            moObserver.WindowLayoutChanged += new EventHandler<WindowLayoutChangedEventArgs>(moObserver_WindowLayoutChanged);

            MetaDataManager loMetaDataMgr = moObserver.MetaDataMgr;

            moRibbonBarController = ControllerClassFactory.CreateRibbonBarController();
            moRibbonBarController.Initialize(loMetaDataMgr, moSDKWrapper, utmRibbon);
            moObserver.RibbonBarController = moRibbonBarController;

            moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
            moMainToolbarController.Initialize(loMetaDataMgr, utmToolbars);
            moObserver.MainToolbarController = moMainToolbarController;

            moNavigationController = ControllerClassFactory.CreateNavigationController();
            // Navigation shares utmToolbars with the main toolbar controller, so both put their
            // tools in one manager.
            moNavigationController.Initialize(loMetaDataMgr, moSDKWrapper, utmToolbars, uebNavigation);
            moObserver.NavigationController = moNavigationController;

            moFilterController = ControllerClassFactory.CreateUIFilterController();
            moFilterController.Initialize(loMetaDataMgr, moSDKWrapper, utmFilter, pnlFilter);
            moObserver.FilterController = moFilterController;

            moMultiItemViewController = new MultiItemViewController();
            // The multi-item view is given the main toolbar controller, so it has to be created
            // after moMainToolbarController.
            moMultiItemViewController.Initialize(loMetaDataMgr, moSDKWrapper, pnlMultiItemView, moMainToolbarController);
            moObserver.MultiItemController = moMultiItemViewController;

            moSingleItemViewController = new SingleItemViewController();
            moSingleItemViewController.Initialize(loMetaDataMgr, moSDKWrapper, pnlSingleItemView);
            moObserver.SingleItemController = moSingleItemViewController;
        }

        #endregion Initialization

        #region Events

        /// <summary>
        /// The Observer paints the ribbon on login and the filter when the database opens. A
        /// cancelled or failed login closes the window.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Login runs once the window is shown; a false result closes it, which raises
            // FormClosing and so disposes the Observer.
            if (!moObserver.DoLogin())
            {
                this.Close();
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the open database and logs out, saving the user's settings. When the engine
            // refuses (a session disconnected meanwhile), its error is shown and the window closes.
            try
            {
                // Dispose may throw; catching the exception lets the window still close, since
                // e.Cancel is never set.
                moObserver.Dispose();
            }
            catch (Exception oExp)
            {
                // Passed on as a critical error with code 0, carrying the exception's message and
                // source.
                ErrorDisplay.ShowError(new lanromexException(oExp.Message, oExp.Source, oExp, 0, false, ErrorLevel.Critical));
            }
        }

        /// <summary>
        /// Lets the Observer close the window; this goes through FormClosing like any other close.
        /// </summary>
        private void moObserver_CloseForm(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Horizontal puts the details pane below the list, vertical beside it.
        /// </summary>
        private void moObserver_WindowLayoutChanged(object sender, WindowLayoutChangedEventArgs e)
        {
            // Any layout other than Horizontal gives the side-by-side split.
            if (e.SelectedLayout == WindowLayout.Horizontal)
            {
                splContent.Orientation = Orientation.Horizontal;
            }
            else
            {
                splContent.Orientation = Orientation.Vertical;
            }
        }

        #endregion Events

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the three toolbars managers and disposes them with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// splMain puts the navigation on the left. On the right, the filter panel is docked at the
        /// top over splContent, which stacks the list above the details pane. utmFilter docks
        /// inside splMain.Panel2, while the ribbon and toolbars managers dock in the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.utmRibbon = new UltraToolbarsManager(this.components);
            this.utmToolbars = new UltraToolbarsManager(this.components);
            this.utmFilter = new UltraToolbarsManager(this.components);
            this.splMain = new SplitContainer();
            this.uebNavigation = new UltraExplorerBar();
            this.splContent = new SplitContainer();
            this.pnlFilter = new Panel();
            this.pnlMultiItemView = new Panel();
            this.pnlSingleItemView = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.utmRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uebNavigation)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.splContent.Panel1.SuspendLayout();
            this.splContent.Panel2.SuspendLayout();
            this.splContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // utmRibbon
            // 
            this.utmRibbon.DockWithinContainer = this;
            this.utmRibbon.DockWithinContainerBaseType = typeof(frmBase);
            // 
            // utmToolbars
            // 
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(frmBase);
            // 
            // utmFilter
            // 
            this.utmFilter.DockWithinContainer = this.splMain.Panel2;
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Name = "splMain";
            this.splMain.Panel1.Controls.Add(this.uebNavigation);
            this.splMain.Panel2.Controls.Add(this.splContent);
            this.splMain.Panel2.Controls.Add(this.pnlFilter);
            this.splMain.Size = new System.Drawing.Size(1000, 620);
            this.splMain.SplitterDistance = 240;
            this.splMain.TabIndex = 0;
            // 
            // uebNavigation
            // 
            this.uebNavigation.Dock = DockStyle.Fill;
            this.uebNavigation.Name = "uebNavigation";
            this.uebNavigation.ShowDefaultContextMenu = false;
            this.uebNavigation.Style = UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebNavigation.TabIndex = 0;
            this.uebNavigation.UseFlatMode = DefaultableBoolean.True;
            // 
            // pnlFilter
            // 
            // A fixed height, hidden until the advanced search button shows it: Mono sizes an
            // auto-sized panel by its children's bounds, and the filter table that fills it had none.
            this.pnlFilter.Height = 150;
            this.pnlFilter.Visible = false;
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.TabIndex = 1;
            // 
            // splContent
            // 
            this.splContent.Dock = DockStyle.Fill;
            this.splContent.Name = "splContent";
            this.splContent.Orientation = Orientation.Horizontal;
            this.splContent.Panel1.Controls.Add(this.pnlMultiItemView);
            this.splContent.Panel2.Controls.Add(this.pnlSingleItemView);
            this.splContent.Size = new System.Drawing.Size(756, 620);
            this.splContent.SplitterDistance = 400;
            this.splContent.TabIndex = 2;
            // 
            // pnlMultiItemView
            // 
            this.pnlMultiItemView.Dock = DockStyle.Fill;
            this.pnlMultiItemView.Name = "pnlMultiItemView";
            this.pnlMultiItemView.TabIndex = 0;
            // 
            // pnlSingleItemView
            // 
            this.pnlSingleItemView.Dock = DockStyle.Fill;
            this.pnlSingleItemView.Name = "pnlSingleItemView";
            this.pnlSingleItemView.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.splMain);
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.utmRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uebNavigation)).EndInit();
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            this.splMain.Panel2.PerformLayout();
            this.splMain.ResumeLayout(false);
            this.splContent.Panel1.ResumeLayout(false);
            this.splContent.Panel2.ResumeLayout(false);
            this.splContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
