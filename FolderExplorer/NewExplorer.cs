using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;

namespace RENRATO.DMS.FolderExplorer
{
    /// <summary>The folder an explorer starts from.</summary>
    public enum SpecialFolders
    {
        MyComputer = 0,
        MyDocuments = 1,
        Desktop = 2,
    }

    /// <summary>
    /// A tree of the disk's folders with a check box on each, as the "add folders from disk" form
    /// shows it. Each node's Tag is the folder's ShellItem. Checking a folder checks the folders
    /// under it (they are read at once); a folder with checked folders under it is shown in the
    /// partly-checked colour, which tells the import to go down into it.
    /// </summary>
    public class NewExplorer : UserControl
    {
        /// <summary>The colour of a folder with checked folders under it (the import reads it).</summary>
        private static readonly Color PARTLY_CHECKED = Color.FromArgb(128, Color.Red);

        private readonly UltraTree mutrvFolders;
        private SpecialFolders meStartUpDirectory;
        private bool mbChecking;

        public NewExplorer()
        {
            mutrvFolders = new UltraTree();
            mutrvFolders.Dock = DockStyle.Fill;
            mutrvFolders.Override.NodeStyle = NodeStyle.CheckBox;
            mutrvFolders.BeforeExpand += new BeforeNodeChangedEventHandler(mutrvFolders_BeforeExpand);
            mutrvFolders.AfterCheck += new AfterNodeChangedEventHandler(mutrvFolders_AfterCheck);
            Controls.Add(mutrvFolders);
            StartUpDirectory = SpecialFolders.MyComputer;
        }

        #region Properties
        public ShellDll.ShellBrowser ShellBrowser { get; set; }

        public NodeStyle FolderNodeStyle { get; set; }

        public UltraTreeNode SelectedNode
        {
            get { return mutrvFolders.SelectedNodes.Count > 0 ? mutrvFolders.SelectedNodes[0] : null; }
            set { if (value != null) value.Selected = true; }
        }

        /// <summary>The top node: the folder the explorer starts from.</summary>
        public UltraTreeNode RootFolderNode
        {
            get { return mutrvFolders.Nodes[0]; }
        }

        /// <summary>Setting it lays the tree out again from that folder.</summary>
        public SpecialFolders StartUpDirectory
        {
            get { return meStartUpDirectory; }
            set
            {
                meStartUpDirectory = value;
                mutrvFolders.Nodes.Clear();
                UltraTreeNode loRoot;
                switch (value)
                {
                    case SpecialFolders.MyDocuments:
                        loRoot = AddFolderNode(mutrvFolders.Nodes, Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My Documents");
                        break;
                    case SpecialFolders.Desktop:
                        loRoot = AddFolderNode(mutrvFolders.Nodes, Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Desktop");
                        break;
                    default:
                        // My Computer holds the drives.
                        loRoot = mutrvFolders.Nodes.Add("MyComputer", "My Computer");
                        loRoot.Tag = new ShellDll.ShellItem(string.Empty);
                        foreach (string lsDrive in Directory.GetLogicalDrives())
                        {
                            AddFolderNode(loRoot.Nodes, lsDrive, lsDrive);
                        }
                        break;
                }
                loRoot.Expanded = true;
            }
        }
        #endregion

        private static UltraTreeNode AddFolderNode(TreeNodesCollection poNodes, string psPath, string psText)
        {
            UltraTreeNode loNode = poNodes.Add(psPath, psText);
            loNode.Tag = new ShellDll.ShellItem(psPath);
            // a placeholder child until the folder is read, so that the node can be expanded
            loNode.Nodes.Add(string.Empty);
            return loNode;
        }

        /// <summary>Reads a folder's sub-folders the first time it is opened; they take its check.</summary>
        private void LoadFolders(UltraTreeNode poNode)
        {
            if (poNode.Nodes.Count != 1 || poNode.Nodes[0].Key != string.Empty)
                return;
            poNode.Nodes.Clear();
            string lsPath = ((ShellDll.ShellItem)poNode.Tag).Path;
            string[] laFolders;
            try { laFolders = Directory.GetDirectories(lsPath); }
            catch (UnauthorizedAccessException) { return; }
            catch (IOException) { return; }
            Array.Sort(laFolders, StringComparer.OrdinalIgnoreCase);
            foreach (string lsFolder in laFolders)
            {
                AddFolderNode(poNode.Nodes, lsFolder, Path.GetFileName(lsFolder)).CheckedState = poNode.CheckedState;
            }
        }

        private void mutrvFolders_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            mbChecking = true;
            LoadFolders(e.TreeNode);
            mbChecking = false;
        }

        private void mutrvFolders_AfterCheck(object sender, NodeEventArgs e)
        {
            if (mbChecking)
                return;
            mbChecking = true;
            CheckFolders(e.TreeNode, e.TreeNode.CheckedState);
            for (UltraTreeNode lo = e.TreeNode; lo != null; lo = lo.Parent)
            {
                ShowPartlyChecked(lo);
            }
            mbChecking = false;
        }

        /// <summary>Gives the folders under a node its check, reading them from disk.</summary>
        private void CheckFolders(UltraTreeNode poNode, CheckState peState)
        {
            if (peState == CheckState.Checked)
                LoadFolders(poNode);
            foreach (UltraTreeNode lo in poNode.Nodes)
            {
                if (lo.Key == string.Empty) continue;
                lo.CheckedState = peState;
                CheckFolders(lo, peState);
                ShowPartlyChecked(lo);
            }
        }

        /// <summary>The partly-checked colour on a node with a checked folder anywhere under it.</summary>
        private static void ShowPartlyChecked(UltraTreeNode poNode)
        {
            poNode.Override.NodeAppearance.BackColor = HasCheckedFolder(poNode) ? PARTLY_CHECKED : Color.Empty;
        }

        private static bool HasCheckedFolder(UltraTreeNode poNode)
        {
            foreach (UltraTreeNode lo in poNode.Nodes)
            {
                if (lo.CheckedState == CheckState.Checked || HasCheckedFolder(lo)) return true;
            }
            return false;
        }
    }
}
