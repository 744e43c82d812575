namespace CipherSuites {
    /// <summary>
    /// Predefined groups of TLS cipher suites.
    /// </summary>
    /// <remarks>
    /// See <a href="https://www.iana.org/assignments/tls-parameters/tls-parameters.xhtml">IANA: TLS Parameters</a> for cipher-suite details.
    /// </remarks>
    internal static class CipherSuiteGroups {

        /// <summary>
        /// Represents AES tls cipher suites except the DSS and anonymous tls cipher suites.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite AesSuitesWithoutDssOrAnon = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
        /// Represents available tls cipher suites used only for TLS 1.2, except the anonymous and export tls cipher suites.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite Tls12OnlySuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
        /// Represents export, single DES and RC4-MD5 tls cipher suites.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite WeakSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Represents legacy RC2, RC4, DES and 3DES tls cipher suites with RSA or anonymous key exchange.
        /// </summary>
        /// <exclude />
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
        /// Represents tls cipher suites authenticated with RSA certificates.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite RsaSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Represents tls cipher suites authenticated with DSS certificates.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite DssSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
        /// Represents tls cipher suites with finite-field Diffie-Hellman key exchange.
        /// </summary>
        /// <exclude />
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
        /// Represents tls cipher suites authenticated with ECDSA certificates.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite EcdsaSuites = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Represents tls cipher suites with elliptic-curve Diffie-Hellman key exchange.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite EcdheSuites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
        /// Represents 3DES tls cipher suites.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite TripleDesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Represents AES tls cipher suites.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite AesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
        /// Represents Gcm tls cipher suites.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite GcmSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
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
        /// Represents ChaCha20-Poly1305 tls cipher suites.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305Suites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
                                                            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
                                                            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Represents export tls cipher suites.
        /// </summary>
        /// <exclude />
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
        /// Represents tls cipher suites with SHA-1 message authentication.
        /// </summary>
        /// <exclude />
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
        /// Represents TLS cipher suites with 40bit symmetric cipher keys.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite Export40Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Represents TLS cipher suites with 56bit symmetric cipher keys.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite Export56Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Represents tls cipher suites with MD5 message authentication or single DES encryption.
        /// </summary>
        /// <exclude />
        public const Rebex.Net.TlsCipherSuite Md5AndDesSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
                                                            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
                                                            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
                                                            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
