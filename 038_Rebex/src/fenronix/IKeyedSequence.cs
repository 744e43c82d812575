/*
 * A sequence of T1 items that carries a single key of type T0.
 */
using System.Collections.Generic;

namespace fenronix
{
	internal interface IKeyedSequence<T0, T1> : IEnumerable<T1>, System.Collections.IEnumerable
	{
		T0 Key { get; }
	}
}
