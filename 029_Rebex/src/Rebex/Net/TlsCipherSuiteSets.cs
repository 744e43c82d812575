namespace Rebex.Net
{
    /// <summary>
    /// A bunch of "Cipher Suite" constant combinations.
    /// </summary>
    internal static class TlsCipherSuiteSets
    {
        /// <summary>
        /// Standard set of cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite StandardSuites =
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
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Modern set of cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ModernSuites =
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
        /// Insecure (export) set of cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite InsecureSuites =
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
        /// Weak RSA and anonymous cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite WeakSuites =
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
        /// Cipher suites with RSA key exchange or RSA authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaSuites =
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
        /// Cipher suites with DSS authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssSuites =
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
        /// Same as <see cref="DssSuites"/> plus the DHE-RSA and anonymous Diffie-Hellman cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DheSuites =
            DssSuites |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Standard set of ECDHE-ECDSA cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaSuites =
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
        /// Standard set of ECDHE cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheSuites =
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
        /// Standard set of Triple-DES cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// AES cipher suites with ephemeral or anonymous Diffie-Hellman key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EphemeralAesSuites =
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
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
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Standard set of GCM cipher suites.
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
        /// Standard set of Chacha20 cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Suites =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Export cipher suites.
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
        /// Cipher suites with SHA-1 MAC.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Suites =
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
        /// 40 bit export cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// 56 bit export cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export56Suites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// MD5 and single DES cipher suites.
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

        /// <summary>
        /// Cipher suites using SHA-256 or SHA-384.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha2Suites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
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
    }
}
