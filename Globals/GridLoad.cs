/*
 * Delegate for grid load handlers, receiving a page number and a LoadMode.
 */
namespace RENRATO.DMS.Globals
{
    public delegate void GridLoad(int piPageNumber, LoadMode peLoadMode);
}
