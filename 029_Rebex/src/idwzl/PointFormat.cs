/*
 * Byte codes for elliptic-curve point formats: 0 is uncompressed, and 1 and 2 are the two ANSI
 * X9.62 compressed forms.
 */
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal enum PointFormat : byte
	{

		Uncompressed = 0,

		AnsiX962CompressedPrime = 1,

		AnsiX962CompressedChar2 = 2
	}
}
