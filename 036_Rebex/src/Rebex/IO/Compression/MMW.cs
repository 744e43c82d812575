using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Header flags. M (8) is the bit that XMW tests for a trailing descriptor.
	/// </summary>
	[Flags]
	internal enum MMW : ushort
    {
        C = 1,
        L = 2,
        U = 4,
        M = 8,
        N = 16,
        O = 32,
        J = 64,
        B = 2048,
        I = 8192
    }
}
