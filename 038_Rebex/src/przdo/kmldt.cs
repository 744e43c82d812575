// Written from its callers (bpafo, ulbjz): the CNG key blob converters, one instance of each. Its readable twin
// CngKeyConverters (named by Cng/BCryptAsymmetricAlgorithmKeyInfo.cs) stands nowhere; the RSA converter's twins
// (Cng/BCryptRsaKeyConverter.cs, lgcpk/eunmk.cs) are left out of the build, so its logic is written here after them.
using System;
using System.Buffers.Binary;
using System.Security.Cryptography;

namespace przdo
{
	internal static class kmldt
	{
		/// <summary>The BCRYPT_RSAKEY_BLOB converter.</summary>
		public static readonly ffsok zjxce = new RsaBlobConverter();

		/// <summary>The BCRYPT_DH_KEY_BLOB converter.</summary>
		public static readonly ffsok jcufo = new hezfb();

		/// <summary>The BCRYPT_DSA_KEY_BLOB_V2 converter (keys over 1024 bits).</summary>
		public static readonly ffsok ffhvr = new vobbu();

		/// <summary>The BCRYPT_DSA_KEY_BLOB converter (keys up to 1024 bits).</summary>
		public static readonly ffsok dyhex = new tuppp();

		/// <summary>
		/// BCRYPT_RSAKEY_BLOB: magic, bit length, then the sizes of exponent, modulus and the two primes
		/// (little-endian), followed by the big-endian values. A private key is read from a full private
		/// blob ("RSA3") and written as a private blob ("RSA2", exponent, modulus and primes).
		/// </summary>
		private sealed class RsaBlobConverter : ffsok
		{
			private const int RsaPublicMagic = 0x31415352;
			private const int RsaPrivateMagic = 0x32415352;
			private const int RsaFullPrivateMagic = 0x33415352;
			private const int HeaderSize = 24;

			public bbaen znuuv(byte[] blob)
			{
				return new bbaen(ToRsaParameters(blob, fullPrivate: true));
			}

			public byte[] rlfio(bbaen key)
			{
				if (key == null)
					throw new ArgumentNullException(nameof(key));
				RSAParameters parameters = key.ocduh();
				return ToBlob(ref parameters, includePrivate: true);
			}

			public ltojo ojlfv(byte[] blob)
			{
				return new ltojo(ToRsaParameters(blob, fullPrivate: false));
			}

			public byte[] ppuhj(ltojo key)
			{
				if (key == null)
					throw new ArgumentNullException(nameof(key));
				RSAParameters parameters = key.obmsl();
				return ToBlob(ref parameters, includePrivate: false);
			}

			private static byte[] ToBlob(ref RSAParameters parameters, bool includePrivate)
			{
				if (parameters.Exponent == null || parameters.Modulus == null || (includePrivate && (parameters.P == null || parameters.Q == null)))
					throw new CryptographicException("Invalid rsa parameters.");

				int size = HeaderSize + parameters.Exponent.Length + parameters.Modulus.Length;
				if (includePrivate)
					size += parameters.P.Length + parameters.Q.Length;

				byte[] result = new byte[size];
				Span<byte> header = result;
				BinaryPrimitives.WriteInt32LittleEndian(header, includePrivate ? RsaPrivateMagic : RsaPublicMagic);
				BinaryPrimitives.WriteInt32LittleEndian(header.Slice(4), parameters.Modulus.Length * 8);
				BinaryPrimitives.WriteInt32LittleEndian(header.Slice(8), parameters.Exponent.Length);
				BinaryPrimitives.WriteInt32LittleEndian(header.Slice(12), parameters.Modulus.Length);
				BinaryPrimitives.WriteInt32LittleEndian(header.Slice(16), includePrivate ? parameters.P.Length : 0);
				BinaryPrimitives.WriteInt32LittleEndian(header.Slice(20), includePrivate ? parameters.Q.Length : 0);

				int offset = HeaderSize;
				offset = Write(result, offset, parameters.Exponent);
				offset = Write(result, offset, parameters.Modulus);
				if (includePrivate)
				{
					offset = Write(result, offset, parameters.P);
					Write(result, offset, parameters.Q);
				}
				return result;
			}

			private static int Write(byte[] target, int offset, byte[] value)
			{
				Buffer.BlockCopy(value, 0, target, offset, value.Length);
				return offset + value.Length;
			}

			private static RSAParameters ToRsaParameters(byte[] blob, bool fullPrivate)
			{
				if (blob == null)
					throw new ArgumentNullException(nameof(blob));
				if (blob.Length < HeaderSize)
					throw new CryptographicException("Invalid BCRYPT_RSAKEY_BLOB.");

				int magic = BinaryPrimitives.ReadInt32LittleEndian(blob);
				if (fullPrivate ? magic != RsaFullPrivateMagic : magic != RsaPublicMagic)
					throw new CryptographicException(fullPrivate ? "Expected (full) BCRYPT_RSAKEY_BLOB with private key." : "Expected BCRYPT_RSAKEY_BLOB with public key.");

				int cbPublicExp = BinaryPrimitives.ReadInt32LittleEndian(blob.AsSpan(8));
				int cbModulus = BinaryPrimitives.ReadInt32LittleEndian(blob.AsSpan(12));
				int cbPrime1 = BinaryPrimitives.ReadInt32LittleEndian(blob.AsSpan(16));
				int cbPrime2 = BinaryPrimitives.ReadInt32LittleEndian(blob.AsSpan(20));

				int offset = HeaderSize;
				RSAParameters result = new RSAParameters();
				result.Exponent = Read(blob, ref offset, cbPublicExp);
				result.Modulus = Read(blob, ref offset, cbModulus);
				if (!fullPrivate)
					return result;

				// A full private blob holds P, Q, DP, DQ, InverseQ and D in this order.
				result.P = Read(blob, ref offset, cbPrime1);
				result.Q = Read(blob, ref offset, cbPrime2);
				result.DP = Read(blob, ref offset, cbPrime1);
				result.DQ = Read(blob, ref offset, cbPrime2);
				result.InverseQ = Read(blob, ref offset, cbPrime1);
				result.D = Read(blob, ref offset, cbModulus);
				return result;
			}

			private static byte[] Read(byte[] blob, ref int offset, int count)
			{
				if (count < 0 || offset + count > blob.Length)
					throw new CryptographicException("Invalid BCRYPT_RSAKEY_BLOB.");
				byte[] value = new byte[count];
				Buffer.BlockCopy(blob, offset, value, 0, count);
				offset += count;
				return value;
			}
		}
	}
}
