/*
 * Edits a stamp template on a frmStampTemplate form hosted by the item-view base class. CreateView
 * fills the stamp-type combo with every StampTypeEnum value and hooks the image box's Browse
 * button. ShowItem loads a stored stamp's label, type and image, or clears the form for a new
 * stamp. SaveItem either renames the stored stamp or adds a new one from the typed name, the image
 * path and the chosen type. For a stored stamp, ShowItem locks the type combo and the image box,
 * so only the name can change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using dmsHelper;

using RENRATO.DMS.FileManager;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a stamp template (sivStampTemplate) on frmStampTemplate: its name, type
    /// and image. A saved stamp is renamed; a new one is added from the image file typed in.
    /// </summary>
    public class StampTemplate : ItemView
    {
        /// <summary>
        /// Created in CreateView and read by ShowItem, SaveItem and the Browse handler, so
        /// CreateView must run first.
        /// </summary>
        private frmStampTemplate mfrmStampTemplate;

        public override string ID
        {
            get { return "sivStampTemplate"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.StampDefinition; }
        }

        protected override Control CreateView()
        {
            mfrmStampTemplate = new frmStampTemplate();
            mfrmStampTemplate.ucmbStampType.Items.Clear();
            foreach (idms20.StampTypeEnum leType in Enum.GetValues(typeof(idms20.StampTypeEnum)))
            {
                // Each entry's data value is the enum value itself, which SaveItem casts back. The
                // entries follow Enum.GetValues order, so ShowItem can select one by index.
                mfrmStampTemplate.ucmbStampType.Items.Add(leType, leType.ToString());
            }
            WatchChanges(mfrmStampTemplate.utxtTemplateName, mfrmStampTemplate.utxtImageFile);
            mfrmStampTemplate.utxtImageFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(utxtImageFile_EditorButtonClick);
            return mfrmStampTemplate;
        }

        /// <summary>The Browse button of a new stamp: picks its image file and previews it.</summary>
        private void utxtImageFile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // ShowItem sets the box read-only for a stored stamp, so its Browse button does
            // nothing there.
            if (mfrmStampTemplate.utxtImageFile.ReadOnly)
            {
                return;
            }

            using (OpenFileDialog loDialog = new OpenFileDialog())
            {
                loDialog.Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";
                if (loDialog.ShowDialog() == DialogResult.OK)
                {
                    mfrmStampTemplate.utxtImageFile.Text = loDialog.FileName;
                    mfrmStampTemplate.pcbStampPreview.Load(loDialog.FileName);
                }
            }
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CStamp loStamp = (piItemID > 0) ? moSDKWrapper.GetStampTemplate(piItemID) : null;

            mfrmStampTemplate.utxtTemplateName.Text = (loStamp != null) ? loStamp.StampLabel : string.Empty;
            // Array.IndexOf over the same Enum.GetValues list gives the combo index, because the
            // items were added in that order; a new stamp starts at stGeneral.
            mfrmStampTemplate.ucmbStampType.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(idms20.StampTypeEnum)), (loStamp != null) ? loStamp.StampType : idms20.StampTypeEnum.stGeneral);
            mfrmStampTemplate.ucmbStampType.Enabled = (loStamp == null);
            mfrmStampTemplate.utxtImageFile.Text = string.Empty;
            mfrmStampTemplate.utxtImageFile.ReadOnly = (loStamp != null);
            // a saved stamp shows its image, fetched as the template manager fetches it
            if (loStamp != null)
            {
                mfrmStampTemplate.pcbStampPreview.Load(new FileFetcher(moSDKWrapper, "stamps").FetchStamp(piItemID));
            }
            else
            {
                // Clearing the image stops the previously shown stamp from staying on screen for a
                // new one.
                mfrmStampTemplate.pcbStampPreview.Image = null;
            }
        }

        protected override int SaveItem()
        {
            if (!IsFilled(mfrmStampTemplate.utxtTemplateName.Text, "Template Name"))
            {
                return 0;
            }

            // A stored stamp only gets a new name here; its image and type are not sent again.
            if (miItemID > 0)
            {
                return moSDKWrapper.RenameStamp(miItemID, mfrmStampTemplate.utxtTemplateName.Text);
            }

            // The image path is required only when adding a stamp.
            if (!IsFilled(mfrmStampTemplate.utxtImageFile.Text, "Image File"))
            {
                return 0;
            }

            return moSDKWrapper.AddStamp(mfrmStampTemplate.utxtTemplateName.Text, mfrmStampTemplate.utxtImageFile.Text, (idms20.StampTypeEnum)mfrmStampTemplate.ucmbStampType.SelectedItem.DataValue);
        }
    }
}
