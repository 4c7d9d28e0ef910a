/*
 * Records a start time per string key in one static dictionary and measures elapsed time when the
 * same key is stopped, so StartLog must come before StopLog for a key.
 */
using System;
using System.Collections.Generic;

namespace RENRATO.DMS.Globals
{
    public sealed class Profiler
    {
        static Dictionary<string, TimeSpan> LogData;
        static Profiler()
        {
            LogData = new Dictionary<string, TimeSpan>();
        }
        public static void StartLog(string psKey)
        {
            // Restarting a key overwrites its earlier start time instead of adding a duplicate
            // entry.
            if (LogData.ContainsKey(psKey))
                LogData[psKey] = DateTime.Now.TimeOfDay;
            else
                LogData.Add(psKey, DateTime.Now.TimeOfDay);
        }
        public static void StopLog(string psKey)
        {
            // A key that was never started makes StopLog return without measuring anything.
            if (!LogData.ContainsKey(psKey))
                return;
            TimeSpan lts =  DateTime.Now.TimeOfDay;
            // Both values are times of day; for example 10:00:05 minus 10:00:02 gives three
            // seconds.
            TimeSpan EllapsedTime=lts.Subtract(LogData[psKey]);
        }
    }
}
