/*
 * Shows a dialog that writes the selected documents, or document versions, to a CD or DVD. The
 * constructor lists the recorders and picks the first, and picking a recorder fills its write
 * speeds and reports the disc in it. Burn first checks for a writable disc, then fetches every
 * item into a new staging folder and hands the fetched files to the burner helper. It then waits
 * on mbWriteDone, which the WriteDone handler sets when the write ends. The dialog closes with OK
 * only when that write has not failed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.CDDVDBurner;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Burns the selected documents (or versions) to a CD/DVD through CDDVDBurnerHelper: the
    /// recorder and write speed are picked, each file is fetched into a staging folder and written
    /// to the disc's root. OK is returned once the disc is written.
    /// </summary>
    public class frmBurn : frmBase
    {
        #region Private Members
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        private CDDVDBurnerHelper moBurner;
        private BinaryMagic.MCDBControl mmcdbControl;
        /// <summary>
        /// Set from the WriteDone event's Failed flag and read only after mbWriteDone has turned
        /// true.
        /// </summary>
        private bool mbWriteFailed;
        /// <summary>
        /// Cleared just before Burn and set by moBurner_WriteDone; the wait loop in btnBurn_Click
        /// ends only when it is true.
        /// </summary>
        private bool mbWriteDone;

        private Label lblDevice;
        private UltraComboEditor ucmbDevices;
        private Label lblSpeed;
        private UltraComboEditor ucmbSpeed;
        private Label lblDisc;
        private CheckBox chkFinalize;
        private Label lblStatus;
        private Button btnBurn;
        private Button btnCancel;
        #endregion

        #region Constructor(s)
        public frmBurn(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
            InitializeComponent();

            mmcdbControl = new BinaryMagic.MCDBControl();
            moBurner = new CDDVDBurnerHelper(mmcdbControl);
            // The handler is attached before any burn starts, so the end of the write always
            // reaches mbWriteDone.
            moBurner.WriteDone += new EventHandler<DiscActivityDoneEventArguments>(moBurner_WriteDone);
            moBurner.LoadComboWithDevices(ucmbDevices);
            if (ucmbDevices.Items.Count > 0)
            {
                // InitializeComponent has already wired SelectionChanged, so this selection runs
                // ucmbDevices_SelectionChanged and fills the speeds and disc line for the first
                // recorder; with no recorders both stay empty.
                ucmbDevices.SelectedIndex = 0;
            }
            lblStatus.Text = moSelectedItems.Count + " item(s) to write.";
        }
        #endregion

        #region Events
        private void ucmbDevices_SelectionChanged(object sender, EventArgs e)
        {
            // A cleared selection gives -1, which is not a valid device index for SelectDevice.
            if (ucmbDevices.SelectedIndex < 0)
                return;
            // The device must be selected before its speeds or disc are queried, because the later
            // calls ask about the selected device.
            moBurner.SelectDevice(ucmbDevices.SelectedIndex);
            moBurner.LoadComboWithDeviceWriteSpeeds(ucmbSpeed);
            if (ucmbSpeed.Items.Count > 0)
            {
                ucmbSpeed.SelectedIndex = 0;
            }
            lblDisc.Text = moBurner.DoesSelectedDeviceContainDisc() ? "Disc: " + moBurner.TypeOfDiscInSelectedDevice() : "No disc in the recorder.";
        }

        private void moBurner_WriteDone(object sender, DiscActivityDoneEventArguments e)
        {
            mbWriteFailed = e.Failed;
            mbWriteDone = true;
        }

        private void btnBurn_Click(object sender, EventArgs e)
        {
            // All three checks must pass, which means the recorder is ready, holds a disc and the
            // disc is writable; otherwise nothing is fetched.
            if (!moBurner.IsSelectedDeviceReady() || !moBurner.DoesSelectedDeviceContainDisc() || !moBurner.IsDiscInSelectedDeviceWriteable())
            {
                MessageBox.Show(this, "Insert a writable disc into the recorder.", Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Each file is fetched into a staging folder of its own, then written to the disc root.
            string lsStaging = Path.Combine(Global.LocalTempFolder, "Burn" + DateTime.Now.Ticks);
            // The ticks in the name give each click a fresh folder, so files from an earlier burn
            // are not written again.
            Directory.CreateDirectory(lsStaging);
            FileFetcher loFileFetcher = new FileFetcher(moSDKWrapper);
            ArrayList loFiles = new ArrayList();
            foreach (UIEntityItem loItem in moSelectedItems)
            {
                string lsFile;
                // The whole selection shares one entity type, so either every item is fetched as a
                // version or every item as a document.
                if (moSelectedItems.ContentEntityTypeCode == (int)EntitySchemaType.DocumentVersion)
                    lsFile = loFileFetcher.FetchVersionFile(loItem.EntityItemID, lsStaging, true, "EXPORT", StringRes.ExportToFolder);
                else
                    lsFile = loFileFetcher.FetchFile(loItem.EntityItemID, lsStaging, true, "EXPORT", StringRes.ExportToFolder);
                // Items whose fetch returns null or an empty path are left out, and the burn goes
                // on with the rest.
                if (!string.IsNullOrEmpty(lsFile))
                {
                    loFiles.Add(lsFile);
                }
            }
            if (loFiles.Count == 0)
            {
                // With nothing fetched the dialog stays open and shows no message.
                return;
            }

            if (ucmbSpeed.SelectedIndex >= 0)
            {
                // The speed is passed as the text shown in the combo, not as its index.
                moBurner.SetSelectedDriveWriteSpeed(ucmbSpeed.Text);
            }
            moBurner.FinalizeDisc = chkFinalize.Checked;
            moBurner.AddFilestoBurn(loFiles);
            moBurner.PrepareFilesToBurn();
            lblStatus.Text = "Writing...";
            btnBurn.Enabled = false;
            // Reset just before Burn so a flag left over from an earlier burn cannot end the wait
            // at once.
            mbWriteDone = false;
            moBurner.Burn();
            // Application.DoEvents keeps the form painting and processing messages while the loop
            // waits for moBurner_WriteDone to set the flag.
            while (!mbWriteDone)
            {
                Application.DoEvents();
            }
            btnBurn.Enabled = true;

            if (mbWriteFailed)
            {
                lblStatus.Text = "The disc could not be written.";
                MessageBox.Show(this, "The disc could not be written. " + moBurner.ErrText, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void InitializeComponent()
        {
            this.lblDevice = new Label();
            this.ucmbDevices = new UltraComboEditor();
            this.lblSpeed = new Label();
            this.ucmbSpeed = new UltraComboEditor();
            this.lblDisc = new Label();
            this.chkFinalize = new CheckBox();
            this.lblStatus = new Label();
            this.btnBurn = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblDevice.Text = "Recorder:";
            this.lblDevice.Location = new Point(8, 11);
            this.lblDevice.Size = new Size(76, 20);
            this.ucmbDevices.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbDevices.Location = new Point(88, 8);
            this.ucmbDevices.Size = new Size(276, 21);
            this.ucmbDevices.SelectionChanged += new EventHandler(this.ucmbDevices_SelectionChanged);
            this.lblSpeed.Text = "Write speed:";
            this.lblSpeed.Location = new Point(8, 39);
            this.lblSpeed.Size = new Size(76, 20);
            this.ucmbSpeed.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbSpeed.Location = new Point(88, 36);
            this.ucmbSpeed.Size = new Size(120, 21);
            this.lblDisc.Location = new Point(8, 64);
            this.lblDisc.Size = new Size(356, 20);
            this.chkFinalize.Text = "Finalize the disc";
            this.chkFinalize.Checked = true;
            this.chkFinalize.Location = new Point(8, 86);
            this.chkFinalize.Size = new Size(200, 20);
            this.lblStatus.Location = new Point(8, 112);
            this.lblStatus.Size = new Size(356, 20);
            this.btnBurn.Text = "Burn";
            this.btnBurn.Location = new Point(208, 138);
            this.btnBurn.Size = new Size(75, 23);
            this.btnBurn.Click += new EventHandler(this.btnBurn_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(289, 138);
            this.btnCancel.Size = new Size(75, 23);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 169);
            this.Controls.AddRange(new Control[] { this.lblDevice, this.ucmbDevices, this.lblSpeed, this.ucmbSpeed, this.lblDisc, this.chkFinalize, this.lblStatus, this.btnBurn, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBurn";
            this.Text = "Burn to CD/DVD";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
