/*
 * Two add-on initiator values coded 1 and 2; zero is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum AddOnInitiator
    {
        MainApplication=1,
        StandAlone=2,
    }
}
