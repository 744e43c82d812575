/*
 * Gathers every suite that uses RSA, either for key exchange or to sign the ephemeral key, into
 * one constant, so one mask can enable or drop all suites that need an RSA server certificate.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Thirty-four suites: fifteen static RSA, ten DHE_RSA and nine ECDHE_RSA, ranging from 40-bit
    /// export ciphers to GCM and ChaCha20. The DHE_RSA members are exactly those in DiffieHellman,
    /// and the ECDHE_RSA members are exactly those in EllipticCurveDiffieHellman. So ANDing
    /// RsaCertificate with DiffieHellman yields the ten DHE_RSA suites. Its nine non-AES static RSA
    /// entries are also the RSA entries of LegacyRsaAndAnonymous. No DSS, ECDSA or DH_anon suite
    /// appears here.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite RsaCertificate =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
    ;
}
