/*
 * Defines fixed sets of TLS cipher suites as compile-time constants of Rebex.Net.TlsCipherSuite,
 * each built by OR-ing individual enum members into a single value. The sets sort the same suites
 * along several crossing axes: key exchange and authentication (RSA, DHE, DHE_DSS, ECDHE,
 * ECDHE_ECDSA), bulk cipher (AES, AES-GCM, ChaCha20-Poly1305, 3DES, export, single DES or
 * RC4-MD5), MAC hash (SHA-1) and protocol level (TLS 1.2 only, weak). There are no methods and no
 * mutable state: every value is fixed when compiled and can be read by any code in the assembly.
 * Because the axes cross, the sets are not disjoint, and one suite often sits in three or four of
 * them.
 */
namespace TlsInternals
{
    /// <summary>
    /// Holds only public const fields, so it has no initialization order and nothing to construct.
    /// Each field is the bitwise OR of its listed members, and membership overlaps on purpose
    /// across axes. For example, ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA belongs to EcdheEcdsaSuites,
    /// EcdheSuites, TripleDesSuites and Sha1MacSuites, but not to AesSuites, RsaSuites or
    /// WeakSuites. When adding a new suite, check each axis in turn (key exchange, cipher, MAC,
    /// protocol level) and add it to every set whose rule it meets. Otherwise the sets stop
    /// agreeing with one another.
    /// </summary>
    static internal class TlsCipherSuiteGroups
    {

        // AES suites with RSA or ECDSA authentication
        public const Rebex.Net.TlsCipherSuite AesRsaEcdsaSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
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
                                                      Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        // TLS 1.2 suites: SHA-2 and AEAD
        public const Rebex.Net.TlsCipherSuite Tls12OnlySuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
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


        // TLS 1.0 and below non-EC suites: weak, recommended to be discontinued
        public const Rebex.Net.TlsCipherSuite WeakSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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

        // RSA key exchange and anonymous DH suites without AES
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymousSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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

        // Suites with RSA authentication or RSA key exchange
        public const Rebex.Net.TlsCipherSuite RsaSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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

        // DHE_DSS suites
        public const Rebex.Net.TlsCipherSuite DheDssSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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

        // DHE and anonymous DH suites
        public const Rebex.Net.TlsCipherSuite DheSuites = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
        /// Lists all nine ECDHE_ECDSA suites this class names. These are four CBC-SHA, 3DES and RC4
        /// variants plus two CBC-SHA2, two AES-GCM and one ChaCha20-Poly1305 variant. The nine
        /// split cleanly along the MAC axis. Five of them (the SHA256/SHA384 CBC pair, both GCM
        /// suites and ChaCha20) also appear in Tls12OnlySuites, and the other four
        /// (AES_128/256_CBC_SHA, 3DES and RC4) appear in Sha1MacSuites. Every member is also in
        /// EcdheSuites, and none is in RsaSuites, because ECDSA authentication involves no RSA.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheEcdsaSuites = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds eighteen members, made of the nine ECDHE_ECDSA suites of EcdheEcdsaSuites plus one
        /// ECDHE_RSA counterpart for each of them, with the same cipher and MAC. The nine ECDHE_RSA
        /// members are exactly the ones this set shares with RsaSuites. Unlike DheSuites, it has no
        /// anonymous members, so every suite here authenticates the server with either an RSA or an
        /// ECDSA certificate. Along the MAC axis, ten members fall in Tls12OnlySuites and the other
        /// eight fall in Sha1MacSuites. If an ECDHE suite is added to one half, add its mirror to
        /// the other half to keep this pairing.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheSuites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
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
        /// Holds six members, one 3DES-EDE suite for each key-exchange family used in this class:
        /// plain RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six use a SHA-1
        /// MAC, so every member is also in Sha1MacSuites. None of them is in WeakSuites, AesSuites
        /// or ExportSuites. The RSA and DH_anon entries also appear in LegacyRsaAndAnonymousSuites.
        /// The DHE entries also appear in DheSuites, and both ECDHE entries also appear in
        /// EcdheSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
                                                      
                                                      // DHE - These suites authenticate the server with a DSA
                                                      // certificate.
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |

                                                      // DHE - These suites authenticate the server with an RSA
                                                      // certificate.
                                                      Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |

                                                      // ECDHE RSA
                                                      Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                      // ECDHE ECDSA
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |

                                                      // DH_anon - These suites don't authenticate the server.
                                                      // Vulnerable to man-in-the-middle attack.
                                                      Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;


        // AES suites
        public const Rebex.Net.TlsCipherSuite AesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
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

        // TLS 1.2 AEAD AES suites
        public const Rebex.Net.TlsCipherSuite AesGcmSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
                                                      Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        // TLS 1.2 AEAD ChaCha20-Poly1305 suites
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305Suites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                      Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        // TLS 1.0 non-EC suites, weak: export strength
        public const Rebex.Net.TlsCipherSuite ExportSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        // Suites with SHA-1 MAC
        public const Rebex.Net.TlsCipherSuite Sha1MacSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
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



        
        // TLS 1.0 non-EC suites, 40-bit export strength
        public const Rebex.Net.TlsCipherSuite Export40BitSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        // TLS 1.0 non-EC suites, 56-bit export strength
        public const Rebex.Net.TlsCipherSuite Export1024Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;


        // TLS 1.0 non-EC suites with single DES or MD5-based RC4
        public const Rebex.Net.TlsCipherSuite DesAndRc4Md5Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                      Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
                                                      Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                      Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
                                                      Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
                                                      Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
