/*
 * One I/O operation on an IoChannel, over a buffer with position, offset, count, timeout and
 * cancellation token. Its int result surfaces through Task and is set via SetResult, SetException,
 * Fail, Cancel or TryComplete. Errors gather in Errors and ErrorList.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
	internal interface IIoOperation
	{
		Task<int> Task { get; }
		BufferSpan<byte> Buffer { get; }
		long Position { get; }
		CancellationToken CancellationToken { get; }
		bool IsCompleted { get; }
		int Offset { get; }
		int Count { get; }
		IoChannel Channel { get; }
		TimeSpan Timeout { get; }
		IEnumerable<Exception> Errors { get; }
		ItemList<Exception> ErrorList { get; }
		void SetHandler(Handler<Exception, int> handler);
		void SetException(Exception error);
		void SetResult(int result);
		void Cancel();
		void Fail(Exception error);
		bool TryComplete();
		int Advance(int count);
		int GetRemaining();
		void Reset();
	}
}
