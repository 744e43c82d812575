using System;
using System.Runtime.InteropServices;
using DSAParameters = System.Security.Cryptography.DSAParameters;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Converts DSA keys from and to native key structure bytes (BCRYPT_DSA_KEY_BLOB_V2).
	/// </summary>
	internal class CommonDsaV2Algorithm : CommonAsymmetricKeyAlgorithmBase, IPrivateKeyExporterNative, IPublicKeyExporter
	{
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
		/// Like the version 1 export, but the seed and Q take the group size (the length of Q) and
		/// the blob records a hash algorithm and a FIPS 186-3 version.
		/// </summary>
		private byte[] ExportKeyParameters(ref DSAParameters dsaParameters, bool includePrivateParameters)
		{
			DsaKeyBlobHelper.Validate(ref dsaParameters, includePrivateParameters);
			if (includePrivateParameters)
				DsaKeyBlobHelper.NormalizePrivateKey(ref dsaParameters);
			// The group size must be 20, 32 or 64 bytes; GetDsaHashAlgorithm throws for any other
			// length.
			int groupSize = dsaParameters.Q.Length;
			int keyLength = dsaParameters.P.Length;
			// The seed slot is as long as the seed when generation data exists; otherwise it is
			// groupSize bytes and filled with 0xFF.
			int keyBlobSize = Marshal.SizeOf(typeof(BCryptNative.BCRYPT_DSA_KEY_BLOB_V2))
				+ (dsaParameters.Seed != null && dsaParameters.Counter > 0 ? dsaParameters.Seed.Length : groupSize)
				+ groupSize + dsaParameters.P.Length + dsaParameters.G.Length + keyLength;
			if (includePrivateParameters)
				keyBlobSize += dsaParameters.X.Length;
			byte[] nativeKeyParams = new byte[keyBlobSize];
			FixedRawStructSerializer serializer = new FixedRawStructSerializer(nativeKeyParams);
			int magic = includePrivateParameters ? 0x32565044 /*DSA private blob (BCRYPT_DSA_PRIVATE_MAGIC_V2)*/ :
				0x32425044; //DSA public blob (BCRYPT_DSA_PUBLIC_MAGIC_V2)
			serializer.WriteInt32(magic);
			serializer.WriteInt32(keyLength);

			BCryptNative.HASHALGORITHM_ENUM hashAlgorithm = BCryptUsageHelper.GetDsaHashAlgorithm(groupSize);
			serializer.WriteInt32((int)hashAlgorithm);

			// standard version (DSA_FIPS186_3)
			serializer.WriteInt32(1);

			// Without generation data, both length fields hold groupSize and the counter plus seed
			// (groupSize + 4 bytes) are set to 0xFF.
			if ((dsaParameters.Counter <= 0) || (dsaParameters.Seed == null))
			{
				serializer.WriteInt32(groupSize);
				serializer.WriteInt32(groupSize);
				serializer.Fill(0xFF, groupSize + 4);
			}
			else
			{
				serializer.WriteInt32(dsaParameters.Seed.Length);
				serializer.WriteInt32(groupSize);
				serializer.WriteInt32BigEndian(dsaParameters.Counter);
				serializer.WriteBytes(dsaParameters.Seed);
			}
			serializer.WriteBytes(dsaParameters.Q);
			serializer.WriteBytes(dsaParameters.P);
			serializer.WriteBytes(dsaParameters.G);
			if (includePrivateParameters)
			{
				// Y slot left zero in private blobs; X follows it.
				serializer.Skip(keyLength);
				serializer.WriteBytes(dsaParameters.X);
				return nativeKeyParams;
			}
			serializer.WriteBytes(dsaParameters.Y);
			return nativeKeyParams;
		}

		/// <summary>
		/// The seed length and the group size come from the blob itself, so the lengths of Q, seed
		/// and X follow its header.
		/// </summary>
		private DSAParameters ImportKeyParameters(byte[] nativeKeyParams, bool includePrivateParameters)
		{
			if (nativeKeyParams == null)
				throw new ArgumentNullException("nativeKeyParams");
			FixedRawStructSerializer deserializer = new FixedRawStructSerializer(nativeKeyParams);
			DsaKeyBlobHelper.ReadMagic(deserializer, includePrivateParameters);
			int keyLength = deserializer.ReadInt32();
			deserializer.ReadInt32(); // hash algorithm
			deserializer.ReadInt32(); // standard version
			int seedLength = deserializer.ReadInt32();
			int groupSize = deserializer.ReadInt32();
			int counter = deserializer.ReadInt32BigEndian();
			byte[] seed = deserializer.ReadBytes(seedLength);
			byte[] q = deserializer.ReadBytes(groupSize);
			byte[] p = deserializer.ReadBytes(keyLength);
			byte[] g = deserializer.ReadBytes(keyLength);
			byte[] y = deserializer.ReadBytes(keyLength);
			byte[] x = includePrivateParameters ? deserializer.ReadBytes(groupSize) : null;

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
