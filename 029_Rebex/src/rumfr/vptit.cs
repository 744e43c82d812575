using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// Has the same shape as kuvfk, but is keyed by iflts instead of hmmxc, and two of its methods
	/// return sdxfa rather than jtvya.
	/// </summary>
	internal interface vptit : kyimr, IDisposable
	{
		sdxfa kllke(Rebex.Net.Tls13.StandardCipherSuite p0, iflts p1, rxyvm p2);

		sdxfa tbwpq(Rebex.Net.Tls13.StandardCipherSuite p0, iflts p1);

		puqwt qestj(Rebex.Net.Tls13.StandardCipherSuite p0, iflts p1, rxyvm p2);

		puqwt etkzo(Rebex.Net.Tls13.StandardCipherSuite p0, iflts p1);
	}
}
