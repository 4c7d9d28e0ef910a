/*
 * Holds sixteen static string-to-int dictionaries that the whole assembly shares through the
 * class, with no methods or logic of its own.
 */
using System.Collections.Generic;

internal class CounterTables
{
    /// <summary>
    /// None of these fields has an initializer, so each is null until something assigns it, and any
    /// lookup or add before that throws NullReferenceException.
    /// </summary>
    internal static Dictionary<string, int> FirstCounts;
    internal static Dictionary<string, int> SecondCounts;
    internal static Dictionary<string, int> ThirdCounts;
    internal static Dictionary<string, int> FourthCounts;
    internal static Dictionary<string, int> FifthCounts;
    internal static Dictionary<string, int> SixthCounts;
    internal static Dictionary<string, int> SeventhCounts;
    internal static Dictionary<string, int> EighthCounts;
    internal static Dictionary<string, int> NinthCounts;
    internal static Dictionary<string, int> TenthCounts;
    internal static Dictionary<string, int> EleventhCounts;
    internal static Dictionary<string, int> TwelfthCounts;
    internal static Dictionary<string, int> ThirteenthCounts;
    internal static Dictionary<string, int> FourteenthCounts;
    internal static Dictionary<string, int> FifteenthCounts;
    internal static Dictionary<string, int> SixteenthCounts;
}
