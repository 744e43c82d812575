/*
 * Groups Rebex TlsCipherSuite values into named masks. Each mask is a compile-time constant built
 * by OR-ing individual suite values, so code can test or strip a whole family with one bitwise
 * AND. The groups cut across each other: by certificate or key-exchange type, by bulk cipher, by
 * hash and by export status. A suite can therefore sit in several masks;
 * RSA_WITH_3DES_EDE_CBC_SHA, for example, is in four. Removing a suite from one mask leaves it in
 * every other mask that lists it.
 */
using Rebex.Net;

namespace cyveno
{
    /// <summary>
    /// The class holds only constants, so it has no state and is never instantiated, and each value
    /// is fixed when the code compiles.
    /// </summary>
    internal static class CipherSuiteMasks
    {
        #region Dependencies

        /// <summary>
        /// This value is cast from a raw 64-bit integer instead of being OR-ed from named members.
        /// Which suites it covers therefore depends on how TlsCipherSuite assigns its bits, not on
        /// a list written here.
        /// </summary>
        public const TlsCipherSuite rnscg = (TlsCipherSuite)72057594037927936L;
        /// <summary>
        /// This is a plain alias for TlsCipherSuite.Secure, so it holds whatever the library
        /// defines for Secure and keeps no list of its own.
        /// </summary>
        public const TlsCipherSuite dwwjl = TlsCipherSuite.Secure;
        /// <summary>
        /// Holds nine RSA suites that use export ciphers, RC4, single DES or 3DES, plus three
        /// DH_anon suites (RC4_128_MD5, 3DES and DES). It has no AES, GCM or ChaCha20 member. Its
        /// nine RSA suites also belong to RsaCertificateSuites.
        /// </summary>
        public const TlsCipherSuite LegacyRsaAndAnonymousSuites = TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
        /// <summary>
        /// Holds the 34 suites whose names start with RSA, DHE_RSA or ECDHE_RSA. The nine ECDHE_RSA
        /// members are shared with EllipticCurveSuites. DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 also
        /// appears in ChaCha20Poly1305Suites.
        /// </summary>
        public const TlsCipherSuite RsaCertificateSuites = TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds twelve DHE_DSS suites, ranging from export and RC4 ciphers up to AES-GCM. Its
        /// three export members also appear in ExportSuites, and its two GCM members appear in
        /// GcmSuites.
        /// </summary>
        public const TlsCipherSuite DssCertificateSuites = TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;
        /// <summary>
        /// Like rnscg, this is a raw 64-bit integer cast to the enum rather than an OR of named
        /// members, so its contents cannot be read from this line.
        /// </summary>
        public const TlsCipherSuite epnga = (TlsCipherSuite)8926398345262397440L;
        /// <summary>
        /// Holds the nine ECDHE_ECDSA suites, and each of them is also a member of
        /// EllipticCurveSuites.
        /// </summary>
        public const TlsCipherSuite EcdsaCertificateSuites = TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds the nine ECDHE_ECDSA suites plus the nine ECDHE_RSA suites, 18 in all. A test
        /// against this mask alone cannot tell which certificate type a suite needs; combine it
        /// with RsaCertificateSuites or EcdsaCertificateSuites for that.
        /// </summary>
        public const TlsCipherSuite EllipticCurveSuites = TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds six 3DES_EDE_CBC_SHA suites covering RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA
        /// and DH_anon. Each of them is also in Sha1Suites.
        /// </summary>
        public const TlsCipherSuite TripleDesSuites = TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
        /// <summary>
        /// Holds AES suites in both CBC and GCM modes, including four DH_anon ones. Every GcmSuites
        /// member is also here, but no ChaCha20 suite is.
        /// </summary>
        public const TlsCipherSuite AesSuites = TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
        /// <summary>
        /// Holds the ten AES-GCM suites, two key sizes each for RSA, DHE_RSA, DHE_DSS, ECDHE_ECDSA
        /// and ECDHE_RSA. Every GCM suite named anywhere in this class is one of these ten.
        /// </summary>
        public const TlsCipherSuite GcmSuites = TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
        /// <summary>
        /// Holds three CHACHA20_POLY1305 suites. None of them is in AesSuites, GcmSuites or
        /// Sha1Suites, so stripping those masks leaves these suites in place.
        /// </summary>
        public const TlsCipherSuite ChaCha20Poly1305Suites = TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds nine EXPORT and EXPORT1024 suites using RSA, DHE_DSS or DHE_RSA. The five RSA
        /// members are also in LegacyRsaAndAnonymousSuites.
        /// </summary>
        public const TlsCipherSuite ExportSuites = TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
        /// <summary>
        /// Every member's name ends in _SHA, the suffix naming SHA-1. Suites ending in MD5, SHA256
        /// or SHA384 are left out, which also keeps every GCM and ChaCha20 suite out of this mask.
        /// </summary>
        public const TlsCipherSuite Sha1Suites = TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

        #endregion
    }
}
