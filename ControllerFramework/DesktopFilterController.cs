/*
 * Runs the search interface for one item type at a time: a quick search strip on a toolbar and an
 * advanced filter panel made of condition rows. Both turn user input into UIFilterCondition
 * objects and hand the result to listeners through events; no search is run here. The host must
 * call Initialize, then Paint, then set ItemTypeID, because the setter and the handlers use the
 * toolbar tools that Paint looks up. Each condition row fills five cells of a TableLayoutPanel,
 * and choosing a field refills the operator combo, which in turn rebuilds the value editor. The
 * shared flags mbSearchApplied and mbAddingConditionRow keep the toolbar icon and these chained
 * events in step, while moLastAppliedUIFilter carries the last search back into newly built value
 * editors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;
using RENRATO.DMS.DataFramework;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.PickListFramework;
using RENRATO.DMS.ActionFramework;

using idms20;


namespace RENRATO.DMS.ControllerFramework
{
  #region DesktopFilterController Class

  /// <summary>
  /// Every metadata lookup in the class goes through msItemTypeID. So condition rows, operator
  /// lists and value lists describe the item type last given to the ItemTypeID setter, and setting
  /// a different type rebuilds the panel from scratch.
  /// </summary>
  public class DesktopFilterController : IFilterController
  {
    #region Member Variables

    /// <summary>
    /// Key of the label tool in the alQuickSearch toolbar. PaintSearchToolbar binds this tool to
    /// mlblTitle, and the ItemTypeID setter writes the item type's plural caption into it.
    /// </summary>
    private const string C_TITLE_KEY = "lblTitleKey";
    /// <summary>
    /// Joins the several values of one stored condition into the single string AddValueBox uses to
    /// prefill a value editor. For example, the values red and blue become red;blue.
    /// </summary>
    private const char C_MULTIPLE_VALUES_DELIMITER = ';';

    private string msID;
    private string msItemTypeID;
    /// <summary>
    /// Set once Paint has run. Paint checks it so the tool lookups and event subscriptions in
    /// PaintSearchToolbar happen only once, and PopulateFilterPanel checks it before it shows or
    /// hides toolbar tools.
    /// </summary>
    private bool mbButtonsPainted;
    /// <summary>
    /// True after PopulateFilterPanel has built the rows. ResetAdvFilterPanel sets it back to false
    /// even right after repopulating, so the next time the advanced search button opens a hidden
    /// panel, the rows are built again.
    /// </summary>
    private bool mbConditionsPopulated;
    /// <summary>
    /// Set to false only in Initialize, and set to true whenever the panel is opened or populated.
    /// While it is true, AddValueBox prefills each new value editor with the values stored for that
    /// column in moLastAppliedUIFilter.
    /// </summary>
    private bool mbAdvancedButtonClicked;

    private MetaDataManager moMetaDataMgr;
    private SDKWrapper moSDKWrapper;
    private PickListCollection moPickListCollection;
    private IMainToolbarController moMainToolbarController;

    private UltraToolbarsManager mutmManager;
    private UltraToolbar moSearchToolBar;

    private LabelTool mlblTitle;
    private TextBoxTool mtxbSearch;
    private PopupMenuTool moPopupSearch;
    private ButtonTool mbtnToolClearSearch;
    private ButtonTool mbtnAdvSearch;
    private PopupMenuTool moPopupViews;

    private Panel mpnlAdvFilterPanel;
    private TableLayoutPanel tblpnlConditions;
    private TableLayoutPanel tblpnlFilter;
    private Panel mpnlConditions;
    private UltraComboEditor mucmbLogicalOperator;
    private UltraButton mubtnSearch;
    private UltraButton mubtnClearSearch;
    private UltraButton mubtnSaveQuery;
    private UILogicalOperator meLogicalOperator;
    /// <summary>
    /// The last filter applied by a quick or advanced search. Each search replaces its
    /// ConditionExpression, AddValueBox reads it back to prefill editors, and the AppliedUIFilter
    /// property lets the host read or replace it.
    /// </summary>
    private UIFilter moLastAppliedUIFilter;

    /// <summary>
    /// Raised by AddConditionRow while it selects the row's default field. That selection fires the
    /// field combo's handler, which fills the operator combo and fires the operator combo's
    /// handler; the flag makes that last handler return early, because AddConditionRow builds the
    /// value editor itself.
    /// </summary>
    private bool mbAddingConditionRow;
    /// <summary>
    /// Master operator lists, one per field type, built once by CreateConditionOperatorArrays. No
    /// combo ever receives these items directly; it gets copies made by GetOperatorsArray.
    /// </summary>
    private ValueListItem[] moTextOperators;
    private ValueListItem[] moMemoOperators;
    private ValueListItem[] moNumericOperators;
    private ValueListItem[] moBooleanOperators;
    private ValueListItem[] moUserOperators;
    private ValueListItem[] moDateOperators;
    private ValueListItem[] moDateTimeOperators;
    private ValueListItem[] moTimeOperators;
    private ValueListItem[] moPickListOperators;
    private ValueListItem[] moYesNoValues;
    /// <summary>
    /// Maps each filter column's caption to its column ID and is refilled by
    /// PopulateFieldDataDictionary. The field combo holds only captions, so
    /// ucmbField_SelectionChanged uses this map to turn the chosen caption back into a column ID.
    /// </summary>
    private Dictionary<string, string> moFieldCaptions;
    /// <summary>
    /// Quick filter column set of the current item type, assigned by the ItemTypeID setter. It
    /// decides which columns quick search queries, which captions the search box tooltip lists, and
    /// which column the first condition row starts on.
    /// </summary>
    private QuickFilterColumnItemCollection moQuickFilterColumns;

    /// <summary>
    /// True once a quick search has been applied. It picks the popup search icon and makes the next
    /// click of that popup clear the search instead of running it. Any edit of the search text, and
    /// any panel reset, sets it back to false.
    /// </summary>
    private bool mbSearchApplied;
    /// <summary>
    /// Gray placeholder shown while the quick search box is empty, built from the item type's
    /// plural caption. The edit-mode handlers compare the box text against it, ignoring case, to
    /// tell the placeholder apart from typed text.
    /// </summary>
    private string msSearchNullText;

    #endregion

    #region Constructor

    /// <summary>
    /// Leaves every collaborator null. Most members dereference the metadata manager, SDK wrapper,
    /// toolbar manager or filter panel, so Initialize has to supply them before those members are
    /// used.
    /// </summary>
    public DesktopFilterController()
    {
      msID = "DesktopFilterController";
      msItemTypeID = "";
      mbButtonsPainted = false;
      mbConditionsPopulated = false;

      moMetaDataMgr = null;
      moSDKWrapper = null;

      mutmManager = null;
      moSearchToolBar = null;

      mlblTitle = null;
      mtxbSearch = null;
      moPopupSearch = null;
      mbtnToolClearSearch = null;
      mbtnAdvSearch = null;

      mpnlAdvFilterPanel = null;
      tblpnlConditions = null;
      tblpnlFilter = null;
      mpnlConditions = null;
      mucmbLogicalOperator = null;
      mubtnSearch = null;
      mubtnClearSearch = null;
      mubtnSaveQuery = null;

      moTextOperators = null;
      moMemoOperators = null;
      moNumericOperators = null;
      moBooleanOperators = null;
      moFieldCaptions = null;
      moDateOperators = null;
      moPickListOperators = null;

      moLastAppliedUIFilter = null;
      mbAddingConditionRow = false;
      mbSearchApplied = false;
      msSearchNullText = String.Empty;
    }

    #endregion

    #region IFilterController Events

    /// <summary>
    /// Raised with the OR-combined expression built by ApplyQuickSearch. ExecuteAdvancedSearch,
    /// declared next, carries the expression built from the advanced panel rows and combined with
    /// the logical operator chosen in its combo.
    /// </summary>
    public event EventHandler<ExecuteSearchEventArgs> ExecuteQuickSearch;
    public event EventHandler<ExecuteSearchEventArgs> ExecuteAdvancedSearch;
    /// <summary>
    /// Raised with the ID of a saved query clicked on the main toolbar. QuerySaved is raised after
    /// mubtnSaveQuery_Click stores a query, and carries the new ID, the name and the item type's
    /// entity type code.
    /// </summary>
    public event EventHandler<ExecuteSavedSearchEventArgs> ExecuteSavedSearch;
    public event EventHandler<QuerySavedEventArgs> QuerySaved;
    /// <summary>
    /// Raised with plain EventArgs by each of the three clear actions. DisplayStyleChanged is
    /// raised on every main toolbar item click: it carries the matching thumbnail style for
    /// thumbnail actions and List for any other action.
    /// </summary>
    public event EventHandler ClearQueriedResults;
    public event EventHandler<MIViewDisplayStyleEventArgs> DisplayStyleChanged;

    #endregion

    #region IController Members

    public string ID
    {
      get { return msID; }
    }

    #endregion

    #region IFilterController Members

    /// <summary>
    /// Write-only: the host sets it when the displayed item type changes. The value itNone, null or
    /// empty clears the condition rows without rebuilding them and returns before any metadata
    /// lookup, so no lookup is attempted for a missing type.
    /// </summary>
    public string ItemTypeID
    {
      set
      {
        bool bItemTypeChanged = false;
        string psItemTypeID = value;

        if (psItemTypeID == "itNone" || string.IsNullOrEmpty(psItemTypeID))
        {
          ResetAdvFilterPanel(false);
          return;
        }

        ItemTypeMetadata poItemTypeMetadata = moMetaDataMgr.ItemTypeCollection[psItemTypeID];
        // Assigned before ResetAdvFilterPanel because the repopulation it triggers reads
        // moQuickFilterColumns to build the first condition row; a missing key in either
        // collection throws here, before any state changes.
        moQuickFilterColumns = moMetaDataMgr.QuickFilterColumnCollection[poItemTypeMetadata.QuickFilterColumnsID];

        // The panel and the placeholder are rebuilt only when the ID differs, so setting the same
        // type again keeps rows the user has built. The title, tooltip, view menu items and saved
        // queries are refreshed on every set.
        if (msItemTypeID != psItemTypeID)
        {
          msItemTypeID = psItemTypeID;
          bItemTypeChanged = true;
          ResetAdvFilterPanel(true);
        }

        // mlblTitle, mtxbSearch and the other tool fields are null until PaintSearchToolbar binds
        // them, so this setter depends on Paint having run first.
        mlblTitle.SharedProps.Caption = poItemTypeMetadata.CaptionPlural;

        // Toolbar stuff
        SetQuickSearchToolTip();
        if (bItemTypeChanged)
        {
          // Set the blank text in the quick search textbox
          msSearchNullText = "Search " + poItemTypeMetadata.CaptionPlural;
          // For a plural caption of Documents, the box shows Search Documents in gray until the
          // user enters edit mode, when mtxbSearch_AfterToolEnterEditMode clears it.
          mtxbSearch.Text = msSearchNullText;
          mtxbSearch.InstanceProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
        }
        // MultiItemViews has to be non-null; its keys decide whether the thumbnail view items on
        // the main toolbar are enabled for this item type.
        SetViewDropDownMenuItemEnabledState(poItemTypeMetadata.MultiItemViews);
        // The popup is rebuilt on every set, because the list of saved queries comes from the SDK
        // wrapper for the opened database rather than being cached here.
        PopulateSavedQueries();
      }
    }

    public UIFilter AppliedUIFilter
    {
      get { return moLastAppliedUIFilter; }
      set { moLastAppliedUIFilter = value; }
    }

    /// <summary>
    /// This method should be called from the calling class.  It assigns local variables to the ones passed
    /// by the main class.
    /// </summary>
    /// <param name="poMetaDataMgr"></param>
    /// <param name="poSDKWrapper"></param>
    /// <param name="poToolStrip"></param>
    /// <param name="poAdvFilterPanel"></param>
    public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper,
                           object poToolStrip, object poAdvFilterPanel)
    {
      moMetaDataMgr = poMetaDataMgr;
      moSDKWrapper = poSDKWrapper;
      mutmManager = (UltraToolbarsManager)poToolStrip;
      // This controller creates and owns its own main toolbar controller. Its ItemClicked event
      // drives both the view display style and saved query execution, handled in
      // moMainToolbarController_ItemClicked.
      moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
      moMainToolbarController.Initialize(poMetaDataMgr, mutmManager);
      moMainToolbarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moMainToolbarController_ItemClicked);
      
      mpnlAdvFilterPanel = (Panel)poAdvFilterPanel;

      moPickListCollection = moMetaDataMgr.PickListCollection;

      moFieldCaptions = new Dictionary<string, string>();
      // A non-null filter from the start lets AddValueBox and the search handlers read
      // moLastAppliedUIFilter before any search has run. And matches index 0 of the logical
      // operator combo, which PopulateFilterPanel selects by default.
      moLastAppliedUIFilter = new UIFilter();
      meLogicalOperator = UILogicalOperator.ftAnd;
      mbAdvancedButtonClicked = false;
      // Builds the master operator lists once; each operator combo later gets its own copies
      // through GetOperatorsArray.
      CreateConditionOperatorArrays();
    }

    public void Paint()
    {
      // PaintSearchToolbar subscribes handlers to the toolbar tools. Running it twice would attach
      // every handler twice and fire each search twice, so the flag makes repeated Paint calls do
      // nothing.
      if (!mbButtonsPainted) PaintSearchToolbar();
      mbButtonsPainted = true;
    }

    public void Show()
    {
      // Before Paint the tool fields are null and the first line throws. The catch shows that as
      // an Information-level lanromexException through ErrorDisplay instead of letting it escape,
      // the same pattern the public methods and handlers here follow.
      try
      {
        // Toolbar
        mlblTitle.InstanceProps.Visible = DefaultableBoolean.True;
        moPopupViews.InstanceProps.Visible = DefaultableBoolean.True;
        mtxbSearch.InstanceProps.Visible = DefaultableBoolean.True;
        moPopupSearch.InstanceProps.Visible = DefaultableBoolean.True;
        mbtnToolClearSearch.InstanceProps.Visible = DefaultableBoolean.True;
        mbtnAdvSearch.InstanceProps.Visible = DefaultableBoolean.True;
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    public void Hide(bool pbResetFilter)
    {
      try
      {
        // Toolbar
        mlblTitle.InstanceProps.Visible = DefaultableBoolean.False;
        moPopupViews.InstanceProps.Visible = DefaultableBoolean.False;
        mtxbSearch.InstanceProps.Visible = DefaultableBoolean.False;
        moPopupSearch.InstanceProps.Visible = DefaultableBoolean.False;
        mbtnToolClearSearch.InstanceProps.Visible = DefaultableBoolean.False;
        mbtnAdvSearch.InstanceProps.Visible = DefaultableBoolean.False;
        
        // The condition rows are cleared, without being rebuilt, when the panel is showing or when
        // the caller asks for it. A hidden panel keeps its rows for the next Show unless
        // pbResetFilter is true.
        if (mpnlAdvFilterPanel.Visible || pbResetFilter) ResetAdvFilterPanel(false);
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    #endregion

    #region Private Methods

    private void PaintSearchToolbar()
    {
      string[] asToolbarsToPaint = new string[1];
      asToolbarsToPaint[0] = "alQuickSearch";
      // The main toolbar controller creates the alQuickSearch toolbar and its tools. The lookups
      // below only succeed after this call, and each cast throws if a key names a tool of a
      // different kind.
      moMainToolbarController.Paint(asToolbarsToPaint, String.Empty);


      moSearchToolBar = mutmManager.Toolbars["alQuickSearch"];

      // Title
      mlblTitle = (LabelTool)moSearchToolBar.Tools[C_TITLE_KEY];
      // Spring lets the title label take the spare width of the toolbar, with its text aligned
      // left and drawn in bold.
      mlblTitle.InstanceProps.Spring = DefaultableBoolean.True;
      mlblTitle.InstanceProps.AppearancesSmall.Appearance.TextHAlign = HAlign.Left;
      FontData fntTitle = mlblTitle.InstanceProps.AppearancesSmall.Appearance.FontData;
      fntTitle.Bold = DefaultableBoolean.True;

      // Views
      moPopupViews = (PopupMenuTool)moSearchToolBar.Tools["amiViews"];
      moPopupViews.ToolClick += new ToolClickEventHandler(moPopupViews_ToolClick);

      // Quick Search
      mtxbSearch = (TextBoxTool)moSearchToolBar.Tools["amiQuickSearchTextBox"];
      mtxbSearch.SharedProps.Width = 125;
      mtxbSearch.InstanceProps.IsFirstInGroup = true;
      // These four handlers implement the gray placeholder (on entering and leaving edit mode),
      // reset the applied flag on any edit, and run the search on Enter.
      mtxbSearch.AfterToolExitEditMode += new AfterToolExitEditModeEventHandler(mtxbSearch_AfterToolExitEditMode);
      mtxbSearch.AfterToolEnterEditMode += new AfterToolEnterEditModeEventHandler(mtxbSearch_AfterToolEnterEditMode);
      mtxbSearch.ToolValueChanged += new ToolEventHandler(mtxbSearch_ToolValueChanged);
      mtxbSearch.ToolKeyPress += new ToolKeyPressEventHandler(mtxbSearch_ToolKeyPress);

      moPopupSearch = (PopupMenuTool)moSearchToolBar.Tools["amiQuickSearch"];
      moPopupSearch.ToolClick += new ToolClickEventHandler(moPopupSearch_ToolClick);

      mbtnToolClearSearch = (ButtonTool)moSearchToolBar.Tools["amiQuickSearchClear"];
      mbtnToolClearSearch.ToolClick += new ToolClickEventHandler(mbtnToolClearSearch_ToolClick);
      // The clear button starts hidden through SharedProps, which applies to every instance of the
      // tool rather than this toolbar's copy only.
      mbtnToolClearSearch.SharedProps.Visible = false;

      // Advanced Search
      mbtnAdvSearch = (ButtonTool)moSearchToolBar.Tools["amiAdvancedSearch"];
      mbtnAdvSearch.SharedProps.ToolTipText = StringRes.ShowAdvancedSearchPanel;
      mbtnAdvSearch.ToolClick += new ToolClickEventHandler(mbtnAdvSearch_ToolClick);
    }

    /// <summary>
    /// Sets the enabled state of all view drop down menu items according to what views are supported for the current ItemType.
    /// </summary>
    /// <param name="poMIViewList"></param>
    private void SetViewDropDownMenuItemEnabledState(Dictionary<string, string> poMIViewList)
    {
      // The list view item is enabled for every item type. The three thumbnail sizes follow the
      // presence of the mivDocument key, so an item type without that key cannot be switched to a
      // thumbnail view from these items.
      moMainToolbarController.ChangeEnabledState("amiViewList", true);
      if (poMIViewList.ContainsKey("mivDocument"))
      {
        moMainToolbarController.ChangeEnabledState("amiSmallThumbnails", true);
        moMainToolbarController.ChangeEnabledState("amiMediumThumbnails", true);
        moMainToolbarController.ChangeEnabledState("amiLargeThumbnails", true);
      }
      else
      {
        moMainToolbarController.ChangeEnabledState("amiSmallThumbnails", false);
        moMainToolbarController.ChangeEnabledState("amiMediumThumbnails", false);
        moMainToolbarController.ChangeEnabledState("amiLargeThumbnails", false);
      }
    }

    private void PopulateSavedQueries()
    {
      // Each item is removed from both the popup and the toolbar manager's root tool collection.
      // If the root tool stayed behind, AddSavedQueryMenuItem would reuse it with the Tag and
      // caption it already had instead of the current query's.
      if (moPopupSearch.Tools.Count > 0)
      {
        ToolBase oTool;
        // Removing index 0 until the count reaches zero empties the collection without skipping
        // items as it shrinks under the loop.
        while (moPopupSearch.Tools.Count > 0)
        {
          oTool = moPopupSearch.Tools[0];
          moPopupSearch.Tools.Remove(oTool);
          mutmManager.Tools.Remove(oTool);
        }
      }

      // Saved queries are kept in the open database: with none open the popup has no items.
      if ((Global.AppState & AppState.DBOpened) == 0) return;

      CQueryList poQueries = moSDKWrapper.GetSavedQueryList(null);
      // With no saved queries the popup is left empty.
      if (poQueries.Count == 0) return;

      foreach (CQueryListItem poQuery in poQueries)
      {
        // Each query becomes a button keyed by its name that carries the query's OID in Tag.
        AddSavedQueryMenuItem(poQuery.OID, poQuery.QueryName);
      }
    }

    private void AddSavedQueryMenuItem(int piQueryID, string psQueryName)
    {
      ButtonTool oTool = null;
      // The tool key is built from the query name, so two queries with the same name share one key
      // and only the first is added. For a query named Open Items, the key is amiSavedQuery_Open
      // Items.
      string sToolName = "amiSavedQuery_" + psQueryName;

      // First check to see if this tool is already owned by the PopupSearch menu
      if (moPopupSearch.Tools.Exists(sToolName)) return;

      // If not, see if the toll is already owned by the toolbar's tools collection
      if (!mutmManager.Tools.Exists(sToolName))
      {
        // If not, add it to the toolbars tools collection and set the appropriate properties
        oTool = new ButtonTool(sToolName);
        // Tag holds the query ID, and the name serves as both caption and key suffix. An existing
        // root tool found above is reused as it is, keeping whatever Tag and caption it already
        // had.
        oTool.SharedProps.Tag = piQueryID;
        oTool.SharedProps.Caption = psQueryName;
        oTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
        mutmManager.Tools.Add(oTool);
      }

      // Add the tool to the popup menu
      moPopupSearch.Tools.AddTool(sToolName);
    }

    private void ResetAdvFilterPanel(bool pbRepopulate)
    {
      try
      {
        // A reset also ends an applied quick search, which is why SetSearchButtonImage afterwards
        // shows the plain search icon. The advanced button goes back to its open image and its
        // show-panel tooltip.
        mbSearchApplied = false;
        mbtnAdvSearch.SharedProps.AppearancesSmall.Appearance.Image = "icAdvancedSearchOpen.png";
        mbtnAdvSearch.SharedProps.ToolTipText = StringRes.ShowAdvancedSearchPanel;

        // Clear panel
        mpnlAdvFilterPanel.SuspendLayout();

        // Layout stays suspended around the removal and the rebuild, so the panel is laid out once
        // rather than after every control removed or added.
        RemoveAllConditionRows();

        if (pbRepopulate) PopulateFilterPanel();
        mpnlAdvFilterPanel.ResumeLayout();
        // Set after PopulateFilterPanel, which sets it to true. A reset therefore leaves the panel
        // marked unpopulated, and mbtnAdvSearch_ToolClick rebuilds the rows the next time it opens
        // a hidden panel.
        mbConditionsPopulated = false;
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void RemoveAllConditionRows()
    {
      // The conditions table does not exist until PopulateFilterPanel first creates it, so there
      // is nothing to clear before then.
      if (tblpnlConditions != null)
      {
        // Controls are removed cell by cell across the row and column counts. RowCount is then
        // zeroed and Controls cleared to drop anything left outside the counted cells, so the next
        // row added gets index 0.
        for (int liRow = 0; liRow < tblpnlConditions.RowCount; liRow++)
        {
          for (int liCell = 0; liCell < tblpnlConditions.ColumnCount; liCell++)
          {
            Control loControl = (Control)tblpnlConditions.GetControlFromPosition(liCell, liRow);
            tblpnlConditions.Controls.Remove(loControl);
            loControl = null;
          }
        }

        tblpnlConditions.RowCount = 0;
        tblpnlConditions.Controls.Clear();
      }
    }

    /// <summary>
    /// This method is called when the text in the Quick Search text box has been changed,
    /// or a saved search has been applied.
    /// </summary>
    private void SetSearchButtonImage()
    {
      // With a search applied, the popup shows icExitForm, and moPopupSearch_ToolClick treats the
      // next click as a clear. Otherwise it shows icSearch, and the next click applies the search.
      if (mbSearchApplied) 
        moPopupSearch.InstanceProps.AppearancesSmall.Appearance.Image = "icExitForm.png";
      else
        moPopupSearch.InstanceProps.AppearancesSmall.Appearance.Image = "icSearch.png";
    }

    private void SetQuickSearchToolTip()
    {
      // No quick filter columns are known until the first real item type has been set, so no
      // tooltip is built before then.
      if (moQuickFilterColumns == null) return;
      
      string columnTips = "";
      ItemTypeMetadata itTypeData = moMetaDataMgr.ItemTypeCollection[msItemTypeID];

      // The formatted tooltip lists the caption of each quick filter column. With captions Title
      // and Author the text becomes <p><b>Search in:</b><br/>Title<br/>Author</p>.
      columnTips = "<p>";
      columnTips += "<b>Search in:</b>";

      for (int i = 0; i < moQuickFilterColumns.Columns.Count; i++)
      {
        QuickFilterColumnItem columnData = (QuickFilterColumnItem)moQuickFilterColumns.Columns[i];
        columnTips += "<br/>" + itTypeData.Columns[columnData.ID].Caption;
      }

      columnTips += "</p>";
      mtxbSearch.SharedProps.ToolTipTextFormatted = columnTips.ToString();
    }

    private void CreateConditionOperatorArrays()
    {
      // Text Operators
      // ======================
      moTextOperators = new ValueListItem[10];
      // Each item's DataValue is the operator's enum value as an Int32, and its text comes from
      // StringRes; the handlers cast DataValue back to UIConditionOperator. Contains sits at index
      // 4 here, which is why PopulateOperatorsDropDown selects index 4 for text fields.
      moTextOperators[0] = new ValueListItem((Int32)UIConditionOperator.EqualTo, StringRes.EqualTo);
      moTextOperators[1] = new ValueListItem((Int32)UIConditionOperator.NotEqualTo, StringRes.NotEqualTo);
      moTextOperators[2] = new ValueListItem((Int32)UIConditionOperator.BeginsWith, StringRes.BeginsWith);
      moTextOperators[3] = new ValueListItem((Int32)UIConditionOperator.EndsWith, StringRes.EndsWith);
      moTextOperators[4] = new ValueListItem((Int32)UIConditionOperator.Contains, StringRes.Contains);
      moTextOperators[5] = new ValueListItem((Int32)UIConditionOperator.DoesNotBeginWith, StringRes.DoesNotBeginWith);
      moTextOperators[6] = new ValueListItem((Int32)UIConditionOperator.DoesNotEndWith, StringRes.DoesNotEndWith);
      moTextOperators[7] = new ValueListItem((Int32)UIConditionOperator.DoesNotContain, StringRes.DoesNotContain);
      moTextOperators[8] = new ValueListItem((Int32)UIConditionOperator.Null, StringRes.IsEmpty);
      moTextOperators[9] = new ValueListItem((Int32)UIConditionOperator.NotNull, StringRes.IsNotEmpty);

      // Used for RTF fields; Memo fields get the full text list in PopulateOperatorsDropDown.
      moMemoOperators = new ValueListItem[4];
      moMemoOperators[0] = new ValueListItem((Int32)UIConditionOperator.Contains, StringRes.Contains);
      moMemoOperators[1] = new ValueListItem((Int32)UIConditionOperator.DoesNotContain, StringRes.DoesNotContain);
      moMemoOperators[2] = new ValueListItem((Int32)UIConditionOperator.Null, StringRes.IsEmpty);
      moMemoOperators[3] = new ValueListItem((Int32)UIConditionOperator.NotNull, StringRes.IsNotEmpty);

      // Used for multi-select pick list fields, whose value is stored as the text shown in the
      // multi-select control.
      moPickListOperators = new ValueListItem[2];
      moPickListOperators[0] = new ValueListItem((Int32)UIConditionOperator.Contains, StringRes.Contains);
      moPickListOperators[1] = new ValueListItem((Int32)UIConditionOperator.DoesNotContain, StringRes.DoesNotContain);

      // Numeric Operators
      // ======================
      moNumericOperators = new ValueListItem[8];
      moNumericOperators[0] = new ValueListItem((Int32)UIConditionOperator.EqualTo, StringRes.EqualTo);
      moNumericOperators[1] = new ValueListItem((Int32)UIConditionOperator.NotEqualTo, StringRes.NotEqualTo);
      moNumericOperators[2] = new ValueListItem((Int32)UIConditionOperator.LessThan, StringRes.LessThan);
      moNumericOperators[3] = new ValueListItem((Int32)UIConditionOperator.GreaterThan, StringRes.GreaterThan);
      moNumericOperators[4] = new ValueListItem((Int32)UIConditionOperator.LessThanEqualTo, StringRes.LessThanEqualTo);
      moNumericOperators[5] = new ValueListItem((Int32)UIConditionOperator.GreaterThanEqualTo, StringRes.GreaterThanEqualTo);
      moNumericOperators[6] = new ValueListItem((Int32)UIConditionOperator.Null, StringRes.IsEmpty);
      moNumericOperators[7] = new ValueListItem((Int32)UIConditionOperator.NotNull, StringRes.IsNotEmpty);

      // Boolean Operators
      // ======================
      moBooleanOperators = new ValueListItem[2];
      moBooleanOperators[0] = new ValueListItem((Int32)UIConditionOperator.EqualTo, StringRes.EqualTo);
      moBooleanOperators[1] = new ValueListItem((Int32)UIConditionOperator.NotEqualTo, StringRes.NotEqualTo);

      // Date Operators
      // ======================
      // NOTE: this array is the same as the Date/Time, exception below is Hours(30-31)
      moDateOperators = new ValueListItem[27];
      // The DateTime list below has the same entries plus LastXHours and NextXHours at indexes 17
      // and 18. It therefore has 29 items to this list's 27, and every entry from index 17 on sits
      // two places later there.
      moDateOperators[0] = new ValueListItem((Int32)UIConditionOperator.On, StringRes.On);
      moDateOperators[1] = new ValueListItem((Int32)UIConditionOperator.OnorAfter, StringRes.OnorAfter);
      moDateOperators[2] = new ValueListItem((Int32)UIConditionOperator.OnorBefore, StringRes.OnorBefore);
      moDateOperators[3] = new ValueListItem((Int32)UIConditionOperator.Yesterday, StringRes.Yesterday);
      moDateOperators[4] = new ValueListItem((Int32)UIConditionOperator.Today, StringRes.Today);
      moDateOperators[5] = new ValueListItem((Int32)UIConditionOperator.Tomorrow, StringRes.Tomorrow);
      moDateOperators[6] = new ValueListItem((Int32)UIConditionOperator.Next7Days, StringRes.Next7Days);
      moDateOperators[7] = new ValueListItem((Int32)UIConditionOperator.Last7Days, StringRes.Last7Days);
      moDateOperators[8] = new ValueListItem((Int32)UIConditionOperator.LastWeek, StringRes.LastWeek);
      moDateOperators[9] = new ValueListItem((Int32)UIConditionOperator.ThisWeek, StringRes.ThisWeek);
      moDateOperators[10] = new ValueListItem((Int32)UIConditionOperator.NextWeek, StringRes.NextWeek);
      moDateOperators[11] = new ValueListItem((Int32)UIConditionOperator.LastMonth, StringRes.LastMonth);
      moDateOperators[12] = new ValueListItem((Int32)UIConditionOperator.ThisMonth, StringRes.ThisMonth);
      moDateOperators[13] = new ValueListItem((Int32)UIConditionOperator.NextMonth, StringRes.NextMonth);
      moDateOperators[14] = new ValueListItem((Int32)UIConditionOperator.LastYear, StringRes.LastYear);
      moDateOperators[15] = new ValueListItem((Int32)UIConditionOperator.ThisYear, StringRes.ThisYear);
      moDateOperators[16] = new ValueListItem((Int32)UIConditionOperator.NextYear, StringRes.NextYear);
      moDateOperators[17] = new ValueListItem((Int32)UIConditionOperator.LastXDays, StringRes.LastXDays);
      moDateOperators[18] = new ValueListItem((Int32)UIConditionOperator.NextXDays, StringRes.NextXDays);
      moDateOperators[19] = new ValueListItem((Int32)UIConditionOperator.LastXWeeks, StringRes.LastXWeeks);
      moDateOperators[20] = new ValueListItem((Int32)UIConditionOperator.NextXWeeks, StringRes.NextXWeeks);
      moDateOperators[21] = new ValueListItem((Int32)UIConditionOperator.LastXMonths, StringRes.LastXMonths);
      moDateOperators[22] = new ValueListItem((Int32)UIConditionOperator.NextXMonths, StringRes.NextXMonths);
      moDateOperators[23] = new ValueListItem((Int32)UIConditionOperator.LastXYears, StringRes.LastXYears);
      moDateOperators[24] = new ValueListItem((Int32)UIConditionOperator.NextXYears, StringRes.NextXYears);
      moDateOperators[25] = new ValueListItem((Int32)UIConditionOperator.Null, StringRes.IsEmpty);
      moDateOperators[26] = new ValueListItem((Int32)UIConditionOperator.NotNull, StringRes.IsNotEmpty);

      // DateTime Operators
      // ======================
      moDateTimeOperators = new ValueListItem[29];
      moDateTimeOperators[0] = new ValueListItem((Int32)UIConditionOperator.On, StringRes.On);
      moDateTimeOperators[1] = new ValueListItem((Int32)UIConditionOperator.OnorAfter, StringRes.OnorAfter);
      moDateTimeOperators[2] = new ValueListItem((Int32)UIConditionOperator.OnorBefore, StringRes.OnorBefore);
      moDateTimeOperators[3] = new ValueListItem((Int32)UIConditionOperator.Yesterday, StringRes.Yesterday);
      moDateTimeOperators[4] = new ValueListItem((Int32)UIConditionOperator.Today, StringRes.Today);
      moDateTimeOperators[5] = new ValueListItem((Int32)UIConditionOperator.Tomorrow, StringRes.Tomorrow);
      moDateTimeOperators[6] = new ValueListItem((Int32)UIConditionOperator.Next7Days, StringRes.Next7Days);
      moDateTimeOperators[7] = new ValueListItem((Int32)UIConditionOperator.Last7Days, StringRes.Last7Days);
      moDateTimeOperators[8] = new ValueListItem((Int32)UIConditionOperator.LastWeek, StringRes.LastWeek);
      moDateTimeOperators[9] = new ValueListItem((Int32)UIConditionOperator.ThisWeek, StringRes.ThisWeek);
      moDateTimeOperators[10] = new ValueListItem((Int32)UIConditionOperator.NextWeek, StringRes.NextWeek); ;
      moDateTimeOperators[11] = new ValueListItem((Int32)UIConditionOperator.LastMonth, StringRes.LastMonth);
      moDateTimeOperators[12] = new ValueListItem((Int32)UIConditionOperator.ThisMonth, StringRes.ThisMonth);
      moDateTimeOperators[13] = new ValueListItem((Int32)UIConditionOperator.NextMonth, StringRes.NextMonth);
      moDateTimeOperators[14] = new ValueListItem((Int32)UIConditionOperator.LastYear, StringRes.LastYear);
      moDateTimeOperators[15] = new ValueListItem((Int32)UIConditionOperator.ThisYear, StringRes.ThisYear);
      moDateTimeOperators[16] = new ValueListItem((Int32)UIConditionOperator.NextYear, StringRes.NextYear);
      moDateTimeOperators[17] = new ValueListItem((Int32)UIConditionOperator.LastXHours, StringRes.LastXHours);
      moDateTimeOperators[18] = new ValueListItem((Int32)UIConditionOperator.NextXHours, StringRes.NextXHours);
      moDateTimeOperators[19] = new ValueListItem((Int32)UIConditionOperator.LastXDays, StringRes.LastXDays);
      moDateTimeOperators[20] = new ValueListItem((Int32)UIConditionOperator.NextXDays, StringRes.NextXDays);
      moDateTimeOperators[21] = new ValueListItem((Int32)UIConditionOperator.LastXWeeks, StringRes.LastXWeeks);
      moDateTimeOperators[22] = new ValueListItem((Int32)UIConditionOperator.NextXWeeks, StringRes.NextXWeeks);
      moDateTimeOperators[23] = new ValueListItem((Int32)UIConditionOperator.LastXMonths, StringRes.LastXMonths);
      moDateTimeOperators[24] = new ValueListItem((Int32)UIConditionOperator.NextXMonths, StringRes.NextXMonths);
      moDateTimeOperators[25] = new ValueListItem((Int32)UIConditionOperator.LastXYears, StringRes.LastXYears);
      moDateTimeOperators[26] = new ValueListItem((Int32)UIConditionOperator.NextXYears, StringRes.NextXYears);
      moDateTimeOperators[27] = new ValueListItem((Int32)UIConditionOperator.Null, StringRes.IsEmpty);
      moDateTimeOperators[28] = new ValueListItem((Int32)UIConditionOperator.NotNull, StringRes.IsNotEmpty);

      // Time Operators
      // ======================
      moTimeOperators = new ValueListItem[7];
      // Time fields get On, OnorAfter, OnorBefore, the two hour ranges and the empty checks.
      // AddValueBox gives the hour ranges a two-digit numeric box and the other value operators a
      // time editor.
      moTimeOperators[0] = new ValueListItem((Int32)UIConditionOperator.On, StringRes.On);
      moTimeOperators[1] = new ValueListItem((Int32)UIConditionOperator.OnorAfter, StringRes.OnorAfter);
      moTimeOperators[2] = new ValueListItem((Int32)UIConditionOperator.OnorBefore, StringRes.OnorBefore);
      moTimeOperators[3] = new ValueListItem((Int32)UIConditionOperator.LastXHours, StringRes.LastXHours);
      moTimeOperators[4] = new ValueListItem((Int32)UIConditionOperator.NextXHours, StringRes.NextXHours);
      moTimeOperators[5] = new ValueListItem((Int32)UIConditionOperator.Null, StringRes.IsEmpty);
      moTimeOperators[6] = new ValueListItem((Int32)UIConditionOperator.NotNull, StringRes.IsNotEmpty);

      // User
      // ====================
      moUserOperators = new ValueListItem[4];
      // User fields add Me and NotMe. For these, AddValueBox builds no value editor,
      // ValidateConditions skips the row, and ProcessConditionRow adds no value.
      moUserOperators[0] = new ValueListItem((Int32)UIConditionOperator.EqualTo, StringRes.EqualTo);
      moUserOperators[1] = new ValueListItem((Int32)UIConditionOperator.NotEqualTo, StringRes.NotEqualTo);
      moUserOperators[2] = new ValueListItem((Int32)UIConditionOperator.Me, StringRes.CreatedByMe);
      moUserOperators[3] = new ValueListItem((Int32)UIConditionOperator.NotMe, StringRes.NotCreatedByMe);

      // Boolean Values
      // =======================
      moYesNoValues = new ValueListItem[2];
      moYesNoValues[0] = new ValueListItem(1, "Yes");
      moYesNoValues[1] = new ValueListItem(0, "No");
    }

    private void ApplyQuickSearch()
    {
      // Quick search ORs one condition per included quick filter column, so an item matches when
      // any column matches. For the text abc and included Text columns Title and Notes, the
      // expression holds two Contains conditions, each with the value abc.
      UIConditionExpression ce = new UIConditionExpression();
      ce.LogicalOperator = UILogicalOperator.ftOr;

      // Ensure there is input in the text box.
      if (mtxbSearch.Text.Length > 0)
      {
        // Empty text leaves the filter, the applied flag and the listeners untouched.
        ItemTypeMetadata itMetaData = moMetaDataMgr.ItemTypeCollection[msItemTypeID];

        for (int i = 0; i < moQuickFilterColumns.Columns.Count; i++)
        {
          QuickFilterColumnItem qcolData = (QuickFilterColumnItem)moQuickFilterColumns.Columns[i];
          if (qcolData.Include)
          {
            UIFieldTypes colType = itMetaData.Columns[qcolData.ID].ColumnType;
            // Text and Memo columns get Contains, Date, Time and DateTime columns get On, and all
            // others get EqualTo.
            UIConditionOperator conditionOp = GetDefaultConditionOperatorForColumnType(colType);

            UIFilterCondition newCondition = new UIFilterCondition(qcolData.ID, colType, conditionOp);
            // The box text is converted to the column's type. Non-numeric text against an Integer
            // or Decimal column makes Convert throw before the applied flag is set, and the
            // caller's catch shows the error. Column types that AddFilterValuesCollection has no
            // case for get a condition with no value.
            AddFilterValuesCollection(newCondition, newCondition.ColumnType,
                                      newCondition.ColumnID, mtxbSearch.Text);
            ce.Conditions.Add(newCondition);
          }
        }

        // The host may have set AppliedUIFilter to null, so the filter is recreated before the new
        // expression is stored.
        if (moLastAppliedUIFilter == null) moLastAppliedUIFilter = new UIFilter();
        moLastAppliedUIFilter.ConditionExpression = ce;
        mbSearchApplied = true;
        EventHandler<ExecuteSearchEventArgs> handler = this.ExecuteQuickSearch;
        if (handler != null) handler(this, new ExecuteSearchEventArgs(ce));       
      }
    }

    private void ClearQuickSearch()
    {
      try
      {
        // Restores the gray placeholder, then ResetAdvFilterPanel rebuilds the rows for the same
        // item type and clears mbSearchApplied. SetSearchButtonImage therefore switches back to
        // the search icon before listeners are told to drop their results.
        mtxbSearch.Text = msSearchNullText;
        mtxbSearch.InstanceProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
        ResetAdvFilterPanel(true);

        SetSearchButtonImage();

        EventHandler handler = this.ClearQueriedResults;
        if (handler != null) handler(this, new EventArgs());
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void PopulateFilterPanel()
    {
      // Work with the main table layout panel first.
      // ============================================
      if (tblpnlFilter == null)
      {
        // The outer table is built once and reused. Row 0 fills the height with the scrolling
        // conditions panel spanning four columns, and row 1 sizes to the buttons; column 2 is
        // fixed at 175 pixels and column 4 takes the spare width.
        tblpnlFilter = new TableLayoutPanel();
        tblpnlFilter.Dock = DockStyle.Fill;

        tblpnlFilter.ColumnCount = 5;
        tblpnlFilter.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblpnlFilter.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblpnlFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175));
        tblpnlFilter.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblpnlFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

        tblpnlFilter.RowCount = 2;
        tblpnlFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblpnlFilter.RowStyles.Add(new RowStyle(SizeType.AutoSize));

        mpnlAdvFilterPanel.Controls.Add(tblpnlFilter);
      }

      tblpnlFilter.Visible = true;

      // Work with the Conditions Panel
      // ===================================
      if (mpnlConditions == null)
      {
        // AutoScroll lets this panel scroll once the auto-sized conditions table grows taller than
        // row 0.
        mpnlConditions = new Panel();
        mpnlConditions.Dock = DockStyle.Fill;
        mpnlConditions.AutoScroll = true;
        tblpnlFilter.Controls.Add(mpnlConditions);
        tblpnlFilter.SetCellPosition(mpnlConditions, new TableLayoutPanelCellPosition(0, 0));
        tblpnlFilter.SetColumnSpan(mpnlConditions, 4);
      }

      mpnlConditions.Visible = true;

      // Search Button
      // ============================
      if (mubtnSearch == null)
      {
        // Each button, and the logical operator combo below, is created and wired only while its
        // field is null. Later calls just make it visible again, so no Click handler is attached
        // twice.
        mubtnSearch = new UltraButton();
        mubtnSearch.Text = StringRes.Search;
        mubtnSearch.Font = new Font(mubtnSearch.Font, FontStyle.Bold);
        mubtnSearch.Click += new EventHandler(mubtnSearch_Click);
        tblpnlFilter.Controls.Add(mubtnSearch);
        tblpnlFilter.SetCellPosition(mubtnSearch, new TableLayoutPanelCellPosition(0, 1));
      }

      mubtnSearch.Visible = true;

      // Clear Search Button
      // ============================
      if (mubtnClearSearch == null)
      {
        mubtnClearSearch = new UltraButton();
        mubtnClearSearch.Text = StringRes.Clear;
        mubtnClearSearch.Click += new EventHandler(mubtnClearSearch_Click);
        tblpnlFilter.Controls.Add(mubtnClearSearch);
        tblpnlFilter.SetCellPosition(mubtnClearSearch, new TableLayoutPanelCellPosition(1, 1));
      }

      mubtnClearSearch.Visible = true;

      // Save Query Button
      // ============================
      if (mubtnSaveQuery == null)
      {
        mubtnSaveQuery = new UltraButton();
        mubtnSaveQuery.Text = StringRes.SaveAsDotDotDot;
        mubtnSaveQuery.Click += new EventHandler(mubtnSaveQuery_Click);
        tblpnlFilter.Controls.Add(mubtnSaveQuery);
        tblpnlFilter.SetCellPosition(mubtnSaveQuery, new TableLayoutPanelCellPosition(2, 1));
      }

      mubtnSaveQuery.Visible = true;

      // Logical Operator
      // ========================
      if (mucmbLogicalOperator == null)
      {
        mucmbLogicalOperator = new UltraComboEditor();
        mucmbLogicalOperator.Anchor = AnchorStyles.Left;
        mucmbLogicalOperator.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
        mucmbLogicalOperator.UseFlatMode = DefaultableBoolean.True;
        mucmbLogicalOperator.DropDownStyle = DropDownStyle.DropDownList;

        // Index 0 means all conditions must match and index 1 means any;
        // mucmbLogicalOperator_SelectionChanged maps these to And and Or. The handler is attached
        // after the default selection, so that selection does not fire it, and the default agrees
        // with the And set in Initialize.
        mucmbLogicalOperator.Items.Add(RENRATO.DMS.Globals.Global.R1(StringRes.MatchAllConditions));
        mucmbLogicalOperator.Items.Add(RENRATO.DMS.Globals.Global.R1(StringRes.Matchanycondition));
        mucmbLogicalOperator.SelectedIndex = 0;

        mucmbLogicalOperator.SelectionChanged += new EventHandler(mucmbLogicalOperator_SelectionChanged);

        tblpnlFilter.Controls.Add(mucmbLogicalOperator);
        tblpnlFilter.SetCellPosition(mucmbLogicalOperator, new TableLayoutPanelCellPosition(3, 1));
      }

      mucmbLogicalOperator.Visible = true;

      // Now build the conditions rows
      // =============================
      int fieldCount = moQuickFilterColumns.Columns.Count;
      // An item type with no quick filter columns gets no condition rows. Once Paint has run, such
      // a type also hides the advanced search button and the quick search box, since both depend
      // on those columns.
      if (fieldCount > 0)
      {
        if (tblpnlConditions == null)
        {
          // The conditions table docks to the top and grows or shrinks with its rows inside the
          // scrolling panel. Its five columns are the field, operator and value editors, sharing
          // the width 33/33/34 percent, followed by the delete and add buttons at their own size;
          // these match the cell positions AddConditionRow uses.
          tblpnlConditions = new TableLayoutPanel();
          tblpnlConditions.Dock = DockStyle.Top;
          tblpnlConditions.AutoSize = true;
          tblpnlConditions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
          tblpnlConditions.ColumnCount = 5;
          tblpnlConditions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
          tblpnlConditions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
          tblpnlConditions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
          tblpnlConditions.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
          tblpnlConditions.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

          mpnlConditions.Controls.Add(tblpnlConditions);
        }

        // The rows are cleared even when the table was just created, so row indexes restart at 0
        // for the new item type.
        RemoveAllConditionRows();

        for (int i = 0; i < fieldCount; i++)
        {
          // RowCount is raised and a row style added before AddConditionRow places its controls at
          // row i.
          tblpnlConditions.RowCount = tblpnlConditions.RowCount + 1;
          tblpnlConditions.RowStyles.Add(new RowStyle(SizeType.AutoSize));

          QuickFilterColumnItem qcolData = (QuickFilterColumnItem)moQuickFilterColumns.Columns[i];
          AddConditionRow(i, qcolData.ID);
          break;
        }

        // Shows the advanced search button again for an item type that has columns, undoing a hide
        // left by an earlier type that had none.
        if (mbButtonsPainted) mbtnAdvSearch.SharedProps.Visible = true;
      }
      else
      {
        if (mbButtonsPainted)
        {
          mbtnAdvSearch.SharedProps.Visible = false;
          mtxbSearch.SharedProps.Visible = false;
        }
      }

      // Set the flags.
      mbConditionsPopulated = true;
      // Once this is set, AddValueBox prefills value editors from the last applied filter; only
      // Initialize sets it back to false.
      mbAdvancedButtonClicked = true;
    }

    private void AddConditionRow(int piRowNumber, string psDefaultFilterColumnID)
    {
      // defItemIndex stays 0 when the default column is not among the listed filter columns. In
      // that case the first caption is selected, and ucmbField_SelectionChanged then overwrites
      // the Tag with that column's ID.
      int defItemIndex = 0;

      // Field combo box
      // ================
      ItemTypeMetadata itMetaData = moMetaDataMgr.ItemTypeCollection[msItemTypeID];
      UltraComboEditor ucmbField = new UltraComboEditor();
      ucmbField.SelectionChanged += new EventHandler(ucmbField_SelectionChanged);
      ucmbField.UseFlatMode = DefaultableBoolean.True;
      ucmbField.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
      ucmbField.DropDownStyle = DropDownStyle.DropDownList;
      // Tag carries the row's column ID. ValidateConditions and ProcessConditionRow read the
      // column from this Tag, not from the caption shown.
      ucmbField.Tag = psDefaultFilterColumnID;
      ucmbField.Name = "FieldsDropDown";
      ucmbField.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      for (int i = 0; i < itMetaData.FilterColumns.Count; i++)
      {
        string colID = itMetaData.FilterColumns[i];
        ColumnMetaData colMetaData = itMetaData.Columns[colID];
        // Only columns flagged IsFilterColumn are listed, while PopulateFieldDataDictionary maps
        // every column named in FilterColumns.
        if (colMetaData.IsFilterColumn)
        {
          ucmbField.Items.Add(colMetaData.Caption);
          if (colMetaData.ID == psDefaultFilterColumnID)
          {
            // This is the default column's index among the listed items, counted after filtering.
            // For example, with Title, Author and Date listed and Author as the default, the index
            // is 1.
            defItemIndex = ucmbField.Items.Count - 1;
          }
        }
      }

      ColumnMetaData defColumn = itMetaData.Columns[psDefaultFilterColumnID];
      UIConditionOperator defOperator = GetDefaultConditionOperatorForColumnType(defColumn.ColumnType);
      // The caption map is rebuilt for every row added. If two filter columns share a caption,
      // Dictionary.Add throws and the row is left unfinished.
      PopulateFieldDataDictionary(itMetaData);

      tblpnlConditions.Controls.Add(ucmbField);
      // The row layout is fixed: column 0 holds the field, 1 the operator, 2 the value, 3 the
      // delete button and 4 the add button. Every handler finds its controls by these positions.
      TableLayoutPanelCellPosition cellPos = new TableLayoutPanelCellPosition(0, piRowNumber);
      tblpnlConditions.SetCellPosition(ucmbField, cellPos);

      // Operator combo box
      AddOperatorDropDown(piRowNumber);

      // Value Box
      AddValueBox(defColumn, piRowNumber, defOperator);

      // Add Button
      UltraButton lubtnAdd = new UltraButton();
      // The add and delete buttons carry the column ID the row started with.
      // lubtnAddConditions_Click starts the new row on that column, which can differ from the
      // field later chosen in the row, because Tag is not updated when the selection changes.
      lubtnAdd.ShowFocusRect = false;
      lubtnAdd.Text = "+";
      lubtnAdd.Tag = psDefaultFilterColumnID;
      lubtnAdd.ForeColor = Color.Blue;
      lubtnAdd.Width = 20;
      lubtnAdd.Click += new EventHandler(lubtnAddConditions_Click);

      // Delete Button
      UltraButton lubtnDelete = new UltraButton();
      lubtnDelete.ShowFocusRect = false;
      lubtnDelete.Text = "-";
      lubtnDelete.Tag = psDefaultFilterColumnID;
      lubtnDelete.ForeColor = Color.Blue;
      lubtnDelete.Width = 20;
      lubtnDelete.Click += new EventHandler(lubtnDeleteConditions_Click);

      tblpnlConditions.Controls.Add(lubtnDelete);
      cellPos.Column = 3;
      tblpnlConditions.SetCellPosition(lubtnDelete, cellPos);

      tblpnlConditions.Controls.Add(lubtnAdd);
      cellPos.Column = 4;
      tblpnlConditions.SetCellPosition(lubtnAdd, cellPos);
      
      // Select the default field item
      mbAddingConditionRow = true;
      // Selecting the field fires ucmbField_SelectionChanged, which fills the operator combo and
      // selects its default. The flag makes the resulting ucmbOperator_SelectionChanged return
      // early, so the value editor AddValueBox built above for the default operator stays in
      // place.
      if (ucmbField.Items.Count > 0 && defItemIndex < ucmbField.Items.Count)
      {
        ucmbField.SelectedIndex = defItemIndex;
      }
      mbAddingConditionRow = false;

    }

    private void PopulateOperatorsDropDown(ColumnMetaData poColumn, UltraComboEditor pucmbOperator)
    {
      // Text and Memo fields start on index 4, which is Contains in the text list; every other
      // type starts on index 0. Types with no case here, such as AmountOfTime, get no operator
      // items at all.
      int selectedIndex = 0;

      // Clearing first lets the same combo be refilled each time the row's field changes.
      pucmbOperator.Items.Clear();

      UIFieldTypes columnType = poColumn.ColumnType;
      switch (columnType)
      {
        case UIFieldTypes.Memo:
        case UIFieldTypes.Text:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moTextOperators));
          selectedIndex = 4;
          break;
        case UIFieldTypes.User:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moUserOperators));
          break;
        case UIFieldTypes.Integer:
        case UIFieldTypes.Currency:
        case UIFieldTypes.Decimal:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moNumericOperators));
          break;
        // BuiltInDate gets the date and time operators.
        case UIFieldTypes.BuiltInDate:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moDateTimeOperators));
          break;
        case UIFieldTypes.RTF:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moMemoOperators));
          break;
        case UIFieldTypes.Date:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moDateOperators));
          break;
        case UIFieldTypes.Time:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moTimeOperators));
          break;
        case UIFieldTypes.DateTime:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moDateTimeOperators));
          break;
        case UIFieldTypes.YesNo:
        // YesNo, single pick list, lookup and enum fields all offer only EqualTo and NotEqualTo.
        case UIFieldTypes.PickListSingle:
        case UIFieldTypes.Lookup:
        case UIFieldTypes.Enum:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moBooleanOperators));
          break;
        case UIFieldTypes.PickListMultiple:
          pucmbOperator.Items.AddRange(GetOperatorsArray(moPickListOperators));
          break;
      }

      // Select the default item
      pucmbOperator.SelectedIndex = selectedIndex;
    }

    private void PopulateFieldDataDictionary(ItemTypeMetadata poITMetadata)
    {
      // Cleared first because AddConditionRow calls this for every row, so the map holds only the
      // current item type's captions.
      moFieldCaptions.Clear();
      for (int i = 0; i < poITMetadata.FilterColumns.Count; i++)
      {
        ColumnMetaData colMetaData = poITMetadata.Columns[poITMetadata.FilterColumns[i]];
        moFieldCaptions.Add(colMetaData.Caption, colMetaData.ID);
      }
    }

    /// <summary>
    /// Adds a value entry form element (textbox, combobox, etc.) according
    /// to the field type and Operator selected
    /// </summary>
    /// <param name="poColumn"></param>
    /// <param name="piRowNumber"></param>
    /// <param name="peOperator"></param>
    private void AddValueBox(ColumnMetaData poColumn, int piRowNumber,
                             UIConditionOperator peOperator)
    {
      UltraComboEditor ucmbLogical;
      UltraTextEditor lutxbSmallTextValues;
      UltraTextEditor lutxbLargeTextValues;
      UltraNumericEditor lunedNumeric;
      UltraCurrencyEditor lucudCurrency;
      UltraDateTimeEditor ludteDateTime;
      UltraComboEditor lucmbValues;
      UltraComboEditor lucmbPickListValues;
      ucMultiSelectCombo lucmbMultiSelect;
      TableLayoutPanelCellPosition loCellPos;

      UIFieldTypes columnType = poColumn.ColumnType;
      StringBuilder lsbExistingValuesFromAdvancedSearch = new StringBuilder(String.Empty);

      // Remove the previous value entry box
      Control loControl = tblpnlConditions.GetControlFromPosition(2, piRowNumber);
      // The old editor in column 2 is removed first, so changing the operator swaps the editor
      // rather than stacking a second one. For Null and NotNull the method returns after this
      // step, leaving the cell empty.
      if (loControl != null) tblpnlConditions.Controls.Remove(loControl);

      // Retrieve any existing condition values to pre-populate the value box
      if (mbAdvancedButtonClicked && moLastAppliedUIFilter != null)
      {
        // Gathers the values of each stored condition on this column into one string. A condition
        // with the values 5 and 7 yields 5;7, which the counted-range box below restores only if
        // the whole string parses as an integer.
        for (int i = 0; i < moLastAppliedUIFilter.ConditionExpression.Conditions.Count; i++)
        {
          UIFilterCondition ufc = moLastAppliedUIFilter.ConditionExpression.Conditions[i];

          if (ufc.ColumnID == poColumn.ID)
          {
            IList valueList = ufc.GetFilterValuesList();

            if (valueList != null)
            {
              for (int j = 0; j < valueList.Count; j++)
              {
                if (j > 0) lsbExistingValuesFromAdvancedSearch.Append(C_MULTIPLE_VALUES_DELIMITER);
                lsbExistingValuesFromAdvancedSearch.Append(Convert.ToString(valueList[j]));
              }
            }
          }
        }
      }

      loCellPos = new TableLayoutPanelCellPosition(2, piRowNumber);

      // Neither ValidateConditions nor ProcessConditionRow reads column 2 for these operators with
      // the operator lists built here, so no editor is needed.
      if (peOperator == UIConditionOperator.Null ||
          peOperator == UIConditionOperator.NotNull)
      {
        // Do nothing.
        return;
      }

      switch (columnType)
      {
        case UIFieldTypes.YesNo:
          // Yes and No carry boolean data values, which ProcessConditionRow reads back through
          // Convert.ToBoolean.
          ucmbLogical = new UltraComboEditor();
          ucmbLogical.Items.Add(true, "Yes");
          ucmbLogical.Items.Add(false, "No");
          ucmbLogical.Tag = columnType;
          ucmbLogical.Name = "Value";
          ucmbLogical.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          ucmbLogical.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          ucmbLogical.DropDownStyle = DropDownStyle.DropDownList;
          ucmbLogical.SelectedIndex = 0;
          ucmbLogical.Text = lsbExistingValuesFromAdvancedSearch.ToString();
          tblpnlConditions.Controls.Add(ucmbLogical);
          tblpnlConditions.SetCellPosition(ucmbLogical, loCellPos);
          break;

        case UIFieldTypes.Memo:
        case UIFieldTypes.Text:
          // Text and Memo values use a single-line editor whose Tag is the column ID. The
          // ControlAdded handler passes that ID to the autocomplete setup, and pressing Enter in
          // the editor runs the advanced search.
          lutxbSmallTextValues = new UltraTextEditor();
          lutxbSmallTextValues.Tag = poColumn.ID;
          lutxbSmallTextValues.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lutxbSmallTextValues.Name = "Value";
          lutxbSmallTextValues.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          lutxbSmallTextValues.Text = lsbExistingValuesFromAdvancedSearch.ToString();
          lutxbSmallTextValues.ControlAdded += new ControlEventHandler(lutxbSmallTextValues_ControlAdded);
          lutxbSmallTextValues.ControlRemoved += new ControlEventHandler(lutxbSmallTextValues_ControlRemoved);
          lutxbSmallTextValues.KeyDown += new KeyEventHandler(lutxbSmallTextValues_KeyDown);
          tblpnlConditions.Controls.Add(lutxbSmallTextValues);
          tblpnlConditions.SetCellPosition(lutxbSmallTextValues, loCellPos);
          break;

        case UIFieldTypes.RTF:
          // RTF gets its own editor, with the column type in Tag and no autocomplete or Enter
          // handling.
          lutxbLargeTextValues = new UltraTextEditor();
          lutxbLargeTextValues.Tag = columnType;
          lutxbLargeTextValues.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lutxbLargeTextValues.Name = "Value";
          lutxbLargeTextValues.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          lutxbLargeTextValues.Text = lsbExistingValuesFromAdvancedSearch.ToString();
          tblpnlConditions.Controls.Add(lutxbLargeTextValues);
          tblpnlConditions.SetCellPosition(lutxbLargeTextValues, loCellPos);
          break;

        case UIFieldTypes.Integer:
          lunedNumeric = new UltraNumericEditor();
          lunedNumeric.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lunedNumeric.NumericType = NumericType.Integer;
          // Nine digit positions cap input at 999,999,999, which fits in an Int32 for the cast in
          // ProcessConditionRow. The blank prompt character shows empty positions as spaces.
          lunedNumeric.MaskInput = "nnnnnnnnn";
          lunedNumeric.PromptChar = ' ';
          lunedNumeric.Tag = columnType;
          lunedNumeric.Name = "Value";
          lunedNumeric.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          tblpnlConditions.Controls.Add(lunedNumeric);
          tblpnlConditions.SetCellPosition(lunedNumeric, loCellPos);
          break;

        case UIFieldTypes.Decimal:
          lunedNumeric = new UltraNumericEditor();
          lunedNumeric.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lunedNumeric.NumericType = NumericType.Double;
          // This mask allows a sign, nine integer digits and four decimals; the currency editor
          // below uses the same form with two decimals.
          lunedNumeric.MaskInput = "{double:-9.4}";
          lunedNumeric.PromptChar = ' ';
          lunedNumeric.Tag = columnType;
          lunedNumeric.Name = "Value";
          lunedNumeric.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          tblpnlConditions.Controls.Add(lunedNumeric);
          tblpnlConditions.SetCellPosition(lunedNumeric, loCellPos);
          break;

        case UIFieldTypes.Currency:
          lucudCurrency = new UltraCurrencyEditor();
          lucudCurrency.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lucudCurrency.PromptChar = ' ';
          // Raw mode shows the value without mask literals or prompt characters.
          lucudCurrency.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
          lucudCurrency.MaskInput = "{double:-9.2}";
          lucudCurrency.Tag = columnType;
          lucudCurrency.Name = "Value";
          lucudCurrency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          tblpnlConditions.Controls.Add(lucudCurrency);
          tblpnlConditions.SetCellPosition(lucudCurrency, loCellPos);
          break;

        case UIFieldTypes.Time:
          // Hour ranges take a whole count of up to two digits, 0 to 99; the other time operators
          // get a time editor prefilled from the stored values.
          if (peOperator == UIConditionOperator.LastXHours ||
              peOperator == UIConditionOperator.NextXHours)
          {
            // 0-9 only digits, max of 2 characters
            lunedNumeric = new UltraNumericEditor();
            lunedNumeric.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            lunedNumeric.NumericType = NumericType.Integer;
            lunedNumeric.MaskInput = "nn";
            lunedNumeric.PromptChar = ' ';
            lunedNumeric.Tag = columnType;
            lunedNumeric.Name = "Value";
            lunedNumeric.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tblpnlConditions.Controls.Add(lunedNumeric);
            tblpnlConditions.SetCellPosition(lunedNumeric, loCellPos);
            break;
          }
          ludteDateTime = new UltraDateTimeEditor();
          ludteDateTime.Tag = columnType;
          ludteDateTime.MaskInput = "{time}";
          ludteDateTime.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          ludteDateTime.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
          ludteDateTime.SpinButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
          ludteDateTime.Name = "Value";
          ludteDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          ludteDateTime.Text = lsbExistingValuesFromAdvancedSearch.ToString();
          tblpnlConditions.Controls.Add(ludteDateTime);
          tblpnlConditions.SetCellPosition(ludteDateTime, loCellPos);
          break;

        case UIFieldTypes.Date:
        case UIFieldTypes.DateTime:
        case UIFieldTypes.BuiltInDate:
          // Relative periods such as Today or LastWeek need no value, so the cell stays empty.
          // Counted ranges take up to nine digits, and On, OnorAfter, OnorBefore and any other
          // operator get a date editor.
          switch (peOperator)
          {
            case UIConditionOperator.Yesterday:
            case UIConditionOperator.Today:
            case UIConditionOperator.Tomorrow:
            case UIConditionOperator.Next7Days:
            case UIConditionOperator.Last7Days:
            case UIConditionOperator.LastWeek:
            case UIConditionOperator.ThisWeek:
            case UIConditionOperator.NextWeek:
            case UIConditionOperator.LastMonth:
            case UIConditionOperator.ThisMonth:
            case UIConditionOperator.NextMonth:
            case UIConditionOperator.LastYear:
            case UIConditionOperator.ThisYear:
            case UIConditionOperator.NextYear:
            // Do nothing for these operators
              break;
            case UIConditionOperator.LastXHours:
            case UIConditionOperator.NextXHours:
            case UIConditionOperator.LastXDays:
            case UIConditionOperator.NextXDays:
            case UIConditionOperator.LastXWeeks:
            case UIConditionOperator.NextXWeeks:
            case UIConditionOperator.LastXMonths:
            case UIConditionOperator.NextXMonths:
            case UIConditionOperator.LastXYears:
            case UIConditionOperator.NextXYears:
              // 0-9 only digits, max of 9 characters
              lunedNumeric = new UltraNumericEditor();
              lunedNumeric.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
              lunedNumeric.NumericType = NumericType.Integer;
              lunedNumeric.MaskInput = "nnnnnnnnn";
              lunedNumeric.PromptChar = ' ';
              lunedNumeric.Tag = columnType;
              lunedNumeric.Name = "Value";
              lunedNumeric.Anchor = AnchorStyles.Left | AnchorStyles.Right;
              // A stored count is restored only when the joined string parses as an integer, so 3
              // comes back while 3;4 does not.
              if (lsbExistingValuesFromAdvancedSearch.Length > 0 &&
                  Global.IsNumeric(lsbExistingValuesFromAdvancedSearch.ToString(), NumberStyles.Integer))
              {
                lunedNumeric.Value = Convert.ToInt32(lsbExistingValuesFromAdvancedSearch.ToString());
              }
              tblpnlConditions.Controls.Add(lunedNumeric);
              tblpnlConditions.SetCellPosition(lunedNumeric, loCellPos);
              break;
            default:
              ludteDateTime = new UltraDateTimeEditor();
              ludteDateTime.Tag = columnType;
              ludteDateTime.MaskInput = "{date}";
              ludteDateTime.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
              ludteDateTime.DropDownButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
              ludteDateTime.SpinButtonDisplayStyle = ButtonDisplayStyle.Always;
              ludteDateTime.Name = "Value";
              ludteDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
              ludteDateTime.Value = lsbExistingValuesFromAdvancedSearch.ToString();
              tblpnlConditions.Controls.Add(ludteDateTime);
              tblpnlConditions.SetCellPosition(ludteDateTime, loCellPos);
              break;
          }
          break;

        case UIFieldTypes.PickListSingle:
          lucmbPickListValues = new UltraComboEditor();
          // Items carry the entity item ID as data and its name as text. ProcessConditionRow
          // stores the text, not the ID, for single pick lists.
          PopulatePickListFieldValues(lucmbPickListValues, poColumn.ID);
          lucmbPickListValues.Tag = columnType;
          lucmbPickListValues.Name = "Value";
          lucmbPickListValues.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          lucmbPickListValues.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lucmbPickListValues.DropDownStyle = DropDownStyle.DropDownList;
          lucmbPickListValues.DropDownListWidth = -1;
          lucmbPickListValues.SelectedIndex = 0;
          tblpnlConditions.Controls.Add(lucmbPickListValues);
          tblpnlConditions.SetCellPosition(lucmbPickListValues, loCellPos);
          break;

        case UIFieldTypes.PickListMultiple:
          lucmbMultiSelect = new ucMultiSelectCombo();
          // The multi-select control is filled through its tree, with one node per pick list
          // value.
          PopulatePickListFieldValues(lucmbMultiSelect, poColumn.ID);
          lucmbMultiSelect.Tag = columnType;
          lucmbMultiSelect.Name = "Value";
          lucmbMultiSelect.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          tblpnlConditions.Controls.Add(lucmbMultiSelect);
          tblpnlConditions.SetCellPosition(lucmbMultiSelect, loCellPos);
          break;

        case UIFieldTypes.Lookup:
          lucmbValues = new UltraComboEditor();
          // Lookup values come from the list whose ID is the column's PickListID. Both lookups and
          // enums are read back as the selected item's integer data value.
          PopulateLookupFieldValues(lucmbValues, poColumn.ID);
          lucmbValues.Tag = columnType;
          lucmbValues.Name = "Value";
          lucmbValues.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          lucmbValues.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lucmbValues.DropDownStyle = DropDownStyle.DropDownList;
          lucmbValues.DropDownListWidth = -1;
          lucmbValues.SelectedIndex = 0;
          tblpnlConditions.Controls.Add(lucmbValues);
          tblpnlConditions.SetCellPosition(lucmbValues, loCellPos);
          break;

        case UIFieldTypes.Enum:
          lucmbValues = new UltraComboEditor();
          // Enum fields also take their list ID from PickListID, but load their elements through
          // the SDK wrapper's GetEnum.
          PopulateEnumFieldCombo(lucmbValues, poColumn.PickListID);
          lucmbValues.Tag = columnType;
          lucmbValues.Name = "Value";
          lucmbValues.Anchor = AnchorStyles.Left | AnchorStyles.Right;
          lucmbValues.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
          lucmbValues.DropDownStyle = DropDownStyle.DropDownList;
          lucmbValues.SelectedIndex = 0;
          tblpnlConditions.Controls.Add(lucmbValues);
          tblpnlConditions.SetCellPosition(lucmbValues, loCellPos);
          break;

        case UIFieldTypes.User:
          // Me and NotMe need no user choice, so only EqualTo and NotEqualTo get the user list.
          if (peOperator != UIConditionOperator.Me && 
              peOperator != UIConditionOperator.NotMe)
          {
            lucmbValues = new UltraComboEditor();
            PopulateUserFieldValues(lucmbValues);
            lucmbValues.Tag = columnType;
            lucmbValues.Name = "Value";
            lucmbValues.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lucmbValues.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            lucmbValues.DropDownStyle = DropDownStyle.DropDownList;
            lucmbValues.DropDownListWidth = -1;
            lucmbValues.SelectedIndex = 0;
            tblpnlConditions.Controls.Add(lucmbValues);
            tblpnlConditions.SetCellPosition(lucmbValues, loCellPos);
          }
          break;
      }
    }

    private void LoadAutoCompleteSource(UltraComboEditor poCombo, string psPickListID)
    {
      PickList poPickList = moPickListCollection[psPickListID];
      if (poPickList != null)
      {
        foreach (string key in poPickList.Keys)
        {
          poCombo.Items.Add(key);
        }
      }
    }

    private void PopulateEnumFieldCombo(UltraComboEditor poComboEditor, string psEnumID)
    {
      // Each element's Value becomes the item's data and its Label the text shown; an empty enum
      // leaves the combo without items.
      poComboEditor.Items.Clear();
      CEnum poEnum = moSDKWrapper.GetEnum(psEnumID);
      if (poEnum.Count > 0)
      {
        for (int i = 0; i < poEnum.Count; i++)
        {
          CElement poElement = poEnum.Item(i);
          poComboEditor.Items.Add(poElement.Value, poElement.Label);
        }
      }
    }

    private AutoCompleteStringCollection FetchCustomPickList(string psColumnID)
    {
      AutoCompleteStringCollection sCollection = new AutoCompleteStringCollection();
      sCollection.AddRange(new string[] { "One", "Two", "Three" });
      return sCollection;
    }

    private void PopulatePickListFieldValues(UltraComboEditor poComboEditor, string psColumnID)
    {
      // Values are fetched by the item type's schema name and the column ID, through a new
      // DataFetcher on each call.
      poComboEditor.Items.Clear();
      // Fetch the Item type name
      string psItemTypeName = moMetaDataMgr.ItemTypeCollection[msItemTypeID].SchemaName;
      DataFetcher loFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);
      SelectedItems poPickListValues = loFetcher.FetchPickListFieldValues(psItemTypeName, psColumnID);
      if (poPickListValues.Count > 0)
      {
        foreach (UIEntityItem poUIEntityItem in poPickListValues)
        {
          poComboEditor.Items.Add(poUIEntityItem.EntityItemID, poUIEntityItem.EntityItemIDName);
        }
      }
    }

    private void PopulatePickListFieldValues(ucMultiSelectCombo poucMultiSelectCombo, string psColumnID)
    {
      // The first tree node is kept and everything after it is replaced, so refilling does not
      // pile up values. Node keys are the entity item IDs as strings and node texts are their
      // names.
      UltraTree loFilterDropDown = poucMultiSelectCombo.TreeView;

      // Remove the previous children items.
      while (loFilterDropDown.Nodes.Count > 1)
      {
        loFilterDropDown.Nodes.RemoveAt(1);
      }

      // Fetch the Item type name
      string psItemTypeName = moMetaDataMgr.ItemTypeCollection[msItemTypeID].SchemaName;
      DataFetcher loFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);
      SelectedItems poPickListValues = loFetcher.FetchPickListFieldValues(psItemTypeName, psColumnID);
      if (poPickListValues.Count > 0)
      {
        foreach (UIEntityItem poUIEntityItem in poPickListValues)
        {
          loFilterDropDown.Nodes.Add(poUIEntityItem.EntityItemID.ToString(), poUIEntityItem.EntityItemIDName);
        }
      }
    }

    private void PopulateLookupFieldValues(UltraComboEditor poComboEditor, string psColumnID)
    {
      poComboEditor.Clear();
      ColumnMetaData poColumn = moMetaDataMgr.ItemTypeCollection[msItemTypeID].Columns[psColumnID];
      DataFetcher loFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);
      // PickListID has to convert to an integer here; a non-numeric ID makes Convert.ToInt32
      // throw.
      SelectedItems poLookupValues = loFetcher.FetchLookupFieldValues(Convert.ToInt32(poColumn.PickListID));
      if (poLookupValues.Count > 0)
      {
        foreach (UIEntityItem poUIEntityItem in poLookupValues)
        {
          poComboEditor.Items.Add(poUIEntityItem.EntityItemID, poUIEntityItem.EntityItemIDName);
        }
      }
    }

    private void PopulateUserFieldValues(UltraComboEditor poComboEditor)
    {
      poComboEditor.Items.Clear();
      // Keys are user IDs, which ProcessConditionRow stores as numeric values.
      foreach (KeyValuePair<int, string> user in moSDKWrapper.UserNameList)
      {
        poComboEditor.Items.Add(user.Key, user.Value);
      }
    }

    /// <summary>
    /// This is the dropdown containing the operators for each field
    /// </summary>
    /// <param name="piRowNumber"></param> 
    private void AddOperatorDropDown(int piRowNumber)
    {
      // The operator combo starts empty. ucmbField_SelectionChanged fills it once the row's field
      // is selected, which is why AddConditionRow places it before selecting the field.
      UltraComboEditor ucmbOperator = new UltraComboEditor();
      ucmbOperator.UseFlatMode = DefaultableBoolean.True;
      ucmbOperator.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
      ucmbOperator.DropDownStyle = DropDownStyle.DropDownList;
      ucmbOperator.Name = "OperatorDropDown";
      ucmbOperator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      // Changing the operator rebuilds the value editor in column 2 through
      // ucmbOperator_SelectionChanged.
      ucmbOperator.SelectionChanged += new EventHandler(ucmbOperator_SelectionChanged);

      tblpnlConditions.Controls.Add(ucmbOperator);
      TableLayoutPanelCellPosition loCellPos = new TableLayoutPanelCellPosition(1, piRowNumber);
      tblpnlConditions.SetCellPosition(ucmbOperator, loCellPos);
    }

    private UIConditionOperator GetDefaultConditionOperatorForColumnType(UIFieldTypes peColumnType)
    {
      UIConditionOperator operatorType;

      // AddConditionRow builds the first value editor for the operator returned here. For text
      // this is Contains, index 4 in the combo, and for Date, Time and DateTime it is On, index 0.
      // BuiltInDate falls to EqualTo, which AddValueBox handles like On by giving it a date
      // editor.
      switch (peColumnType)
      {
        case UIFieldTypes.Memo:
        case UIFieldTypes.Text:
          operatorType = UIConditionOperator.Contains;
          break;
        case UIFieldTypes.User:
        case UIFieldTypes.YesNo:
        case UIFieldTypes.PickListSingle:
        case UIFieldTypes.Lookup:
          operatorType = UIConditionOperator.EqualTo;
          break;
        case UIFieldTypes.Integer:
        case UIFieldTypes.Currency:
        case UIFieldTypes.Decimal:
          operatorType = UIConditionOperator.EqualTo;
          break;
        case UIFieldTypes.Date:
        case UIFieldTypes.Time:
        case UIFieldTypes.DateTime:
          operatorType = UIConditionOperator.On;
          break;
        default:
          operatorType = UIConditionOperator.EqualTo;
          break;
      }
      return operatorType;
    }

    private void AddFilterValuesCollection(UIFilterCondition poFilterCondition, UIFieldTypes peColumnType,
                                           string psColumnID, object poValue)
    {
      // Called only by quick search, with the box text as poValue. RTF, User, pick list, Lookup,
      // Enum and BuiltInDate columns get no value. Date and DateTime both store a date value, and
      // Time stores a time value.
      switch (peColumnType)
      {
        case UIFieldTypes.Memo:
        case UIFieldTypes.Text:
          poFilterCondition.AddTextValue(Convert.ToString(poValue));
          break;

        case UIFieldTypes.Integer:
          poFilterCondition.AddNumericValue(Convert.ToInt32(poValue));
          break;
        case UIFieldTypes.Decimal:
        case UIFieldTypes.Currency:
          poFilterCondition.AddNumericValue(Convert.ToDouble(poValue));
          break;
        case UIFieldTypes.Date:
          poFilterCondition.AddDateValue(Convert.ToDateTime(poValue));
          break;
        case UIFieldTypes.Time:
          poFilterCondition.AddTimeValue(Convert.ToDateTime(poValue));
          break;
        case UIFieldTypes.DateTime:
          poFilterCondition.AddDateValue(Convert.ToDateTime(poValue));
          break;
        case UIFieldTypes.YesNo:
          // The text 1 gives true and 0 gives false; text such as yes makes Convert.ToInt32 throw
          // a FormatException.
          bool lbValue = Convert.ToBoolean(Convert.ToInt32(poValue)); // must do this else unboxing issues
          poFilterCondition.AddBooleanValue(lbValue);
          break;
      }
    }

    private UIFieldTypes GetColumnType(string psColumnID)
    {
      return moMetaDataMgr.ItemTypeCollection[msItemTypeID].Columns[psColumnID].ColumnType;
    }

    private bool CheckForDateOperator(UIConditionOperator peConditionOperator)
    {
      switch (peConditionOperator)
      {
        case UIConditionOperator.On:
        case UIConditionOperator.OnorAfter:
        case UIConditionOperator.OnorBefore:
        case UIConditionOperator.Yesterday:
        case UIConditionOperator.Today:
        case UIConditionOperator.Tomorrow:
        case UIConditionOperator.Next7Days:
        case UIConditionOperator.Last7Days:
        case UIConditionOperator.LastWeek:
        case UIConditionOperator.ThisWeek:
        case UIConditionOperator.NextWeek:
        case UIConditionOperator.LastMonth:
        case UIConditionOperator.ThisMonth:
        case UIConditionOperator.NextMonth:
        case UIConditionOperator.LastYear:
        case UIConditionOperator.ThisYear:
        case UIConditionOperator.NextYear:
        case UIConditionOperator.LastXHours:
        case UIConditionOperator.NextXHours:
        case UIConditionOperator.LastXDays:
        case UIConditionOperator.NextXDays:
        case UIConditionOperator.LastXWeeks:
        case UIConditionOperator.NextXWeeks:
        case UIConditionOperator.LastXMonths:
        case UIConditionOperator.NextXMonths:
        case UIConditionOperator.LastXYears:
        case UIConditionOperator.NextXYears:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Since the original arrays are static for ValueListItems, which can only be owned by one
    /// control at a time, there should be a copy made each time a control is created.  This is
    /// used when dynamically creating the combobox for available operators for each field type
    /// chosen
    /// </summary>
    /// <param name="poValueListItems">The ValueListItem to be copied, one dimensional only</param>
    /// <returns></returns>
    private ValueListItem[] GetOperatorsArray(ValueListItem[] poValueListItems)
    {
      // Only DataValue and DisplayText are copied into new items, so every combo owns a separate
      // set.
      ValueListItem[] vlItemArray = new ValueListItem[poValueListItems.GetLength(0)];
      ValueListItem loValueListItem = null;
      for (int i = 0; i < poValueListItems.GetLength(0); i++)
      {
        loValueListItem = new ValueListItem(poValueListItems[i].DataValue,
                                            poValueListItems[i].DisplayText);
        vlItemArray[i] = loValueListItem;
      }

      return vlItemArray;
    }

    private bool ValidateConditions()
    {
      UltraComboEditor lucmbField = null;
      UltraComboEditor lucmbOperator = null;
      UltraNumericEditor lunedEditor = null;
      UltraDateTimeEditor ludteEditor = null;
      UltraComboEditor lucmbEditor = null;
      ucMultiSelectCombo lucmbMultiSelect = null;

      // Checks rows from top to bottom and stops at the first missing value, naming the field by
      // its caption and focusing its editor. Text, Memo, RTF and numeric rows are never rejected
      // here; an empty value in them just adds no value later.
      for (int i = 0; i < tblpnlConditions.RowCount; i++)
      {
        lucmbField = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(0, i);
        lucmbOperator = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(1, i);
        string poColumnID = Convert.ToString(lucmbField.Tag);
        ColumnMetaData poColumn = moMetaDataMgr.ItemTypeCollection[msItemTypeID].Columns[poColumnID];
        // The operator's DataValue is the boxed Int32 stored by CreateConditionOperatorArrays,
        // cast back to the enum. A row whose operator combo has no selection leaves SelectedItem
        // null, and this line throws.
        UIConditionOperator poOperator = (UIConditionOperator)lucmbOperator.SelectedItem.DataValue;

        switch (poColumn.ColumnType)
        {
          case UIFieldTypes.Text:
          case UIFieldTypes.Memo:
            break;
          case UIFieldTypes.User:
          case UIFieldTypes.Lookup:
          case UIFieldTypes.Enum:
            // Skip the Created By Me/Not Created By Me rows
            switch (poOperator)
            {
              // Me and NotMe rows have no value editor, so continue moves straight to the next row
              // without touching column 2.
              case UIConditionOperator.Me:
                continue;
              case UIConditionOperator.NotMe:
                continue;
            }
            lucmbEditor = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(2, i);
            if (lucmbEditor.SelectedIndex == -1)
            {
              MessageBox.Show("You must select a value for the field '" +
                              poColumn.Caption + "'.",
                              RENRATO.DMS.Globals.Global.AppNameVersion, MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
              lucmbEditor.Focus();
              return false;
            }
            break;
          case UIFieldTypes.Integer:
            break;
          case UIFieldTypes.Decimal:
            break;
          case UIFieldTypes.Currency:
            break;
          case UIFieldTypes.AmountOfTime:
            break;
          case UIFieldTypes.Date:
          case UIFieldTypes.Time:
          case UIFieldTypes.DateTime:
          case UIFieldTypes.BuiltInDate:
            switch (poOperator)
            {
              case UIConditionOperator.On:
              case UIConditionOperator.OnorAfter:
              case UIConditionOperator.OnorBefore:
                // These three operators need a date, the relative periods need nothing, and the
                // counted ranges need a number.
                ludteEditor = (UltraDateTimeEditor)tblpnlConditions.GetControlFromPosition(2, i);
                if (ludteEditor.Value == null)
                {
                  MessageBox.Show("You must select or enter a date for the field '" + poColumn.Caption +
                                  "'.",
                                  RENRATO.DMS.Globals.Global.AppNameVersion, MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
                  ludteEditor.Focus();
                  return false;
                }
                break;
              case UIConditionOperator.Yesterday:
              case UIConditionOperator.Today:
              case UIConditionOperator.Tomorrow:
              case UIConditionOperator.Next7Days:
              case UIConditionOperator.Last7Days:
              case UIConditionOperator.LastWeek:
              case UIConditionOperator.ThisWeek:
              case UIConditionOperator.NextWeek:
              case UIConditionOperator.LastMonth:
              case UIConditionOperator.ThisMonth:
              case UIConditionOperator.NextMonth:
              case UIConditionOperator.LastYear:
              case UIConditionOperator.ThisYear:
              case UIConditionOperator.NextYear:
                // Do nothing - no other value entry required
                break;
              case UIConditionOperator.LastXHours:
              case UIConditionOperator.NextXHours:
              case UIConditionOperator.LastXDays:
              case UIConditionOperator.NextXDays:
              case UIConditionOperator.LastXWeeks:
              case UIConditionOperator.NextXWeeks:
              case UIConditionOperator.LastXMonths:
              case UIConditionOperator.NextXMonths:
              case UIConditionOperator.LastXYears:
              case UIConditionOperator.NextXYears:
                lunedEditor = (UltraNumericEditor)tblpnlConditions.GetControlFromPosition(2, i);
                if (lunedEditor.Value == null)
                {
                  MessageBox.Show("You must enter a value for the field '" +
                                  poColumn.Caption + "'.",
                                  RENRATO.DMS.Globals.Global.AppNameVersion, MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
                  lunedEditor.Focus();
                  return false;
                }
                break;
            }
            break;
          case UIFieldTypes.YesNo:
            lucmbEditor = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(2, i);
            if (lucmbEditor.SelectedIndex == -1)
            {
              MessageBox.Show("You must select a value for the field '" +
                              poColumn.Caption + "'.",
                              RENRATO.DMS.Globals.Global.AppNameVersion, MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
              lucmbEditor.Focus();
              return false;
            }
            break;
          case UIFieldTypes.PickListSingle:
            lucmbEditor = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(2, i);
            if (lucmbEditor.SelectedIndex == -1)
            {
              MessageBox.Show("You must select a value for the field '" +
                              poColumn.Caption + "'.",
                              RENRATO.DMS.Globals.Global.AppNameVersion, MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
              lucmbEditor.Focus();
              return false;
            }
            break;
          case UIFieldTypes.PickListMultiple:
            lucmbMultiSelect = (ucMultiSelectCombo)tblpnlConditions.GetControlFromPosition(2, i);
            // A multi-select row counts as empty when the control's text box shows no text.
            string text = lucmbMultiSelect.TextBox.Text;
            if (String.IsNullOrEmpty(text))
            {
              MessageBox.Show("You must select a value for the field '" +
                              poColumn.Caption + "'.",
                              RENRATO.DMS.Globals.Global.AppNameVersion, MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
              lucmbMultiSelect.Focus();
              return false;
            }
            break;
        }
      }

      return true;
    }

    private UIFilterCondition ProcessConditionRow(int piRow)
    {
      UltraComboEditor lucmbField = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(0, piRow);
      UltraComboEditor lucmbOperator = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(1, piRow);
      UltraTextEditor lutxbSmallTextValues;
      UltraTextEditor lutxbLargeTextValues;
      UltraNumericEditor lunedNumeric;
      UltraCurrencyEditor lucurCurrency;
      UltraDateTimeEditor ludteDateTimeValue;
      UltraComboEditor lucmbValue;
      ucMultiSelectCombo lucmbMultiSelectValues;
      // The column comes from the field combo's Tag and the operator from the selected item's data
      // value. The condition is created from them even when no value is added below, so an empty
      // text row still yields a condition.
      string lsColumnID = Convert.ToString(lucmbField.Tag);
      ColumnMetaData loColumn = moMetaDataMgr.ItemTypeCollection[msItemTypeID].Columns[lsColumnID];
      UIConditionOperator poOperator = (UIConditionOperator)lucmbOperator.SelectedItem.DataValue;
      

      UIFilterCondition condition = new UIFilterCondition(lsColumnID, loColumn.ColumnType, poOperator);

      // Fetch the value depending on operator selected.
      // No Is Empty/Is NOT Empty
      if (poOperator != UIConditionOperator.Null &&
          poOperator != UIConditionOperator.NotNull)
      {
        switch (loColumn.ColumnType)
        {
          case UIFieldTypes.Text:
          case UIFieldTypes.Memo:
            // Empty text adds no value rather than an empty string.
            lutxbSmallTextValues = (UltraTextEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            if (lutxbSmallTextValues.Text.Length > 0)
              condition.AddTextValue(lutxbSmallTextValues.Text);
            break;
          case UIFieldTypes.RTF:
            lutxbLargeTextValues = (UltraTextEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            if (lutxbLargeTextValues.Text.Length > 0)
              condition.AddTextValue(lutxbLargeTextValues.Text);
            break;

          case UIFieldTypes.Integer:
            lunedNumeric = (UltraNumericEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            if (lunedNumeric.Value != null)
              condition.AddNumericValue((Int32)lunedNumeric.Value);
            break;
          case UIFieldTypes.Decimal:
            lunedNumeric = (UltraNumericEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            if (lunedNumeric.Value != null)
              condition.AddNumericValue((Double)lunedNumeric.Value);
            break;
          case UIFieldTypes.Currency:
            lucurCurrency = (UltraCurrencyEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            condition.AddNumericValue((Double)(Double)lucurCurrency.Value);
            break;
          case UIFieldTypes.Time:
          case UIFieldTypes.Date:
          case UIFieldTypes.DateTime:
          case UIFieldTypes.BuiltInDate:
            switch (poOperator)
            {
              // On, OnorAfter and OnorBefore store the date editor's DateTime, the counted ranges
              // store the count as a number, and the relative periods store nothing.
              case UIConditionOperator.On:
              case UIConditionOperator.OnorAfter:
              case UIConditionOperator.OnorBefore:
                ludteDateTimeValue = (UltraDateTimeEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
                if (ludteDateTimeValue.Value != null)
                  condition.AddDateValue(ludteDateTimeValue.DateTime);
                break;
              case UIConditionOperator.LastXHours:
              case UIConditionOperator.NextXHours:
              case UIConditionOperator.LastXDays:
              case UIConditionOperator.NextXDays:
              case UIConditionOperator.LastXWeeks:
              case UIConditionOperator.NextXWeeks:
              case UIConditionOperator.LastXMonths:
              case UIConditionOperator.NextXMonths:
              case UIConditionOperator.LastXYears:
              case UIConditionOperator.NextXYears:
                lunedNumeric = (UltraNumericEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
                if (lunedNumeric.Value != null)
                  condition.AddNumericValue((Int32)lunedNumeric.Value);
                break;
            }
            break;
          case UIFieldTypes.YesNo:
            lucmbValue = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            if (lucmbValue.SelectedIndex >= 0)
              condition.AddBooleanValue(Convert.ToBoolean(lucmbValue.SelectedItem.DataValue));
            break;
          case UIFieldTypes.PickListSingle:
            // Single pick lists store the chosen item's display text, while Lookup, Enum and User
            // rows store the integer data value.
            lucmbValue = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            if (lucmbValue.SelectedIndex >= 0)
              condition.AddTextValue(lucmbValue.SelectedItem.DisplayText);
            break;
          case UIFieldTypes.PickListMultiple:
            lucmbMultiSelectValues = (ucMultiSelectCombo)tblpnlConditions.GetControlFromPosition(2, piRow);
            // The multi-select text is stored as a single text value.
            string multiText = lucmbMultiSelectValues.TextBox.Text;
            if (!String.IsNullOrEmpty(multiText))
              condition.AddTextValue(multiText);
            break;
          case UIFieldTypes.Lookup:
          case UIFieldTypes.Enum:
            lucmbValue = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
            if (lucmbValue.SelectedIndex >= 0)
              condition.AddNumericValue(Convert.ToInt32(lucmbValue.SelectedItem.DataValue));
            break;
          case UIFieldTypes.User:
            if (poOperator != UIConditionOperator.Me && 
                poOperator != UIConditionOperator.NotMe)
            {
              lucmbValue = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(2, piRow);
              if (lucmbValue.SelectedIndex >= 0)
                condition.AddNumericValue(Convert.ToInt32(lucmbValue.SelectedItem.DataValue));
            }
            break;
        }
      }
      return condition;
    }

    private UIConditionExpression GenerateAdvancedSearchConditionExpression()
    {
      // First we validate the user input to the conditions
      if (!ValidateConditions()) return null;

      // Conditions are combined with the And or Or chosen in the logical operator combo, one
      // condition per row in row order. A null return means validation failed and its message has
      // already been shown.
      UIConditionExpression ce = new UIConditionExpression();
      ce.LogicalOperator = meLogicalOperator;

      for (int i = 0; i < tblpnlConditions.RowCount; i++)
      {
        UIFilterCondition condition = ProcessConditionRow(i);
        ce.Conditions.Add(condition);
      }
      return ce;
    }
   
    #endregion
    
    #region Quick Search Control Events

    private void mtxbSearch_AfterToolEnterEditMode(object sender, AfterToolEnterEditModeEventArgs e)
    {
      TextBoxTool txbSender = (TextBoxTool)sender;
      // The box is cleared only when it holds the placeholder, compared ignoring case, and the
      // default text color is restored. Typed text that happens to equal the placeholder is
      // cleared as well.
      if (String.Compare(txbSender.Text, msSearchNullText, true) == 0)
      {
        txbSender.Text = String.Empty;
        txbSender.InstanceProps.AppearancesSmall.Appearance.ResetForeColor();
      }
    }

    private void mtxbSearch_AfterToolExitEditMode(object sender, AfterToolExitEditModeEventArgs e)
    {
      TextBoxTool txbSender = (TextBoxTool)sender;
      // Leaving an empty box puts the gray placeholder back.
      if (String.IsNullOrEmpty(txbSender.Text))
      {
        txbSender.InstanceProps.AppearancesSmall.Appearance.ForeColor = Color.Gray;
        txbSender.Text = msSearchNullText;
      }
    }

    private void mtxbSearch_ToolValueChanged(object sender, ToolEventArgs e)
    {
      // Any text change makes the popup icon return to search, so the next popup click applies the
      // new text instead of clearing.
      mbSearchApplied = false;
      SetSearchButtonImage();
    }

    private void mtxbSearch_ToolKeyPress(object sender, ToolKeyPressEventArgs e)
    {
      try
      {
        // Enter arrives as a carriage return character; it applies the search and then updates the
        // popup icon.
        if (e.KeyChar == '\r')
        {
          ApplyQuickSearch();
          SetSearchButtonImage();
        }
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void moPopupSearch_ToolClick(object sender, ToolClickEventArgs e)
    {
      try
      {
        // Toggle the Apply/Clear Search
        if (mbSearchApplied)
          ClearQuickSearch();
        else
          ApplyQuickSearch();
        // Both branches leave mbSearchApplied matching the new state, so refreshing the icon after
        // either branch shows the right image.
        SetSearchButtonImage();
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    #endregion

    #region Other Control Events

    private void moPopupViews_ToolClick(object sender, ToolClickEventArgs e)
    {

    }

    private void moMainToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
    {
      // List is the style sent for any action other than the thumbnail ones, including a saved
      // query click, because DisplayStyleChanged is raised after the switch on every click.
      MIViewDisplayStyle loViewDisplayStyle = MIViewDisplayStyle.List;

      switch (e.ActionID)
      {
        case "acSmallThumbnails":
          loViewDisplayStyle = MIViewDisplayStyle.SmallThumbnail;
          break;
        case "acMediumThumbnails":
          loViewDisplayStyle = MIViewDisplayStyle.MediumThumbnail;
          break;
        case "acLargeThumbnails":
          loViewDisplayStyle = MIViewDisplayStyle.LargeThumbnail;
          break;
        // Only the first selected item's ID is passed on.
        case "acExecuteSavedQuery":
          // Saved Queries drop down item is clicked.
          DoExecuteSavedQuery(e.SelectedItems[0].EntityItemID);
          break;
      }

      EventHandler<MIViewDisplayStyleEventArgs> handler = this.DisplayStyleChanged;
      if (handler != null) handler(this, new MIViewDisplayStyleEventArgs(loViewDisplayStyle));
    }

    private void DoExecuteSavedQuery(int piSavedQueryID)
    {
      try
      {
        // The controller only announces the query ID; running the query is left to subscribers.
        EventHandler<ExecuteSavedSearchEventArgs> handler = this.ExecuteSavedSearch;
        if (handler != null) handler(this, new ExecuteSavedSearchEventArgs(piSavedQueryID));
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void mbtnToolClearSearch_ToolClick(object sender, ToolClickEventArgs e)
    {
      try
      {
        // Empties the box, rebuilds the rows for the current item type and clears the applied flag
        // through ResetAdvFilterPanel, then tells listeners to drop their results.
        mtxbSearch.Text = String.Empty;
        ResetAdvFilterPanel(true);

        EventHandler handler = this.ClearQueriedResults;
        if (handler != null) handler(this, new EventArgs());
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void mbtnAdvSearch_ToolClick(object sender, ToolClickEventArgs e)
    {
      try
      {
        // Opening rebuilds the rows only when a reset has marked them unpopulated, swaps the icon
        // to its close form and turns on prefill from the last filter. Closing only hides the
        // panel and keeps its rows.
        if (!mpnlAdvFilterPanel.Visible)
        {
          if (!mbConditionsPopulated) PopulateFilterPanel();
          mpnlAdvFilterPanel.Visible = true;
          mbtnAdvSearch.SharedProps.AppearancesSmall.Appearance.Image = "icAdvancedSearchClose.png";
          mbtnAdvSearch.SharedProps.ToolTipText = StringRes.HideAdvancedSearchPanel;
          mbAdvancedButtonClicked = true;
        }
        else
        {
          mpnlAdvFilterPanel.Visible = false;
          mbtnAdvSearch.SharedProps.AppearancesSmall.Appearance.Image = "icAdvancedSearchOpen.png";
          mbtnAdvSearch.SharedProps.ToolTipText = StringRes.ShowAdvancedSearchPanel;
        }
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void ucmbField_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        UltraComboEditor lucmbField = (UltraComboEditor)sender;
        // The cell set for the combo: lubtnAddConditions_Click adds its row with the layout suspended,
        // and GetPositionFromControl reads the last layout, where the new row is not yet (-1).
        TableLayoutPanelCellPosition pos = tblpnlConditions.GetCellPosition(lucmbField);
        int row = pos.Row;
        // The combo shows captions, so the caption is mapped back to a column ID through
        // moFieldCaptions; a caption missing from the map throws KeyNotFoundException.
        string txt = moFieldCaptions[lucmbField.Text];

        // Tag keeps the row's column ID up to date for validation and for reading the row.
        lucmbField.Tag = txt;

        ItemTypeMetadata poITMetadata = moMetaDataMgr.ItemTypeCollection[msItemTypeID];
        ColumnMetaData poColumn = poITMetadata.Columns[txt];
        UltraComboEditor lucmbOperator = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(1, row);
        // Refilling the operators selects a default, whose SelectionChanged then rebuilds the
        // value editor for the new column, except while a row is being added.
        PopulateOperatorsDropDown(poColumn, lucmbOperator);
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void ucmbOperator_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        // Returns while AddConditionRow selects its default field, since that method builds the
        // value editor itself.
        if (mbAddingConditionRow) return;

        UltraComboEditor lucmbOperator = (UltraComboEditor)sender;
        // The field combo sits one column to the left of the operator, in column 0 of the same
        // row.
        TableLayoutPanelCellPosition pos = tblpnlConditions.GetPositionFromControl(lucmbOperator);
        UltraComboEditor lucmbColumn = (UltraComboEditor)tblpnlConditions.GetControlFromPosition(pos.Column - 1, pos.Row);
        ItemTypeMetadata poITMetadata = moMetaDataMgr.ItemTypeCollection[msItemTypeID];
        ColumnMetaData poColumn = poITMetadata.Columns[Convert.ToString(lucmbColumn.Tag)];
        AddValueBox(poColumn, pos.Row, (UIConditionOperator)lucmbOperator.SelectedItem.DataValue);
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void mucmbLogicalOperator_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        // Index 0 gives And and index 1 gives Or; no selection, index -1, leaves the operator
        // unchanged.
        if (mucmbLogicalOperator.SelectedIndex == 0)
          meLogicalOperator = UILogicalOperator.ftAnd;
        else if (mucmbLogicalOperator.SelectedIndex == 1)
          meLogicalOperator = UILogicalOperator.ftOr;
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void lutxbSmallTextValues_ControlAdded(object sender, ControlEventArgs e)
    {
      UltraTextEditor sender2 = (UltraTextEditor)sender;
      string psColumnID = Convert.ToString(sender2.Tag);
      // When the editor adds its embedded text box, this sets up that box's autocomplete from
      // FetchCustomPickList, keyed by the column ID kept in the editor's Tag.
      if (e.Control.GetType() == typeof(EmbeddableTextBoxWithUIPermissions))
      {
        EmbeddableTextBoxWithUIPermissions ec = (EmbeddableTextBoxWithUIPermissions)e.Control;
        ec.AutoCompleteSource = AutoCompleteSource.CustomSource;
        ec.AutoCompleteCustomSource = FetchCustomPickList(psColumnID);
        ec.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      }
    }

    private void lutxbSmallTextValues_ControlRemoved(object sender, ControlEventArgs e)
    {
      if (e.Control.GetType() == typeof(EmbeddableTextBoxWithUIPermissions))
      {
        EmbeddableTextBoxWithUIPermissions ec = (EmbeddableTextBoxWithUIPermissions)e.Control;
        // Autocomplete is switched off on the embedded box when it is removed again.
        ec.AutoCompleteMode = AutoCompleteMode.None;
      }
    }

    private void lutxbSmallTextValues_KeyDown(object sender, KeyEventArgs e)
    {
      // Intercept the Enter key and click the Apply Filter button
      if (e.KeyCode == Keys.Return)
      {

        // Enter in a text value runs the advanced search as if the Search button were clicked.
        // Handled and SuppressKeyPress stop the key from also reaching the editor.
        mubtnSearch_Click(mubtnSearch, e);
        e.Handled = true;
        e.SuppressKeyPress = true;
      }
    }

    private void lubtnAddConditions_Click(object sender, EventArgs e)
    {
      try
      {
        UltraButton lubtnSender = (UltraButton)sender;
        TableLayoutPanelCellPosition cellPos = tblpnlConditions.GetPositionFromControl(lubtnSender);
        // The new row goes directly below the clicked row.
        int nextRow = cellPos.Row + 1;

        // RowCount grows first so the bottom row has a free row to move down into.
        tblpnlConditions.RowCount = tblpnlConditions.RowCount + 1;

        tblpnlConditions.SuspendLayout();

        // Now lets move all the rows below this one down by one row
        int lastRow = tblpnlConditions.RowCount - 1;
        // Rows from the bottom up to nextRow move down by one, scanning right to left, so each
        // control moves into a cell already vacated. With rows 0 to 2 and a click on row 1,
        // RowCount becomes 4, row 3 is empty, row 2 moves to 3, and row 2 is left free for the new
        // row.
        int lastColumn = tblpnlConditions.ColumnCount - 1;
        // Starting at the bottom
        for (int i = lastRow; i >= nextRow; i--)
        {
          // And from the rightmost column to the left
          for (int j = lastColumn; j >= 0; j--)
          {
            // Get the control in the current cell
            Control loControl = tblpnlConditions.GetControlFromPosition(j, i);
            // Move it from its current row to row + 1
            if (loControl != null)
            {
              cellPos.Row = i + 1;
              cellPos.Column = j;
              tblpnlConditions.SetCellPosition(loControl, cellPos);
            }
          }
        }

        // Add the new row...
        AddConditionRow(nextRow, Convert.ToString(lubtnSender.Tag));
        // Resuming lays out the moved rows and the new row together.
        tblpnlConditions.ResumeLayout(); 
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void lubtnDeleteConditions_Click(object sender, EventArgs e)
    {
      try
      {
        // You can't delete the only row, can you...
        if (tblpnlConditions.RowCount == 1) return;

        UltraButton lubtnSender = (UltraButton)sender;
        TableLayoutPanelCellPosition cellPos = tblpnlConditions.GetPositionFromControl(lubtnSender);
        int currentRow = cellPos.Row;

        // Both the table and its scrolling parent are suspended, so removing and shifting rows
        // produce a single layout pass.
        tblpnlConditions.SuspendLayout();
        mpnlConditions.SuspendLayout();

        // First pass we Remove all control in the cell
        for (int i = 0; i < tblpnlConditions.ColumnCount; i++)
        {
          // Each control of the deleted row is taken out of the table before the rows below move
          // up.
          Control loControl = tblpnlConditions.GetControlFromPosition(i, currentRow);
          if (loControl != null)
          {
            tblpnlConditions.Controls.Remove(loControl);
          }
        }

        // Now lets move all the rest of the rows below this one up by one row
        // Starting at the current row (the one that just got deleted)
        for (int j = currentRow; j < tblpnlConditions.RowCount; j++)
        {
          // And across every column
          for (int k = 0; k < tblpnlConditions.ColumnCount; k++)
          {
            // Get the control in the current cell
            Control loControl = tblpnlConditions.GetControlFromPosition(k, j + 1);
            // Move it from its current row + 1 to row 
            if (loControl != null)
            {
              // Row j + 1 moves up into row j for every row below the deleted one, working top
              // down, so each target cell is already empty. Deleting row 1 of rows 0 to 2 moves
              // row 2 into row 1, then finds nothing in row 3.
              cellPos.Column = k;
              cellPos.Row = j;
              tblpnlConditions.SetCellPosition(loControl, cellPos);
            }
          }
        }

        // The last row is now empty and is dropped from the count.
        tblpnlConditions.RowCount = tblpnlConditions.RowCount - 1; 

        tblpnlConditions.ResumeLayout(); 
        mpnlConditions.ResumeLayout();

      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void mubtnSearch_Click(object sender, EventArgs e)
    {
      try
      {
        // Ensure non-null UIFilter object
        if (moLastAppliedUIFilter == null)
          moLastAppliedUIFilter = new UIFilter();

        // Validate user input, generate the ConditionExpression, and add it to the UIFilter
        UIConditionExpression ce = GenerateAdvancedSearchConditionExpression();
        // If user input didn't validate, return
        if (ce == null) return;

        // If we have some conditions added, set the Last Applied UIFilter
        if (ce.Conditions.Count > 0)
          moLastAppliedUIFilter.ConditionExpression = ce;
        else
          moLastAppliedUIFilter.ConditionExpression.Conditions.Clear();

        // Now execute the search
        EventHandler<ExecuteSearchEventArgs> handler = this.ExecuteAdvancedSearch;
        // Listeners receive the expression even when it has no conditions.
        if (handler != null) handler(this, new ExecuteSearchEventArgs(ce));
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void mubtnClearSearch_Click(object sender, EventArgs e)
    {
      try
      {
        // Same clearing steps as the toolbar clear button: the box is emptied, the rows are
        // rebuilt, the applied flag is cleared, and listeners are told to drop their results.
        mtxbSearch.Text = String.Empty;
        ResetAdvFilterPanel(true);

        EventHandler handler = this.ClearQueriedResults;
        if (handler != null) handler(this, new EventArgs());
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    private void mubtnSaveQuery_Click(object sender, EventArgs e)
    {
      try
      {
        // First we validate the user input to the conditions
        UIConditionExpression ce = GenerateAdvancedSearchConditionExpression();
        // Failed validation and an expression with no conditions both save nothing.
        if (ce == null) return;

        // If we have some conditions added, save them as a query
        if (ce.Conditions.Count > 0)
        {
          // Show the save search as dialog box
          frmSaveSearch frm = new frmSaveSearch(moSDKWrapper);
          // Cancel returns before the dialog's name and query ID are read; the dialog decides
          // which query ID SaveQuery receives along with the name.
          if (frm.ShowDialog() == DialogResult.Cancel) return;

          string lsSavedSearchName = frm.NewSavedSearchName;
          int piSavedQueryID = frm.SavedQueryID;
          frm.Dispose();

          // Build a UIFilter from the condition expression
          UIFilter luiFilter = new UIFilter();
          luiFilter.ConditionExpression = ce;

          DataFetcher loFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);
          // Work out the item type and grid columns
          ItemTypeMetadata poITMetadata = moMetaDataMgr.ItemTypeCollection[msItemTypeID];
          // The saved query is built from the item type's grid column set together with a filter
          // that holds only the new expression.
          GridColumns poGridColumns = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[poITMetadata.GridColumnsID];

          CQuery poQuery = loFetcher.CreateSingleEntityQuery(poITMetadata, poGridColumns, luiFilter, -1);

          int result = moSDKWrapper.SaveQuery(piSavedQueryID, poQuery, lsSavedSearchName);

          // A positive result is taken as the stored query's ID: it becomes the new menu item's
          // Tag and is raised together with the name and the item type's entity type code. If a
          // name is already in the popup, no second item is added.
          if (result > 0)
          {
            int eType = Convert.ToInt32(poITMetadata.EntityTypeCode);
            AddSavedQueryMenuItem(result, lsSavedSearchName);

            EventHandler<QuerySavedEventArgs> handler = this.QuerySaved;
            if (handler != null) handler(this, new QuerySavedEventArgs(result, lsSavedSearchName, eType));
          }
        }
      }
      catch (lanromexException ex)
      {
        // A lanromexException is shown as thrown; any other exception is wrapped at Information
        // level first.
        ErrorDisplay.ShowError(ex);
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Information);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    #endregion
  }

  #endregion
}
