/*
 * An ArrayList that also carries a settable Type; no code here checks added items against it.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace RENRATO.DMS.UtilityDialogs
{
	public class LookupSelectedItems : ArrayList
	{
		/// <summary>
		/// Stays null until the SelectedItemType setter assigns it.
		/// </summary>
		private System.Type moSelectedItemType;

		public System.Type SelectedItemType
		{
			get { return moSelectedItemType; }
			set { moSelectedItemType = value; }
		}
	}
}
