/*
 * Defines named groups of TLS cipher suites as compile-time constants. Each group is a bitwise OR
 * of Rebex.Net.TlsCipherSuite flags, and the groups are sorted by authentication type (RSA, DSS,
 * ECDSA), key exchange (DHE, ECDHE, DH_anon), bulk cipher (AES, AES-GCM, 3DES, ChaCha20-Poly1305),
 * MAC hash (SHA-1), export status and TLS 1.2 use. Many groups overlap, and several are exact
 * unions or differences of others. Adding or removing a suite in one group therefore means
 * checking every related group by hand. Because the values are const, the compiler folds each OR
 * chain into one value and puts it in place at every use.
 */
namespace TlsInternals
{
    /// <summary>
    /// Holds only constants, with no methods or mutable state. A caller's suite mask x keeps just
    /// the suites of a group after x &amp; Group and loses them after x &amp; ~Group. The three
    /// certificate groups (RSA, DSS, ECDSA) share no suite, and none of them contains a DH_anon
    /// suite.
    /// </summary>
    internal static class TlsCipherSuiteSets
    {
        /// <summary>
        /// 22 AES suites with RSA, DHE_RSA, ECDHE_RSA or ECDHE_ECDSA key exchange, in both CBC and
        /// GCM modes. There are no DHE_DSS, DH_anon or ChaCha20 members, and the two ECDHE_ECDSA
        /// CBC suites ending in plain _SHA are not included. Six members end in _SHA and so are
        /// also in Sha1Suites. For example, SecureAesSuites &amp; ~Sha1Suites leaves 22 - 6 = 16
        /// suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite SecureAesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// 23 suites whose names end in _SHA256 or _SHA384, plus the three ChaCha20-Poly1305
        /// suites. Four of them are DHE_DSS suites, and taking those away gives exactly
        /// Tls12SuitesWithoutDss. The DH_anon suites ending in _SHA256 appear in
        /// DiffieHellmanSuites but not here.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12Suites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
        /// Equals Export40Suites | Export1024Suites | SingleDesAndMd5Suites (5 + 4 + 6 distinct
        /// flags = 15). Keep the four sets in step when one changes.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ObsoleteSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// 12 members: the nine plain RSA suites that use RC4, RC2, DES or 3DES, plus the three
        /// DH_anon suites with RC4, 3DES or DES. None of them uses AES. The nine RSA members match
        /// the first nine entries of RsaCertificateSuites. The three DH_anon members appear in no
        /// certificate group.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// 34 suites whose authentication part is RSA: the plain RSA_, DHE_RSA_ and ECDHE_RSA_
        /// suites across every cipher, from export suites to GCM and ChaCha20. No DSS, ECDSA or
        /// DH_anon suite is in it, so it shares nothing with DssCertificateSuites or
        /// EcdsaCertificateSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaCertificateSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// All 12 DHE_DSS suites in this class, from the export ones through AES-GCM. The same 12
        /// also make up the DHE_DSS part of DiffieHellmanSuites. Four of them (the _SHA256 and
        /// _SHA384 ones) are exactly the difference between Tls12Suites and Tls12SuitesWithoutDss,
        /// so Tls12Suites &amp; ~DssCertificateSuites equals Tls12SuitesWithoutDss.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssCertificateSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
        /// 29 suites whose key exchange begins with DHE_ or DH_anon, and no ECDHE suite. The count
        /// is 12 DHE_DSS, 10 DHE_RSA and 7 DH_anon, which gives 29. This is the only group here
        /// that contains the DH_anon AES suites ending in _SHA256.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellmanSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
        /// All 9 ECDHE_ECDSA suites in this class. The group is a subset of EllipticCurveSuites,
        /// which adds the 9 matching ECDHE_RSA suites. Its RC4 and 3DES members also sit in
        /// Sha1Suites, and its 3DES member also sits in TripleDesSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaCertificateSuites = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// 18 suites: 9 ECDHE_RSA plus the 9 ECDHE_ECDSA suites of EcdsaCertificateSuites, with one
        /// of each per cipher. Both key exchanges are covered for AES-CBC, AES-GCM, 3DES, RC4 and
        /// ChaCha20. It shares no member with DiffieHellmanSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveSuites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
        /// One 3DES suite for each of the six key exchange forms here: RSA, DHE_DSS, DHE_RSA,
        /// ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six end in _SHA, so every member is also in
        /// Sha1Suites, and none is in ObsoleteSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// 22 AES suites whose key exchange is DHE_RSA, ECDHE_RSA, ECDHE_ECDSA or DH_anon. The
        /// count is 4 + 4 + 4 CBC suites, 2 + 2 + 2 GCM suites and 4 DH_anon suites. There are no
        /// plain RSA or DHE_DSS members and no ChaCha20 suites. The DH_anon members are not in
        /// SecureAesSuites, while the ECDHE_ECDSA CBC suites ending in _SHA are in this group but
        /// not there.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EphemeralAesSuites = Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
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
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// All ten AES-GCM suites in this class, one 128-bit and one 256-bit suite for each of RSA,
        /// DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. Every member is also in Tls12Suites. The
        /// two DHE_DSS members are the only ones missing from SecureAesSuites and
        /// Tls12SuitesWithoutDss.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcmSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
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
        /// The three ChaCha20-Poly1305 suites, covering ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. All
        /// three are in Tls12Suites and Tls12SuitesWithoutDss. None is in SecureAesSuites,
        /// AesGcmSuites or EphemeralAesSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305Suites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Equals Export40Suites | Export1024Suites (5 + 4 = 9 flags).
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// 33 suites, which are every suite in this class whose name ends in _SHA. The count is 8
        /// RSA, 8 DHE_DSS, 5 DHE_RSA, 4 ECDHE_RSA, 4 ECDHE_ECDSA and 4 DH_anon. Suites ending in
        /// _MD5, _SHA256 or _SHA384 are left out, so for example RSA_WITH_RC4_128_SHA is a member
        /// but RSA_WITH_RC4_128_MD5 is not.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Suites = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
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
        /// Five suites whose names carry EXPORT with a 40 marker. It shares no member with
        /// Export1024Suites, which is why the 5 + 4 count for ExportSuites needs no correction for
        /// overlap. Two of its members also sit in SingleDesAndMd5Suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Four suites whose names carry EXPORT1024, with two RSA and two DHE_DSS members and no
        /// DHE_RSA one. The group shares nothing with SingleDesAndMd5Suites, so it adds all four of
        /// its members to ObsoleteSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Eight members: the single-DES suites and the suites ending in _MD5.
        /// RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5 are also in
        /// Export40Suites. That overlap is why this group adds only 6 new flags to ObsoleteSuites:
        /// 5 + 4 + (8 - 2) = 15.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite SingleDesAndMd5Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// 19 suites, which are Tls12Suites with its four DHE_DSS members removed: 23 - 4 = 19.
        /// Taking away the three ChaCha20 suites as well leaves exactly the 16 SecureAesSuites
        /// members that do not end in _SHA. Any suite added to Tls12Suites must also be added here
        /// unless it is a DSS suite.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12SuitesWithoutDss = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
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

    }
}
