/*
 * Values 0, 2 and 4, with no member for 1.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum nhfay : int
	{
		xqjom = 0, gjbwp = 0x0002, jgitp = 0x0004
	}
}
