/*
 * Signature scheme codes stored as an unsigned 16-bit value. A member with no value counts up from
 * the one before it, so Ed25519 is 2055 and RsaPssPssSha512 is 2059.
 */
#pragma warning disable 1591

namespace ollck;

internal enum SignatureScheme : ushort
{
	None,

	RsaPkcs1Sha256 = 1025,

	RsaPkcs1Sha384 = 1281,

	RsaPkcs1Sha512 = 1537,

	EcdsaSecp256r1Sha256 = 1027,

	EcdsaSecp384r1Sha384 = 1283,

	EcdsaSecp521r1Sha512 = 1539,

	RsaPssRsaeSha256 = 2052,

	RsaPssRsaeSha384,

	RsaPssRsaeSha512,

	Ed25519,

	Ed448,

	RsaPssPssSha256,

	RsaPssPssSha384,

	RsaPssPssSha512,

	RsaPkcs1Sha1 = 513,

	EcdsaSha1 = 515,

	/// <summary>
	/// The two Brainpool members that follow count up to 2075 and 2076.
	/// </summary>
	EcdsaBrainpoolP256r1Sha256 = 2074,

	EcdsaBrainpoolP384r1Sha384,

	EcdsaBrainpoolP512r1Sha512
}
