/*
 * Records one quick filter column: its ID and a fixed flag saying whether it is included, both set
 * once by the constructor.
 */
namespace RENRATO.DMS.NavigationFramework
{
    public class QuickFilterColumnItem
    {
        string msID;
        bool mbInclude;

        public QuickFilterColumnItem(string psID, bool pbInclude)
        {
            msID = psID;
            mbInclude = pbInclude;
        }

        public string ID
        {
            get { return msID; }
        }

        public bool Include
        {
            get { return mbInclude; }
        }
    }
}
