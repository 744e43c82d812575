namespace Rebex.Net
{
    /// <summary>
    /// Provides named sets of cipher suites for the SSL/TLS server and client.
    /// </summary>
    internal static class TlsCipherSuiteSets
    {
        /// <summary>
        /// Cipher suites with RSA or ECDSA authentication and AES or ChaCha20 encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite StrongSuites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |

            // DHE_RSA key exchange
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |

            // ECDHE_RSA key exchange 
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |

            // ECDHE_ECDSA key exchange
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Cipher suites with SHA-2 based MAC or AEAD encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite StrongSha2Suites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |

            // DHE_DSS and DHE_RSA key exchange
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |

            // ECDHE_RSA key exchange 
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |

            // ECDHE_ECDSA key exchange
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |

            // DHE_RSA key exchange
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Cipher suites with export-grade encryption, single DES encryption or MD5 MAC.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite BrokenSuites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_DSS key exchange
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_RSA key exchange
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |

            // ADH, without authentication
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Legacy RSA and anonymous cipher suites with export-grade, RC4, DES or 3DES encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymousSuites =
            // RSA, export grade
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |

            // RSA
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |

            // ADH, without authentication
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Cipher suites with RSA authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaSuites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |

            // DHE_RSA key exchange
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

            // ECDHE_RSA key exchange
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Cipher suites with DSS authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssSuites =
            // DHE_DSS, export grade
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_DSS
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Cipher suites with finite field Diffie-Hellman key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite FiniteFieldDhSuites =
            // DHE_DSS, export grade
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_DSS
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |

            // DHE_RSA, export grade
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |

            // DHE_RSA
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |

            // ADH, without authentication
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Cipher suites with ECDSA authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaSuites =
            // ECDHE_ECDSA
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
        /// Cipher suites with ECDHE key exchange.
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
        /// Cipher suites with 3DES encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Cipher suites with AES encryption.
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
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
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
        /// Cipher suites with AES-GCM encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcmSuites =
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
        /// Cipher suites with ChaCha20-Poly1305 encryption.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Suites =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Export-grade cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportSuites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_DSS key exchange
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_RSA key exchange
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Cipher suites with SHA-1 MAC.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Suites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |

            // DHE_DSS, export grade
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_DSS
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |

            // DHE_RSA, export grade
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |

            // DHE_RSA
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |

            // ECDHE_RSA
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |

            // ECDHE_ECDSA
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |

            // ADH, without authentication
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Export-grade cipher suites with 40-bit keys.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |

            // DHE_DSS key exchange
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Export-grade cipher suites with 56-bit keys.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites =
            // RSA key exchange
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |

            // DHE_DSS key exchange
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Cipher suites with single DES encryption or MD5 MAC.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5OrDesSuites =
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
