/*
 * Byte hash algorithm codes 0 to 8; the older SignatureScheme members carry these values in their
 * high byte.
 */
namespace tomjb;

internal enum HashAlgorithmCode : byte
{
    None = 0,
    Md5 = 1,
    Sha1 = 2,
    Sha224 = 3,
    Sha256 = 4,
    Sha384 = 5,
    Sha512 = 6,
    Reserved = 7,
    Intrinsic = 8
}
