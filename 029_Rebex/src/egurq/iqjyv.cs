/*
 * A public ICloneable interface of twelve read-write properties: seven bools, four custom-typed
 * values and a ChecksumAlgorithm.
 */
using System;

namespace egurq
{
	public interface iqjyv : ICloneable
	{
		bool nctlr { get; set; }

		akdad qodwe { get; set; }

		sjuvs aufxj { get; set; }

		mwozo bawqb { get; set; }

		ulrzf wvwmb { get; set; }

		bool zffvq { get; set; }

		bool vwxok { get; set; }

		bool qhsrx { get; set; }

		bool tocpk { get; set; }

		bool tkqln { get; set; }

		bool xfjvj { get; set; }

		Rebex.IO.ChecksumAlgorithm fbekj { get; set; }
	}
}
