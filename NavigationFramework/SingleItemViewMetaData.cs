/*
 * Immutable record of one single-item view: its ID, caption and icon text, set once in the
 * constructor and only readable afterwards.
 */
using System;

namespace RENRATO.DMS.NavigationFramework {
	/// <summary>
	/// Provides metadata description of a Single Item View
	/// </summary>
	public class SingleItemViewMetaData {

		private string msID;
		private string msCaption;
		private string miIcon;

		public SingleItemViewMetaData(string psID, string psCaption, string psIcon) {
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
