/*
 * Raised by AsyncLock when a semaphore wait is canceled or faulted, with the task's exception as
 * the inner exception.
 */
using System;

namespace przdo;

internal class AsyncOperationException : Exception
{
	public AsyncOperationException()
	{
	}

	public AsyncOperationException(string message)
		: base(message)
	{
	}

	public AsyncOperationException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
