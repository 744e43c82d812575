/*
 * Collects compile-time constants for the namespace. These are extra values cast onto library
 * enums, dotted object identifier strings for algorithms, curves and attributes, and short text
 * names for ML-KEM sets and elliptic curves. A plain struct bundles a key's name with its byte
 * data. The constants are inlined wherever they are referenced.
 */
namespace alvodor {
    /// <summary>
    /// The two values are single bits, 2^16 and 2^17, cast into ValidationOptions so they can be
    /// ORed with that enum's own members. The cast compiles whether or not the enum names those
    /// bits.
    /// </summary>
    internal static class ExtendedValidationOptions {
        public const Rebex.Security.Certificates.ValidationOptions FirstExtension = (Rebex.Security.Certificates.ValidationOptions)65536;
        public const Rebex.Security.Certificates.ValidationOptions SecondExtension = (Rebex.Security.Certificates.ValidationOptions)131072;
    }

    internal static class ExtendedHashingAlgorithms {
        /// <summary>
        /// Value 9 cast into HashingAlgorithmId; the cast compiles even if that enum has no member
        /// with this value.
        /// </summary>
        public const Rebex.Security.Cryptography.HashingAlgorithmId Additional = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
    }

    /// <summary>
    /// Each entry is a dotted decimal string, so it only equals identifiers written in the same
    /// exact text, with no spaces or leading zeros.
    /// </summary>
    internal static class KnownOids {
        public const string DesEde3Cbc = "1.2.840.113549.3.7";
        public const string DesCbc = "1.3.14.3.2.7";
        public const string Rc2Cbc = "1.2.840.113549.3.2";
        public const string Rc4 = "1.2.840.113549.3.4";
        public const string Dsa = "1.2.840.10040.4.1";
        public const string DsaWithSha1 = "1.2.840.10040.4.3";
        public const string Md4 = "1.2.840.113549.2.4";
        public const string Md5 = "1.2.840.113549.2.5";
        public const string Sha1 = "1.3.14.3.2.26";
        public const string HmacSha1 = "1.2.840.113549.2.7";
        public const string HmacSha224 = "1.2.840.113549.2.8";
        public const string HmacSha256 = "1.2.840.113549.2.9";
        public const string HmacSha384 = "1.2.840.113549.2.10";
        public const string HmacSha512 = "1.2.840.113549.2.11";
        /// <summary>
        /// The final arc does not follow digest size: Sha256 ends in 1, Sha384 in 2, Sha512 in 3
        /// and Sha224 in 4, on a different arc from Sha1 above.
        /// </summary>
        public const string Sha224 = "2.16.840.1.101.3.4.2.4";
        public const string Sha256 = "2.16.840.1.101.3.4.2.1";
        public const string Sha384 = "2.16.840.1.101.3.4.2.2";
        public const string Sha512 = "2.16.840.1.101.3.4.2.3";
        public const string PrivateArc42Id1 = "1.3.6.1.4.1.51682.42.1";
        public const string PrivateArc84Id1 = "1.3.6.1.4.1.51682.84.1";
        public const string PrivateArc84Id2 = "1.3.6.1.4.1.51682.84.2";
        /// <summary>
        /// Under this prefix RsaOaep ends in 7 and RsaPss in 10. The RSA signature entries run 2 to
        /// 5 and 11 to 14, so a range test on the last arc cannot pick out one group.
        /// </summary>
        public const string RsaEncryption = "1.2.840.113549.1.1.1";
        public const string Md2WithRsa = "1.2.840.113549.1.1.2";
        public const string Md4WithRsa = "1.2.840.113549.1.1.3";
        public const string Md5WithRsa = "1.2.840.113549.1.1.4";
        public const string Sha1WithRsa = "1.2.840.113549.1.1.5";
        public const string RsaPss = "1.2.840.113549.1.1.10";
        public const string RsaOaep = "1.2.840.113549.1.1.7";
        public const string RsaPssWithShake128 = "1.3.6.1.5.5.7.6.30";
        public const string RsaPssWithShake256 = "1.3.6.1.5.5.7.6.31";
        public const string Sha256WithRsa = "1.2.840.113549.1.1.11";
        public const string Sha384WithRsa = "1.2.840.113549.1.1.12";
        public const string Sha512WithRsa = "1.2.840.113549.1.1.13";
        public const string Sha224WithRsa = "1.2.840.113549.1.1.14";
        public const string LegacyEd25519 = "1.3.6.1.4.1.11591.15.1";
        public const string X25519 = "1.3.101.110";
        public const string Ed25519 = "1.3.101.112";
        public const string Ed448 = "1.3.101.113";
        public const string EcdsaWithSha1 = "1.2.840.10045.4.1";
        public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";
        public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";
        public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";
        public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";
        public const string EcdsaWithShake128 = "1.3.6.1.5.5.7.6.32";
        public const string EcdsaWithShake256 = "1.3.6.1.5.5.7.6.33";
        public const string EcPublicKey = "1.2.840.10045.2.1";
        /// <summary>
        /// For each key size, CBC and GCM differ by 4 in the last arc: 2 and 6, 22 and 26, 42 and
        /// 46.
        /// </summary>
        public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
        public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
        public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
        public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
        public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
        public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
        public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
        public const string BotanArc3Id3 = "1.3.6.1.4.1.25258.3.3";
        public const string BotanArc3Id2Id5 = "1.3.6.1.4.1.25258.3.2.5";
        public const string BotanArc3Id102 = "1.3.6.1.4.1.25258.3.102";
        public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
        public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
        public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
        public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
        public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";
        public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";
        public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";
        public const string PkixAlgorithm39 = "1.3.6.1.5.5.7.6.39";
        public const string PkixAlgorithm49 = "1.3.6.1.5.5.7.6.49";
        public const string NistP256 = "1.2.840.10045.3.1.7";
        public const string NistP384 = "1.3.132.0.34";
        public const string NistP521 = "1.3.132.0.35";
        public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";
        public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";
        public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";
        public const string Secp256K1 = "1.3.132.0.10";
        /// <summary>
        /// Secp256R1, Secp384R1 and Secp521R1 hold exactly the same strings as NistP256, NistP384
        /// and NistP521. A switch cannot use both constants of a pair as case labels, and a lookup
        /// by OID alone cannot tell which name was meant.
        /// </summary>
        public const string Secp256R1 = "1.2.840.10045.3.1.7";
        public const string Secp384R1 = "1.3.132.0.34";
        public const string Secp521R1 = "1.3.132.0.35";
        public const string Mgf1 = "1.2.840.113549.1.1.8";
        public const string PSpecified = "1.2.840.113549.1.1.9";
        public const string ContentType = "1.2.840.113549.1.9.3";
        public const string TstInfo = "1.2.840.113549.1.9.16.1.4";
        /// <summary>
        /// The password-based entries use two prefixes: the first four end under 1.2.840.113549.1.5
        /// and the six below under 1.2.840.113549.1.12.1. In the second group, 3-key triple DES
        /// ends in 3 and 2-key in 4, ahead of the 128-bit RC2 entry at 5.
        /// </summary>
        public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";
        public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";
        public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";
        public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";
        public const string PbeWithSha1And128BitRc4 = "1.2.840.113549.1.12.1.1";
        public const string PbeWithSha1And40BitRc4 = "1.2.840.113549.1.12.1.2";
        public const string PbeWithSha1And128BitRc2Cbc = "1.2.840.113549.1.12.1.5";
        public const string PbeWithSha1And40BitRc2Cbc = "1.2.840.113549.1.12.1.6";
        public const string PbeWithSha1And3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";
        public const string PbeWithSha1And2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";
        public const string ExtendedKeyUsage = "2.5.29.37";
    }

    /// <summary>
    /// The values are case-exact strings such as "MLKem768", so a case-sensitive comparison with
    /// another spelling fails.
    /// </summary>
    internal static class MlKemNames {
        public const string MlKem512 = "MLKem512";
        public const string MlKem768 = "MLKem768";
        public const string MlKem1024 = "MLKem1024";
    }

    /// <summary>
    /// Here Secp256R1 and NistP256 are different strings even though their OIDs above are equal.
    /// Curve25519 has a name but no OID constant, while X25519 has both.
    /// </summary>
    internal static class CurveNames {
        /// <summary>
        /// None is the literal text "none", so null or empty strings do not equal it.
        /// </summary>
        public const string None = "none";
        public const string NistP256 = "nistp256";
        public const string NistP384 = "nistp384";
        public const string NistP521 = "nistp521";
        public const string BrainpoolP256R1 = "brainpoolp256r1";
        public const string BrainpoolP384R1 = "brainpoolp384r1";
        public const string BrainpoolP512R1 = "brainpoolp512r1";
        public const string Secp256K1 = "secp256k1";
        public const string Secp256R1 = "secp256r1";
        public const string Secp384R1 = "secp384r1";
        public const string Secp521R1 = "secp521r1";
        public const string Curve25519 = "curve25519";
        public const string X25519 = "x25519";
        public const string Ed25519 = "ed25519";
    }

    /// <summary>
    /// A mutable value type: copying it copies the three array references, not the arrays, so a
    /// change made through one copy's array shows in the other. A default instance has Name and all
    /// three arrays null.
    /// </summary>
    internal struct KeyMaterial {
        public string Name;
        public byte[] PublicData;
        public byte[] PrivateData;
        public byte[] ExtraData;
    }
}
