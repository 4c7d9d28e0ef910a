/*
 * Names ribbons by string key: one for the main form, one for the scan window and the rest for SIV
 * kinds, with every value "rib" plus the member name.
 */
namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Summary description for RibbonConstants.
	/// </summary>
	public sealed class RibbonConstants
	{
		public const string MainForm = "ribMainForm";
		/// <summary>
		/// SIVRecord and SIVStorageFolder have no same-named SIViewConstants keys, and "ribSIVUser"
		/// never equals SIViewConstants.User ("sivUser").
		/// </summary>
		public const string SIVRecord = "ribSIVRecord";
		public const string SIVDocument = "ribSIVDocument";
		public const string SIVStorageFolder = "ribSIVStorageFolder";
		public const string SIVDB = "ribSIVDB";
        public const string SIVScanProfile = "ribSIVScanProfile";
		public const string SIVUser = "ribSIVUser";
		public const string SIVGroup = "ribSIVGroup";
        public const string SIVEncryptionSetting = "ribSIVEncryptionSetting";
        public const string SIVRecordTemplate = "ribSIVRecordTemplate";
        public const string SIVDocumentTemplate = "ribSIVDocumentTemplate";
		public const string SIVPage = "ribSIVPage";
		public const string SIVField = "ribSIVField";
		public const string ScanWindow = "ribScanWindow";
	}
}
