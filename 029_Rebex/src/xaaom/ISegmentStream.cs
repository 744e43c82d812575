/*
 * Stream that reads and writes ArraySegment buffers, returning hpnxn<int> results.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface ISegmentStream : wsmhh, ghmev, wvtvj, IDisposable, IAsyncDisposable, gdsmg
	{
		hpnxn<int> ReadAsync(ArraySegment<byte> buffer);

		hpnxn<int> WriteAsync(ArraySegment<byte> buffer);
	}
}
