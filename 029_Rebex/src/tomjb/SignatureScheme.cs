/*
 * Two-byte signature scheme codes. In the older members the high byte is a HashAlgorithmCode and
 * the low byte the signature algorithm, for example RsaPkcs1Sha256 is 1025 = 0x0401, where 4 is
 * Sha256. Newer members use a high byte of 8 (Intrinsic) or 9.
 */
namespace tomjb;

internal enum SignatureScheme : ushort
{
    None = 0,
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
    MlDsa44 = 2308,
    MlDsa65 = 2309,
    MlDsa87 = 2310,
    RsaPkcs1Sha1 = 513,
    EcdsaSha1 = 515,
    EcdsaBrainpoolP256r1Sha256 = 2074,
    EcdsaBrainpoolP384r1Sha384 = 2075,
    EcdsaBrainpoolP512r1Sha512 = 2076
}
