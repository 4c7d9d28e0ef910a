/*
 * Icon sizes whose values, 16 and 32, cast directly to int.
 */
namespace RENRATO.DMS.Globals
{
    public enum IconSize
    {
        Small=16,
        Large=32,
    }
}
