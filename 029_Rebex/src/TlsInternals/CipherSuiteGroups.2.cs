/*
 * Names fixed sets of TLS cipher suites, each one Rebex.Net.TlsCipherSuite value made by OR-ing
 * the suites that belong to it. The sets are cut along different lines: key exchange and
 * certificate type, bulk cipher, the hash at the end of the suite name, and strength. As a result
 * one suite can sit in many sets. Several sets are built to line up with others: Weak holds
 * exactly what Export and Md5AndSingleDes hold together, Ecdhe contains all of EcdheEcdsa, and
 * DiffieHellman contains all of DheDss. There are no methods and no state, so nothing depends on
 * call order; only the values matter.
 */
namespace TlsInternals
{
    /// <summary>
    /// Holds only const fields, so the compiler works out every group and nothing here runs at run
    /// time. C# copies const values into each place that reads them, so code built against an older
    /// value keeps it until that code is rebuilt. The order of members inside each OR carries no
    /// meaning, and listing a member twice changes nothing. When a suite is added to or removed
    /// from one group, check the related groups described below so that the stated overlaps and
    /// equalities still hold.
    /// </summary>
    internal static class CipherSuiteGroups
    {
        /// <summary>
        /// Holds 24 suites, each using AES in CBC or GCM mode with RSA, DHE_RSA, ECDHE_RSA or
        /// ECDHE_ECDSA key exchange. It equals Aes minus its six DHE_DSS suites and four DH_anon
        /// suites: 34 - 10 = 24. It has no ChaCha20, 3DES or RC4 suite and nothing from Weak. Eight
        /// of its CBC suites end in plain SHA and so are also in Sha1. That means Secure with Sha1
        /// masked out keeps only the 16 suites ending in SHA256 or SHA384.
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
                                                Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 ;

        /// <summary>
        /// Holds 23 suites, each ending in SHA256 or SHA384. Sixteen of them are the suites Secure
        /// keeps once Sha1 is masked out. Added to those are four DHE_DSS AES suites (CBC-SHA256
        /// and GCM) and the three ChaCha20-Poly1305 suites: 16 + 4 + 3 = 23. No member is in Sha1,
        /// so the two groups never overlap. Membership comes from this list, not from the suffix.
        /// The two DH_anon AES suites ending in SHA256, which Aes and DiffieHellman include, are
        /// not members, so a new SHA256 suite joins only if it is written here.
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
        /// Holds 15 suites: the nine export suites plus the MD5 suites and the non-export
        /// single-DES suites. Checked entry by entry, this list is exactly Export OR-ed with
        /// Md5AndSingleDes. It contains no 3DES, AES, GCM or ChaCha20 suite, and none of the
        /// 128-bit RC4 suites that end in SHA. So masking Weak out of a set still leaves TripleDes
        /// and those RC4 suites in place. Any change to Export, Export1024, the Export40 list or
        /// Md5AndSingleDes must be mirrored here to keep that equality.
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
        /// Holds 12 suites. Nine are plain RSA_ key-exchange suites using RC4, RC2, DES or 3DES,
        /// which is every plain RSA_ suite in this class except the six AES ones. The other three
        /// are the DH_anon suites using RC4 with MD5, 3DES, or single DES. The nine RSA members
        /// match the first nine entries of RsaCertificate. The three DH_anon members belong to
        /// DiffieHellman and not to RsaCertificate. No member uses AES, so this group shares
        /// nothing with Aes, Secure, Tls12Only or AesGcm.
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
        /// Holds 34 suites: every RSA_, DHE_RSA_ and ECDHE_RSA_ suite named anywhere in this class.
        /// That is 15 plain RSA, 10 DHE_RSA and 9 ECDHE_RSA, so 15 + 10 + 9 = 34. It runs from
        /// 40-bit export suites up to GCM and ChaCha20, so it sorts by the RSA part of the name and
        /// says nothing about strength. Intersecting it with Secure leaves 18 suites, which is
        /// Secure without its six ECDHE_ECDSA members. No DHE_DSS, ECDHE_ECDSA or DH_anon suite is
        /// in it.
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
        /// Holds 12 suites: every DHE_DSS_ suite named in this class, from the 40-bit export one up
        /// to AES-GCM, and all of them are also in DiffieHellman. Four are in Weak: the DES40
        /// export suite, single DES and the two EXPORT1024 suites. One is in TripleDes, one uses
        /// RC4_128_SHA, and six use AES: 4 + 1 + 1 + 6 = 12. None is in Secure, so masking this
        /// group out of a set leaves Secure's members untouched.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DheDss = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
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
        /// Holds 29 suites with non-elliptic Diffie-Hellman key exchange: all 12 of DheDss, 10
        /// DHE_RSA_ suites and 7 DH_anon_ suites, so 12 + 10 + 7 = 29. ECDHE suites are kept out of
        /// it and live in Ecdhe instead. The 10 DHE_RSA members are the same ones RsaCertificate
        /// holds, so intersecting the two gives exactly those 10. Every DH_anon suite named in this
        /// class is here. Four of them use AES and appear in Aes, but none is in Secure or
        /// Tls12Only.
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
        /// Holds 9 suites: every ECDHE_ECDSA_ suite named in this class. They cover AES-CBC with
        /// SHA, SHA256 and SHA384, 3DES, RC4, two AES-GCM suites and ChaCha20. All nine are also in
        /// Ecdhe, which is this list plus the nine ECDHE_RSA suites. Six of them are in Secure. The
        /// 3DES, RC4 and ChaCha20 members are not in Secure, and the ChaCha20 one belongs to
        /// ChaCha20Poly1305 and Tls12Only instead.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdheEcdsa = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds 18 suites: nine ECDHE_RSA_ and nine ECDHE_ECDSA_ with the same cipher set on each
        /// side. That set is two AES-CBC with SHA, AES-CBC with SHA256 and SHA384, 3DES, RC4, two
        /// AES-GCM and ChaCha20. Masking out EcdheEcdsa leaves exactly the nine ECDHE_RSA suites,
        /// which are also the ECDHE part of RsaCertificate. No member is in Weak, DiffieHellman or
        /// any export group.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Ecdhe = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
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
        /// Holds 6 suites, one 3DES_EDE_CBC_SHA suite for each key exchange named in this class:
        /// RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. Every member ends in plain
        /// SHA and so is also in Sha1. None is in Weak, Secure or Tls12Only. Masking out Weak
        /// therefore leaves all six in place; they drop only when this group or Sha1 is masked out.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Holds 34 suites: every AES suite named in this class, in CBC and GCM mode, for every key
        /// exchange including DHE_DSS and DH_anon. It contains all 24 of Secure and all 10 of
        /// AesGcm. Its 10 members outside Secure are the six DHE_DSS and four DH_anon AES suites,
        /// so 24 + 10 = 34. Twelve of its CBC members end in plain SHA, two for each of the six key
        /// exchanges, and those twelve are also in Sha1. No ChaCha20 suite is included.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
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

        /// <summary>
        /// Holds 10 suites: every AES-GCM suite named in this class. Each of RSA, DHE_RSA, DHE_DSS,
        /// ECDHE_ECDSA and ECDHE_RSA has a 128-bit suite ending in SHA256 and a 256-bit one ending
        /// in SHA384. All ten are in Aes and in Tls12Only. Eight are in Secure; the two DHE_DSS
        /// ones are left out. No member is in Sha1.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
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
        /// Holds 3 suites: every ChaCha20-Poly1305 suite named in this class, for ECDHE_RSA,
        /// ECDHE_ECDSA and DHE_RSA. All three are in Tls12Only, and none is in Secure or Aes. So
        /// Secure alone yields no ChaCha20 suite while Tls12Only yields three. The ECDHE_RSA and
        /// DHE_RSA members also belong to RsaCertificate. The ECDHE_ECDSA one belongs to
        /// EcdheEcdsa, and the DHE_RSA one to DiffieHellman.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// This group holds every EXPORT and EXPORT1024 suite. It equals Export40 plus Export1024.
        /// Anything adding or removing an export suite should keep those three definitions
        /// consistent.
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
        /// Holds 33 suites: every suite named in this class whose name ends in plain _SHA rather
        /// than SHA256, SHA384 or MD5. By key exchange that is 8 RSA, 8 DHE_DSS, 5 DHE_RSA, 4
        /// ECDHE_RSA, 4 ECDHE_ECDSA and 4 DH_anon, so 8 + 8 + 5 + 4 + 4 + 4 = 33. The four MD5
        /// suites, all AES-GCM suites and all ChaCha20 suites are outside it, so it shares nothing
        /// with Tls12Only, AesGcm or ChaCha20Poly1305. It overlaps Weak in 11 suites and Secure in
        /// 8, so masking it out also removes part of Secure.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1 = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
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
        /// This group holds the export suites limited to 40-bit ciphers, taken from the RSA,
        /// DHE_DSS and DHE_RSA families.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds 4 suites: the EXPORT1024 DES and RC4_56 suites for both RSA and DHE_DSS. No
        /// DHE_RSA EXPORT1024 suite is named, so DHE_RSA reaches the export groups only through the
        /// 40-bit list. None of the four is in the 40-bit list, so the counts add up with no
        /// overlap: 5 + 4 = 9. All four end in plain SHA and so are also in Sha1 and in Weak.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export1024 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Holds 8 suites: the four MD5 suites named in this class, two of them 40-bit export, plus
        /// the four non-export DES_CBC_SHA suites for RSA, DHE_DSS, DHE_RSA and DH_anon. The DES40
        /// export suites and the EXPORT1024 DES suites are left to Export. That is why OR-ing the
        /// two gives exactly Weak: 9 + 8 - 2 = 15, with the two 40-bit MD5 export suites counted in
        /// both. Only the four DES members are also in Sha1.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5AndSingleDes = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
                                                Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
                                                Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
                                                Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
