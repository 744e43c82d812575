/*
 * Source that hands ArraySegment<T> chunks to an async callback, with a caller-supplied state
 * object passed alongside.
 */
using System;
using System.Threading.Tasks;

namespace rpolm
{
	internal interface ISegmentSource<T>
	{
		Task ProcessAsync(Func<ArraySegment<T>, object, Task> callback, object state);
	}
}
