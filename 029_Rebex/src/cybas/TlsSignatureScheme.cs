/*
 * TLS signature scheme codes stored as 16-bit values, matching the two-byte wire field.
 */
namespace cybas;

internal enum TlsSignatureScheme : ushort
{
    None = 0,

    /// <summary>
    /// 1025 is 0x0401: in legacy codes the high byte names the hash and the low byte the signature.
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

    MlDsa44 = 2308,

    MlDsa65 = 2309,

    MlDsa87 = 2310,

    /// <summary>
    /// 513 and 515 follow the same pairing, with 0x02 as the SHA-1 hash byte.
    /// </summary>
    RsaPkcs1Sha1 = 513,

    EcdsaSha1 = 515,

    EcdsaBrainpoolP256r1Sha256 = 2074,

    EcdsaBrainpoolP384r1Sha384 = 2075,

    EcdsaBrainpoolP512r1Sha512 = 2076,
}
