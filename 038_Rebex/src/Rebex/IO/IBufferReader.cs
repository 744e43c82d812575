/*
 * Declares a disposable reader with asynchronous reading into an ArraySegment and asynchronous
 * closing.
 */
using System;

namespace Rebex.IO
{
	internal interface IBufferReader : bxgti, IDisposable, niirk
	{
		vzrcg<int> ReadAsync(ArraySegment<byte> buffer);
		ewhwl CloseAsync();
	}
}
