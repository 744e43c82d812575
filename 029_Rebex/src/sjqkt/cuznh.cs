/*
 * Disposable set of per-cipher-suite lookups: cufqu gives a bool for a suite, wmeyu returns a
 * cwyql of suites.
 */
using System;
using Rebex.Net;

namespace sjqkt;

internal interface cuznh : System.IDisposable
{
	caoaa xbbuz(Rebex.Net.Tls13.StandardCipherSuite p0);

	bool cufqu(Rebex.Net.Tls13.StandardCipherSuite p0);

	ahuta zpqfj(Rebex.Net.Tls13.StandardCipherSuite p0);

	kubnp ryurr(Rebex.Net.Tls13.StandardCipherSuite p0);

	nwkqz biowc(Rebex.Net.Tls13.StandardCipherSuite p0);

	cwyql<Rebex.Net.Tls13.StandardCipherSuite> wmeyu();
}
