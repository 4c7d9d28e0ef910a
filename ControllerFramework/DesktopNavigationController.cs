/*
 * Drives the desktop navigation pane: an Infragistics explorer bar whose groups come from
 * navigation metadata, with one shared tree that moves into whichever group is selected. Each tree
 * node's Tag holds a NavigationNode. Top-level and configured items are painted from metadata,
 * while folders, tags, document and stack types and saved queries are fetched from the SDK wrapper
 * lazily in BeforeExpand. Selection changes pass through ItemSelectionChanging and
 * ItemSelectionChanged and are kept in the selected-node fields that the properties expose. Inline
 * label edits create and rename folders and tags, and drag and drop moves folders, places grid
 * documents in folders, tags and document types, and adds files from Explorer or other OLE sources
 * inside an SDK transaction with a shared progress form. Initialize must run before Load, and Load
 * before Paint, because each uses what the previous one set up.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using idms20;
using dmsHelper;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.DataFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.OLEDragDrop;
using RENRATO.DMS.SDK;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.UtilityDialogs;


namespace RENRATO.DMS.ControllerFramework
{
  #region CLASS NavigationController
  /// <summary>
  /// Handlers cast each node's Tag to NavigationNode without a type check, so any node added to
  /// mutreeNavigation must carry one. Only BeforeSelect tolerates a null Tag.
  /// </summary>
  public class DesktopNavigationController : INavigationController
  {
    #region VARIABLE DECLARATIONS

    /// <summary>
    /// Clipboard format number for a shell file list, tested through OleDataObject in
    /// HandleOtherFileFormatsDragDrop. When the data carries it, none of the virtual-file, HTML or
    /// RTF conversions run.
    /// </summary>
    private const short CF_HDROP = 15;

    private string msID;
    /// <summary>
    /// Metadata or server ID of the last node selected through AfterSelect. HasMultiView looks it
    /// up in NavigationItemMetaDataCollection.
    /// </summary>
    private string msSelectedItemID;
    private string msSelectedItemTypeID;
    /// <summary>
    /// Set together with miSelectedRelatedItemID in AfterSelect and exposed read-only. It is empty,
    /// with ID 0, for group, stack-type, document-type and query nodes.
    /// </summary>
    private string msSelectedRelatedItemTypeID;
    /// <summary>
    /// Server ID of the selected folder or tag. ValidateLabelEdit also updates it when a selected
    /// new folder receives its server ID.
    /// </summary>
    private int miSelectedRelatedItemID;
    /// <summary>
    /// Key into NavigationManager.NavigationContainers, set by Load.
    /// </summary>
    private string msNavContainerID;

    private string msDefaultNavGroupNodeID;
    private string msDefaultNavItemNodeID;

    private MetaDataManager moMetaDataMgr;
    private SDKWrapper moSDKWrapper;
    /// <summary>
    /// Stays null when Initialize gets no toolbar manager. Load and MouseDown check it, and its own
    /// event handlers are only attached when it exists.
    /// </summary>
    private IMainToolbarController moMainToolbarController;

    /// <summary>
    /// Keyed by group ID. PaintNavigationGroups uses the same ID as the explorer bar group key, so
    /// SelectedGroup.Key and e.Group.Key can be used to look groups up here.
    /// </summary>
    private Dictionary<string, NavigationGroup> moNavGroups;
    /// <summary>
    /// Group whose items fill the tree. PaintNavigationItems and PaintNavigationItemChildren read
    /// its DefaultNavItem and AfterSelect reports its ID, so it has to be set before painting.
    /// </summary>
    private NavigationGroup moSelectedNavGroup;


    private OrderedDictionary moNavigationNodes;

    private UltraExplorerBar muebExplorerBar;
    /// <summary>
    /// One panel holds the tree and is shared by every group. It is moved into whichever group
    /// container is selected.
    /// </summary>
    private Panel moTreePanel;
    private UltraTree mutreeNavigation;
    /// <summary>
    /// Node drawn in highlight colors while something is dragged over the tree. HandleDropHighlight
    /// swaps it on each DragOver, the drop handlers use it as the drop target, and DragDrop resets
    /// it to null.
    /// </summary>
    private UltraTreeNode moDropHighlightNode;

    /// <summary>
    /// One progress form reused by every batch: moving, tagging or typing documents and adding
    /// files. Its Cancel and closing events drive mbCancelAction and mbActionInProgress.
    /// </summary>
    private frmProgress mfrmProgress;
    private ArrayList malGroupIDList;

    /// <summary>
    /// True while AfterSelect runs. BeforeSelect cancels any selection change made in the meantime.
    /// </summary>
    private bool mbProcessingSelectChange;

    /// <summary>
    /// Set by the progress form's Cancel button and reset to false at the start of each batch. The
    /// loops test it between items, and the recursive file walks test it at every level.
    /// </summary>
    private bool mbCancelAction;
    /// <summary>
    /// True while a batch runs. It stops the progress form from closing, and in the file-drop
    /// handlers it marks that a transaction is open and must be rolled back on failure.
    /// </summary>
    private bool mbActionInProgress;

    /// <summary>
    /// Starts as an empty NavigationNode so reads before the first selection meet an object.
    /// AfterSelect sets it, and a right-click in MouseDown also sets it even when that click
    /// selects nothing.
    /// </summary>
    private NavigationNode moSelectedNavNode;
    /// <summary>
    /// Tree node whose ID matches the selected group's DefaultNavItem, found while painting. It is
    /// reset to null on each repaint, and when several items match, the last one painted wins.
    /// </summary>
    private UltraTreeNode moDefaultTreeNode;

    /// <summary>
    /// Suggested text for the next label edit. InitializeCreateNew and DoCreateSubFolder set it
    /// just before BeginEdit, and BeforeLabelEdit consumes it.
    /// </summary>
    private string msCreateNewNodeText;

    /// <summary>
    /// Outcome of the last ValidateLabelEdit. AfterLabelEdit reads it and then sets it back to
    /// true.
    /// </summary>
    private bool mbLabelEditValidated;
    /// <summary>
    /// Node created from a placeholder edit in ValidateLabelEdit. AfterLabelEdit selects it after
    /// restoring the placeholder's caption.
    /// </summary>
    private UltraTreeNode moNewNodeAdded;

    /// <summary>
    /// Rows of file path and failure message collected while adding files. It is cleared at the
    /// start of each file drop and shown through ShowErrorLog.
    /// </summary>
    private DataTable mdtErrorLog;

    #endregion

    #region CONSTRUCTOR

    /// <summary>
    /// Sets the starting state only. The explorer bar, tree, progress form and error table are
    /// built in Initialize, so members that use them must not be called before Initialize.
    /// </summary>
    public DesktopNavigationController()
    {
      msID = "DesktopNavigationController";

      msSelectedItemID = string.Empty;
      msSelectedItemTypeID = string.Empty;
      msSelectedRelatedItemTypeID = string.Empty;
      miSelectedRelatedItemID = 0;

      msNavContainerID = string.Empty;

      moSelectedNavGroup = null;
      moDropHighlightNode = null;

      moDefaultTreeNode = null;
      moSelectedNavNode = new NavigationNode();     
      
      msDefaultNavGroupNodeID = string.Empty;
      msDefaultNavItemNodeID = string.Empty;


      malGroupIDList = new ArrayList();

      moMainToolbarController = null;

      msCreateNewNodeText = string.Empty;
      // Starts true so AfterLabelEdit removes a node only after a validation that actually failed.
      mbLabelEditValidated = true;

      mbProcessingSelectChange = false;
    }
   
    #endregion // End of Constructor

    #region EVENT DECLARATIONS

    /// <summary>
    /// Raised from BeforeExpand for a SmartDynamic node whose children are not yet loaded. Its
    /// Cancel both skips the fill and stops the expansion.
    /// </summary>
    public event System.EventHandler<NavigationItemBeforeExpandEventArgs> ItemExpanding;
    /// <summary>
    /// Raised from BeforeSelect with the node about to be selected. Setting Cancel keeps the old
    /// selection.
    /// </summary>
    public event System.EventHandler<NavigationItemBeforeSelectEventArgs> ItemSelectionChanging;
    /// <summary>
    /// Raised from AfterSelect with the new node and the current group ID. It is not raised when
    /// the Create New placeholder is selected.
    /// </summary>
    public event System.EventHandler<NavigationItemAfterSelectEventArgs> ItemSelectionChanged;

    #endregion // Event Declarations

    #region PROPERTIES

    public string ID 
    {
       get { return msID; }
    }
       
    public NavigationNode SelectedNavigationNode 
    {
      get { return moSelectedNavNode; }
    }

    public string SelectedRelatedItemTypeID
    {
      get { return msSelectedRelatedItemTypeID; }
    }

    public int SelectedRelatedItemID
    {
      get { return miSelectedRelatedItemID; }
    }

    /// <summary>
    /// Parses the selected node's ID as an integer. Folder, tag, query and entity nodes carry
    /// numeric IDs, while metadata nodes such as "niFolders" carry text IDs and give 0.
    /// </summary>
    public int SelectedNavigationNodeID 
    {
      get
      {
        int iNavID = 0;

        if (Global.IsNumeric(moSelectedNavNode.ID, System.Globalization.NumberStyles.Integer))
        {
          iNavID = Convert.ToInt32(moSelectedNavNode.ID);
        }

        return iNavID;
      }
    }

    /// <summary>
    /// Backslash-joined IDs from the top-level node down to the first selected node, built by
    /// GetNodePath, or empty when nothing is selected. The result has the form that
    /// SelectDefaultNavigationNode parses, for example niFolders\12\40.
    /// </summary>
    public string SelectedNodePath
    {
      get
      {
        string sPath = string.Empty;

        if (mutreeNavigation.SelectedNodes.Count > 0)
        {
          sPath = GetNodePath(mutreeNavigation.SelectedNodes[0]);
        }

        return sPath;
      }
    }
    #endregion // End Properties

    #region METHODS

    /// <summary>
    /// Wires the controller to its services and to the explorer bar it draws in, and must run once
    /// before Load. It builds the shared tree, panel and progress form, attaches every tree and bar
    /// handler, and creates the error table that file drops write to.
    /// </summary>
    public void Initialize(MetaDataManager poMetaDataManger, SDKWrapper poSDKWrapper, object poToolbarManager, object poParentControl)
    {
      moMetaDataMgr = poMetaDataManger;
      moSDKWrapper = poSDKWrapper;

      // The toolbar manager is optional. Without it no context menus are painted or set, and
      // toolbar actions such as New Folder or Refresh never reach this class.
      if (poToolbarManager != null)
      {
        moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
        moMainToolbarController.Initialize(moMetaDataMgr, poToolbarManager);
        moMainToolbarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moMainToolbarController_ItemClicked);
        moMainToolbarController.AfterContextMenuClose += new EventHandler(moMainToolbarController_AfterContextMenuClose);
      }

      // The parent control must be an UltraExplorerBar; the cast throws InvalidCastException for
      // any other type.
      muebExplorerBar = (UltraExplorerBar)poParentControl;
      muebExplorerBar.ImageSizeLarge = new Size(18, 18);
      muebExplorerBar.ImageSizeSmall = new Size(18, 18);
      muebExplorerBar.ImageListLarge = Desktop.Images18;
      muebExplorerBar.ImageListSmall = Desktop.Images18;

      muebExplorerBar.Style = UltraExplorerBarStyle.OutlookNavigationPane;
      muebExplorerBar.ViewStyle = UltraExplorerBarViewStyle.Office2007;
      muebExplorerBar.NavigationPaneExpansionMode = NavigationPaneExpansionMode.OnButtonClickOrSizeChanged;
      // The pane collapses or expands at the large image width, which is 18 pixels here.
      muebExplorerBar.NavigationPaneExpansionThreshold = muebExplorerBar.ImageSizeLarge.Width;
      // ControlContainer groups can host a control, which is how the tree panel is shown inside a
      // group.
      muebExplorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
      muebExplorerBar.ShowDefaultContextMenu = false;
      // These two handlers move the single tree panel from the old group's container to the new
      // one and repaint the tree for the new group.
      muebExplorerBar.SelectedGroupChanging += new SelectedGroupChangingEventHandler(muebExplorerBar_SelectedGroupChanging);
      muebExplorerBar.SelectedGroupChanged += new SelectedGroupChangedEventHandler(muebExplorerBar_SelectedGroupChanged);

      moTreePanel = new Panel();
      moTreePanel.Dock = DockStyle.Fill;
      moTreePanel.BackColor = Color.White;

      // treeview
			mutreeNavigation = new UltraTree();
			mutreeNavigation.BorderStyle = UIElementBorderStyle.None;
      mutreeNavigation.Dock = DockStyle.Fill;
      mutreeNavigation.ImagePadding = 0;
      mutreeNavigation.TextRenderingMode = TextRenderingMode.GDIPlus;        
			mutreeNavigation.HideSelection = false;
      mutreeNavigation.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
      mutreeNavigation.Override.CellClickAction = CellClickAction.SelectNodeOnly;
      mutreeNavigation.Override.NodeSpacingBefore = 2;
      mutreeNavigation.Override.NodeSpacingAfter = 2;

      // Drops are accepted from other tree nodes, grid rows, Explorer files and other OLE sources,
      // and DragOver picks the effect for each.
      mutreeNavigation.AllowDrop = true;
      mutreeNavigation.AllowAutoDragScrolling = true;
      mutreeNavigation.Override.AllowAutoDragExpand = AllowAutoDragExpand.ExpandOnDragHoverWhenExpansionIndicatorVisible;
      mutreeNavigation.Override.HotTracking = DefaultableBoolean.True;
      mutreeNavigation.Override.HotTrackingNodeAppearance.ForeColor = SystemColors.ControlText;
      // Hot tracking keeps normal nodes without underline. Create New placeholders set their own
      // underline and hand cursor.
      FontData oFD = mutreeNavigation.Override.HotTrackingNodeAppearance.FontData;
      oFD.Underline = DefaultableBoolean.False;

      moTreePanel.Controls.Add(mutreeNavigation);
			mutreeNavigation.BringToFront();

      muebExplorerBar.EndUpdate();

      mutreeNavigation.BeforeExpand += new BeforeNodeChangedEventHandler(mutreeNavigation_BeforeExpand);
			mutreeNavigation.AfterExpand  += new AfterNodeChangedEventHandler(mutreeNavigation_AfterExpand);
			mutreeNavigation.BeforeSelect  += new BeforeNodeSelectEventHandler(mutreeNavigation_BeforeSelect);
			mutreeNavigation.AfterSelect  += new AfterNodeSelectEventHandler(mutreeNavigation_AfterSelect);
			mutreeNavigation.BeforeLabelEdit += new BeforeNodeChangedEventHandler(mutreeNavigation_BeforeLabelEdit);
			mutreeNavigation.ValidateLabelEdit += new ValidateLabelEditEventHandler( mutreeNavigation_ValidateLabelEdit);
			mutreeNavigation.AfterLabelEdit += new AfterNodeChangedEventHandler( mutreeNavigation_AfterLabelEdit);

			mutreeNavigation.KeyDown += new KeyEventHandler(mutreeNavigation_KeyDown);

      mutreeNavigation.MouseDown += new MouseEventHandler(mutreeNavigation_MouseDown);
      mutreeNavigation.MouseUp += new MouseEventHandler(mutreeNavigation_MouseUp);
			mutreeNavigation.MouseDoubleClick += new MouseEventHandler(mutreeNavigation_MouseDoubleClick);

      // SelectionDragStart only begins a drag for folder nodes.
      mutreeNavigation.SelectionDragStart += new EventHandler(mutreeNavigation_SelectionDragStart);
      mutreeNavigation.DragOver += new DragEventHandler(mutreeNavigation_DragOver);
      mutreeNavigation.DragDrop += new DragEventHandler(mutreeNavigation_DragDrop);
      mutreeNavigation.DrawFilter = new CustomExpansionIndicator();

      moNavigationNodes = new OrderedDictionary();

      //Progess dialog
      mfrmProgress = new frmProgress();
      mfrmProgress.CancelClicked += new System.EventHandler(mfrmProgress_CancelClicked);
      mfrmProgress.ProgressClosing += new System.EventHandler<System.ComponentModel.CancelEventArgs>(mfrmProgress_ProgressClosing);

      InitializeErrorLogDataTable();
    }

    /// <summary>
    /// Paints the context menus, reads the groups of the given navigation container, and adds one
    /// explorer bar group for each. The tree itself is filled later by Paint or by the group-change
    /// handler.
    /// </summary>
    public void Load(string psNavContainerID)
    {
      if (moMainToolbarController != null)
      {
        // These are the same three action-list IDs that MouseDown hands to SetContextMenu for
        // folder roots, folder nodes and tag nodes.
        moMainToolbarController.Paint(new string[] { "alContextVirtualFolder", "alContextVirtualFolderNode", "alContextTagNode" }, string.Empty);
      }

      msNavContainerID = psNavContainerID;
      moNavGroups = moMetaDataMgr.NavigationManager.NavigationContainers[msNavContainerID].NavigationGroups;
      PaintNavigationGroups();
    }

    /// <summary>
    /// Shows the tree in the first group and selects the user's default node. It reads moNavGroups
    /// and the bar's groups, so Load must have run first.
    /// </summary>
    public void Paint()
    {
      // The tree panel is shown only for the first group. Selecting group 0 from another group
      // raises SelectedGroupChanged, and that handler paints the tree.
      if (muebExplorerBar.SelectedGroup.Index == 0)
      {
        muebExplorerBar.BeginUpdate();

        // The selected bar group's key is the navigation group ID, as PaintNavigationGroups set
        // it.
        moSelectedNavGroup = moNavGroups[muebExplorerBar.SelectedGroup.Key];
        PaintNavigationItems(moSelectedNavGroup);
        // The panel is added after the tree is filled, inside the same BeginUpdate and EndUpdate,
        // so the group shows the new nodes in one repaint.
        muebExplorerBar.SelectedGroup.Container.Controls.Add(moTreePanel);

        muebExplorerBar.EndUpdate();

        // Runs after EndUpdate. Selecting the node raises the tree's selection events, which
        // report the default item through ItemSelectionChanged.
        SelectDefaultNavigationNode();
      }
      else
      {
        muebExplorerBar.SelectedGroup = muebExplorerBar.Groups[0];
      }
    }

    /// <summary>
    /// Empties the tree, detaches the shared panel and removes all bar groups, so a later Load can
    /// add a fresh set for another container. The tree, panel and handlers from Initialize stay in
    /// place.
    /// </summary>
    public void UnLoad()
    {
      //Tree
      mutreeNavigation.Nodes.Clear();
      
      //Groups
      if (muebExplorerBar.SelectedGroup != null)
      {
        muebExplorerBar.SelectedGroup.Container.Controls.Remove(moTreePanel);
      }

      // Removing index 0 until none remain works however many groups there are.
      while(muebExplorerBar.Groups.Count > 0)
      {
        muebExplorerBar.Groups.RemoveAt(0);
      }
    }

    /// <summary>
    /// True when the metadata for the item last selected through AfterSelect names a default
    /// multi-item view.
    /// </summary>
    public bool HasMultiView()
    {
      NavigationItemMetaData oItemMetaData = moMetaDataMgr.NavigationItemMetaDataCollection[msSelectedItemID];
      if (oItemMetaData.DefaultMIView.Length == 0)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// True when the selected node shows content and its content item type names a default
    /// single-item view. Nodes whose content type is "itNone" return false before any lookup.
    /// </summary>
    public bool HasSIView()
    {
      if (moSelectedNavNode.ContentItemTypeID == "itNone")
      {
        return false;
      }

      // For query nodes the content type came from GetItemTypeIDForEntity. For document and stack
      // type nodes it is the built "itDocumentTypeItem_" or "itStack_" ID, and that is the key
      // looked up here.
      ItemTypeMetadata loItemType = moMetaDataMgr.ItemTypeCollection[moSelectedNavNode.ContentItemTypeID];
      if (string.IsNullOrEmpty(loItemType.DefaultSIView))
      {
        return false;
      }

      return true;
    }
    #endregion //End Methods

    #region INTERNAL METHODS

    /// <summary>
    /// Expands the path stored as the user's default navigation node and selects the deepest node
    /// it reaches. When the path's top level is not in the tree, it selects the first top-level
    /// node's first child instead.
    /// </summary>
    private void SelectDefaultNavigationNode()
    {
      // DoEvents lets the expanded group finish its layout before the tree node is looked up and
      // selected.
      muebExplorerBar.Groups["ngWorkspace"].Expanded = true;
      Application.DoEvents();

      string sDefaultNavNodeID = moMetaDataMgr.LoggedInUserSystemOptions.DefaultNavigationNode;
      // The default node is a path of node IDs separated by backslashes, the same form GetNodePath
      // builds. The match stops at the deepest level found, and the last level found is selected.
      string[] aDefaultNavNodeIDs = sDefaultNavNodeID.Split(new char[] { '\\' });

      UltraTreeNode loTreeNode = null;
      // The top level is matched by tree key, because PaintNavigationItems keys each top-level
      // node by its metadata ID. Deeper nodes have empty keys and are matched by their
      // NavigationNode ID. For niFolders\12\40 where folder 12 has no child 40, folder 12 is
      // selected.
      if (mutreeNavigation.Nodes.Exists(aDefaultNavNodeIDs[0]))
      {
        // top level
        loTreeNode = mutreeNavigation.Nodes[aDefaultNavNodeIDs[0]];
        // Expanding each level raises BeforeExpand, which fills the lazy children, so the next
        // level can be searched.
        loTreeNode.Expanded = true;

        // subsequent levels
        for (int i = 1; i < aDefaultNavNodeIDs.Length; i++)
        {
          bool blLevelFound = false;
          foreach (UltraTreeNode loChildNode in loTreeNode.Nodes)
          {
            NavigationNode oNavNode = (NavigationNode)loChildNode.Tag;
            if (oNavNode.ID == aDefaultNavNodeIDs[i])
            {
              loTreeNode = loChildNode;
              blLevelFound = true;
              break;
            }
          }

          if (!blLevelFound)
          {
            // level not found, don't try to go further down the hierarchy - just select the last level found on loTreeNode
            break;
          }

          loTreeNode.Expanded = true;
        }
      }
      else if (mutreeNavigation.Nodes.Count > 0)
      {
        loTreeNode = mutreeNavigation.Nodes[0];
        if(loTreeNode.HasNodes)
        {
          loTreeNode = loTreeNode.Nodes[0];
        }
      }

      // Clearing first keeps a single selection. Setting Selected then runs BeforeSelect and
      // AfterSelect for the chosen node.
      mutreeNavigation.SelectedNodes.Clear();

      if (loTreeNode != null)
      {
        loTreeNode.Selected = true;
        mutreeNavigation.ActiveNode = loTreeNode;
      }
    }

    /// <summary>
    /// Clears and re-selects the first selected node so the tree's selection events run again for
    /// it, for example after a file drop so the new documents can be shown.
    /// </summary>
    public void ReSelectItem()
    {
      if (mutreeNavigation.SelectedNodes.Count > 0)
      {
        UltraTreeNode loTreeNode = mutreeNavigation.SelectedNodes[0];
        mutreeNavigation.SelectedNodes.Clear();
        loTreeNode.Selected = true;
      }
    }

    #endregion

    #region METHODS: PAINT

    /// <summary>
    /// Removes the selected node from the tree only, with no server call, and moves the selection
    /// to a neighbour. A node must be selected when it is called.
    /// </summary>
    public void DeleteSelectedNode()
    {
      UltraTreeNode loTreeNode = mutreeNavigation.SelectedNodes[0];

      UltraTreeNode loSelectNode = null;

      // After a delete, the next sibling is selected, then the previous one, then the parent. A
      // placeholder is never selected; in that case the default node is selected instead.
      loSelectNode = loTreeNode.GetSibling(NodePosition.Next);
      if (loSelectNode == null)
      {
        loSelectNode = loTreeNode.GetSibling(NodePosition.Previous);
      }
      if (loSelectNode == null)
      {
        loSelectNode = loTreeNode.Parent;
      }

      // Selecting a placeholder would start an inline create through AfterSelect, which is why it
      // is not used here.
      if (((NavigationNode)loSelectNode.Tag).NodeType == NavigationItemNodeType.CreateNew)
      {
        loSelectNode = null;
      }

      // The neighbour is chosen before the removal, while the node still has siblings and a
      // parent.
      loTreeNode.Remove();
      mutreeNavigation.SelectedNodes.Clear();

      if (loSelectNode != null)
      {
        mutreeNavigation.ActiveNode = loSelectNode;
        loSelectNode.Selected = true;
      }
      else
      {
        SelectDefaultNavigationNode();
      }
    }

    public void RefreshSelectedNode()
    {
      // The children are reloaded as the Refresh action reloads the active node's.
      if (mutreeNavigation.SelectedNodes.Count > 0)
      {
        mutreeNavigation.ActiveNode = mutreeNavigation.SelectedNodes[0];
        DoRefresh();
      }
    }

    /// <summary>
    /// Starts an inline rename, but only when the selected node is a folder; see DoRename.
    /// </summary>
    public void RenameSelectedNode()
    {
      DoRename();
    }

    /// <summary>
    /// Adds one explorer bar group for each NavigationGroup in moNavGroups, keyed by group ID, in
    /// the dictionary's enumeration order. The header image key is the group's IconID plus ".png",
    /// looked up in the Images18 list that Initialize set on the bar, and the caption doubles as
    /// the collapsed-pane text.
    /// </summary>
    private void PaintNavigationGroups()
    {
      string sImageKey = "";
      int iNavGroupIndex = 0;
      NavigationGroup loNavGroup;
      UltraExplorerBarGroup loEBGroup;

      foreach (KeyValuePair<string, NavigationGroup> loKVP in moNavGroups)
      {
        loNavGroup = loKVP.Value;
        sImageKey = loNavGroup.IconID + ".png";

        loEBGroup = muebExplorerBar.Groups.Add(loNavGroup.ID, loNavGroup.Caption);

        loEBGroup.Settings.Style = GroupStyle.ControlContainer;
        loEBGroup.Settings.AppearancesLarge.HeaderAppearance.Image = sImageKey;
        loEBGroup.Settings.AppearancesSmall.HeaderAppearance.Image = sImageKey;

        loEBGroup.Settings.NavigationPaneCollapsedGroupAreaText = loEBGroup.Text;
        iNavGroupIndex++;
      }
    }

    /// <summary>
    /// Rebuilds the tree for one group. Each visible top-level item that passes the license and
    /// state checks becomes a bold node keyed by its metadata ID, and its configured children are
    /// added below it. Any exception is shown as a critical error, and the return value is always
    /// an empty string.
    /// </summary>
    private string PaintNavigationItems(NavigationGroup poNavGroup)
    {
      try
      {
        NavigationItemMetaData loItemMetadata;
        NavigationNode loNavigationNode;
        FontData loFD;
        NavigationItem loNavItem;
        UltraTreeNode loTreeNode;

        this.mutreeNavigation.BeginUpdate();

        mutreeNavigation.Nodes.Clear();
        // Cleared so a default node from the previously shown group is never selected for this
        // one.
        moDefaultTreeNode = null;

        if (poNavGroup != null)
        {
          foreach (KeyValuePair<string, NavigationItem> poNavItemKVP in poNavGroup.NavigationItems)
          {
            loNavItem = poNavItemKVP.Value;
            if (!loNavItem.Visible)
            {
              continue;
            }

            loItemMetadata = moMetaDataMgr.NavigationItemMetaDataCollection[loNavItem.ID];

            // Workflow is hidden unless the license key includes it. Items are also hidden when
            // none of the RequiredStatus bits match the current application state.
            if ((loItemMetadata.ID == "niWorkflow") && (!moSDKWrapper.IsFeatureAvailableInKey("workflow")))
            {
              continue;
            }

            // RequiredStatus and AppState are bit flags. For example, RequiredStatus 3 with
            // AppState 2 gives 2 and the item is shown; with AppState 4 it gives 0 and the item is
            // skipped.
            if ((loItemMetadata.RequiredStatus & Global.AppState) == 0)
            {
              continue;
            }

            // The NavigationNode copies metadata and per-group settings into the node's Tag, where
            // the rest of the class reads them.
            loNavigationNode = new NavigationNode();
            loNavigationNode.ID = loItemMetadata.ID;
            loNavigationNode.AllowGrouping = loItemMetadata.AllowGrouping;
            loNavigationNode.ContentItemTypeID = loItemMetadata.ContentItemTypeID;
            loNavigationNode.ChildItemTypeID = loItemMetadata.ChildItemType;
            loNavigationNode.ContextMenuID = loItemMetadata.ContextMenuID;
            loNavigationNode.GroupingType = loNavItem.GroupingType;
            loNavigationNode.ItemTypeID = loItemMetadata.ItemTypeID;
            loNavigationNode.NodeType = loNavItem.NodeType;
            loNavigationNode.RequiredAppState = loItemMetadata.RequiredStatus;
            loNavigationNode.SupportsDockedSIV = loNavItem.SupportsDockedSIView; 
            loNavigationNode.SupportsUnDockedSIV = loNavItem.SupportsUnDockedSIView;
            loNavigationNode.DefaultFilterID = loItemMetadata.DefaultFilterID;

            // Top-level nodes are keyed by metadata ID, which GetNodeByKey, Nodes.Exists and
            // SelectDefaultNavigationNode rely on. Child nodes get an empty key.
            loTreeNode = new UltraTreeNode(loItemMetadata.ID, loItemMetadata.Caption);
            loTreeNode.Tag = loNavigationNode;
            loFD = loTreeNode.Override.NodeAppearance.FontData;
            loFD.Bold = DefaultableBoolean.True;

            loTreeNode.Override.NodeAppearance.Image = Desktop.Images18.Images[loItemMetadata.IconID + ".png"];
            loTreeNode.Override.SelectedNodeAppearance.Image = Desktop.Images18.Images[loItemMetadata.IconID + ".png"];

            // SmartDynamic nodes show an expander even with no children, so the user can expand
            // them and BeforeExpand fills them.
            if (loNavigationNode.NodeType == NavigationItemNodeType.SmartDynamic)
            {
              loTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
            }

            // The document type and stack type lists sort their children ascending by text.
            if (loItemMetadata.ID == "niDocumentTypes" || loItemMetadata.ID == "niStackTypes")
            {
              loTreeNode.Nodes.Override.Sort = SortType.Ascending;
            }

            loTreeNode.Expanded = loNavItem.Expanded;

            // Case-insensitive match against the group's default item; a later match overrides an
            // earlier one.
            if (String.Compare(moSelectedNavGroup.DefaultNavItem, loItemMetadata.ID, true) == 0)
            {
              moDefaultTreeNode = loTreeNode;
            }

            this.mutreeNavigation.Nodes.Add(loTreeNode);
            PaintNavigationItemChildren(loNavItem, loTreeNode);
          }
        }

        this.mutreeNavigation.EndUpdate();
        return "";
      }
      catch (Exception loEx)
      {
        lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loLanromexEx);
        return "";
      }
    }

    /// <summary>
    /// Adds the visible children of a configured item below its tree node, then recurses into each
    /// child. Unlike the top level, children are filtered by Visible only, get an empty key and are
    /// not bold. The return value is always an empty string.
    /// </summary>
    private string PaintNavigationItemChildren(NavigationItem loParentNavItem, UltraTreeNode poParentNode)
    {
      NavigationNode loNavigationNode;
      string sParentNavItemXML = "";

      if (loParentNavItem.Items.Count == 0)
      {
        return sParentNavItemXML;
      }

      NavigationItemMetaData loItemMetaData;
      NavigationItem loNavItem;
      UltraTreeNode loTreeNode;
      FontData loFD;

      foreach (KeyValuePair<string, NavigationItem> KVP in loParentNavItem.Items)
      {
        loNavItem = KVP.Value;
        if (!loNavItem.Visible)
        {
          continue;
        }

        loItemMetaData = moMetaDataMgr.NavigationItemMetaDataCollection[loNavItem.ID];

        loNavigationNode = new NavigationNode();
        loNavigationNode.ID = loItemMetaData.ID;
        loNavigationNode.AllowGrouping = loItemMetaData.AllowGrouping;
        loNavigationNode.ChildItemTypeID = loItemMetaData.ChildItemType;
        loNavigationNode.ContentItemTypeID = loItemMetaData.ContentItemTypeID;
        loNavigationNode.ContextMenuID = loItemMetaData.ContextMenuID;
        loNavigationNode.GroupingType = loNavItem.GroupingType;
        loNavigationNode.ItemTypeID = loItemMetaData.ItemTypeID;
        loNavigationNode.NodeType = loNavItem.NodeType;
        loNavigationNode.RequiredAppState = loItemMetaData.RequiredStatus;
        loNavigationNode.SupportsDockedSIV = loNavItem.SupportsDockedSIView;
        loNavigationNode.SupportsUnDockedSIV = loNavItem.SupportsUnDockedSIView;
        loNavigationNode.DefaultFilterID = loItemMetaData.DefaultFilterID;

        loTreeNode = new UltraTreeNode("", loItemMetaData.Caption);
        loTreeNode.Tag = loNavigationNode;
        loTreeNode.Override.NodeAppearance.Image = Desktop.Images18.Images[loItemMetaData.IconID + ".png"];
        loTreeNode.Override.SelectedNodeAppearance.Image = Desktop.Images18.Images[loItemMetaData.IconID + ".png"];

        if (loNavigationNode.NodeType == NavigationItemNodeType.SmartDynamic)
        {
          loTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
        }

        loTreeNode.Expanded = loNavItem.Expanded;

        // Configured Create New items get the link look on hover and are excluded from sorting.
        if (loNavigationNode.NodeType == NavigationItemNodeType.CreateNew)
        {
          loTreeNode.Override.HotTrackingNodeAppearance.Cursor = Cursors.Hand;
          loTreeNode.Override.HotTrackingNodeAppearance.ForeColor = SystemColors.HotTrack;
          loTreeNode.Override.Sort = SortType.None;
          loFD = loTreeNode.Override.HotTrackingNodeAppearance.FontData;
          loFD.Underline = DefaultableBoolean.True;
        }

        poParentNode.Nodes.Add(loTreeNode);

        if (String.Compare(moSelectedNavGroup.DefaultNavItem, loItemMetaData.ID, true) == 0)
        {
          moDefaultTreeNode = loTreeNode;
        }

        PaintNavigationItemChildren(loNavItem, loTreeNode);
      }

      return sParentNavItemXML;
    }

    #endregion

    #region METHODS: SAVED SEARCH

    /// <summary>
    /// False for SmartStatic and Dumb nodes, whose children are fixed, and true for every other
    /// node type.
    /// </summary>
    private bool RequiresFill(UltraTreeNode poNode)
    {
      NavigationNode loNavigationNode = (NavigationNode)poNode.Tag;
      if (loNavigationNode.NodeType == NavigationItemNodeType.SmartStatic)
      {
        return false;
      }
      else if (loNavigationNode.NodeType == NavigationItemNodeType.Dumb)
      {
        return false;
      }     
      return true;
    }

    /// <summary>
    /// Replaces the query children of a node with the saved queries from the server, keeping any
    /// placeholder at index 0. An empty list leaves the node with only that placeholder, if it had
    /// one.
    /// </summary>
    private void FillSavedQueryNodes(UltraTreeNode poNode)
    {
      RemoveChildNodes(poNode, true);

      // now get list of queries from server
      CQueryList oQueryList = moSDKWrapper.GetSavedQueryList(null);
      if (oQueryList.Count == 0)
      {
        return;
      }

      NavigationNode oParentNavigationNode = (NavigationNode)poNode.Tag;
      foreach (CQueryListItem loQueryItem in oQueryList)
      {
        // Each query node takes its default filter from the parent's NavigationNode.
        AddQueryNode(poNode, oParentNavigationNode, loQueryItem.OID, loQueryItem.QueryName, loQueryItem.EntityTypeCode);
      }
    }

    /// <summary>
    /// Adds one saved query under the top-level "niCustomSearches" node. Only top-level nodes are
    /// searched, so if that item is not top level in the current group, nothing is added.
    /// </summary>
    public void AddQueryNode(int piQueryID, string psQueryName, int piEntityTypeCode)
    {
      foreach (UltraTreeNode loChildNode in mutreeNavigation.Nodes)
      {
        NavigationNode loChildNavigationNode = (NavigationNode)loChildNode.Tag;
        if (loChildNavigationNode.ID == "niCustomSearches")
        {
          AddQueryNode(loChildNode, loChildNavigationNode, piQueryID, psQueryName, piEntityTypeCode);
          break;
        }
      }
    }

    /// <summary>
    /// Builds a query node whose ID is the query's server ID and whose content type comes from the
    /// entity code; it never shows an expander. Returns the added node, or null after showing a
    /// lanromexException.
    /// </summary>
    private UltraTreeNode AddQueryNode(UltraTreeNode poParentTreeNode, NavigationNode poNavigationNode, int piQueryID, string psQueryName, int piEntityTypeCode)
    {
      try
      {
        UltraTreeNode loTreeNode = null;

        NavigationNode loNewNavigationNode = new NavigationNode();
        loNewNavigationNode.ID = piQueryID.ToString();
        loNewNavigationNode.AllowGrouping = false;
        loNewNavigationNode.ChildItemTypeID = "itNone";
        loNewNavigationNode.ContentItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(piEntityTypeCode);
        loNewNavigationNode.ContextMenuID = "";
        loNewNavigationNode.GroupingType = "";
        loNewNavigationNode.IsDefault = false;
        loNewNavigationNode.ItemTypeID = "itQuery";
        // SmartDynamic with ChildItemTypeID "itNone", so BeforeExpand raises ItemExpanding for it
        // but no fill branch matches.
        loNewNavigationNode.NodeType = NavigationItemNodeType.SmartDynamic;
        loNewNavigationNode.RequiredAppState = AppState.LoggedIn;
        loNewNavigationNode.SupportsDockedSIV = true;
        loNewNavigationNode.SupportsUnDockedSIV = true;
        loNewNavigationNode.DefaultFilterID = poNavigationNode.DefaultFilterID;
        
        loTreeNode = new UltraTreeNode("", psQueryName);
        loTreeNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icCustomSearch.png"];
        loTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
        
        loNewNavigationNode.NodeCaption = loTreeNode.Text;

        loTreeNode.Tag = loNewNavigationNode;
        poParentTreeNode.Nodes.Add(loTreeNode);

        return loTreeNode;
      }
      catch (lanromexException loEx)
      {
        ErrorDisplay.ShowError(loEx);
        return null;
      }
    }

    public void RefreshCustomSearchNode()
    {
      UltraTreeNode loNode = mutreeNavigation.GetNodeByKey("niSavedSearches");
      if (loNode != null)
      {
        // Index 1 is taken to be the custom searches node under niSavedSearches. It is refilled
        // here: BeforeExpand fills it only while it has at most one child.
        FillSavedQueryNodes(loNode.Nodes[1]);
      }
    }

    public void RefreshEntityNodes()
    {
      // Their expansion fills them only while they are empty, so a type made later is added here.
      foreach (string lsKey in new string[] { "niDocumentTypes", "niStackTypes" })
      {
        UltraTreeNode loNode = mutreeNavigation.GetNodeByKey(lsKey);
        if (loNode != null)
        {
          // Cleared first because FillEntity returns without change when the node already has
          // children.
          loNode.Nodes.Clear();
          // The key picks the entity type: stack types for "niStackTypes", document types
          // otherwise.
          FillEntity(loNode, (NavigationNode)loNode.Tag, (lsKey == "niStackTypes") ? EntityTypeEnum.edocStackTypeID : EntityTypeEnum.esdkDocTypeID);
        }
      }
    }

    /// <summary>
    /// Refreshes the custom searches list, expands it and selects the query whose ID equals
    /// piSavedSearchID. If no child matches, the selection is left unchanged.
    /// </summary>
    public void SelectSavedSearchNode(int piSavedSearchID)
    {
      // first refresh the custom search subnode
      RefreshCustomSearchNode();

      // then find and select the node
      UltraTreeNode loSavedSearchesNode = mutreeNavigation.GetNodeByKey("niSavedSearches");
      if (loSavedSearchesNode != null)
      {
        loSavedSearchesNode.Expanded = true;
        UltraTreeNode loCustomSearchesNode = loSavedSearchesNode.Nodes[1];
        loCustomSearchesNode.Expanded = true;
        foreach (UltraTreeNode loNode in loCustomSearchesNode.Nodes)
        {
          NavigationNode loNavNode = (NavigationNode)loNode.Tag;
          // Query node IDs hold the server ID as text, written by AddQueryNode.
          if (Convert.ToInt32(loNavNode.ID) == piSavedSearchID)
          {
            mutreeNavigation.SelectedNodes.Clear();
            loNode.Selected = true;
            mutreeNavigation.ActiveNode = loNode;
            break;
          }
        }
      }
    }
    #endregion

    #region METHODS: VIRTUAL FOLDERS

    /// <summary>
    /// Clears the children of a node. With pbRespectCreateNew false, or when index 0 is not a
    /// placeholder, every child is removed.
    /// </summary>
    private void RemoveChildNodes(UltraTreeNode poNode, bool pbRespectCreateNew)
    {
      if (poNode.Nodes.Count == 0)
      {
        return;
      }

      // A NormalNodeWithNoChildren node at index 0 is the "Create New" placeholder. With
      // pbRespectCreateNew set, every node after it is removed and the placeholder stays. For
      // example, 5 children leave only index 0.
      if (((NavigationNode)poNode.Nodes[0].Tag).NodeType == NavigationItemNodeType.CreateNew)
      {
        if (pbRespectCreateNew)
        {
          // The loop runs Count-1 times and always removes index 1, because each removal shifts
          // the remaining nodes down by one.
          for(int i=poNode.Nodes.Count; i>1; i--)
          {
            poNode.Nodes.RemoveAt(1);
          }
        }
        else
        {
          poNode.Nodes.Clear();
        }
      }
      else
      {
        poNode.Nodes.Clear();
      }
    }

    private void AddCreateNewNode(UltraTreeNode poParentNode)
    {
      // Adds the placeholder only if index 0 does not already hold one, so a repeated fill never
      // makes a second placeholder.
      if (poParentNode.Nodes.Count > 0)
      {
        NavigationNode loTempNavigationNode = (NavigationNode)poParentNode.Nodes[0].Tag;
        if (loTempNavigationNode.NodeType == NavigationItemNodeType.CreateNew)
        {
          return;
        }
      }

      // The placeholder's fields come from the "niCreateNew" metadata item, but its NodeType is
      // always set to CreateNew. BeforeSelect, AfterSelect, the insert-position helpers and the
      // label-edit handlers all test that value.
      NavigationItemMetaData loMetaData = moMetaDataMgr.NavigationItemMetaDataCollection["niCreateNew"];
      NavigationNode loNavigationNode = new NavigationNode();
      loNavigationNode.ID = loMetaData.ID;
      loNavigationNode.AllowGrouping = loMetaData.AllowGrouping;
      loNavigationNode.ChildItemTypeID = loMetaData.ChildItemType;
      loNavigationNode.ContextMenuID = loMetaData.ContextMenuID;
      loNavigationNode.ItemTypeID = loMetaData.ItemTypeID;
      loNavigationNode.RequiredAppState = loMetaData.RequiredStatus;
      loNavigationNode.GroupingType = "";
      loNavigationNode.IsDefault = false;
      loNavigationNode.NodeType = NavigationItemNodeType.CreateNew;

      UltraTreeNode loNewTreeNode = new UltraTreeNode("", loMetaData.Caption);
      loNewTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
      loNewTreeNode.Override.NodeAppearance.Image = Desktop.Images18.Images[loMetaData.IconID + ".png"];
      loNewTreeNode.Override.SelectedNodeAppearance.Image = Desktop.Images18.Images[loMetaData.IconID + ".png"];
      FontData loFD = loNewTreeNode.Override.NodeAppearance.FontData;
      loFD.Underline = DefaultableBoolean.True;
      loNewTreeNode.Override.HotTrackingNodeAppearance.Cursor = Cursors.Hand;
      loNewTreeNode.Override.HotTrackingNodeAppearance.ForeColor = SystemColors.HotTrack;
      FontData loHotTrackingFD = loNewTreeNode.Override.HotTrackingNodeAppearance.FontData;
      loHotTrackingFD.Underline = DefaultableBoolean.True;

      loNavigationNode.NodeCaption = loNewTreeNode.Text;
      loNewTreeNode.Tag = loNavigationNode;
      // Nodes.Add appends, so the placeholder sits at index 0 only when the list was empty, which
      // is where RemoveChildNodes looks for it.
      poParentNode.Nodes.Add(loNewTreeNode);
    }

    /// <summary>
    /// Starts an inline edit on a placeholder whose parent holds folders or tags, after storing a
    /// suggested name: a unique folder name or the localized new-tag text. Parents of any other
    /// child type leave the placeholder untouched. ValidateLabelEdit handles the edit's result.
    /// </summary>
    private void InitializeCreateNew(UltraTreeNode poCreateNewNode)
    {
      NavigationNode loParentNavigationNode = (NavigationNode)poCreateNewNode.Parent.Tag;
      if (loParentNavigationNode.ChildItemTypeID == "itFolder")
      {
        string sNewName = GenerateNewFolderName(poCreateNewNode.Parent, string.Empty);
        msCreateNewNodeText = sNewName;
        poCreateNewNode.BeginEdit();
      }
      else if (loParentNavigationNode.ChildItemTypeID == "itTag")
      {
        string sNewName = StringRes.NewTag;
        msCreateNewNodeText = sNewName;
        poCreateNewNode.BeginEdit();
      }
    }

    /// <summary>
    /// Creates a folder or tag on the server from a placeholder edit and inserts its node among the
    /// siblings in sorted position. Returns null, with no tree change, when the folder name is
    /// taken, the server returns no positive ID, or the parent holds another child type;
    /// ValidateLabelEdit then keeps the editor open.
    /// </summary>
    private UltraTreeNode PerformCreateNew(UltraTreeNode poParentTreeNode, string psNewName)
    {
      UltraTreeNode loNewTreeNode = null;

      NavigationNode loParentNavigationNode = (NavigationNode)poParentTreeNode.Tag;
      if (loParentNavigationNode.ChildItemTypeID == "itFolder")
      {
        // Folder names are checked against the loaded siblings before the server call; tag names
        // are not checked here.
        if (FolderNameExists(poParentTreeNode, psNewName))
        {
          MessageBox.Show(StringRes.FolderExists, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return null;
        }
        int iNewFolderID = AddNewVirtualFolderNode(poParentTreeNode, loParentNavigationNode, psNewName);
        if (iNewFolderID > 0)
        {
          // The private flag only changes the icon, and only in the Professional and
          // EnterpriseCore editions.
          bool blIsPrivate = !IsRootFolderPublic(poParentTreeNode);
          loNewTreeNode = CreateVirtualFolderTreeNode(iNewFolderID, psNewName, blIsPrivate);

          int iInsertPosition = GetFolderInsertPosition(psNewName, poParentTreeNode);
          poParentTreeNode.Nodes.Insert(iInsertPosition, loNewTreeNode); 
        }
      }
      else if (loParentNavigationNode.ChildItemTypeID == "itTag")
      {
        int iNewTagID = AddTagToDB(psNewName);
        if (iNewTagID > 0)
        {
          loNewTreeNode = CreateNewTagTreeNode(iNewTagID, psNewName, loParentNavigationNode);

          int iInsertPosition = GetTagInsertPosition(psNewName, poParentTreeNode);
          poParentTreeNode.Nodes.Insert(iInsertPosition, loNewTreeNode);
        }
      }
      return loNewTreeNode;
    }

    /// <summary>
    /// Returns a folder name not yet used among the children of poParentNode, compared ignoring
    /// case.
    /// </summary>
    private string GenerateNewFolderName(UltraTreeNode poParentNode, string psFolderName)
    {
      // Starts at 1 so the first numbered try is (2).
      int iCount = 1;

      string sNewName = StringRes.NewFolder;
      // In Professional and EnterpriseCore editions the base name is the logged-in user's name
      // followed by "'s Folder"; otherwise it is the localized new-folder text.
      if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.EnterpriseCore)
      {
        sNewName = moSDKWrapper.LoggedInUser.UserName + "'s Folder";
      }
      
      string sNewFolderName = sNewName;
      if (!string.IsNullOrEmpty(psFolderName))
      {
        sNewFolderName = psFolderName;
      }

      bool blDuplicateFolder = false;
      // Tries the base name first, then "<base>(2)", "<base>(3)" and so on. The numbered names are
      // built from the default name, not from psFolderName. A dropped folder "Docs" that clashes
      // becomes "New Folder(2)" or "<user>'s Folder(2)".
      do
      {
        blDuplicateFolder = FolderNameExists(poParentNode, sNewFolderName);
        if (blDuplicateFolder)
        {
          iCount++;
          sNewFolderName = sNewName + "(" + iCount.ToString() + ")";
        }
      }while(blDuplicateFolder);

      return sNewFolderName;
    }

    private int GetFolderInsertPosition(string psFolderName, UltraTreeNode poParentNode)
    {
      int iInsertPos = poParentNode.Nodes.Count;
      // Finds the first real node whose text sorts after the new name, ignoring case, and skips
      // the placeholder. If none sorts after it, the result is Count and the node goes at the end.
      // For example, inserting "b" among [CreateNew, "a", "c"] gives index 2.
      for (int i = 0; i < poParentNode.Nodes.Count; i++)
      {
        UltraTreeNode loNode = poParentNode.Nodes[i];

        if (((NavigationNode)loNode.Tag).NodeType == NavigationItemNodeType.CreateNew)
        {
          continue;
        }

        if (string.Compare(psFolderName, loNode.Text, true) < 0)
        {
          iInsertPos = i;
          break;
        }
      }

      return iInsertPos;
    }

    /// <summary>
    /// Same rule as GetFolderInsertPosition, for tags. For example, "Beta" among [CreateNew,
    /// "alpha", "gamma"] gives index 2, since it sorts after "alpha" and before "gamma".
    /// </summary>
    private int GetTagInsertPosition(string psTagText, UltraTreeNode poParentNode)
    {
      int iInsertPos = poParentNode.Nodes.Count;

      for (int i = 0; i < poParentNode.Nodes.Count; i++)
      {
        UltraTreeNode loNode = poParentNode.Nodes[i];

        if (((NavigationNode)loNode.Tag).NodeType == NavigationItemNodeType.CreateNew)
        {
          continue;
        }

        if (string.Compare(psTagText, loNode.Text, true) < 0)
        {
          iInsertPos = i;
          break;
        }
      }

      return iInsertPos;
    }

    /// <summary>
    /// Loads the folder children of a folder root or folder node from the server unless they are
    /// already loaded. Roots (ItemTypeID "itNone") ask for top-level folders, and folder nodes ask
    /// for the subfolders of their own server ID. COM errors are shown as critical errors; other
    /// exceptions reach the caller.
    /// </summary>
    private void FillVirtualFolders(UltraTreeNode poParentNode, NavigationNode poNavigationNode)
    {
      try
      {
        bool blIsPublic = false;
        bool blIsPrivate = false;

        CVirtualFolders loVirtualFolders = null;
        if (poNavigationNode.ItemTypeID == "itNone")
        {
          // Each root group may already hold a placeholder child, so it counts as loaded only past
          // that count: more than 1 child for niFolders, 2 or more for niPublicFolders. Subfolders
          // have no placeholder, so any child at all means they are loaded.
          if (poNavigationNode.ID == "niFolders" && poParentNode.Nodes.Count > 1)
          {
            return;
          }
          else if (poNavigationNode.ID == "niPublicFolders" && poParentNode.Nodes.Count >= 2)
          {
            return;
          }

          // Only the public and private roots filter by display mask; "niFolders" shows every
          // top-level folder.
          if (poNavigationNode.ID == "niPublicFolders")
          {
            blIsPublic = true;
          }
          else if (poNavigationNode.ID == "niPrivateFolders")
          {
            blIsPrivate = true;
          }

          // An ID of 0 asks for the top-level folders. The public and private roots then filter by
          // DisplayMask, where 1 means public and any other value means private.
          loVirtualFolders = moSDKWrapper.GetVirtualFolders(0);
        }
        else
        {
          if (poParentNode.Nodes.Count > 0)
          {
            return;
          }
          // A folder node's ID is its server folder ID as text.
          loVirtualFolders = moSDKWrapper.GetVirtualFolders(Convert.ToInt32(poNavigationNode.ID));
        }

        if (loVirtualFolders == null)
        {
          return;
        }

        if (loVirtualFolders.Count > 0)
        {
          for (int i = 0; i < loVirtualFolders.Count; i++)
          {
            CVirtualFolder loCVirtualFolder = loVirtualFolders.Item(i);

            if (blIsPublic)
            {
              if (loCVirtualFolder.DisplayMask != 1)
              {
                continue;
              }
            }
            else if (blIsPrivate)
            {
              if (loCVirtualFolder.DisplayMask == 1)
              {
                continue;
              }
            }
            
            // A DisplayMask of 1 marks a folder public. Every other value, including 0, is treated
            // as private, and only Personal and Collaborative editions use this to pick the icon.
            bool blIsPrivateFolder = (loCVirtualFolder.DisplayMask == 1) ? false : true;
            UltraTreeNode loTreeNode = CreateVirtualFolderTreeNode(loCVirtualFolder.OID, loCVirtualFolder.Name, blIsPrivateFolder);
            // Each folder sorts its own later children by name.
            loTreeNode.Nodes.Override.Sort = SortType.Ascending;
            poParentNode.Nodes.Add(loTreeNode);
          }
        }

      }
      catch (System.Runtime.InteropServices.COMException loComEx)
      {
        lanromexException loDmsEx = new lanromexException(loComEx.Message, loComEx.Source, loComEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loDmsEx);
      }
    }

    /// <summary>
    /// Creates a virtual folder on the server under the folder of poParentNavNode, or at top level
    /// when the parent is a root. Returns the new folder ID, or 0 after showing a
    /// lanromexException; callers treat any value up to 0 as failure.
    /// </summary>
    private int AddNewVirtualFolderNode(UltraTreeNode poParentNode, NavigationNode poParentNavNode, string psNewFolderName)
    {
      int iParentFolderID = 0;

      // Roots carry ItemTypeID "itNone" and map to parent ID 0, while folder nodes pass their
      // numeric ID.
      if (poParentNavNode.ItemTypeID != "itNone")
      {
        iParentFolderID = Convert.ToInt32(poParentNavNode.ID);
      }

      int iFolderID = 0;

      try
      {
        // In Personal and Collaborative editions the folder is created with display mask 3. A
        // folder created under the public root also gets a private security mask of 1, and after
        // it is created it gets the security and content labels passed to SetSecurityLabel and
        // SetContentSecurityabel.
        VirtualFolderAttributeEnum eDisplayMask = 0;
        if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.EnterpriseCore)
        {
          eDisplayMask = (VirtualFolderAttributeEnum)3;
        }

        int iPrivateSecurityMask = 0;
        bool blIsPublicFolder = IsRootFolderPublic(poParentNode);
        if (blIsPublicFolder)
        {
          iPrivateSecurityMask = 1;
        }

        iFolderID = moSDKWrapper.AddVirtualFolder(iParentFolderID, psNewFolderName, iPrivateSecurityMask, eDisplayMask);       

        if (iFolderID > 0)
        {
          if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.EnterpriseCore)
          {
            if (blIsPublicFolder)
            {
              moSDKWrapper.SetSecurityLabel(SystemDefinedSecurityLabels.PublicFolders, 3, iFolderID);
              moSDKWrapper.SetContentSecurityabel(SystemDefinedSecurityLabels.PublicDocuments, 3, iFolderID);
            }
          }
        }

        return iFolderID;
      }
      catch (lanromexException loEx)
      {
        ErrorDisplay.ShowError(loEx);
        return iFolderID;
      }
    }

    /// <summary>
    /// Builds an unattached folder node with server ID piFolderID, where -1 marks a folder not yet
    /// on the server. ChildItemTypeID "itFolder" makes BeforeExpand fill its subfolders through
    /// FillVirtualFolders, and the expander is always shown so an unloaded folder can be opened.
    /// </summary>
    private UltraTreeNode CreateVirtualFolderTreeNode(int piFolderID, string psFolderName, bool pbIsPrivate)
    {
      NavigationNode loNavigationNode = new NavigationNode();
      loNavigationNode.ID = piFolderID.ToString();
      loNavigationNode.AllowGrouping = false;
      loNavigationNode.ChildItemTypeID = "itFolder";
      loNavigationNode.ContentItemTypeID = "itDocument";
      loNavigationNode.ContextMenuID = "";
      loNavigationNode.GroupingType = "";
      loNavigationNode.IsDefault = false;
      loNavigationNode.ItemTypeID = "itFolder";
      loNavigationNode.NodeType = NavigationItemNodeType.SmartDynamic;
      loNavigationNode.RequiredAppState = AppState.LoggedIn;
      loNavigationNode.SupportsDockedSIV = true;
      loNavigationNode.SupportsUnDockedSIV = true;

      UltraTreeNode loNewTreeNode = new UltraTreeNode("", psFolderName);
      Image loNewNodeImage = Desktop.Images18.Images["icFolder.png"];
      if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.EnterpriseCore)
      {
        if (pbIsPrivate)
        {
          loNewNodeImage = Desktop.Images18.Images["icPrivateFolder.png"];
        }
      }

      loNewTreeNode.Override.NodeAppearance.Image = loNewNodeImage;
      loNewTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;

      loNavigationNode.NodeCaption = loNewTreeNode.Text;
      loNewTreeNode.Tag = loNavigationNode;

      return loNewTreeNode;
    }

    /// <summary>
    /// Renames the folder on the server and returns its result. A lanromexException is shown and
    /// gives false, which keeps the editor open in ValidateLabelEdit.
    /// </summary>
    private bool RenameVirtualFolder(int piFolderID, string psNewFolderName)
    {
      bool blResult = false;
      try
      {
        blResult = moSDKWrapper.RenameFolder(piFolderID, psNewFolderName);

        return blResult;
      }
      catch (lanromexException loEx)
      {
        ErrorDisplay.ShowError(loEx);
        return blResult;
      }
    }

    /// <summary>
    /// True when the first selected node is a placeholder whose parent has ItemTypeID "itFolder",
    /// and false when nothing is selected.
    /// </summary>
    private bool IsVirtualFolderCreateNewSelected()
    {
      bool blIsCreateNewSelected = false;

      if (mutreeNavigation.SelectedNodes.Count > 0)
      {
        NavigationNode loNavNode = (NavigationNode)mutreeNavigation.SelectedNodes[0].Tag;
        if (loNavNode.NodeType == NavigationItemNodeType.CreateNew)
        {
          if (((NavigationNode)mutreeNavigation.SelectedNodes[0].Parent.Tag).ItemTypeID == "itFolder")
          {
            blIsCreateNewSelected = true;
          }
        }
      }

      return blIsCreateNewSelected;
    }

    /// <summary>
    /// Adds dropped paths below a folder node, inside the caller's transaction. Each directory
    /// becomes a new subfolder, on the server and in the tree, and its files and subdirectories are
    /// added into it recursively. Each file becomes a document linked to the folder of poTreeNode.
    /// </summary>
    private void AddPathToVirtualFolder(string[] paPaths, UltraTreeNode poTreeNode)
    {
      NavigationNode loNavNode = (NavigationNode)poTreeNode.Tag;
      UltraTreeNode loNewNode = null;
      foreach (string sCurrPath in paPaths)
      {
        // Cancel is checked before and after each path, so a cancel ends the recursion at every
        // level.
        if (mbCancelAction)
        {
          return;
        }
        if (Global.IsPathFolder(sCurrPath))
        {
          string sNewName;
          int iNewFolderID;

          // The new folder's name is the directory name without any extension part, so a directory
          // named "Reports.v2" gives "Reports", which is then made unique among the siblings.
          sNewName = Path.GetFileNameWithoutExtension(sCurrPath);
          sNewName = GenerateNewFolderName(poTreeNode, sNewName);
          iNewFolderID = AddNewVirtualFolderNode(poTreeNode, loNavNode, sNewName);
          // A folder the server did not create (ID 0) gets no node, and the drop stops.
          if (iNewFolderID <= 0)
          {
            mbCancelAction = true;
            return;
          }
          bool blIsPrivate = !IsRootFolderPublic(poTreeNode);
          loNewNode = CreateVirtualFolderTreeNode(iNewFolderID, sNewName, blIsPrivate);
          poTreeNode.Nodes.Add(loNewNode);
          // Any document added from inside this folder is filed in the new subfolder loNewNode,
          // not in its parent.
          string[] aFiles;

          // Files are added before subdirectories, both below the new node.
          aFiles = Directory.GetFiles(sCurrPath);
          if (aFiles.Length > 0)
          {
            AddPathToVirtualFolder(aFiles, loNewNode);
          }
          aFiles = Directory.GetDirectories(sCurrPath);
          if (aFiles.Length > 0)
          {
            AddPathToVirtualFolder(aFiles, loNewNode);
          }
        }
        else
        {
          // Hidden files are skipped but still counted, so the progress bar still reaches the
          // total from GetFileCount.
          if ((File.GetAttributes(sCurrPath) & FileAttributes.Hidden) == 0)
          {
            // The folder ID comes from this node's NavigationNode. A file in a subfolder is called
            // with that subfolder's node, so it is filed there.
            AddFileToVirtualFolder(sCurrPath, Convert.ToInt32(loNavNode.ID));
          }
          mfrmProgress.Value = mfrmProgress.Value + 1;
          Application.DoEvents();
        }
        if (mbCancelAction)
        {
          return;
        }
      }
    }

    private void AddFileToVirtualFolder(string psPath, int piVirtualFolderID)
    {
      int iDocID = 0;


      try
      {
        // A file that fails to add is written to the error log and the loop goes on. A document ID
        // of 0 then skips the folder link.
        iDocID = moSDKWrapper.AddDocument(psPath, 2, "disk");
      }
      catch (Exception e)
      {
        string[] asRow = new string[] { psPath, e.Message };
        mdtErrorLog.Rows.Add(asRow);
      }

      if (iDocID > 0)
      {
        // MoveDocumentToFolder is outside the try, so its exceptions propagate to the drop
        // handler, which rolls back the open transaction.
        moSDKWrapper.MoveDocumentToFolder(iDocID, piVirtualFolderID);
      }
    }

    /// <summary>
    /// Moves grid documents into the folder piFolderID within one SDK transaction, removing each
    /// from the folder it is in first. Progress advances for each document, skipped ones included,
    /// and a document already in the target is left as it is.
    /// </summary>
    private void MoveDroppedDocumentsToFolder(SelectedItems poSelectedItems, int piFolderID)
    {
      try
      {
        // Used only to find each document's current folder.
        DataFetcher loFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);
        // Reset for each batch so a Cancel left over from an earlier batch does not stop this one.
        mbCancelAction = false;
        mbActionInProgress = true;
        mfrmProgress.Text = StringRes.MovingDocumentsToFolder;
        mfrmProgress.Value = 0;
        mfrmProgress.Max = poSelectedItems.Count;
        // DoEvents lets the progress form paint before the loop starts.
        mfrmProgress.Show();
        Application.DoEvents();

        moSDKWrapper.BeginTransaction();
        UIEntityItem loSelectedItem;
        bool blMoveDocument;
        foreach (UIEntityItem loUIEntityItem in poSelectedItems)
        {
          blMoveDocument = true;
          // Finds the document's current folder. A positive EntityTypeCode means the document is
          // already filed. If that folder is the target, the move is skipped.
          loSelectedItem = loFetcher.GetVirtualFolderOfDocument(loUIEntityItem.EntityItemID);
          if (loSelectedItem.EntityTypeCode > 0)
          {
            if (loSelectedItem.EntityItemID == piFolderID)
            {
              blMoveDocument = false;
            }
          }

          if (blMoveDocument)
          {
            // SharedContent and Enterprise editions move the document directly. A failure is shown
            // only when a single document is being moved, so a batch is not stopped by a popup for
            // each item.
            if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
            {
              try
              {
                // A filed document is unlinked from its current folder and then linked to the
                // target.
                if (loSelectedItem.EntityTypeCode > 0)
                {
                  moSDKWrapper.RemoveDocumentFromFolder(loUIEntityItem.EntityItemID, loSelectedItem.EntityItemID);
                }

                moSDKWrapper.MoveDocumentToFolder(loUIEntityItem.EntityItemID, piFolderID);
              }
              catch (lanromexException loMoveEx)
              {
                if (poSelectedItems.Count == 1)
                {
                  ErrorDisplay.ShowError(loMoveEx);
                }
              }
            }
            else
            {
              bool blProceed = false;
              // The target's DisplayMask decides whether the document must first be assigned to
              // the folder's owner.
              CVirtualFolder loTargetFolder = moSDKWrapper.GetFolder(piFolderID);

              // Other editions move a document into a folder with DisplayMask 0 by first assigning
              // it to the folder's owner. If that fails, the loop stops and the documents moved so
              // far are still committed.
              if (loTargetFolder.DisplayMask == 0)
              {
                try
                {
                  // first try to change the displaymask to Personal by using the AssignDocument SP
                  moSDKWrapper.Assign(loUIEntityItem.EntityTypeCode, loUIEntityItem.EntityItemID, loTargetFolder.Owner.ID, loTargetFolder.Owner.PrincipalType);
                  if (loSelectedItem.EntityTypeCode > 0)
                  {
                    moSDKWrapper.RemoveDocumentFromFolder(loUIEntityItem.EntityItemID, loSelectedItem.EntityItemID);
                  }

                  blProceed = true;

                }
                catch (lanromexException loAssignEx)
                {
                  // These error codes are shown as user messages. Any other failure from Assign
                  // just ends the loop with no message.
                  if (loAssignEx.ErrorCode == 0x1045)
                  {
                    MessageBox.Show(StringRes.CanOnlyMoveOwnedDocuments, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  }
                  else if (loAssignEx.ErrorCode == 0x1059)
                  {
                    MessageBox.Show(StringRes.CannotMoveDocsNotOwnedToPrivateFolder, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  }
                  break;
                }

              }
              else
              {
                if (loSelectedItem.EntityTypeCode > 0)
                {
                  moSDKWrapper.RemoveDocumentFromFolder(loUIEntityItem.EntityItemID, loSelectedItem.EntityItemID);
                }

                blProceed = true;
              }

              if (blProceed)
              {
                moSDKWrapper.MoveDocumentToFolder(loUIEntityItem.EntityItemID, piFolderID);
              }
            }
          }

          mfrmProgress.Value += 1;

          if (mbCancelAction)
          {
            break;
          }
        }

        // Everything done so far is committed, even after a cancel. Rollback happens only when a
        // lanromexException escapes the loop.
        moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
      }
      catch (lanromexException)
      {
        moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
      }
      finally
      {
        mbActionInProgress = false;
        mfrmProgress.Hide();
      }
    }

    /// <summary>
    /// True when the node's top-level ancestor is "niPublicFolders". A folder at any depth below
    /// the public root counts as public; one below "niFolders" or "niPrivateFolders" does not.
    /// </summary>
    private bool IsRootFolderPublic(UltraTreeNode poTreeNode)
    {
      bool blIsPublic = false;
      UltraTreeNode loRootNode = poTreeNode.RootNode;
      blIsPublic = ((NavigationNode)loRootNode.Tag).ID == "niPublicFolders";
      return blIsPublic;
    }

    /// <summary>
    /// True when a sibling folder under poParentNode already has the name, ignoring case, so
    /// "reports" clashes with "Reports". Only children whose ChildItemTypeID is "itFolder" are
    /// compared.
    /// </summary>
    private bool FolderNameExists(UltraTreeNode poParentNode, string psFolderName)
    {
      bool blNameExists = false;
      foreach (UltraTreeNode loTreeNode in poParentNode.Nodes)
      {
        NavigationNode loNavNode = (NavigationNode)loTreeNode.Tag;
        // Nodes with ID -1 are skipped. -1 marks a folder created in the tree whose name is still
        // being edited and that does not yet exist on the server, so its empty text must not count
        // as a clash.
        if (loNavNode.ChildItemTypeID == "itFolder" && Convert.ToInt32(loNavNode.ID) != -1)
        {
          if (string.Compare(loTreeNode.Text, psFolderName, true) == 0)
          {
            blNameExists = true;
            break;
          }
        }
      }
      return blNameExists;
    }

    #endregion

    #region METHODS: TAGS

    /// <summary>
    /// Loads the tag list under a tag root, with the placeholder first. Each tag becomes a leaf
    /// node whose ID is the tag's server ID and whose caption is its name. COM errors are shown as
    /// critical errors.
    /// </summary>
    private void FillTags(UltraTreeNode poParentNode, NavigationNode poNavigationNode)
    {
      try
      {
        // More than one child means the tags are already loaded in addition to the placeholder.
        if (poParentNode.Nodes.Count > 1)
        {
          return;
        }

        // Added before the tags so that, on an empty list, it takes index 0.
        AddCreateNewNode(poParentNode);

        CTags loCTags = null;
        loCTags = moSDKWrapper.GetTags();
        if (loCTags == null)
        {
          return;
        }

        if (loCTags.Count > 0)
        {
          NavigationNode loNavigationNode;
          UltraTreeNode loNewTreeNode;
          foreach (CTag loTag in loCTags)
          {
            loNavigationNode = new NavigationNode();
            loNavigationNode.ID = loTag.OID.ToString();
            loNavigationNode.AllowGrouping = false;
            loNavigationNode.ChildItemTypeID = "itNone";
            loNavigationNode.ContentItemTypeID = "itDocument";
            loNavigationNode.ContextMenuID = "";
            loNavigationNode.GroupingType = "";
            loNavigationNode.IsDefault = false;
            loNavigationNode.ItemTypeID = "itTag";
            loNavigationNode.NodeType = NavigationItemNodeType.SmartDynamic;
            loNavigationNode.RequiredAppState = AppState.LoggedIn;
            loNavigationNode.SupportsDockedSIV = true;
            loNavigationNode.SupportsUnDockedSIV = true;
            // Tags inherit the root's default filter, as query nodes do.
            loNavigationNode.DefaultFilterID = poNavigationNode.DefaultFilterID;

            loNewTreeNode = new UltraTreeNode("", loTag.TagName);
            loNewTreeNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icTag.png"];
            loNewTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;

            loNavigationNode.NodeCaption = loNewTreeNode.Text;
            loNewTreeNode.Tag = loNavigationNode;
            poParentNode.Nodes.Add(loNewTreeNode);
          }
        }
      }
      catch (System.Runtime.InteropServices.COMException loComEx)
      {
        lanromexException loDmsEx = new lanromexException(loComEx.Message, loComEx.Source, loComEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loDmsEx);
      }
    }

    /// <summary>
    /// Creates a tag on the server and returns its ID, or 0 after showing a lanromexException;
    /// PerformCreateNew inserts no node for 0.
    /// </summary>
    private int AddTagToDB(string psNewTagName)
    {
      int iTagID = 0;
      try
      {
        iTagID = moSDKWrapper.AddTag(psNewTagName);
        return iTagID;
      }
      catch (lanromexException loEx)
      {
        ErrorDisplay.ShowError(loEx);
        return iTagID;
      } 
    }

    /// <summary>
    /// Builds a tag node with the same settings FillTags uses, so a tag created inline behaves like
    /// one loaded from the server.
    /// </summary>
    private UltraTreeNode CreateNewTagTreeNode(int piTagID, string psTagName, NavigationNode poNavigationNode)
    {
      NavigationNode loNavigationNode = new NavigationNode();
      loNavigationNode.ID = piTagID.ToString();
      loNavigationNode.AllowGrouping = false;
      loNavigationNode.ChildItemTypeID = "itNone";
      loNavigationNode.ContentItemTypeID = "itDocument";
      loNavigationNode.ContextMenuID = "";
      loNavigationNode.GroupingType = "";
      loNavigationNode.IsDefault = false;
      loNavigationNode.ItemTypeID = "itTag";
      loNavigationNode.NodeType = NavigationItemNodeType.SmartDynamic;
      loNavigationNode.RequiredAppState = AppState.LoggedIn;
      loNavigationNode.SupportsDockedSIV = true;
      loNavigationNode.SupportsUnDockedSIV = true;
      loNavigationNode.DefaultFilterID = poNavigationNode.DefaultFilterID;

      UltraTreeNode loNewTreeNode = new UltraTreeNode("", psTagName);
      loNewTreeNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icTag.png"];
      loNewTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;

      loNavigationNode.NodeCaption = loNewTreeNode.Text;
      loNewTreeNode.Tag = loNavigationNode;

      return loNewTreeNode;
    }

    /// <summary>
    /// Adds dropped paths to the tag named psTag, inside the caller's transaction. Directories are
    /// walked files first, then subdirectories, with no tree change, and each non-hidden file is
    /// added as a document and linked to the tag.
    /// </summary>
    private void AddPathToTag(string[] paPaths, string psTag)
    {      
      string[] aFiles;
      foreach (string sCurrPath in paPaths)
      {
        if (mbCancelAction)
        {
          return;
        }

        if (Global.IsPathFolder(sCurrPath))
        {
          aFiles = Directory.GetFiles(sCurrPath);
          if (aFiles.Length > 0)
          {
            AddPathToTag(aFiles, psTag);
          }
          aFiles = Directory.GetDirectories(sCurrPath);
          if (aFiles.Length > 0)
          {
            AddPathToTag(aFiles, psTag);
          }
        }
        else
        {
          if ((File.GetAttributes(sCurrPath) & FileAttributes.Hidden) == 0)
          {
            AddFileToTag(sCurrPath, psTag);
          }
          // Each file path reached advances progress, hidden or not, to match the GetFileCount
          // total.
          mfrmProgress.Value = mfrmProgress.Value + 1;
          Application.DoEvents();
        }
        if (mbCancelAction)
        {
          return;
        }
      }
    }

    /// <summary>
    /// Adds one file and links it to the tag by name, which is the caption of the tag node. An add
    /// failure goes to the error log and the link is skipped; a link failure propagates to the drop
    /// handler.
    /// </summary>
    private void AddFileToTag(string psFile, string psTag)
    {
      int iDocID = 0;

      try
      {
        iDocID = moSDKWrapper.AddDocument(psFile, 2, "disk");
      }
      catch (Exception e)
      {
        string[] asRow = new string[] { psFile, e.Message };
        mdtErrorLog.Rows.Add(asRow);
      }

      if (iDocID > 0)
      {
        moSDKWrapper.LinkDocumentToTag(iDocID, psTag);
      }
    }

    /// <summary>
    /// Links each grid document to the tag named psTag in one transaction. Cancelling commits the
    /// links made so far, and a lanromexException shows the error and rolls back the whole batch.
    /// </summary>
    private void LinkDocumentToTag(SelectedItems poSelectedItems, string psTag)
    {
      try
      {
        mbCancelAction = false;
        mbActionInProgress = true;
        mfrmProgress.Text = StringRes.ApplyingTagToDocuments;
        mfrmProgress.Value = 0;
        mfrmProgress.Max = poSelectedItems.Count;
        mfrmProgress.Show();
        Application.DoEvents();

        moSDKWrapper.BeginTransaction();

        foreach (UIEntityItem loUIEntityItem in poSelectedItems)
        {
          moSDKWrapper.LinkDocumentToTag(loUIEntityItem.EntityItemID, psTag);

          mfrmProgress.Value += 1;
          // DoEvents here lets a Cancel click be handled between items.
          Application.DoEvents();

          if (mbCancelAction)
          {
            break;
          }
        }

        moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
      }
      catch (lanromexException loEx)
      {
        ErrorDisplay.ShowError(loEx);
        moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
      }
      finally
      {
        mbActionInProgress = false;
        mfrmProgress.Hide();
      }
    }
    #endregion

    #region METHODS: ENTITY

    /// <summary>
    /// Adds a node for each custom, non-hidden user-defined entity of the given type, unless the
    /// parent already has children. The node ID is the entity type code, which the drop handlers
    /// later pass to the server as the document type.
    /// </summary>
    private void FillEntity(UltraTreeNode poParentNode, NavigationNode poNavigationNode, EntityTypeEnum peEntityType)
    {
      if (poParentNode.Nodes.Count > 0)
      {
        return;
      }

      if (moSDKWrapper.UserDefinedEntities == null)
      {
        return;
      }

      if (moSDKWrapper.UserDefinedEntities.Count > 0)
      {
        string sDTypeID;
        string sDTypeItemID;
        string sImageID;

        NavigationNode loNavigationNode;
        UltraTreeNode loNewTreeNode;
        foreach (CEntity loCEntity in moSDKWrapper.UserDefinedEntities)
        {
          if (loCEntity.EntityType == peEntityType && loCEntity.IsCustomEntity && !loCEntity.IsHidden)
          {
            sDTypeID = string.Empty;
            sDTypeItemID = string.Empty;
            sImageID = string.Empty;

            // The content type is a prefix plus the schema name; for a document type with schema
            // "Invoice" it is "itDocumentTypeItem_Invoice". IsValidDropNode and
            // HandleGridRowDragDrop recognize document types by that prefix.
            if (loCEntity.EntityType == EntityTypeEnum.edocStackTypeID)
            {
              sDTypeID = "itStackType";
              sDTypeItemID = "itStack_" + loCEntity.SchemaName;
              sImageID = "icDataEntity.png";
            }
            else if (loCEntity.EntityType == EntityTypeEnum.esdkDocTypeID)
            {
              sDTypeID = "itDocumentType";
              sDTypeItemID = "itDocumentTypeItem_" + loCEntity.SchemaName;
              sImageID = "icDocType.png";
            }

            loNavigationNode = new NavigationNode();
            loNavigationNode.ID = loCEntity.EntityTypeCode.ToString();
            loNavigationNode.AllowGrouping = false;
            loNavigationNode.ChildItemTypeID = "itNone";
            loNavigationNode.ContentItemTypeID = sDTypeItemID;
            loNavigationNode.ContextMenuID = "";
            loNavigationNode.GroupingType = "";
            loNavigationNode.IsDefault = false;
            loNavigationNode.ItemTypeID = sDTypeID;
            loNavigationNode.NodeType = NavigationItemNodeType.SmartDynamic;
            loNavigationNode.RequiredAppState = AppState.LoggedIn;
            loNavigationNode.SupportsDockedSIV = true;
            loNavigationNode.SupportsUnDockedSIV = true;

            loNewTreeNode = new UltraTreeNode("", loCEntity.CollectionName);
            loNewTreeNode.Override.NodeAppearance.Image = Desktop.Images18.Images[sImageID];
            loNewTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;

            loNavigationNode.NodeCaption = loNewTreeNode.Text;
            loNewTreeNode.Tag = loNavigationNode;
            poParentNode.Nodes.Add(loNewTreeNode);
          }
        }
      }
    }

    /// <summary>
    /// Gives each grid document the document type piDocTypeID in one transaction and saves the
    /// document type item the link returns; a null result saves nothing. Cancelling commits the
    /// documents done so far, and a lanromexException shows the error and rolls back everything.
    /// </summary>
    private void LinkDocumentToDocumentType(SelectedItems poSelectedItems, int piDocTypeID)
    {
      try
      {
        mbCancelAction = false;
        mbActionInProgress = true;
        mfrmProgress.Text = StringRes.ApplyingDocumentType;
        mfrmProgress.Value = 0;
        mfrmProgress.Max = poSelectedItems.Count;
        mfrmProgress.Show();
        Application.DoEvents();

        moSDKWrapper.BeginTransaction();

        CDocType loNewDocType;
        foreach (UIEntityItem loUIEntityItem in poSelectedItems)
        {
          loNewDocType = moSDKWrapper.LinkDocumentToDocumentType(loUIEntityItem.EntityItemID, piDocTypeID);
          if (loNewDocType != null)
          {
            moSDKWrapper.SaveDocumentTypeItem(loNewDocType);
          }

          mfrmProgress.Value += 1;

          if (mbCancelAction)
          {
            break;
          }
        }

        moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
      }
      catch (lanromexException loEx)
      {
        ErrorDisplay.ShowError(loEx);
        moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
      }
      finally
      {
        mbActionInProgress = false;
        mfrmProgress.Hide();
      }
    }
    #endregion

    #region METHODS: DRAGDROP HANDLERS

    /// <summary>
    /// Effect for grid rows dropped on a node: Link for folders, tags and document type items, and
    /// None for anything else.
    /// </summary>
    private DragDropEffects IsValidDropNode(NavigationNode poNavNode)
    {
      if (poNavNode.ItemTypeID == "itFolder")
      {
        return DragDropEffects.Link;
      }
      else if (poNavNode.ItemTypeID == "itTag")
      {
        return DragDropEffects.Link;
      }
      else if (poNavNode.ContentItemTypeID.Contains("itDocumentTypeItem_"))
      {
        return DragDropEffects.Link;
      }
      return DragDropEffects.None;
    }

    /// <summary>
    /// Moves the drop highlight to the node under the mouse. Drag coordinates are in screen space,
    /// so they are converted to tree client coordinates first. Returns false, with no node
    /// highlighted, over empty tree space.
    /// </summary>
    private bool HandleDropHighlight(Point poMouseLocation)
    {
      Point loClientPoint = mutreeNavigation.PointToClient(poMouseLocation);

      if (moDropHighlightNode != null)
      {
        moDropHighlightNode.Override.NodeAppearance.ForeColor = SystemColors.ControlText;
        moDropHighlightNode.Override.NodeAppearance.BackColor = SystemColors.Window;
      }

      moDropHighlightNode = mutreeNavigation.GetNodeFromPoint(loClientPoint);

      if (moDropHighlightNode == null)
      {
        return false;
      }

      moDropHighlightNode.Override.NodeAppearance.ForeColor = SystemColors.HighlightText;
      moDropHighlightNode.Override.NodeAppearance.BackColor = SystemColors.Highlight;

      return true;
    }

    /// <summary>
    /// Decides whether a dragged folder node may be dropped on the node under the mouse. Only
    /// folder targets are accepted, and a successful test returns Move.
    /// </summary>
    private DragDropEffects HandleTreeNodeDragOver(object sender, DragEventArgs e)
    {
      bool blIsDirectDescendent = false;

      if (!HandleDropHighlight(new Point(e.X, e.Y)))
      {
        return DragDropEffects.None;
      }

      NavigationNode loDropNavigationNode = (NavigationNode)moDropHighlightNode.Tag;
      if (loDropNavigationNode.NodeType == NavigationItemNodeType.CreateNew)
      {
        return DragDropEffects.None;
      }
      if (loDropNavigationNode.ItemTypeID != "itFolder")
      {
        return DragDropEffects.None;
      }
      // Dropping a folder on itself is refused.
      UltraTreeNode loDragNode = (UltraTreeNode)e.Data.GetData(typeof(UltraTreeNode));
      if (loDragNode == moDropHighlightNode)
      {
        return DragDropEffects.None;
      }
      // Walks up from the drop target and refuses the drop if any ancestor is selected. The
      // dragged folder is the selected node, so this stops a folder from being dropped into its
      // own subtree, which would make a cycle.
      UltraTreeNode loNode = moDropHighlightNode.Parent;
      while (loNode != null)
      {
        if (loNode.Selected)
        {
          blIsDirectDescendent = true;
          break;
        }
        loNode = loNode.Parent;
      }
      if (blIsDirectDescendent)
      {
        return DragDropEffects.None;
      }
      // In Personal and Collaborative editions a folder may not cross between the public and
      // private roots by dragging.
      if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.EnterpriseCore)
      {
        bool blIsDragParentPublic = false;
        bool blIsDropParentPublic = false;

        blIsDragParentPublic = IsRootFolderPublic(loDragNode);
        blIsDropParentPublic = IsRootFolderPublic(moDropHighlightNode);
        if (blIsDragParentPublic != blIsDropParentPublic)
        {
          return DragDropEffects.None;
        }
      }

      return DragDropEffects.Move;
    }

    /// <summary>
    /// Effect for grid rows dragged over the tree; placeholders and the node the rows came from
    /// refuse them.
    /// </summary>
    private DragDropEffects HandleGridRowDragOver(object sender, DragEventArgs e)
    {
      if (!HandleDropHighlight(new Point(e.X, e.Y)))
      {
        return DragDropEffects.None;
      }

      NavigationNode loNavNode = (NavigationNode)moDropHighlightNode.Tag;

      if (loNavNode.NodeType == NavigationItemNodeType.CreateNew)
      {
        return DragDropEffects.None;
      }

      // Items cannot be dropped onto the node they are being viewed from (a folder and a tag may share an ID).
      if (loNavNode.ID == moSelectedNavNode.ID && loNavNode.ItemTypeID == moSelectedNavNode.ItemTypeID)
      {
        return DragDropEffects.None;
      } 

      return IsValidDropNode(loNavNode);
    }
    
    /// <summary>
    /// Effect for Explorer files: Copy over a node that shows documents or over a folder, tag or
    /// document type node, and None otherwise. Stack type nodes, whose content type starts with
    /// "itStack_", refuse files.
    /// </summary>
    private DragDropEffects HandleWindowsFileDragOver(object sender, DragEventArgs e)
    {
      DragDropEffects loEffect = DragDropEffects.None;

      if (!HandleDropHighlight(new Point(e.X, e.Y)))
      {
        return loEffect;
      }

      NavigationNode loNavNode = (NavigationNode)moDropHighlightNode.Tag;
      if (loNavNode.ContentItemTypeID == "itDocument")
      {
        loEffect = DragDropEffects.Copy;
      }

      switch (loNavNode.ItemTypeID)
      {
        case "itFolder":
        case "itTag":
        case "itDocumentType":
          loEffect = DragDropEffects.Copy;
          break;
      }

      return loEffect;
    }

    /// <summary>
    /// Applies the same target rules as HandleWindowsFileDragOver to drops in other formats, which
    /// HandleOtherFileFormatsDragDrop turns into temp files.
    /// </summary>
    private DragDropEffects HandleOtherFormatsDragOver(object sender, DragEventArgs e)
    {
      DragDropEffects loEffect = DragDropEffects.None;

      if (!HandleDropHighlight(new Point(e.X, e.Y)))
      {
        return loEffect;
      }

      NavigationNode loNavNode = (NavigationNode)moDropHighlightNode.Tag;
      if (loNavNode.ContentItemTypeID == "itDocument")
      {
        loEffect = DragDropEffects.Copy;
      }

      switch (loNavNode.ItemTypeID)
      {
        case "itFolder":
        case "itTag":
        case "itDocumentType":
          loEffect = DragDropEffects.Copy;
          break;
      }

      return loEffect;
    }

    /// <summary>
    /// Moves the dragged folder below the target folder on the server, then updates the tree. In
    /// Professional and EnterpriseCore, a folder moved from outside the public root into it gets
    /// the public labels on itself, its documents and its subfolders. A failure shows the error and
    /// leaves the tree unchanged.
    /// </summary>
    private void HandleTreeNodeDragDrop(object sender, DragEventArgs e)
    {
      if (moDropHighlightNode == null)
      {
        return;
      }

      UltraTreeNode loDraggedTreeNode = (UltraTreeNode)(e.Data.GetData(typeof(UltraTreeNode)));

      NavigationNode loDragNavigationNode = (NavigationNode)loDraggedTreeNode.Tag;
      NavigationNode loNavNode = (NavigationNode)moDropHighlightNode.Tag;

      bool blIsSuccess = false;

      try
      {
        // Both IDs are server folder IDs: only folder nodes start a drag, and
        // HandleTreeNodeDragOver accepts only folder targets.
        blIsSuccess = moSDKWrapper.MoveFolder(Convert.ToInt32(loDragNavigationNode.ID), Convert.ToInt32(loNavNode.ID));
        if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.EnterpriseCore)
        {
          if (!IsRootFolderPublic(loDraggedTreeNode) && IsRootFolderPublic(moDropHighlightNode))
          {
            MakeFolderandFilesPublic(Convert.ToInt32(loDragNavigationNode.ID));
          }
        }
      }
      catch (lanromexException loEx)
      {
        ErrorDisplay.ShowError(loEx);
        blIsSuccess = false;
      }

      if (blIsSuccess)
      {
        // With any child, the target folder (which has no placeholder) already holds its loaded
        // children, so the node is moved across in the tree. Otherwise the node is removed and the
        // target is collapsed and expanded again, so BeforeExpand loads the children from the
        // server and the moved folder appears with them.
        if (moDropHighlightNode.Nodes.Count > 0)
        {
          loDraggedTreeNode.Reposition(moDropHighlightNode.Nodes);          
        }
        else
        {
          loDraggedTreeNode.Remove();
          if (moDropHighlightNode.Expanded)
          {
            moDropHighlightNode.Expanded = false;
          }
          moDropHighlightNode.Expanded = true;
        }
      }
    }

    /// <summary>
    /// Applies a grid row drop to the target. Folders receive the documents, tags link them by the
    /// tag caption, and document type nodes pass their entity type code as the type ID.
    /// </summary>
    private void HandleGridRowDragDrop(object sender, DragEventArgs e)
    {
      if (moDropHighlightNode == null)
      {
        return;
      }

      ItemBundle loItemBundle;
      NavigationNode loNavNode;
      loItemBundle = (ItemBundle)(e.Data.GetData(typeof(ItemBundle)));
      loNavNode = (NavigationNode)moDropHighlightNode.Tag;

      if (loNavNode.ItemTypeID == "itFolder")
      {
        MoveDroppedDocumentsToFolder(loItemBundle.Items, Convert.ToInt32(loNavNode.ID));
      }
      else if (loNavNode.ItemTypeID == "itTag")
      {
        LinkDocumentToTag(loItemBundle.Items, loNavNode.NodeCaption);
      }
      else  if (loNavNode.ContentItemTypeID.Contains("itDocumentTypeItem_"))
      {
        LinkDocumentToDocumentType(loItemBundle.Items, Convert.ToInt32(loNavNode.ID));
      }
    }

    /// <summary>
    /// Adds Explorer files and folders to the target within one transaction: to a document type,
    /// into a folder tree, to a tag, or as plain documents. Files that fail to add go to the error
    /// log, which the user may view afterwards, and the selection is then refreshed.
    /// </summary>
    private void HandleWindowsFileDragDrop(object sender, DragEventArgs e)
    {
      if (moDropHighlightNode == null)
      {
        return;
      }

      NavigationNode loNavNode = (NavigationNode)moDropHighlightNode.Tag;
      if (loNavNode.ItemTypeID == "itDocumentType")
      {
        // Files cannot be dropped onto a document type that has required fields, because files
        // added here carry no field values.
        if (moSDKWrapper.EntitiesWithRequiredFields.Contains(Convert.ToInt32(loNavNode.ID)))
        {
          string sMessage = StringRes.CannotAddFilesToDocumentType1;
          // R1 fills the document type's caption into the localized message.
          MessageBox.Show(Global.R1(sMessage, new object[] { loNavNode.NodeCaption}), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }
      }

      try
      {
        // Cleared for each drop so the log lists only this drop's failures.
        mdtErrorLog.Rows.Clear();

        // The dialog first counts files, then adds them. The progress maximum is reset between the
        // two steps, because a dropped folder holds more files than the number of paths dropped.
        string[] aPaths = (string[])e.Data.GetData(DataFormats.FileDrop);

        mfrmProgress.Text = "Determining file list...";
        mfrmProgress.Value = 0;
        mfrmProgress.Max = aPaths.Length;
        mfrmProgress.Show();
        Application.DoEvents();

        int iFileCount = GetFileCount(aPaths);

        // Returning here goes through the finally block, which hides the progress form. No
        // transaction has been started at this point.
        if (iFileCount == 0)
        {
          MessageBox.Show("No files found.", Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }

        mfrmProgress.Text = "Adding files...";
        mfrmProgress.Value = 0;
        mfrmProgress.Max = iFileCount;

        Application.DoEvents();
        mbCancelAction = false;
        mbActionInProgress = true;

        // Everything the walk adds, across all nested folders, is committed or rolled back
        // together.
        moSDKWrapper.BeginTransaction();

        if (loNavNode.ItemTypeID == "itDocumentType")
        {
          int iTypeID = Convert.ToInt32(loNavNode.ID);
          // The document type node's ID is its entity type code, used as the document type for
          // every file.
          AddPathsToDB(aPaths, iTypeID);
        }
        else if (loNavNode.ItemTypeID == "itFolder")
        {
          AddPathToVirtualFolder(aPaths, moDropHighlightNode);
        }
        else if (loNavNode.ItemTypeID == "itTag")
        {
          AddPathToTag(aPaths, loNavNode.NodeCaption);
        }
        else if (loNavNode.ContentItemTypeID == "itDocument")
        {
          // For a plain document node the files are added with document type code 2, the same code
          // that folder and tag drops use for their files.
          AddPathsToDB(aPaths, 2);
        }

        moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);

        // The flag is cleared before the error log prompt, so the progress form can close while
        // the prompt is shown.
        mbActionInProgress = false;

        if (mdtErrorLog.Rows.Count > 0)
        {
          DialogResult oResult = MessageBox.Show(StringRes.CouldNotAddFilesViewList, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (oResult == DialogResult.Yes)
          {
            ShowErrorLog();
          }
        }

        // Re-selecting raises the selection events again so the current view can show the added
        // documents.
        ReSelectItem();
      }
      catch
      {
        // The flag is set only while the transaction is open: what the drop added is rolled back.
        if (mbActionInProgress)
        {
          moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
        }
        throw;
      }
      finally
      {
        mbActionInProgress = false;
        mfrmProgress.Hide();
      }
    }

    /// <summary>
    /// Handles drops without a shell file list: file contents described by file descriptors, or
    /// HTML or RTF content. The data is written to the local temp folder, and those files are then
    /// added to the target as HandleWindowsFileDragDrop adds dropped files.
    /// </summary>
    private void HandleOtherFileFormatsDragDrop(object sender, DragEventArgs e)
    {
      if (moDropHighlightNode == null)
      {
        return;
      }

      NavigationNode loNavNode = (NavigationNode)moDropHighlightNode.Tag;
      if (loNavNode.ItemTypeID == "itDocumentType")
      {
        if (moSDKWrapper.EntitiesWithRequiredFields.Contains(Convert.ToInt32(loNavNode.ID)))
        {
          string sMessage = StringRes.CannotAddFilesToDocumentType1;
          MessageBox.Show(Global.R1(sMessage, new object[] { loNavNode.NodeCaption }), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }
      }

      // OleDataObject reads formats that the plain IDataObject does not expose, such as file
      // contents as streams.
      OleDataObject odo = new OleDataObject(e.Data);

      string[] aPaths = new string[0];

      mfrmProgress.Text = "Determining file list...";
      mfrmProgress.Value = 0;
      // The maximum is set inside each branch, once the number of items is known.
      mfrmProgress.Show();
      Application.DoEvents();

      try
      { 
        // Used when the drop has no shell file list. Virtual files, for example mail attachments,
        // are written to the local temp folder and then added like dropped files.
        if (!odo.GetDataPresent(CF_HDROP))
        {
          if (odo.GetDataPresent(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORW.Name))
          {
            // Descriptors give the file names, and the contents format gives one stream per file
            // in the same order, so index i pairs a name with its data.
            aPaths = (string[])odo.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORW.Name);
            this.mfrmProgress.Max = aPaths.Length;
            MemoryStream[] aMeta = (MemoryStream[])odo.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILECONTENTS.Name);

            for (int i = 0; i < aPaths.Length; i++)
            {
              // Each descriptor name goes through GetLocalTempFilePath, which rejects names that
              // would point outside the temp folder.
              string sFilePath = GetLocalTempFilePath(aPaths[i]);

              MemoryStream loMemoryStream = aMeta[i];

              // File.Create overwrites any file already at the path.
              FileStream loFileStream = File.Create(sFilePath);
              loMemoryStream.WriteTo(loFileStream);
              loFileStream.Close();
              aPaths[i] = sFilePath;
              mfrmProgress.Value += 1;
              Application.DoEvents();
            }
          }
          else if (odo.GetDataPresent(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORA.Name))
          {
            // The ANSI descriptor format is used when the Unicode one is absent; the handling is
            // otherwise the same.
            aPaths = (string[])odo.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORA.Name);
            this.mfrmProgress.Max = aPaths.Length;

            MemoryStream[] aMeta = (MemoryStream[])odo.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILECONTENTS.Name);

            for (int i = 0; i < aPaths.Length; i++)
            {
              string sFilePath = GetLocalTempFilePath(aPaths[i]);

              MemoryStream loMemoryStream = aMeta[i];

              FileStream loFileStream = File.Create(sFilePath);
              loMemoryStream.WriteTo(loFileStream);
              loFileStream.Close();
              aPaths[i] = sFilePath;
              mfrmProgress.Value += 1;
              Application.DoEvents();
            }
          }
          else if (e.Data.GetDataPresent(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_HTML.Name))
          {
            MemoryStream[] aMeta = (MemoryStream[])odo.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_HTML.Name);
            aPaths = new string[aMeta.Length];
            this.mfrmProgress.Max = aPaths.Length;

            for (int i = 0; i < aMeta.Length; i++)
            {
              // HTML and RTF content has no file name, so numbered names are used. The same names
              // are reused on every drop and File.Create overwrites them.
              string sFilePath = Global.LocalTempFolder + "\\" + "untitled" + i.ToString() + ".html";

              MemoryStream loMemoryStream = aMeta[i];

              FileStream loFileStream = File.Create(sFilePath);
              loMemoryStream.WriteTo(loFileStream);
              loFileStream.Close();
              aPaths[i] = sFilePath;
              mfrmProgress.Value += 1;
              Application.DoEvents();
            }
          }
          else if (e.Data.GetDataPresent(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_RTFTEXT.Name))
          {
            MemoryStream[] aMeta = (MemoryStream[])odo.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_RTFTEXT.Name);
            aPaths = new string[aMeta.Length];
            this.mfrmProgress.Max = aPaths.Length;

            for (int i = 0; i < aMeta.Length; i++)
            {
              string sFilePath = Global.LocalTempFolder + "\\" + "untitled" + i.ToString() + ".rtf";

              MemoryStream loMemoryStream = aMeta[i];

              FileStream loFileStream = File.Create(sFilePath);
              loMemoryStream.WriteTo(loFileStream);
              loFileStream.Close();
              aPaths[i] = sFilePath;
              mfrmProgress.Value += 1;
              Application.DoEvents();
            }
          }

        }

        // Reached with no paths when the data carries a shell file list or none of the recognized
        // formats.
        if (aPaths.Length == 0)
        {
          MessageBox.Show("No files found.", Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }

        mdtErrorLog.Rows.Clear();
        mfrmProgress.Text = "Adding files...";
        mfrmProgress.Value = 0;
        mfrmProgress.Max = aPaths.Length;

        Application.DoEvents();
        mbCancelAction = false;
        mbActionInProgress = true;

        moSDKWrapper.BeginTransaction();

        if (loNavNode.ItemTypeID == "itDocumentType")
        {
          int iTypeID = Convert.ToInt32(loNavNode.ID);
          AddPathsToDB(aPaths, iTypeID);
        }
        else if (loNavNode.ItemTypeID == "itFolder")
        {
          AddPathToVirtualFolder(aPaths, moDropHighlightNode);
        }
        else if (loNavNode.ItemTypeID == "itTag")
        {
          AddPathToTag(aPaths, loNavNode.NodeCaption);
        }
        else if (loNavNode.ContentItemTypeID == "itDocument")
        {
          AddPathsToDB(aPaths, 2);
        }

        moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);

        mbActionInProgress = false;

        if (mdtErrorLog.Rows.Count > 0)
        {
          DialogResult oResult = MessageBox.Show(StringRes.CouldNotAddFilesViewList, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (oResult == DialogResult.Yes)
          {
            ShowErrorLog();
          }
        }

        ReSelectItem();
      }
      catch
      {
        // The flag is set only while the transaction is open: what the drop added is rolled back.
        if (mbActionInProgress)
        {
          moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
        }
        throw;
      }
      finally
      {
        mbActionInProgress = false;
        mfrmProgress.Hide();
      }
    }

    /// <summary>
    /// Shows the failures collected in mdtErrorLog in a modal dialog.
    /// </summary>
    private void ShowErrorLog()
    {
      frmErrorLog gofrmErrorLog = new frmErrorLog(mdtErrorLog);
      gofrmErrorLog.ShowDialog();
    }

    private static string GetLocalTempFilePath(string psFileName)
    {
      string sFilePath = Global.LocalTempFolder + "\\" + psFileName;
      // The base ends with a separator, so a sibling folder whose name begins with the temp
      // folder's name does not pass the prefix test. For a temp folder C:\T, the path C:\T2\a.txt
      // fails while C:\T\a.txt passes.
      string sBaseFolder = Path.GetFullPath(Global.LocalTempFolder + "\\");
      string sFullPath = Path.GetFullPath(sFilePath);
      // The full path must lie inside the temp folder and must not be the folder itself. For
      // example, a name such as "..\x.txt" resolves outside it and throws ArgumentException.
      if (!sFullPath.StartsWith(sBaseFolder, StringComparison.OrdinalIgnoreCase) || sFullPath.Length == sBaseFolder.Length)
      {
        throw new ArgumentException("Invalid file name: " + psFileName);
      }
      return sFilePath;
    }

    #endregion

    #region METHODS: TOOLBAR ACTIONS

    private void DoNewFolder()
    {
      // create a new folder at root level
      UltraTreeNode loRootTreeNode = mutreeNavigation.ActiveNode;
      // The active node is a folders root (New Folder is offered on those only; a folder's menu
      // has Create Sub Folder), and index 0 its placeholder.
      // Selecting it starts the inline create through AfterSelect.
      loRootTreeNode.Nodes[0].Selected = true;
    }

    /// <summary>
    /// Adds a new, unsaved folder node under the selected folder and starts editing its name.
    /// ValidateLabelEdit creates the folder on the server when the edit is confirmed, and
    /// AfterLabelEdit removes the node if that fails. A node must be selected.
    /// </summary>
    private void DoCreateSubFolder()
    {
      UltraTreeNode loParentTreeNode = mutreeNavigation.SelectedNodes[0];
      NavigationNode loParentNavNode = (NavigationNode)loParentTreeNode.Tag;
      // Expanding it first lets BeforeExpand load the sub folders that the new name is checked against.
      loParentTreeNode.Expanded = true;

      // BeforeLabelEdit copies this text into the node when editing starts and then clears the
      // field. It must be set before BeginEdit is called.
      msCreateNewNodeText = GenerateNewFolderName(loParentTreeNode, string.Empty);

      bool blIsPrivate = !IsRootFolderPublic(loParentTreeNode);
      // Builds the node with the ID -1 so that ValidateLabelEdit knows to create the folder on the
      // server when the edit is confirmed, instead of renaming it.
      UltraTreeNode loNewNode = CreateVirtualFolderTreeNode(-1, string.Empty, blIsPrivate);
      // New subfolders sort their own children ascending, like folders loaded by
      // FillVirtualFolders.
      loNewNode.Nodes.Override.Sort = SortType.Ascending;
      loParentTreeNode.Nodes.Add(loNewNode);
      loNewNode.Selected = true;
      mutreeNavigation.ActiveNode = loNewNode;
      loNewNode.BeginEdit();
    }

    /// <summary>
    /// Starts an inline rename of the first selected node, only when moSelectedNavNode is a folder.
    /// ValidateLabelEdit checks the new name and sends it to the server.
    /// </summary>
    private void DoRename()
    {
      if (moSelectedNavNode.ItemTypeID == "itFolder")
      {
        mutreeNavigation.SelectedNodes[0].BeginEdit();
      }
    }

    private void DoRefresh()
    {
      // The node is collapsed and its children cleared, keeping any placeholder, then expanded
      // again so BeforeExpand reloads them from the server.
      if (mutreeNavigation.ActiveNode != null)
      {
        mutreeNavigation.ActiveNode.Expanded = false;
        // DoEvents lets the collapse finish before the children are removed.
        Application.DoEvents();
        RemoveChildNodes(mutreeNavigation.ActiveNode, true);
        mutreeNavigation.ActiveNode.Expanded = true;
      }
    }

    /// <summary>
    /// Adds dropped paths as documents of type piDocumentTypeCode, inside the caller's transaction,
    /// walking directories files first and then subdirectories. Unlike the folder and tag walks,
    /// hidden files are added too, and no folder or tag link is made.
    /// </summary>
    private void AddPathsToDB(string[] paPaths, int piDocumentTypeCode)
    {
      foreach (string sCurrPath in paPaths)
      {
        if (mbCancelAction)
        {
          return;
        }

        if (Global.IsPathFolder(sCurrPath))
        {
          string[] aFiles;
          aFiles = Directory.GetFiles(sCurrPath);
          if (aFiles.Length > 0)
          {
            AddPathsToDB(aFiles, piDocumentTypeCode);
          }
          aFiles = Directory.GetDirectories(sCurrPath);
          if (aFiles.Length > 0)
          {
            AddPathsToDB(aFiles, piDocumentTypeCode);
          }
        }
        else
        {
          try
          {
            moSDKWrapper.AddDocument(sCurrPath, piDocumentTypeCode, "disk");
          }
          catch (Exception e)
          {
            string[] asRow = new string[] { sCurrPath, e.Message };
            mdtErrorLog.Rows.Add(asRow);
          }
                    
          // Failed files still advance progress, so the bar reaches the GetFileCount total.
          mfrmProgress.Value = mfrmProgress.Value + 1;
          Application.DoEvents();
        }

        if (mbCancelAction)
        {
          return;
        }
      }
    }

    private void DoCreateNewTag()
    {
      // The tag placeholder is the first child of the selected tag's parent.
      UltraTreeNode loCreateNewNode = mutreeNavigation.SelectedNodes[0].Parent.Nodes[0];
      // InitializeCreateNew starts the edit with the new-tag text, and ValidateLabelEdit then
      // creates the tag.
      InitializeCreateNew(loCreateNewNode);
    }

    #endregion

    #region METHODS: UTILITY ROUTINES

    /// <summary>
    /// The two string columns match the path-and-message rows that the add methods write.
    /// </summary>
    private void InitializeErrorLogDataTable()
    {
      mdtErrorLog = new DataTable("Error-Log");
      mdtErrorLog.Columns.Add("File Name", typeof(string));
      mdtErrorLog.Columns.Add("Reason", typeof(string));
    }

    /// <summary>
    /// Counts the files a drop will add: one for each plain path, and for a directory every file
    /// below it at any depth. For example, a file plus a directory holding 2 files and a subfolder
    /// with 1 file gives 4.
    /// </summary>
    private int GetFileCount(string[] paPaths)
    {
      int iCount = 0;
 
      string[] aFiles;
      foreach(string sCurrPath in paPaths)
      {
        if (Global.IsPathFolder(sCurrPath))
        {
          // The total includes files in every subdirectory, hidden ones too, to match the progress
          // steps counted by the recursive add methods.
          aFiles = Directory.GetFiles(sCurrPath, "*", SearchOption.AllDirectories);
          iCount += aFiles.Length;
        }
        else
        {
          iCount += 1;
        }
        // The progress value here moves once for each top-level path, matching the maximum of
        // aPaths.Length set by the caller.
        mfrmProgress.Value = mfrmProgress.Value + 1;
        Application.DoEvents();
      }

      return iCount;
    }

    /// <summary>
    /// Builds the backslash path of NavigationNode IDs from the top-level node down to poTreeNode
    /// by recursing to the parent first. Top-level entries are metadata IDs and deeper ones are
    /// usually numeric, for example niPublicFolders\7\19.
    /// </summary>
    private string GetNodePath(UltraTreeNode poTreeNode)
    {
      string sPath = string.Empty;

      if (poTreeNode.Parent != null)
      {
        sPath = GetNodePath(poTreeNode.Parent);
      }

      NavigationNode oNavNode = (NavigationNode)poTreeNode.Tag;
      if(string.IsNullOrEmpty(sPath))
      {
        sPath = oNavNode.ID;
      }
      else
      {
        sPath = sPath + "\\" + oNavNode.ID;
      }

      return sPath;
    }

    /// <summary>
    /// Sets the public labels on the folder and on every document it holds, then does the same for
    /// each subfolder, one level at a time.
    /// </summary>
    private void MakeFolderandFilesPublic(int piFolderID)
    {
      // The folder itself gets both public labels with the code 3, the same calls
      // AddNewVirtualFolderNode makes for a new public folder.
      moSDKWrapper.SetSecurityLabel(SystemDefinedSecurityLabels.PublicFolders, 3, piFolderID);
      moSDKWrapper.SetContentSecurityabel(SystemDefinedSecurityLabels.PublicDocuments, 3, piFolderID);

      CVirtualFolder loChildFolder = moSDKWrapper.GetFolder(piFolderID);
      CDocumentList loChildfolderDocuments = loChildFolder.LinkedDocuments;
      if (loChildfolderDocuments.Count > 0)
      {
        for (int j = 0; j < loChildfolderDocuments.Count; j++)
        {
          IDocument loChildFolderDoc = (IDocument)loChildfolderDocuments.Item(j);
          // Each linked document gets the folder label with its own document type code and OID.
          moSDKWrapper.SetSecurityLabel(SystemDefinedSecurityLabels.PublicFolders, loChildFolderDoc.DocumentTypeCode.Value, loChildFolderDoc.OID);
        }
      }

      if (loChildFolder.HasChildrens)
      {
        CVirtualFolders loSubChildFolders = loChildFolder.SubFolders;
        if (loSubChildFolders.Count > 0)
        {
          for (int k = 0; k < loSubChildFolders.Count; k++)
          {
            CVirtualFolder loSubChildFolder = loSubChildFolders.Item(k);
            // One call is made per subfolder, so the recursion depth follows the depth of the
            // folder tree.
            MakeFolderandFilesPublic(loSubChildFolder.OID);
          }
        }
      }
    }
    #endregion

    #region INTERNAL CONTROL EVENTS

    void muebExplorerBar_SelectedGroupChanging(object sender, CancelableGroupEventArgs e)
    {
      try
      {
        muebExplorerBar.BeginUpdate();

        e.Cancel = false;
        // The single tree panel moves between group containers. It is detached here and attached
        // to the new group in SelectedGroupChanged.
        e.Group.Container.Controls.Remove(moTreePanel);
        muebExplorerBar.EndUpdate();
      }
      catch (Exception loEx)
      {
        lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loLanromexEx);
      }
    }

    void muebExplorerBar_SelectedGroupChanged(object sender, GroupEventArgs e)
    {
      try
      {
        muebExplorerBar.BeginUpdate();

        // The bar group key is the navigation group ID, as set in PaintNavigationGroups.
        moSelectedNavGroup = moNavGroups[e.Group.Key];
        PaintNavigationItems(moSelectedNavGroup);

        e.Group.Container.Controls.Add(moTreePanel);
        muebExplorerBar.EndUpdate();

        // The first group selects the user's default node. Other groups select moDefaultTreeNode,
        // which PaintNavigationItems sets from the group's DefaultNavItem. If no item matched,
        // that field is null and no node is selected.
        if (e.Group.Index == 0)
        {
          SelectDefaultNavigationNode();            
        }
        else
        {
          mutreeNavigation.SelectedNodes.Clear();
          if (moDefaultTreeNode != null)
          {
            moDefaultTreeNode.Selected = true;
            mutreeNavigation.ActiveNode = moDefaultTreeNode;
          }
        }
      }
      catch (Exception loEx)
      {
        lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loLanromexEx);
      }
    }
    
    /// <summary>
    /// Fills a node's children on demand just before it opens.
    /// </summary>
    private void mutreeNavigation_BeforeExpand(object sender, CancelableNodeEventArgs e)
    {
      UltraTreeNode loTreeNode = e.TreeNode;
      // Expansion is allowed by default, and only a cancelling ItemExpanding subscriber stops it.
      // Nodes that are not SmartDynamic expand without any fill.
      e.Cancel = false;

      EventHandler<NavigationItemBeforeExpandEventArgs> loEffectedHandler = ItemExpanding;
      NavigationNode loNavigationNode = (NavigationNode)loTreeNode.Tag;

      // Children are filled lazily, and only while the node has at most one child. One child may
      // be the "Create New" placeholder that a tag or folder list keeps at index 0, so "<= 1"
      // still counts as not yet loaded.
      if (loTreeNode.Nodes.Count <= 1)
      {
        switch (loNavigationNode.NodeType)
        {
          case NavigationItemNodeType.SmartDynamic :
            e.Cancel = false;
            // The fill runs only when a subscriber exists for ItemExpanding and does not cancel
            // it. If nobody subscribes, special nodes expand with no children loaded.
            if (loEffectedHandler != null)
            {
              NavigationItemBeforeExpandEventArgs loEx = new NavigationItemBeforeExpandEventArgs(loNavigationNode, 0);
              loEffectedHandler(this, loEx);
              if (!loEx.Cancel)
              {
                if (loNavigationNode.ChildItemTypeID == "itFolder")
                {
                  FillVirtualFolders(loTreeNode, loNavigationNode);
                }
                else if (loNavigationNode.ChildItemTypeID == "itTag")
                {
                  FillTags(loTreeNode, loNavigationNode);
                  loTreeNode.Override.Sort = SortType.Ascending;
                }
                else if (loNavigationNode.ChildItemTypeID == "itDocumentType")
                {
                  FillEntity(loTreeNode, loNavigationNode, EntityTypeEnum.esdkDocTypeID);
                }
                else if (loNavigationNode.ChildItemTypeID == "itStackType")
                {
                  FillEntity(loTreeNode, loNavigationNode, EntityTypeEnum.edocStackTypeID);
                }
                else if (loNavigationNode.ChildItemTypeID == "itQuery")
                {
                  //bring in list of saved custom searches
                  FillSavedQueryNodes(loTreeNode);
                }
              }
              // The subscriber's choice also decides whether the node expands.
              e.Cancel = loEx.Cancel;
            }
            break;
        }
      }
    }

    private void mutreeNavigation_AfterExpand(object sender, NodeEventArgs e)
    {

    }

    /// <summary>
    /// Lets ItemSelectionChanging veto a selection and stops view-only users from selecting a
    /// placeholder. Exceptions are shown as critical errors.
    /// </summary>
    private void mutreeNavigation_BeforeSelect(object sender, BeforeSelectEventArgs e)
    {
      try
      {
        // While AfterSelect is running, any further selection change it sets off is cancelled, so
        // the work does not run again inside itself.
        if (mbProcessingSelectChange)
        {
          e.Cancel = true;
          return;
        }
        e.Cancel = false;

        if (e.NewSelections.Count == 0)
        {
          return;
        }

        if (e.NewSelections[0].Tag == null)
        {
          return;
        }

        EventHandler<NavigationItemBeforeSelectEventArgs> loKVPHandler = ItemSelectionChanging;
        // With no subscriber the method ends here, so the selection goes ahead and the view-only
        // check below is not reached.
        if (loKVPHandler == null)
        {
          return;
        }

        NavigationNode loNavNode = (NavigationNode)e.NewSelections[0].Tag;
        NavigationItemBeforeSelectEventArgs loEx = new NavigationItemBeforeSelectEventArgs(loNavNode, 0);
        loKVPHandler(this, loEx);
        e.Cancel = loEx.Cancel;

        if (!loEx.Cancel)
        {
          // View-only users may not select the "Create New" placeholder, because selecting it
          // starts an edit.
          if (loNavNode.NodeType == NavigationItemNodeType.CreateNew)
          {
            if (Global.LoggedinUserIsViewOnly)
            {
              e.Cancel = true;
              return;
            }
          }
        }
      }
      catch (Exception loEx)
      {
        lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loLanromexEx);
      }
    }

    /// <summary>
    /// Records the newly selected node and raises ItemSelectionChanged, or starts an inline create
    /// when a placeholder is selected.
    /// </summary>
    private void mutreeNavigation_AfterSelect(object sender, SelectEventArgs e)
    {
      try
      {
        // Set first and cleared in finally, so every exit, including the early return, releases
        // the guard.
        mbProcessingSelectChange = true;
        if (e.NewSelections.Count == 0)
        {
          return;
        }

        NavigationNode loSelNavigationNode = (NavigationNode)e.NewSelections[0].Tag;
        // Selecting the placeholder starts an inline create and does not change the current item,
        // so moSelectedNavNode and the related item fields keep their previous values.
        if (loSelNavigationNode.NodeType == NavigationItemNodeType.CreateNew)
        {
          InitializeCreateNew(e.NewSelections[0]);
        }
        else
        {
          msSelectedItemID = loSelNavigationNode.ID;
          msSelectedItemTypeID = loSelNavigationNode.ItemTypeID;
          // The related item ID is filled only for folder and tag nodes, whose IDs are numeric
          // server IDs. Other item types leave it at 0.
          if (loSelNavigationNode.ItemTypeID != "itNone" 
            && loSelNavigationNode.ItemTypeID != "itStackType" 
            && loSelNavigationNode.ItemTypeID != "itDocumentType" 
            && loSelNavigationNode.ItemTypeID != "itQuery")
          {
            msSelectedRelatedItemTypeID = loSelNavigationNode.ItemTypeID;
            switch (msSelectedRelatedItemTypeID)
            {
              case "itFolder":
                miSelectedRelatedItemID = Convert.ToInt32(loSelNavigationNode.ID);
                break;
              case "itTag":
                miSelectedRelatedItemID = Convert.ToInt32(loSelNavigationNode.ID);
                break;
              default:
                miSelectedRelatedItemID = 0;
                break;
            }
          }
          else
          {
            msSelectedRelatedItemTypeID = string.Empty;
            miSelectedRelatedItemID = 0;
          }

          moSelectedNavNode = loSelNavigationNode;

          EventHandler<NavigationItemAfterSelectEventArgs> loKVPHandler = ItemSelectionChanged;
          if (loKVPHandler != null)
          {
            // Reports the node together with the group it belongs to.
            loKVPHandler(this, new NavigationItemAfterSelectEventArgs(loSelNavigationNode, moSelectedNavGroup.ID));
          }
        }
      }
      catch (Exception loEx)
      {
        lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loLanromexEx);
      }
      finally
      {
        mbProcessingSelectChange = false;
      }
    }

    private void mutreeNavigation_BeforeLabelEdit(object sender, CancelableNodeEventArgs e)
    {
      // The text is used once. Clearing it means a later F2 rename keeps the folder's current name
      // rather than a name suggested earlier.
      if (!string.IsNullOrEmpty(msCreateNewNodeText))
      {
        e.TreeNode.Text = msCreateNewNodeText;
        msCreateNewNodeText = string.Empty;
      }
    }

    /// <summary>
    /// Decides the outcome of an inline edit: creating from a placeholder, creating a new folder
    /// with ID -1, or renaming an existing folder. Setting Cancel with StayInEditMode keeps the
    /// editor open so the user can retry, and mbLabelEditValidated tells AfterLabelEdit whether to
    /// clean up. Edits of other node types are accepted unchanged.
    /// </summary>
    private void mutreeNavigation_ValidateLabelEdit(object sender, ValidateLabelEditEventArgs e)
    {
      e.Cancel = false;
      mbLabelEditValidated = true;

      UltraTree loTreeColl = (UltraTree)sender;

      NavigationNode loNavigationNode = (NavigationNode)e.Node.Tag;

      // A placeholder node that is edited creates a new folder or tag as a sibling. The
      // placeholder itself keeps its caption, which AfterLabelEdit puts back. If the create fails,
      // the editor stays open so the user can correct the name.
      if (loNavigationNode.NodeType == NavigationItemNodeType.CreateNew)
      {
        UltraTreeNode loNewNode = PerformCreateNew(e.Node.Parent, e.LabelEditText);
        if (loNewNode != null)
        {
          // Remembered so AfterLabelEdit can select it once the placeholder's caption is restored.
          moNewNodeAdded = loNewNode;
        }
        else
        {
          e.Cancel = true;
          e.StayInEditMode = true;
          mbLabelEditValidated = false;
        }
      }
      else if (loNavigationNode.ItemTypeID == "itFolder")
      {
        if (string.IsNullOrEmpty(e.LabelEditText))
        {
          // An empty name falls back to the text the node had when editing began.
          e.LabelEditText = e.OriginalText;
        }

        // ID -1 means a folder created in the tree with no server record yet. Its ID is replaced
        // with the new server ID once AddNewVirtualFolderNode returns a positive value.
        int iFolderID = Convert.ToInt32(loNavigationNode.ID);
        if (iFolderID == -1)
        {
          if (FolderNameExists(e.Node.Parent, e.LabelEditText))
          {
            MessageBox.Show(StringRes.FolderExists, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            e.Cancel = true;
            e.StayInEditMode = true;
            mbLabelEditValidated = false;
            return;
          }

          int iNewFolderID = AddNewVirtualFolderNode(e.Node.Parent, (NavigationNode)e.Node.Parent.Tag, e.LabelEditText);
          if (iNewFolderID > 0)
          {
            loNavigationNode.ID = iNewFolderID.ToString();
            e.Node.Tag = loNavigationNode;
            // The new node was selected with ID -1; the selection's copy takes the new ID too.
            if (e.Node.Selected)
            {
              moSelectedNavNode = loNavigationNode;
              miSelectedRelatedItemID = iNewFolderID;
            }
          }
          else
          {
            e.Cancel = true;
            e.StayInEditMode = true;
            mbLabelEditValidated = false; 
          }
        }
        else
        {
          // A rename that changes only letter case, or nothing at all, is dropped without calling
          // the server, because name comparisons here ignore case.
          if (string.Compare(e.OriginalText, e.LabelEditText, true) == 0)
          {
            e.Cancel = true;
            e.StayInEditMode = false;
            return;
          }
          else
          {
            if (!RenameVirtualFolder(Convert.ToInt32(loNavigationNode.ID), e.LabelEditText))
            {
              e.Cancel = true;
              e.StayInEditMode = true;
              return;
            }
            else
            {
              // After a successful rename the node is moved to keep the sibling list in
              // alphabetical order.
              int iInsertPosition = GetFolderInsertPosition(e.LabelEditText, e.Node.Parent);
              e.Node.Reposition(e.Node.ParentNodesCollection, iInsertPosition);
            }
          }
        }
      }
    }

    /// <summary>
    /// Cleans up after an edit: a placeholder gets its caption back and the node it created is
    /// selected, while a failed new-folder edit is removed. mbLabelEditValidated is then reset for
    /// the next edit.
    /// </summary>
    private void mutreeNavigation_AfterLabelEdit(object sender, NodeEventArgs e)
    {
      try
      {
        UltraTree loTreeCol = (UltraTree)sender;
        NavigationNode oNavNode = (NavigationNode)e.TreeNode.Tag;
        if (oNavNode.NodeType == NavigationItemNodeType.CreateNew)
        {
          // Restores the placeholder caption from metadata, replacing the text the user typed.
          e.TreeNode.Text = moMetaDataMgr.NavigationItemMetaDataCollection["niCreateNew"].Caption;

          if (moNewNodeAdded != null && mbLabelEditValidated)
          {
            moNewNodeAdded.Selected = true;
            mutreeNavigation.ActiveNode = moNewNodeAdded;
          }
        }
        else
        {
          // A failed edit on a new folder with ID -1 leaves an unsaved node behind. It is removed
          // here and the parent is selected.
          if (!mbLabelEditValidated)
          {
            // The parent is selected before the removal so the selection never points at a removed
            // node.
            e.TreeNode.Parent.Selected = true;
            mutreeNavigation.ActiveNode = e.TreeNode.Parent;
            e.TreeNode.Remove();
          }
        }
        mbLabelEditValidated = true;
      }
      catch (Exception loEx)
      {
        lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx.InnerException, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loLanromexEx);
      }
    }

    /// <summary>
    /// Handles keys on the tree while a node is selected. F2 renames through DoRename and
    /// suppresses the key so the tree does not also process it.
    /// </summary>
    private void mutreeNavigation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (mutreeNavigation.SelectedNodes.Count == 0)
      {
        return;
      }

      if (mutreeNavigation.SelectedNodes[0] == null)
      {
        return;
      }

      switch (e.KeyCode)
      {
        case Keys.F2:
          DoRename();
          e.SuppressKeyPress = true;          
          break;

        case Keys.Delete:
          if (moSelectedNavNode.ItemTypeID == "itFolder")
          {
            return;
          }
          else if (moSelectedNavNode.ItemTypeID == "itTag")
          {
            return;
          }
          break;
      }
    }

    /// <summary>
    /// On a right-click, selects the node under the mouse where appropriate and sets the context
    /// menu for its kind.
    /// </summary>
    private void mutreeNavigation_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
			{
        UltraTreeNode loTreeNodeUnderMouse;
				// e.Location is already in tree coordinates here, unlike the screen coordinates of
				// drag events.
				loTreeNodeUnderMouse = this.mutreeNavigation.GetNodeFromPoint(e.Location);
				if (loTreeNodeUnderMouse == null)
				{
					return;
				}
        NavigationNode loSelNode = (NavigationNode)loTreeNodeUnderMouse.Tag;
        // Group nodes with no content get only an active node and no selection, so a right-click
        // does not change the view. Content nodes are selected before their context menu opens.
        if (loSelNode.ContentItemTypeID == "itNone")
        {
          mutreeNavigation.SelectedNodes.Clear();
          mutreeNavigation.ActiveNode = loTreeNodeUnderMouse;
        }
        else
        {
          if (!loTreeNodeUnderMouse.Selected)
          {
            loTreeNodeUnderMouse.Selected = true;
            mutreeNavigation.ActiveNode = loTreeNodeUnderMouse;
          }
        }

        // Set even for group nodes that got no selection, so the later type checks in DoRename and
        // KeyDown see the clicked node.
        moSelectedNavNode = loSelNode;

        if (moMainToolbarController != null)
        {
          // The folder roots: niFolders, or the private and public roots of the editions that have them.
          if (loSelNode.ID == "niFolders" || loSelNode.ID == "niPrivateFolders" || loSelNode.ID == "niPublicFolders")
          {
            moMainToolbarController.SetContextMenu(mutreeNavigation, "alContextVirtualFolder");
          }
          else if (loSelNode.ItemTypeID == "itFolder")
          {
            moMainToolbarController.SetContextMenu(mutreeNavigation, "alContextVirtualFolderNode");
          }
          else if (loSelNode.ItemTypeID == "itTag")
          {
            moMainToolbarController.SetContextMenu(mutreeNavigation, "alContextTagNode");
          }
          else
          {
            moMainToolbarController.ResetContextMenu(mutreeNavigation);
          }
        } 
			}
    }

    private void mutreeNavigation_MouseUp(object sender, MouseEventArgs e)
    {

    }

    private void mutreeNavigation_MouseDoubleClick(object sender, MouseEventArgs e)
    {
			if (mutreeNavigation.ActiveNode != null)
			{
        UltraTreeNode loTreeNode = mutreeNavigation.ActiveNode;
        NavigationNode loSelectedNavigationNode = (NavigationNode)loTreeNode.Tag;
        // A double-click on a collapsed node clears its loaded children, so the expansion that
        // follows loads them again.
        if (!loTreeNode.Expanded)
        {
          // Roots keep their placeholder; folder nodes have none, so all of their children are
          // removed.
          if (loSelectedNavigationNode.NodeType == NavigationItemNodeType.SmartDynamic && loSelectedNavigationNode.ItemTypeID == "itNone")
          {
            RemoveChildNodes(loTreeNode, true);              
          }
          else if (moSelectedNavNode.ItemTypeID == "itFolder")
          {
            RemoveChildNodes(loTreeNode, false);
          }
        }
			}
    }

    /// <summary>
    /// Starts a drag only for folder nodes and passes the tree node itself as the data;
    /// HandleTreeNodeDragOver and HandleTreeNodeDragDrop read it back by type.
    /// </summary>
    private void mutreeNavigation_SelectionDragStart(object sender, EventArgs e)
    {
      if (mutreeNavigation.SelectedNodes.Count == 0)
      {
        return;
      }

      NavigationNode loSelNavigationNode = (NavigationNode)mutreeNavigation.SelectedNodes[0].Tag;
      if (loSelNavigationNode.ItemTypeID == "itFolder")
      {
        this.mutreeNavigation.DoDragDrop(mutreeNavigation.SelectedNodes[0], DragDropEffects.Move);
      }
    }

    /// <summary>
    /// Picks the effect by data type, testing tree nodes, then grid item bundles, then Explorer
    /// file lists; anything else is tried as another OLE format.
    /// </summary>
    private void mutreeNavigation_DragOver(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(typeof(UltraTreeNode)))
      {
        e.Effect = HandleTreeNodeDragOver(sender, e);
      }
      else if (e.Data.GetDataPresent(typeof(ItemBundle)))
      {
        e.Effect = HandleGridRowDragOver(sender, e);
      }
      else if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        e.Effect = HandleWindowsFileDragOver(sender, e);
      }
      else
      {
        e.Effect = HandleOtherFormatsDragOver(sender, e);
      }
    }

    /// <summary>
    /// Dispatches the drop in the same order as DragOver. Errors from any handler, including those
    /// rethrown by the file drops, are shown as critical errors, and the highlight is cleared
    /// afterwards.
    /// </summary>
    private void mutreeNavigation_DragDrop(object sender, DragEventArgs e)
    {
      try
      {
        if (e.Data.GetDataPresent(typeof(UltraTreeNode)))
        {
          HandleTreeNodeDragDrop(sender, e);
        }
        else if (e.Data.GetDataPresent(typeof(ItemBundle)))
        {
          HandleGridRowDragDrop(sender, e);
        }
        else if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
          HandleWindowsFileDragDrop(sender, e);
        }
        else 
        {
          HandleOtherFileFormatsDragDrop(sender, e);
        }
      }
      catch (Exception loEx)
      {
        lanromexException loLanromexEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, ErrorLevel.Critical);
        ErrorDisplay.ShowError(loLanromexEx);
      }
      finally
      {
        moDropHighlightNode.Override.NodeAppearance.ForeColor = SystemColors.ControlText;
        moDropHighlightNode.Override.NodeAppearance.BackColor = SystemColors.Window;
        moDropHighlightNode = null;
      }
    }

    /// <summary>
    /// Runs toolbar and context menu actions. Refresh and Refresh Node both reload the active node,
    /// and unknown action IDs are ignored.
    /// </summary>
    private void moMainToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
    {
      switch (e.ActionID)
      {
        case "acNewFolder":
          DoNewFolder();
          break;
        case "acCreateSubFolder":
          DoCreateSubFolder();
          break;
        case "acRenameFolder":
          DoRename();
          break;
        case "acRefresh":
        case "acRefreshNode":
          DoRefresh();
          break;
        case "acCreateNewTag":
          DoCreateNewTag();
          break;
      }
    }

    /// <summary>
    /// Resets the tree's context menu after a menu closes, so the next right-click sets it again
    /// for the node clicked.
    /// </summary>
    private void moMainToolbarController_AfterContextMenuClose(object sender, System.EventArgs e)
    {
      moMainToolbarController.ResetContextMenu(this.mutreeNavigation);
    }

    void mfrmProgress_ProgressClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The progress form cannot be closed while a batch is running. The user has to use Cancel,
      // which sets mbCancelAction, and the loops check it between items.
      e.Cancel = mbActionInProgress;
    }

    /// <summary>
    /// Only raises the flag; each batch loop stops at its next check and commits the work already
    /// done.
    /// </summary>
    private void mfrmProgress_CancelClicked(object sender, System.EventArgs e)
    {
      mbCancelAction = true;
    }
    #endregion // Event Handlers
  }
  #endregion // End of Class NavigationController
}
