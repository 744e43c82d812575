/*
 * Two values, 0 and 1; xqbdq is the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum nalck : int
	{
		xqbdq = 0, cklkb = 1
	}
}
