// Written from its callers (Twofish, TwofishManaged, ouuvu): the Twofish block cipher (128-bit block; 128, 192 and
// 256-bit keys) as its public specification defines it.
using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal sealed class imlmx : Rebex.Core.IBlockCipher
	{
		// The 4-bit permutations t0..t3 from which q0 and q1 are built.
		private static readonly byte[][] Q0Nibbles =
		{
			new byte[] { 0x8, 0x1, 0x7, 0xD, 0x6, 0xF, 0x3, 0x2, 0x0, 0xB, 0x5, 0x9, 0xE, 0xC, 0xA, 0x4 },
			new byte[] { 0xE, 0xC, 0xB, 0x8, 0x1, 0x2, 0x3, 0x5, 0xF, 0x4, 0xA, 0x6, 0x7, 0x0, 0x9, 0xD },
			new byte[] { 0xB, 0xA, 0x5, 0xE, 0x6, 0xD, 0x9, 0x0, 0xC, 0x8, 0xF, 0x3, 0x2, 0x4, 0x7, 0x1 },
			new byte[] { 0xD, 0x7, 0xF, 0x4, 0x1, 0x2, 0x6, 0xE, 0x9, 0xB, 0x3, 0x0, 0x8, 0x5, 0xC, 0xA },
		};

		private static readonly byte[][] Q1Nibbles =
		{
			new byte[] { 0x2, 0x8, 0xB, 0xD, 0xF, 0x7, 0x6, 0xE, 0x3, 0x1, 0x9, 0x4, 0x0, 0xA, 0xC, 0x5 },
			new byte[] { 0x1, 0xE, 0x2, 0xB, 0x4, 0xC, 0x3, 0x7, 0x6, 0xD, 0xA, 0x5, 0xF, 0x9, 0x0, 0x8 },
			new byte[] { 0x4, 0xC, 0x7, 0x5, 0x1, 0x6, 0x9, 0xA, 0x0, 0xE, 0xD, 0x8, 0x2, 0xB, 0x3, 0xF },
			new byte[] { 0xB, 0x9, 0x5, 0x1, 0xC, 0x3, 0xD, 0xE, 0x6, 0x4, 0x7, 0xF, 0x2, 0x0, 0x8, 0xA },
		};

		// The reed-solomon matrix that folds each 64 bits of key into one word of the S vector.
		private static readonly byte[,] Rs =
		{
			{ 0x01, 0xA4, 0x55, 0x87, 0x5A, 0x58, 0xDB, 0x9E },
			{ 0xA4, 0x56, 0x82, 0xF3, 0x1E, 0xC6, 0x68, 0xE5 },
			{ 0x02, 0xA1, 0xFC, 0xC1, 0x47, 0xAE, 0x3D, 0x19 },
			{ 0xA4, 0x55, 0x87, 0x5A, 0x58, 0xDB, 0x9E, 0x03 },
		};

		private static readonly byte[,] Mds =
		{
			{ 0x01, 0xEF, 0x5B, 0x5B },
			{ 0x5B, 0xEF, 0xEF, 0x01 },
			{ 0xEF, 0x5B, 0x01, 0xEF },
			{ 0xEF, 0x01, 0xEF, 0x5B },
		};

		private static readonly byte[] Q0 = BuildQ(Q0Nibbles);
		private static readonly byte[] Q1 = BuildQ(Q1Nibbles);

		// MdsColumns[j][x] is column j of the MDS matrix times x, as a little-endian word.
		private static readonly uint[][] MdsColumns = BuildMdsColumns();

		private readonly uint[] subKeys = new uint[40];

		// The key-dependent S-boxes of g, each already multiplied by its MDS column.
		private readonly uint[][] sBoxes = { new uint[256], new uint[256], new uint[256], new uint[256] };

		internal static KeySizes[] kjesl()
		{
			return new[] { new KeySizes(128, 256, 64) };
		}

		internal static KeySizes[] ennfm()
		{
			return new[] { new KeySizes(128, 128, 0) };
		}

		public imlmx(byte[] key)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			if (key.Length != 16 && key.Length != 24 && key.Length != 32)
			{
				throw new CryptographicException("Invalid Twofish key size.");
			}

			int k = key.Length / 8;
			uint[] even = new uint[k];
			uint[] odd = new uint[k];
			byte[][] s = new byte[k][];
			for (int i = 0; i < k; i++)
			{
				even[i] = ReadWord(key, 8 * i);
				odd[i] = ReadWord(key, 8 * i + 4);
				// The S vector is taken in reverse order: its last word is the first one used.
				s[k - 1 - i] = RsMultiply(key, 8 * i);
			}

			const uint Rho = 0x01010101;
			for (int i = 0; i < 20; i++)
			{
				uint a = H(2 * (uint)i * Rho, even);
				uint b = RotateLeft(H((2 * (uint)i + 1) * Rho, odd), 8);
				subKeys[2 * i] = a + b;
				subKeys[2 * i + 1] = RotateLeft(a + 2 * b, 9);
			}

			for (int x = 0; x < 256; x++)
			{
				byte y0 = (byte)x, y1 = (byte)x, y2 = (byte)x, y3 = (byte)x;
				Permute(ref y0, ref y1, ref y2, ref y3, s);
				sBoxes[0][x] = MdsColumns[0][y0];
				sBoxes[1][x] = MdsColumns[1][y1];
				sBoxes[2][x] = MdsColumns[2][y2];
				sBoxes[3][x] = MdsColumns[3][y3];
			}
		}

		public int BlockSize => 16;

		public void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset)
		{
			uint r0 = ReadWord(input, inputOffset) ^ subKeys[0];
			uint r1 = ReadWord(input, inputOffset + 4) ^ subKeys[1];
			uint r2 = ReadWord(input, inputOffset + 8) ^ subKeys[2];
			uint r3 = ReadWord(input, inputOffset + 12) ^ subKeys[3];

			// Two rounds per pass, so the halves swap back without moving words.
			for (int round = 0; round < 16; round += 2)
			{
				uint t0 = G(r0);
				uint t1 = G(RotateLeft(r1, 8));
				r2 = RotateRight(r2 ^ (t0 + t1 + subKeys[2 * round + 8]), 1);
				r3 = RotateLeft(r3, 1) ^ (t0 + 2 * t1 + subKeys[2 * round + 9]);

				t0 = G(r2);
				t1 = G(RotateLeft(r3, 8));
				r0 = RotateRight(r0 ^ (t0 + t1 + subKeys[2 * round + 10]), 1);
				r1 = RotateLeft(r1, 1) ^ (t0 + 2 * t1 + subKeys[2 * round + 11]);
			}

			WriteWord(r2 ^ subKeys[4], output, outputOffset);
			WriteWord(r3 ^ subKeys[5], output, outputOffset + 4);
			WriteWord(r0 ^ subKeys[6], output, outputOffset + 8);
			WriteWord(r1 ^ subKeys[7], output, outputOffset + 12);
		}

		public void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset)
		{
			uint r2 = ReadWord(input, inputOffset) ^ subKeys[4];
			uint r3 = ReadWord(input, inputOffset + 4) ^ subKeys[5];
			uint r0 = ReadWord(input, inputOffset + 8) ^ subKeys[6];
			uint r1 = ReadWord(input, inputOffset + 12) ^ subKeys[7];

			for (int round = 14; round >= 0; round -= 2)
			{
				uint t0 = G(r2);
				uint t1 = G(RotateLeft(r3, 8));
				r0 = RotateLeft(r0, 1) ^ (t0 + t1 + subKeys[2 * round + 10]);
				r1 = RotateRight(r1 ^ (t0 + 2 * t1 + subKeys[2 * round + 11]), 1);

				t0 = G(r0);
				t1 = G(RotateLeft(r1, 8));
				r2 = RotateLeft(r2, 1) ^ (t0 + t1 + subKeys[2 * round + 8]);
				r3 = RotateRight(r3 ^ (t0 + 2 * t1 + subKeys[2 * round + 9]), 1);
			}

			WriteWord(r0 ^ subKeys[0], output, outputOffset);
			WriteWord(r1 ^ subKeys[1], output, outputOffset + 4);
			WriteWord(r2 ^ subKeys[2], output, outputOffset + 8);
			WriteWord(r3 ^ subKeys[3], output, outputOffset + 12);
		}

		private uint G(uint x)
		{
			return sBoxes[0][x & 0xFF] ^ sBoxes[1][(x >> 8) & 0xFF] ^ sBoxes[2][(x >> 16) & 0xFF] ^ sBoxes[3][x >> 24];
		}

		// The function h of the specification: the q permutations keyed by the list, then the MDS matrix.
		private static uint H(uint x, uint[] list)
		{
			byte[][] l = new byte[list.Length][];
			for (int i = 0; i < list.Length; i++)
			{
				uint w = list[i];
				l[i] = new[] { (byte)w, (byte)(w >> 8), (byte)(w >> 16), (byte)(w >> 24) };
			}
			byte y0 = (byte)x, y1 = (byte)(x >> 8), y2 = (byte)(x >> 16), y3 = (byte)(x >> 24);
			Permute(ref y0, ref y1, ref y2, ref y3, l);
			return MdsColumns[0][y0] ^ MdsColumns[1][y1] ^ MdsColumns[2][y2] ^ MdsColumns[3][y3];
		}

		private static void Permute(ref byte y0, ref byte y1, ref byte y2, ref byte y3, byte[][] l)
		{
			if (l.Length == 4)
			{
				y0 = (byte)(Q1[y0] ^ l[3][0]);
				y1 = (byte)(Q0[y1] ^ l[3][1]);
				y2 = (byte)(Q0[y2] ^ l[3][2]);
				y3 = (byte)(Q1[y3] ^ l[3][3]);
			}
			if (l.Length >= 3)
			{
				y0 = (byte)(Q1[y0] ^ l[2][0]);
				y1 = (byte)(Q1[y1] ^ l[2][1]);
				y2 = (byte)(Q0[y2] ^ l[2][2]);
				y3 = (byte)(Q0[y3] ^ l[2][3]);
			}
			y0 = Q1[Q0[Q0[y0] ^ l[1][0]] ^ l[0][0]];
			y1 = Q0[Q0[Q1[y1] ^ l[1][1]] ^ l[0][1]];
			y2 = Q1[Q1[Q0[y2] ^ l[1][2]] ^ l[0][2]];
			y3 = Q0[Q1[Q1[y3] ^ l[1][3]] ^ l[0][3]];
		}

		private static byte[] RsMultiply(byte[] key, int offset)
		{
			byte[] result = new byte[4];
			for (int row = 0; row < 4; row++)
			{
				int sum = 0;
				for (int col = 0; col < 8; col++)
				{
					sum ^= Multiply(Rs[row, col], key[offset + col], 0x14D);
				}
				result[row] = (byte)sum;
			}
			return result;
		}

		private static uint[][] BuildMdsColumns()
		{
			uint[][] columns = new uint[4][];
			for (int col = 0; col < 4; col++)
			{
				columns[col] = new uint[256];
				for (int x = 0; x < 256; x++)
				{
					uint word = 0;
					for (int row = 0; row < 4; row++)
					{
						word |= (uint)Multiply(Mds[row, col], x, 0x169) << (8 * row);
					}
					columns[col][x] = word;
				}
			}
			return columns;
		}

		// Multiplication in GF(2^8) modulo the given polynomial.
		private static int Multiply(int a, int b, int polynomial)
		{
			int result = 0;
			while (b != 0)
			{
				if ((b & 1) != 0)
				{
					result ^= a;
				}
				a <<= 1;
				if ((a & 0x100) != 0)
				{
					a ^= polynomial;
				}
				b >>= 1;
			}
			return result;
		}

		private static byte[] BuildQ(byte[][] t)
		{
			byte[] q = new byte[256];
			for (int x = 0; x < 256; x++)
			{
				int a = x >> 4, b = x & 0xF;
				for (int step = 0; step < 2; step++)
				{
					int a1 = a ^ b;
					int b1 = (a ^ ((b >> 1) | (b << 3)) ^ (a << 3)) & 0xF;
					a = t[2 * step][a1];
					b = t[2 * step + 1][b1];
				}
				q[x] = (byte)((b << 4) | a);
			}
			return q;
		}

		private static uint ReadWord(byte[] buffer, int offset)
		{
			return (uint)(buffer[offset] | (buffer[offset + 1] << 8) | (buffer[offset + 2] << 16) | (buffer[offset + 3] << 24));
		}

		private static void WriteWord(uint value, byte[] buffer, int offset)
		{
			buffer[offset] = (byte)value;
			buffer[offset + 1] = (byte)(value >> 8);
			buffer[offset + 2] = (byte)(value >> 16);
			buffer[offset + 3] = (byte)(value >> 24);
		}

		private static uint RotateLeft(uint value, int bits)
		{
			return (value << bits) | (value >> (32 - bits));
		}

		private static uint RotateRight(uint value, int bits)
		{
			return (value >> bits) | (value << (32 - bits));
		}
	}
}
