/*
 * Defines named groups of TLS cipher suites as compile-time masks, each built by OR-ing
 * TlsCipherSuite values, so one value can stand for a family chosen by key exchange, certificate
 * type, bulk cipher, MAC hash or strength. There are no methods and no mutable state; callers
 * combine the masks with |, & and ~ to build or trim a set of suites. The groups overlap heavily,
 * so most suites sit in several: ECDHE_RSA_WITH_3DES_EDE_CBC_SHA, for example, is in
 * RsaCertificate, EllipticCurveDiffieHellman, TripleDes and Sha1Mac, and clearing any one of those
 * masks removes it. Several masks are exact combinations of others, noted on each field, and
 * editing one member list can silently break those identities.
 */
using Rebex.Net;
namespace Rebex.Internal
{
    /// <summary>
    /// Holds only const fields, so the class has no instances and no initialization order to
    /// respect, and each value is folded into every place that reads it at compile time. A suite
    /// can be checked against a group with (group &amp; suite) == suite, which holds for every
    /// suite OR-ed into that group.
    /// </summary>
    internal static class TlsCipherSuiteGroups
    {
        /// <summary>
        /// Holds 27 suites: every AES suite authenticated by RSA, DHE_RSA, ECDHE_RSA or
        /// ECDHE_ECDSA, plus the three ChaCha20Poly1305 suites. This works out to exactly
        /// (RsaCertificate | EcdsaCertificate) &amp; (Aes | ChaCha20Poly1305). DHE_DSS and DH_anon
        /// suites are left out, even the ones using AES-GCM. It still includes eight CBC suites
        /// with a SHA-1 MAC, such as RSA_WITH_AES_128_CBC_SHA, so Secure &amp; Sha1Mac is not zero.
        /// It shares no suite with TripleDes, Weak, Export, Obsolete or LegacyRsa.
        /// </summary>
        public const TlsCipherSuite Secure =
        (global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Holds 23 suites, each ending in SHA256 or SHA384, so it has no member in common with
        /// Sha1Mac. Gcm and ChaCha20Poly1305 both lie wholly inside it, and the other ten members
        /// are AES-CBC suites for RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA. Unlike Secure,
        /// it keeps the DHE_DSS suites and drops the SHA-1 CBC suites. It also leaves out the two
        /// DH_anon AES SHA256 suites that Aes includes.
        /// </summary>
        public const TlsCipherSuite Tls12Only =
        (global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// This group differs from Obsolete and Export. It holds the export suites from Export40
        /// and Export1024, single-DES suites, and RC4
        /// with MD5. RSA_WITH_RC4_128_SHA, the other RC4 suites and all 3DES suites are not
        /// members, so rejecting Weak alone still leaves them allowed.
        /// </summary>
        public const TlsCipherSuite Weak =
        (global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);

        /// <summary>
        /// Contains 12 suites. Nine use plain RSA_ key exchange with RC4, RC2, DES, 3DES or export
        /// ciphers, and the other three are DH_anon suites. No AES or AEAD suite is here. LegacyRsa
        /// &amp; ~Weak leaves three suites: RSA_WITH_RC4_128_SHA, RSA_WITH_3DES_EDE_CBC_SHA and
        /// DH_anon_WITH_3DES_EDE_CBC_SHA. RsaCertificate covers the nine RSA_ members but none of
        /// the DH_anon ones.
        /// </summary>
        public const TlsCipherSuite LegacyRsa =
        (global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);

        /// <summary>
        /// Gathers all 34 suites in this class whose names start with RSA_, DHE_RSA_ or ECDHE_RSA_,
        /// from export and RC4 suites up to GCM and ChaCha20Poly1305. It mixes strengths, so
        /// choosing a quality level takes an intersection with another mask. It shares no suite
        /// with DssCertificate or EcdsaCertificate, and no DH_anon suite is in any of the three.
        /// For example, RsaCertificate &amp; Secure gives the 20 RSA-authenticated members of
        /// Secure and leaves out its seven ECDHE_ECDSA ones.
        /// </summary>
        public const TlsCipherSuite RsaCertificate =
        (global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Lists every DHE_DSS suite named anywhere in this class, 12 in all, ranging from export
        /// DES40 to AES-GCM. There is no DHE_DSS ChaCha20Poly1305 suite. Every member is also in
        /// DiffieHellman, so clearing DiffieHellman from a set removes these too. None of them is
        /// in Secure. Four of them, the AES SHA256 and GCM suites, are in Tls12Only.
        /// </summary>
        public const TlsCipherSuite DssCertificate =
        (global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384);

        /// <summary>
        /// Covers 29 suites with finite-field Diffie-Hellman key exchange: the 12 DHE_DSS suites,
        /// ten DHE_RSA suites and seven DH_anon suites. ECDHE suites are kept in
        /// EllipticCurveDiffieHellman, and the two masks share no member. Because the DH_anon
        /// suites are included, allowing DiffieHellman alone admits anonymous key exchange. Masking
        /// it with (RsaCertificate | DssCertificate) keeps only the 22 DHE_RSA and DHE_DSS members.
        /// </summary>
        public const TlsCipherSuite DiffieHellman =
        (global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

        /// <summary>
        /// Holds the nine ECDHE_ECDSA suites, covering AES-CBC, 3DES, RC4, AES-GCM and
        /// ChaCha20Poly1305. All nine are also in EllipticCurveDiffieHellman. As a result,
        /// EllipticCurveDiffieHellman &amp; ~EcdsaCertificate leaves exactly the nine ECDHE_RSA
        /// suites, each of which is in RsaCertificate.
        /// </summary>
        public const TlsCipherSuite EcdsaCertificate =
        (global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Combines nine ECDHE_RSA and nine ECDHE_ECDSA suites, 18 in all, with the same cipher
        /// spread for both: two AES-CBC SHA, two AES-CBC SHA256/SHA384, 3DES, RC4, two AES-GCM and
        /// one ChaCha20Poly1305. It has no member in common with DiffieHellman. So DiffieHellman |
        /// EllipticCurveDiffieHellman spans every DHE, ECDHE and DH_anon suite in this class, and
        /// only the static RSA_ suites fall outside both.
        /// </summary>
        public const TlsCipherSuite EllipticCurveDiffieHellman =
        (global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// Lists the six 3DES_EDE_CBC_SHA suites, one for each key exchange named here: RSA,
        /// DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. None is in Weak, Obsolete or
        /// Secure, so excluding 3DES takes clearing this mask explicitly. All six use a SHA-1 MAC
        /// and are also inside Sha1Mac.
        /// </summary>
        public const TlsCipherSuite TripleDes =
        (global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA);

        /// <summary>
        /// Collects all 34 AES suites, CBC and GCM, across RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
        /// ECDHE_ECDSA and DH_anon key exchange, and Gcm is a subset of it. ChaCha20Poly1305 suites
        /// are not AES and are absent here. Because of the four DH_anon AES suites, Aes alone does
        /// not imply certificate authentication. Secure is what remains after removing those four
        /// and the six DHE_DSS AES suites and adding ChaCha20Poly1305: 34 - 10 + 3 = 27.
        /// </summary>
        public const TlsCipherSuite Aes =
        (global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

        /// <summary>
        /// Holds the ten AES-GCM suites: 128- and 256-bit variants for RSA, DHE_RSA, DHE_DSS,
        /// ECDHE_ECDSA and ECDHE_RSA. Each 128-bit suite is paired with SHA256 and each 256-bit
        /// suite with SHA384. The mask lies wholly inside both Aes and Tls12Only, and there is no
        /// DH_anon GCM suite.
        /// </summary>
        public const TlsCipherSuite Gcm =
        (global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384);

        /// <summary>
        /// Holds the three ChaCha20Poly1305 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA key
        /// exchange. All three are in Secure and Tls12Only, and none is in Aes or Gcm. Keeping
        /// every AEAD suite in this class therefore takes Gcm | ChaCha20Poly1305.
        /// </summary>
        public const TlsCipherSuite ChaCha20Poly1305 =
        (global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);

        /// <summary>
        /// This is Export40 and Export1024 together, so (Export40 | Export1024) equals this mask.
        /// </summary>
        public const TlsCipherSuite Export =
        (global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);

        /// <summary>
        /// Contains every suite in this class whose name ends in _SHA, 33 in all, across RC4, DES,
        /// export, 3DES and AES-CBC ciphers. MD5 suites and those ending in SHA256 or SHA384 are
        /// left out, so it shares nothing with Tls12Only. Seven of the nine Export suites are here;
        /// the two MD5 ones, RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, are
        /// not. Clearing this mask from Secure removes its eight AES-CBC SHA suites and leaves 19.
        /// </summary>
        public const TlsCipherSuite Sha1Mac =
        (global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA);

        /// <summary>
        /// These five suites carry the EXPORT_ prefix without the 1024 marker.
        /// </summary>
        public const TlsCipherSuite Export40 =
        (global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);

        /// <summary>
        /// These four suites carry the EXPORT1024 marker. Together with Export40 they cover all
        /// nine members of Export.
        /// </summary>
        public const TlsCipherSuite Export1024 =
        (global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA);

        /// <summary>
        /// Holds eight suites: the four MD5 suites in this class and the four non-export single-DES
        /// suites, which are RSA, DHE_DSS, DHE_RSA and DH_anon with DES_CBC_SHA. Every member is
        /// also in Weak, and Weak equals Obsolete | Export. The two sets overlap on
        /// RSA_EXPORT_WITH_RC4_40_MD5 and RSA_EXPORT_WITH_RC2_CBC_40_MD5, so 8 + 9 - 2 gives Weak's
        /// 15 suites. No 3DES suite and no RC4_128_SHA suite is here.
        /// </summary>
        public const TlsCipherSuite Obsolete =
        (global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
         | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
         | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);
    }
}
