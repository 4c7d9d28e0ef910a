/*
 * A Windows Forms user control whose content panel fills the area inside four toolbar dock areas.
 * All four dock areas are bound to one toolbars manager, which docks within this control and is
 * owned by the components container that Dispose releases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace RENRATO.DMS.SingleItemView{	
public class ucDocumentList : System.Windows.Forms.UserControl
{

	public ucDocumentList() : base()
	{		//This call is required by the Windows.Forms Designer.
		InitializeComponent();

		//Add any initialization after the InitializeComponent() call

	}

	//UserControl overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		// The components container is null until InitializeComponent runs, and it is only disposed
		// on the disposing path.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Public, so code outside this control can place content in the panel.
	/// </summary>
	public System.Windows.Forms.Panel pnlDocList;
	private System.ComponentModel.IContainer components = null;
	public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ucDocumentList_Toolbars_Dock_Area_Left;
	
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ucDocumentList_Toolbars_Dock_Area_Right;
	
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ucDocumentList_Toolbars_Dock_Area_Top;
	
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ucDocumentList_Toolbars_Dock_Area_Bottom;

	/// <summary>
	/// The panel is added to Controls before the dock areas, so docking lays it out last and it
	/// fills only the space they leave.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ucDocumentList_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ucDocumentList_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ucDocumentList_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ucDocumentList_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pnlDocList = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)this.utmToolbars).BeginInit();
			this.SuspendLayout();
			// 
			// utmToolbars
			// 
			this.utmToolbars.DesignerFlags = 1;
			this.utmToolbars.DockWithinContainer = this;
			// 
			// _ucDocumentList_Toolbars_Dock_Area_Left
			// 
			this._ucDocumentList_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ucDocumentList_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ucDocumentList_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ucDocumentList_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ucDocumentList_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._ucDocumentList_Toolbars_Dock_Area_Left.Name = "_ucDocumentList_Toolbars_Dock_Area_Left";
			this._ucDocumentList_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 390);
			this._ucDocumentList_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
			// 
			// _ucDocumentList_Toolbars_Dock_Area_Right
			// 
			this._ucDocumentList_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ucDocumentList_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ucDocumentList_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ucDocumentList_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ucDocumentList_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(395, 0);
			this._ucDocumentList_Toolbars_Dock_Area_Right.Name = "_ucDocumentList_Toolbars_Dock_Area_Right";
			this._ucDocumentList_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 390);
			this._ucDocumentList_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
			// 
			// _ucDocumentList_Toolbars_Dock_Area_Top
			// 
			this._ucDocumentList_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ucDocumentList_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ucDocumentList_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ucDocumentList_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ucDocumentList_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ucDocumentList_Toolbars_Dock_Area_Top.Name = "_ucDocumentList_Toolbars_Dock_Area_Top";
			this._ucDocumentList_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(395, 0);
			this._ucDocumentList_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
			// 
			// _ucDocumentList_Toolbars_Dock_Area_Bottom
			// 
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 390);
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.Name = "_ucDocumentList_Toolbars_Dock_Area_Bottom";
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(395, 0);
			this._ucDocumentList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
			// 
			// pnlDocList
			// 
			this.pnlDocList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDocList.Location = new System.Drawing.Point(0, 0);
			this.pnlDocList.Name = "pnlDocList";
			this.pnlDocList.Size = new System.Drawing.Size(395, 390);
			this.pnlDocList.TabIndex = 4;
			// 
			// ucDocumentList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlDocList);
			this.Controls.Add(this._ucDocumentList_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ucDocumentList_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ucDocumentList_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ucDocumentList_Toolbars_Dock_Area_Bottom);
			this.Name = "ucDocumentList";
			this.Size = new System.Drawing.Size(395, 390);
			((System.ComponentModel.ISupportInitialize)this.utmToolbars).EndInit();
			this.ResumeLayout(false);

		}
	}
}
