/*
 * TLS signature schemes as their 16-bit wire codes.
 */
namespace dcaic {
    internal enum SignatureScheme : ushort {
        None = 0,
        /// <summary>
        /// Legacy codes pack the hash in the high byte and the signature in the low byte, so 0x401
        /// is hash 4 with RSA 1.
        /// </summary>
        RsaPkcs1Sha256 = 0x401,
        RsaPkcs1Sha384 = 0x501,
        RsaPkcs1Sha512 = 0x601,
        EcdsaP256Sha256 = 0x403,
        EcdsaP384Sha384 = 0x503,
        EcdsaP521Sha512 = 0x603,
        /// <summary>
        /// 0x08xx codes each name a whole scheme rather than a hash and signature pair.
        /// </summary>
        RsaPssRsaeSha256 = 0x804,
        RsaPssRsaeSha384 = 0x805,
        RsaPssRsaeSha512 = 0x806,
        Ed25519 = 0x807,
        Ed448 = 0x808,
        RsaPssPssSha256 = 0x809,
        RsaPssPssSha384 = 0x80a,
        RsaPssPssSha512 = 0x80b,
        RsaPkcs1Sha1 = 0x201,
        EcdsaSha1 = 0x203
    }
}
