/*
 * Host system kinds: three small values plus one value with the high bit set.
 */
namespace Rebex.IO.Compression
{
	internal enum JCJ
	{
		DOS = 0,
		Unix = 1,
		Windows = 2,
		ZipMan = 0x8000,
	}
}
