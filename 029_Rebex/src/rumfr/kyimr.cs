/*
 * A disposable contract answering questions about one cipher suite. bjnvp gives a yes or no, and
 * four other methods each return a different object type for the suite. noomo takes no argument
 * and returns a span of suites.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface kyimr : IDisposable
	{
		wmihl yynwc(Rebex.Net.Tls13.StandardCipherSuite p0);

		bool bjnvp(Rebex.Net.Tls13.StandardCipherSuite p0);

		ajkbf anpip(Rebex.Net.Tls13.StandardCipherSuite p0);

		udyxy oumym(Rebex.Net.Tls13.StandardCipherSuite p0);

		lgqjo runpd(Rebex.Net.Tls13.StandardCipherSuite p0);

		gspbg<Rebex.Net.Tls13.StandardCipherSuite> noomo();
	}
}
