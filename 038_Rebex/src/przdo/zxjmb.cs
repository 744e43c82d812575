/*
 * Derives keyLength bytes from a password and a non-empty salt through an iterated SHA-512
 * construction (qwbwr) built around the cipher mixing step in vhuok. As a DeriveBytes, it computes
 * the full key on the first GetBytes call and then hands it out in consecutive slices. Reset
 * rewinds the read position without recomputing anything.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal class zxjmb : DeriveBytes
	{
		private const int HashLength = 32;

		private readonly byte[] password;

		private byte[] salt;

		private int rounds;

		private readonly int keyLength;

		private byte[] derivedKey;

		private int position;

		public byte[] setrd
		{
			get
			{
				return salt;
			}
			private set
			{
				salt = value;
			}
		}

		public int batzo
		{
			get
			{
				return rounds;
			}
			private set
			{
				rounds = value;
			}
		}

		public zxjmb(byte[] password, byte[] salt, int rounds, int keyLength)
		{
			if (password == null)
			{
				throw new ArgumentNullException(bg.ck(29488));
			}
			if (salt == null)
			{
				throw new ArgumentNullException(bg.ck(14136));
			}
			if (salt.Length == 0)
			{
				throw new ArgumentException(bg.ck(14141));
			}
			if (rounds < 1)
			{
				throw new ArgumentOutOfRangeException(bg.ck(14295), bg.ck(14274));
			}
			if (keyLength < 1)
			{
				throw new ArgumentOutOfRangeException(bg.ck(2301), bg.ck(14226));
			}
			// The password array is kept by reference, not copied.
			this.password = password;
			setrd = salt;
			batzo = rounds;
			this.keyLength = keyLength;
		}

		private static kudfu CreateSha512()
		{
			return new kudfu(HashingAlgorithmId.SHA512);
		}

		public static byte[] qwbwr(byte[] password, byte[] salt, int keyLength, int rounds)
		{
			if (password == null)
			{
				throw new ArgumentNullException(bg.ck(29488));
			}
			if (salt == null)
			{
				throw new ArgumentNullException(bg.ck(14136));
			}
			if (salt.Length == 0)
			{
				throw new ArgumentException(bg.ck(14141));
			}
			if (keyLength < 1)
			{
				throw new ArgumentOutOfRangeException(bg.ck(2301), bg.ck(14262));
			}
			if (rounds < 1)
			{
				throw new ArgumentOutOfRangeException(bg.ck(13402), bg.ck(13405));
			}
			byte[] result = new byte[keyLength];
			byte[] block = new byte[HashLength];
			// Output blocks are 32 bytes and their bytes are interleaved with a stride. For
			// keyLength 48: stride is 47/32+1 = 2 and amount is 47/2+1 = 24. Block 1 fills even
			// positions 0..46 and block 2 fills odd positions 1..47.
			int stride = (result.Length - 1) / block.Length + 1;
			int amount = (result.Length - 1) / stride + 1;
			byte[] countBytes = new byte[4];
			// The password is hashed once and reused for every block and round.
			byte[] shaPassword = CreateSha512().ftxuz(password);
			int remaining = keyLength;
			int count = 1;
			while (remaining > 0)
			{
				// The 1-based block counter is appended big-endian to the salt, so each output
				// block starts from a different salted digest.
				System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(countBytes, count);
				byte[] shaSalt;
				using (kudfu hash = CreateSha512())
				{
					using lhecm context = hash.eqnbb();
					context.cltej(salt, 0, salt.Length);
					context.cltej(countBytes, 0, countBytes.Length);
					shaSalt = context.vgfke();
				}
				byte[] output = vhuok(shaPassword, shaSalt);
				Array.Copy(output, block, block.Length);
				// Each later round hashes the previous round's full output and XORs the new result
				// into the block, so rounds must be at least 1.
				for (int i = 1; i < rounds; i++)
				{
					shaSalt = CreateSha512().ftxuz(output);
					output = vhuok(shaPassword, shaSalt);
					for (int j = 0; j < block.Length; j++)
					{
						block[j] ^= output[j];
					}
				}
				// This cap persists into later blocks, so the last block writes only the bytes
				// still needed. remaining drops by the count actually placed, including an early
				// stop at the end of the key.
				amount = Math.Min(amount, remaining);
				int k = 0;
				for (; k < amount; k++)
				{
					int dest = k * stride + (count - 1);
					if (dest >= keyLength)
					{
						break;
					}
					result[dest] = block[k];
				}
				remaining -= k;
				count++;
			}
			return result;
		}

		public static byte[] vhuok(byte[] shaPassword, byte[] shaSalt)
		{
			byte[] array = new byte[]
			{
				79, 120, 121, 99, 104, 114, 111, 109, 97, 116,
				105, 99, 66, 108, 111, 119, 102, 105, 115, 104,
				83, 119, 97, 116, 68, 121, 110, 97, 109, 105,
				116, 101
			};
			jkilz cipher = new jkilz();
			manhn saltState = new manhn(shaSalt);
			manhn passwordState = new manhn(shaPassword);
			// The cipher is initialised from both 64-byte digests and then mixed 64 more times,
			// salt first and password second each time.
			cipher.hismu(saltState, passwordState);
			for (int i = 0; i < 64; i++)
			{
				cipher.wndjb(saltState);
				cipher.wndjb(passwordState);
			}
			for (int j = 0; j < 64; j++)
			{
				// The 32-byte constant is encrypted as four 8-byte blocks, 64 times over.
				for (int k = 0; k < array.Length; k += 8)
				{
					cipher.zdssm(array, k, false);
				}
			}
			byte b = default(byte);
			int l = 0;
			// Reverses the byte order within each 4-byte word (0↔3, 1↔2). The result is 32 bytes,
			// matching HashLength.
			while (l < array.Length)
			{
				b = array[l];
				array[l] = array[l + 3];
				array[l + 3] = b;
				b = array[l + 1];
				array[l + 1] = array[l + 2];
				array[l + 2] = b;
				l += 4;
			}
			return array;
		}

		public override byte[] GetBytes(int cb)
		{
			// A request past the remaining key bytes throws before any derivation. For keyLength
			// 32 with 20 already read, asking for 13 fails.
			if (cb > keyLength - position)
			{
				throw new ArgumentException(bg.ck(13417), bg.ck(13312));
			}
			if (derivedKey == null)
			{
				// Derived only once; later calls and calls after Reset read from the same array.
				derivedKey = qwbwr(password, setrd, keyLength, batzo);
			}
			byte[] array = new byte[cb];
			Array.Copy(derivedKey, position, array, 0, cb);
			position += cb;
			return array;
		}

		public override void Reset()
		{
			position = 0;
		}
	}
}
