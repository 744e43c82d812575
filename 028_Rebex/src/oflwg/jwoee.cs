/*
 * Converts between DateTime values and counts of seconds since the Unix epoch, carrying sub-second
 * parts as nanoseconds. UnixEpochSeconds is the number of seconds from year 1 to the epoch, so
 * scaling by TicksPerSecond lines it up with DateTime.Ticks. Out-of-range inputs are clamped, not
 * thrown.
 */
using System;

namespace oflwg
{
    internal static class jwoee
    {
        private const long UnixEpochSeconds = 62135596800L;

        private const long MaxSeconds = 32503680000L;

        private const long TicksPerSecond = 10000000L;

        /// <summary>
        /// Parses an unsigned decimal seconds count. Any parse failure, including negative,
        /// overflowing or null text, is caught and returns false.
        /// </summary>
        public static bool TryParse(string text, out DateTime time)
        {
            bool result;
            try
            {
                uint seconds = uint.Parse(text);
                time = jwoee.FromSeconds(seconds, 0);
                result = true;
            }
            catch
            {
                time = new DateTime(UnixEpochSeconds, DateTimeKind.Utc);
                result = false;
            }
            return result;
        }

        public static long ToSecondsNonNegative(DateTime time)
        {
            long seconds = time.Ticks;
            if (seconds < 0L)
            {
                seconds = 0L;
            }
            else
            {
                // Ticks are truncated to whole seconds before the epoch offset is subtracted, so
                // times before the epoch come out as 0.
                seconds /= TicksPerSecond;
                seconds -= UnixEpochSeconds;
                if (seconds < 0L)
                {
                    seconds = 0L;
                }
            }
            return seconds;
        }

        public static DateTime FromSeconds(long seconds, int nanoseconds)
        {
            seconds = Math.Max(seconds, 0L);
            seconds = Math.Min(seconds, MaxSeconds);
            long ticks = seconds;
            ticks += UnixEpochSeconds;
            ticks *= TicksPerSecond;
            // Nanoseconds are truncated to 100 ns ticks, so 999 becomes 9 ticks. They are not
            // range-checked.
            ticks += nanoseconds / 100;
            return new DateTime(ticks, DateTimeKind.Utc);
        }

        public static int GetNanoseconds(DateTime time)
        {
            // Example: a remainder of 1234567 ticks gives 123456700 nanoseconds.
            long ticks = time.Ticks % TicksPerSecond;
            return (int)ticks * 100;
        }
    }
}
