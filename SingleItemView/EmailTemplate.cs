using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of an e-mail template (sivEmailTemplate): a name and a description, the
    /// columns the e-mail template item names. No item type, engine store or SDK call for e-mail
    /// templates exists, so the view has nothing to load or save.
    /// </summary>
    public class EmailTemplate : ItemView
    {
        private UltraTextEditor mtxtName;
        private UltraTextEditor mtxtDescription;

        public override string ID
        {
            get { return "sivEmailTemplate"; }
        }

        protected override int EntityTypeCode
        {
            get { return 0; }
        }

        protected override Control CreateView()
        {
            mtxtName = new UltraTextEditor();
            mtxtDescription = new UltraTextEditor();
            mtxtName.ReadOnly = mtxtDescription.ReadOnly = true;
            return CreateFieldPanel("Name:", mtxtName, "Description:", mtxtDescription);
        }

        protected override void ShowItem(int piItemID)
        {
            mtxtName.Text = string.Empty;
            mtxtDescription.Text = string.Empty;
        }

        protected override int SaveItem()
        {
            return 0;
        }
    }
}
