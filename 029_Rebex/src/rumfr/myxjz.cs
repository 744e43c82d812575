/*
 * No member is zero, so an unset myxjz field holds a value that no member names.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum myxjz : byte
	{
		aqsjw = 0x01, qbfnw = 0x02
	}
}
