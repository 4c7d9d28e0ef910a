/*
 * Navigation node kinds coded 0 to 5, None being the zero default.
 */
using System;

namespace RENRATO.DMS.Globals
{
    public enum NavigationItemNodeType
    {
        None=0,
        Dumb=1,
        SmartStatic=2,
        SmartDynamic=3,
        CreateNew=4,
		Single=5,
    }
}
