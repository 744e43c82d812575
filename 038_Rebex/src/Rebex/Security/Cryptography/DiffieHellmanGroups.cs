// Written from its callers (DiffieHellman.Group and DiffieHellmanParametersCache).
using System.Numerics;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// The well-known Diffie-Hellman groups: the 1024-bit Oakley group 2 (RFC 2409) and the MODP
	/// groups 5 and 14 to 18 (RFC 3526), all with generator 2. Each prime is
	/// 2^n - 2^(n-64) - 1 + 2^64 * (floor(2^(n-130) * pi) + k), computed here from that formula.
	/// </summary>
	internal static class DiffieHellmanGroups
	{
		public static readonly byte[] Generator = { 2 };

		public static readonly byte[] Prime1024 = Prime(1024, 129093);
		public static readonly byte[] Modp1536 = Prime(1536, 741804);
		public static readonly byte[] Modp2048 = Prime(2048, 124476);
		public static readonly byte[] Modp3072 = Prime(3072, 1690314);
		public static readonly byte[] Modp4096 = Prime(4096, 240904);
		public static readonly byte[] Modp6144 = Prime(6144, 929484);
		public static readonly byte[] Modp8192 = Prime(8192, 4743158);

		private static byte[] Prime(int bits, int k)
		{
			BigInteger one = BigInteger.One;
			BigInteger p = (one << bits) - (one << (bits - 64)) - 1 + ((Pi(bits - 130) + k) << 64);
			return p.ToByteArray(true, true);
		}

		// floor(pi * 2^bits), by Machin's formula pi = 16 atan(1/5) - 4 atan(1/239) in fixed point
		// with 64 guard bits
		private static BigInteger Pi(int bits)
		{
			int scale = bits + 64;
			return (16 * ArcTanInverse(5, scale) - 4 * ArcTanInverse(239, scale)) >> 64;
		}

		// atan(1/x) * 2^scale = sum of (-1)^i / ((2i + 1) x^(2i + 1))
		private static BigInteger ArcTanInverse(int x, int scale)
		{
			BigInteger term = (BigInteger.One << scale) / x;
			BigInteger total = term;
			int x2 = x * x;
			for (int i = 1; !term.IsZero; i++)
			{
				term /= x2;
				BigInteger part = term / (2 * i + 1);
				total = (i & 1) == 1 ? total - part : total + part;
			}
			return total;
		}
	}
}
