/*
 * Converts between DateTime and whole Unix-epoch seconds plus a nanosecond part, working in .NET
 * ticks of 100 ns. EpochSeconds is the epoch expressed as seconds since DateTime's zero point.
 */
using System;

namespace xaaom;

static class zgcod
{
    private const long EpochSeconds = 62135596800L;
    private const long TicksPerSecond = 0x989680L;

    public static bool TryParse(string text, out DateTime time)
    {
        uint value;
        if (!uint.TryParse(text, out value))
        {
            time = new DateTime(EpochSeconds, DateTimeKind.Utc);
            return false;
        }
        time = FromSeconds(value, 0);
        return true;
    }

    public static long ToSecondsNonNegative(DateTime time)
    {
        // Times before the epoch clamp to 0.
        long seconds = ToSeconds(time);
        if (seconds < 0L)
        {
            seconds = 0L;
        }
        return seconds;
    }

    public static long ToSeconds(DateTime time)
    {
        // The sub-second part is dropped before the epoch offset is subtracted, so earlier times
        // give negative values.
        return (time.Ticks / TicksPerSecond) - EpochSeconds;
    }

    public static DateTime FromSeconds(long seconds, int nanoseconds)
    {
        // Nanoseconds are truncated to whole ticks; for example, 1,234,567 ns adds 12,345 ticks.
        return new DateTime(((seconds + EpochSeconds) * TicksPerSecond) + (((long)nanoseconds) / 100L), DateTimeKind.Utc);
    }

    public static int GetNanoseconds(DateTime time)
    {
        // The remainder within the second is in ticks, so multiplying by 100 gives nanoseconds
        // that are always a multiple of 100.
        return (int)(time.Ticks % TicksPerSecond) * 100;
    }
}
