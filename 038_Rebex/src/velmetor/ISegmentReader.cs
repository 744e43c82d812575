/*
 * Disposable, shutdown-capable reader that fills an ArraySegment<byte> asynchronously and returns
 * adzci<int>.
 */
using System;

namespace velmetor
{
	internal interface ISegmentReader : omrkm, IDisposable, IAsyncShutdown
	{
		adzci<int> ReadAsync(System.ArraySegment<byte> buffer);
	}
}
