/*
 * Byte-backed enum listing twenty consecutive kinds, numbered 0 through 19, so each one fits in a
 * single byte.
 */
namespace Rebex.IO.Compression
{
	internal enum UGJ : byte
	{
		Kind0 = 0,
		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3,
		Kind4 = 4,
		Kind5 = 5,
		Kind6 = 6,
		Kind7 = 7,
		Kind8 = 8,
		Kind9 = 9,
		Kind10 = 10,
		Kind11 = 11,
		Kind12 = 12,
		Kind13 = 13,
		Kind14 = 14,
		Kind15 = 15,
		Kind16 = 16,
		Kind17 = 17,
		Kind18 = 18,
		Kind19 = 19,
	}
}
