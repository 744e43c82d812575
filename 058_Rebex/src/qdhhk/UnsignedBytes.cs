/*
 * Compares byte arrays as big-endian unsigned numbers of any length.
 */
namespace qdhhk;

public static class UnsignedBytes
{
	public static int Compare(byte[] left, byte[] right)
	{
		// Swapping and negating makes left always the longer array.
		if (left.Length < right.Length)
		{
			return -UnsignedBytes.Compare(right, left);
		}
		// Extra leading bytes must be zero, so [0,5] equals [5] and [1,0] is greater.
		for (int i = 0; i < left.Length - right.Length; i++)
		{
			if (left[i] != 0)
			{
				return 1;
			}
		}
		int offset = left.Length - right.Length;
		for (int i = 0; i < right.Length; i++)
		{
			if (left[i + offset] < right[i])
			{
				return -1;
			}
			if (left[i + offset] > right[i])
			{
				return 1;
			}
		}
		return 0;
	}
}
