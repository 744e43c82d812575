/*
 * Combines zsjoy, phzzu, eceri and disposal, adding a Guid-keyed ConcurrentDictionary of dnfsv
 * values.
 */
using System.Collections.Concurrent;
using Rebex.Net;

namespace sjqkt;

internal interface migdz : zsjoy, phzzu, System.IDisposable, eceri
{
	ConcurrentDictionary<System.Guid, dnfsv> xgkof { get; }
}
