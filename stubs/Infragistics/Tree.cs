// Stand-in for the Infragistics tree `Infragistics.Win.UltraWinTree`: UltraTree built on the WinForms
// TreeView. Nodes carry a key, text, tag, image (from their override's appearance), check state and
// expansion; an expansion indicator can show on a node with no children yet, so that the code fills
// them in BeforeExpand; children can sort by text; label editing goes through BeforeLabelEdit,
// ValidateLabelEdit and AfterLabelEdit; selection through BeforeSelect and AfterSelect. A draw filter
// draws the expansion indicators. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    #region Enums

    public enum ShowExpansionIndicator { Default = 0, Always, Never, CheckOnExpand, CheckOnDisplay }
    public enum SortType { Default = 0, None, Ascending, Descending }
    public enum NodeStyle { Default = 0, Standard, CheckBox, CheckBoxTriState, OptionButton, Synchronized }
    public enum ViewStyle { Default = 0, Standard, Grid, OutlookExpress, FreeForm }
    public enum NodePosition { First = 0, Last, Next, Previous }
    public enum NodeConnectorStyle { Default = 0, None, Dotted, Solid, Dashed, Inset }
    public enum AllowCellEdit { Default = 0, Disabled, ReadOnly, Full, TreeEdit }
    public enum AllowAutoDragExpand { Default = 0, None, ExpandOnDragHover, ExpandOnDragHoverWhenExpansionIndicatorVisible }
    public enum CellClickAction { Default = 0, ActivateCell, EditCell, SelectNodeOnly, ActivateCellAndSelectNode }

    #endregion

    #region Delegates and event args

    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
    public delegate void ValidateLabelEditEventHandler(object sender, ValidateLabelEditEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode poNode) { TreeNode = poNode; }
        public UltraTreeNode TreeNode { get; private set; }
    }

    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode poNode) { TreeNode = poNode; }
        public UltraTreeNode TreeNode { get; private set; }
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection poNewSelections) { NewSelections = poNewSelections; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }

    public class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(SelectedNodesCollection poNewSelections) { NewSelections = poNewSelections; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }

    public class ValidateLabelEditEventArgs : CancelEventArgs
    {
        public ValidateLabelEditEventArgs(UltraTreeNode poNode, string psOriginalText, string psLabelEditText)
        {
            Node = poNode;
            OriginalText = psOriginalText;
            LabelEditText = psLabelEditText;
        }

        public UltraTreeNode Node { get; private set; }
        public string OriginalText { get; private set; }
        /// <summary>The text typed; a handler may change it, and the node takes it.</summary>
        public string LabelEditText { get; set; }
        /// <summary>With Cancel, the edit goes on rather than ending.</summary>
        public bool StayInEditMode { get; set; }
    }

    #endregion

    #region Override and UI element

    /// <summary>Settings of a tree, a node or a node's children.</summary>
    public class Override
    {
        private Appearance moNodeAppearance, moSelectedNodeAppearance, moHotTrackingNodeAppearance;
        private ShowExpansionIndicator moShowExpansionIndicator;
        private SortType moSort;
        private NodeStyle moNodeStyle;

        internal event EventHandler Changed;

        private void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }

        private Appearance Lazy(ref Appearance po)
        {
            if (po == null)
            {
                po = new Appearance();
                po.Changed += delegate { Raise(); };
            }
            return po;
        }

        public Appearance NodeAppearance { get { return Lazy(ref moNodeAppearance); } set { moNodeAppearance = value; if (value != null) value.Changed += delegate { Raise(); }; Raise(); } }
        public Appearance SelectedNodeAppearance { get { return Lazy(ref moSelectedNodeAppearance); } set { moSelectedNodeAppearance = value; if (value != null) value.Changed += delegate { Raise(); }; Raise(); } }
        /// <summary>
        /// In this stub the hot-tracking appearance is stored but never drawn, and setting it
        /// raises no change. Infragistics paints a hovered node with it when hot tracking is on.
        /// </summary>
        public Appearance HotTrackingNodeAppearance { get { return Lazy(ref moHotTrackingNodeAppearance); } set { moHotTrackingNodeAppearance = value; } }
        internal Appearance NodeAppearanceOrNull { get { return moNodeAppearance; } }
        internal Appearance SelectedNodeAppearanceOrNull { get { return moSelectedNodeAppearance; } }

        public ShowExpansionIndicator ShowExpansionIndicator { get { return moShowExpansionIndicator; } set { moShowExpansionIndicator = value; Raise(); } }
        public SortType Sort { get { return moSort; } set { moSort = value; Raise(); } }
        public NodeStyle NodeStyle { get { return moNodeStyle; } set { moNodeStyle = value; Raise(); } }
        public DefaultableBoolean HotTracking { get; set; }
        public DefaultableBoolean LabelEdit { get; set; }
        /// <summary>
        /// NodeSpacingBefore, NodeSpacingAfter, CellClickAction and AllowAutoDragExpand are only
        /// stored in this stub and change nothing on screen. Infragistics spaces nodes, handles
        /// clicks and expands on drag hover by them.
        /// </summary>
        public int NodeSpacingBefore { get; set; }
        public int NodeSpacingAfter { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public AllowAutoDragExpand AllowAutoDragExpand { get; set; }
    }

    /// <summary>The plus/minus box of a node, as handed to a draw filter.</summary>
    public class ExpansionIndicatorUIElement : UIElement
    {
        public ExpansionIndicatorUIElement(UIElement poParent) : base(poParent) { }

        public bool IsOpen { get; internal set; }
        public UltraTreeNode Node { get; internal set; }
    }

    #endregion

    #region Nodes

    /// <summary>A node of the tree, over a TreeNode.</summary>
    public class UltraTreeNode
    {
        private readonly TreeNode moNode;
        private readonly TreeNodesCollection moNodes;
        private readonly Override moOverride = new Override();
        private CheckState moCheckedState = CheckState.Unchecked;

        public UltraTreeNode() : this(null, null) { }

        public UltraTreeNode(string psKey) : this(psKey, null) { }

        public UltraTreeNode(string psKey, string psText)
        {
            moNode = new TreeNode(psText ?? string.Empty);
            moNode.Name = psKey ?? string.Empty;
            moNode.Tag = this;
            moNodes = new TreeNodesCollection(null, this, moNode.Nodes);
            moOverride.Changed += delegate { Refresh(); };
        }

        internal TreeNode Node { get { return moNode; } }

        internal static UltraTreeNode From(TreeNode poNode) { return poNode == null ? null : poNode.Tag as UltraTreeNode; }

        public string Key { get { return moNode.Name; } set { moNode.Name = value ?? string.Empty; } }
        public string Text { get { return moNode.Text; } set { moNode.Text = value ?? string.Empty; } }
        public object Tag { get; set; }
        public TreeNodesCollection Nodes { get { return moNodes; } }
        public Override Override { get { return moOverride; } }
        /// <summary>
        /// Only stored in this stub. Nothing reads it, so it makes no cell editable or read-only,
        /// unlike Infragistics.
        /// </summary>
        public AllowCellEdit AllowCellEdit { get; set; }
        public UltraTreeNode Parent { get { return From(moNode.Parent); } }
        public UltraTree Control { get { return moNode.TreeView as UltraTree; } }
        public bool HasNodes { get { return moNodes.Count > 0; } }
        public int Index { get { return moNode.Index; } }
        public int Level { get { return moNode.Level; } }
        public bool IsInView { get { return moNode.IsVisible; } }

        /// <summary>The collection this node is in: its parent's children or the tree's root nodes.</summary>
        public TreeNodesCollection ParentNodesCollection
        {
            get
            {
                if (Parent != null) return Parent.Nodes;
                return Control != null ? Control.Nodes : null;
            }
        }

        public UltraTreeNode RootNode
        {
            get
            {
                UltraTreeNode lo = this;
                while (lo.Parent != null) lo = lo.Parent;
                return lo;
            }
        }

        public bool Expanded
        {
            get { return moNode.IsExpanded; }
            set
            {
                if (value) moNode.Expand();
                else moNode.Collapse(true);
            }
        }

        public bool Selected
        {
            get { return moNode.TreeView != null && moNode.TreeView.SelectedNode == moNode; }
            set
            {
                TreeView lo = moNode.TreeView;
                if (lo == null) return;
                if (value) lo.SelectedNode = moNode;
                else if (lo.SelectedNode == moNode) lo.SelectedNode = null;
            }
        }

        /// <summary>Checked or unchecked (the tree shows check boxes when its node style is CheckBox).</summary>
        public CheckState CheckedState
        {
            get { return moCheckedState; }
            // In this stub Indeterminate shows as an unchecked box, because the TreeView check box
            // has two states. Infragistics draws a third, indeterminate state under the
            // CheckBoxTriState style.
            set
            {
                moCheckedState = value;
                bool lb = value == CheckState.Checked;
                if (moNode.Checked != lb) moNode.Checked = lb;
            }
        }

        internal void SyncCheckedFromNode() { moCheckedState = moNode.Checked ? CheckState.Checked : CheckState.Unchecked; }

        public void BeginEdit()
        {
            TreeView lo = moNode.TreeView;
            if (lo == null) return;
            UltraTree loTree = lo as UltraTree;
            // BeforeLabelEdit runs before the edit box opens (the TreeView fills the box first), so
            // the text a handler sets there is the text edited.
            if (loTree != null && !loTree.RaiseBeforeLabelEdit(this)) return;
            // Mono's TreeView opens the box whatever its LabelEdit, which stays the override's, so
            // that a second click on a selected node edits only where the program allows it.
            if (loTree != null) loTree.mbBeforeLabelEditRaised = true;
            try { moNode.BeginEdit(); }
            finally { if (loTree != null) loTree.mbBeforeLabelEditRaised = false; }
        }

        public void EndEdit(bool pbCancel) { moNode.EndEdit(pbCancel); }

        public void BringIntoView() { moNode.EnsureVisible(); }

        public void Remove()
        {
            UltraTreeNode loParent = Parent;
            // Mono selects a neighbour when the selected node goes, raising AfterSelect; the tree is left with none.
            if (moNode.TreeView != null && moNode.TreeView.SelectedNode == moNode) moNode.TreeView.SelectedNode = null;
            moNode.Remove();
            if (loParent != null) loParent.Nodes.UpdatePlaceholder();
        }

        /// <summary>The next or previous node at the same level, or the first or last one; null if none.</summary>
        public UltraTreeNode GetSibling(NodePosition pePosition)
        {
            TreeNodesCollection loNodes = ParentNodesCollection;
            if (loNodes == null) return null;
            int li = loNodes.IndexOf(this);
            switch (pePosition)
            {
                case NodePosition.First: return loNodes.Count > 0 ? loNodes[0] : null;
                case NodePosition.Last: return loNodes.Count > 0 ? loNodes[loNodes.Count - 1] : null;
                case NodePosition.Next: return li >= 0 && li + 1 < loNodes.Count ? loNodes[li + 1] : null;
                default: return li > 0 ? loNodes[li - 1] : null;
            }
        }

        /// <summary>Moves this node to the end of <paramref name="poNodes"/>.</summary>
        public void Reposition(TreeNodesCollection poNodes) { Reposition(poNodes, poNodes.Count); }

        /// <summary>Moves this node into <paramref name="poNodes"/> at <paramref name="piIndex"/>.</summary>
        public void Reposition(TreeNodesCollection poNodes, int piIndex)
        {
            if (poNodes == null) throw new ArgumentNullException("poNodes");
            bool lbSelected = Selected;
            UltraTree loTree = Control ?? poNodes.Tree;
            moNode.Remove();
            poNodes.Insert(Math.Min(Math.Max(0, piIndex), poNodes.Count), this);
            if (lbSelected && loTree != null) loTree.SelectedNode = moNode;
        }

        /// <summary>Moves this node next to <paramref name="poNode"/> (before it for Previous/First, after it otherwise).</summary>
        public void Reposition(UltraTreeNode poNode, NodePosition pePosition)
        {
            TreeNodesCollection loNodes = poNode.ParentNodesCollection;
            moNode.Remove();
            int li = loNodes.IndexOf(poNode);
            loNodes.Insert(pePosition == NodePosition.Next || pePosition == NodePosition.Last ? li + 1 : li, this);
        }

        /// <summary>The settings of this node, else of its parent's children, else of the tree.</summary>
        internal ShowExpansionIndicator EffectiveShowExpansionIndicator
        {
            get
            {
                if (moOverride.ShowExpansionIndicator != ShowExpansionIndicator.Default) return moOverride.ShowExpansionIndicator;
                UltraTreeNode loParent = Parent;
                if (loParent != null && loParent.Nodes.Override.ShowExpansionIndicator != ShowExpansionIndicator.Default) return loParent.Nodes.Override.ShowExpansionIndicator;
                return Control != null ? Control.Override.ShowExpansionIndicator : ShowExpansionIndicator.Default;
            }
        }

        /// <summary>Puts the node's appearance and expansion indicator on the TreeNode.</summary>
        internal void Refresh()
        {
            UltraTree loTree = Control;
            // Only the node's own override is read here. NodeAppearance set on the tree's Override
            // or on a collection's Override never reaches the node in this stub, while
            // Infragistics resolves node settings through the tree, collection and node overrides.
            Appearance lo = moOverride.NodeAppearanceOrNull;
            if (lo != null)
            {
                moNode.BackColor = lo.BackColor;
                moNode.ForeColor = lo.ForeColor;
                moNode.NodeFont = lo.FontData.IsEmpty ? null : lo.FontData.ToFont(loTree != null ? loTree.Font : Control_DefaultFont);
            }
            if (loTree != null)
            {
                string lsKey = loTree.ImageKeyFor(lo != null ? lo.Image : null);
                Appearance loSel = moOverride.SelectedNodeAppearanceOrNull;
                string lsSelKey = loSel != null && loSel.Image != null ? loTree.ImageKeyFor(loSel.Image) : lsKey;
                if (moNode.ImageKey != lsKey) moNode.ImageKey = lsKey;
                if (moNode.SelectedImageKey != lsSelKey) moNode.SelectedImageKey = lsSelKey;
            }
            moNodes.UpdatePlaceholder();
        }

        private static Font Control_DefaultFont { get { return System.Windows.Forms.Control.DefaultFont; } }
    }

    /// <summary>
    /// The child nodes of a node or the root nodes of a tree. A node whose expansion indicator shows
    /// always, but that has no children yet, holds a hidden placeholder TreeNode so the TreeView shows
    /// its plus box; it goes when the first real child comes.
    /// </summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private const string PlaceholderKey = "\u0001placeholder";
        private readonly UltraTree moTree;
        private readonly UltraTreeNode moParent;
        private readonly TreeNodeCollection moNodes;
        private readonly Override moOverride = new Override();

        internal TreeNodesCollection(UltraTree poTree, UltraTreeNode poParent, TreeNodeCollection poNodes)
        {
            moTree = poTree;
            moParent = poParent;
            moNodes = poNodes;
            moOverride.Changed += delegate { if (moOverride.Sort == SortType.Ascending || moOverride.Sort == SortType.Descending) SortNow(); };
        }

        internal UltraTree Tree { get { return moTree ?? (moParent != null ? moParent.Control : null); } }

        /// <summary>Settings of these nodes (Sort orders them by text as they are added).</summary>
        public Override Override { get { return moOverride; } }

        public UltraTreeNode ParentNode { get { return moParent; } }

        private static bool IsPlaceholder(TreeNode po) { return po.Tag == null && po.Name == PlaceholderKey; }

        private List<UltraTreeNode> Items()
        {
            List<UltraTreeNode> lo = new List<UltraTreeNode>();
            foreach (TreeNode loNode in moNodes)
            {
                UltraTreeNode loItem = UltraTreeNode.From(loNode);
                if (loItem != null) lo.Add(loItem);
            }
            return lo;
        }

        public int Count { get { return Items().Count; } }
        public UltraTreeNode this[int piIndex] { get { return Items()[piIndex]; } }

        public UltraTreeNode this[string psKey]
        {
            get
            {
                foreach (UltraTreeNode lo in Items())
                {
                    if (lo.Key == psKey) return lo;
                }
                throw new ArgumentException("Key not found: " + psKey, "psKey");
            }
        }

        public int IndexOf(UltraTreeNode poNode) { return Items().IndexOf(poNode); }
        public bool Contains(UltraTreeNode poNode) { return IndexOf(poNode) >= 0; }

        public bool Exists(string psKey)
        {
            foreach (UltraTreeNode lo in Items())
            {
                if (lo.Key == psKey) return true;
            }
            return false;
        }

        public UltraTreeNode Add() { return Insert(Count, new UltraTreeNode()); }
        public UltraTreeNode Add(string psKey) { return Insert(Count, new UltraTreeNode(psKey, psKey)); }
        public UltraTreeNode Add(string psKey, string psText) { return Insert(Count, new UltraTreeNode(psKey, psText)); }

        /// <summary>Adds the node at the end (or in its sorted place); returns its index.</summary>
        public int Add(UltraTreeNode poNode)
        {
            Insert(Count, poNode);
            return IndexOf(poNode);
        }

        public UltraTreeNode Insert(int piIndex, UltraTreeNode poNode)
        {
            if (poNode == null) throw new ArgumentNullException("poNode");
            if (!string.IsNullOrEmpty(poNode.Key) && Exists(poNode.Key)) throw new ArgumentException("A node with key '" + poNode.Key + "' already exists.", "poNode");
            RemovePlaceholder();
            int liAt = piIndex;
            // Only this collection's own Sort orders nodes here. A Sort set on the tree's Override
            // or on a node's Override does not order the nodes in this stub, while Infragistics
            // applies the tree-wide setting to every collection.
            SortType leSort = moOverride.Sort;
            if (leSort == SortType.Ascending || leSort == SortType.Descending)
            {
                liAt = 0;
                foreach (UltraTreeNode lo in Items())
                {
                    int liCompare = string.Compare(lo.Text, poNode.Text, StringComparison.CurrentCultureIgnoreCase);
                    if (leSort == SortType.Ascending ? liCompare > 0 : liCompare < 0) break;
                    liAt++;
                }
            }
            List<UltraTreeNode> loItems = Items();
            int liRaw = liAt >= loItems.Count ? moNodes.Count : loItems[liAt].Node.Index;
            moNodes.Insert(liRaw, poNode.Node);
            poNode.Refresh();
            foreach (TreeNode lo in poNode.Node.Nodes)
            {
                UltraTreeNode loChild = UltraTreeNode.From(lo);
                if (loChild != null) RefreshDeep(loChild);
            }
            return poNode;
        }

        private static void RefreshDeep(UltraTreeNode poNode)
        {
            poNode.Refresh();
            foreach (TreeNode lo in poNode.Node.Nodes)
            {
                UltraTreeNode loChild = UltraTreeNode.From(lo);
                if (loChild != null) RefreshDeep(loChild);
            }
        }

        public void Remove(UltraTreeNode poNode)
        {
            if (poNode != null && Contains(poNode)) poNode.Remove();
        }

        public void RemoveAt(int piIndex) { this[piIndex].Remove(); }

        public void Clear()
        {
            if (moTree != null) moTree.mbClearing = true;
            try { foreach (UltraTreeNode lo in Items()) lo.Remove(); }
            finally { if (moTree != null) moTree.mbClearing = false; }
            UpdatePlaceholder();
        }

        private void SortNow()
        {
            List<UltraTreeNode> lo = Items();
            foreach (UltraTreeNode loNode in lo) loNode.Node.Remove();
            foreach (UltraTreeNode loNode in lo) Insert(Count, loNode);
        }

        private void RemovePlaceholder()
        {
            for (int i = moNodes.Count - 1; i >= 0; i--)
            {
                if (IsPlaceholder(moNodes[i])) moNodes.RemoveAt(i);
            }
        }

        /// <summary>A collapsed node showing its indicator always but with no children gets the placeholder, others lose it.</summary>
        internal void UpdatePlaceholder()
        {
            if (moParent == null) return;
            // Only Always adds the placeholder box here. Never, CheckOnExpand and CheckOnDisplay
            // act like Default: a node with children still shows the TreeView's plus box under
            // Never. Infragistics hides the indicator for Never.
            bool lbWant = Items().Count == 0 && !moParent.Expanded && moParent.EffectiveShowExpansionIndicator == ShowExpansionIndicator.Always;
            bool lbHas = false;
            foreach (TreeNode lo in moNodes)
            {
                if (IsPlaceholder(lo)) lbHas = true;
            }
            if (lbWant && !lbHas)
            {
                TreeNode lo = new TreeNode(string.Empty);
                lo.Name = PlaceholderKey;
                moNodes.Add(lo);
            }
            else if (!lbWant && lbHas)
            {
                RemovePlaceholder();
            }
        }

        public IEnumerator<UltraTreeNode> GetEnumerator() { return Items().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The selected nodes (a TreeView selects one node at a time).</summary>
    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly UltraTree moTree;
        private readonly List<UltraTreeNode> moFixed;

        internal SelectedNodesCollection(UltraTree poTree) { moTree = poTree; }

        internal SelectedNodesCollection(UltraTreeNode poNode)
        {
            moFixed = new List<UltraTreeNode>();
            if (poNode != null) moFixed.Add(poNode);
        }

        private List<UltraTreeNode> Items()
        {
            if (moFixed != null) return moFixed;
            List<UltraTreeNode> lo = new List<UltraTreeNode>();
            UltraTreeNode loNode = UltraTreeNode.From(moTree.SelectedNode);
            if (loNode != null) lo.Add(loNode);
            return lo;
        }

        public int Count { get { return Items().Count; } }
        public UltraTreeNode this[int piIndex] { get { return Items()[piIndex]; } }

        public void Clear()
        {
            if (moTree != null) moTree.SelectedNode = null;
        }

        public IEnumerator<UltraTreeNode> GetEnumerator() { return Items().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    #endregion

    #region UltraTree

    /// <summary>The tree control, on a TreeView.</summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        private readonly TreeNodesCollection moNodes;
        private readonly SelectedNodesCollection moSelectedNodes;
        private Override moOverride;
        private readonly Dictionary<Image, string> moImageKeys = new Dictionary<Image, string>();
        private IUIElementDrawFilter moDrawFilter;
        private NodeConnectorStyle moNodeConnectorStyle;

        public UltraTree()
        {
            moNodes = new TreeNodesCollection(this, null, base.Nodes);
            moSelectedNodes = new SelectedNodesCollection(this);
            Override = new Override();
            HideSelection = false;
        }

        #region Properties

        public new TreeNodesCollection Nodes { get { return moNodes; } }
        public SelectedNodesCollection SelectedNodes { get { return moSelectedNodes; } }

        public Override Override
        {
            get { return moOverride; }
            set
            {
                moOverride = value ?? new Override();
                moOverride.Changed += delegate { ApplyOverride(); };
                ApplyOverride();
            }
        }

        private TreeNode moSelectionKept;

        /// <summary>
        /// The selected node. Mono's TreeView forgets it once its handle is gone (a dialog that has
        /// closed), so the node selected when the handle went is kept and answered until then.
        /// </summary>
        public new TreeNode SelectedNode
        {
            get { return !IsHandleCreated && base.SelectedNode == null && moSelectionKept != null && moSelectionKept.TreeView == this ? moSelectionKept : base.SelectedNode; }
            set { moSelectionKept = null; base.SelectedNode = value; }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            moSelectionKept = base.SelectedNode;
            base.OnHandleDestroyed(e);
        }

        public UltraTreeNode ActiveNode
        {
            // This stub treats the active node and the selected node as the same node, so setting
            // one sets the other. In Infragistics, activation and selection are separate.
            get { return UltraTreeNode.From(SelectedNode); }
            set { SelectedNode = value != null ? value.Node : null; }
        }

        public NodeConnectorStyle NodeConnectorStyle
        {
            get { return moNodeConnectorStyle; }
            set
            {
                moNodeConnectorStyle = value;
                // Only None differs here: Dotted, Solid, Dashed and Inset all show the TreeView's
                // standard lines. Infragistics draws each connector style in its own way.
                ShowLines = value != NodeConnectorStyle.None;
            }
        }

        /// <summary>Draws the expansion indicators in place of the tree's own.</summary>
        public IUIElementDrawFilter DrawFilter
        {
            get { return moDrawFilter; }
            set
            {
                moDrawFilter = value;
                DrawMode = value != null ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            }
        }

        /// <summary>
        /// ViewStyle and TextRenderingMode are only stored in this stub, so the Grid,
        /// OutlookExpress and FreeForm layouts are never produced. Infragistics lays out the tree
        /// by the view style.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }

        private UIElementBorderStyle moBorderStyle;

        /// <summary>None shows no border; any other style a single line.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return moBorderStyle; }
            set
            {
                moBorderStyle = value;
                // Infragistics draws each border style in its own way. This stub maps all of them
                // except None to the same single line.
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        /// <summary>
        /// ImagePadding and AllowAutoDragScrolling are only stored here, so they neither space
        /// images nor scroll during a drag. Infragistics acts on both.
        /// </summary>
        public int ImagePadding { get; set; }
        public bool AllowAutoDragScrolling { get; set; }

        #endregion

        #region Events

        public new event BeforeNodeChangedEventHandler BeforeExpand;
        public new event AfterNodeChangedEventHandler AfterExpand;
        public new event AfterNodeChangedEventHandler AfterCheck;
        public new event BeforeNodeSelectEventHandler BeforeSelect;
        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeChangedEventHandler BeforeLabelEdit;
        public event ValidateLabelEditEventHandler ValidateLabelEdit;
        public new event AfterNodeChangedEventHandler AfterLabelEdit;
        /// <summary>Raised when the user starts dragging the selected node.</summary>
        public event EventHandler SelectionDragStart;

        #endregion

        #region Methods

        /// <summary>The node with this key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string psKey)
        {
            TreeNode[] lo = base.Nodes.Find(psKey ?? string.Empty, true);
            foreach (TreeNode loNode in lo)
            {
                UltraTreeNode loItem = UltraTreeNode.From(loNode);
                if (loItem != null) return loItem;
            }
            return null;
        }

        /// <summary>The number of nodes: the root nodes, or every node when <paramref name="pbIncludeSubTrees"/>.</summary>
        public new int GetNodeCount(bool pbIncludeSubTrees)
        {
            int li = 0;
            foreach (UltraTreeNode lo in moNodes)
            {
                li++;
                if (pbIncludeSubTrees) li += CountUnder(lo);
            }
            return li;
        }

        private static int CountUnder(UltraTreeNode poNode)
        {
            int li = 0;
            foreach (UltraTreeNode lo in poNode.Nodes) li += 1 + CountUnder(lo);
            return li;
        }

        /// <summary>The node at a point of the tree's client area, or null.</summary>
        public UltraTreeNode GetNodeFromPoint(Point poPoint) { return UltraTreeNode.From(GetNodeAt(poPoint)); }

        public UltraTreeNode GetNodeFromPoint(int x, int y) { return GetNodeFromPoint(new Point(x, y)); }

        /// <summary>The image list key of an image (the image is added on first use).</summary>
        internal string ImageKeyFor(object poImage)
        {
            Image lo = poImage as Image;
            if (lo == null) return string.Empty;
            string ls;
            if (!moImageKeys.TryGetValue(lo, out ls))
            {
                if (ImageList == null)
                {
                    ImageList = new ImageList();
                    ImageList.ColorDepth = ColorDepth.Depth32Bit;
                    ImageList.ImageSize = new Size(Math.Min(32, lo.Width), Math.Min(32, lo.Height));
                    ImageList.Images.Add(string.Empty, new Bitmap(1, 1));
                }
                ls = "img" + moImageKeys.Count;
                ImageList.Images.Add(ls, lo);
                moImageKeys[lo] = ls;
            }
            return ls;
        }

        private void ApplyOverride()
        {
            if (moOverride == null) return;
            // OptionButton and Synchronized show no buttons in this stub, and CheckBoxTriState
            // gets two-state boxes. Infragistics shows option buttons and tri-state check boxes
            // for those styles.
            CheckBoxes = moOverride.NodeStyle == NodeStyle.CheckBox || moOverride.NodeStyle == NodeStyle.CheckBoxTriState;
            HotTracking = moOverride.HotTracking == DefaultableBoolean.True;
            if (moOverride.LabelEdit != DefaultableBoolean.Default) LabelEdit = moOverride.LabelEdit == DefaultableBoolean.True;
            foreach (UltraTreeNode lo in moNodes) RefreshDeep(lo);
        }

        private static void RefreshDeep(UltraTreeNode poNode)
        {
            poNode.Refresh();
            foreach (UltraTreeNode lo in poNode.Nodes) RefreshDeep(lo);
        }

        public void BeginInit() { }
        public void EndInit() { }

        #endregion

        #region TreeView overrides

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            UltraTreeNode lo = UltraTreeNode.From(e.Node);
            if (lo != null && BeforeExpand != null)
            {
                CancelableNodeEventArgs loArgs = new CancelableNodeEventArgs(lo);
                BeforeExpand(this, loArgs);
                e.Cancel = loArgs.Cancel;
            }
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            UltraTreeNode lo = UltraTreeNode.From(e.Node);
            // Nothing came in BeforeExpand: the placeholder goes, and with it the plus box.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null) e.Node.Nodes.RemoveAt(0);
            // Mono repaints only the rows it counted before the handlers changed the nodes.
            Invalidate();
            if (lo != null && AfterExpand != null) AfterExpand(this, new NodeEventArgs(lo));
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            UltraTreeNode lo = UltraTreeNode.From(e.Node);
            if (lo == null) return;
            lo.SyncCheckedFromNode();
            if (AfterCheck != null) AfterCheck(this, new NodeEventArgs(lo));
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            UltraTreeNode lo = UltraTreeNode.From(e.Node);
            if (e.Node != null && lo == null)
            {
                e.Cancel = true;
                return;
            }
            if (BeforeSelect != null)
            {
                BeforeSelectEventArgs loArgs = new BeforeSelectEventArgs(new SelectedNodesCollection(lo));
                BeforeSelect(this, loArgs);
                e.Cancel = loArgs.Cancel;
            }
        }

        /// <summary>
        /// Set while a node collection is cleared: Mono's tree selects the next node as each
        /// selected one goes, where clearing the nodes selects none.
        /// </summary>
        internal bool mbClearing;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (mbClearing) return;
            if (AfterSelect != null) AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(UltraTreeNode.From(e.Node))));
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            UltraTreeNode lo = UltraTreeNode.From(e.Node);
            if (lo == null)
            {
                e.CancelEdit = true;
                return;
            }
            if (!mbBeforeLabelEditRaised) e.CancelEdit = !RaiseBeforeLabelEdit(lo);
        }

        /// <summary>Set while UltraTreeNode.BeginEdit opens the box after raising BeforeLabelEdit itself.</summary>
        internal bool mbBeforeLabelEditRaised;

        /// <summary>The node's text before its edit, and whether Escape cancelled the edit.</summary>
        private string msTextBeforeEdit;
        private bool mbEditEscaped;

        /// <summary>Raises BeforeLabelEdit; false when a handler cancels the edit.</summary>
        internal bool RaiseBeforeLabelEdit(UltraTreeNode poNode)
        {
            msTextBeforeEdit = poNode.Text;
            mbEditEscaped = false;
            if (BeforeLabelEdit == null) return true;
            CancelableNodeEventArgs loArgs = new CancelableNodeEventArgs(poNode);
            BeforeLabelEdit(this, loArgs);
            return !loArgs.Cancel;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            UltraTreeNode lo = UltraTreeNode.From(e.Node);
            if (lo == null) return;
            // The TreeView gives a null label when the text was not changed, and when Escape cancelled the edit: that commits nothing.
            if (mbEditEscaped)
            {
                e.CancelEdit = true;
                lo.Text = msTextBeforeEdit;
                return;
            }
            string lsOriginal = lo.Text;
            ValidateLabelEditEventArgs loArgs = new ValidateLabelEditEventArgs(lo, lsOriginal, e.Label ?? lsOriginal);
            if (ValidateLabelEdit != null) ValidateLabelEdit(this, loArgs);
            e.CancelEdit = true;
            if (loArgs.Cancel)
            {
                if (loArgs.StayInEditMode) BeginInvokeEdit(lo);
                return;
            }
            lo.Text = loArgs.LabelEditText ?? lsOriginal;
            if (AfterLabelEdit != null) AfterLabelEdit(this, new NodeEventArgs(lo));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The edit box's keys come here first.
            if (keyData == Keys.Escape) mbEditEscaped = true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BeginInvokeEdit(UltraTreeNode poNode)
        {
            // The edit goes on: Escape there gives back the text from before its start.
            string lsText = msTextBeforeEdit;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)delegate { if (poNode.Control == this) { poNode.BeginEdit(); msTextBeforeEdit = lsText; } });
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            UltraTreeNode lo = UltraTreeNode.From(e.Item as TreeNode);
            if (lo != null && SelectedNode != lo.Node) SelectedNode = lo.Node;
            if (SelectionDragStart != null) SelectionDragStart(this, EventArgs.Empty);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Mono draws no back colour behind an owner-drawn node's text, and the focused selected node's text in the highlight text colour.
            Color loBack = e.Node == null ? Color.Empty : e.Node.IsSelected ? (Focused ? SystemColors.Highlight : SystemColors.Control) : e.Node.BackColor;
            if (!loBack.IsEmpty) using (Brush lo = new SolidBrush(loBack)) e.Graphics.FillRectangle(lo, e.Bounds);
            e.DrawDefault = true;
            base.OnDrawNode(e);
            if (moDrawFilter == null || e.Node == null || e.Node.Nodes.Count == 0 || e.Bounds.IsEmpty) return;
            // The indicator sits left of the node's image (or text), one indent wide.
            int liImage = ImageList != null ? ImageList.ImageSize.Width + 3 : 0;
            int liSize = Math.Min(Indent, e.Bounds.Height) - 4;
            if (liSize <= 0) return;
            Rectangle loRect = new Rectangle(e.Bounds.X - liImage - Indent + (Indent - liSize) / 2, e.Bounds.Y + (e.Bounds.Height - liSize) / 2, liSize, liSize);
            if (loRect.Right <= 0) return;
            ExpansionIndicatorUIElement loElement = new ExpansionIndicatorUIElement(null);
            loElement.Rect = loRect;
            loElement.IsOpen = e.Node.IsExpanded;
            loElement.Node = UltraTreeNode.From(e.Node);
            loElement.Control = this;
            UIElementDrawParams loParams = new UIElementDrawParams(loElement, e.Graphics);
            // In this stub the draw filter sees only expansion indicators and only the
            // BeforeDrawElement phase. Other phases, the return value of DrawElement and every
            // other element are ignored, whereas Infragistics passes each UI element and phase the
            // filter asks for.
            if ((moDrawFilter.GetPhasesToFilter(ref loParams) & DrawPhase.BeforeDrawElement) != 0)
            {
                using (Brush lo = new SolidBrush(BackColor)) e.Graphics.FillRectangle(lo, loRect);
                moDrawFilter.DrawElement(DrawPhase.BeforeDrawElement, ref loParams);
            }
        }

        #endregion
    }

    #endregion
}
