/*
 * Names fixed sets of TLS cipher suites, each built at compile time by OR-ing TlsCipherSuite
 * members into one value, so a whole family of suites can be passed or combined as a single enum
 * value. The sets sort the same suites along separate axes: bulk cipher (AES, AES-GCM, ChaCha20,
 * 3DES), key exchange or certificate type (RSA, DSS, ECDSA, finite-field and elliptic-curve
 * Diffie-Hellman), MAC hash (SHA-1), and age or strength (weak, export, obsolete, TLS 1.2). No
 * code runs and nothing is shared but these constants, and one suite may sit in several sets at
 * once.
 */
namespace Rebex.Net
{
    /// <summary>
    /// Holds only const fields, so there is nothing to construct or initialize and no call order to
    /// respect; a set changes only by editing its OR-list here. Several sets are exact unions of
    /// others or differ from them by a few listed suites, as noted on each, so adding or removing a
    /// suite in one list may need the matching edit in the lists tied to it.
    /// </summary>
    internal static class CipherSuiteGroups
    {
        /// <summary>
        /// Twenty-two AES suites, CBC with SHA-1, SHA-256 or SHA-384 and GCM, for static RSA,
        /// DHE_RSA, ECDHE_RSA and ECDHE_ECDSA. Traced against SecureTls12Suites: take its 19
        /// members, drop the three ChaCha20 suites (16), then add the six SHA-1 CBC suites for RSA,
        /// DHE_RSA and ECDHE_RSA, giving 22. No DHE_DSS or DH_anon suite is a member, and
        /// ECDHE_ECDSA appears here only with SHA-256, SHA-384 or GCM.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite StrongAesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
        /// Twenty-three suites whose names carry a SHA-256 or SHA-384 MAC, AES-GCM or
        /// ChaCha20-Poly1305, which TLS defines only for version 1.2. The value equals
        /// SecureTls12Suites OR-ed with the four DHE_DSS members (AES-128 and AES-256 in CBC
        /// SHA-256 and in GCM), so 19 + 4 = 23; keeping that relation means editing both lists
        /// together.
        /// </summary>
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
        /// Fifteen suites, and the value equals ExportSuites OR-ed with ObsoleteSuites: nine export
        /// suites plus eight obsolete ones, with the 40-bit RSA RC4-MD5 and RC2-MD5 suites counted
        /// in both, so 9 + 8 - 2 = 15. Every member uses an export-grade key, single DES or an MD5
        /// MAC; RC4 with SHA-1 and every 3DES suite are not members.
        /// </summary>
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
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Twelve suites with no AES, GCM or ChaCha20 cipher: the nine static-RSA key-exchange
        /// suites using RC4, RC2, DES, 3DES or export keys, which are also the first nine members
        /// of RsaCertificateSuites, plus three DH_anon suites (RC4-MD5, 3DES and DES). So this set
        /// also matches three anonymous suites that use no RSA key.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Thirty-four suites, every name in this class starting with RSA_ (15), DHE_RSA_ (10) or
        /// ECDHE_RSA_ (9), so each needs an RSA server key for key exchange or signing. It shares
        /// no member with DssSuites or EcdsaSuites and holds no DH_anon suite; for example
        /// DHE_RSA_WITH_AES_128_GCM_SHA256 is here while its DHE_DSS counterpart is in DssSuites
        /// instead.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaCertificateSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Twelve suites, every DHE_DSS_ suite named in this class, each signed with a DSS server
        /// key and ranging from 40-bit export DES to AES-GCM. All twelve are also in
        /// DiffieHellmanSuites; the other 17 members of that set are the DHE_RSA and DH_anon
        /// suites.
        /// </summary>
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
        /// Twenty-nine finite-field Diffie-Hellman suites, every DHE_ and DH_anon suite named in
        /// this class: twelve DHE_DSS, ten DHE_RSA and seven DH_anon. No ECDHE suite is a member;
        /// those are grouped in EllipticCurveSuites. Signed and anonymous exchanges are mixed here,
        /// so a match alone does not tell whether the server is authenticated; the seven DH_anon
        /// entries are the unsigned ones.
        /// </summary>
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
        /// Nine suites, every ECDHE_ECDSA_ suite named in this class, covering AES-CBC with SHA-1,
        /// SHA-256 or SHA-384, 3DES, RC4, AES-GCM and ChaCha20, each needing an ECDSA server key.
        /// All nine are also in EllipticCurveSuites, and none is in RsaCertificateSuites or
        /// DssSuites.
        /// </summary>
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
        /// Eighteen ECDHE suites: the nine ECDHE_RSA ones and the nine of EcdsaSuites, so this
        /// value equals EcdsaSuites OR-ed with the nine ECDHE_RSA members. It groups by key
        /// exchange only and spans old and new ciphers alike, from RC4 and 3DES to AES-GCM and
        /// ChaCha20.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveSuites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
        /// Six suites, every 3DES_EDE_CBC_SHA suite named in this class, one for each key exchange:
        /// RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. None is in WeakSuites or
        /// ObsoleteSuites, and all six are in Sha1Suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Twenty-two AES suites, every AES suite in this class whose key exchange is DHE_RSA,
        /// ECDHE_RSA, ECDHE_ECDSA (six each) or DH_anon (four CBC), so 6 + 6 + 6 + 4 = 22. Static
        /// RSA and DHE_DSS suites are left out, as is ChaCha20. The four DH_anon members make this
        /// set include unauthenticated exchanges.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EphemeralAesSuites = Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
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
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Ten suites, every AES_GCM suite named in this class: AES-128 with SHA-256 and AES-256
        /// with SHA-384 for each of RSA, DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA, so 5 x 2 =
        /// 10. All ten are also in Tls12OnlySuites; ChaCha20-Poly1305, the other AEAD cipher here,
        /// is kept apart in ChaChaSuites.
        /// </summary>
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
        /// The three ChaCha20-Poly1305 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. Each is also
        /// in Tls12OnlySuites and SecureTls12Suites, and none is in StrongAesSuites or GcmSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaChaSuites = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// This set is the union of Export40Suites and Export1024Suites.
        /// </summary>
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
        /// Thirty-three suites, every name in this class ending in _SHA, that is with an HMAC-SHA1
        /// record MAC, across all key exchanges and ciphers from export DES40 to AES-256. MD5
        /// suites and those ending in SHA256 or SHA384 are excluded, so RSA_WITH_AES_128_CBC_SHA is
        /// here but RSA_WITH_AES_128_CBC_SHA256 is not. It overlaps ExportSuites in seven members,
        /// all but the two MD5 export suites.
        /// </summary>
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
        /// The five 40-bit export suites, all of them also in ExportSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// These are the four EXPORT1024 suites, with 56-bit DES or RC4 keys. Together with
        /// Export40Suites they make up all of ExportSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Eight suites, each using single DES or an MD5 MAC: DES-CBC-SHA for RSA, DHE_DSS and
        /// DHE_RSA, the DH_anon DES and RC4-MD5 suites, and three RSA MD5 suites, two of them
        /// 40-bit export ones. Every member is also in WeakSuites, and the four EXPORT1024 DES and
        /// RC4 suites are not members here.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ObsoleteSuites = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
            | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Nineteen suites: eight AES-CBC with SHA-256 or SHA-384 and eight AES-GCM, spread over
        /// RSA, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA, plus the three ChaCha20 suites. It holds
        /// Tls12OnlySuites minus its four DHE_DSS entries, and no anonymous, SHA-1, MD5, RC4, DES
        /// or 3DES suite is a member.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite SecureTls12Suites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
            | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
    }
}
