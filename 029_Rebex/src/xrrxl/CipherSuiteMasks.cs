/*
 * Groups TLS cipher suites into named compile-time masks, so a TlsCipherSuite set can be filtered
 * or classified with bitwise operations instead of by listing suites one at a time. Most masks are
 * the OR of single named members, while cpstq and bgkvm are cast from raw literals. The groups
 * overlap and do not partition the suites. RSA_WITH_3DES_EDE_CBC_SHA, for instance, sits in the
 * legacy, RSA-certificate, triple-DES and SHA-1 masks at once. The anonymous DH_anon AES suites
 * appear in AesSuites, and the two SHA-1 ones also in Sha1Suites, but in no certificate mask. GCM
 * and ChaCha20-Poly1305 suites are kept in separate masks.
 */
namespace xrrxl {
    #pragma warning disable 1591

    using System.Net.Sockets;
    using Rebex.Net;

    /// <summary>
    /// All members are const, so each value is fixed at compile time and copied into every
    /// expression that uses it; editing a mask changes its users only once they are recompiled.
    /// Membership is tested with bitwise AND. GcmSuites is an OR that includes
    /// ECDHE_RSA_WITH_AES_128_GCM_SHA256, so that suite ANDed with GcmSuites gives the suite back,
    /// a non-zero result. To drop a whole group from a set, AND the set with the group's
    /// complement, as in suites &amp; ~ExportSuites.
    /// </summary>
    internal static class CipherSuiteMasks {

        /// <summary>
        /// The literal 0x0100000000000000L sets exactly one bit, bit 56, and no named member is
        /// used to build it. A constant this large converts to TlsCipherSuite only because the
        /// enum's underlying type is 64-bit. With an int-backed enum, the cast would be a
        /// compile-time overflow error.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite cpstq = (TlsCipherSuite)0x0100000000000000L;

        /// <summary>
        /// Gets a mask containing all supported strong cipher suites (using 128-bit secret keys or better).
        /// </summary>
        public const TlsCipherSuite Tls12OnlySuites =
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Gets a mask containing all weak cipher suites.
        /// </summary>
        public const TlsCipherSuite LegacyRsaAndAnonymousSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
            TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// Gets a mask containing all cipher suites using RSA certificates.
        /// </summary>
        public const TlsCipherSuite RsaCertificateSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
            TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Gets a mask containing all cipher suites that use DSS key-exchange or signing.
        /// </summary>
        public const TlsCipherSuite DssCertificateSuites =
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;

        /// <summary>
        /// This mask is a single decimal long literal cast to TlsCipherSuite, not an OR of named
        /// suites. The suites it covers can therefore be found only by comparing its bits with the
        /// enum member values. The literal is positive, so bit 63 is clear, and like cpstq it
        /// compiles only because the underlying type is 64-bit.
        /// </summary>
        public const TlsCipherSuite bgkvm = (TlsCipherSuite)8926398345262397440L;

        /// <summary>
        /// Gets a mask containing all elliptic curve cipher suites using ECDSA cerificates.
        /// </summary>
        public const TlsCipherSuite EcdsaCertificateSuites =
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Gets a mask containing all elliptic curve cipher suites.
        /// </summary>
        public const TlsCipherSuite EllipticCurveSuites =
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Gets a mask containing all cipher suites that use 3DES encryption.
        /// </summary>
        public const TlsCipherSuite TripleDesSuites =
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Gets a mask containing all cipher suites that use AES encryption.
        /// </summary>
        public const TlsCipherSuite AesSuites =
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
            TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
            TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        /// <summary>
        /// Gets a mask containing all cipher suites that use authenticated encryption (GCM mode).
        /// </summary>
        public const TlsCipherSuite GcmSuites =
            TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

        // Mask: CHACHA20_POLY1305_SHA256
        public const TlsCipherSuite ChaCha20Poly1305Suites =
            TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
            TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Gets a mask containing all cipher suites with export-grade encryption.
        /// </summary>
        public const TlsCipherSuite ExportSuites =
            TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Gets a mask containing all cipher suites that use SHA-1 message authentication.
        /// </summary>
        public const TlsCipherSuite Sha1Suites =
            TlsCipherSuite.RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
            TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
            TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
            TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
            TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
    }
}
#pragma warning restore 1591
