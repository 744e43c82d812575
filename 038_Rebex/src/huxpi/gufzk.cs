/*
 * Holds SSH algorithm name strings and the fragments they are built from.
 */
namespace huxpi
{
    internal static class gufzk
    {
        /// <summary>
        /// oplmq and gsezn are the prefixes that the ecdsa and ecdh names below begin with, so a
        /// StartsWith check on either one picks out that family.
        /// </summary>
        public const string oplmq = "ecdsa-";
        public const string peprm = "ecdsa-sha2-nistp256";
        public const string rigwx = "ecdsa-sha2-nistp384";
        public const string sthhn = "ecdsa-sha2-nistp521";
        public const string fvogb = "ecdsa-sha2-brainpoolp256r1";
        public const string inlou = "ecdsa-sha2-brainpoolp384r1";
        public const string wmpoq = "ecdsa-sha2-brainpoolp512r1";
        public const string ykxft = "ecdsa-sha2-secp256k1";
        /// <summary>
        /// Follows the same pattern as the curve-named entries, but has a dotted number where a
        /// curve name would be.
        /// </summary>
        public const string knnrx = "ecdsa-sha2-1.3.132.0.10";
        public const string kzqqj = "ecdsa-sha2-curve25519";
        public const string gsezn = "ecdh-";
        public const string acshg = "ecdh-sha2-nistp256";
        public const string kgkao = "ecdh-sha2-nistp384";
        public const string lfvke = "ecdh-sha2-nistp521";
        public const string atrto = "ecdh-sha2-brainpoolp256r1";
        public const string hgkej = "ecdh-sha2-brainpoolp384r1";
        public const string wyqpi = "ecdh-sha2-brainpoolp512r1";
        public const string maqru = "ecdh-sha2-secp256k1";
        public const string uqpub = "ecdh-sha2-1.3.132.0.10";
        public const string oypxj = "ecdh-sha2-curve25519";
        public const string typxc = "ssh-ed25519"; //RFC 8709 - EdDSA using Ed25519 curve in the public key and "Pure EdDSA" Signature Computation
        public const string bjthv = "curve25519-sha256"; //RFC 8731
        /// <summary>
        /// The mldsa names have no prefix or hash part, unlike the ecdsa and ecdh entries.
        /// </summary>
        public const string budyn = "mldsa44";
        public const string guxmp = "mldsa65";
        public const string ggeww = "mldsa87";
        public const string ucvha = "ssh-dss";
        public const string ribpk = "ssh-rsa";
        public const string yiweg = "ed25519-sha512";
        /// <summary>
        /// Bare lower-case fragments for algorithms and hashes; opkmr is the hyphen that joins such
        /// fragments, as seen in the composite names above.
        /// </summary>
        public const string efhgo = "rsa";
        public const string soyip = "dsa";
        public const string pdart = "dh";
        public const string lbmmq = "md5";
        public const string bvlal = "sha1";
        public const string yggbb = "sha2";
        public const string dxkpw = "sha256";
        public const string yrqsv = "sha384";
        public const string evzhu = "sha512";
        public const string opkmr = "-";
        /// <summary>
        /// X.509 variants that put an x509v3-sign- lead in front of the dss and rsa fragments.
        /// </summary>
        public const string nxokc = "x509v3-sign-dss";
        public const string mniob = "x509v3-sign-rsa";
    }
}
