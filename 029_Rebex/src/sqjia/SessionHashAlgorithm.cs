/*
 * Byte-sized codes for session hash algorithms: MD5, SHA-1, SHA-2 sizes, plus Unassigned and
 * Intrinsic.
 */
namespace sqjia
{
	internal enum SessionHashAlgorithm : byte
	{
		None = 0,

		Md5 = 1,

		Sha1 = 2,

		Sha224 = 3,

		Sha256 = 4,

		Sha384 = 5,

		Sha512 = 6,

		Unassigned = 7,

		Intrinsic = 8
	}
}
