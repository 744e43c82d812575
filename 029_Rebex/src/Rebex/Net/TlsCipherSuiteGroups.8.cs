/*
 * Defines named sets of TLS cipher suites as compile-time constants. Each set is built by OR-ing
 * members of the TlsCipherSuite enum and groups suites by key exchange and authentication (RSA,
 * DSS, ECDSA, finite-field and elliptic-curve Diffie-Hellman), by bulk cipher (3DES, AES, AES-GCM,
 * ChaCha20-Poly1305), by MAC hash, or by export and legacy strength. The class declares only
 * constants, so it holds no state and needs no call order. Many groups nest or overlap: AesGcm
 * lies inside both Aes and Tls12Only, TripleDes inside Sha1Mac, and EcdsaAuthenticated inside
 * EllipticCurveDiffieHellman. Editing one list can therefore leave a related group out of step.
 */
namespace Rebex.Net {
    /// <summary>
    /// Because the members are const, the C# compiler substitutes each value wherever it is used. A
    /// group behaves as a set only if every enum member it ORs has its own bits, and that depends
    /// on the TlsCipherSuite definition rather than on this class. To add a suite to a group, add
    /// one more OR term before the semicolon. Listing a member twice has no effect, since x | x
    /// equals x.
    /// </summary>
    internal static class TlsCipherSuiteGroups {
        /// <summary>
        /// Holds 24 suites: the 34 members of Aes minus its six DHE_DSS AES suites and minus its
        /// four DH_anon AES suites, so it drops anonymous key exchange as well as DSS. It keeps the
        /// RSA, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA variants in CBC and GCM form but has no ChaCha20
        /// suite. A suite added to Aes does not appear here unless it is listed here too.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesWithoutDss =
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
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            ;

        /// <summary>
        /// Holds 23 suites, and none of them ends in a plain _SHA, so this group shares no member
        /// with Sha1Mac. It contains all ten of AesGcm and all three of ChaCha20Poly1305. The other
        /// ten are the AES-CBC suites with SHA256 or SHA384, two each for RSA, DHE_DSS, DHE_RSA,
        /// ECDHE_RSA and ECDHE_ECDSA: 10 + 10 + 3 = 23. The two DH_anon AES suites with SHA256 are
        /// in Aes and DiffieHellman but not here.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12Only =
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
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            ;

        /// <summary>
        /// This holds the 40-bit and 1024 export suites, the MD5 RC4 suites and the single-DES
        /// suites listed below. It does not hold RSA_WITH_RC4_128_SHA, DHE_DSS_WITH_RC4_128_SHA
        /// or any 3DES suite. Blocking this group alone therefore
        /// still leaves those enabled; they are covered by TripleDes and Sha1Mac.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyWeak =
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
            ;

        /// <summary>
        /// Holds 12 suites: the nine RSA_ suites in this file that do not use AES, plus three
        /// DH_anon suites (RC4 with MD5, 3DES, and single DES). Nine of the twelve are also in
        /// LegacyWeak. The other three, RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA and
        /// DH_anon_WITH_3DES_EDE_CBC_SHA, are in Sha1Mac instead. The four DH_anon AES suites are
        /// not listed, so this group does not hold every anonymous suite.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaLegacyAndAnonymous =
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
            ;

        /// <summary>
        /// Holds 34 suites: every suite in this file whose name starts with RSA_, DHE_RSA_ or
        /// ECDHE_RSA_, which is 15, 10 and 9 of them respectively. They range from export RC4 and
        /// DES up to GCM and ChaCha20. It includes the nine RSA_ members of RsaLegacyAndAnonymous
        /// but none of its DH_anon members. Since it has no DSS, ECDSA or anonymous suite, it
        /// shares nothing with DssAuthenticated or EcdsaAuthenticated.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaAuthenticated =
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
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            ;

        /// <summary>
        /// Holds the 12 DHE_DSS suites named in this file, which are all the DHE_DSS members of
        /// Aes, Sha1Mac and Tls12Only together. No DSS suite uses ChaCha20, so this group shares
        /// nothing with ChaCha20Poly1305. All twelve are also in DiffieHellman. Four of them, the
        /// 40-bit export suite, the two EXPORT1024 suites and the single-DES suite, are also in
        /// LegacyWeak.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssAuthenticated =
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
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
            ;

        /// <summary>
        /// Holds 29 suites: the 12 of DssAuthenticated, the 10 DHE_RSA suites that RsaAuthenticated
        /// also holds, and all 7 DH_anon suites, including the four AES ones that
        /// RsaLegacyAndAnonymous leaves out. It has no ECDHE member, so it is disjoint from
        /// EllipticCurveDiffieHellman. Together the two groups cover 47 of the 62 distinct suites
        /// in this file, and the 15 left over are exactly the plain RSA_ ones.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellman =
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
            ;

        /// <summary>
        /// Holds the nine ECDHE_ECDSA suites, which are all of them in this file: four AES-CBC, two
        /// AES-GCM, one 3DES, one RC4 and one ChaCha20. All nine are also in
        /// EllipticCurveDiffieHellman. The four that end in plain _SHA are in Sha1Mac, and the 3DES
        /// one is also in TripleDes.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaAuthenticated =
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            ;

        /// <summary>
        /// Holds 18 suites: EcdsaAuthenticated's nine plus the nine ECDHE_RSA suites, which also
        /// belong to RsaAuthenticated. Removing this group from a set of suites drops both ECDHE
        /// authentication kinds but leaves every DHE, DH_anon and plain RSA suite untouched.
        /// Provided each suite has its own bit, EllipticCurveDiffieHellman &amp;
        /// ~EcdsaAuthenticated leaves just the nine ECDHE_RSA members.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman =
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
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            ;

        /// <summary>
        /// Holds six suites, one 3DES_EDE_CBC_SHA suite for each key-exchange prefix used in this
        /// file: RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. Each one ends in _SHA,
        /// so TripleDes lies wholly inside Sha1Mac. None of the six is in LegacyWeak.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDes =
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
            ;

        /// <summary>
        /// Holds 34 suites: every AES suite in this file, across RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
        /// ECDHE_ECDSA and DH_anon. They split into 20 CBC suites (four for each of the five
        /// authenticated kinds), 10 GCM suites that are exactly AesGcm, and 4 DH_anon CBC suites:
        /// 20 + 10 + 4 = 34. AesWithoutDss is this set minus its six DHE_DSS and four DH_anon
        /// members. ChaCha20 suites are not included.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Aes =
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
            ;

        /// <summary>
        /// Holds the ten AES-GCM suites: a 128-bit one with SHA256 and a 256-bit one with SHA384
        /// for each of RSA, DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. There is no DH_anon GCM
        /// suite. All ten are members of both Aes and Tls12Only. AesWithoutDss holds eight of them,
        /// lacking the DHE_DSS pair.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcm =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            ;

        /// <summary>
        /// Holds three suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA; no DSS or DH_anon ChaCha20
        /// suite appears. All three are in Tls12Only, and none is in Aes or AesWithoutDss, so the
        /// AES-based groups alone never cover them.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            ;

        /// <summary>
        /// This holds every suite with EXPORT in its name, 40-bit and 1024 alike. It is the union
        /// of Export40 and Export1024.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
            ;

        /// <summary>
        /// Holds 33 suites: every suite in this file whose name ends in plain _SHA, whatever its
        /// cipher, export strength or key exchange. The four suites in this file with an MD5 MAC
        /// are not here. Its overlap with Md5OrSingleDes is the four non-export single-DES suites
        /// for RSA, DHE_DSS, DHE_RSA and DH_anon. It contains all of TripleDes and seven of the
        /// nine export suites, all except the two that end in MD5.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Mac =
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
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
            ;

        /// <summary>
        /// This holds five of the nine suites in Export, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA among
        /// them. Export therefore equals Export40 | Export1024.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40 =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
            ;

        /// <summary>
        /// Holds the four EXPORT1024 suites, two RSA and two DHE_DSS, each using export DES or
        /// 56-bit RC4 with a SHA MAC; no DHE_RSA EXPORT1024 suite appears. All four are also in
        /// LegacyWeak and Sha1Mac. None is in Md5OrSingleDes, which takes only the non-export
        /// DES_CBC_SHA suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024 =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            ;

        /// <summary>
        /// Holds eight suites: the four in this file with an MD5 MAC and the four non-export
        /// DES_CBC_SHA suites for RSA, DHE_DSS, DHE_RSA and DH_anon. OR-ed with Export it gives
        /// exactly LegacyWeak. Export's 9 suites plus the 8 here, less the two export MD5 suites
        /// counted in both, make LegacyWeak's 15. Adding a suite here without also adding it to
        /// LegacyWeak breaks that equality.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5OrSingleDes =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
            ;
    }
}
