/*
 * Lists signature algorithm kinds, with Unknown as zero so an unset value reads as Unknown.
 */
namespace qbmws
{
	internal enum SignatureAlgorithmKind : int
	{
		Unknown = 0,
		Unsupported = 1,
		RsaPkcs1Sha1 = 2,
		RsaPkcs1Sha256 = 3,
		RsaPkcs1Sha384 = 4,
		RsaPkcs1Sha512 = 5,
		RsaPssSha256 = 6
	}
}
