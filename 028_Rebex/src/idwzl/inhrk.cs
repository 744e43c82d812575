namespace idwzl
{
    using System;

    /// <summary>
    /// Timestamp conversion helper class.
    /// </summary>
    internal static class inhrk
    {
        // number of seconds between 1.1. 0001 CE 00:00:00 and 1.1. 1970 CE 00:00:00
        private const long UnixEpochSeconds = 62135596800L;

        // number of ticks per second
        private const long TicksPerSecond = 10000000L;

        public static bool TryParse(string pString, out DateTime pDateTime)
        {
            uint lTime;

            try
            {
                // parse the number
                lTime = uint.Parse(pString);
            }
            catch
            {
                // set some "default" time, indicate failure
                pDateTime = new DateTime(UnixEpochSeconds, DateTimeKind.Utc);
                return false;
            }

            // convert
            pDateTime = FromSeconds(lTime, 0);
            return true;
        }

        public static long ToSecondsNonNegative(DateTime pDateTime)
        {
            long lTime = ToSeconds(pDateTime);
            // Times before 1970 give 0 instead of a negative value.
            if (lTime < 0)
                return 0;
            else
                return lTime;
        }

        public static long ToSeconds(DateTime pDateTime)
        {
            // convert to seconds
            long lTicks = pDateTime.Ticks;
            // Dividing first drops the fraction; 1970-01-01 00:00:00.9 gives 0.
            lTicks /= TicksPerSecond;
            lTicks -= UnixEpochSeconds;

            return lTicks;
        }

        public static DateTime FromSeconds(long pTime, int pNanoSeconds)
        {
            // get offset from 1.1.1970
            long lTicks = pTime;

            // add base time and convert to ticks
            lTicks += UnixEpochSeconds;
            // Seconds are turned into ticks only after adding the epoch; for example 1 second
            // gives (1 + 62135596800) * 10000000 ticks.
            lTicks *= TicksPerSecond;

            // add nanoseconds
            lTicks += pNanoSeconds / 100;

            return new DateTime(lTicks, DateTimeKind.Utc);
        }

        public static int GetNanoseconds(DateTime pDateTime)
        {
            // return rest of ticks (part after 1s) as nanoseconds
            long lTicks = pDateTime.Ticks % TicksPerSecond;
            // At most 9999999 ticks times 100 gives 999999900, which fits in an int.
            return (int)(lTicks) * 100;
        }
    }
}
