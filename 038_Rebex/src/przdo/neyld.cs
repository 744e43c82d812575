// Written from its callers (kudfu.adepe and kudfu.hrshb): the managed MD4 (neyld) and MD5 (svieq) hashes and their cores.
using System;
using HashAlgorithm = System.Security.Cryptography.HashAlgorithm;

namespace przdo
{
	/// <summary>
	/// Managed MD4 (RFC 1320), for where the platform has none; fegnp gives the core it hashes with.
	/// </summary>
	internal class neyld : HashAlgorithm
	{
		private readonly MdDigest core = new MdDigest(false);

		public neyld() : this(false)
		{
		}

		internal neyld(bool internalUse)
		{
			HashSizeValue = 128;
		}

		internal lhecm fegnp()
		{
			return core;
		}

		public override void Initialize()
		{
			core.gimdd();
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			core.cltej(array, ibStart, cbSize);
		}

		protected override byte[] HashFinal()
		{
			byte[] hash = core.vgfke();
			core.gimdd();
			return hash;
		}
	}

	/// <summary>
	/// Managed MD5 (RFC 1321), for where the platform one is not used; dcdcb gives the core it hashes with.
	/// </summary>
	internal class svieq : HashAlgorithm
	{
		private readonly MdDigest core = new MdDigest(true);

		internal svieq(bool internalUse)
		{
			HashSizeValue = 128;
		}

		internal lhecm dcdcb()
		{
			return core;
		}

		public override void Initialize()
		{
			core.gimdd();
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			core.cltej(array, ibStart, cbSize);
		}

		protected override byte[] HashFinal()
		{
			byte[] hash = core.vgfke();
			core.gimdd();
			return hash;
		}
	}

	/// <summary>
	/// The MD4/MD5 compression: 64-byte blocks of little-endian words, padded with 0x80, zeros and
	/// the little-endian bit count.
	/// </summary>
	internal sealed class MdDigest : lhecm
	{
		private static readonly int[] md5Shifts = { 7, 12, 17, 22, 5, 9, 14, 20, 4, 11, 16, 23, 6, 10, 15, 21 };
		private static readonly int[] md4Shifts = { 3, 7, 11, 19, 3, 5, 9, 13, 3, 9, 11, 15 };
		private static readonly uint[] md5Constants = CreateMd5Constants();

		private readonly bool md5;
		private readonly byte[] buffer = new byte[64];
		private readonly uint[] words = new uint[16];
		private readonly uint[] state = new uint[4];
		private int bufferLength;
		private ulong length;

		public MdDigest(bool md5)
		{
			this.md5 = md5;
			gimdd();
		}

		public int HashSize
		{
			get { return 128; }
		}

		private static uint[] CreateMd5Constants()
		{
			uint[] constants = new uint[64];
			for (int i = 0; i < 64; i++)
			{
				constants[i] = (uint)(long)Math.Floor(Math.Abs(Math.Sin(i + 1)) * 4294967296.0);
			}
			return constants;
		}

		public void gimdd()
		{
			state[0] = 0x67452301;
			state[1] = 0xefcdab89;
			state[2] = 0x98badcfe;
			state[3] = 0x10325476;
			bufferLength = 0;
			length = 0;
			Array.Clear(buffer, 0, buffer.Length);
		}

		public void cltej(byte[] data, int offset, int count)
		{
			length += (ulong)count;
			while (count > 0)
			{
				int take = Math.Min(64 - bufferLength, count);
				Buffer.BlockCopy(data, offset, buffer, bufferLength, take);
				bufferLength += take;
				offset += take;
				count -= take;
				if (bufferLength == 64)
				{
					Compress();
					bufferLength = 0;
				}
			}
		}

		public byte[] vgfke()
		{
			ulong bits = length << 3;
			byte[] padding = new byte[(bufferLength < 56 ? 56 : 120) - bufferLength + 8];
			padding[0] = 0x80;
			for (int i = 0; i < 8; i++)
			{
				padding[padding.Length - 8 + i] = (byte)(bits >> (8 * i));
			}
			cltej(padding, 0, padding.Length);
			byte[] hash = new byte[16];
			for (int i = 0; i < 16; i++)
			{
				hash[i] = (byte)(state[i / 4] >> (8 * (i % 4)));
			}
			return hash;
		}

		private static uint Rotate(uint value, int count)
		{
			return (value << count) | (value >> (32 - count));
		}

		private void Compress()
		{
			for (int i = 0; i < 16; i++)
			{
				words[i] = (uint)(buffer[i * 4] | buffer[i * 4 + 1] << 8 | buffer[i * 4 + 2] << 16 | buffer[i * 4 + 3] << 24);
			}
			uint a = state[0], b = state[1], c = state[2], d = state[3];
			if (md5)
			{
				for (int i = 0; i < 64; i++)
				{
					uint f;
					int g;
					switch (i / 16)
					{
						case 0: f = (b & c) | (~b & d); g = i; break;
						case 1: f = (d & b) | (~d & c); g = (5 * i + 1) % 16; break;
						case 2: f = b ^ c ^ d; g = (3 * i + 5) % 16; break;
						default: f = c ^ (b | ~d); g = (7 * i) % 16; break;
					}
					uint next = b + Rotate(a + f + md5Constants[i] + words[g], md5Shifts[i / 16 * 4 + i % 4]);
					a = d;
					d = c;
					c = b;
					b = next;
				}
			}
			else
			{
				for (int i = 0; i < 48; i++)
				{
					int round = i / 16;
					int k;
					uint f;
					switch (round)
					{
						case 0: f = (b & c) | (~b & d); k = i; break;
						case 1: f = (b & c) | (b & d) | (c & d); k = (i % 4) * 4 + (i % 16) / 4; f += 0x5a827999; break;
						default: f = b ^ c ^ d; k = new int[] { 0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15 }[i % 16]; f += 0x6ed9eba1; break;
					}
					uint next = Rotate(a + f + words[k], md4Shifts[round * 4 + i % 4]);
					a = d;
					d = c;
					c = b;
					b = next;
				}
			}
			state[0] += a;
			state[1] += b;
			state[2] += c;
			state[3] += d;
		}

		public void Dispose()
		{
			gimdd();
		}
	}
}
