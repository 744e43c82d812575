/*
 * Supplies dictionaries for pooled socket writes by building a new one on each request, with or
 * without a starting fragment; release does nothing, so no dictionary is kept for reuse.
 */
#nullable enable
using System.Collections.Concurrent;

namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Tls13 default pooling policy.
/// </summary>
internal class Tls13DefaultPooledWritingSocketAsyncEventArgsPolicy : PooledWritingSocketAsyncEventArgsPolicy
{
    /// <inheritdoc/>
    public override PooledWritingSocketAsyncEventArgsDictionary CreateDictionary(MemoryFragment<byte> fragment)
    {
        return new PooledWritingSocketAsyncEventArgsDictionary(fragment);
    }

    /// <inheritdoc/>
    public override PooledWritingSocketAsyncEventArgsDictionary CreateDictionary()
    {
        return new PooledWritingSocketAsyncEventArgsDictionary();
    }

    /// <inheritdoc/>
    public override void ReleaseDictionary(PooledWritingSocketAsyncEventArgsDictionary dictionary)
    {
    }
}
