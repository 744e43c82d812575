/*
 * Two-byte signature scheme codes; None is zero, and members include RSA PKCS#1, ECDSA, EdDSA,
 * ML-DSA and legacy SHA-1 schemes.
 */
namespace ipksn {
internal enum SignatureScheme : ushort {
    None = 0x0,
    RsaPkcs1Sha256 = 0x0401,
    RsaPkcs1Sha384 = 0x0501,
    RsaPkcs1Sha512 = 0x0601,
    EcdsaSecp256r1Sha256 = 0x0403,
    EcdsaSecp384r1Sha384 = 0x0503,
    EcdsaSecp521r1Sha512 = 0x0603,
    Ed25519 = 0x0807,
    Ed448 = 0x0808,
    MlDsa44 = 0x0904,
    MlDsa65 = 0x0905,
    MlDsa87 = 0x0906,
    RsaPkcs1Sha1 = 0x0201,
    EcdsaSha1 = 0x0203,
    DsaSha1 = 0x0202
}
}
