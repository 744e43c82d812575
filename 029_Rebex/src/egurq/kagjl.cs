/*
 * A disposable kpgal extension whose four methods map a StandardCipherSuite and a dgopn,
 * optionally with a vvvne, to a kxitr or a kkzwa.
 */
using System;
using Rebex.Net.Tls13;

namespace egurq
{
	internal interface kagjl : kpgal, IDisposable
	{
		kxitr rmmri(StandardCipherSuite p0, dgopn p1, vvvne p2);

		kxitr sheee(StandardCipherSuite p0, dgopn p1);

		kkzwa vtpfx(StandardCipherSuite p0, dgopn p1, vvvne p2);

		kkzwa kjvcb(StandardCipherSuite p0, dgopn p1);
	}
}
