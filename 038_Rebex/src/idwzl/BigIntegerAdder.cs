/*
 * Adds into unsigned little-endian arrays of 32-bit words in place, using a 64-bit running sum
 * whose low half is the stored word and whose high half is the carry.
 */
namespace idwzl
{
	internal static class BigIntegerAdder
	{
		public static void AddWord(uint[] digits, uint value, out uint carry)
		{
			ulong sum = (ulong)value;
			int index = 0;
			while (index < digits.Length && sum > 0UL)
			{
				sum += (ulong)digits[index];
				digits[index] = (uint)sum;
				sum >>= 32;
				index++;
			}
			carry = (uint)sum;
		}

		public static void AddInPlace(uint[] target, uint[] addend)
		{
			ulong sum = 0UL;
			for (int i = 0; i < addend.Length; i++)
			{
				sum += (ulong)target[i] + (ulong)addend[i];
				target[i] = (uint)(4294967295UL & sum);
				sum >>= 32;
			}
			if (sum > 0UL)
			{
				int index = addend.Length;
				// Carry propagation stops once the carry dies out; any carry left past target's
				// last word is discarded.
				while (index < target.Length && sum > 0UL)
				{
					sum += (ulong)target[index];
					target[index] = (uint)sum;
					sum >>= 32;
					index++;
				}
			}
		}
	}
}
