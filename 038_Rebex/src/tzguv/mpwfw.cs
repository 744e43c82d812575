/*
 * Reads and writes Diffie-Hellman key blobs through static helpers, while the instance key-info
 * conversions all throw NotSupportedException. A blob holds a magic, a key length, and the prime,
 * generator, public value and optional private value, each keyLength bytes long. On reading, each
 * value passes through ijatk.uwobd. On writing, the values are first brought to the prime's length
 * so that every field fills exactly keyLength bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using tzguv;

namespace tzguv
{
	internal class mpwfw : yerdc, lbxco, vnhee
	{
		private const string PrivateKeyExpectedMessage = "Expected BCRYPT_DH_KEYBLOB with private key.";
		private const string PublicKeyExpectedMessage = "Expected BCRYPT_DH_KEYBLOB with public key.";
		private const string InvalidParametersMessage = "Invalid Diffie-Hellman parameters.";

		public kdffz idczt(byte[] keyBlob)
		{
			throw new NotSupportedException();
		}

		public byte[] ijqlt(kdffz privateKeyInfo)
		{
			throw new NotSupportedException();
		}

		public atias iidzf(byte[] keyBlob)
		{
			throw new NotSupportedException();
		}

		public byte[] lpeyn(atias publicKeyInfo)
		{
			throw new NotSupportedException();
		}

		public static dwxuu dnhgs(byte[] keyBlob)
		{
			return ReadKeyBlob(keyBlob, false);
		}

		public static dwxuu icuvv(byte[] keyBlob)
		{
			return ReadKeyBlob(keyBlob, true);
		}

		/// <summary>
		/// Reads the blob as public, so only the public magic is accepted.
		/// </summary>
		public static byte[] djlqh(byte[] keyBlob)
		{
			return ReadKeyBlob(keyBlob, false).oseql;
		}

		/// <summary>
		/// The magic must match the requested kind. The private value comes last, after the public
		/// value, so it is read only when isPrivate is set.
		/// </summary>
		private static dwxuu ReadKeyBlob(byte[] keyBlob, bool isPrivate)
		{
			if (keyBlob == null)
			{
				throw new ArgumentNullException(@"keyBlob");
			}

			cjsck reader = new cjsck(keyBlob);
			int magic = reader.kwaxx();
			if (isPrivate && magic != 1448101956)
			{
				throw new CryptographicException(PrivateKeyExpectedMessage);
			}

			if (!isPrivate && magic != 1112557636)
			{
				throw new CryptographicException(PublicKeyExpectedMessage);
			}

			int keyLength = reader.kwaxx();
			byte[] prime = reader.gvjwk(keyLength);
			byte[] generator = reader.gvjwk(keyLength);
			byte[] publicValue = reader.gvjwk(keyLength);
			prime = ijatk.uwobd(prime);
			generator = ijatk.uwobd(generator);
			publicValue = ijatk.uwobd(publicValue);
			dwxuu parameters = new dwxuu(){thpdo = prime, aimcx = generator, oseql = publicValue};
			if (isPrivate)
			{
				byte[] privateValue = reader.gvjwk(keyLength);
				privateValue = ijatk.uwobd(privateValue);
				parameters.maqrw = privateValue;
			}

			return parameters;
		}

		/// <summary>
		/// The magic follows priority: private if requested, else public if requested, else the
		/// parameters-only form. In the parameters-only form a different header struct is used, and
		/// the total blob length is written before the magic.
		/// </summary>
		public static byte[] cdfib(dwxuu parameters, bool includePrivate, bool includePublic)
		{
			bool parametersOnly = !includePrivate && !includePublic;
			// The prime and generator are always required. The public value must be non-empty only
			// when it is included.
			if (includePublic && (parameters.oseql == null || parameters.oseql.Length == 0) || (parameters.aimcx == null || parameters.thpdo == null))
			{
				throw new CryptographicException(InvalidParametersMessage);
			}

			if (includePrivate)
			{
				if (parameters.maqrw == null || parameters.maqrw.Length == 0)
				{
					throw new CryptographicException(InvalidParametersMessage);
				}
			}

			// Normalization comes before sizing, because every field is written at the prime's
			// length. Example: a 256-byte prime with both values included gives the lnwqx header
			// plus 1024 bytes.
			NormalizeLengths(ref parameters, includePrivate, includePublic);
			int keyLength = parameters.thpdo.Length;
			int blobLength = parametersOnly ? Marshal.SizeOf(typeof (nrwbd.wsysh)) : Marshal.SizeOf(typeof (nrwbd.lnwqx));
			blobLength += keyLength + keyLength;
			if (includePublic)
			{
				blobLength += keyLength;
			}

			if (includePrivate)
			{
				blobLength += keyLength;
			}

			byte[] keyBlob = new byte[blobLength];
			cjsck writer = new cjsck(keyBlob);
			int magic = includePrivate ? 1448101956 : includePublic ? 1112557636 : 1297107012;
			if (parametersOnly)
			{
				writer.synjj(blobLength);
			}

			writer.synjj(magic);
			writer.synjj(keyLength);
			writer.lguvi(parameters.thpdo);
			writer.lguvi(parameters.aimcx);
			if (includePublic)
			{
				writer.lguvi(parameters.oseql);
			}

			if (includePrivate)
			{
				writer.lguvi(parameters.maqrw);
			}

			return keyBlob;
		}

		/// <summary>
		/// The prime passes through uwobd first, and its resulting length then sets the target for
		/// the others. A longer value goes through uwobd, and a shorter one is brought to keyLength
		/// by agiac. The private and public values are touched only when they are included, so they
		/// may be null otherwise.
		/// </summary>
		private static void NormalizeLengths(ref dwxuu parameters, bool includePrivate, bool includePublic)
		{
			parameters.thpdo = ijatk.uwobd(parameters.thpdo);
			int keyLength = parameters.thpdo.Length;
			if (parameters.aimcx.Length > keyLength)
			{
				parameters.aimcx = ijatk.uwobd(parameters.aimcx);
			}

			if (parameters.aimcx.Length < keyLength)
			{
				parameters.aimcx = ijatk.agiac(parameters.aimcx, keyLength);
			}

			if (includePrivate)
			{
				if (parameters.maqrw.Length > keyLength)
				{
					parameters.maqrw = ijatk.uwobd(parameters.maqrw);
				}

				if (parameters.maqrw.Length < keyLength)
				{
					parameters.maqrw = ijatk.agiac(parameters.maqrw, keyLength);
				}
			}

			if (includePublic)
			{
				if (parameters.oseql.Length > keyLength)
				{
					parameters.oseql = ijatk.uwobd(parameters.oseql);
				}

				if (parameters.oseql.Length < keyLength)
				{
					parameters.oseql = ijatk.agiac(parameters.oseql, keyLength);
				}
			}
		}
	}
}
