/*
 * Reads and writes Diffie-Hellman key blobs as DiffieHellmanParameters; the
 * PrivateKeyInfo/PublicKeyInfo interface members are not supported. Reading goes through
 * ParseKeyBlob, which checks the magic for the requested kind and then reads P, G, Y and
 * optionally X, each of the header's key length. Writing in kznxh validates the parameters, brings
 * G, X and Y to P's length, sizes the blob and writes the header and values in a fixed order.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl
{
	internal class ibctd : fopru, ojmua, xyhdp
	{
		private const string ExpectedPrivateKeyBlobMessage = "Expected BCRYPT_DH_KEYBLOB with private key.";

		private const string ExpectedPublicKeyBlobMessage = "Expected BCRYPT_DH_KEYBLOB with public key.";

		private const string InvalidParametersMessage = "Invalid Diffie-Hellman parameters.";

		public ibctd()
		{
		}

		/// <summary>
		/// All four conversion members throw NotSupportedException, so callers must use the static
		/// blob helpers.
		/// </summary>
		public PrivateKeyInfo lrvkf(byte[] p0)
		{
			throw new NotSupportedException();
		}

		public byte[] hmcmg(PrivateKeyInfo p0)
		{
			throw new NotSupportedException();
		}

		public PublicKeyInfo meiis(byte[] p0)
		{
			throw new NotSupportedException();
		}

		public byte[] gsamd(PublicKeyInfo p0)
		{
			throw new NotSupportedException();
		}

		public static DiffieHellmanParameters nodsa(byte[] p0)
		{
			return ParseKeyBlob(p0, false);
		}

		public static DiffieHellmanParameters yzjek(byte[] p0)
		{
			return ParseKeyBlob(p0, true);
		}

		public static byte[] ikmon(byte[] p0)
		{
			return ParseKeyBlob(p0, false).Y;
		}

		/// <summary>
		/// The layout read is: magic, key length, then P, G and Y of key-length bytes each, then X
		/// for private blobs; each value passes through qhuzd.rjzkj after it is read. A blob of the
		/// wrong kind throws, for example a public blob passed to yzjek.
		/// </summary>
		private static DiffieHellmanParameters ParseKeyBlob(byte[] keyBlob, bool includePrivate)
		{
			if (keyBlob == null)
			{
				throw new ArgumentNullException("keyBlob");
			}
			hhquf reader = new hhquf(keyBlob);
			int magic = reader.zvbnt();
			if (includePrivate && magic != 1448101956)
			{
				throw new CryptographicException(ExpectedPrivateKeyBlobMessage);
			}
			if (!includePrivate && magic != 1112557636)
			{
				throw new CryptographicException(ExpectedPublicKeyBlobMessage);
			}
			int keyLength = reader.zvbnt();
			byte[] prime = reader.gtait(keyLength);
			byte[] generator = reader.gtait(keyLength);
			byte[] publicValue = reader.gtait(keyLength);
			prime = qhuzd.rjzkj(prime);
			generator = qhuzd.rjzkj(generator);
			publicValue = qhuzd.rjzkj(publicValue);
			DiffieHellmanParameters parameters = new DiffieHellmanParameters
			{
				P = prime,
				G = generator,
				Y = publicValue
			};
			if (includePrivate)
			{
				byte[] privateValue = reader.gtait(keyLength);
				privateValue = qhuzd.rjzkj(privateValue);
				parameters.X = privateValue;
			}
			return parameters;
		}

		public static byte[] kznxh(DiffieHellmanParameters p0, bool p1, bool p2)
		{
			// When neither private nor public data is requested, only P and G are written, under
			// the third magic and with the blob length prefixed.
			bool parametersOnly = !p1 && !p2;
			if ((p2 && (p0.Y == null || p0.Y.Length == 0)) || (p0.G == null || p0.P == null))
			{
				throw new CryptographicException(InvalidParametersMessage);
			}
			if (p1 && (p0.X == null || p0.X.Length == 0))
			{
				throw new CryptographicException(InvalidParametersMessage);
			}
			// This must run before sizing, because the length computed below assumes that G, Y and
			// X each take exactly P.Length bytes.
			NormalizeParameters(ref p0, p1, p2);
			int keyLength = p0.P.Length;
			int blobLength = ((!parametersOnly) ? System.Runtime.InteropServices.Marshal.SizeOf(typeof(myzmk.qkxrf)) : System.Runtime.InteropServices.Marshal.SizeOf(typeof(myzmk.qunsb)));
			// Example: a 256-byte P with both public and private data gives the header plus 256 ×
			// 4 bytes for P, G, Y and X.
			blobLength += keyLength + keyLength;
			if (p2)
			{
				blobLength += keyLength;
			}
			if (p1)
			{
				blobLength += keyLength;
			}
			byte[] blob = new byte[blobLength];
			hhquf writer = new hhquf(blob);
			// The private magic wins when both flags are set.
			int magic = ((p1 ? 1448101956 : (p2 ? 1112557636 : 1297107012)));
			if (parametersOnly)
			{
				writer.vpwlk(blobLength);
			}
			writer.vpwlk(magic);
			writer.vpwlk(keyLength);
			writer.agczq(p0.P);
			writer.agczq(p0.G);
			if (p2)
			{
				writer.agczq(p0.Y);
			}
			if (p1)
			{
				writer.agczq(p0.X);
			}
			return blob;
		}

		private static void NormalizeParameters(ref DiffieHellmanParameters parameters, bool includePrivate, bool includePublic)
		{
			parameters.P = qhuzd.rjzkj(parameters.P);
			int keyLength = parameters.P.Length;
			if (parameters.G.Length > keyLength)
			{
				parameters.G = qhuzd.rjzkj(parameters.G);
			}
			if (parameters.G.Length < keyLength)
			{
				parameters.G = qhuzd.jmvje(parameters.G, keyLength);
			}
			if (includePrivate)
			{
				if (parameters.X.Length > keyLength)
				{
					parameters.X = qhuzd.rjzkj(parameters.X);
				}
				if (parameters.X.Length < keyLength)
				{
					parameters.X = qhuzd.jmvje(parameters.X, keyLength);
				}
			}
			if (includePublic)
			{
				if (parameters.Y.Length > keyLength)
				{
					parameters.Y = qhuzd.rjzkj(parameters.Y);
				}
				if (parameters.Y.Length < keyLength)
				{
					parameters.Y = qhuzd.jmvje(parameters.Y, keyLength);
				}
			}
		}
	}
}
