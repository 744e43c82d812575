/*
 * Flag enum of four single-bit members, 1, 2, 4 and 8, meant to be combined.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum IMW
	{
		C = 1,
		L = 2,
		U = 4,
		M = 8
	}
}
