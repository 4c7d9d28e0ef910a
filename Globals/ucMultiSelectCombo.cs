/*
 * Shows a read-only text editor whose drop-down button opens a panel with a checkbox tree and a
 * Close button, letting the user pick several values. Node 0 is an "All" node: checking it pushes
 * its state to every other node, and checking any other node recomputes node 0 as checked,
 * unchecked or indeterminate. After each user check, the text is rebuilt from the checked nodes
 * and ValueChanged is raised. A flag keeps the check handler from reacting to the check changes it
 * makes itself.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.Globals
{
    public partial class ucMultiSelectCombo : UserControl
    {
        #region Internal Attributes
        /// <summary>
        /// True only while the handler is setting check states itself, so the AfterCheck events
        /// raised by those changes are ignored.
        /// </summary>
        private bool mbInternalChange;
        #endregion

        public ucMultiSelectCombo()
        {
            InitializeComponent();
            mbInternalChange = false;
            utxtMultiValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            utxtMultiValue.ReadOnly = true;
            utrvValues.Override.NodeStyle = NodeStyle.CheckBox;
            utrvValues.ShowRootLines = false;
            utrvValues.ViewStyle = ViewStyle.Standard;
            // Every loop below starts at index 1 and treats index 0 as this "All" node, so it must
            // stay first.
            utrvValues.Nodes.Add("All", "All");           
        }

        #region Events
        public event System.EventHandler ValueChanged;
        #endregion

        #region Public Properties
        /// <summary>
        /// This is the text box..
        /// </summary>
        [Browsable(true), Description("The Textbox Control")]
        public UltraTextEditor TextBox
        {
            get { return this.utxtMultiValue; }
        }

        /// <summary>
        /// This is the tree view.
        /// </summary>
        [Browsable(true), Description("The List Tree")]
        public UltraTree TreeView
        {
            get { return this.utrvValues; }
        }
        #endregion

        /// <summary>
        /// This will determine the Check State for the root note.
        /// </summary>
        private CheckState DetermineCheckState()
        {
            // With no nodes after "All", both counts stay zero and the result is Unchecked.
            CheckState leRootState = CheckState.Indeterminate;
            int liChecked = 0;
            int liUnchecked = 0;

            for (int liNodeCount = 1; liNodeCount < this.utrvValues.Nodes.Count; liNodeCount++)
            {
                if (this.utrvValues.Nodes[liNodeCount].CheckedState == CheckState.Checked)
                {
                    liChecked++;
                }
                else
                {
                    // Indeterminate nodes are counted here as unchecked.
                    liUnchecked++;
                }

                // Once both kinds are seen, the result can only be Indeterminate, so the scan
                // stops early; for example, with nodes checked, checked, unchecked it stops at the
                // third.
                if (liChecked > 0 && liUnchecked > 0)
                {
                    break;
                }
            }

            if (liChecked > 0 && liUnchecked > 0)
            {
                leRootState = CheckState.Indeterminate;
            }
            else if (liChecked > 0)
            {
                leRootState = CheckState.Checked;
            }
            else
            {
                leRootState = CheckState.Unchecked;
            }

            return leRootState;
        }

        /// <summary>
        /// This will update the TextBox with a list of comma seperated values.
        /// </summary>
        private void UpdateValues()
        {
            //Build the string of values...
            string lsValues = string.Empty;
            // An unchecked root means nothing is checked, so the text is cleared without scanning;
            // an indeterminate root still lists the checked nodes.
            if (this.utrvValues.Nodes[0].CheckedState != CheckState.Unchecked)
            {
                for (int liNodeCount = 1; liNodeCount < this.utrvValues.Nodes.Count; liNodeCount++)
                {
                    if (this.utrvValues.Nodes[liNodeCount].CheckedState == CheckState.Checked)
                    {
                        if (lsValues.Length > 0)
                        {
                            lsValues += ",";
                        }
                        // Checked nodes "A" and "C" give the text "A,C".
                        lsValues += this.utrvValues.Nodes[liNodeCount].Text;
                    }
                }
            }
            //Set the text box's text...
            this.utxtMultiValue.Text = lsValues;
        }

        /// <summary>
        /// This will determine the state of all the nodes and change the State of the root as appropriate..
        /// </summary>
        private void utrvValues_AfterCheck(object sender, NodeEventArgs e)
        {
            UltraTree lutrvValue = (UltraTree)sender;
            if (!this.mbInternalChange)
            {
                if (e.TreeNode.Index == 0)
                {
                    // Without the flag, each child change would re-enter this handler, recompute
                    // the root and rebuild the text once per node.
                    this.mbInternalChange = true;
                    for (int liNodeCount = 1; liNodeCount < lutrvValue.Nodes.Count; liNodeCount++)
                    {
                        lutrvValue.Nodes[liNodeCount].CheckedState = e.TreeNode.CheckedState;
                    }
                    this.mbInternalChange = false;
                }
                else
                {
                    this.mbInternalChange = true;
                    // The flag stops the root's own change from being treated as an "All" click
                    // that would overwrite every child.
                    lutrvValue.Nodes[0].CheckedState = DetermineCheckState();
                    this.mbInternalChange = false;
                }
                //Set the values
                this.UpdateValues();
                // Copying the delegate first means a handler removed between the null check and
                // the call cannot cause a null invocation.
                EventHandler lEvt = this.ValueChanged;
                if (lEvt != null)
                {
                    lEvt(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// This will close the drop down window..
        /// </summary>
        private void ubtnClose_Click(object sender, EventArgs e)
        {
            // Relies on the drop-down being the first right-hand button of the editor.
            DropDownEditorButton lobtnButton = (DropDownEditorButton)this.utxtMultiValue.ButtonsRight[0];
            lobtnButton.CloseUp(); 
        }

        private void ucMultiSelectCombo_Resize(object sender, EventArgs e)
        {
            // Keeps the drop-down panel as wide as the editor when the control is resized.
            this.pnlControls.Width = this.utxtMultiValue.Width;
        }

    }
}
