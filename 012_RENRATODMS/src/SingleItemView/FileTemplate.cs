using System;
using System.Windows.Forms;

using dmsHelper;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a file template (sivFileTemplate): its name, file type and dates. The
    /// name is saved; a template is made from a file, which the view has none to pick, so a new
    /// one is not saved.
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
            mtxtFileType.ReadOnly = mtxtModified.ReadOnly = true;
            WatchChanges(mtxtName);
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
            idms20.CFileTemplate loTemplate = (miItemID > 0) ? moSDKWrapper.GetFileTemplate(miItemID) : null;
            if (loTemplate == null || !IsFilled(mtxtName.Text, "Name"))
            {
                return 0;
            }

            loTemplate.TemplateName = mtxtName.Text;
            return moSDKWrapper.SaveFileTemplate(loTemplate);
        }
    }
}
