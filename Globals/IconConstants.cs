/*
 * Maps icon names to image file names, most of them "ic" plus a name and ".png", and
 * OtherImageConstants lists five line-thickness images. The values are the file names themselves,
 * so renaming or moving an image file means changing the matching string here. Member names and
 * file names often differ, so trace an image by its value.
 */
using System;

namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Summary description for IconConstants.
	/// </summary>
	public sealed class IconConstants
	{
		/// <summary>
		/// AppMenuButton points at "icRibbonTop.png"; other values also differ from their names,
		/// such as Rotate as "icIVRotateClockwise.png", Email as "icMessage.png", DataList as
		/// "icDataEntity.png" and PrimaryField as "icProperty.png".
		/// </summary>
		public const string AppMenuButton = "icRibbonTop.png";
		public const string ExitForm = "icExitForm.png";
		public const string Help = "icHelp.png";
		public const string Save = "icSave.png";
		public const string SaveClose = "icSaveClose.png";
		public const string SaveNew = "icSaveNew.png";
		public const string Search = "icSearch.png";
		public const string New = "icNew.png";
		public const string Add = "icAdd.png";
        public const string Delete = "icDelete.png";
		public const string AdvancedSearchOpen = "icAdvancedSearchOpen.png";
		public const string AdvancedSearchClose = "icAdvancedSearchClose.png";
		/// <summary>
		/// The database icons differ in letter case from their member names: MSAccess is
		/// "icMsAccess.png", MSSql is "icMsSql.png" and MySQL is "icMySql.png".
		/// </summary>
		public const string MSAccess = "icMsAccess.png";
		public const string MSSql = "icMsSql.png";
		public const string MySQL = "icMySql.png";
		public const string DBList = "icDBList";
		public const string PanWindow = "icPanWindow.png";
		public const string Thumbnail = "icThumbnail.png";
		public const string Rotate = "icIVRotateClockwise.png";
		public const string RotateCounter = "icIVRotateCounterClockwise.png";
		public const string Checkin = "icCheckin.png";
		public const string Checkout = "icCheckout.png";
		public const string Bookmark = "icAnnBookmark.png";
		public const string Note = "icAnnNote.png";
		public const string IVFirst = "icIVFirst.png";
		public const string IVPrevious = "icIVPrevious.png";
		public const string IVNext = "icIVNext.png";
		public const string IVLast = "icIVLast.png";
		public const string Top = "icTop.png";
		public const string Up = "icUp.png";
		public const string Down = "icDown.png";
		public const string Bottom = "icBottom.png";
		public const string Workspace = "icWorkspace.png";
		public const string Folder = "icFolder.png";
		public const string PrivateFolder = "icPrivateFolder.png";
		public const string Tag = "icTag.png";
		public const string DocumentType = "icDocType.png";
		public const string DataList = "icDataEntity.png";
		public const string Undo = "icUndo.png";
		public const string SingleColView = "icSingleColView.png";
		public const string MultiColView = "icMultiColView.png";
		public const string PrimaryField = "icProperty.png";
		public const string Send = "icSend.png";
		public const string Information = "icInformation.png";
		public const string Version = "icVersion.png";
		public const string View = "icView.png";
        public const string EventLog = "icEventLog.png";
		public const string Link = "icLink.png";
		public const string FileDetail = "icFileDetail.png";
		public const string Rename = "icRename.png";
		public const string PromoteVersion = "icPromoteVersion.png";
		public const string Refresh = "icRefresh.png";
		public const string RemoveLink = "icRemoveLink.png";
		public const string Remove = "icRemove.png";
		public const string More = "icMore.png";
		public const string SpecialGroup = "icSpecialGroup.png";
		public const string Group = "icGroup.png";
		public const string User = "icUser.png";
		public const string ImpHigh = "icImpHigh.png";
		public const string ImpLow = "icImpLow.png";
		public const string ImpNormal = "icImpNormal.png";
		public const string SecurityLabel = "icSecurityLabel.png";
		public const string CustomSearch = "icCustomSearch.png";
		/// <summary>
		/// These two file names contain a hyphen, "icRoles-Unassign.png" and "icRoles-Assign.png".
		/// </summary>
		public const string UnassignRoles = "icRoles-Unassign.png";
		public const string AssignRoles = "icRoles-Assign.png";
		public const string SetPrimary = "icSetPrimary.png";
		public const string Tick = "icTick.png";
		public const string Email = "icMessage.png";
		public const string Export = "icExport.png";
		public const string Fax = "icFax.png";
		public const string Print = "icPrint.png";
	}

	/// <summary>
	/// Summary description for OtherImageConstants.
	/// </summary>
	public sealed class OtherImageConstants
	{
		/// <summary>
		/// The five thickness images differ only by the pixel count in the name, 1, 3, 5, 9 and 13,
		/// and carry no "ic" prefix.
		/// </summary>
		public const string Thick1px = "Thick1px.png";
		public const string Thick3px = "Thick3px.png";
		public const string Thick5px = "Thick5px.png";
		public const string Thick9px = "Thick9px.png";
		public const string Thick13px = "Thick13px.png";
	}
}
