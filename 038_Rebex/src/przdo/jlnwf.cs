/*
 * Encrypts a fixed 24-byte text 64 times over with a cipher set up from key, salt and cost, and
 * returns the result.
 */
using System;

namespace przdo
{
	internal class jlnwf
	{
		private static readonly byte[] InitialText = new byte[]
		{
			79, 114, 112, 104, 101, 97, 110, 66, 101, 104, 111, 108, 100, 101, 114, 83,
			99, 114, 121, 68, 111, 117, 98, 116
		};

		public int gfqcu => 184;

		public byte[] nmmae(byte[] key, byte[] salt, int cost)
		{
			return pdilx(key, salt, cost, InitialText);
		}

		internal byte[] pdilx(byte[] key, byte[] salt, int cost, byte[] text)
		{
			// The text is copied first so the static table is never overwritten. Its length must
			// be a multiple of 8 to match the block step below.
			byte[] output = new byte[text.Length];
			Array.Copy(text, output, text.Length);
			jkilz cipher = jkilz.pfhmt(key, salt, cost);
			for (int i = 0; i < 64; i++)
			{
				for (int j = 0; j < output.Length; j += 8)
				{
					cipher.tyqog(output, j, output, j);
				}
			}
			return output;
		}
	}
}
