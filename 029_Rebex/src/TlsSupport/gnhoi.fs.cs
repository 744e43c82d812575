namespace TlsSupport
{
    /// <summary>
    /// Each member is a bitwise OR of TlsCipherSuite flags, so the groups overlap freely; one suite
    /// can sit in several groups. A membership test is (suite &amp; Group) != 0. Checking (set
    /// &amp; Group) == Group asks whether every suite of the group is present.
    /// </summary>
    internal static class @CipherSuiteGroups
    {
        /// <summary>
        /// Only AES-CBC, AES-GCM and ChaCha20-Poly1305 suites, with RSA, DHE_RSA or ECDHE key
        /// exchange. No DHE_DSS, DH_anon, 3DES, RC4, DES or export suite appears here. The SHA-1
        /// CBC variants are kept, so this set still contains members of Sha1Mac.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Secure = global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// This group is not a subset of Secure. It adds the DHE_DSS SHA-256/GCM suites, which
        /// Secure leaves out. It drops the SHA-1 CBC suites that Secure keeps. Every member uses a
        /// SHA-256 or SHA-384 suite hash or GCM/ChaCha20-Poly1305, per its suffix.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Tls12Only = global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Weak holds only the 40/56-bit export, single-DES and MD5-based RC4 suites. It does not
        /// include any 3DES suite, RSA_WITH_RC4_128_SHA, the ECDHE RC4 suites,
        /// DHE_DSS_WITH_RC4_128_SHA or DHE_RSA_EXPORT_WITH_DES40_CBC_SHA. Removing Weak alone
        /// leaves those enabled; clear TripleDes, Export or Sha1Mac as well if they must go.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Weak = global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Plain RSA key exchange suites using RC4, RC2, DES or 3DES, plus the DH_anon suites using
        /// those same ciphers. The DH_anon AES suites are not part of it; they are in Aes and
        /// DiffieHellman.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @LegacyRsaAndAnonymous = global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Every suite whose server certificate is RSA: static RSA, DHE_RSA and ECDHE_RSA key
        /// exchange, across all ciphers including export and RC4. Suites with anon, DSS or ECDSA in
        /// their name never appear here.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @RsaCertificate = global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Every DHE_DSS suite, from export DES40 up to AES-GCM. Together with RsaCertificate and
        /// EcdsaCertificate, this covers all suites that authenticate with a certificate.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @DssCertificate = global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Finite-field Diffie-Hellman only, covering DHE_DSS, DHE_RSA and DH_anon. ECDHE suites
        /// are in EllipticCurveDiffieHellman instead. Since DH_anon is included, clearing this
        /// group also removes the unauthenticated suites.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @DiffieHellman = global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// ECDHE_ECDSA suites only; each member also appears in EllipticCurveDiffieHellman.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @EcdsaCertificate = global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// ECDHE suites with both RSA and ECDSA certificates, including their 3DES and RC4
        /// variants. So this group overlaps TripleDes and Sha1Mac.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @EllipticCurveDiffieHellman = global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// One 3DES-EDE-CBC suite per key exchange: RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA
        /// and DH_anon. All of them use the SHA suite hash, so each is also in Sha1Mac.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @TripleDes = global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Both AES-CBC and AES-GCM suites, including the four DH_anon AES-CBC suites.
        /// ChaCha20-Poly1305 suites are not AES and sit only in ChaCha20Poly1305.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Aes = global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// AES-GCM suites only, with no DH_anon member. This is a subset of Aes.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @AesGcm = global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Only ECDHE_RSA, ECDHE_ECDSA and DHE_RSA have a ChaCha20-Poly1305 member here. There is
        /// no static-RSA or DSS variant.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @ChaCha20Poly1305 = global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Export is not simply Export40 | Export1024. It also holds
        /// DHE_RSA_EXPORT_WITH_DES40_CBC_SHA, which neither of those two groups contains. Code that
        /// clears Export40 and Export1024 therefore still leaves that suite enabled.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Export = global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Suites whose name ends in _SHA, the SHA-1 HMAC, across every key exchange including
        /// DH_anon. Suites ending in _MD5, _SHA256 or _SHA384 are excluded. That means the SHA-256
        /// CBC suites and all GCM and ChaCha20 suites stay outside this group.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Sha1Mac = global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// The 40-bit export suites, limited to RSA and DHE_DSS. The DHE_RSA 40-bit export suite is
        /// not in this group, only in Export.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Export40 = global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// The 56-bit EXPORT1024 suites for RSA and DHE_DSS. Each one is also in Export and in
        /// Weak.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Export1024 = global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Every suite here is also in Weak, so clearing Weak clears this group too. The name says
        /// MD5, yet the DES members use a SHA suffix; the group is MD5 suites plus single-DES
        /// suites.
        /// </summary>
        public const global::Rebex.Net.TlsCipherSuite @Md5AndSingleDes = global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
