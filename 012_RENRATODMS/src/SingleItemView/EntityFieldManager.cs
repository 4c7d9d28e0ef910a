using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a custom entity's fields (sivEntityDetails): the item is the entity
    /// type code; its fields are listed, and saving adds the field named and typed below the list.
    /// A negative item is a new entity, as the observer's New gives it: -2 a stack type, any other
    /// a document type; saving makes the entity (and its first field when one is named).
    /// </summary>
    public class EntityFieldManager : ItemView
    {
        private ListView mlvwFields;
        private UltraTextEditor mtxtEntityName;
        private UltraTextEditor mtxtPluralName;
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
            // The plain field types, Text to YesNo; pick list and lookup fields need their list or entity.
            for (UIFieldTypes leType = UIFieldTypes.Text; leType <= UIFieldTypes.YesNo; leType++)
            {
                mcmbFieldType.Items.Add(leType, leType.ToString());
            }
            mcmbFieldType.SelectedIndex = 0;
            mchkRequired = new UltraCheckEditor();
            mtxtEntityName = new UltraTextEditor();
            mtxtEntityName.Name = "utxtEntityName";
            mtxtPluralName = new UltraTextEditor();
            WatchChanges(mtxtFieldName, mtxtEntityName, mtxtPluralName);
            TableLayoutPanel ltblpnlNew = CreateFieldPanel("Name:", mtxtEntityName, "Plural Name:", mtxtPluralName,
                "New Field:", mtxtFieldName, "Type:", mcmbFieldType, "Required:", mchkRequired);
            ltblpnlNew.Dock = DockStyle.Bottom;
            ltblpnlNew.AutoSize = true;
            lpnlView.Controls.Add(ltblpnlNew);

            return lpnlView;
        }

        protected override void ShowItem(int piItemID)
        {
            mlvwFields.Items.Clear();
            mtxtFieldName.Text = string.Empty;
            mtxtEntityName.Text = (piItemID > 0) ? moSDKWrapper.GetEntityName(piItemID) : string.Empty;
            mtxtPluralName.Text = string.Empty;
            mtxtEntityName.ReadOnly = (piItemID > 0);
            mtxtPluralName.Enabled = (piItemID <= 0);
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
            int liEntityTypeCode = miItemID;

            if (miItemID <= 0)
            {
                if (!IsFilled(mtxtEntityName.Text, "Name"))
                {
                    return 0;
                }

                idms20.EntityTypeEnum leEntityType = (miItemID == -2) ? idms20.EntityTypeEnum.edocStackTypeID : idms20.EntityTypeEnum.esdkDocTypeID;
                string lsPluralName = string.IsNullOrEmpty(mtxtPluralName.Text) ? mtxtEntityName.Text : mtxtPluralName.Text;
                liEntityTypeCode = moSDKWrapper.SaveEntity(-1, leEntityType, mtxtEntityName.Text, lsPluralName, mtxtEntityName.Text, string.Empty, idms20.AssociatedEntityLinkMaskEnum.lmNone);
                if (liEntityTypeCode <= 0 || string.IsNullOrEmpty(mtxtFieldName.Text))
                {
                    return liEntityTypeCode;
                }
            }
            else if (!IsFilled(mtxtFieldName.Text, "Field Name"))
            {
                return 0;
            }

            UIFieldInfo loFieldInfo = new UIFieldInfo(mtxtFieldName.Text);
            loFieldInfo.FieldType = (UIFieldTypes)mcmbFieldType.SelectedItem.DataValue;
            loFieldInfo.ValueRequired = mchkRequired.Checked;

            return (moSDKWrapper.AddField(loFieldInfo, liEntityTypeCode) != null) ? liEntityTypeCode : 0;
        }
    }
}
