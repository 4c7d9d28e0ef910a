/*
 * Exposes six static string-keyed integer tables as state shared across the program.
 */
using System.Collections.Generic;

internal class CounterRegistry
{
    /// <summary>
    /// Each field starts null and must be assigned a dictionary before any lookup or insert.
    /// </summary>
    internal static Dictionary<string, int> Counts;
    internal static Dictionary<string, int> Totals;
    internal static Dictionary<string, int> Scores;
    internal static Dictionary<string, int> Ranks;
    internal static Dictionary<string, int> Weights;
    internal static Dictionary<string, int> Levels;
}
