/*
 * Session cache exposing its stored sessions in a concurrent dictionary keyed by Guid.
 */
using System.Collections.Concurrent;
using System;
namespace ipksn {
internal interface ISessionCache : okswu, lbwia, IDisposable, ISessionTicketCodec {
    ConcurrentDictionary<Guid, jndbj> Sessions { get; }
}
}
