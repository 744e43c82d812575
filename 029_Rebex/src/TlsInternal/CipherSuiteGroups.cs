/*
 * Defines fixed masks of TLS cipher suites. Each mask ORs together values of the TlsCipherSuite
 * enum, so a whole family of suites can be allowed, removed or tested in one bitwise step. The
 * masks sort suites by key exchange and signature (RSA, DSS, ECDSA, finite-field and
 * elliptic-curve Diffie-Hellman), by bulk cipher (3DES, AES, GCM, ChaCha20), by MAC hash (SHA-1,
 * MD5) and by export strength, with a default and a weak selection on top. Groups overlap, and
 * several are exact unions or subsets of others, as noted at each one. Everything is const, so
 * there is no shared state and no call order; for example, (x & TripleDesSuites) != 0 tells
 * whether x holds any 3DES suite.
 */
using System.Net.Sockets;

namespace TlsInternal
{
    /// <summary>
    /// Only constant masks live here. OR of overlapping groups sets each shared bit once. For
    /// example, WeakSuites | LegacyRsaAndAnonymousSuites gives the 15 weak suites plus the 3 legacy
    /// ones not already among them (RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA,
    /// DH_anon_WITH_3DES_EDE_CBC_SHA), which is 18 suites, not 27.
    /// </summary>
    internal static class CipherSuiteGroups
    {
        /// <summary>
        /// Holds 24 suites: AES in CBC mode with SHA, SHA256 or SHA384, and AES-GCM, each paired
        /// with RSA, DHE_RSA, ECDHE_RSA or ECDHE_ECDSA. It has no DSS, anonymous, 3DES, RC4 or
        /// ChaCha20 member, so its intersection with DssSuites, TripleDesSuites or ChaCha20Suites
        /// is zero. Eight members end in _SHA and are also in Sha1Suites, so SecureDefaultSuites
        /// &amp; ~Sha1Suites leaves 16, and the mask is not a subset of Tls12OnlySuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite SecureDefaultSuites = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// Holds 23 suites, each naming SHA256 or SHA384. They cover AES-CBC, AES-GCM and ChaCha20
        /// with RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA: 10 CBC, 10 GCM and 3 ChaCha20.
        /// GcmSuites and ChaCha20Suites are both wholly contained in it. The two DH_anon AES CBC
        /// SHA256 values, which AesSuites and DiffieHellmanSuites contain, are not members.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12OnlySuites = 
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
        /// Holds 15 suites and equals ExportSuites | Md5OrDesSuites exactly: the 9 export suites
        /// plus the 6 non-export members of Md5OrDesSuites (the 128-bit RC4 MD5 suites and the
        /// single-DES suites). RC4-with-SHA and 3DES suites are not in it, so masking with
        /// ~WeakSuites keeps RSA_WITH_RC4_128_SHA and all six members of TripleDesSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite WeakSuites = 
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
        /// Holds 12 suites: the nine plain-RSA suites in this class that use RC4, RC2, DES or 3DES
        /// rather than AES, and the three DH_anon suites that likewise avoid AES. No DHE or ECDHE
        /// suite and no DH_anon AES suite is a member. Nine of the twelve are also in WeakSuites;
        /// the other three are the RC4-SHA and two 3DES entries.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymousSuites = 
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
        /// Holds 34 suites, grouped by RSA appearing in the name rather than by key exchange, so
        /// plain RSA, DHE_RSA and ECDHE_RSA all count. Worked split: RsaSuites &amp;
        /// DiffieHellmanSuites gives the 10 DHE_RSA suites, RsaSuites &amp;
        /// EllipticCurveDiffieHellmanSuites gives the 9 ECDHE_RSA suites, and the remaining 15 are
        /// plain RSA.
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
        /// Holds the 12 DHE_DSS suites. It is a subset of DiffieHellmanSuites, so
        /// DiffieHellmanSuites &amp; ~DssSuites leaves 17: the 10 DHE_RSA and 7 DH_anon suites. It
        /// shares nothing with RsaSuites, EcdsaSuites or EllipticCurveDiffieHellmanSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssSuites = 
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
        /// Holds 29 finite-field Diffie-Hellman suites: 12 DHE_DSS, 10 DHE_RSA and 7 DH_anon. ECDHE
        /// suites sit in EllipticCurveDiffieHellmanSuites, and the two groups share no member. The
        /// 7 DH_anon entries are the only anonymous suites in this class, so DiffieHellmanSuites
        /// &amp; ~RsaSuites &amp; ~DssSuites isolates exactly them (29 - 10 - 12 = 7).
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellmanSuites = 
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
        /// Holds the 9 ECDHE_ECDSA suites, which form the ECDSA-signed half of
        /// EllipticCurveDiffieHellmanSuites. Alongside AES and ChaCha20 members it includes the RC4
        /// and 3DES variants, so it is not a subset of SecureDefaultSuites: EcdsaSuites &amp;
        /// ~SecureDefaultSuites leaves the RC4, 3DES and ChaCha20 entries, three in all.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaSuites = 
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
        /// Holds 18 suites: the 9 ECDHE_RSA and the 9 ECDHE_ECDSA suites, each set with AES-CBC,
        /// AES-GCM, 3DES, RC4 and ChaCha20 variants. Subtracting EcdsaSuites leaves exactly the
        /// ECDHE_RSA half, the same 9 bits that RsaSuites &amp; EllipticCurveDiffieHellmanSuites
        /// yields.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellmanSuites = 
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
        /// Holds 6 suites, one for each key exchange used in this class: RSA, DHE_DSS, DHE_RSA,
        /// ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six end in _SHA, so the whole group lies inside
        /// Sha1Suites. None of them is in WeakSuites, ExportSuites or SecureDefaultSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDesSuites = 
			 Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
			 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
			 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
			 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
			 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
			 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Holds 34 suites using AES in CBC or GCM mode across all six key exchanges here,
        /// including four DH_anon suites; ChaCha20 is not a member. GcmSuites is a subset, so
        /// AesSuites &amp; ~GcmSuites gives the 24 CBC suites, four for each key exchange.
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
        /// Holds 10 AES-GCM suites: 128- and 256-bit keys for each of RSA, DHE_RSA, DHE_DSS,
        /// ECDHE_ECDSA and ECDHE_RSA. The group lies inside AesSuites and inside Tls12OnlySuites,
        /// and eight of its members, all but the DHE_DSS pair, are in SecureDefaultSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite GcmSuites = 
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
        /// Holds the 3 ChaCha20-Poly1305 suites. They are in Tls12OnlySuites but in neither
        /// AesSuites nor SecureDefaultSuites, so removing AesSuites from a mask leaves them in
        /// place.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Suites = 
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
            | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 9 export suites and equals Export40Suites | Export1024Suites. The two share no
        /// member, so ExportSuites &amp; ~Export40Suites equals Export1024Suites. All 9 also lie
        /// inside WeakSuites.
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
        /// Holds 33 suites whose name ends in _SHA, the SHA-1 MAC; names ending in SHA256 or SHA384
        /// and the MD5 suites are excluded. For example, RSA_WITH_AES_128_CBC_SHA is a member while
        /// RSA_WITH_AES_128_CBC_SHA256 is not, so Sha1Suites &amp; Tls12OnlySuites is zero.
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
        /// Holds the 5 export suites whose names carry a 40-bit marker (RC4_40, RC2_CBC_40 or
        /// DES40), across RSA, DHE_DSS and DHE_RSA.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Suites = 
            Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
            | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
            | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds the 4 EXPORT1024 suites, which use single DES or 56-bit RC4 under RSA or DHE_DSS.
        /// Together with Export40Suites they make up ExportSuites exactly.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024Suites = 
              Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
              | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
              | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
              | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Holds 8 suites: the 4 whose MAC is MD5 and the 4 non-export single-DES suites (RSA,
        /// DHE_DSS, DHE_RSA, DH_anon). Export DES suites such as RSA_EXPORT_WITH_DES40_CBC_SHA are
        /// in ExportSuites instead. Two members, RSA_EXPORT_WITH_RC4_40_MD5 and
        /// RSA_EXPORT_WITH_RC2_CBC_40_MD5, are in both groups, and OR-ing the two groups yields
        /// WeakSuites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5OrDesSuites = 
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
