/*
 * Immutable description of one navigation item: its identifiers, caption and icon, related item
 * types, context menu, required application state, grouping flag, and default views and filter.
 * Every value is set once by the constructor and read through get-only properties;
 * NavigationItemMetaDataCollection.Load builds these objects from XML attributes.
 */
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Provides metadata description of a Navigation Item
	/// </summary>
	/// <remarks>
	/// To be encapsulated within <see cref="NavigationItemMetaDataCollection"/>
	/// </remarks>
	public class NavigationItemMetaData {

		private string msID;

		public string ID {
			get { return msID; }
		}

		private string msCaption;

		public string Caption {
			get { return msCaption; }
		}

		private string msIconID;

		public string IconID {
			get { return msIconID; }
		}

		private string msItemTypeID;

		public string ItemTypeID {
			get { return msItemTypeID; }
		}

        private string msContentItemTypeID;

        public string ContentItemTypeID
        {
            get { return msContentItemTypeID; }
        }

		private string msContextMenuID;

		public string ContextMenuID {
			get { return msContextMenuID; }
		}

        /// <summary>
        /// Load fills this from the ChildItemTypeID attribute.
        /// </summary>
        private string msChildItemType;

        public string ChildItemType {
            get { return msChildItemType; }
        }

        /// <summary>
        /// Load sets this from the RequiredStatus attribute, which only takes effect when it names
        /// an AppState member exactly.
        /// </summary>
        private AppState meRequiredStatus;

		public AppState RequiredStatus {
            get { return meRequiredStatus; }
        }

        private bool mbAllowGrouping;

        public bool AllowGrouping {
            get { return mbAllowGrouping; }
        }

        private string msDefaultMIView;

        public string DefaultMIView {
            get { return msDefaultMIView; }
        }

        private string msDefaultSIView;

        public string DefaultSIView {
            get { return msDefaultSIView; }
        }

        /// <summary>
        /// Load fills this from the DefaultFilterID attribute.
        /// </summary>
        private string msDefaultFilterID;

        public string DefaultFilterID
        {
            get { return msDefaultFilterID; }
        }

		/// <summary>
		/// Stores every argument unchanged; nothing is checked, so null or empty IDs and view names
		/// are kept as given.
		/// </summary>
		public NavigationItemMetaData(string psID, string psCaption, string psIconID, string psItemTypeID,
            string psContentItemTypeID, string psContextMenuID, string psChildItemType, 
            AppState peRequiredStatus, bool pbAllowGrouping, string psDefaultMIView, string psDefaultSIView,
            string psDefaultFilterID)
		{
			msID = psID;
			msCaption = psCaption;
			msIconID = psIconID;
			msItemTypeID = psItemTypeID;
            msContentItemTypeID = psContentItemTypeID;
			msContextMenuID = psContextMenuID;
            msChildItemType = psChildItemType;
            meRequiredStatus = peRequiredStatus;
            mbAllowGrouping = pbAllowGrouping;
            msDefaultMIView = psDefaultMIView;
            msDefaultSIView = psDefaultSIView;
            msDefaultFilterID = psDefaultFilterID;
		}
	} // class NavigationItemMetaData
} // Namespace
