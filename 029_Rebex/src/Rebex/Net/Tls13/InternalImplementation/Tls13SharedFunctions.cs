#nullable enable
using System;

namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Mostly shareable definitions for decorated functions across tls versions.
/// </summary>
internal static class Tls13SharedFunctions
{
    /// <summary>
    /// Gets provider of current time in UTC offset.
    /// </summary>
    /// <returns>Provider of current time in UTC offset.</returns>
    public static Func<DateTime> GetCurrentTimeInUtcProvider()
    {
        // The same cached delegate is handed out on every call, and each invocation reads
        // DateTime.UtcNow again.
        return CurrentTimeInUtcProvider;
    }

    private static readonly Func<DateTime> CurrentTimeInUtcProvider = () => DateTime.UtcNow;
}
