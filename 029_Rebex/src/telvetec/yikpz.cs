/*
 * Extends wowvt with four cipher-suite lookups that yield ucgcv or gctax, each given both with and
 * without a bbstu argument.
 */
using System;
using Rebex.Net.Tls13;

namespace telvetec;

interface yikpz : wowvt, IDisposable
{
	ucgcv okvds(StandardCipherSuite p0, lupyd p1, bbstu p2);
	ucgcv smbhr(StandardCipherSuite p0, lupyd p1);
	gctax wfzhz(StandardCipherSuite p0, lupyd p1, bbstu p2);
	gctax owzod(StandardCipherSuite p0, lupyd p1);
}
