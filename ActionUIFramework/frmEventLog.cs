/*
 * Builds the event log layout: a toolbars manager docked at the top, a strip of three
 * drop-down-only filter combos below it, and a panel that fills the rest for the grid view. The
 * filters, the toolbars manager and the grid panel are public so the hosting code can fill and
 * hook them.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionUIFramework
{
    /// <summary>
    /// The event log form EventLog embeds: a toolbar, the date, event type and result filters, and
    /// a panel for the grid view.
    /// </summary>
    public class frmEventLog : frmBase
    {
        private System.ComponentModel.IContainer components = null;
        private UltraToolbarsDockArea _frmEventLog_Toolbars_Dock_Area_Top;
        private FlowLayoutPanel pnlFilters;
        public UltraToolbarsManager utmToolbars;
        public UltraComboEditor ucmbDateFilter;
        public UltraComboEditor ucmbEventTypeFilter;
        public UltraComboEditor ucmbResultFilter;
        public Panel pnlDataGrid;

        public frmEventLog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the toolbars manager, so disposing it releases that too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.utmToolbars = new UltraToolbarsManager(this.components);
            this._frmEventLog_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.pnlFilters = new FlowLayoutPanel();
            this.ucmbDateFilter = new UltraComboEditor();
            this.ucmbEventTypeFilter = new UltraComboEditor();
            this.ucmbResultFilter = new UltraComboEditor();
            this.pnlDataGrid = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            this.SuspendLayout();
            // 
            // utmToolbars
            // 
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            // 
            // _frmEventLog_Toolbars_Dock_Area_Top
            // 
            this._frmEventLog_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._frmEventLog_Toolbars_Dock_Area_Top.Name = "_frmEventLog_Toolbars_Dock_Area_Top";
            this._frmEventLog_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // filters
            // 
            this.ucmbDateFilter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbDateFilter.Width = 150;
            this.ucmbEventTypeFilter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbEventTypeFilter.Width = 150;
            this.ucmbResultFilter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbResultFilter.Width = 150;
            this.pnlFilters.Dock = DockStyle.Top;
            this.pnlFilters.Height = 28;
            this.pnlFilters.Controls.Add(this.ucmbDateFilter);
            this.pnlFilters.Controls.Add(this.ucmbEventTypeFilter);
            this.pnlFilters.Controls.Add(this.ucmbResultFilter);
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.Dock = DockStyle.Fill;
            this.pnlDataGrid.Name = "pnlDataGrid";
            // 
            // frmEventLog
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.pnlDataGrid);
            this.Controls.Add(this.pnlFilters);
            this.Controls.Add(this._frmEventLog_Toolbars_Dock_Area_Top);
            this.Name = "frmEventLog";
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
