/*
 * Combinable bit flags, where dskla is zero and means no flag is set.
 */
namespace lagni
{
	using Rebex.Net.Servers.Core;
	using System;

	[Flags]
	internal enum agzmu
	{
		dskla = 0,
		cejje = 1,
		jezrt = 2,
		hjwqk = 4,
		uqwcb = 8
	}
}
