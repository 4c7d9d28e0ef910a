/*
 * Error levels coded 1 to 3, ordered Information, PermissionDenied, Critical numerically.
 */
namespace RENRATO.DMS.Globals
{
    public enum ErrorLevel
    {
        Information=1,
        PermissionDenied=2,
        Critical=3,
    }
}
