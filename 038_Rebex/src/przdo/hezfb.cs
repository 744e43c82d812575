/*
 * Converts Diffie-Hellman parameters to and from a key blob laid out as magic, key length, then P,
 * G, Y and optionally X, each sized to the key length. The instance conversion methods throw
 * NotSupportedException, so callers go through the static helpers. wited parses a blob, and eghan
 * validates, normalizes through kedwy and writes a blob holding parameters only, a public key or a
 * private key.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;

namespace przdo
{
	internal class hezfb : ffsok, gtrue, agcex
	{

		public ltojo ojlfv(byte[] blob)
		{
			throw new NotSupportedException();
		}

		public byte[] rlfio(bbaen key)
		{
			throw new NotSupportedException();
		}

		public bbaen znuuv(byte[] blob)
		{
			throw new NotSupportedException();
		}

		private const string PrivateKeyExpectedMessage = "Expected BCRYPT_DH_KEYBLOB with private key.";

		private const string PublicKeyExpectedMessage = "Expected BCRYPT_DH_KEYBLOB with public key.";

		private const string InvalidParametersMessage = "Invalid Diffie-Hellman parameters.";

		public byte[] ppuhj(ltojo key)
		{
			throw new NotSupportedException();
		}

		public static DiffieHellmanParameters khtvm(byte[] blob)
		{
			return wited(blob, isPrivate: false);
		}

		public static DiffieHellmanParameters dfyux(byte[] blob)
		{
			return wited(blob, isPrivate: true);
		}

		/// <summary>
		/// Parses the blob as a public key and returns only Y, so a private blob is rejected here
		/// by the magic check.
		/// </summary>
		public static byte[] mipbl(byte[] blob)
		{
			return wited(blob, isPrivate: false).Y;
		}

		/// <summary>
		/// The magic is read first and must match the requested kind. Every field uses the one key
		/// length read from the blob: a key length of 128 reads 128 bytes each for P, G, Y and, in
		/// a private blob, X.
		/// </summary>
		private static DiffieHellmanParameters wited(byte[] blob, bool isPrivate)
		{
			if (blob == null)
			{
				throw new ArgumentNullException(bg.ck(65453));
			}

			snwfy ctx = new snwfy(blob);

			int magic = ctx.cjfvo();

			if (isPrivate && magic != 1448101956)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64597));
			}

			if (!isPrivate && magic != 1112557636)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64614));
			}

			int keyLength = ctx.cjfvo();

			byte[] prime = ctx.naoop(keyLength);

			byte[] generator = ctx.naoop(keyLength);

			byte[] publicValue = ctx.naoop(keyLength);

			// riqoi runs only after all three values are read, so the reader's position depends on
			// the raw key length and not on the transformed sizes.
			prime = mzwzo.riqoi(prime);

			generator = mzwzo.riqoi(generator);

			publicValue = mzwzo.riqoi(publicValue);

			DiffieHellmanParameters result = new DiffieHellmanParameters
			{
				P = prime,

				G = generator,

				Y = publicValue
			};

			// X follows Y in the blob, so it is read only after the three public fields.
			if (isPrivate)
			{
				byte[] privateValue = ctx.naoop(keyLength);

				privateValue = mzwzo.riqoi(privateValue);

				result.X = privateValue;
			}

			return result;
		}

		/// <summary>
		/// When both flags are false the blob holds parameters only. When isPrivateKey is set, the
		/// private magic is chosen even if isPublicKey is also set.
		/// </summary>
		public static byte[] eghan(DiffieHellmanParameters parameters, bool isPrivateKey, bool isPublicKey)
		{
			bool isParametersOnly = !isPrivateKey && !isPublicKey;

			if (isPublicKey && (parameters.Y == null || parameters.Y.Length == 0))
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64562));
			}

			if (parameters.G == null || parameters.P == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64562));
			}

			if (isPrivateKey && (parameters.X == null || parameters.X.Length == 0))
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64562));
			}

			// Normalization runs before sizing because the blob length and every field width come
			// from P's length after riqoi.
			kedwy(ref parameters, isPrivateKey, isPublicKey);

			int size = parameters.P.Length;

			// Example: a 256-byte P with isPublicKey true and isPrivateKey false gives the header
			// size plus 256 bytes each for P, G and Y.
			int blobLength = (isParametersOnly ? Marshal.SizeOf<ubmwx.ayjxl>() : Marshal.SizeOf<ubmwx.rkemi>()) + size + size;

			if (isPublicKey)
			{
				blobLength += size;
			}

			if (isPrivateKey)
			{
				blobLength += size;
			}

			byte[] keyBlob = new byte[blobLength];

			snwfy ctx = new snwfy(keyBlob);

			int magic = isPrivateKey ? 1448101956 : (isPublicKey ? 1112557636 : 1297107012);

			// Only the parameters-only layout starts with the total blob length, and it is written
			// before the magic.
			if (isParametersOnly)
			{
				ctx.kmhxh(blobLength);
			}

			ctx.kmhxh(magic);

			ctx.kmhxh(size);

			ctx.rokfw(parameters.P);

			ctx.rokfw(parameters.G);

			if (isPublicKey)
			{
				ctx.rokfw(parameters.Y);
			}

			if (isPrivateKey)
			{
				ctx.rokfw(parameters.X);
			}

			return keyBlob;
		}

		/// <summary>
		/// Brings G, X and Y to the length of P. A longer value goes through riqoi first, and
		/// because the second check sees the updated value, one that then turns out shorter is
		/// passed to xnrdn with P's length.
		/// </summary>
		private static void kedwy(ref DiffieHellmanParameters parameters, bool isPrivateKey, bool isPublicKey)
		{
			byte[] prime = mzwzo.riqoi(parameters.P);

			parameters.P = prime;

			int size = parameters.P.Length;

			if (parameters.G.Length > size)
			{
				parameters.G = mzwzo.riqoi(parameters.G);
			}

			if (parameters.G.Length < size)
			{
				parameters.G = mzwzo.xnrdn(parameters.G, size);
			}

			if (isPrivateKey)
			{
				if (parameters.X.Length > size)
				{
					parameters.X = mzwzo.riqoi(parameters.X);
				}

				if (parameters.X.Length < size)
				{
					parameters.X = mzwzo.xnrdn(parameters.X, size);
				}
			}

			if (isPublicKey && parameters.Y.Length > size)
			{
				parameters.Y = mzwzo.riqoi(parameters.Y);
			}

			if (isPublicKey && parameters.Y.Length < size)
			{
				parameters.Y = mzwzo.xnrdn(parameters.Y, size);
			}
		}
	}
}
