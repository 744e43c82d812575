/*
 * Two gaugy constants, each a single bit (bit 21 and bit 22), so combining them with | never
 * overlaps.
 */
using Rebex.Net;

namespace rumfr;

internal static class lzcch
{
	public const gaugy jfitl = (gaugy)0x00200000;

	public const gaugy oyrub = (gaugy)0x00400000;
}
