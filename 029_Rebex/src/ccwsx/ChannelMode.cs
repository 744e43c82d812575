/*
 * Access direction; ReadWrite is 3, equal to Read | Write, so a bit test for either one succeeds.
 */
using Rebex.Net;
using Rebex;

namespace ccwsx
{
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;
	using Rebex.Net.Tls13;

	internal enum ChannelMode : byte { Read = 1, Write = 2, ReadWrite = 3 }
}
