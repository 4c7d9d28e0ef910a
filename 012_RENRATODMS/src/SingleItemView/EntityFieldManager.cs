using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a custom entity's fields (sivEntityDetails): the item is the entity
    /// type code; its fields are listed, and saving adds the field named and typed below the list.
    /// </summary>
    public class EntityFieldManager : ItemView
    {
        private ListView mlvwFields;
        private UltraTextEditor mtxtFieldName;
        private UltraComboEditor mcmbFieldType;
        private UltraCheckEditor mchkRequired;

        public override string ID
        {
            get { return "sivEntityDetails"; }
        }

        protected override int EntityTypeCode
        {
            get { return miItemID; }
        }

        protected override Control CreateView()
        {
            Panel lpnlView = new Panel();
            lpnlView.BackColor = System.Drawing.Color.White;

            mlvwFields = new ListView();
            mlvwFields.Dock = DockStyle.Fill;
            mlvwFields.View = View.Details;
            mlvwFields.Columns.Add("Field", 200);
            mlvwFields.Columns.Add("Schema Name", 150);
            lpnlView.Controls.Add(mlvwFields);

            mtxtFieldName = new UltraTextEditor();
            mtxtFieldName.Name = "utxtFieldName";
            mcmbFieldType = new UltraComboEditor();
            foreach (UIFieldTypes leType in Enum.GetValues(typeof(UIFieldTypes)))
            {
                mcmbFieldType.Items.Add(leType, leType.ToString());
            }
            mcmbFieldType.SelectedIndex = 0;
            mchkRequired = new UltraCheckEditor();
            WatchChanges(mtxtFieldName);
            TableLayoutPanel ltblpnlNew = CreateFieldPanel("New Field:", mtxtFieldName, "Type:", mcmbFieldType, "Required:", mchkRequired);
            ltblpnlNew.Dock = DockStyle.Bottom;
            ltblpnlNew.AutoSize = true;
            lpnlView.Controls.Add(ltblpnlNew);

            return lpnlView;
        }

        protected override void ShowItem(int piItemID)
        {
            mlvwFields.Items.Clear();
            mtxtFieldName.Text = string.Empty;
            if (piItemID <= 0)
            {
                return;
            }

            foreach (idms20.IField loField in moSDKWrapper.GetFieldList(piItemID))
            {
                mlvwFields.Items.Add(loField.FieldName).SubItems.Add(loField.SchemaName);
            }
        }

        protected override int SaveItem()
        {
            if (miItemID <= 0 || !IsFilled(mtxtFieldName.Text, "Field Name"))
            {
                return 0;
            }

            UIFieldInfo loFieldInfo = new UIFieldInfo(mtxtFieldName.Text);
            loFieldInfo.FieldType = (UIFieldTypes)mcmbFieldType.SelectedItem.DataValue;
            loFieldInfo.ValueRequired = mchkRequired.Checked;

            return (moSDKWrapper.AddField(loFieldInfo, miItemID) != null) ? miItemID : 0;
        }
    }
}
