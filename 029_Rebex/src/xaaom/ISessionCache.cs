/*
 * Session store whose sessions sit in a ConcurrentDictionary keyed by Guid.
 */
using System;
using System.Collections.Concurrent;

namespace xaaom;

internal interface ISessionCache : tmsvy, ISessionStore, IDisposable, ybtcn
{
    ConcurrentDictionary<Guid, strcz> Sessions { get; }
}
