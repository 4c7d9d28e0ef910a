/*
 * Immutable record of one multi-item view: its ID, caption and icon text, set once by the
 * constructor and exposed through read-only properties.
 */
namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Provides metadata description of a Multi Item View
	/// </summary>
	public class MultiItemViewMetaData {

		private string msID;
		private string msCaption;
		private string miIcon;

		public MultiItemViewMetaData(string psID, string psCaption, string psIcon) {
			msID = psID;
			msCaption = psCaption;
			miIcon = psIcon;
		}

		public string ID {
			get { return msID; }
		}

		public string Caption {
			get { return msCaption; }
		}

		public string Icon {
			get { return miIcon; }
		}
	}
}
