namespace gnyis
{
    internal static class Oids
    {
        /// <summary>Encryption algorithm Triple DES in CBC mode.</summary>
        public const string TripleDesCbc = "1.2.840.113549.3.7"; // tripleDES-cbc

        /// <summary>Encryption algorithm DES in CBC mode.</summary>
        public const string DesCbc = "1.3.14.3.2.7"; // des-cbc

        /// <summary>Encryption algorithm RC2 in CBC mode.</summary>
        public const string Rc2Cbc = "1.2.840.113549.3.2"; // rc2-cbc

        /// <summary>Encryption algorithm RC4.</summary>
        public const string Rc4 = "1.2.840.113549.3.4"; // rc4

        /// <summary>
        /// Identifies a DSA key, which is a different OID from the DSA-with-SHA1 signature below
        /// it.
        /// </summary>
        public const string Dsa = "1.2.840.10040.4.1"; // dsaEncryption

        public const string DsaWithSha1 = "1.2.840.10040.4.3"; // dsaWithSHA1

        /// <summary>Hash algorithm MD4 (see RFC 1320).</summary>
        public const string Md4 = "1.2.840.113549.2.4";

        /// <summary>Hash algorithm MD5 (see RFC 1321).</summary>
        public const string Md5 = "1.2.840.113549.2.5";

        /// <summary>Hash algorithm SHA1 (see RFC 3370).</summary>
        public const string Sha1 = "1.3.14.3.2.26";

        /// <summary>
        /// The HMAC OIDs run in sequence from .7 to .11 under 1.2.840.113549.2.
        /// </summary>
        public const string HmacSha1 = "1.2.840.113549.2.7"; // hmacWithSHA1

        public const string HmacSha224 = "1.2.840.113549.2.8"; // hmacWithSHA224

        public const string HmacSha256 = "1.2.840.113549.2.9"; // hmacWithSHA256

        public const string HmacSha384 = "1.2.840.113549.2.10"; // hmacWithSHA384

        public const string HmacSha512 = "1.2.840.113549.2.11"; // hmacWithSHA512

        /// <summary>Hash algorithm SHA224.</summary>
        public const string Sha224 = "2.16.840.1.101.3.4.2.4";

        /// <summary>Hash algorithm SHA256.</summary>
        public const string Sha256 = "2.16.840.1.101.3.4.2.1";

        /// <summary>Hash algorithm SHA384.</summary>
        public const string Sha384 = "2.16.840.1.101.3.4.2.2";

        /// <summary>Hash algorithm SHA512.</summary>
        public const string Sha512 = "2.16.840.1.101.3.4.2.3";

        /// <summary>
        /// Constants for the private enterprise arc 1.3.6.1.4.1.51682.
        /// </summary>
        public const string PrivateAlgorithm1 = "1.3.6.1.4.1.51682.42.1";

        public const string PrivateAlgorithm2 = "1.3.6.1.4.1.51682.84.1";

        public const string PrivateAlgorithm3 = "1.3.6.1.4.1.51682.84.2";

        // Source: PKCS#1
        public const string RsaEncryption = "1.2.840.113549.1.1.1"; // rsaEncryption

        public const string Md2WithRsa = "1.2.840.113549.1.1.2"; // md2WithRSAEncryption

        public const string Md4WithRsa = "1.2.840.113549.1.1.3"; // md4WithRSAEncryption

        // Source: PKCS#1
        public const string Md5WithRsa = "1.2.840.113549.1.1.4"; // md5WithRsaEncryption

        // Source: RFC 3447 (Appendix A.1.1), RFC 3370 (Section 3.1)
        public const string Sha1WithRsa = "1.2.840.113549.1.1.5"; // sha1-with-rsa-signature

        /// <summary>
        /// RSA-PSS uses a single OID for all digests. The hash and MGF are carried in the
        /// parameters, which is why Mgf1 and PSpecified are also listed.
        /// </summary>
        public const string RsaPss = "1.2.840.113549.1.1.10"; // id-RSASSA-PSS

        // Source: RFC 3447 (Appendix A.1.1)
        public const string RsaOaep = "1.2.840.113549.1.1.7"; // id-RSAES-OAEP

        /// <summary>
        /// The SHAKE variants of PSS sit under the PKIX arc 1.3.6.1.5.5.7.6, together with the
        /// SHAKE ECDSA OIDs.
        /// </summary>
        public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30"; // id-RSASSA-PSS-SHAKE128

        public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31"; // id-RSASSA-PSS-SHAKE256

        // Source: RFC 3447 (Appendix A.2.4)
        public const string Sha256WithRsa = "1.2.840.113549.1.1.11"; // sha256WithRSAEncryption

        // Source: RFC 3447 (Appendix A.2.4)
        public const string Sha384WithRsa = "1.2.840.113549.1.1.12"; // sha384WithRSAEncryption

        // Source: RFC 3447 (Appendix A.2.4)
        public const string Sha512WithRsa = "1.2.840.113549.1.1.13"; // sha512WithRSAEncryption

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string Sha224WithRsa = "1.2.840.113549.1.1.14"; // sha224WithRSAEncryption

        /// <summary>
        /// This uses a different OID from Ed25519 in 1.3.101.112. Both may appear for the same key
        /// type.
        /// </summary>
        public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1"; // id-Ed25519

        /// <summary>
        /// X25519, Ed25519 and Ed448 are 110, 112 and 113 under 1.3.101.
        /// </summary>
        public const string X25519 = "1.3.101.110";

        public const string Ed25519 = "1.3.101.112";

        public const string Ed448 = "1.3.101.113";

        /// <summary>Signature algorithm OID "ecdsa-with-SHA1".</summary>
        /// <remarks>
        ///     <p>Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html</p>
        /// </remarks>
        public const string EcdsaWithSha1 = "1.2.840.10045.4.1";

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";

        /// <summary>
        /// These continue the PKIX arc after the RSA-PSS SHAKE entries, .30 and .31.
        /// </summary>
        public const string EcdsaShake128 = "1.3.6.1.5.5.7.6.32"; // id-ecdsa-with-shake128

        public const string EcdsaShake256 = "1.3.6.1.5.5.7.6.33"; // id-ecdsa-with-shake256

        /// <summary>
        /// Marks the key as EC. The curve itself is given by a separate named-curve OID such as
        /// NistP256.
        /// </summary>
        public const string EcPublicKey = "1.2.840.10045.2.1"; // can be specified in SubjectPublicKeyInfo

        /// <summary>Encryption algorithm AES128, CBC mode.</summary>
        public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";

        /// <summary>Encryption algorithm AES192, CBC mode.</summary>
        public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";

        /// <summary>Encryption algorithm AES256, CBC mode.</summary>
        public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";

        /// <summary>Encryption algorithm AES128, GCM mode.</summary>
        public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";

        /// <summary>Encryption algorithm AES192, GCM mode.</summary>
        public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";

        /// <summary>Encryption algorithm AES256, GCM mode.</summary>
        public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";

        public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18"; // id-alg-AEADChaCha20Poly1305

        /// <summary>
        /// Constants for the private enterprise arc 1.3.6.1.4.1.25258.
        /// </summary>
        public const string PrivateCipher1 = "1.3.6.1.4.1.25258.3.3";

        public const string PrivateCipher2 = "1.3.6.1.4.1.25258.3.2.5";

        public const string PrivateCipher3 = "1.3.6.1.4.1.25258.3.102";

        /// <summary>
        /// The Blowfish modes differ only in the last arc: ECB 1, CBC 2, CFB 3, OFB 4.
        /// </summary>
        public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";

        public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";

        public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";

        public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string MLKem512 = "2.16.840.1.101.3.4.4.1";

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string MLKem768 = "2.16.840.1.101.3.4.4.2";

        // Source: http://csrc.nist.gov/groups/ST/crypto_apps_infra/csor/algorithms.html
        public const string MLKem1024 = "2.16.840.1.101.3.4.4.3";

        /// <summary>
        /// The ML-DSA parameter sets are 17, 18 and 19 under 2.16.840.1.101.3.4.3.
        /// </summary>
        public const string MLDsa44 = "2.16.840.1.101.3.4.3.17";

        public const string MLDsa65 = "2.16.840.1.101.3.4.3.18";

        public const string MLDsa87 = "2.16.840.1.101.3.4.3.19";

        /// <summary>
        /// These entries are further values from the PKIX algorithm arc 1.3.6.1.5.5.7.6.
        /// </summary>
        public const string PkixAlgorithm39 = "1.3.6.1.5.5.7.6.39";

        public const string PkixAlgorithm49 = "1.3.6.1.5.5.7.6.49";

        /// <summary>Named curve P-256 (secp256r1).</summary>
        public const string NistP256 = "1.2.840.10045.3.1.7";

        /// <summary>Named curve P-384 (secp384r1).</summary>
        public const string NistP384 = "1.3.132.0.34";

        /// <summary>Named curve P-521 (secp521r1).</summary>
        public const string NistP521 = "1.3.132.0.35";

        /// <summary>Named curve brainpoolP256r1.</summary>
        public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";

        /// <summary>Named curve brainpoolP384r1.</summary>
        public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";

        /// <summary>Named curve brainpoolP512r1.</summary>
        public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";

        /// <summary>Named curve secp256k1 (SECG).</summary>
        public const string Secp256K1 = "1.3.132.0.10";

        // Source: SECG
        public const string Secp256R1 = "1.2.840.10045.3.1.7"; // NIST P-256

        // Source: SECG
        public const string Secp384R1 = "1.3.132.0.34"; // NIST P-384

        // Source: SECG
        public const string Secp521R1 = "1.3.132.0.35"; // NIST P-521

        /// <summary>
        /// These are used inside RSA-PSS and RSA-OAEP parameters, not on their own.
        /// </summary>
        public const string Mgf1 = "1.2.840.113549.1.1.8"; // id-mgf1

        public const string PSpecified = "1.2.840.113549.1.1.9"; // id-pSpecified

        /// <summary>
        /// These are CMS attribute and content-type OIDs, not algorithm identifiers.
        /// </summary>
        public const string ContentType = "1.2.840.113549.1.9.3"; // contentType

        public const string TstInfo = "1.2.840.113549.1.9.16.1.4"; // id-ct-TSTInfo

        // Source: PKCS#5 1.5, RFC2898
        public const string PbeMd5Des = "1.2.840.113549.1.5.3"; // pbeWithMD5AndDES-CBC

        /// <summary>
        /// The PKCS#5 v1.5 PBE schemes use arcs .3, .6, .10 and .11.
        /// </summary>
        public const string PbeMd5Rc2 = "1.2.840.113549.1.5.6"; // pbeWithMD5AndRC2-CBC

        public const string PbeSha1Des = "1.2.840.113549.1.5.10"; // pbeWithSHA1AndDES-CBC

        public const string PbeSha1Rc2 = "1.2.840.113549.1.5.11"; // pbeWithSHA1AndRC2-CBC

        // Source: PKCS#12
        public const string PbeSha128BitRc4 = "1.2.840.113549.1.12.1.1"; // pbeWithSHAAnd128BitRC4

        /// <summary>
        /// The PKCS#12 PBE schemes are not in name order. The 3-key and 2-key Triple DES entries
        /// are .3 and .4, and the RC2 entries are .5 and .6.
        /// </summary>
        public const string PbeSha40BitRc4 = "1.2.840.113549.1.12.1.2"; // pbeWithSHAAnd40BitRC4

        public const string PbeSha128BitRc2 = "1.2.840.113549.1.12.1.5"; // pbeWithSHAAnd128BitRC2-CBC

        public const string PbeSha40BitRc2 = "1.2.840.113549.1.12.1.6"; // pbeWithSHAAnd40BitRC2-CBC

        public const string PbeSha3KeyTripleDes = "1.2.840.113549.1.12.1.3"; // pbeWithSHAAnd3KeyTripleDES-CBC

        public const string PbeSha2KeyTripleDes = "1.2.840.113549.1.12.1.4"; // pbeWithSHAAnd2KeyTripleDES-CBC

        /// <summary>
        /// This is a certificate extension OID, which is why it sits under 2.5.29.
        /// </summary>
        public const string ExtendedKeyUsage = "2.5.29.37";
    }
}
