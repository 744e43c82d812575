/*
 * Flag enum in which U, M and N are cumulative unions worth 3, 7 and 15.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum EMW
    {
        C = 1,
        L = 2,
        U = (C | L),
        M = (U | 4),
        N = (M | 8),
        O = 256,
        J = 16384
    }
}
