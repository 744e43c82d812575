/*
 * Multiplies two little-endian word arrays column by column, so product word k collects every
 * left[a] * right[b] with a + b = k; the three loops cover the rising, full-width and falling
 * columns.
 */
using System.Threading;
namespace idwzl
{
	internal static class BigIntegerMultiplier
	{
		public static void Multiply(uint[] left, uint[] right, uint[] product)
		{
			ulong low = 0UL;
			ulong high = 0UL;
			if (right.Length < left.Length)
			{
				// Swaps the arrays so that left is never longer than right.
				right = Interlocked.Exchange<uint[]>(ref left, right);
			}
			for (int i = 0; i < left.Length; i++)
			{
				int leftIndex = i;
				int rightIndex = 0;
				while (leftIndex >= 0)
				{
					ulong partial = (ulong)left[leftIndex] * (ulong)right[rightIndex];
					low += (ulong)((uint)partial);
					high += partial >> 32;
					leftIndex--;
					rightIndex++;
				}
				unchecked
				{
					product[i] = (uint)low;
				}
				// After the low 32 bits are stored, the rest of low plus the high-half total
				// carries into the next column.
				low = (low >> 32) + high;
				high = 0UL;
			}
			for (int j = left.Length; j < right.Length; j++)
			{
				int leftIndex = left.Length - 1;
				int rightIndex = j - leftIndex;
				while (leftIndex >= 0)
				{
					ulong partial = (ulong)left[leftIndex] * (ulong)right[rightIndex];
					low += (ulong)((uint)partial);
					high += partial >> 32;
					leftIndex--;
					rightIndex++;
				}
				unchecked
				{
					product[j] = (uint)low;
				}
				low = (low >> 32) + high;
				high = 0UL;
			}
			// Example: [2] times [3, 1] gives 6, then 2, then 0 from this loop, since product
			// needs left.Length + right.Length words.
			for (int k = right.Length; k < right.Length + left.Length; k++)
			{
				int leftIndex = left.Length - 1;
				for (int rightIndex = k - leftIndex; rightIndex < right.Length; rightIndex++)
				{
					ulong partial = (ulong)left[leftIndex] * (ulong)right[rightIndex];
					low += (ulong)((uint)partial);
					high += partial >> 32;
					leftIndex--;
				}
				unchecked
				{
					product[k] = (uint)low;
				}
				low = (low >> 32) + high;
				high = 0UL;
			}
		}
	}
}
