/*
 * Applies bitwise operations in place to little-endian word arrays; And treats words beyond the
 * mask's length as zero, so it clears those target words.
 */
using System;

namespace idwzl
{
	internal static class BigIntegerBitwise
	{
		public static void Complement(uint[] digits)
		{
			for (int i = 0; i < digits.Length; i++)
			{
				digits[i] = ~digits[i];
			}
		}

		public static void And(uint[] target, uint[] mask)
		{
			if (target.Length > mask.Length)
			{
				Array.Clear(target, mask.Length, target.Length - mask.Length);
			}
			for (int i = 0; i < mask.Length; i++)
			{
				target[i] &= mask[i];
			}
		}
	}
}
