/*
 * Six column data types coded 1 to 6; zero is not named.
 */
using System;

namespace RENRATO.DMS.Globals
{
    public enum ColumnTypes
    {
        SmallText = 1,
        Numeric = 2,
        Boolean = 3,
        LargeText = 4,
        Date = 5,
        Time = 6,
    }
}
