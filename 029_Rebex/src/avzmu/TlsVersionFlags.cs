/*
 * Bit flags for SSL and TLS protocol versions, so several versions can be combined; All sets every
 * defined bit.
 */
using System;
using System.Collections.Concurrent;

namespace avzmu
{
	[Flags()]
	internal enum TlsVersionFlags
	{
		None = 0,
		Ssl30 = 1 << 0,
		Tls10 = 1 << 1,
		Tls11 = 1 << 2,

		Tls12 = 1 << 3,

		Tls13 = 1 << 4,

		All = Ssl30 | Tls10 | Tls11 | Tls12 | Tls13
	}
}
