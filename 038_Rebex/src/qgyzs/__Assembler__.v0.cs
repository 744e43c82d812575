/*
 * Holds two sets of compile-time constants: a symmetric key algorithm id made by casting a raw
 * integer, and a flat table of ASN.1 object identifiers kept as dotted-decimal strings. The table
 * has no lookup logic. Several names share one value, so mapping a string back to a name is not
 * one-to-one.
 */
using Rebex.Security.Cryptography;

namespace qgyzs
{
    internal static class SymmetricAlgorithmConstants
    {
        /// <summary>
        /// The cast compiles whether or not SymmetricKeyAlgorithmId declares a member with value 7.
        /// If none does, ToString on it returns "7".
        /// </summary>
        public const SymmetricKeyAlgorithmId CustomAlgorithmId = (SymmetricKeyAlgorithmId) 7;
    }

    /// <summary>
    /// Entries are in no order and are plain const strings, so each use is inlined as a literal. An
    /// identifier read from data matches only on exact text: the dotted form must have no leading
    /// zeros or spaces, so compare with ordinal string equality.
    /// </summary>
    internal static class ObjectIds
    {
        public const string DesEde3Cbc = "1.2.840.113549.3.7";
        public const string DesCbc = "1.3.14.3.2.7";
        public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";
        public const string Sha224WithRsa = "1.2.840.113549.1.1.14";
        /// <summary>
        /// The PbeWith constants come from two arcs, 1.2.840.113549.1.5 and 1.2.840.113549.1.12.1.
        /// A check that tests only one arc prefix will not match the other family.
        /// </summary>
        public const string PbeWithSha1And128BitRc4 = "1.2.840.113549.1.12.1.1";
        public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";
        public const string ExtendedKeyUsage = "2.5.29.37";
        public const string Rc4 = "1.2.840.113549.3.4";
        public const string Md2WithRsa = "1.2.840.113549.1.1.2";
        public const string Sha1WithRsa = "1.2.840.113549.1.1.5";
        public const string PbeWithSha1And40BitRc4 = "1.2.840.113549.1.12.1.2";
        public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";
        /// <summary>
        /// The Hmac identifiers run from 2.7 to 2.11 under 1.2.840.113549, one per SHA size from
        /// HmacSha1 to HmacSha512. They are declared out of numeric order here.
        /// </summary>
        public const string HmacSha1 = "1.2.840.113549.2.7";
        public const string HmacSha256 = "1.2.840.113549.2.9";
        public const string HmacSha384 = "1.2.840.113549.2.10";
        public const string EcdsaWithShake256 = "1.3.6.1.5.5.7.6.33";
        public const string EcPublicKey = "1.2.840.10045.2.1";
        public const string TwofishCbc = "1.3.6.1.4.1.25258.3.3";
        public const string RsaOaep = "1.2.840.113549.1.1.7";
        public const string Md5WithRsa = "1.2.840.113549.1.1.4";
        /// <summary>
        /// The Aes…Gcm and Aes…Cbc entries differ only in their last arc (2, 6, 22, 26, 42, 46). A
        /// prefix match on 2.16.840.1.101.3.4.1 therefore cannot tell mode or key size apart.
        /// </summary>
        public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
        public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";
        public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";
        public const string PbeWithSha1And128BitRc2Cbc = "1.2.840.113549.1.12.1.5";
        public const string PbeWithSha1And40BitRc2Cbc = "1.2.840.113549.1.12.1.6";
        /// <summary>
        /// Ed25519Legacy and Ed25519 hold different strings, so code that accepts either must test
        /// both constants.
        /// </summary>
        public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";
        public const string Sha1 = "1.3.14.3.2.26";
        public const string Md5 = "1.2.840.113549.2.5";
        public const string Dsa = "1.2.840.10040.4.1";
        public const string Sha512 = "2.16.840.1.101.3.4.2.3";
        public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
        public const string Sha256 = "2.16.840.1.101.3.4.2.1";
        public const string HmacSha512 = "1.2.840.113549.2.11";
        public const string ContentType = "1.2.840.113549.1.9.3";
        public const string PrivateArc84Item1 = "1.3.6.1.4.1.51682.84.1";
        public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";
        public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";
        public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";
        public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";
        public const string PbeWithSha1And3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";
        public const string MlKem768 = "2.16.840.1.101.3.4.4.2";
        public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";
        public const string TwofishGcm = "1.3.6.1.4.1.25258.3.102";
        /// <summary>
        /// Secp384r1 and NistP384 have the same value, as do Secp256r1 with NistP256 and Secp521r1
        /// with NistP521. A switch that uses both names of a pair as case labels fails to compile
        /// with a duplicate case.
        /// </summary>
        public const string Secp384r1 = "1.3.132.0.34";
        public const string NistP256 = "1.2.840.10045.3.1.7";
        public const string Secp256r1 = "1.2.840.10045.3.1.7";
        public const string BrainpoolP512r1 = "1.3.36.3.3.2.8.1.1.13";
        public const string Rc2Cbc = "1.2.840.113549.3.2";
        public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";
        public const string EcdsaWithSha1 = "1.2.840.10045.4.1";
        public const string Mgf1 = "1.2.840.113549.1.1.8";
        public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";
        public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";
        public const string Md4 = "1.2.840.113549.2.4";
        public const string Sha384 = "2.16.840.1.101.3.4.2.2";
        public const string PSpecified = "1.2.840.113549.1.1.9";
        public const string DsaWithSha1 = "1.2.840.10040.4.3";
        public const string HmacSha224 = "1.2.840.113549.2.8";
        public const string Md4WithRsa = "1.2.840.113549.1.1.3";
        public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";
        public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31";
        public const string NistP521 = "1.3.132.0.35";
        public const string BrainpoolP256r1 = "1.3.36.3.3.2.8.1.1.7";
        public const string Sha224 = "2.16.840.1.101.3.4.2.4";
        public const string BrainpoolP384r1 = "1.3.36.3.3.2.8.1.1.11";
        public const string PrivateArc84Item2 = "1.3.6.1.4.1.51682.84.2";
        public const string MlKem512 = "2.16.840.1.101.3.4.4.1";
        public const string BotanArc2Item5 = "1.3.6.1.4.1.25258.3.2.5";
        public const string PbeWithSha1And2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";
        public const string X25519 = "1.3.101.110";
        public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
        public const string Ed25519 = "1.3.101.112";
        public const string Ed448 = "1.3.101.113";
        public const string TstInfo = "1.2.840.113549.1.9.16.1.4";
        public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
        public const string NistP384 = "1.3.132.0.34";
        public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
        public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
        public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";
        public const string Secp521r1 = "1.3.132.0.35";
        public const string EcdsaWithShake128 = "1.3.6.1.5.5.7.6.32";
        public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
        public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30";
        public const string PrivateArc42Item1 = "1.3.6.1.4.1.51682.42.1";
        public const string Secp256k1 = "1.3.132.0.10";
        public const string RsaEncryption = "1.2.840.113549.1.1.1";
        public const string Sha256WithRsa = "1.2.840.113549.1.1.11";
        public const string RsaPss = "1.2.840.113549.1.1.10";
        public const string Sha384WithRsa = "1.2.840.113549.1.1.12";
        public const string Sha512WithRsa = "1.2.840.113549.1.1.13";
        /// <summary>
        /// Changing any value here changes which identifiers match. Duplicates are allowed, so the
        /// compiler does not check a new entry against existing ones.
        /// </summary>
        public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";
    }
}
