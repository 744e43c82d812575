/*
 * Holds fixed masks of TLS cipher suites, each an OR of Rebex.Net.TlsCipherSuite members, that
 * group the suites by key exchange and certificate type, by bulk cipher, by MAC hash, by export
 * strength and by age. There is no state and no method here. Every mask is a compile-time
 * constant, so code elsewhere combines them with | and ~ and tests a suite value against them with
 * &. Many masks are built to stand in exact set relations with one another; for instance,
 * LegacyOnlySuites holds just the members of ExportSuites and Md5AndDesSuites. Editing one list
 * can therefore silently break a relation noted beside another.
 */
namespace Tls
{
    /// <summary>
    /// Being static, the class cannot be instantiated, and its members are read as
    /// TlsCipherSuiteGroups.Name; being internal, they are visible only inside this assembly.
    /// Because every member is const, its value is folded into each use at compile time. The same
    /// suite can appear in several masks without harm, since ORing a member with itself leaves a
    /// mask unchanged.
    /// </summary>
    internal static class TlsCipherSuiteGroups
    {
        /// <summary>
        /// Holds 27 entries, each using AES in CBC or GCM mode or ChaCha20-Poly1305, with RSA,
        /// DHE_RSA, ECDHE_RSA or ECDHE_ECDSA key exchange. It is exactly AesSuites plus
        /// ChaCha20Suites with every DHE_DSS and DH_anon entry taken away, so it shares nothing
        /// with DssCertificateSuites, TripleDesSuites, ExportSuites or LegacyOnlySuites. Eight of
        /// its entries end in plain SHA (the AES CBC SHA-1 ones) and also sit in Sha1MacSuites; the
        /// other 19 all lie in Tls12OnlySuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite StrongSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 23 entries, all with names ending in SHA256 or SHA384. These are the 10 AES CBC
        /// suites with SHA-256 or SHA-384, all 10 entries of GcmSuites, and all three of
        /// ChaCha20Suites (10 + 10 + 3 = 23). No DH_anon entry is in it, and it shares nothing with
        /// Sha1MacSuites. Intersecting it with StrongSuites leaves 19 entries; the four left over
        /// are the DHE_DSS ones.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12OnlySuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 15 entries and is exactly ExportSuites (9) joined with Md5AndDesSuites (8). Those
        /// two share RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, so 9 + 8 - 2 =
        /// 15. Adding or dropping a member in either of those masks without doing the same here
        /// breaks that equality. No 3DES entry and none of the 128-bit RC4 suites with a SHA MAC,
        /// such as RSA_WITH_RC4_128_SHA, is in it.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyOnlySuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Holds 12 entries. Nine are the plain RSA key-exchange entries of RsaCertificateSuites
        /// that use no AES. The other three are the DH_anon entries that use no AES (RC4_128_MD5,
        /// 3DES and DES), and no DHE_ or ECDHE_ entry appears. Compared with LegacyOnlySuites, it
        /// adds RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA and DH_anon_WITH_3DES_EDE_CBC_SHA
        /// and leaves out all six DHE_DSS and DHE_RSA entries, so neither mask contains the other.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymousSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Holds 34 entries, which are every entry in this class whose name starts with RSA_,
        /// DHE_RSA_ or ECDHE_RSA_ (15, 10 and 9 of them). They span every cipher here, from 40-bit
        /// export to ChaCha20. ANDing it with DiffieHellmanSuites leaves the 10 DHE_RSA entries,
        /// and ANDing it with EllipticCurveSuites leaves the 9 ECDHE_RSA ones. It shares nothing
        /// with DssCertificateSuites or EcdsaCertificateSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaCertificateSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 12 entries, which are every DHE_DSS entry used anywhere in this class, and all of
        /// them are also in DiffieHellmanSuites. There is no DHE_DSS ChaCha20 entry. None of the
        /// twelve is listed in StrongSuites, though four of them (the SHA256 CBC and GCM ones) are
        /// in Tls12OnlySuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssCertificateSuites =
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Holds 29 entries with finite-field Diffie-Hellman key exchange: all 12 of
        /// DssCertificateSuites, the 10 DHE_RSA entries and all 7 DH_anon entries (12 + 10 + 7 =
        /// 29). No ECDHE entry is in it, so it is disjoint from EllipticCurveSuites. Its DH_anon
        /// members are the only entries in the class that lie outside all three certificate masks
        /// (RSA, DSS and ECDSA).
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellmanSuites =
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds 9 entries, which are every ECDHE_ECDSA entry in the class, and each one is also in
        /// EllipticCurveSuites. Seven of the nine are in StrongSuites. The two that are not are
        /// ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA and ECDHE_ECDSA_WITH_RC4_128_SHA, which instead sit in
        /// Sha1MacSuites, the 3DES one also in TripleDesSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaCertificateSuites =
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 18 entries: the 9 ECDHE_RSA entries followed by the 9 of EcdsaCertificateSuites.
        /// Removing EcdsaCertificateSuites from it therefore leaves just the part shared with
        /// RsaCertificateSuites. It contains no DHE_ or DH_anon entry. Its two 3DES entries also
        /// sit in TripleDesSuites, and those and its two RC4 entries all sit in Sha1MacSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveSuites =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 6 entries, one 3DES-EDE-CBC-SHA suite for each key exchange the class names: RSA,
        /// DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six use a SHA MAC and are in
        /// Sha1MacSuites. None is in StrongSuites or LegacyOnlySuites, while the RSA_ and DH_anon_
        /// ones are in LegacyRsaAndAnonymousSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Holds 34 entries, which are every AES suite in the class: 24 CBC entries (SHA, SHA256 or
        /// SHA384) plus the 10 of GcmSuites, giving 24 + 10 = 34. It includes 10 entries that
        /// StrongSuites leaves out: 6 DHE_DSS and 4 DH_anon. Removing those leaves exactly the 24
        /// AES entries of StrongSuites. ChaCha20 entries are not AES and are absent.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds 10 entries, which are every AES-GCM suite in the class. Each of RSA, DHE_RSA,
        /// DHE_DSS, ECDHE_ECDSA and ECDHE_RSA has a 128-bit entry paired with SHA256 and a 256-bit
        /// one paired with SHA384 (5 × 2 = 10). The mask is contained in both AesSuites and
        /// Tls12OnlySuites, and no DH_anon GCM entry appears in any mask of the class.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite GcmSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Holds the three ChaCha20-Poly1305 entries, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA; there
        /// is no DHE_DSS or DH_anon variant. All three are in StrongSuites and Tls12OnlySuites.
        /// Each also sits in its key-exchange mask: two in EllipticCurveSuites and one in
        /// DiffieHellmanSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Suites =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// This contains both the 40-bit and the 1024 export families. Export40Suites and
        /// Export1024Suites are subsets of it, and their union covers all of it.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds 33 entries, which are every entry in the class whose name ends in _SHA, that is,
        /// uses a SHA-1 MAC. By key exchange they are 8 RSA_, 8 DHE_DSS_, 5 DHE_RSA_, 4 ECDHE_RSA_,
        /// 4 ECDHE_ECDSA_ and 4 DH_anon_ (8 + 8 + 5 + 4 + 4 + 4 = 33). MD5-MAC entries and those
        /// ending in SHA256 or SHA384 fall outside it, so it shares nothing with Tls12OnlySuites.
        /// It takes in all of TripleDesSuites and Export1024Suites but only three of the five
        /// Export40Suites entries, leaving out the two 40-bit MD5 ones.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1MacSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// These five entries are all also in ExportSuites and LegacyOnlySuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds 4 entries, for RSA and DHE_DSS only, each with either single DES or 56-bit RC4;
        /// there is no DHE_RSA or DH_anon 1024 variant. It shares nothing with Export40Suites. All
        /// four use a SHA MAC and sit in Sha1MacSuites. None is in Md5AndDesSuites, even though two
        /// of them use DES.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Holds 8 entries. Four use an MD5 MAC: RSA_EXPORT_WITH_RC4_40_MD5, RSA_WITH_RC4_128_MD5,
        /// RSA_EXPORT_WITH_RC2_CBC_40_MD5 and DH_anon_WITH_RC4_128_MD5. The other four are named
        /// with _WITH_DES_CBC_SHA, one each for RSA, DHE_DSS, DHE_RSA and DH_anon. Those DES
        /// entries use a SHA MAC and so also sit in Sha1MacSuites. All eight are in
        /// LegacyOnlySuites, and only the two 40-bit MD5 entries overlap ExportSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5AndDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
