/*
 * A disposable interface exposing pqzsk items as an enumerable and as a kytnk, with methods taking
 * a ufqfw or a pqzsk.
 */
using System;
using System.Collections.Generic;

namespace egurq
{
	internal interface hrtmp : IDisposable
	{
		IEnumerable<pqzsk> aqifa { get; }

		kytnk<pqzsk> ockpe { get; }

		int zmhjs { get; }

		kytnk<pqzsk> ecybl(ufqfw p0);

		int tbhmi();

		bool vnrff(ufqfw p0);

		void dnmtf(pqzsk p0);

		void btvhu();
	}
}
