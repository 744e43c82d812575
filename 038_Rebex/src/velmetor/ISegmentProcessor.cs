/*
 * Runs an asynchronous callback over ArraySegment<T> chunks, passing a state object to each call.
 */
using System;

namespace velmetor
{
	internal interface ISegmentProcessor<T>
	{
		sqorl ProcessAsync(Func<ArraySegment<T>, object, sqorl> callback, object state);
	}
}
