/*
 * Combines four contracts and exposes a ConcurrentDictionary of ytyyd values keyed by Guid.
 */
using global::System.Collections.Concurrent;

namespace qkgxu;

internal interface myulj : zjrwj, rjpqm, global::System.IDisposable, pogiz
{
	ConcurrentDictionary<global::System.Guid, ytyyd> ntyfa { get; }
}
