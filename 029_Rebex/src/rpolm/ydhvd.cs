/*
 * Combines ispoy, zvwyc and qaadr with a Guid-keyed map of rllfw.
 */
using System;
using System.Collections.Concurrent;

namespace rpolm
{
    internal interface ydhvd : ispoy, zvwyc, IDisposable, qaadr
    {
        /// <summary>
        /// ConcurrentDictionary allows concurrent reads and writes without outside locking.
        /// </summary>
        ConcurrentDictionary<Guid, rllfw> psnve { get; }
    }
}
