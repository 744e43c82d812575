/*
 * Disposable contract that resolves several object types and a boolean test per cipher suite, and
 * returns an ekcry of suites.
 */
using System;
using Rebex.Net.Tls13;

namespace telvetec;

interface wowvt : IDisposable
{
	uwueg evyhl(StandardCipherSuite p0);
	bool vbkdt(StandardCipherSuite p0);
	loxmg hqacc(StandardCipherSuite p0);
	nkbpa pdgga(StandardCipherSuite p0);
	yjthp rafus(StandardCipherSuite p0);
	ekcry<StandardCipherSuite> mjsva();
}
