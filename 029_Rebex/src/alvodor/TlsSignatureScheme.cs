/*
 * Lists TLS signature schemes, backed by ushort so each member holds the 16-bit scheme identifier
 * itself. None is zero, the enum's default value.
 */
namespace alvodor
{
	internal enum TlsSignatureScheme : ushort
	{
		None = 0,
		RsaPkcs1Sha256 = 0x401,
		RsaPkcs1Sha384 = 0x501,
		RsaPkcs1Sha512 = 0x601,
		EcdsaSecp256r1Sha256 = 0x403,
		EcdsaSecp384r1Sha384 = 0x503,
		EcdsaSecp521r1Sha512 = 0x603,
		RsaPssRsaeSha256 = 0x804,
		RsaPssRsaeSha384 = 0x805,
		RsaPssRsaeSha512 = 0x806,
		Ed25519 = 0x807,
		Ed448 = 0x808,
		RsaPssPssSha256 = 0x809,
		RsaPssPssSha384 = 0x80A,
		RsaPssPssSha512 = 0x80B,
		/// <summary>
		/// Member order here does not follow the numeric codes, so code must not rely on ordinal
		/// position.
		/// </summary>
		RsaPkcs1Sha1 = 0x201,
		EcdsaSha1 = 0x203,
		EcdsaBrainpoolP256r1Tls13Sha256 = 0x81A,
		EcdsaBrainpoolP384r1Tls13Sha384 = 0x81B,
		EcdsaBrainpoolP512r1Tls13Sha512 = 0x81C
	}
}
