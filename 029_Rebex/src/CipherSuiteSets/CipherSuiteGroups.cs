namespace CipherSuiteSets {
    /// <summary>
    /// Helper class with predefined cipher suite groups.
    /// </summary>
    static class CipherSuiteGroups 
    {
#region key exchange, cipher and MAC suite groups

        /// <summary>
        /// Cipher suites using DHE key exchange with DSS authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DheDssSuites =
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
        /// Cipher suites using finite field Diffie-Hellman key exchange (DHE and anonymous DH).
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
        /// Cipher suites using ECDHE key exchange with ECDSA authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheEcdsaSuites =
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
        /// Cipher suites using ECDHE key exchange (RSA and ECDSA authentication).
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
        /// Cipher suites using the 3DES cipher.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Cipher suites using the AES cipher (CBC and GCM).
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
        /// Cipher suites using the AES cipher in GCM mode.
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
        /// Cipher suites using the ChaCha20-Poly1305 cipher.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305Suites =
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// AES and ChaCha20-Poly1305 cipher suites, without DSS authentication.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ModernSuitesWithoutDss =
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
        /// Cipher suites that can only be used with TLS 1.2.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12Suites =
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
        /// Cipher suites authenticated by an RSA certificate (RSA, DHE_RSA and ECDHE_RSA).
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
        /// Cipher suites using a SHA-1 message authentication code.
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

        #endregion

#region export and legacy suite groups

        /// <summary>
        /// Export cipher suites with 40-bit keys.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40BitSuites =
            // EXPORT
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// All export cipher suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportSuites =
            // EXPORT
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |

            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |

            Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Cipher suites using an MD5 MAC with RC4 or RC2, or the single DES cipher.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5AndSingleDesSuites =
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |

            Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |

            Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Legacy cipher suites with RSA key exchange or anonymous DH key exchange.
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
        /// Export cipher suites with 56-bit keys (EXPORT1024).
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites =
            // EXPORT
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |

            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Weak legacy cipher suites (export, single DES and MD5-based RC4/RC2).
        /// </summary>
        public const Rebex.Net.TlsCipherSuite WeakSuites =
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

#endregion
    }
}
