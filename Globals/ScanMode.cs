/*
 * Scan modes coded 1 to 5; the zero value is unnamed.
 */
using System;

namespace RENRATO.DMS.Globals
{
    public enum ScanMode
    {
        Normal=1,
        Single=2,
        Batch=3,
        Replace=4,
        Version=5,
    }
}
