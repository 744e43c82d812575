/*
 * Signature scheme codes as ushort, grouped by family, with None as zero.
 */
namespace ccwsx
{
	internal enum SignatureScheme : ushort
	{
		None = 0,
		/// <summary>
		/// Decimal values hide the pattern: 1025 is 0x0401 and 1281 is 0x0501, which differ only in
		/// the high byte.
		/// </summary>
		RsaPkcs1Sha256 = 1025,
		RsaPkcs1Sha384 = 1281,
		RsaPkcs1Sha512 = 1537,

		EcdsaSecp256r1Sha256 = 1027,
		EcdsaSecp384r1Sha384 = 1283,
		EcdsaSecp521r1Sha512 = 1539,

		RsaPssRsaeSha256 = 2052,
		RsaPssRsaeSha384 = 2053,
		RsaPssRsaeSha512 = 2054,
		Ed25519 = 2055,
		Ed448 = 2056,
		RsaPssPssSha256 = 2057,
		RsaPssPssSha384 = 2058,
		RsaPssPssSha512 = 2059,

		RsaPkcs1Sha1 = 513,
		EcdsaSha1 = 515,

		EcdsaBrainpoolP256r1Sha256 = 2074,
		EcdsaBrainpoolP384r1Sha384 = 2075,
		EcdsaBrainpoolP512r1Sha512 = 2076,
	}
}
