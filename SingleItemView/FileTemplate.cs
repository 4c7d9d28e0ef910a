/*
 * Shows a file template and saves it in one of two ways. For a stored template only the name can
 * change: ShowItem clears and locks the file box, and SaveItem writes just the new name. For a new
 * template, SaveItem requires a non-blank name and an existing file, then loads the file into the
 * template's Image before saving. The Browse button on the file box fills it from an open-file
 * dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

using dmsHelper;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a file template (sivFileTemplate): its name, file type and dates. A
    /// saved template is renamed; a new one is made from its name and the file picked for it.
    /// </summary>
    public class FileTemplate : ItemView
    {
        private UltraTextEditor mtxtName;
        private UltraTextEditor mtxtFileType;
        private UltraTextEditor mtxtModified;
        private UltraTextEditor mtxtFile;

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
            mtxtFile = new UltraTextEditor();
            mtxtFile.ButtonsRight.Add(new EditorButton("Browse"));
            mtxtFile.EditorButtonClick += new EditorButtonEventHandler(mtxtFile_EditorButtonClick);
            // File type and modified date are display-only and are not watched for changes.
            mtxtFileType.ReadOnly = mtxtModified.ReadOnly = true;
            WatchChanges(mtxtName, mtxtFile);
            return CreateFieldPanel("Name:", mtxtName, "File:", mtxtFile, "File Type:", mtxtFileType, "Modified:", mtxtModified);
        }

        private void mtxtFile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // A stored template's file box is read-only, so Browse does nothing for it.
            if (mtxtFile.ReadOnly)
            {
                return;
            }

            // The dialog is disposed when the using block ends, whether or not a file was picked.
            using (OpenFileDialog loDialog = new OpenFileDialog())
            {
                loDialog.Title = StringRes.SelectFile;
                if (loDialog.ShowDialog() == DialogResult.OK)
                {
                    mtxtFile.Text = loDialog.FileName;
                }
            }
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CFileTemplate loTemplate = (piItemID > 0) ? moSDKWrapper.GetFileTemplate(piItemID) : null;

            mtxtName.Text = (loTemplate != null) ? loTemplate.TemplateName : string.Empty;
            mtxtFileType.Text = (loTemplate != null) ? loTemplate.FileType : string.Empty;
            mtxtModified.Text = (loTemplate != null) ? loTemplate.ModifiedDate.ToString() : string.Empty;
            mtxtFile.Text = string.Empty;
            mtxtFile.ReadOnly = (loTemplate != null);
        }

        protected override int SaveItem()
        {
            if (miItemID > 0)
            {
                idms20.CFileTemplate loTemplate = moSDKWrapper.GetFileTemplate(miItemID);
                // A template that can no longer be fetched, or a blank name, returns 0 without
                // saving.
                if (loTemplate == null || !IsFilled(mtxtName.Text, "Name"))
                {
                    return 0;
                }

                // The name is stored as typed here, while a new template's name is trimmed.
                loTemplate.TemplateName = mtxtName.Text;
                return moSDKWrapper.SaveFileTemplate(loTemplate);
            }

            // A name of only spaces counts as missing: "a " passes and is saved as "a", while "  "
            // fails.
            if (mtxtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(StringRes.MustSpecifyFileTemplateName, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }

            // File.Exists is false for an empty box as well as for a missing file or a folder
            // path, so all of these show the same message.
            if (!File.Exists(mtxtFile.Text))
            {
                MessageBox.Show(StringRes.YouSelectFileToAddTemplate, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }

            // A new template carries the file's bytes in its Image; its file type is the file's.
            idms20.CFileTemplate loNew = new idms20.CFileTemplate();
            loNew.TemplateName = mtxtName.Text.Trim();
            loNew.Image.FromDisk(mtxtFile.Text, string.Empty);
            return moSDKWrapper.SaveFileTemplate(loNew);
        }
    }
}
