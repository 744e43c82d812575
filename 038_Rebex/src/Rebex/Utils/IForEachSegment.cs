/*
 * Exposes content as a series of array segments handed to a callback.
 */
using System;

namespace Rebex.Utils
{
	internal interface IForEachSegment<T>
	{
		void ForEachSegment(Action<ArraySegment<T>> action);
	}
}
