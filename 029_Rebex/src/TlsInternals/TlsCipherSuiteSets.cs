#pragma warning disable 1591              // Missing XML Comment

namespace TlsInternals
{
    /// <summary>
    /// Holds only const fields and no methods, so nothing here runs at run time. The compiler folds
    /// each OR chain, and every use of a constant embeds its value where it is referenced. A suite
    /// may appear in several masks at once.
    /// </summary>
    internal static class TlsCipherSuiteSets
    {
        /// <summary>
        /// 25 suites, each using AES (CBC or GCM) or ChaCha20-Poly1305 with RSA, DHE_RSA, ECDHE_RSA
        /// or ECDHE_ECDSA key exchange. No DSS, anonymous, 3DES, RC4 or MD5 suite appears. It still
        /// holds six AES-CBC suites with a SHA-1 MAC, all RSA-signed and all also in Sha1Mac. ECDSA
        /// suites appear here only with SHA-256/384 or AEAD. Removing Sha1Mac leaves 19 suites, the
        /// same names as Tls12OnlyWithoutDss. Removing RsaCertificate leaves just the five
        /// ECDHE_ECDSA suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Secure = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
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
        /// 23 suites, each with a SHA-256/384 MAC or an AEAD cipher (GCM or ChaCha20-Poly1305). It
        /// is Tls12OnlyWithoutDss plus four DHE_DSS suites: AES-128 and AES-256, each in CBC-SHA256
        /// and GCM. Masking it with ~DssCertificate gives Tls12OnlyWithoutDss: 23 - 4 = 19. The two
        /// DH_anon AES SHA-256 suites listed in DiffieHellman and EphemeralAes are not included.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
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
        /// 15 suites, each either export-grade, single-DES or RC4 with MD5. 3DES and RC4-with-SHA-1
        /// suites are not in it; they are grouped in TripleDes, Sha1Mac and LegacyRsaAndAnonymous.
        /// Members overlap Export and SingleDesOrMd5, so one suite may be removed by more than one
        /// of these masks.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Weak = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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

        /// <summary>
        /// 12 suites: the nine static-RSA suites that use RC4, RC2, DES or 3DES, plus the three
        /// DH_anon suites with RC4, DES or 3DES. The four DH_anon AES suites are not in it, so
        /// removing this mask leaves those anonymous suites in place; DiffieHellman holds all seven
        /// DH_anon suites. Each of the nine RSA members is also in RsaCertificate.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymous = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
        /// 34 suites, every one in this file whose name shows an RSA certificate: 15 static RSA, 10
        /// DHE_RSA and 9 ECDHE_RSA suites, from export grade and RC4 up to GCM and ChaCha20. It
        /// overlaps DiffieHellman on the ten DHE_RSA suites and EllipticCurveDiffieHellman on the
        /// nine ECDHE_RSA suites. Every RSA-signed member of Secure is here, so Secure without this
        /// mask keeps only the five ECDHE_ECDSA suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaCertificate = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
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
        /// All 12 DHE_DSS suites named in this file, from export grade up to AES-GCM. None is in
        /// Secure or Tls12OnlyWithoutDss. Four of them are in Tls12Only: AES-128 and AES-256, each
        /// in CBC-SHA256 and GCM. Those four are exactly what separates the two TLS 1.2 masks.
        /// Every member is also in DiffieHellman.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssCertificate = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
        /// 29 finite-field Diffie-Hellman suites: 12 DHE_DSS, 10 DHE_RSA and 7 DH_anon. No ECDHE
        /// suite is included, so it shares no member with EllipticCurveDiffieHellman. It contains
        /// all of DssCertificate and overlaps RsaCertificate on the DHE_RSA part. Secure holds
        /// seven DHE_RSA suites, so Secure without this mask keeps 25 - 7 = 18.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
        /// The nine ECDHE_ECDSA suites: AES-CBC with SHA-1 or SHA-256/384, 3DES, RC4, AES-GCM and
        /// ChaCha20. All nine are in EllipticCurveDiffieHellman. Secure holds five of them and
        /// leaves out the two SHA-1 AES suites, the 3DES suite and the RC4 suite.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaCertificate = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// 18 suites: nine ECDHE_RSA and nine ECDHE_ECDSA, with the same nine cipher and MAC
        /// pairings on each side. No DH, DHE or anonymous suite is in it. Removing EcdsaCertificate
        /// leaves the nine ECDHE_RSA suites, all of which also sit in RsaCertificate.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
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
        /// The six 3DES-EDE-CBC suites, one per key exchange: RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
        /// ECDHE_ECDSA and DH_anon. All six use a SHA-1 MAC and so are also in Sha1Mac. None is in
        /// Weak, Secure or either TLS 1.2 mask, so removing Weak alone leaves them in place.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
               Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// 22 AES suites with ephemeral or anonymous DH key exchange. These are DHE_RSA, ECDHE_RSA
        /// and ECDHE_ECDSA in CBC and GCM modes, plus the four DH_anon AES-CBC suites. DHE_DSS AES
        /// suites, static RSA suites and all ChaCha20 suites are not in it. Secure without this
        /// mask keeps nine suites: four RSA AES-CBC, two RSA AES-GCM and the three ChaCha20 suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EphemeralAes = Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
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
        /// Every AES-GCM suite named in this file: an AES-128 and an AES-256 suite for each of RSA,
        /// DHE_RSA, DHE_DSS, ECDHE_ECDSA and ECDHE_RSA, ten in all. AES-128 always pairs with
        /// SHA-256 and AES-256 with SHA-384. Secure holds eight of them, all but the two DHE_DSS
        /// ones. Tls12Only holds all ten.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Gcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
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
        /// The three ChaCha20-Poly1305 suites, with ECDHE_RSA, ECDHE_ECDSA or DHE_RSA key exchange,
        /// each with SHA-256. Each is in Secure, Tls12Only and Tls12OnlyWithoutDss. None is in Gcm
        /// or EphemeralAes, so removing either of those masks leaves them in place.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
               Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
               Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Nine export suites: Export40 (five) joined with Export1024 (four). The two share no
        /// member. Every member is also in Weak. Key exchange is RSA, DHE_DSS or DHE_RSA; no
        /// DH_anon or ECDHE suite here is an export suite.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
               Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// 33 suites, every one in this file whose name ends in plain _SHA, which marks a SHA-1
        /// MAC: eight static RSA, eight DHE_DSS, five DHE_RSA, and four each of ECDHE_RSA,
        /// ECDHE_ECDSA and DH_anon. The four MD5 suites are not in it, and neither is any AEAD or
        /// SHA-256/384 suite. It contains all of TripleDes and the six SHA-1 AES-CBC suites of
        /// Secure, so Secure without Sha1Mac gives the 19 names of Tls12OnlyWithoutDss.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Mac = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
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

        /// <summary>
        /// Five 40-bit export suites with RSA, DHE_DSS or DHE_RSA key exchange.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// The four suites whose names carry EXPORT1024, with RSA or DHE_DSS key exchange and DES
        /// or RC4_56. They share nothing with Export40, and the two together make up Export.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Eight suites. Four have an MD5 MAC: the two RSA export MD5 suites, RSA RC4-128 and
        /// DH_anon RC4-128. The other four are non-export single-DES CBC suites for RSA, DHE_DSS,
        /// DHE_RSA and DH_anon. The export DES40 and EXPORT1024 DES suites are not here; they are
        /// in Export. Joined with Export it yields the same 15 names as Weak, with the two MD5
        /// export suites in both.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite SingleDesOrMd5 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
               Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
               Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
               Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
               Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
               Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

        /// <summary>
        /// 19 suites: Tls12Only without its four DHE_DSS suites. Every member uses SHA-256/384 or
        /// an AEAD cipher and is signed with RSA or ECDSA. The same names result from removing
        /// Sha1Mac from Secure. Adding a SHA-256/384 or AEAD suite to only one of these two lists
        /// breaks that identity.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12OnlyWithoutDss = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
            Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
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
    }
}
