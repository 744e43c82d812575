/*
 * Byte-backed enumeration with values 0x01 and 0x02; zero names no member.
 */
namespace Rebex.Net
{
	internal enum UHI : byte
	{
		Q = 0x01,
		B = 0x02
	}
}
