/*
 * Builds a form on frmBase with no border, icon, taskbar entry or size grip. A white,
 * auto-scrolling panel, pnlNotes, fills the client area, and a zero-height editor, utxtTempBox, is
 * docked at the top. An UltraToolbarsManager drives four edge dock areas, each set to zero width
 * or height. The manager is created with the components container, so Dispose releases it along
 * with that container.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using RENRATO.DMS.Globals;
using System.Drawing;
using Infragistics.Win;

namespace RENRATO.DMS.SingleItemView
{
	public class frmNotes : frmBase
	{
		#region Windows Form Designer generated code 
		public frmNotes() : base()
		{
			InitializeComponent();
		}
		
		// frmBase overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (!(components == null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;
		public System.Windows.Forms.Panel pnlNotes;
		/// <summary>
		/// Created with AutoSize off and a height of 0, so it takes no visible space until
		/// something resizes it.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTempBox;
		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlNotes = new System.Windows.Forms.Panel();
			this.utxtTempBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)this.utxtTempBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.utmToolbars).BeginInit();
			this.SuspendLayout();
			//
			//pnlNotes
			//
			this.pnlNotes.AutoScroll = true;
			this.pnlNotes.BackColor = System.Drawing.Color.White;
			this.pnlNotes.Dock = DockStyle.Fill;
			this.pnlNotes.Location = new System.Drawing.Point(0, 0);
			this.pnlNotes.Margin = new System.Windows.Forms.Padding(0);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(300, 371);
			this.pnlNotes.TabIndex = 2;
			//
			//utxtTempBox
			//
			this.utxtTempBox.AutoSize = false;
			this.utxtTempBox.Dock = DockStyle.Top;
			this.utxtTempBox.Location = new System.Drawing.Point(0, 0);
			this.utxtTempBox.Name = "utxtTempBox";
			this.utxtTempBox.Size = new System.Drawing.Size(300, 0);
			this.utxtTempBox.TabIndex = 1;
			//
			//utmToolbars
			//
			this.utmToolbars.DesignerFlags = 1;
			this.utmToolbars.DockWithinContainer = this;
			this.utmToolbars.DockWithinContainerBaseType = typeof(RENRATO.DMS.Globals.frmBase);
			//
			//frmBase.Toolbars_Dock_Area_Left
			//
			this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
			this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 371);
			this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
			//
			//frmBase.Toolbars_Dock_Area_Right
			//
			this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(300, 0);
			this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
			this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 371);
			this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
			//
			//frmBase.Toolbars_Dock_Area_Top
			//
			this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
			this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(300, 0);
			this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
			//
			//frmBase.Toolbars_Dock_Area_Bottom
			//
			this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 371);
			this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
			this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(300, 0);
			this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
			//
			//frmNotes
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 371);
			this.Controls.Add(this.utxtTempBox);
			this.Controls.Add(this.pnlNotes);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNotes";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.Manual;
			((System.ComponentModel.ISupportInitialize)this.utxtTempBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.utmToolbars).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
