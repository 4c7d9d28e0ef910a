/*
 * Carries a note ID and its text to handlers of a save event; both values are set once in the
 * constructor and read through getter-only properties.
 */
using System;

namespace RENRATO.DMS.InterfaceManager
{
    public class EditNoteSaveEventArgs : EventArgs
    {
        private int miNoteID;
        private string msNoteText;

        public EditNoteSaveEventArgs(int piNoteID, string psNoteText)
        {
            this.miNoteID = piNoteID;
            // The text is stored unchecked, so handlers must cope with null or empty text.
            this.msNoteText = psNoteText;
        }

        #region Properties

        public int NoteID
        {
            get
            {
                return this.miNoteID;
            }
        }

        public string NoteText
        {
            get
            {
                return this.msNoteText;
            }
        }

        #endregion
    }
}
