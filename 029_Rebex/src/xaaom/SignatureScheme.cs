/*
 * Signature scheme codes as 16-bit unsigned values, the width they have in signature algorithm
 * lists.
 */
using xaaom;

namespace xaaom
{
    internal enum SignatureScheme : ushort
    {
        None = 0x0000,
        /// <summary>
        /// For the 0x02xx to 0x06xx codes, the high byte selects the hash and the low byte the
        /// algorithm, so 0x0401 and 0x0501 differ only in hash.
        /// </summary>
        RsaPkcs1Sha256 = 0x0401,
        RsaPkcs1Sha384 = 0x0501,
        RsaPkcs1Sha512 = 0x0601,
        EcdsaSecp256r1Sha256 = 0x0403,
        EcdsaSecp384r1Sha384 = 0x0503,
        EcdsaSecp521r1Sha512 = 0x0603,
        RsaPssRsaeSha256 = 0x0804,
        RsaPssRsaeSha384 = 0x0805,
        RsaPssRsaeSha512 = 0x0806,
        Ed25519 = 0x0807,
        Ed448 = 0x0808,
        RsaPssPssSha256 = 0x0809,
        RsaPssPssSha384 = 0x080A,
        RsaPssPssSha512 = 0x080B,
        MlDsa44 = 0x0904,
        MlDsa65 = 0x0905,
        MlDsa87 = 0x0906,
        RsaPkcs1Sha1 = 0x0201,
        EcdsaSha1 = 0x0203,
        EcdsaBrainpoolP256r1Tls13Sha256 = 0x081A,
        EcdsaBrainpoolP384r1Tls13Sha384 = 0x081B,
        EcdsaBrainpoolP512r1Tls13Sha512 = 0x081C,
    }
}
