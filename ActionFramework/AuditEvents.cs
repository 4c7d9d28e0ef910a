/*
 * Loads the audit events of either the system schema or a database schema into a DataTable bound
 * to the dialog's grid, lets the user tick or untick them, and on OK sends each edited row back
 * through the SDK wrapper. Initialize must run before Load, because Load fills the grid of the
 * form that Initialize creates and whose buttons HookEvents wires. The schema type stored by Load
 * also decides which SDK calls FillGrid and the OK handler make. The table's columns are built
 * once per instance, and its rows are replaced on every Load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// Lists system or database audit events in a grid and saves only the rows whose Enable value
	/// changed.
	/// </summary>
	public class AuditEvents
	{
		private RENRATO.DMS.SDK.SDKWrapper moSDKWrapper;
		private frmAuditEvents mfrmAuditEvents;
		private DataTable mdtData;

		/// <summary>
		/// Set by Load and read by FillGrid, the OK handler and the Help handler to choose between
		/// system and database calls.
		/// </summary>
		private EntitySchemaType meEntitySchemaType;
		
		public AuditEvents()
		{
			this.moSDKWrapper = null;
			this.mfrmAuditEvents = null;
		}

		public void Initialize(RENRATO.DMS.SDK.SDKWrapper poSDKWrapper)
		{
			this.moSDKWrapper = poSDKWrapper;
			this.mfrmAuditEvents = new ActionFramework.frmAuditEvents();
			this.HookEvents();
		}

		public void Load(EntitySchemaType peEntitySchemaType)
		{
			this.meEntitySchemaType = peEntitySchemaType;
			if (this.meEntitySchemaType == EntitySchemaType.System)
			{
				this.mfrmAuditEvents.ulblLogoutNote.Visible = true;
			}
			else
			{
				this.mfrmAuditEvents.ulblLogoutNote.Visible = false;
			}
			this.FillGrid();
		}


		public System.Windows.Forms.DialogResult ShowDialog(IWin32Window owner)
		{
			return this.mfrmAuditEvents.ShowDialog(owner);
		}

		private void HookEvents()
		{
			this.mfrmAuditEvents.ubtnSelectAll.Click += new EventHandler(ubtnSelectAll_Click);
			this.mfrmAuditEvents.ubtnSelectNone.Click += new EventHandler(ubtnSelectNone_Click);
			this.mfrmAuditEvents.ubtnOK.Click += new EventHandler(ubtnOK_Click);
			this.mfrmAuditEvents.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
		}

		private void FillGrid()
		{
			// Columns and grid layout are built only on the first fill, so later Loads reuse them
			// and only replace the rows.
			if (mdtData == null)
			{
				this.mdtData = new DataTable();
				DataColumn oColumn = null;
				oColumn = new DataColumn("OID", typeof(int));
				this.mdtData.Columns.Add(oColumn);

				oColumn = new DataColumn("EventCode", typeof(int));
				this.mdtData.Columns.Add(oColumn);

				// The Name and Enable captions come from StringRes, so the handlers address these
				// columns by index 2 and 3 rather than by caption.
				oColumn = new DataColumn(StringRes.Name, typeof(string));
				this.mdtData.Columns.Add(oColumn);

				oColumn = new DataColumn(StringRes.Enable, typeof(bool));
				this.mdtData.Columns.Add(oColumn);

				this.mfrmAuditEvents.ugAuditEvents.DataSource = this.mdtData;
				this.mfrmAuditEvents.ugAuditEvents.DataBind();

				// Columns 0 and 1 hold OID and EventCode; they are hidden but used by the OK
				// handler by index.
				this.mfrmAuditEvents.ugAuditEvents.DisplayLayout.Bands[0].Columns[0].Hidden = true;
				this.mfrmAuditEvents.ugAuditEvents.DisplayLayout.Bands[0].Columns[1].Hidden = true;

				// Making Name read-only leaves Enable as the only editable visible column, so a
				// user edit can only change the Enable value.
				this.mfrmAuditEvents.ugAuditEvents.DisplayLayout.Bands[0].Columns[2].AutoEdit = false;
				this.mfrmAuditEvents.ugAuditEvents.DisplayLayout.Bands[0].Columns[2].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				this.mfrmAuditEvents.ugAuditEvents.DisplayLayout.Bands[0].Columns[2].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			}
			// Clearing first stops a repeated Load from appending the same events twice.
			this.mdtData.Rows.Clear();

			idms20.CAuditEventList oAuditEventList = null;

			if (this.meEntitySchemaType == EntitySchemaType.System)
			{
				oAuditEventList = this.moSDKWrapper.GetSystemAuditEventList();
			}
			else
			{
				oAuditEventList = this.moSDKWrapper.GetDBAuditEventList();
			}

			// Values are added in column order, so row[0] is the OID and row[3] is the audited
			// flag for the selection and OK handlers.
			foreach (idms20.CAuditEvent oCAuditEvent in oAuditEventList)
			{
				this.mdtData.Rows.Add(new object[] { oCAuditEvent.OID, oCAuditEvent.EventCode, oCAuditEvent.DisplayName, oCAuditEvent.IsAudited });
			}
			// Accepting changes resets every row to Unchanged, so later edits show up as Modified
			// in ubtnOK_Click.
			this.mdtData.AcceptChanges();
			this.mfrmAuditEvents.ugAuditEvents.DataSource = this.mdtData;
			this.mfrmAuditEvents.ugAuditEvents.DataBind();
		}

		private void ubtnSelectNone_Click(object sender, System.EventArgs e)
		{
			foreach (DataRow row in this.mdtData.Rows)
			{
				// Index 3 is the Enable column; rows already false still become Modified and are
				// sent again on OK.
				row[3] = false;
			}
		}

		private void ubtnSelectAll_Click(object sender, System.EventArgs e)
		{
			foreach (DataRow row in this.mdtData.Rows)
			{
				row[3] = true;
			}
		}

		private void ubtnOK_Click(object sender, System.EventArgs e)
		{
			this.mfrmAuditEvents.Cursor = Cursors.WaitCursor;
			foreach (DataRow row in this.mdtData.Rows)
			{
				// Only edited rows are sent. Changes are not accepted afterwards, so pressing OK
				// again sends the same rows again.
				if (row.RowState == DataRowState.Modified)
				{
					if (this.meEntitySchemaType == EntitySchemaType.System)
					{
						// Events are saved by OID from row[0], not by the EventCode kept in the
						// second hidden column.
						this.moSDKWrapper.EnableDisableSystemAuditEvent(Convert.ToInt32(row[0]), Convert.ToBoolean(row[3]));
					}
					else
					{
						this.moSDKWrapper.EnableDisableDBAuditEvent(Convert.ToInt32(row[0]), Convert.ToBoolean(row[3]));
					}
				}
			}
			this.mfrmAuditEvents.Cursor = Cursors.Default;
		}

		private void ubtnHelp_Click(object sender, System.EventArgs e)
		{
			if (this.meEntitySchemaType == EntitySchemaType.System)
			{
				Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
			}
			else
			{
				Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
			}
		}
    }
}
