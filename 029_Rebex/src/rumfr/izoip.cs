/*
 * A three-value enum; its zero member, jywdi, is what an unset field holds.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security;

namespace rumfr
{
	internal enum izoip : int
	{
		jywdi = 0, zotfr = 1, lnndj = 2
	}
}
