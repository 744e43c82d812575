using System;
using System.IO;

namespace briletia;

/// <summary>
/// Temporary class carrying extensions
/// </summary>
internal static class TempExtensions
{
    /// <summary>
    /// Temporary method to experiment with stream multiplex for old FileSystem
    /// </summary>
    internal static Stream Multiplex(this Stream stream, aevng source)
    {
        // Only source is checked; stream is passed on as given.
        if (source == null)
        {
            throw new ArgumentNullException(global::k.z(20244));
        }
        // The third argument is passed as null on purpose, so the multiplexed stream is built from
        // the stream and the source's value alone.
        return svlwo.hsyqm(stream, source.dpppf(), (rkuth)null);
    }
}
