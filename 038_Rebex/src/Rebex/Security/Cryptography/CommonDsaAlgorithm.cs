using System;
using System.Runtime.InteropServices;
using DSAParameters = System.Security.Cryptography.DSAParameters;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Converts DSA keys from and to native key structure bytes (BCRYPT_DSA_KEY_BLOB).
	/// </summary>
	internal class CommonDsaAlgorithm : CommonAsymmetricKeyAlgorithmBase, IPrivateKeyExporterNative, IPublicKeyExporter
	{
		/// <summary>
		/// 20 is the byte length of the SHA-1 sized fields in this blob format: the seed, Q and, in
		/// private blobs, X.
		/// </summary>
		private const int DSA_PUBLIC_KEY_HEADER_LENGTH = 20;
		private const int DSA_PRIVATE_KEY_HEADER_LENGTH = 20;

		/// <summary>
		/// Imports the specified DSA private key from native key structure bytes.
		/// </summary>
		/// <param name="keyParameters">DSA key parameters.</param>
		public PrivateKeyParameters ImportKeyParameters(byte[] keyParameters)
		{
			DSAParameters dsaParams = ImportKeyParameters(keyParameters, true);
			return new PrivateKeyParameters(dsaParams);
		}

		/// <summary>
		/// Exports the specified DSA private key to native key structure bytes.
		/// </summary>
		/// <param name="keyParameters">DSA key parameters.</param>
		public byte[] ExportKeyParameters(PrivateKeyParameters keyParameters)
		{
			if (keyParameters == null)
				throw new ArgumentNullException("keyParameters");
			DSAParameters dsaParameters = keyParameters.GetDsaParameters();
			return ExportKeyParameters(ref dsaParameters, true);
		}

		/// <summary>
		/// Imports the specified DSA public key from native key structure bytes.
		/// </summary>
		/// <param name="keyParameters">DSA public key parameters.</param>
		/// <returns>DSA key.</returns>
		public PublicKeyParameters ImportPublicKeyParameters(byte[] keyParameters)
		{
			DSAParameters dsaParams = ImportKeyParameters(keyParameters, false);
			return new PublicKeyParameters(dsaParams);
		}

		/// <summary>
		/// Exports the specified DSA public key to native key structure bytes.
		/// </summary>
		/// <param name="keyParameters">DSA public key parameters.</param>
		public byte[] ExportPublicKeyParameters(PublicKeyParameters keyParameters)
		{
			if (keyParameters == null)
				throw new ArgumentNullException("keyParameters");
			DSAParameters dsaParameters = keyParameters.GetDsaParameters();
			return ExportKeyParameters(ref dsaParameters, false);
		}

		/// <summary>
		/// Writes the layout: magic, P length, counter, seed, Q, P, G, then either Y (public) or a
		/// skipped slot followed by X (private). Example: a 128-byte P gives a public blob of
		/// header plus 3 * 128 bytes.
		/// </summary>
		private byte[] ExportKeyParameters(ref DSAParameters dsaParameters, bool includePrivateParameters)
		{
			// Validation and normalization must run before sizes are taken, because the sizes
			// below are read from the normalized arrays.
			DsaKeyBlobHelper.Validate(ref dsaParameters, includePrivateParameters);
			if (includePrivateParameters)
				DsaKeyBlobHelper.NormalizePrivateKey(ref dsaParameters);
			int keyLength = dsaParameters.P.Length;
			int keyBlobSize = Marshal.SizeOf(typeof(BCryptNative.BCRYPT_DSA_KEY_BLOB));
			// The third keyLength term reserves the slot that holds Y in a public blob; a private
			// blob leaves it blank.
			keyBlobSize += dsaParameters.P.Length + dsaParameters.G.Length + keyLength;
			if (includePrivateParameters)
				keyBlobSize += DSA_PRIVATE_KEY_HEADER_LENGTH;
			byte[] nativeKeyParams = new byte[keyBlobSize];
			FixedRawStructSerializer serializer = new FixedRawStructSerializer(nativeKeyParams);
			int magic = includePrivateParameters ? 0x56505344 /*DSA private blob (BCRYPT_DSA_PRIVATE_MAGIC)*/ :
				0x42505344; //DSA public blob (BCRYPT_DSA_PUBLIC_MAGIC)
			serializer.WriteInt32(magic);
			serializer.WriteInt32(dsaParameters.P.Length);
			// Without both a positive counter and a seed, the 4 counter bytes and the 20 seed
			// bytes are all set to 0xFF, marking the generation data as absent.
			if ((dsaParameters.Counter <= 0) || (dsaParameters.Seed == null))
			{
				serializer.Fill(0xFF, 24);
			}
			else
			{
				serializer.WriteInt32BigEndian(dsaParameters.Counter);
				serializer.WriteBytes(dsaParameters.Seed);
			}
			serializer.WriteBytes(dsaParameters.Q);
			serializer.WriteBytes(dsaParameters.P);
			serializer.WriteBytes(dsaParameters.G);
			if (includePrivateParameters)
			{
				// In a private blob the Y slot stays zero-filled and only X is written after it.
				serializer.Skip(keyLength);
				serializer.WriteBytes(dsaParameters.X);
				return nativeKeyParams;
			}
			serializer.WriteBytes(dsaParameters.Y);
			return nativeKeyParams;
		}

		/// <summary>
		/// Reads fields in the same order that ExportKeyParameters writes them. The counter and
		/// seed are returned as read, so an unseeded blob yields a 0xFF-filled seed.
		/// </summary>
		private DSAParameters ImportKeyParameters(byte[] nativeKeyParams, bool includePrivateParameters)
		{
			if (nativeKeyParams == null)
				throw new ArgumentNullException("nativeKeyParams");
			FixedRawStructSerializer deserializer = new FixedRawStructSerializer(nativeKeyParams);
			// Checks the magic against the requested public or private kind before any field is
			// read.
			DsaKeyBlobHelper.ReadMagic(deserializer, includePrivateParameters);
			int pLength = deserializer.ReadInt32();
			int counter = deserializer.ReadInt32BigEndian();
			byte[] seed = deserializer.ReadBytes(DSA_PUBLIC_KEY_HEADER_LENGTH);
			byte[] q = deserializer.ReadBytes(DSA_PUBLIC_KEY_HEADER_LENGTH);
			byte[] p = deserializer.ReadBytes(pLength);
			byte[] g = deserializer.ReadBytes(pLength);
			byte[] y = deserializer.ReadBytes(pLength);
			byte[] x = includePrivateParameters ? deserializer.ReadBytes(DSA_PRIVATE_KEY_HEADER_LENGTH) : null;

			return new DSAParameters
			{
				Y = y,
				P = p,
				Q = q,
				G = g,
				Counter = counter,
				Seed = seed,
				X = x
			};
		}
	}
}
