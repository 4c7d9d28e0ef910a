using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ControllerFramework
{
    /// <summary>
    /// Asks a name for the advanced search being saved. The list offers the saved searches; a name
    /// chosen or typed that is one of them gives that search's ID, so saving replaces it, and a
    /// new name gives 0, so saving adds a search.
    /// </summary>
    public class frmSaveSearch : frmBase
    {
        #region Designer Members

        private UltraLabel ulblName;
        private UltraComboEditor ucmbName;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        public frmSaveSearch(SDKWrapper poSDKWrapper)
        {
            InitializeComponent();

            idms20.CQueryList loQueryList = poSDKWrapper.GetSavedQueryList(null);
            if (loQueryList != null)
            {
                foreach (idms20.CQueryListItem loQueryItem in loQueryList)
                {
                    ucmbName.Items.Add(loQueryItem.OID, loQueryItem.QueryName);
                }
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The name as typed or chosen, once the form has closed with OK.
        /// </summary>
        public string NewSavedSearchName
        {
            get { return ucmbName.Text.Trim(); }
        }

        /// <summary>
        /// The ID of the saved search of that name; 0 for a new name.
        /// </summary>
        public int SavedQueryID
        {
            get
            {
                foreach (ValueListItem loItem in ucmbName.Items)
                {
                    if (string.Equals(loItem.DisplayText, NewSavedSearchName, StringComparison.OrdinalIgnoreCase))
                    {
                        return Convert.ToInt32(loItem.DataValue);
                    }
                }
                return 0;
            }
        }

        #endregion Properties

        #region Events

        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // The form stays open until a name is given.
            if (NewSavedSearchName.Length == 0) return;

            this.DialogResult = DialogResult.OK;
        }

        #endregion Events

        #region Designer

        private void InitializeComponent()
        {
            this.ulblName = new UltraLabel();
            this.ucmbName = new UltraComboEditor();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblName
            // 
            this.ulblName.Location = new System.Drawing.Point(12, 15);
            this.ulblName.Size = new System.Drawing.Size(80, 20);
            this.ulblName.Text = "Name";
            // 
            // ucmbName
            // 
            this.ucmbName.DropDownStyle = DropDownStyle.DropDown;
            this.ucmbName.Location = new System.Drawing.Point(98, 12);
            this.ucmbName.Size = new System.Drawing.Size(210, 21);
            // 
            // ubtnOK
            // 
            this.ubtnOK.Location = new System.Drawing.Point(152, 48);
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(233, 48);
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmSaveSearch
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(322, 84);
            this.Controls.Add(this.ulblName);
            this.Controls.Add(this.ucmbName);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save Search";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
