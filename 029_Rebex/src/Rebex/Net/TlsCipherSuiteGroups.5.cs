using System;

namespace Rebex.Net
{
    /// <summary>
    /// Each member is a const bitwise OR of TlsCipherSuite values, so the enum must be a flags enum
    /// with one distinct bit per suite. Callers combine groups with |, take overlaps with &amp;,
    /// and remove a group with &amp; ~group. The groups overlap heavily, so removing one group can
    /// drop suites that other groups also list. Adding a new suite to the enum does not add it to
    /// any group here. Each group lists it only where it is written in by hand.
    /// </summary>
    internal static class TlsCipherSuiteGroups
    {
        /// <summary>
        /// This group holds only AES and ChaCha20-Poly1305 suites with RSA or ECDSA authentication.
        /// It has no DHE_DSS entries, although Tls12Only and Gcm include DHE_DSS suites.
        /// Intersecting with Tls12Only therefore still leaves out DHE_DSS. It keeps the SHA-1 CBC
        /// suites such as RSA_WITH_AES_128_CBC_SHA, so Secure &amp; ~Sha1 gives a smaller set than
        /// Secure.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Secure = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// This group lists only suites whose names end in SHA256 or SHA384, and it includes the
        /// DHE_DSS variants. It is not a subset of Secure, because the DHE_DSS entries are only
        /// here. It lists no SHA-1 or MD5 suite, so Tls12Only &amp; Sha1 is zero.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// This group holds the export, single-DES and MD5 suites, plus DH_anon RC4 and DES. It
        /// does not include RSA_WITH_RC4_128_SHA, the DHE_DSS RC4_128_SHA suite or any 3DES suite,
        /// so removing Weak still leaves those enabled. Legacy and Obsolete differ from this set,
        /// so they cannot be used in its place.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Weak = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
        /// <summary>
        /// This group contains RSA and DH_anon suites only. The DHE_DSS export and DES suites that
        /// Weak lists are not here. It adds RSA_WITH_RC4_128_SHA and the RSA and DH_anon 3DES
        /// suites, which Weak lacks. Neither this group nor Weak contains the other.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Legacy = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
        /// <summary>
        /// This group holds the suites whose name carries RSA, meaning plain RSA, DHE_RSA and
        /// ECDHE_RSA, across every cipher here. This includes the export and RC4 variants. It is a
        /// superset of the RSA part of Secure, so it should not be used alone to pick modern
        /// suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaCertificate = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// This group lists only DHE_DSS suites, from export grade up to GCM. It has no ChaCha20
        /// entry, because no DHE_DSS ChaCha20 suite appears in this file.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssCertificate = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;
        /// <summary>
        /// This group covers every suite using finite-field Diffie-Hellman, meaning DHE_DSS,
        /// DHE_RSA and DH_anon. The anonymous DH_anon suites are included, so enabling this group
        /// also enables key exchanges with no server authentication. Elliptic-curve ECDHE suites
        /// are kept separately in EllipticCurve.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
        /// <summary>
        /// This group holds only ECDHE_ECDSA suites, including the RC4 and 3DES variants. It is a
        /// subset of EllipticCurve.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaCertificate = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// This group lists all ECDHE suites, both the RSA and the ECDSA authenticated ones. Its
        /// RSA half overlaps RsaCertificate, and its ECDSA half equals EcdsaCertificate.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurve = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// This group holds every 3DES_EDE suite in the file, including the DH_anon one.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
        /// <summary>
        /// This group holds every AES suite in CBC or GCM mode, including the DH_anon AES suites.
        /// It does not include ChaCha20, so Aes | ChaCha20Poly1305 is needed to cover both modern
        /// bulk ciphers.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
        /// <summary>
        /// This group holds the AES-GCM suites only. ChaCha20-Poly1305 is also an AEAD cipher but
        /// is kept in its own group, so filtering on Gcm alone drops it.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Gcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
        /// <summary>
        /// This group holds only the three ChaCha20-Poly1305 suites listed. No DHE_DSS or DH_anon
        /// ChaCha20 suite is defined here.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// This group is all EXPORT and EXPORT1024 suites, including
        /// DHE_RSA_EXPORT_WITH_DES40_CBC_SHA. That suite does not appear in Export40 below, so
        /// Export40 | Export1024 is smaller than Export by that one suite.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
        /// <summary>
        /// This group lists suites whose MAC name ends in plain SHA, covering every key exchange
        /// and cipher from export grade up to AES-256 CBC. MD5 suites such as RSA_WITH_RC4_128_MD5
        /// are not in it. SHA256 and SHA384 suites are excluded as well, so it does not overlap
        /// Tls12Only.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1 = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
        /// <summary>
        /// This group holds the 40-bit export suites. It lists four suites, and
        /// DHE_RSA_EXPORT_WITH_DES40_CBC_SHA is not among them.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA;
        /// <summary>
        /// This group holds the EXPORT1024 suites for RSA and DHE_DSS, which use 56-bit DES or RC4.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;
        /// <summary>
        /// This group holds single-DES, RC4-with-MD5 and RC2 suites. It is a subset of Weak and
        /// leaves out the DES40 export suites and the 56-bit EXPORT1024 suites that Weak contains.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Obsolete = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
