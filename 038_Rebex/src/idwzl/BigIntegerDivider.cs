/*
 * Divides little-endian unsigned word arrays in place: the dividend array is reduced to the
 * remainder, and quotient digits are written only when a quotient array is given. DivRem chooses
 * either one-word short division or long division, which estimates each digit from a scaled window
 * of top words and then corrects it.
 */
using System;

namespace idwzl
{
	internal static class BigIntegerDivider
	{
		public static void DivRem(uint[] remainder, ref int remainderLength, uint[] divisor, int divisorLength, uint[] quotient, out int quotientLength)
		{
			if (divisorLength == 0)
			{
				throw new DivideByZeroException();
			}
			if (remainderLength == 0)
			{
				quotientLength = 0;
				return;
			}
			if (remainderLength < divisorLength)
			{
				quotientLength = 0;
				return;
			}
			if (divisorLength == 1)
			{
				BigIntegerDivider.DivideBySingleWord(remainder, ref remainderLength, divisor[0], quotient, out quotientLength);
				return;
			}
			BigIntegerDivider.DivideByMultiWord(remainder, ref remainderLength, divisor, divisorLength, quotient, out quotientLength);
		}

		private static void DivideBySingleWord(uint[] remainder, ref int remainderLength, uint divisor, uint[] quotient, out int quotientLength)
		{
			if (remainderLength == 1)
			{
				uint dividend = remainder[0];
				uint digit = dividend / divisor;
				if (quotient != null)
				{
					quotient[0] = digit;
				}
				quotientLength = 1;
				uint rest = dividend - digit * divisor;
				remainder[0] = rest;
				if (rest == 0U)
				{
					remainderLength = 0;
				}
				return;
			}
			quotientLength = 0;
			// The running remainder stays below the divisor, so subtracting only the product's low
			// word is exact. Example: [5, 1] divided by 2 gives digit 0x80000002 at index 0 and
			// leaves 1 in remainder[0].
			for (int i = remainderLength; i > 0; i--)
			{
				ulong value = BigIntegerDivider.Combine((i == remainderLength) ? 0U : remainder[i], remainder[i - 1]);
				ulong digit = value / (ulong)divisor;
				if (digit > 0UL)
				{
					ulong product = digit * (ulong)divisor;
					remainder[i - 1] -= (uint)product;
					if (quotient != null)
					{
						quotient[i - 1] = (uint)digit;
						// Words for zero digits are not written; quotientLength is the index just
						// above the highest nonzero digit.
						if (quotientLength == 0)
						{
							quotientLength = i;
						}
					}
				}
			}
			// Higher words keep stale values, so the length is set from remainder[0] alone.
			remainderLength = ((remainder[0] == 0U) ? 0 : 1);
		}

		private static void DivideByMultiWord(uint[] remainder, ref int remainderLength, uint[] divisor, int divisorLength, uint[] quotient, out int quotientLength)
		{
			// extra is 1 when the dividend's top divisorLength words are not below the divisor,
			// which adds one quotient digit.
			int extra = (BigIntegerDivider.CompareTop(remainder, remainderLength - 1, divisor, divisorLength - 1) < 0) ? 0 : 1;
			quotientLength = remainderLength - divisorLength + extra;
			uint divisorHigh = divisor[divisorLength - 1];
			uint divisorNext = divisor[divisorLength - 2];
			int highBit = lrtvw.hflkb(divisorHigh);
			int shift = 31 - highBit;
			uint normalizedNext;
			uint normalizedHigh;
			if (shift == 0)
			{
				normalizedHigh = divisorHigh;
				normalizedNext = divisorNext;
			}
			else
			{
				// Scales the top two divisor words by shift without changing the array; the
				// dividend window gets the same shift below.
				normalizedHigh = ((divisorHigh << shift) | (divisorNext >> 32 - shift));
				normalizedNext = (divisorNext << shift | ((divisorLength >= 3) ? (divisor[divisorLength - 3] >> 32 - shift) : 0U));
			}
			// In the loop, i equals position + divisorLength, so word0 is the word just above the
			// window being reduced.
			int top = (extra == 0) ? (remainderLength - 1) : remainderLength;
			int position = quotientLength - 1;
			int i = top;
			while (position >= 0)
			{
				uint word0 = (i >= remainderLength) ? 0U : remainder[i];
				uint word1 = remainder[i - 1];
				uint word2 = (i - 2 >= 0) ? remainder[i - 2] : 0U;
				ulong high = (ulong)word0;
				ulong dividendTop;
				uint dividendNext;
				if (shift == 0)
				{
					ulong shiftedHigh = high << 32;
					dividendTop = (shiftedHigh | (ulong)word1);
					dividendNext = word2;
				}
				else
				{
					ulong shiftedHigh = high << 32 + shift;
					ulong shiftedMiddle = (ulong)word1 << shift;
					uint word3 = (i - 3 >= 0) ? remainder[i - 3] : 0U;
					dividendTop = (shiftedHigh | shiftedMiddle | (ulong)word2 >> 32 - shift);
					dividendNext = (((i - 2 >= 0) ? (word2 << shift) : 0U) | word3 >> 32 - shift);
				}
				ulong digit = dividendTop / (ulong)normalizedHigh;
				ulong rest = dividendTop % (ulong)normalizedHigh;
				if (digit >= 4294967295UL)
				{
					// Capping the digit at one word moves the excess into rest, so digit *
					// normalizedHigh + rest still equals dividendTop.
					rest += (digit - 4294967295UL) * (ulong)normalizedHigh;
					digit = 4294967295UL;
				}
				// Lowers the estimate while the next divisor word shows it is too large, testing
				// only while rest fits in a word.
				while (rest <= 4294967295UL && digit * (ulong)normalizedNext > BigIntegerDivider.Combine((uint)rest, dividendNext))
				{
					digit -= 1UL;
					rest += (ulong)normalizedHigh;
				}
				if (digit > 0UL)
				{
					ulong carry = 0UL;
					int index = position;
					for (int j = 0; j < divisorLength; j++)
					{
						carry += digit * (ulong)divisor[j];
						uint low = (uint)carry;
						carry >>= 32;
						if (remainder[index] < low)
						{
							carry += 1UL;
						}
						remainder[index] -= low;
						index++;
					}
					// A borrow beyond word0 means the digit was one too large, so the divisor is
					// added back once; word0 itself is never written.
					if (carry > high)
					{
						digit -= 1UL;
						carry = 0UL;
						for (int j = 0; j < divisorLength; j++)
						{
							carry += (ulong)divisor[j] + (ulong)remainder[position + j];
							remainder[position + j] = (uint)carry;
							carry >>= 32;
						}
					}
					remainderLength = position + divisorLength;
				}
				if (quotient != null)
				{
					quotient[position] = (uint)digit;
				}
				position--;
				i--;
			}
			// Leading zero words are not trimmed from this length.
			remainderLength = divisorLength;
		}

		private static ulong Combine(uint high, uint low)
		{
			return (ulong)high << 32 | (ulong)low;
		}

		private static int CompareTop(uint[] left, int leftIndex, uint[] right, int rightIndex)
		{
			int i = leftIndex;
			int j = rightIndex;
			while (i >= 0 && j >= 0)
			{
				uint leftWord = left[i];
				uint rightWord = right[j];
				if (leftWord < rightWord)
				{
					return -1;
				}
				if (leftWord > rightWord)
				{
					return 1;
				}
				i--;
				j--;
			}
			return 0;
		}
	}
}
