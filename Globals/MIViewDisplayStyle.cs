/*
 * View display styles coded 1 to 5; the zero value is unnamed.
 */
using System.Collections.Generic;

namespace RENRATO.DMS.Globals
{
    public enum MIViewDisplayStyle
    {
        List=1,
        SmallThumbnail=2,
        MediumThumbnail=3,
        LargeThumbnail=4,
		ControlPanel=5,
    }
}
