/*
 * Field property flags with one bit each; for example Min|Max|DefaultValue equals 11.
 */
using System;

namespace RENRATO.DMS.Globals
{
    [FlagsAttribute]
    public enum UIFieldProperties
    {
        None = 0,
        Min = 1,
        Max = 2,
        DecimalPlaces = 4,
        DefaultValue = 8,
        ValueRequired = 16,
        AllowDuplicates = 32,
        Lookup = 64,
        Security = 128,
		AutoGenerate = 256,
		UseSystemDateTime=512,
        
    }
}
