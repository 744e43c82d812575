/*
 * SHA-family hash provider; each method hashes data under an otghx algorithm and returns a
 * separate result type per digest size.
 */
#pragma warning disable 1591 // missing XML doc

namespace rpolm;

internal interface IHashProvider
{
	eaqhp ComputeSha1(byte[] data, otghx algorithm);
	rubfl ComputeSha256(byte[] data, otghx algorithm);
	ozxqq ComputeSha384(byte[] data, otghx algorithm);
	klzkd ComputeSha512(byte[] data, otghx algorithm);
}
