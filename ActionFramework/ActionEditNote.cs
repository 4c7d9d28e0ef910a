//*****************************************************
// ActionEditNote.cs
//
// Action for adding a new note or editing an existing note.
//
//*****************************************************

using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// ActionEditNote class definition
	/// </summary>
	public class ActionEditNote : IAction
	{
		private SDKWrapper moSDKWrapper;
		private int miEntityTypeCode;
		private int miEntityItemID;
		private int miNoteID;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper"></param>
		/// <param name="piEntityTypeCode">1-Navigation, 2-Documents, ..., 8- Quick Links 9-Tasks</param>
		/// /// <param name="piEntityItemID">EntityItemID or -1 if not applicable</param>
		/// /// <param name="piNoteID">Valid NoteID of a new note ID value -1</param>
		public ActionEditNote(SDKWrapper poSDKWrapper, int piEntityTypeCode, int piEntityItemID, int piNoteID)
		{
			this.moSDKWrapper = poSDKWrapper;
			this.miEntityTypeCode = piEntityTypeCode;
			this.miEntityItemID = piEntityItemID;
			this.miNoteID = piNoteID;
		}

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <returns>Action Result</returns>
		public Result Execute()
		{
			Result eActionResult = Result.Failure;
			frmEditNote frmNote = null;
			
			try
			{
				string sNoteText = string.Empty;

				// Only a positive ID loads existing text. Any other value opens the editor empty.
				if (miNoteID > 0)
				{
					idms20.CComment objComment = moSDKWrapper.GetComment(miNoteID);
					sNoteText = objComment.Comment;
				}

				frmNote = new frmEditNote(sNoteText);
				
				if (frmNote.ShowDialog() == DialogResult.OK)
				{
					sNoteText = frmNote.NoteText;

					// Exactly -1 adds a new note. Every other ID, including 0, goes to
					// ModifyComment.
					if (miNoteID == -1)
					{
						// The SDK call counts as successful only when it returns a value greater
						// than zero.
						if (moSDKWrapper.AddComment(sNoteText, miEntityTypeCode, miEntityItemID) > 0)
							eActionResult = Result.Success;
					}
					else
					{
						if (moSDKWrapper.ModifyComment(miNoteID, sNoteText) > 0)
							eActionResult = Result.Success;
					}
				}

				return eActionResult;
			}
			catch (lanromexException Exc)
			{
				ErrorDisplay.ShowError(Exc);
				// Any lanromexException is reported and mapped to Failure, whatever was saved before it.
				return Result.Failure;
			}
			finally
			{
				// The dialog is closed and disposed on every path, including the error path.
				if (frmNote != null)
				{
					frmNote.Close();
					frmNote.Dispose();
				}
			}
		}
	}
}
