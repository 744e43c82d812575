/*
 * Named sets of Rebex TLS cipher suites, each a compile-time constant made by OR-ing
 * Rebex.Net.TlsCipherSuite members, with no methods and no runtime state. A value can be joined
 * with | or stripped from a mask with & ~, so what a group does depends only on which members it
 * lists and how it overlaps the others. Some groups sort suites by key exchange or certificate
 * type, some by bulk cipher, some by the hash at the end of the name, and some by labels such as
 * Insecure, Weak and Export. Several relations hold exactly: Insecure equals Weak | Export, and
 * Secure equals the Aes members that are not DHE_DSS or DH_anon, plus ChaCha20Poly1305.
 */
namespace TlsSupport
{
    /// <summary>
    /// Every field is const, so its value is copied into each place that reads it at compile time,
    /// and an edited list takes effect there only after that code is rebuilt. Listing a member
    /// twice, or in any order, gives the same value because OR is idempotent and commutative. What
    /// matters is which group holds which suite when one group is masked against another.
    /// </summary>
    internal static class TlsCipherSuiteGroups
    {
        /// <summary>
        /// Holds 27 suites: the 24 Aes members whose key exchange is plain RSA, DHE_RSA, ECDHE_RSA
        /// or ECDHE_ECDSA, plus all three of ChaCha20Poly1305. No DHE_DSS, DH_anon, 3DES or RC4
        /// suite appears, so it shares no member with Insecure, Weak, Export or TripleDes. It holds
        /// only 8 of the 10 AesGcm suites and lacks the DHE_DSS pair. Eight members end in plain
        /// SHA and are also in Sha1. For example, Secure &amp; ~Sha1 keeps 19 suites: the
        /// SHA256/SHA384 CBC suites, the GCM suites and the ChaCha20 suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Secure
            = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 23 suites whose names end in SHA256 or SHA384: 10 AES-CBC suites, all 10 of AesGcm
        /// and all 3 of ChaCha20Poly1305. It is exactly the 19 Secure members outside Sha1 plus
        /// four DHE_DSS suites, the two AES SHA256 CBC ones and the two GCM ones. It shares nothing
        /// with Sha1. The two DH_anon_WITH_AES_*_CBC_SHA256 suites are not in Sha2 or Sha1,
        /// although Aes and DiffieHellman list them, and neither are the four MD5 suites. As a
        /// result, Sha1 | Sha2 does not cover every suite named in this class.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha2
            = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Lists 15 suites built on export-grade keys, single DES, RC2 or RC4 with MD5. RC4_128_SHA
        /// and every 3DES suite are left out, so blocking Insecure alone still lets those through.
        /// Weak is wholly contained in this group, so removing Insecure also removes Weak.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Insecure
            = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Holds 12 suites: the nine plain RSA_ suites that do not use AES (RC4, RC2, single DES
        /// and 3DES, export ones included), plus three DH_anon suites (RC4_128_MD5, DES and 3DES).
        /// No RSA_WITH_AES suite is listed. So &amp; ~LegacyRsaKeyExchange still leaves plain RSA
        /// key exchange available through the six RSA AES suites, and it drops those three DH_anon
        /// suites while the four DH_anon AES suites stay. The nine RSA_ members are also in
        /// RsaCertificate, but the DH_anon ones are not.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaKeyExchange
            = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Holds 34 suites, which is every RSA_, DHE_RSA_ and ECDHE_RSA_ suite named in this class
        /// and nothing else. That breaks down as 15 plain RSA, 10 DHE_RSA and 9 ECDHE_RSA, across
        /// every cipher and hash. For example, a mask ANDed with ~RsaCertificate keeps, of the
        /// suites here, only the DHE_DSS, ECDHE_ECDSA and DH_anon families.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaCertificate
            = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds all 12 DHE_DSS_ suites named in this class and nothing else, and each of them is
        /// also in DiffieHellman. Eight end in plain SHA and sit in Sha1, and the other four are in
        /// Sha2. Four (single DES and the three export ones) are in Insecure. None is in Secure,
        /// and no DHE_DSS suite uses ChaCha20.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssCertificate
            = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Holds 29 suites: all 12 DHE_DSS, all 10 DHE_RSA and all 7 DH_anon suites named here. It
        /// has no ECDHE suite, and it shares no member with EllipticCurveDiffieHellman. Every suite
        /// in this class belongs to one of six families (15 RSA, 12 DHE_DSS, 10 DHE_RSA, 9
        /// ECDHE_RSA, 9 ECDHE_ECDSA, 7 DH_anon), 62 in total. So &amp; ~(DiffieHellman |
        /// EllipticCurveDiffieHellman) leaves only the 15 plain RSA_ suites from these groups.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellman
            = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds all 9 ECDHE_ECDSA_ suites and nothing else, so it is contained in
        /// EllipticCurveDiffieHellman. It spans four AES-CBC suites, two GCM suites, 3DES, RC4 and
        /// ChaCha20. The 3DES and RC4 members are in neither Secure nor Insecure. Removing this
        /// group leaves every ECDHE_RSA suite in place.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaCertificate
            = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 18 suites: the 9 ECDHE_RSA suites plus the 9 ECDHE_ECDSA suites. That equals
        /// EcdsaCertificate together with the ECDHE_RSA part of RsaCertificate. For example,
        /// EllipticCurveDiffieHellman &amp; ~EcdsaCertificate yields exactly the 9 ECDHE_RSA
        /// suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman
            = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds one 3DES_EDE_CBC_SHA suite for each of the six key-exchange families: RSA,
        /// DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six are in Sha1 and none is in
        /// Secure. &amp; ~TripleDes drops 3DES from every family at once. In contrast, &amp;
        /// ~LegacyRsaKeyExchange removes only two of them, the RSA and DH_anon ones.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDes
            = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Holds 34 AES suites: six each for plain RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and
        /// ECDHE_ECDSA, plus four DH_anon CBC suites. That is 24 CBC suites and all 10 of AesGcm.
        /// No ChaCha20 suite is here. For example, Aes &amp; ~AesGcm leaves the 24 CBC suites, 12
        /// ending in SHA and 12 in SHA256 or SHA384.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Aes
            = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds 10 suites: an AES_128_GCM_SHA256 and an AES_256_GCM_SHA384 suite for each of RSA,
        /// DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. There is no DH_anon GCM suite. All ten are
        /// in Aes and Sha2, while Secure takes only eight of them and leaves out the DHE_DSS pair.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcm
            = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Holds three ChaCha20 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA only; there is no
        /// plain RSA, DHE_DSS or DH_anon variant. All three are in Secure and Sha2 but not in Aes,
        /// so a mask built from Aes alone leaves them out.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305
            = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds the nine suites whose names carry EXPORT. It is exactly the union of Export40 and
        /// Export56, 5 + 4 suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export
            = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds 33 suites whose names end in plain SHA: all 6 of TripleDes, four RC4_128_SHA
        /// suites, the seven Export suites not ending in MD5, the four non-export single-DES suites
        /// and 12 AES-CBC suites (two per family, DH_anon included). That gives 6 + 4 + 7 + 4 + 12
        /// = 33. It shares nothing with Sha2. For example, Sha1 &amp; Secure leaves the 8
        /// AES-CBC-SHA suites that are not DHE_DSS or DH_anon.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1
            = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds five suites, all named RSA_EXPORT, DHE_DSS_EXPORT or DHE_RSA_EXPORT with 40-bit
        /// ciphers. Every member is also in Export.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40
            = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds the four suites whose names carry EXPORT1024: single DES and RC4_56, with RSA or
        /// DHE_DSS key exchange. No DHE_RSA suite of this kind is listed. The group shares nothing
        /// with Export40. All four also end in plain SHA, so they lie in Sha1 and in Insecure, but
        /// none is in Weak.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export56
            = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Holds eight suites: every MD5 suite named in this class (four) and every non-export
        /// single-DES suite (RSA, DHE_DSS, DHE_RSA and DH_anon). Two members,
        /// RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, are also in Export40. As
        /// a result, Weak | Export lists 8 + 9 - 2 = 15 suites, exactly the members of Insecure, so
        /// &amp; ~(Weak | Export) clears the same bits as &amp; ~Insecure. No member is in Secure
        /// or Sha2.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Weak
            = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
