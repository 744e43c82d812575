/*
 * Extends kyimr with four methods keyed by cipher suite and an hmmxc. Each overload that takes an
 * extra rxyvm pairs with one that does not. Two of the methods return jtvya and two return puqwt.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface kuvfk : kyimr, IDisposable
	{
		jtvya miwpn(Rebex.Net.Tls13.StandardCipherSuite p0, hmmxc p1, rxyvm p2);

		jtvya nmsem(Rebex.Net.Tls13.StandardCipherSuite p0, hmmxc p1);

		puqwt sbirg(Rebex.Net.Tls13.StandardCipherSuite p0, hmmxc p1, rxyvm p2);

		puqwt mrtzq(Rebex.Net.Tls13.StandardCipherSuite p0, hmmxc p1);
	}
}
