/*
 * Shows the event log for one item inside a caller-supplied container, with a grid, a toolbar and
 * three filter combos for date, event group and result. Initialize must run first: it embeds a
 * borderless form, creates the toolbar controller and grid view, and wires the combo and toolbar
 * handlers. Paint stores the entity type and item id. Each reload rebuilds one shared filter from
 * those two ids plus whatever date, group and result conditions the combo handlers last stored.
 * Export and print pass that same filter, so their output matches the rows the grid shows.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.ActionUIFramework;
using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.DataFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.UtilityDialogs;
using idms20;

namespace RENRATO.DMS.SingleItemView
{
	/// <summary>
	/// Summary description for EventLog.
	/// </summary>
	public class EventLog
	{
		MetaDataManager moMetaDataMgr;
		SDKWrapper moSDKWrapper;

		IMultiItemView moGridView;
		IMainToolbarController moMainToolbarController;
		
		/// <summary>
		/// Hosted form; it is null until Initialize runs, so Load, Paint and Clear all depend on
		/// Initialize being called first.
		/// </summary>
		frmEventLog mfrmEventLog;
		
		/// <summary>
		/// Set only by Paint; until then it is 0, and FilterLog would filter on entity type 0 and
		/// item 0.
		/// </summary>
		int miEntityTypeCode;
		int miItemID;
		/// <summary>
		/// Returns the single instance that FilterLog rebuilds in place, so a held reference always
		/// reflects the latest combo choices.
		/// </summary>
		public UIFilter CurrentFilter {	get { return moCurrentFilter; } }
		UIFilter moCurrentFilter;
		/// <summary>
		/// Kept as a nested expression because a custom range needs two conditions; null means no
		/// date restriction.
		/// </summary>
		UIConditionExpression moEventDateConditionExpression;
		/// <summary>
		/// Null means "All Events"; otherwise one equality condition that survives Refresh until
		/// the user changes the combo.
		/// </summary>
		UIFilterCondition moEventGroupCondition;
		UIFilterCondition moEventResultCondition;


		#region Methods


        public EventLog()
		{
			moMetaDataMgr = null;
			moSDKWrapper = null;
			
			moGridView = null;
			moMainToolbarController = null;
			
			moCurrentFilter = null;
			moEventDateConditionExpression = null;
			moEventGroupCondition = null;
			moEventResultCondition = null;
		}


		public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poEventLogContainer)
		{
			moMetaDataMgr = poMetaDataMgr;
			moSDKWrapper = poSDKWrapper;

			mfrmEventLog = new frmEventLog();
			// Throws InvalidCastException if the container is not a WinForms Control; the form is
			// then made non-top-level and docked to fill that control.
			Control ctrlContainer = (Control)poEventLogContainer;

			((Form)mfrmEventLog).FormBorderStyle = FormBorderStyle.None;
			((Form)mfrmEventLog).TopLevel = false;
			((Control)mfrmEventLog).Parent = ctrlContainer;
			((Control)mfrmEventLog).Dock = DockStyle.Fill;

			moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
			moMainToolbarController.Initialize(moMetaDataMgr, mfrmEventLog.utmToolbars);
			// Toolbar clicks reach moMainToolbarController_ItemClicked, which maps action ids to
			// refresh, export and print.
			moMainToolbarController.ItemClicked +=new EventHandler<ActionListItemClickedEventArgs>(moMainToolbarController_ItemClicked);

			moGridView = MIViewClassFactory.CreateMultiItemView("mivGrid");
			// The grid is told not to load by itself; rows appear only when FilterLog calls Load
			// with the composed filter.
			moGridView.Initialize(moMetaDataMgr, moSDKWrapper, mfrmEventLog.pnlDataGrid, null /*no main toolbar controller*/, false /*no auto load*/);

			// The filter is created once and reused; FilterLog clears and refills its lists
			// instead of replacing it.
			moCurrentFilter = new UIFilter();

			// These handlers run only on user commits, which is why selecting index 0 in code
			// below adds no condition.
			mfrmEventLog.ucmbDateFilter.SelectionChangeCommitted += new EventHandler(ucmbDateFilter_SelectionChangeCommitted);
			mfrmEventLog.ucmbEventTypeFilter.SelectionChangeCommitted += new EventHandler(ucmbEventTypeFilter_SelectionChangeCommitted);
			mfrmEventLog.ucmbResultFilter.SelectionChangeCommitted += new EventHandler(ucmbResultFilter_SelectionChangeCommitted);
		}

		public void Load()
		{
			// The grid is not loaded here; it stays empty until Paint supplies the entity type and
			// item id.
			InitFilterCombos();
			moMainToolbarController.Paint(new string[] { "alEventLog" }, string.Empty);
			((Control)mfrmEventLog).Show();
		}

		public void Paint(int piEntityTypeCode, int piItemID)
		{
			miEntityTypeCode = piEntityTypeCode;
			miItemID = piItemID;
			FilterLog();
		}

		public void Clear()
		{
			// Only grid rows are removed; the stored filter conditions and combo selections remain
			// for the next Paint or Refresh.
			moGridView.Clear(ClearMode.ContentOnly);
		}

		public void Refresh()
		{
			// Re-queries with the last ids and the stored combo conditions, picking up rows added
			// since the last load.
			FilterLog();
		}


		private void InitFilterCombos()
		{
			ItemsCollection items;

			//Date filter combo
			mfrmEventLog.ucmbDateFilter.Items.Clear();
			items = mfrmEventLog.ucmbDateFilter.Items;
			// In all three combos the value -1 marks "no condition", and the handlers skip it.
			items.Add(new ValueListItem((int)-1, "All"));
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.LastXHours), "Last 12 hours"));
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.Today), "Today"));
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.Yesterday), "Yesterday"));
			// Shares LastXHours with "Last 12 hours"; the date handler tells them apart by index
			// (1 or 4) to supply 12 or 24 hours.
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.LastXHours), "Last 24 hours"));
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.ThisWeek), "This week"));
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.LastWeek), "Last week"));
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.ThisMonth), "This month"));
			items.Add(new ValueListItem(Convert.ToInt32(UIConditionOperator.LastMonth), "Last month"));
			// The value 0 makes the date handler open the custom range dialog instead of using an
			// operator.
			items.Add(new ValueListItem((int)0, "Custom..."));
			// Index 0 is "All". Setting SelectedIndex in code does not raise
			// SelectionChangeCommitted, and no date condition exists until the user picks an entry.
			mfrmEventLog.ucmbDateFilter.SelectedIndex = 0; //All

			//Event filter combo
			mfrmEventLog.ucmbEventTypeFilter.Items.Clear();
			items = mfrmEventLog.ucmbEventTypeFilter.Items;
			items.Add(new ValueListItem((int)-1, "All Events"));
			items.Add(new ValueListItem(Convert.ToInt32(EventGroupEnum.egView), "View events"));
			items.Add(new ValueListItem(Convert.ToInt32(EventGroupEnum.egTransaction), "Add events"));
			items.Add(new ValueListItem(Convert.ToInt32(EventGroupEnum.egModify), "Modify events"));
			items.Add(new ValueListItem(Convert.ToInt32(EventGroupEnum.egOther), "Other events"));
			mfrmEventLog.ucmbEventTypeFilter.SelectedIndex = 0;

			//Event result combo
			mfrmEventLog.ucmbResultFilter.Items.Clear();
			items = mfrmEventLog.ucmbResultFilter.Items;
			items.Add(new ValueListItem((int)-1, "All Results"));
			items.Add(new ValueListItem(Convert.ToInt32(EventResultEnum.erSuccess), "Success"));
			items.Add(new ValueListItem(Convert.ToInt32(EventResultEnum.erFailed), "Failed"));
			items.Add(new ValueListItem(Convert.ToInt32(EventResultEnum.erAccessDenied), "Access Denied"));
			mfrmEventLog.ucmbResultFilter.SelectedIndex = 0;
		}

		private void FilterLog()
		{
			UIFilterCondition condition = null;

			// Both lists are cleared first so repeated calls do not stack duplicate conditions.
			moCurrentFilter.ConditionExpression.Conditions.Clear();
			moCurrentFilter.ConditionExpression.ConditionExpressions.Clear();

			//Add entity type condition
			condition = new UIFilterCondition(
					"EntityTypeCode",
					UIFieldTypes.Integer,
					UIConditionOperator.EqualTo);
			condition.AddNumericValue(miEntityTypeCode);
			// Example: after Paint(3, 42) with "Failed" chosen, the filter holds EntityTypeCode =
			// 3, EntityObjectID = 42 and EventResult = erFailed, and the grid loads "itDBEventLog"
			// with it.
			moCurrentFilter.ConditionExpression.Conditions.Add(condition);
			condition = null;

			//Add entity item identifier condition
			condition = new UIFilterCondition(
					"EntityObjectID",
					UIFieldTypes.Integer,
					UIConditionOperator.EqualTo);
			condition.AddNumericValue(miItemID);
			moCurrentFilter.ConditionExpression.Conditions.Add(condition);
			condition = null;

			//Add other conditions
			if(moEventDateConditionExpression != null){
				// The date expression is nested as a child expression, while the group and result
				// conditions sit beside the two id conditions.
				moCurrentFilter.ConditionExpression.ConditionExpressions.Add(moEventDateConditionExpression);
			}

			if(moEventGroupCondition != null){
				moCurrentFilter.ConditionExpression.Conditions.Add(moEventGroupCondition);
			}

			if(moEventResultCondition != null){
				moCurrentFilter.ConditionExpression.Conditions.Add(moEventResultCondition);
			}

			//Reload grid
			moGridView.Load("itDBEventLog", "", moCurrentFilter, "", 0, LoadMode.ColumnAndData);
		}

		private void ExportEventLog()
		{
			// Built from the same filter object as the grid, so the export covers exactly the
			// filtered rows.
			ActionExportWizard actionExportWizard = new ActionExportWizard(
						moMetaDataMgr,
						moSDKWrapper,
						"itDBEventLog",
						"",
						moCurrentFilter,
						"",0 /*no record selection*/,
						1 /*show field names*/);
			actionExportWizard.Execute();
		}

		private void PrintEventLog()
		{
			// Mirrors ExportEventLog with the print wizard and the same filter and arguments.
			ActionPrintWizard actionPrintWizard = new ActionPrintWizard(
						moMetaDataMgr,
						moSDKWrapper,
						"itDBEventLog",
						"",
						moCurrentFilter,
						"",0 /*no record selection*/,
						1 /*show field names*/);

			actionPrintWizard.Execute();
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// Displays filter dialog for selected field
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucmbDateFilter_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			UltraComboEditor ucmb = (UltraComboEditor)sender;
			UIFilterCondition filterCondition = null;
			// Cleared first, so choosing "All" (-1) leaves it null and the reload drops any date
			// restriction.
			moEventDateConditionExpression = null ;

			if(ucmb.SelectedIndex < 0){ return; }

			int OperatorValue = (int)ucmb.SelectedItem.DataValue;

			if(OperatorValue != -1 ){
				if(OperatorValue == 0){
					frmEventDateRange frmDateRange = new frmEventDateRange();
					// Cancelling returns before FilterLog, so the grid is not reloaded.
					if(frmDateRange.ShowDialog() == DialogResult.Cancel){
						return;
					}

					moEventDateConditionExpression = new UIConditionExpression();

					// The two conditions form an inclusive range: FromDate <= EventDate <= ToDate.
					filterCondition = new UIFilterCondition(
							"EventDate",
							 UIFieldTypes.Date,
							UIConditionOperator.GreaterThanEqualTo);
					filterCondition.AddDateValue(frmDateRange.FromDate);
					moEventDateConditionExpression.Conditions.Add(filterCondition);

					filterCondition = new UIFilterCondition(
							"EventDate",
							UIFieldTypes.Date,
							UIConditionOperator.LessThanEqualTo);
					filterCondition.AddDateValue(frmDateRange.ToDate);
					moEventDateConditionExpression.Conditions.Add(filterCondition);
				}else{
					moEventDateConditionExpression = new UIConditionExpression();
					filterCondition = new UIFilterCondition("EventDate", UIFieldTypes.Date);
					// The combo's integer value is cast back to the operator it was built from in
					// InitFilterCombos.
					filterCondition.ConditionOperator = (UIConditionOperator)ucmb.SelectedItem.DataValue;
					OperatorValue = (int)filterCondition.ConditionOperator;
					switch (OperatorValue)
					{
						case (int)UIConditionOperator.LastXHours :
						case (int)UIConditionOperator.Today :
						case (int)UIConditionOperator.Yesterday :
						case (int)UIConditionOperator.ThisWeek :
						case (int)UIConditionOperator.LastWeek :
						case (int)UIConditionOperator.ThisMonth :
						case (int)UIConditionOperator.LastMonth :
							// The listed operators add no value of their own. For example, "Last
							// 24 hours" is index 4 with LastXHours and gets 24, and "Last 12
							// hours" is index 1 and gets 12.
							if(ucmb.SelectedIndex == 1){
								filterCondition.AddNumericValue(12); //Hours
							}else if(ucmb.SelectedIndex == 4){
								filterCondition.AddNumericValue(24); //Hours
							}
							break;
					}
					moEventDateConditionExpression.Conditions.Add(filterCondition);
				}
			}

			FilterLog();
		}

		private void ucmbEventTypeFilter_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			UltraComboEditor ucmb = (UltraComboEditor)sender;
			moEventGroupCondition = null;

			// Index 0 ("All Events") leaves the condition null; any other entry filters on its
			// EventGroupEnum value.
			if(ucmb.SelectedIndex > 0){
				moEventGroupCondition = new UIFilterCondition("EventGroupType", UIFieldTypes.Lookup);
				moEventGroupCondition.ConditionOperator = UIConditionOperator.EqualTo;
				moEventGroupCondition.AddNumericValue((int)ucmb.SelectedItem.DataValue);
			}

			FilterLog();
		}

		private void ucmbResultFilter_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			UltraComboEditor ucmb = (UltraComboEditor)sender;
			moEventResultCondition = null;

			// Index 0 ("All Results") leaves the condition null; any other entry filters on its
			// EventResultEnum value.
			if(ucmb.SelectedIndex > 0){
				moEventResultCondition = new UIFilterCondition("EventResult", UIFieldTypes.Lookup);
				moEventResultCondition.ConditionOperator = UIConditionOperator.EqualTo;
				moEventResultCondition.AddNumericValue((int)ucmb.SelectedItem.DataValue);
			}

			FilterLog();
		}

		private void moMainToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
		{
			// Action ids other than these three are ignored.
			switch(e.ActionID){
				case "acRefresh":
					Refresh();
					break;

				case "acExportWizard":
					ExportEventLog();
					break;

				case "acPrintWizard":
					PrintEventLog();
					break;
			}
		}


		#endregion

	}
}
