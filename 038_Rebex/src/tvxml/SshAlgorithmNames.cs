/*
 * String constants for SSH algorithm names and their building blocks: family prefixes,
 * curve-qualified ECDSA and ECDH names, ML-KEM and ML-DSA names, RSA and DSA names, hash names and
 * a hyphen separator. Where a prefix is given, the full names in its block begin with it, so a
 * prefix test can pick out that family.
 */
namespace tvxml
{
    internal static class SshAlgorithmNames
    {
        /// <summary>
        /// Every ECDSA name below starts with this prefix, followed by sha2- and then either a
        /// curve name or a dotted identifier.
        /// </summary>
        public const string EcdsaPrefix = "ecdsa-";
        public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
        public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
        public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
        public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
        public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
        public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
        public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
        /// <summary>
        /// Same family as EcdsaSecp256K1, but it spells the curve as a dotted object identifier, so
        /// code that matches names may need to accept both strings.
        /// </summary>
        public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";
        public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
        /// <summary>
        /// Follows the same pattern as the ECDSA block: the prefix, then sha2-, then a curve name
        /// or dotted identifier.
        /// </summary>
        public const string EcdhPrefix = "ecdh-";
        public const string EcdhNistP256 = "ecdh-sha2-nistp256";
        public const string EcdhNistP384 = "ecdh-sha2-nistp384";
        public const string EcdhNistP521 = "ecdh-sha2-nistp521";
        public const string EcdhBrainpoolP256R1 = "ecdh-sha2-brainpoolp256r1";
        public const string EcdhBrainpoolP384R1 = "ecdh-sha2-brainpoolp384r1";
        public const string EcdhBrainpoolP512R1 = "ecdh-sha2-brainpoolp512r1";
        public const string EcdhSecp256K1 = "ecdh-sha2-secp256k1";
        public const string EcdhSecp256K1Oid = "ecdh-sha2-1.3.132.0.10";
        public const string EcdhCurve25519 = "ecdh-sha2-curve25519";
        public const string SshEd25519 = "ssh-ed25519";
        /// <summary>
        /// This key exchange name lacks the ecdh- prefix, so a test on EcdhPrefix will not catch
        /// it.
        /// </summary>
        public const string Curve25519Sha256 = "curve25519-sha256";
        /// <summary>
        /// This is a lowercase prefix of the three names below, but not of the mixed-case
        /// MlKemAlgorithmNames values under ordinal comparison.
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
        /// The ssh- forms do not start with MlDsaPrefix, so a prefix test catches only the bare
        /// mldsa names.
        /// </summary>
        public const string SshMlDsa44 = "ssh-mldsa44";
        public const string SshMlDsa65 = "ssh-mldsa65";
        public const string SshMlDsa87 = "ssh-mldsa87";
        public const string SshDss = "ssh-dss";
        public const string SshRsa = "ssh-rsa";
        public const string Ed25519Sha512 = "ed25519-sha512";
        public const string Rsa = "rsa";
        public const string Dsa = "dsa";
        public const string Dh = "dh";
        public const string Md5 = "md5";
        public const string Sha1 = "sha1";
        public const string Sha2 = "sha2";
        public const string Sha256 = "sha256";
        public const string Sha384 = "sha384";
        public const string Sha512 = "sha512";
        /// <summary>
        /// The hyphen that joins name parts, as in ecdh, sha2 and a curve name.
        /// </summary>
        public const string Separator = "-";
        public const string X509v3SignDss = "x509v3-sign-dss";
        public const string X509v3SignRsa = "x509v3-sign-rsa";
    }
}
