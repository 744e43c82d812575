/*
 * Extends khlvh with sync and async disposal, and adds mysaz, which takes a byte ArraySegment and
 * completes with an int.
 */
using System;
using System.Threading.Tasks;

namespace egurq;

internal interface amtoj : khlvh, IDisposable, IAsyncDisposable
{
	Task<int> mysaz(ArraySegment<byte> buffer);
}
