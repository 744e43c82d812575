namespace Rebex.Net
{
    /// <summary>
    /// Holds pre-defined unions of cipher suites.
    /// </summary>
    static class TlsCipherSuiteSets
    {
        /// <summary>
        /// AES suites with RSA, DHE-RSA and ECDHE key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesRsaAndEcdheSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Suites with SHA-2 based MAC or AEAD.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha2Suites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
        /// Export, MD5 and single DES suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportMd5AndDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// RSA and anonymous DH suites with RC4, RC2 or DES.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaAndAnonLegacySuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Suites with RSA authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Suites with DHE-DSS key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DheDssSuites =
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
        /// Suites with DHE or anonymous DH key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DheAndAnonSuites =
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
        /// Suites with ECDHE-ECDSA key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheEcdsaSuites =
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Suites with ECDHE key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheSuites =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
        /// Suites with 3DES-EDE encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Suites with AES encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
        /// Suites with AES-GCM encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcmSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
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
        /// Suites with ChaCha20-Poly1305 encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Suites =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Export suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Suites with SHA-1 MAC.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Suites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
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
        /// 40-bit export suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// EXPORT1024 suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Suites with MD5 MAC or single DES encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5AndDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
