/*
 * Shows an encryption setting's name and default flag. On save it either updates that flag on the
 * stored setting or creates a new setting. The name box is always read-only, and the masked key
 * phrase box is editable only for a new setting. Its text is cleared on every show, so ShowItem
 * never puts a stored phrase in it.
 */
using System;
using System.Windows.Forms;

using dmsHelper;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of an encryption setting (sivEncryptionSetting): its name and default flag;
    /// a new setting takes the key phrase typed in, or the default key phrase when none is.
    /// </summary>
    public class EncryptionSettingView : ItemView
    {
        private UltraTextEditor mtxtName;
        private UltraTextEditor mtxtKeyPhrase;
        private UltraCheckEditor mchkDefault;

        public override string ID
        {
            get { return "sivEncryptionSetting"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.etcEncryptionSetting; }
        }

        protected override Control CreateView()
        {
            mtxtName = new UltraTextEditor();
            mtxtName.ReadOnly = true;
            mtxtKeyPhrase = new UltraTextEditor();
            mtxtKeyPhrase.PasswordChar = '*';
            mchkDefault = new UltraCheckEditor();
            // The check box reports changes through Control_Changed directly, while the key phrase
            // box goes through WatchChanges.
            mchkDefault.CheckedChanged += new EventHandler(Control_Changed);
            WatchChanges(mtxtKeyPhrase);
            return CreateFieldPanel("Name:", mtxtName, "Key Phrase:", mtxtKeyPhrase, "Default:", mchkDefault);
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CEncryption loSetting = (piItemID > 0) ? moSDKWrapper.GetEncryptionSetting(piItemID) : null;

            // Only the first element of Name is shown.
            mtxtName.Text = (loSetting != null) ? Convert.ToString(loSetting.Name[0]) : string.Empty;
            mtxtKeyPhrase.Text = string.Empty;
            mtxtKeyPhrase.ReadOnly = (loSetting != null);
            mchkDefault.Checked = (loSetting != null) && loSetting.IsDefault;
        }

        protected override int SaveItem()
        {
            // For a stored setting only IsDefault changes; any typed key phrase is ignored.
            if (miItemID > 0)
            {
                idms20.CEncryption loSetting = moSDKWrapper.GetEncryptionSetting(miItemID);
                loSetting.IsDefault = mchkDefault.Checked;
                return moSDKWrapper.SaveEncryptionSetting(loSetting);
            }

            idms20.CEncryption loNew = new idms20.CEncryption();
            loNew.IsDefault = mchkDefault.Checked;
            // An empty box asks for the default key phrase and passes null as the phrase. Any
            // other text is passed as typed, so a box holding only spaces counts as a phrase.
            bool lbDefaultKeyPhrase = string.IsNullOrEmpty(mtxtKeyPhrase.Text);
            return moSDKWrapper.SaveEncryptionSetting(loNew, lbDefaultKeyPhrase, lbDefaultKeyPhrase ? null : mtxtKeyPhrase.Text);
        }
    }
}
