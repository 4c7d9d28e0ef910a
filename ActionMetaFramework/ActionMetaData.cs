/*
 * Holds the display and tooltip data for one action entry as plain get/set properties with no
 * validation, so any value, null included, is stored as given. The constructor sets only the ID;
 * every other field stays at its default until a caller assigns it.
 */
namespace RENRATO.DMS.ActionMetaFramework
{
    public class ActionMetaData
    {
        private string msID;
        private string msCaption;
        private string msIconID;
        private string msActionID;
        private string msToolTipText;
        private string msToolTipHeader;
        private string msToolTipFormatted;
        /// <summary>
        /// Defaults to false and is never derived here; the collection's loader sets it from the
        /// action's ActionID rather than from ID.
        /// </summary>
        private bool mbAllowedForViewOnly;

        /// <summary>
        /// The ID passed in is later used by the collection as the dictionary key for this entry.
        /// </summary>
        public ActionMetaData(string psID)
        {
            msID = psID;
        }

        public string ID
        {
            get { return msID; }
            set { msID = value; }
        }

        public string IconID
        {
            get { return msIconID; }
            set { msIconID = value; }
        }

        public string Caption
        {
            get { return msCaption; }
            set { msCaption = value; }
        }

        public string ActionID
        {
            get { return msActionID; }
            set { msActionID = value; }
        }

        public string ToolTipText
        {
            get { return msToolTipText; }
            set { msToolTipText = value; }
        }

        public string ToolTipHeader
        {
            get { return msToolTipHeader; }
            set { msToolTipHeader = value; }
        }

        public string ToolTipFormatted
        {
            get { return msToolTipFormatted; }
            set { msToolTipFormatted = value; }
        }

        public bool AllowedForViewOnly
        {
            get { return mbAllowedForViewOnly; }
            set { mbAllowedForViewOnly = value; }
        }
    }
}
