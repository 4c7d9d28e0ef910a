/*
 * Viewer modes coded 1 to 3; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
	public enum ViewerMode
	{
		Document = 1,
		File = 2,
		Special = 3,
	}
}
