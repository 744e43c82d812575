/*
 * Defines a UDP connection that connects to an endpoint and asynchronously processes incoming and
 * outgoing bytes, plus a registry variant that tracks sessions.
 */
using System.Collections.Concurrent;

namespace czpti
{
    using czpti;

    internal interface IUdpConnection : rhhsc
    {
        iolof Connect(gcvls endpoint, sabpw options);

        iolof Connect(gcvls endpoint, sabpw options, mwnrk settings);

        grosz<iolof> ProcessIncomingAsync(lsnqd<byte> data);

        grosz<iolof> ProcessOutgoingAsync(lsnqd<byte> data);
    }

    internal interface IUdpConnectionRegistry : IUdpConnection, rhhsc
    {
        /// <summary>
        /// Thread-safe, so sessions can be added or removed concurrently.
        /// </summary>
        ConcurrentDictionary<System.Guid, iolof> Sessions { get; }
    }
}
