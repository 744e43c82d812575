/*
 * Defines compile-time bit masks over the TlsCipherSuite enumeration from Rebex.Net, each built by
 * OR-ing enum members together. The masks group suites by key exchange and authentication (plain
 * RSA, DHE with DSS or RSA, ECDHE, anonymous DH), by bulk cipher (3DES, AES, AES-GCM, ChaCha20),
 * by MAC hash and by export strength. The class has no state or methods, and the sets overlap
 * freely; some are exact unions of others. Membership is listed by hand in each constant, so a
 * suite added to the enumeration belongs to no set until it is written into every constant whose
 * rule it matches.
 */
using Rebex.Net;

namespace zqivf {
    /// <summary>
    /// Internal constants.
    /// </summary>
    static class TlsCipherSuiteSets {
        /// <summary>
        /// Holds 27 suites: every AES suite (CBC with SHA, SHA256 or SHA384, and GCM) for RSA,
        /// DHE_RSA, ECDHE_RSA and ECDHE_ECDSA, plus the three ChaCha20-Poly1305 suites. No DHE_DSS,
        /// DH_anon, 3DES, RC4, single-DES, RC2 or export suite is included. Put another way, this
        /// equals AesCipherSuites minus its DHE_DSS and DH_anon members, OR ChaChaCipherSuites.
        /// </summary>
        public const TlsCipherSuite SecureCipherSuites =
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds the 23 suites whose names end in SHA256 or SHA384, including all three ChaCha20
        /// suites. It shares no member with Sha1CipherSuites. It differs from SecureCipherSuites in
        /// two ways: it adds the four DHE_DSS SHA256/GCM suites and drops the eight AES CBC suites
        /// that use plain SHA. The two DH_anon AES SHA256 suites are left out even though their
        /// names match.
        /// </summary>
        public const TlsCipherSuite Tls12CipherSuites =
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 15 suites and is exactly ExportCipherSuites OR DesAndMd5CipherSuites; the two sets
        /// overlap in RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, so 9 + 8 - 2 =
        /// 15. No 3DES suite or RC4 suite with a SHA MAC appears here, so RSA_WITH_RC4_128_SHA is
        /// in LegacyRsaCipherSuites but not in this set.
        /// </summary>
        public const TlsCipherSuite LegacyWeakCipherSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |

            // anon
            TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Holds every non-AES suite with plain RSA key exchange (RC4, RC2, single DES, 3DES and
        /// the export variants) plus three DH_anon suites. Compared with LegacyWeakCipherSuites it
        /// adds RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA and DH_anon_WITH_3DES_EDE_CBC_SHA,
        /// and it drops all DHE_DSS and DHE_RSA members.
        /// </summary>
        public const TlsCipherSuite LegacyRsaCipherSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |

            // anon
            TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Selects by the RSA in the suite name. It lists every suite with plain RSA key exchange,
        /// DHE_RSA or ECDHE_RSA in this file, legacy and AES/GCM/ChaCha20 alike, including
        /// DHE_RSA_EXPORT_WITH_DES40_CBC_SHA. It leaves out every DHE_DSS, ECDHE_ECDSA and DH_anon
        /// suite.
        /// </summary>
        public const TlsCipherSuite RsaCompatibleCipherSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Lists all twelve DHE_DSS suites that appear anywhere in this file, from the 40-bit
        /// export DES suite through AES-GCM. Other constants such as Tls12CipherSuites,
        /// AesCipherSuites and Sha1CipherSuites take subsets of these twelve.
        /// </summary>
        public const TlsCipherSuite DheDssCipherSuites =
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Covers finite-field Diffie-Hellman in full: the twelve DheDssCipherSuites members,
        /// eleven DHE_RSA suites (export DES40, DES, 3DES, AES CBC and GCM, ChaCha20) and all seven
        /// DH_anon suites, 30 in total. No ECDHE suite is included, so this set and
        /// EcdheCipherSuites share no member.
        /// </summary>
        public const TlsCipherSuite DheCipherSuites =
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |

            // anon
            TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds the nine ECDHE_ECDSA suites: four AES CBC, 3DES, RC4, two AES-GCM and ChaCha20.
        /// Every member is also in EcdheCipherSuites, so OR-ing the two gives EcdheCipherSuites
        /// unchanged.
        /// </summary>
        public const TlsCipherSuite EcdheEcdsaCipherSuites =
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 18 suites, the nine ECDHE_RSA suites followed by the same nine cipher and MAC
        /// combinations for ECDHE_ECDSA. That makes EcdheEcdsaCipherSuites a subset of this mask,
        /// and the two masks together list the ECDHE suites with 3DES and RC4 that
        /// SecureCipherSuites leaves out.
        /// </summary>
        public const TlsCipherSuite EcdheCipherSuites =
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Lists the six 3DES-EDE suites in this file, one per key-exchange family: RSA, DHE_DSS,
        /// DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six use a SHA MAC, so every member is
        /// also in Sha1CipherSuites.
        /// </summary>
        public const TlsCipherSuite TripleDesCipherSuites =
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Holds all 34 AES suites, CBC and GCM: six each for RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and
        /// ECDHE_ECDSA, plus four DH_anon CBC suites. ChaCha20 suites are not included.
        /// GcmCipherSuites is a subset of this mask.
        /// </summary>
        public const TlsCipherSuite AesCipherSuites =
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |

            // anon
            TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds the ten AES-GCM suites, a 128-bit SHA256 and 256-bit SHA384 pair for each of RSA,
        /// DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. None of the DH_anon suites here uses GCM,
        /// so anonymous key exchange contributes nothing to this set.
        /// </summary>
        public const TlsCipherSuite GcmCipherSuites =
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Holds the three ChaCha20-Poly1305 suites. These same three appear in SecureCipherSuites,
        /// Tls12CipherSuites and the key-exchange sets that match each prefix, but not in
        /// AesCipherSuites.
        /// </summary>
        public const TlsCipherSuite ChaChaCipherSuites =
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Lists the nine suites with EXPORT in their name and is exactly Export40BitCipherSuites
        /// (five) OR Export56BitCipherSuites (four). Every member is also in
        /// LegacyWeakCipherSuites.
        /// </summary>
        public const TlsCipherSuite ExportCipherSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds the 33 suites whose names end in plain SHA across every key-exchange family,
        /// including the SHA-1 AES CBC suites that SecureCipherSuites also contains. Suites ending
        /// in MD5, SHA256 or SHA384 are excluded, so DH_anon_WITH_RC4_128_MD5 is in
        /// LegacyRsaCipherSuites but not here, and this set shares no member with
        /// Tls12CipherSuites.
        /// </summary>
        public const TlsCipherSuite Sha1CipherSuites =
            TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |

            // anon
            TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Holds the five plain EXPORT suites, whose names carry 40 in the cipher part (RC4_40,
        /// RC2_CBC_40 or DES40). Together with Export56BitCipherSuites, with no overlap, it
        /// rebuilds ExportCipherSuites.
        /// </summary>
        public const TlsCipherSuite Export40BitCipherSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds the four EXPORT1024 suites, with DES or RC4_56. DHE_RSA has no EXPORT1024 member
        /// in this file, so it contributes only to the 40-bit set.
        /// </summary>
        public const TlsCipherSuite Export56BitCipherSuites =
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Holds eight suites: the four whose MAC is MD5 (three RSA ones including RC2 and one
        /// DH_anon) and the four non-export single-DES CBC suites for RSA, DHE_DSS, DHE_RSA and
        /// DH_anon. The DES40 export suites stay out and are reached through ExportCipherSuites
        /// instead. Every member is also in LegacyWeakCipherSuites.
        /// </summary>
        public const TlsCipherSuite DesAndMd5CipherSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |

            // anon
            TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
