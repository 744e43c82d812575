/*
 * Defines named groups of TLS cipher suites as compile-time constants, each the bitwise OR of
 * Rebex.Net.TlsCipherSuite values, so other code can enable, disable or test whole families at
 * once. The groups overlap and cut along different lines: bulk cipher (AES, AES GCM, ChaCha20,
 * 3DES), the hash at the end of the suite name (SHA-1, SHA-2, MD5), key exchange (RSA, DHE_DSS,
 * finite-field and anonymous DH, ECDHE, ECDHE_ECDSA), and export strength. Each set is spelled out
 * in full rather than built from the others. Adding a suite to one set therefore does not add it
 * to related sets, and the exact relations noted on each constant have to be kept by hand.
 */
using TlsSettings;

namespace TlsSettings
{
    /// <summary>
    /// Holds only constants and no state, so nothing here changes at run time and no call order
    /// matters. Each value uses Rebex.Net.TlsCipherSuite as a bit set: callers can merge sets with
    /// |, test membership with &amp; and remove one set from another with &amp; ~.
    /// </summary>
    internal static class CipherSuiteSets
    {
        /// <summary>
        /// Holds 24 AES suites, CBC and GCM, over plain RSA, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA key
        /// exchange. It is exactly AesSuites less its six DHE_DSS and four DH_anon members, 34 - 10
        /// = 24, and it holds no ChaCha20 suite. So AesGcmSuites &amp; ModernAesSuites has eight
        /// members, not ten.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ModernAesSuites = (Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384);

        /// <summary>
        /// Holds the 23 suites whose names end in SHA256 or SHA384: all ten of AesGcmSuites, all
        /// three of ChaCha20Suites, and ten AES CBC suites. It shares no member with Sha1Suites.
        /// The two DH_anon AES suites ending in SHA256, which AesSuites and DheAndAnonSuites list,
        /// are not in this set.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha2Suites = (Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Equals ExportSuites | DesAndMd5Suites. Those nine and eight suites share the two RSA
        /// export MD5 ones, giving 9 + 8 - 2 = 15 members. It holds no 3DES suite and no RC4_128
        /// suite ending in SHA, so removing WeakSuites from a value leaves those in place.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite WeakSuites = (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);

        /// <summary>
        /// Holds 12 suites with no AES or ChaCha20 cipher: the nine non-AES plain-RSA members of
        /// RsaSuites (export ones included) and the three DH_anon suites using RC4, DES or 3DES.
        /// DHE_RSA and ECDHE_RSA suites with RC4 or 3DES, and the four DH_anon AES suites, are not
        /// in it.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonSuites = (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);

        /// <summary>
        /// Holds all 34 suites in this class whose key exchange names RSA: 15 plain RSA, 10 DHE_RSA
        /// and 9 ECDHE_RSA, from export ciphers to GCM and ChaCha20. Since it holds every such
        /// suite, DheAndAnonSuites &amp; RsaSuites gives the ten DHE_RSA suites, and EcdheSuites
        /// &amp; RsaSuites gives the nine ECDHE_RSA suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaSuites = (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Holds all 12 DHE_DSS suites named in this class, from export and RC4 through AES CBC to
        /// AES GCM. The whole set lies inside DheAndAnonSuites, so DheAndAnonSuites &amp;
        /// ~DheDssSuites leaves the ten DHE_RSA and seven DH_anon suites, 29 - 12 = 17.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DheDssSuites = (Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384);

        /// <summary>
        /// Holds 29 finite-field Diffie-Hellman suites: 12 DHE_DSS, 10 DHE_RSA and 7 DH_anon. It is
        /// the only set here holding all seven DH_anon suites; AesSuites, LegacyRsaAndAnonSuites
        /// and Sha1Suites each have just some of them. No ECDHE suite is in it.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DheAndAnonSuites = (Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

        /// <summary>
        /// Holds the nine ECDHE_ECDSA suites: AES CBC with SHA, SHA256 or SHA384, AES GCM,
        /// ChaCha20, 3DES and RC4_128. All nine are in EcdheSuites, so EcdheSuites &amp;
        /// ~EcdheEcdsaSuites leaves the nine ECDHE_RSA suites, the same result as EcdheSuites &amp;
        /// RsaSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheEcdsaSuites = (Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Holds all 18 ECDHE suites, nine with RSA and nine with ECDSA, mirrored one for one
        /// across the same ciphers. An ECDHE suite added here also has to go into EcdheEcdsaSuites
        /// or RsaSuites, or the subtractions noted on those sets stop matching.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheSuites = (Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Holds the six 3DES_EDE_CBC_SHA suites, one for each key exchange used in this class.
        /// None is in WeakSuites, DesAndMd5Suites or any AES set, but all six are in Sha1Suites. So
        /// Sha1Suites &amp; ~TripleDesSuites keeps 33 - 6 = 27 suites, single DES and RC4_128_SHA
        /// among them.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites = (Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA);

        /// <summary>
        /// Holds 34 AES suites over every key exchange here, DHE_DSS and DH_anon included, and no
        /// ChaCha20 suite. It contains ModernAesSuites and AesGcmSuites in full. Twelve members,
        /// the AES CBC suites ending in plain SHA, are in Sha1Suites; of the other 22, twenty are
        /// in Sha2Suites and two are the DH_anon SHA256 suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesSuites = (Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

        /// <summary>
        /// Holds the ten AES GCM suites, 128-bit with SHA256 and 256-bit with SHA384, for RSA,
        /// DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA. Every member is in AesSuites and
        /// Sha2Suites, and all but the two DHE_DSS ones are in ModernAesSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcmSuites = (Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384);

        /// <summary>
        /// Holds the three CHACHA20_POLY1305_SHA256 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA.
        /// They are in Sha2Suites but in no AES set, so Sha2Suites &amp; ~AesSuites yields exactly
        /// these three, 23 - 20 = 3.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Suites = (Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// All EXPORT and EXPORT1024 suites. Export40Suites and Export1024Suites together make up
        /// this set.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ExportSuites = (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);

        /// <summary>
        /// Holds the 33 suites whose names end in _SHA with no 256 or 384, across every key
        /// exchange and ciphers from export DES40 to AES CBC. It shares nothing with Sha2Suites.
        /// Together the two sets cover all 62 suites named in this class except the four MD5 suites
        /// and the two DH_anon SHA256 suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Suites = (Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

        /// <summary>
        /// Holds the five suites named EXPORT without 1024: three plain RSA, one DHE_DSS and one
        /// DHE_RSA. It shares no member with Export1024Suites. Two of its five, the MD5 ones, are
        /// also in DesAndMd5Suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites = (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);

        /// <summary>
        /// Holds the four EXPORT1024 suites, two plain RSA and two DHE_DSS, each ending in
        /// DES_CBC_SHA or RC4_56_SHA. None is in DesAndMd5Suites, so in WeakSuites = ExportSuites |
        /// DesAndMd5Suites they come from the ExportSuites side only.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites = (Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA);

        /// <summary>
        /// Holds the four MD5 suites named in this class and the four non-export DES_CBC_SHA
        /// suites, for RSA, DHE_DSS, DHE_RSA and DH_anon. DES40 and EXPORT1024 DES suites are not
        /// in it, and its four DES members are also in Sha1Suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DesAndMd5Suites = (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);
    }
} // end of namespace
