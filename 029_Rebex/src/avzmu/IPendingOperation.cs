/*
 * Contract for an in-flight buffered I/O operation. It tracks a buffer window (position, offset,
 * count) that Advance, GetRemaining and Reset work on. It collects errors with a last-error slot
 * and ends through Complete, Fail or Cancel. Its outcome is exposed as the Task<int> Completion.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace avzmu
{
	internal interface IPendingOperation
	{
		Task<int> Completion { get; }

		bbaam<byte> Buffer { get; }
		long Position { get; }
		CancellationToken Cancellation { get; }

		bool IsFinished { get; }
		int Offset { get; }
		int Count { get; }

		kgrsx Owner { get; }

		TimeSpan Timeout { get; }
		IEnumerable<Exception> Errors { get; }

		vhrau<Exception> LastError { get; }

		void SetFinishCallback(osyau<Exception, int> callback);
		void Fail(Exception error);
		void Complete(int result);
		void Cancel();
		void AddError(Exception error);
		bool TryFinish();

		int Advance(int count);
		int GetRemaining();
		void Reset();
	}
}
