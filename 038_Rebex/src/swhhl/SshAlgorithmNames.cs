/*
 * Algorithm name strings: full names together with prefixes and short fragments such as Sha256 and
 * Separator. Most are lowercase, so ordinal comparison against the uppercase composite names is
 * case-sensitive.
 */
namespace swhhl {
    internal static class SshAlgorithmNames {
        /// <summary>
        /// Every Ecdsa name below starts with this string, so a StartsWith check on it matches each
        /// of them.
        /// </summary>
        public const string EcdsaPrefix = "ecdsa-";
        public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
        public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
        public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
        public const string EcdsaBrainpoolP256 = "ecdsa-sha2-brainpoolp256r1";
        public const string EcdsaBrainpoolP384 = "ecdsa-sha2-brainpoolp384r1";
        public const string EcdsaBrainpoolP512 = "ecdsa-sha2-brainpoolp512r1";
        public const string EcdsaSecp256k1 = "ecdsa-sha2-secp256k1";
        /// <summary>
        /// Names the curve by the dotted value that Oids.Secp256k1 also holds.
        /// </summary>
        public const string EcdsaSecp256k1Oid = "ecdsa-sha2-1.3.132.0.10";
        public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
        /// <summary>
        /// Every Ecdh name below begins with this prefix, in the same pattern as the ECDSA group.
        /// </summary>
        public const string EcdhPrefix = "ecdh-";
        public const string EcdhNistP256 = "ecdh-sha2-nistp256";
        public const string EcdhNistP384 = "ecdh-sha2-nistp384";
        public const string EcdhNistP521 = "ecdh-sha2-nistp521";
        public const string EcdhBrainpoolP256 = "ecdh-sha2-brainpoolp256r1";
        public const string EcdhBrainpoolP384 = "ecdh-sha2-brainpoolp384r1";
        public const string EcdhBrainpoolP512 = "ecdh-sha2-brainpoolp512r1";
        public const string EcdhSecp256k1 = "ecdh-sha2-secp256k1";
        public const string EcdhSecp256k1Oid = "ecdh-sha2-1.3.132.0.10";
        public const string EcdhCurve25519 = "ecdh-sha2-curve25519";
        public const string SshEd25519 = "ssh-ed25519";
        public const string Curve25519Sha256 = "curve25519-sha256";
        /// <summary>
        /// MlKemPrefix begins each mlkem name and MlDsaPrefix each mldsa name, but not the
        /// ssh-mldsa names or the uppercase MLDSA composites.
        /// </summary>
        public const string MlKemPrefix = "mlkem";
        public const string MlKem512 = "mlkem512";
        public const string MlKem768 = "mlkem768";
        public const string MlKem1024 = "mlkem1024";
        public const string MlDsaPrefix = "mldsa";
        public const string MlDsa44 = "mldsa44";
        public const string MlDsa65 = "mldsa65";
        public const string MlDsa87 = "mldsa87";
        /// <summary>
        /// These are uppercase, so an ordinal comparison with lowercase input does not match.
        /// </summary>
        public const string MlDsa44Ed25519Sha512 = "MLDSA44-Ed25519-SHA512";
        public const string MlDsa87EcdsaP384Sha512 = "MLDSA87-ECDSA-P384-SHA512";
        /// <summary>
        /// The SSH-style ML-DSA names put a hyphen before the parameter number, unlike the mldsa44
        /// forms above.
        /// </summary>
        public const string SshMlDsa44 = "ssh-mldsa-44";
        public const string SshMlDsa65 = "ssh-mldsa-65";
        public const string SshMlDsa87 = "ssh-mldsa-87";
        public const string SshMlDsa44Ed25519 = "ssh-mldsa44-ed25519";
        public const string SshMlDsa87P384 = "ssh-mldsa87-p384";
        public const string SshDss = "ssh-dss";
        public const string SshRsa = "ssh-rsa";
        public const string Ed25519Sha512 = "ed25519-sha512";
        /// <summary>
        /// Fragment strings; for example, EcdsaPrefix + Sha2 gives ecdsa-sha2, which begins every
        /// Ecdsa name above.
        /// </summary>
        public const string Rsa = "rsa";
        public const string Dsa = "dsa";
        public const string Dh = "dh";
        public const string Md5 = "md5";
        public const string Sha1 = "sha1";
        public const string Sha2 = "sha2";
        public const string Sha256 = "sha256";
        public const string Sha384 = "sha384";
        public const string Sha512 = "sha512";
        public const string Separator = "-";
        /// <summary>
        /// Two x509v3-sign names that differ only in their final dss or rsa part.
        /// </summary>
        public const string X509v3SignDss = "x509v3-sign-dss";
        public const string X509v3SignRsa = "x509v3-sign-rsa";
    }
}
