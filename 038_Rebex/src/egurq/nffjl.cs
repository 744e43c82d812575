/*
 * Extends khlvh with disposal, async zulhv over a byte segment returning an int, and async sfxfo.
 */
using System;
using System.Threading.Tasks;

namespace egurq;

internal interface nffjl : khlvh, IDisposable, IAsyncDisposable
{
	Task<int> zulhv(ArraySegment<byte> buffer);

	Task sfxfo();
}
