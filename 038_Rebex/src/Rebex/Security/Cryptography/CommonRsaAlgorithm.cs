/*
 * Writes an RSA public key as a PUBLICKEYBLOB byte array; importing is not supported and throws.
 * The blob is the fixed header followed by the public exponent and the modulus, both turned
 * little-endian.
 */
using System;
using System.Runtime.InteropServices;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Exports RSA public keys to native key structure bytes (PUBLICKEYBLOB).
	/// </summary>
	internal class CommonRsaAlgorithm : IPublicKeyExporter
	{
		public PublicKeyParameters ImportPublicKeyParameters(byte[] keyParameters)
		{
			throw new NotSupportedException();
		}

		public byte[] ExportPublicKeyParameters(PublicKeyParameters keyParameters)
		{
			if (keyParameters == null)
				throw new ArgumentNullException("keyParameters");
			System.Security.Cryptography.RSAParameters rsaParameters = keyParameters.GetRsaParameters();
			return ExportPublicKeyParameters(ref rsaParameters);
		}

		private byte[] ExportPublicKeyParameters(ref System.Security.Cryptography.RSAParameters rsaParameters)
		{
			RsaKeyBlobHelper.Normalize(ref rsaParameters);
			FixedRawStructSerializer serializer =
				new FixedRawStructSerializer(new byte[Marshal.SizeOf(typeof(CryptoApiNative.RSA_PUBLIC_KEY_BLOB)) + rsaParameters.Modulus.Length]);
			serializer.WriteByte(6); // PUBLICKEYBLOB
			serializer.WriteByte(2); // CUR_BLOB_VERSION
			serializer.WriteInt16(0); // reserved
			serializer.WriteInt32(0xA400); // CALG_RSA_KEYX
			serializer.WriteInt32(0x31415352); // RSA1 - public key
			serializer.WriteInt32(rsaParameters.Modulus.Length * 8);//Key size in bits
			var bexExponent = new byte[4];
			// The exponent is right-aligned in 4 bytes and then reversed, so 01 00 01 becomes 00
			// 01 00 01 and is written as 01 00 01 00; an exponent longer than 4 bytes makes
			// Array.Copy throw.
			Array.Copy(rsaParameters.Exponent, 0, bexExponent, bexExponent.Length - rsaParameters.Exponent.Length, rsaParameters.Exponent.Length);
			Array.Reverse(bexExponent, 0, bexExponent.Length);
			serializer.WriteBytes(bexExponent);
			var bexModulus = ByteArrayHelper.GetRange(rsaParameters.Modulus, 0, rsaParameters.Modulus.Length);
			Array.Reverse(bexModulus, 0, bexModulus.Length);
			serializer.WriteBytes(bexModulus);
			return serializer.ToArray();
		}
	}
}
