/*
 * Drives a modal dialog for choosing a virtual folder, creating child folders and finding folders
 * by search. Initialize must run first, because it builds the form, keeps its tree and wires every
 * tree and search event; Load then adds the root nodes and ShowDialog reads the result. Child
 * nodes are loaded from the SDK only when a node is first filled or expanded, and each node's Key
 * is its folder OID as text so a search path can be walked node by node. A new folder starts as a
 * tree node tagged -1, and the label-edit handlers either create it through the SDK or remove it.
 * The fields msNewFolderName and mbLabelEditValidated carry state from one edit handler to the
 * next.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using idms20;
using RENRATO.DMS;
using System.Drawing;

namespace RENRATO.DMS.UtilityDialogs
{
  public class BrowseForVirtualFolder
  {

    private SDKWrapper moSDKWrapper = null;
    /// <summary>
    /// Search hits as backslash-joined paths: a root key first, then folder OIDs from the outermost
    /// ancestor down to the hit, e.g. "-2\12\34".
    /// </summary>
    private List<string> moSearchResults = null;
    private frmBrowseForVirtualFolder mfrmBrowseForVirtualFolder = null;
    private UltraTree mutrvFolders = null;
    private UIEntityItem moSelectedItem;
    /// <summary>
    /// True while the next search-button click must run a new search rather than step to the next
    /// hit; cleared only after a search locates its first hit.
    /// </summary>
    private bool mbFindFirst;
    /// <summary>
    /// Position in moSearchResults of the hit to show; FindFolderInTree wraps it back to 0 once it
    /// passes the end.
    /// </summary>
    private Int32 miCurrentFindIndex = 0;
    /// <summary>
    /// Default name computed by CreateSubFolder and shown by BeforeLabelEdit in a new node;
    /// AfterLabelEdit clears it.
    /// </summary>
    private string msNewFolderName = string.Empty;
    /// <summary>
    /// Set by ValidateLabelEdit when an edit stands; AfterLabelEdit removes the edited node
    /// whenever it is still false.
    /// </summary>
    private bool mbLabelEditValidated = false;

   
    public BrowseForVirtualFolder()
    {
      
    }

    /// <summary>
    /// Null until ShowDialog returns OK with a node selected.
    /// </summary>
    public UIEntityItem SelectedFolder 
    {
      get { return moSelectedItem; }
    }

    /// <summary>
    /// Calling this again builds a new form and resets the search state, but the SDK wrapper is
    /// only stored, not checked.
    /// </summary>
    public void Initialize(RENRATO.DMS.SDK.SDKWrapper  poSDKWrapper)
    {
      moSDKWrapper = poSDKWrapper;
      moSearchResults = new List<string>();
      mbFindFirst = true;
      miCurrentFindIndex = 0;
      mfrmBrowseForVirtualFolder = new frmBrowseForVirtualFolder();
      mutrvFolders = mfrmBrowseForVirtualFolder.utrvFolders;
      mutrvFolders.DrawFilter = new CustomExpansionIndicator();
      mutrvFolders.BeforeExpand += new BeforeNodeChangedEventHandler(mutrvFolders_BeforeExpand);
      mutrvFolders.BeforeLabelEdit += new BeforeNodeChangedEventHandler(mutrvFolders_BeforeLabelEdit);
      mutrvFolders.ValidateLabelEdit += new ValidateLabelEditEventHandler(mutrvFolders_ValidateLabelEdit);
      mutrvFolders.AfterLabelEdit += new AfterNodeChangedEventHandler(mutrvFolders_AfterLabelEdit);
      mutrvFolders.AfterSelect += new AfterNodeSelectEventHandler(mutrvFolders_AfterSelect);
      // The first right-hand button of the search box serves as both Find and Find Next; its text
      // is switched by the search handlers.
      mfrmBrowseForVirtualFolder.utxtSearch.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSearch.png"];

      mfrmBrowseForVirtualFolder.utxtSearch.ValueChanged += new EventHandler(utxtSearch_ValueChanged);
      mfrmBrowseForVirtualFolder.utxtSearch.EditorButtonClick += new EditorButtonEventHandler(utxtSearch_EditorButtonClick);
      mfrmBrowseForVirtualFolder.ubtnCreateNew.Click += new EventHandler(ubtnCreateNew_Click);
    }

    /// <summary>
    /// Professional editions get one root keyed "0" and tagged 0 whose children are loaded at once.
    /// Enterprise editions get two roots keyed and tagged -1 (private) and -2 (public), loaded only
    /// when expanded. Any other edition adds no node. Errors are shown to the user and not
    /// rethrown.
    /// </summary>
    public void Load()
    {
      try
      {
        UltraTreeNode  loRootNode = null;
        //Add the Root Node.
        if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.ProfessionalPlus)
        {
          //Add the Root Node.
          loRootNode = mutrvFolders.Nodes.Add("0", "Folders");
          // Tag 0 keeps OK disabled while this root is selected and makes FillVirtualFolders ask
          // for top-level folders.
          loRootNode.Tag = 0;
          FontData loFontData = loRootNode.Override.NodeAppearance.FontData;
          loFontData.Bold = Infragistics.Win.DefaultableBoolean.True;
          loRootNode.Nodes.Override.Sort = SortType.Ascending;
          FillVirtualFolders(loRootNode, true);
          loRootNode.Expanded = true;
          loRootNode.Selected = true;
        }
        else if(Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
        {
          //Add the Root Node. Will contain two subfolders; Private & Public.
          loRootNode = mutrvFolders.Nodes.Add("-1", "Private Folders");
          loRootNode.Tag = -1;
          FontData loFontData = loRootNode.Override.NodeAppearance.FontData;
          loFontData.Bold = Infragistics.Win.DefaultableBoolean.True;
          loRootNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icPrivateFolder.png"];
          // Always showing the indicator lets a root be expanded before any child has been loaded.
          loRootNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
          loRootNode.Nodes.Override.Sort = SortType.Ascending;
          loRootNode.Expanded = true;
          loRootNode.Selected = true;

          //Add the Publc Node.
          loRootNode = mutrvFolders.Nodes.Add("-2", "Public Folders");
          loRootNode.Tag = -2;
          loFontData = loRootNode.Override.NodeAppearance.FontData;
          loFontData.Bold = Infragistics.Win.DefaultableBoolean.True;
          loRootNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icFolder.png"];
          loRootNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
          loRootNode.Nodes.Override.Sort = SortType.Ascending;
          loRootNode.Expanded = true;
        }
       
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    public DialogResult ShowDialog()
    {
      return ShowDialog(null);
    }

    /// <summary>
    /// OK with no selected node is turned into Cancel. Otherwise the first selected node's Tag
    /// becomes the folder ID, so choosing the Enterprise "Public Folders" root gives EntityItemID
    /// -2.
    /// </summary>
    public DialogResult ShowDialog(IWin32Window owner)
    {
      DialogResult liResult = mfrmBrowseForVirtualFolder.ShowDialog(owner);
      if (liResult == DialogResult.OK)
      {
        if (mutrvFolders.SelectedNodes.Count == 0)
        {
          liResult = DialogResult.Cancel;
        }
        else
        {
          moSelectedItem = new UIEntityItem();
          moSelectedItem.EntityItemID = Convert.ToInt32(mutrvFolders.SelectedNodes[0].Tag);
          moSelectedItem.EntityItemIDName = mutrvFolders.SelectedNodes[0].Text;
        }
      }

      return liResult;
    }

    /// <summary>
    /// Runs only for a node without children, so a loaded node is not queried again. Any Tag of 0
    /// or below asks for top-level folders (parent 0). Under -1 only folders whose DisplayMask is
    /// not 1 are kept, under -2 only those with DisplayMask 1, and under 0 all. Example: top-level
    /// masks 1, 0 and 2 put the first under Public and the other two under Private.
    /// </summary>
    private void FillVirtualFolders(UltraTreeNode poParentNode, bool pbFillRoot)
    {
      if (poParentNode.Nodes.Count > 0)
      {
        return;
      }
      bool lbPublicOnly = false;
      bool lbPrivateOnly = false;
      if (Convert.ToInt32(poParentNode.Tag) <= 0)
      {
        if (Convert.ToInt32(poParentNode.Tag) == -1)
        {
          lbPrivateOnly = true;
        }
        else if (Convert.ToInt32(poParentNode.Tag) == -2)
        {
          lbPublicOnly = true;
        }
      }
      CVirtualFolders loFolders = null;
      if (Convert.ToInt32(poParentNode.Tag) <= 0)
      {
        loFolders = moSDKWrapper.GetVirtualFolders(0);
      }
      else
      {
        loFolders = moSDKWrapper.GetVirtualFolders(Convert.ToInt32(poParentNode.Tag));
      }
      // A null collection leaves the node empty, so the next expansion queries the SDK again.
      if (loFolders == null)
      {
        return;
      }
     
      UltraTreeNode loNewNode = null;
      if (loFolders.Count > 0)
      {
        //Add the Folders.
        for (Int32 iCount = 0; iCount < loFolders.Count; iCount++)
        {
          CVirtualFolder  loFolder = loFolders.Item(iCount);
          if (lbPublicOnly)
          {
            if (loFolder.DisplayMask != 1)
            {
              continue; 
            }
          }
          if (lbPrivateOnly)
          {
            if (loFolder.DisplayMask == 1)
            {
              continue;
            }
          }
          loNewNode = new UltraTreeNode();
          loNewNode.Text = loFolder.Name;
          loNewNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icFolder.png"];
          loNewNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
          loNewNode.Nodes.Override.Sort = SortType.Ascending;
          // Tag holds the OID for SDK calls; the Key is the same OID as text so
          // LocateFolderFromPath can find the node by path part.
          loNewNode.Tag = loFolder.OID;

          loNewNode.Key = loFolder.OID.ToString();
          poParentNode.Nodes.Add(loNewNode);
        }
      }
    }

    /// <summary>
    /// Returns the new folder's ID, or 0 when the SDK raises lanromexException, which is shown
    /// first. EnterpriseCore marks the folder private, and every other edition passes vaNotset.
    /// Exceptions of other types are not caught here.
    /// </summary>
    private Int32 AddVirtualFolder(Int32 piParentFolderID,
                                  string psNewFolderName, 
                                  Int32 piDisplayMask)
    {
      Int32 liNewFolderID = 0;
      try
      {
        VirtualFolderAttributeEnum AttribEnum = VirtualFolderAttributeEnum.vaNotset;
        if (Global.AppEdition == Editions.EnterpriseCore)
        {
          AttribEnum = VirtualFolderAttributeEnum.EDMS_PRIVATE_FOLDER;
        }
        liNewFolderID = moSDKWrapper.AddVirtualFolder(piParentFolderID,
                                                      psNewFolderName,
                                                      piDisplayMask,
                                                      AttribEnum);
        return liNewFolderID;
      }
      catch (lanromexException lanromexEx)
      {
        ErrorDisplay.ShowError(lanromexEx);
        return liNewFolderID;
      }
    }

    /// <summary>
    /// Returns the SDK's result, or false after showing a lanromexException.
    /// </summary>
    private bool RenameVirtualFolder(Int32 piFolderID, 
                                    string psNewFolderName)
    {
      bool lbRenamed = false;
      try
      {
        lbRenamed = moSDKWrapper.RenameFolder(piFolderID,
                                              psNewFolderName);
        return lbRenamed;
      }
      catch (lanromexException lanromexEx)
      {
        ErrorDisplay.ShowError(lanromexEx);
        return lbRenamed;
      }
    }

    private void ResetFolderPathCollection()
    {
    }

    /// <summary>
    /// The old hits are cleared first, so a search that finds nothing leaves FindFolderInTree
    /// nothing to show. Returns false for a null or empty result.
    /// </summary>
    private bool GetSearchResults(string psSearchTerm)
    {
      moSearchResults.Clear();
      CVirtualFolders loFolders = moSDKWrapper.SearchFolder(psSearchTerm);
      if (loFolders == null)
      {
        return false;
      }
      if (loFolders.Count == 0)
      {
        return false;
      }

      String lsVirtualFolderPath = String.Empty;
      foreach(CVirtualFolder loFolder in loFolders)
      {
        lsVirtualFolderPath = GetSDKVirtualFolderPath(loFolder);
        moSearchResults.Add(lsVirtualFolderPath);
      }
      return true;
    }

    /// <summary>
    /// Builds a search path by following Parent proxies upward, loading each parent with GetFolder
    /// and putting its OID in front. Example: folder 34 whose parent 12 has no parent and
    /// DisplayMask 1 gives "-2\12\34" in Enterprise editions and "0\12\34" otherwise.
    /// </summary>
    private string GetSDKVirtualFolderPath(CVirtualFolder poVirtualFolder)
    {
      string lsFolderPath = poVirtualFolder.OID.ToString();
      CVirtualFolder loCVirtualFolder = null;
      CEntityProxy loProxy = null;
      // A folder with no parent proxy takes its root from its own DisplayMask in the Enterprise
      // editions, and the prefix 0 in the others.
      string lsRootNodePath = "0" + "\\";
      if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
      {
        lsRootNodePath = ((poVirtualFolder.DisplayMask == 1) ? "-2" : "-1") + "\\";
      }

      loProxy = poVirtualFolder.Parent as CEntityProxy;
      while(loProxy != null)
      {
        loCVirtualFolder = moSDKWrapper.GetFolder(loProxy.EntityID);
        lsFolderPath = loCVirtualFolder.OID + "\\" + lsFolderPath;
        loProxy = loCVirtualFolder.Parent as CEntityProxy;
        // The root prefix is overwritten on every step, so the outermost ancestor's DisplayMask
        // decides it.
        if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
        {
          if (loCVirtualFolder.DisplayMask == 1)
          {
            lsRootNodePath = "-2" + "\\";
          }
          else
          {
            lsRootNodePath = "-1" + "\\";
          }
        }
      }
      lsFolderPath = lsRootNodePath + lsFolderPath;
      return lsFolderPath;
    }

    /// <summary>
    /// Wraps the index before reading it. With 3 hits, an index of 3 becomes 0, so Find Next cycles
    /// back to the first hit. The last path part is the hit's own OID.
    /// </summary>
    private bool FindFolderInTree()
    {
      if (moSearchResults.Count == 0)
      {
        return false;
      }
      if (miCurrentFindIndex >=  moSearchResults.Count)
      {
        miCurrentFindIndex = 0;
      }
      string lsFolderPath = moSearchResults[miCurrentFindIndex];
      string lsFolderID = lsFolderPath.Substring(lsFolderPath.LastIndexOf("\\") + 1);
      return LocateFolderFromPath(lsFolderID, lsFolderPath);
    }

    private bool LocateFolderFromPath(string lsFolderID, string lsFolderPath)
    {
      // Part 0 is the root prefix; the walk starts under the top-level node with that key, or the
      // first top-level node when none matches, and follows the OID keys from part 1. A path with
      // one part selects nothing and still returns true.
      string[] sPathParts = lsFolderPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
      // Node 0 is read before the path is checked, so the tree must have at least one top-level
      // node.
      UltraTreeNode loTreeNode = mutrvFolders.Nodes[0];
      if (sPathParts.Length > 0 && mutrvFolders.Nodes.Exists(sPathParts[0]))
      {
        loTreeNode = mutrvFolders.Nodes[sPathParts[0]];
      }
      if (sPathParts.Length > 1)
      {
        for (int iNode = 1; iNode < sPathParts.Length; iNode++)
        {
          if(!loTreeNode.Nodes.Exists(sPathParts[iNode]))
          {
            return false; 
          }
          loTreeNode = loTreeNode.Nodes[sPathParts[iNode]];
          if (iNode == sPathParts.Length - 1)
          {
            //This is the last node, it is the one holding this folder.
            mutrvFolders.ActiveNode = loTreeNode;
            loTreeNode.Selected = true;
            loTreeNode.BringIntoView();
          }
          else
          {
            // Nodes along the path are expanded so the target becomes visible. A part missing
            // under its parent stops the walk with false.
            if (!loTreeNode.Expanded)
            {
              loTreeNode.Expanded = true;
            }
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Adds an empty, unsaved child under the first selected node, so the caller must make sure a
    /// node is selected. The default name is computed before the child is added, so the blank child
    /// is not counted as a clash.
    /// </summary>
    private UltraTreeNode CreateSubFolder()
    {
      UltraTreeNode loSelectedNode = mutrvFolders.SelectedNodes[0];
      msNewFolderName = GenerateNewFolderName(loSelectedNode, string.Empty); 
      UltraTreeNode loNewNode = new UltraTreeNode();
      loNewNode.Text = string.Empty;
     
      Image loImage = Desktop.Images18.Images["icFolder.png"];
      if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
      {
        if (!IsRootFolderPublic(loSelectedNode))
        {
          loImage = Desktop.Images18.Images["icPrivateFolder.png"];
        }
      }
      loNewNode.Override.NodeAppearance.Image = loImage;
      loNewNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
      // Tag -1 marks the node as not yet saved: BeforeLabelEdit gives it the default name and
      // ValidateLabelEdit creates the folder.
      loNewNode.Tag = -1;
      loSelectedNode.Nodes.Add(loNewNode);
      loNewNode.AllowCellEdit = AllowCellEdit.TreeEdit;
      mutrvFolders.SelectedNodes.Clear();
      loNewNode.Selected = true;

      return loNewNode;
    }

    /// <summary>
    /// The base name is StringRes.NewFolder, or "&lt;user name&gt;'s Folder" in Enterprise
    /// editions. A given psFolderName replaces only the first candidate, and later candidates still
    /// use the base. Names are compared ignoring case, and each clash bumps the counter and rescans
    /// all children. Example: with children "B" and "b(2)" the tries go B, B(2), B(3), and B(3) is
    /// returned.
    /// </summary>
    private string GenerateNewFolderName(UltraTreeNode poParentNode, string psFolderName)
    {
      Int32 liCounter = 1;
      string lsRootFolderName = StringRes.NewFolder;
      if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
      {
        lsRootFolderName = moSDKWrapper.LoggedInUser.UserName + "'s Folder";
      }
      string lsNewFolderName = lsRootFolderName;
      if (!string.IsNullOrEmpty(psFolderName))
      {
        lsNewFolderName = psFolderName;

      }
      bool lbExists = false; ;
      do
      {
        lbExists = false;
        foreach (UltraTreeNode loNode in poParentNode.Nodes)
        {
          if (string.Compare(loNode.Text, lsNewFolderName, true) == 0)
          {
            lbExists = true;
            liCounter += 1;
            lsNewFolderName = lsRootFolderName + "(" + liCounter.ToString() + ")";
            break;
          }
        }

      } while (lbExists);
      return lsNewFolderName;
    }
    /// <summary>
    /// Only Enterprise editions can answer true, and only when the topmost ancestor is tagged -2.
    /// The cast requires that root's Tag to hold an Int32.
    /// </summary>
    private bool IsRootFolderPublic(UltraTreeNode poTreeNode)
    {
      bool lbPublic = false;
      if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
      {
        UltraTreeNode loRootNode = poTreeNode.RootNode;
        int liTag = (Int32)loRootNode.Tag;
        lbPublic = liTag == -2;
      }
      return lbPublic;
    }

    #region - Treeview
    #region - Treeview EventHandlers

    /// <summary>
    /// Expansion is never cancelled; the first expansion of an empty node loads its children.
    /// </summary>
    void mutrvFolders_BeforeExpand(object sender, CancelableNodeEventArgs e)
    {
      try
      {
        e.Cancel = false;
        FillVirtualFolders(e.TreeNode, false);
      }
      catch (Exception ex)
      {
        lanromexException lanromexEx = new lanromexException(ex.Message, ex.Source, ex);
        ErrorDisplay.ShowError(lanromexEx);
      }
    }

    /// <summary>
    /// Editing is never refused here. A node tagged -1 gets the generated default name as its
    /// starting text.
    /// </summary>
    void mutrvFolders_BeforeLabelEdit(object sender, CancelableNodeEventArgs e)
    {
      if (Convert.ToInt32(e.TreeNode.Tag) == -1)
      {
        e.TreeNode.Text = msNewFolderName;
      }
      e.Cancel = false;
    }

    /// <summary>
    /// Blank or whitespace-only text falls back to the original label. A node tagged -1 is created
    /// under its parent's folder ID, with display mask 1 under the public root and 0 otherwise. A
    /// failed create keeps the node in edit mode and clears the flag. Any other node is renamed.
    /// </summary>
    void mutrvFolders_ValidateLabelEdit(object sender, ValidateLabelEditEventArgs e)
    {
      e.Cancel = false;
      mbLabelEditValidated = true;
      if (string.IsNullOrEmpty(e.LabelEditText.Trim()))
      {
        e.LabelEditText = e.OriginalText;
      }
      Int32 liNodeID = Convert.ToInt32(e.Node.Tag);
      if (liNodeID == -1)
      {
        //New Folder - Add Operation.
        Int32 liParentFolderID = Convert.ToInt32(e.Node.Parent.Tag);
        Int32 liDisplayMask = 0;
        if (IsRootFolderPublic(e.Node.RootNode))
        {
          liDisplayMask = 1;
        }
        liNodeID = AddVirtualFolder(liParentFolderID, e.LabelEditText, liDisplayMask);
        if (liNodeID <= 0)
        {
          e.Cancel = true;
          e.StayInEditMode = true;
          mbLabelEditValidated = false;
          return;
        }
        else
        {
          //Get Parent Folder Security Context.
          if (liParentFolderID == -2)
          {
            //Folder is being created under the public folders root Folder. Give Full Access to everyone and
            //Apply the security set to everyone.
            moSDKWrapper.SetSecurityLabel(SystemDefinedSecurityLabels.PublicFolders,
                                        3,
                                        liNodeID);
            moSDKWrapper.SetContentSecurityabel(SystemDefinedSecurityLabels.PublicDocuments,
                                                3,
                                                liNodeID);
          }
          // Replacing the -1 placeholder with the real ID lets later expansion, rename and search
          // treat the node as an existing folder.
          e.Node.Key = liNodeID.ToString();
          e.Node.Tag = liNodeID;
        }
      }
      else
      {
        //An existing Folder - Rename operation
        //You can only get here if the folder label was left in edit mode after the initial validation. 
        //You will only have this scenario when renaming the folder. Otherwise, when adding a
        //new folder, the validation will exit the edit mode upon successful add.
        if (string.Compare(e.LabelEditText, e.OriginalText, true) == 0)
        {
          e.Cancel = true;
          e.StayInEditMode = false;
        }
        else
        {
          // A failed rename clears the flag, so AfterLabelEdit removes this node from the tree.
          if (!RenameVirtualFolder(liNodeID, e.LabelEditText))
          {
            e.Cancel = true;
            e.StayInEditMode = false;
            mbLabelEditValidated = false;
          }
        }
      }
    }

    /// <summary>
    /// When the edit was not validated, the parent is selected and made active before the node is
    /// removed. Both fields are then reset for the next edit.
    /// </summary>
    void mutrvFolders_AfterLabelEdit(object sender, NodeEventArgs e)
    {
      if (!mbLabelEditValidated)
      {
        e.TreeNode.Parent.Selected = true;
        mutrvFolders.ActiveNode = e.TreeNode.Parent;
        e.TreeNode.Remove();
      }
      mbLabelEditValidated = false;
      msNewFolderName = string.Empty;
    }

    /// <summary>
    /// OK is disabled when nothing is selected or when the selection is tagged 0 (the Professional
    /// root), and enabled for any other node, Enterprise roots included.
    /// </summary>
    void mutrvFolders_AfterSelect(object sender, SelectEventArgs e)
    {
      if (e.NewSelections.Count == 0)
      {
        mfrmBrowseForVirtualFolder.ubtnOK.Enabled = false;
        return;
      }
      Int32 liFolderID = Convert.ToInt32(e.NewSelections[0].Tag);
      if (liFolderID == 0)
      {
        mfrmBrowseForVirtualFolder.ubtnOK.Enabled = false;
      }
      else
      {
        mfrmBrowseForVirtualFolder.ubtnOK.Enabled = true;
      }
    }

    /// <summary>
    /// Any change to the search text turns the button back to Find and forces a new search on the
    /// next click.
    /// </summary>
    void utxtSearch_ValueChanged(object sender, EventArgs e)
    {
      EditorButton loEditorButton = (EditorButton)mfrmBrowseForVirtualFolder.utxtSearch.ButtonsRight[0];
      loEditorButton.Text = StringRes.Find;
      mbFindFirst  = true;
    }

    /// <summary>
    /// Empty text does nothing. A first click searches and shows hit 0, and it switches to Find
    /// Next only if that hit was found in the tree. Later clicks step the index, and
    /// FindFolderInTree wraps it.
    /// </summary>
    void utxtSearch_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if ((mfrmBrowseForVirtualFolder.utxtSearch.Text.Length == 0))
      {
        return;
      }
      bool lbLocated = false;
      if (mbFindFirst)
      {
        miCurrentFindIndex = 0;
        if (GetSearchResults(mfrmBrowseForVirtualFolder.utxtSearch.Text))
        {
          lbLocated = FindFolderInTree();
        }
        if (lbLocated)
        {
          mbFindFirst = false;
          EditorButton loEditorButton = (EditorButton)e.Button;
          loEditorButton.Text = StringRes.FindNext;
        }
      }
      else
      {
        miCurrentFindIndex++;
        lbLocated = FindFolderInTree();
      }
    }

    /// <summary>
    /// Needs a selected parent. The placeholder is made active and put into edit mode, which raises
    /// BeforeLabelEdit to fill in the default name.
    /// </summary>
    void ubtnCreateNew_Click(object sender, EventArgs e)
    {
      if (mutrvFolders.SelectedNodes.Count == 0)
      {
        return;
      }
      UltraTreeNode loNewNode = CreateSubFolder();
      mutrvFolders.ActiveNode = loNewNode;
      if (loNewNode != null)
      {
        loNewNode.BeginEdit();
      }
    }

    #endregion - Treeview EventHandlers
    #endregion - Treeview
  }
}
