// Written from its callers (AlgorithmFactory.GetDefaultProvider, nlgdm, ltfaq): the managed Diffie-Hellman key.
using System;
using System.Numerics;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Diffie-Hellman computed here: Y = G^X mod P, the secret (other Y)^X mod P. Generation takes
	/// the well-known group of the size asked for.
	/// </summary>
	internal class gjwjg : eukln
	{
		private BigInteger p;
		private BigInteger g;
		private BigInteger x;
		private BigInteger y;
		private int modulusLength;
		private bool hasPrivateValue;

		/// <summary>
		/// The largest modulus in bits that this key takes.
		/// </summary>
		internal static int majby()
		{
			return 8192;
		}

		public override int KeySize
		{
			get { return modulusLength * 8; }
		}

		public override void wthwq(DiffieHellmanParameters parameters)
		{
			if (parameters.P == null || parameters.G == null)
			{
				throw new CryptographicException("Invalid Diffie-Hellman parameters.");
			}
			byte[] modulus = mzwzo.riqoi(parameters.P);
			p = ToInteger(modulus);
			g = ToInteger(parameters.G);
			modulusLength = modulus.Length;
			byte[] privateValue = parameters.X;
			hasPrivateValue = privateValue != null && privateValue.Length != 0;
			if (!hasPrivateValue && (parameters.Y == null || parameters.Y.Length == 0))
			{
				privateValue = eoaxg(KeySize);
				hasPrivateValue = true;
			}
			if (hasPrivateValue)
			{
				x = ToInteger(privateValue);
				y = BigInteger.ModPow(g, x, p);
			}
			else
			{
				y = ToInteger(parameters.Y);
			}
		}

		public override void aqpym(int keySize)
		{
			DiffieHellmanParameters group = new DiffieHellmanParametersCache().GetDiffieHellmanParameters(keySize);
			group.X = eoaxg(keySize);
			wthwq(group);
		}

		public override DiffieHellmanParameters ysrpq(bool remainPublic)
		{
			if (modulusLength == 0)
			{
				throw new CryptographicException("No Diffie-Hellman key.");
			}
			DiffieHellmanParameters result = new DiffieHellmanParameters { P = ToBytes(p, modulusLength), G = ToBytes(g, 0), Y = ToBytes(y, modulusLength) };
			if (!remainPublic && hasPrivateValue)
			{
				result.X = ToBytes(x, 0);
			}
			return result;
		}

		public override byte[] kndil(byte[] otherPublicKey)
		{
			if (!hasPrivateValue)
			{
				return null;
			}
			BigInteger other = ToInteger(otherPublicKey);
			if (other <= BigInteger.One || other >= p - BigInteger.One)
			{
				throw new CryptographicException("Invalid Diffie-Hellman public value.");
			}
			return ToBytes(BigInteger.ModPow(other, x, p), modulusLength);
		}

		private static BigInteger ToInteger(byte[] value)
		{
			return new BigInteger(value, isUnsigned: true, isBigEndian: true);
		}

		private static byte[] ToBytes(BigInteger value, int length)
		{
			byte[] bytes = value.ToByteArray(isUnsigned: true, isBigEndian: true);
			return length == 0 ? bytes : mzwzo.xnrdn(bytes, length);
		}
	}
}
