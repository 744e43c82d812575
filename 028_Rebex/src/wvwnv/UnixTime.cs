/*
 * Converts between DateTime and Unix-style second counts. EpochSeconds is the Unix epoch counted
 * in seconds from DateTime's zero tick, and the conversions shift by it and scale by
 * TicksPerSecond.
 */
using System;
using Rebex;

namespace wvwnv
{
    internal static class UnixTime
    {
        private const long EpochSeconds = 62135596800L;
        private const long TicksPerSecond = 10000000L;
        /// <summary>
        /// uint.Parse rejects negative, non-numeric and out-of-range text, and any such exception
        /// turns into a false return.
        /// </summary>
        public static bool TryParse(string text, out System.DateTime time)
        {
            uint seconds;
            try
            {
                seconds = uint.Parse(text);
            }
            catch
            {
                time = new DateTime(EpochSeconds, DateTimeKind.Utc);
                return false;
            }
            time = FromSeconds(seconds, 0);
            return true;
        }
        public static long ToSecondsNonNegative(DateTime time)
        {
            long seconds = ToSeconds(time);
            if (seconds < 0)
            {
                return 0;
            }
            return seconds;
        }
        public static long ToSeconds(DateTime time)
        {
            // Integer division drops the sub-second part, so 1.9 seconds past the epoch gives 1;
            // GetNanoseconds recovers that remainder.
            long seconds = time.Ticks;
            seconds /= TicksPerSecond;
            seconds -= EpochSeconds;
            return seconds;
        }
        public static DateTime FromSeconds(long seconds, int nanoseconds)
        {
            long ticks = seconds;
            ticks += EpochSeconds;
            ticks *= TicksPerSecond;
            // Nanoseconds are truncated to 100 ns ticks, so 999 ns adds 9 ticks.
            ticks += nanoseconds / 100;
            return new DateTime(ticks, DateTimeKind.Utc);
        }
        public static int GetNanoseconds(DateTime time)
        {
            long ticks = time.Ticks % TicksPerSecond;
            return (int)ticks * 100;
        }
    }
}
