/*
 * Scan color flags with one bit each; Grayscale|Color equals 6.
 */
using System;

namespace RENRATO.DMS.Globals
{
    [FlagsAttribute]
    public enum ScanColor
    {
        None=0,
        BlackandWhite=1,
        Grayscale=2,
        Color=4,
    }
}
