using System;
using System.Windows.Forms;

using dmsHelper;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a file template (sivFileTemplate): its name, file type and dates. The
    /// engine's template object gives no values to set, so the view only shows the template.
    /// </summary>
    public class FileTemplate : ItemView
    {
        private UltraTextEditor mtxtName;
        private UltraTextEditor mtxtFileType;
        private UltraTextEditor mtxtModified;

        public override string ID
        {
            get { return "sivFileTemplate"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.etcFileTemplate; }
        }

        protected override Control CreateView()
        {
            mtxtName = new UltraTextEditor();
            mtxtFileType = new UltraTextEditor();
            mtxtModified = new UltraTextEditor();
            mtxtName.ReadOnly = mtxtFileType.ReadOnly = mtxtModified.ReadOnly = true;
            return CreateFieldPanel("Name:", mtxtName, "File Type:", mtxtFileType, "Modified:", mtxtModified);
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CFileTemplate loTemplate = (piItemID > 0) ? moSDKWrapper.GetFileTemplate(piItemID) : null;

            mtxtName.Text = (loTemplate != null) ? loTemplate.TemplateName : string.Empty;
            mtxtFileType.Text = (loTemplate != null) ? loTemplate.FileType : string.Empty;
            mtxtModified.Text = (loTemplate != null) ? loTemplate.ModifiedDate.ToString() : string.Empty;
        }

        protected override int SaveItem()
        {
            return 0;
        }
    }
}
