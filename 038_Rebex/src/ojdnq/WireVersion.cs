/*
 * Ushort versions with the major number in the high byte: Version1_2 is 258, that is 0x0102.
 */
namespace ojdnq;

internal enum WireVersion : ushort
{
	None = 0,
	Version1_0 = 256,
	Version1_1 = 257,
	Version1_2 = 258,
	Version1_3 = 259,
	Version1_4 = 260
}
