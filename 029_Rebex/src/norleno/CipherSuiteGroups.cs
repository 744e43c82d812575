/*
 * Named sets of Rebex TLS cipher suites, each a compile-time constant built by OR-ing
 * TlsCipherSuite flags, so one value stands for many suites at once. The sets slice the same
 * suites several ways: by key exchange and certificate type, by bulk cipher, by SHA-1 MAC, and by
 * export, MD5 or single-DES use, plus two ready lists named Secure and Tls12Only. They overlap
 * freely, so a caller builds a policy by OR-ing sets together and removing others with & ~. For
 * example, Weak equals Export | Md5OrSingleDes: 9 plus 8 suites, less the 2 export MD5 suites they
 * share, gives 15. There is no state and no call order, only constant values.
 */
namespace norleno
{
    /// <summary>
    /// Holds only const fields, so there is nothing to initialize and no shared mutable state. The
    /// compiler writes each value into the code that uses it, so an edited set takes effect only
    /// once those callers are rebuilt. Each field is a plain bitwise union, so listing a suite
    /// twice changes nothing and the order of a list has no meaning. To test whether a single suite
    /// s is in a set, check (set &amp; s) != 0. To take a set out of a policy p, use p &amp; ~set,
    /// which also removes any suites that set shares with other sets.
    /// </summary>
    internal static class CipherSuiteGroups
    {
        /// <summary>
        /// Twenty-seven suites: every AES and ChaCha20-Poly1305 suite here whose name starts RSA_,
        /// DHE_RSA_, ECDHE_RSA_ or ECDHE_ECDSA_. It has no DHE_DSS_ or DH_anon member and nothing
        /// from TripleDes, Export, Weak or Md5OrSingleDes. Traced against the other sets, it equals
        /// Aes | ChaCha20Poly1305 with the six DHE_DSS_ AES suites and the four DH_anon AES suites
        /// removed: 34 + 3 - 10 = 27. Eight of its members are AES CBC suites ending in _SHA and so
        /// also sit in Sha1Mac. Secure &amp; ~Sha1Mac leaves 19, the same 19 suites as Tls12Only
        /// &amp; ~DssCertificate.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Secure = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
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

        /// <summary>
        /// Twenty-three suites, each named with a SHA256 or SHA384 ending. They are the ten AesGcm
        /// suites, all three ChaCha20Poly1305 suites, and ten AES CBC suites for RSA_, DHE_DSS_,
        /// DHE_RSA_, ECDHE_RSA_ and ECDHE_ECDSA_. Compared with Secure it drops the eight AES CBC
        /// suites ending in _SHA and adds four DHE_DSS_ suites, two CBC SHA256 and two GCM: 27 - 8
        /// + 4 = 23. The two DH_anon AES CBC SHA256 suites are not members, though their names end
        /// in SHA256; they appear in Aes and DiffieHellman. No member is in Sha1Mac, Weak or
        /// TripleDes.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Tls12Only = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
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
        /// Suites using MD5, 40- or 56-bit export ciphers or single DES, the two such DH_anon suites
        /// included. It leaves out RC4_128_SHA and 3DES suites, so removing only this set still
        /// allows those. LegacyRsaAndAnonymous holds them for the RSA and DH_anon families. The
        /// DH_anon AES suites stay too; DiffieHellman holds every anonymous suite.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Weak = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Twelve suites: the nine whose names start RSA_ and that use no AES (RC4, RC2, DES, 3DES
        /// and the export variants), plus the three DH_anon suites that use no AES. Nine of the
        /// twelve are also in Weak. The other three, RSA_WITH_RC4_128_SHA,
        /// RSA_WITH_3DES_EDE_CBC_SHA and DH_anon_WITH_3DES_EDE_CBC_SHA, are what this set adds when
        /// OR-ed with Weak before removal. Weak's four DHE_DSS_ and two DHE_RSA_ members are not
        /// here, so p &amp; ~LegacyRsaAndAnonymous on its own keeps those six. Its RSA_ members are
        /// a subset of RsaCertificate, and its DH_anon members a subset of DiffieHellman.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymous = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Thirty-four suites: every suite here whose name starts RSA_, DHE_RSA_ or ECDHE_RSA_,
        /// from 40-bit export suites up to GCM and ChaCha20-Poly1305. It is not a list of preferred
        /// suites: it holds six of Export's nine members and nine of Weak's fifteen. To keep only
        /// the RSA-signed part of Secure, intersect the two: Secure &amp; RsaCertificate gives 20,
        /// which is Secure's 27 less its seven ECDHE_ECDSA_ suites. Its nine ECDHE_RSA_ members are
        /// exactly EllipticCurveDiffieHellman &amp; ~EcdsaCertificate. Its ten DHE_RSA_ members are
        /// the DHE_RSA_ part of DiffieHellman, and the remaining fifteen start RSA_.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RsaCertificate = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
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
        /// Twelve suites, every DHE_DSS_ suite named here, from the export DES40 suite up to the
        /// two GCM suites; no ChaCha20-Poly1305 suite is a member. None of them is in Secure. Four
        /// of them, the two AES CBC SHA256 suites and the two GCM suites, are in Tls12Only, so
        /// Tls12Only &amp; ~DssCertificate leaves 19. Four members are in Weak, eight in Sha1Mac,
        /// six in Aes and one in TripleDes. The whole set sits inside DiffieHellman, so
        /// DiffieHellman &amp; ~DssCertificate leaves the ten DHE_RSA_ suites and the seven DH_anon
        /// suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DssCertificate = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
        /// Twenty-nine suites using a finite-field Diffie-Hellman exchange: all twelve
        /// DssCertificate suites, the ten DHE_RSA_ suites of RsaCertificate, and all seven DH_anon
        /// suites named here, the AES ones included. No ECDHE suite is a member, so removing this
        /// set leaves EllipticCurveDiffieHellman untouched. Removing it from Secure takes out the
        /// seven DHE_RSA_ AES and ChaCha20 suites, leaving 27 - 7 = 20. It is the only set here
        /// that holds the four DH_anon AES suites together with the other three anonymous ones, so
        /// p &amp; ~DiffieHellman clears all seven in one step.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite DiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
        /// Nine suites, every ECDHE_ECDSA_ suite named here: four AES CBC, two AES GCM, one
        /// ChaCha20-Poly1305, one 3DES and one RC4_128_SHA. Seven of them are in Secure, all except
        /// the 3DES and RC4 suites. So Secure &amp; EcdsaCertificate gives 7, and Secure &amp;
        /// ~EcdsaCertificate gives the 20 that also equal Secure &amp; RsaCertificate. The set lies
        /// wholly inside EllipticCurveDiffieHellman. It shares no member with RsaCertificate or
        /// DssCertificate, and the union of those three certificate sets is every suite named here
        /// except the seven DH_anon ones.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EcdsaCertificate = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Eighteen suites: the nine ECDHE_RSA_ suites plus the nine of EcdsaCertificate. The same
        /// line-up of ciphers appears for each signature type: two AES CBC ending in _SHA, two AES
        /// CBC with SHA256 or SHA384, two AES GCM, one ChaCha20-Poly1305, one 3DES and one
        /// RC4_128_SHA. Fourteen members are in Secure; the other four are the two 3DES and two RC4
        /// suites. No member is in Weak or Export, so removing Weak leaves those four in place.
        /// Sha1Mac covers all four of them, while TripleDes covers only the two 3DES suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite EllipticCurveDiffieHellman = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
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
        /// Six suites, one 3DES_EDE_CBC_SHA suite for each key exchange named here: RSA_, DHE_DSS_,
        /// DHE_RSA_, ECDHE_RSA_, ECDHE_ECDSA_ and DH_anon. All six end in _SHA and are in Sha1Mac;
        /// none is in Weak, Export, Secure or Tls12Only. LegacyRsaAndAnonymous holds only two of
        /// them, the RSA_ one and the DH_anon one. p &amp; ~(Weak | TripleDes) drops every 3DES
        /// suite together with Weak's fifteen. Because the two sets share nothing, that removes 15
        /// + 6 = 21 distinct suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

        /// <summary>
        /// Thirty-four suites using AES in CBC or GCM mode. They span RSA_, DHE_DSS_, DHE_RSA_,
        /// ECDHE_RSA_ and ECDHE_ECDSA_, plus the four DH_anon AES suites; ChaCha20-Poly1305 suites
        /// are not members. Every AesGcm suite is inside it, so Aes &amp; ~AesGcm leaves the 24 CBC
        /// suites. Secure's AES members are the 24 members here whose names start with neither
        /// DHE_DSS_ nor DH_anon. Twelve members end in _SHA and also sit in Sha1Mac. Neither Weak
        /// nor TripleDes shares a member with this set.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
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
        /// Ten AES-GCM suites, a 128-bit one and a 256-bit one for each of RSA_, DHE_RSA_,
        /// DHE_DSS_, ECDHE_ECDSA_ and ECDHE_RSA_. In each pair the 128-bit suite ends in SHA256 and
        /// the 256-bit suite in SHA384, and no DH_anon suite is a member. All ten are in Aes and in
        /// Tls12Only. Eight are in Secure, all but the two DHE_DSS_ ones, and none is in Sha1Mac.
        /// AesGcm | ChaCha20Poly1305 gives 13 suites, the members of Tls12Only that are not CBC
        /// suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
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
        /// Three ChaCha20-Poly1305 suites, for ECDHE_RSA_, ECDHE_ECDSA_ and DHE_RSA_; no DHE_DSS_
        /// or DH_anon variant is a member. All three are in Secure and Tls12Only but in neither Aes
        /// nor AesGcm, so a policy built from Aes alone has none of them unless they are OR-ed in.
        /// Two fall under EllipticCurveDiffieHellman and one under DiffieHellman, so removing
        /// either set also removes its share of these. Two are in RsaCertificate and one is in
        /// EcdsaCertificate.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20Poly1305 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
                                                                | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
                                                                | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Every export suite, nine in all. Export40Bit holds five and Export56Bit four, and their
        /// union is this set.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Thirty-three suites, every suite named here whose name ends in _SHA rather than _MD5,
        /// _SHA256 or _SHA384. By key exchange that is eight RSA_, eight DHE_DSS_, five DHE_RSA_,
        /// four ECDHE_RSA_, four ECDHE_ECDSA_ and four DH_anon. It reaches wide: it contains all
        /// six TripleDes suites, seven of Export's nine (not the two RSA_ export MD5 suites) and
        /// eight of Secure's suites. Secure &amp; ~Sha1Mac leaves 19, and Weak &amp; ~Sha1Mac
        /// leaves Weak's four MD5 suites. Md5OrSingleDes shares its four single-DES suites with
        /// this set.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Mac = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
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
        /// Export suites named with a 40-bit cipher, DHE_RSA_EXPORT_WITH_DES40_CBC_SHA included.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40Bit = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// EXPORT1024 suites with 56-bit DES or RC4, RSA and DHE_DSS only. Together with
        /// Export40Bit this is all nine of Export's members.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export56Bit = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;

        /// <summary>
        /// Eight suites. Four are named with an MD5 MAC: RSA_EXPORT_WITH_RC4_40_MD5,
        /// RSA_WITH_RC4_128_MD5, RSA_EXPORT_WITH_RC2_CBC_40_MD5 and DH_anon_WITH_RC4_128_MD5. The
        /// other four are the non-export DES_CBC_SHA suites for RSA_, DHE_DSS_, DHE_RSA_ and
        /// DH_anon. The EXPORT1024 DES suites are not members; they belong to Export56Bit. The two
        /// RSA_ export MD5 suites are also in Export, so Export | Md5OrSingleDes counts 9 + 8 - 2 =
        /// 15, exactly Weak's members. Every member here is in Weak, and Weak &amp; ~Md5OrSingleDes
        /// leaves the seven export suites without MD5.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5OrSingleDes = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
                                                                | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
                                                                | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
                                                                | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
                                                                | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
                                                                | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
