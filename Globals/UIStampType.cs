/*
 * Stamp types with implicit values 0 to 3, General first.
 */
namespace RENRATO.DMS.Globals
{
    public enum UIStampType
    {
		General,
		Signature,
		Approved,
		Rejected
        
    }
}
