/*
 * A disposable pulxp extension returning gmgqp values, or kytnk<gmgqp> from byte buffers.
 */
using System;

namespace egurq
{
	internal interface jteni : pulxp, IDisposable
	{
		gmgqp ctnfm(ljfrq p0, yfbpj p1);

		gmgqp mhqev(ljfrq p0, yfbpj p1, tqcub p2);

		kytnk<gmgqp> oesor(rncag<byte> p0);

		kytnk<gmgqp> wvfvw(rncag<byte> p0);
	}
}
