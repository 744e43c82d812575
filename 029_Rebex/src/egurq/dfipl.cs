/*
 * A disposable interface adding two methods that take an ArraySegment<byte> and return iyjhu<int>.
 */
using System;

namespace egurq
{
	internal interface dfipl : amuib, nffjl, khlvh, IDisposable, IAsyncDisposable, amtoj
	{
		iyjhu<int> ukfqq(ArraySegment<byte> p0);

		iyjhu<int> xddtc(ArraySegment<byte> p0);
	}
}
