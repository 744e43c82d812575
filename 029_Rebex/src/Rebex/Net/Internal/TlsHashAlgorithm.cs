/*
 * TLS hash algorithm codes, one byte each, with None as zero.
 */
namespace Rebex.Net.Internal
{
	internal enum TlsHashAlgorithm : byte
	{
		None = 0,
		Md5 = 1,
		Sha1 = 2,
		Sha224 = 3,
		Sha256 = 4,
		Sha384 = 5,
		Sha512 = 6,
		Unassigned = 7,
		Intrinsic = 8,
	}
}
