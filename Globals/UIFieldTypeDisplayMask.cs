/*
 * Display mask values Text 0, Email 1, Url 2 and CarryForward 8.
 */
namespace RENRATO.DMS.Globals
{
    public enum UIFieldTypeDisplayMask
    {
        Text = 0,
        Email = 1,
        Url=2,
        CarryForward = 8,
        
    }
}
