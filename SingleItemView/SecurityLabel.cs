/*
 * Edits a security label inside the item-view base class: CreateView builds three text boxes in a
 * field panel, ShowItem fills them from the label fetched by ID, and SaveItem writes the name and
 * description back through the SDK wrapper. The type box is read-only and not watched for changes,
 * so only name and description can be edited and saved. CreateView must run before ShowItem or
 * SaveItem, because both read the editors it assigns.
 */
using System;
using System.Windows.Forms;

using dmsHelper;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a security label (sivSecurityLabel): its name, description and type.
    /// The name and description are saved on the label or on a new one.
    /// </summary>
    public class SecurityLabel : ItemView
    {
        private UltraTextEditor mtxtName;
        private UltraTextEditor mtxtDescription;
        private UltraTextEditor mtxtLabelType;

        public override string ID
        {
            get { return "sivSecurityLabel"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode; }
        }

        protected override Control CreateView()
        {
            mtxtName = new UltraTextEditor();
            mtxtDescription = new UltraTextEditor();
            mtxtLabelType = new UltraTextEditor();
            mtxtLabelType.ReadOnly = true;
            WatchChanges(mtxtName, mtxtDescription);
            return CreateFieldPanel("Name:", mtxtName, "Description:", mtxtDescription, "Type:", mtxtLabelType);
        }

        protected override void ShowItem(int piItemID)
        {
            // An ID of zero or less means a new label, so nothing is fetched and every box is
            // cleared to an empty string.
            idms20.CSecurityLabel loLabel = (piItemID > 0) ? moSDKWrapper.GetSecurityLabel(piItemID) : null;

            mtxtName.Text = (loLabel != null) ? loLabel.Name : string.Empty;
            mtxtDescription.Text = (loLabel != null) ? loLabel.Description : string.Empty;
            mtxtLabelType.Text = (loLabel != null) ? loLabel.LabelType.ToString() : string.Empty;
        }

        protected override int SaveItem()
        {
            if (!IsFilled(mtxtName.Text, "Name"))
            {
                return 0;
            }

            // A positive miItemID reloads the stored label, so only its Name and Description are
            // changed before saving; otherwise a fresh label object is built.
            idms20.CSecurityLabel loLabel = (miItemID > 0) ? moSDKWrapper.GetSecurityLabel(miItemID) : new idms20.CSecurityLabel();
            // A label that cannot be fetched gives 0, the same result as a failed name check.
            if (loLabel == null)
            {
                return 0;
            }

            loLabel.Name = mtxtName.Text;
            loLabel.Description = mtxtDescription.Text;
            // The wrapper's return value is passed up unchanged as this method's result.
            return moSDKWrapper.SaveSecurityLabel(loLabel);
        }
    }
}
