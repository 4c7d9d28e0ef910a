/*
 * Operation outcome; Failure is 0, so a default Result reads as Failure.
 */
namespace RENRATO.DMS.Globals
{
    public enum Result
    {
        Failure=0,
        Success=1,
    }
}
