/*
 * Numbered signature algorithm kinds whose values do not follow family order. For example,
 * RsaSha224 (14) and RsaMd4 (16) come after Ed448 (13), so the family cannot be inferred from the
 * number.
 */
namespace gnyis
{
    internal enum SignatureAlgorithmKind
    {
        RsaMd5 = 1,
        RsaSha1 = 2,
        RsaSha256 = 3,
        RsaSha384 = 4,
        RsaSha512 = 5,
        DsaSha1 = 6,
        DsaSha256 = 7,
        EcdsaSha1 = 8,
        EcdsaSha256 = 9,
        EcdsaSha384 = 10,
        EcdsaSha512 = 11,
        Ed25519 = 12,
        Ed448 = 13,
        RsaSha224 = 14,
        EcdsaSha224 = 15,
        RsaMd4 = 16,
        RsaMd2 = 17,

        RsaPssSha256 = 18,
        RsaPssSha384 = 19,
        RsaPssSha512 = 20,
    }
}
