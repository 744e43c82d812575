/*
 * Holds a 16-byte block size; BlockMask, being BlockSize minus one, masks within-block offsets.
 */
namespace kfikn
{
	internal static class BlockConstants
	{
		internal const int BlockMask = 0x0f;
		internal const int BlockSize = 0x10;
	}
}
