/*
 * Describes a pending record operation: a byte buffer with offset, count and position, a
 * cancellation token, a timeout, a state, collected errors, the last error and an int result task.
 * Its methods set the result, exception or callback, cancel, advance, try to complete and reset
 * the operation.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace lagni
{
	internal interface yevkg
	{
		Task<int> recordTask { get; }

		lqewi<byte> buffer { get; }

		long position { get; }

		CancellationToken cancellationToken { get; }

		bool isCompleted { get; }

		int offset { get; }

		int count { get; }

		xojdu state { get; }

		TimeSpan timeout { get; }

		IEnumerable<Exception> errors { get; }

		ctiwg<Exception> lastError { get; }

		void setCallback(vmtoo<Exception, int> callback);

		void setException(Exception error);

		void setResult(int result);

		void cancel();

		void addError(Exception error);

		bool tryComplete();

		int advance(int count);

		int getResult();

		void reset();
	}
}
