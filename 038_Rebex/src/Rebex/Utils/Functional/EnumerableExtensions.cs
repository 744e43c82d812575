/*
 * Turns any single value, null included, into a one-element sequence.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Utils.Functional
{
	[DebuggerStepThrough]
	static class EnumerableExtensions
	{
		public static IEnumerable<TInput> ToEnumerable<TInput>(this TInput obj)
		{
			// Deferred: nothing runs until the sequence is enumerated.
			yield return obj;
		}
	}
}
