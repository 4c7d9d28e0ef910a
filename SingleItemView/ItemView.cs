using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// What the admin single item views share: the view (a borderless designer form or a panel)
    /// hosted in the controller's control with a Save button above it, the paging list, the saved
    /// status and the item events. Item ID -1 (as the template manager adds it for New, or an index outside the list) shows a new item; saving
    /// it adds the item.
    /// </summary>
    public abstract class ItemView : ISingleItemView
    {
        #region -------------------- VARIABLE DECLARATION / INITIALISATION ZONE

        protected ISingleItemViewController moParentController;
        protected MetaDataManager moMetaDataMgr;
        protected SDKWrapper moSDKWrapper;
        protected List<int> moItemIDList = new List<int>();
        protected int miParentEntityID;
        protected int miItemID;
        protected bool mbDataChanged;
        protected bool mbInternalChange;

        private Control mctlView;
        private UltraButton mbtnSave;

        #endregion ---------------- VARIABLE DECLARATION / INITIALISATION ZONE

        public event EventHandler<ItemRefreshEventArgs> ItemAdded;
        public event EventHandler<ItemRefreshEventArgs> ItemModified;
        public event EventHandler<ItemRefreshEventArgs> ItemDeleted;

        #region -------------------- PROPERTIES

        public abstract string ID { get; }

        /// <summary>The entity type code the item events carry.</summary>
        protected abstract int EntityTypeCode { get; }

        public List<int> ItemIDList
        {
            set { moItemIDList = value ?? new List<int>(); }
        }

        public int ParentEntityID
        {
            set { miParentEntityID = value; }
        }

        #endregion ---------------- PROPERTIES

        #region -------------------- TO BE WRITTEN BY EACH VIEW

        /// <summary>The view's control: a designer form (hosted borderless) or a panel.</summary>
        protected abstract Control CreateView();

        /// <summary>Shows the item; -1 (or 0) shows a new, empty one.</summary>
        protected abstract void ShowItem(int piItemID);

        /// <summary>Saves the shown values; returns the item's ID, 0 or less when nothing was saved.</summary>
        protected abstract int SaveItem();

        #endregion ---------------- TO BE WRITTEN BY EACH VIEW

        #region -------------------- ISingleItemView

        public void Initialize(ISingleItemViewController poParentSIViewController, MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl)
        {
            moParentController = poParentSIViewController;
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;

            mctlView = CreateView();
            Form loForm = mctlView as Form;
            if (loForm != null)
            {
                loForm.TopLevel = false;
                loForm.FormBorderStyle = FormBorderStyle.None;
            }
            mctlView.Dock = DockStyle.Fill;

            mbtnSave = new UltraButton();
            mbtnSave.Name = "ubtnSave";
            mbtnSave.Text = StringRes.Save;
            mbtnSave.Dock = DockStyle.Top;
            mbtnSave.Enabled = false;
            mbtnSave.Click += new EventHandler(mbtnSave_Click);
            mctlView.Controls.Add(mbtnSave);

            Control loParent = poParentControl as Control;
            if (loParent != null)
            {
                loParent.Controls.Add(mctlView);
            }
            mctlView.Show();
        }

        public void Load(int piParentEntityID, List<int> palIDList)
        {
            miParentEntityID = piParentEntityID;
            ItemIDList = palIDList;
        }

        /// <summary>
        /// Asks whether unsaved changes are to be saved. False keeps the caller where it is: the
        /// user cancelled, or the save failed.
        /// </summary>
        public bool ValidateSavedStatus(bool pbAllowCancel)
        {
            if (!mbDataChanged)
            {
                return true;
            }

            DialogResult leResult = MessageBox.Show(StringRes.ConfirmSaveDataChanges, Global.AppNameVersion,
                pbAllowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (leResult == DialogResult.Cancel)
            {
                return false;
            }

            if (leResult == DialogResult.No)
            {
                SetDataChanged(false);
                return true;
            }

            return Save();
        }

        public void Paint(int piWorkingItemIndex)
        {
            PaintItem((piWorkingItemIndex >= 0 && piWorkingItemIndex < moItemIDList.Count) ? moItemIDList[piWorkingItemIndex] : -1);
        }

        public void PaintItem(int piWorkingItemID)
        {
            miItemID = piWorkingItemID;
            mbInternalChange = true;
            try
            {
                ShowItem(piWorkingItemID);
            }
            finally
            {
                mbInternalChange = false;
            }
            SetDataChanged(false);
        }

        public void ClearDisplay()
        {
            PaintItem(-1);
        }

        public void BringToFront()
        {
            mctlView.BringToFront();
            Form loForm = mctlView.FindForm();
            if (loForm != null && loForm != mctlView)
            {
                loForm.Activate();
            }
        }

        public virtual void Unload()
        {
            if (mctlView.Parent != null)
            {
                mctlView.Parent.Controls.Remove(mctlView);
            }
            mctlView.Dispose();
        }

        #endregion ---------------- ISingleItemView

        #region -------------------- PROTECTED METHODS

        /// <summary>Marks the view changed when any of the controls' text changes.</summary>
        protected void WatchChanges(params Control[] poControls)
        {
            foreach (Control loControl in poControls)
            {
                loControl.TextChanged += new EventHandler(Control_Changed);
            }
        }

        protected void Control_Changed(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                SetDataChanged(true);
            }
        }

        /// <summary>A panel of caption/editor rows for the views that have no designer form.</summary>
        protected static TableLayoutPanel CreateFieldPanel(params object[] poCaptionsAndEditors)
        {
            TableLayoutPanel ltblpnlFields = new TableLayoutPanel();
            ltblpnlFields.BackColor = System.Drawing.Color.White;
            ltblpnlFields.ColumnCount = 2;
            ltblpnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ltblpnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            ltblpnlFields.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            for (int i = 0; i + 1 < poCaptionsAndEditors.Length; i += 2)
            {
                UltraLabel loLabel = new UltraLabel();
                loLabel.Text = (string)poCaptionsAndEditors[i];
                loLabel.AutoSize = true;
                Control loEditor = (Control)poCaptionsAndEditors[i + 1];
                loEditor.Dock = DockStyle.Fill;
                ltblpnlFields.Controls.Add(loLabel);
                ltblpnlFields.Controls.Add(loEditor);
            }
            return ltblpnlFields;
        }

        /// <summary>A required value left empty: the code's own message, and no save.</summary>
        protected bool IsFilled(string psValue, string psFieldName)
        {
            if (string.IsNullOrEmpty(psValue) || psValue.Trim().Length == 0)
            {
                MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, psFieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        #endregion ---------------- PROTECTED METHODS

        #region -------------------- PRIVATE METHODS

        private bool Save()
        {
            int liSavedID;
            try
            {
                liSavedID = SaveItem();
            }
            catch (lanromexException loEx)
            {
                // The engine's refusal (a password the policy refuses and the like) is shown.
                ErrorDisplay.ShowError(loEx);
                return false;
            }
            if (liSavedID <= 0)
            {
                return false;
            }

            bool lbAdded = (miItemID <= 0);
            PaintItem(liSavedID);

            EventHandler<ItemRefreshEventArgs> loHandler = lbAdded ? ItemAdded : ItemModified;
            if (loHandler != null)
            {
                loHandler(this, new ItemRefreshEventArgs(EntityTypeCode, liSavedID));
            }

            return true;
        }

        private void SetDataChanged(bool pbChanged)
        {
            mbDataChanged = pbChanged;
            mbtnSave.Enabled = pbChanged;
        }

        private void mbtnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        #endregion ---------------- PRIVATE METHODS
    }
}
