/*
 * Gathers the suites with finite-field Diffie-Hellman key exchange into one constant, whether
 * signed by DSS or RSA or anonymous. Elliptic-curve suites are kept apart in
 * EllipticCurveDiffieHellman.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Twenty-nine suites: twelve DHE_DSS, ten DHE_RSA and seven DH_anon. The DHE_DSS entries equal
    /// DssCertificate, and the DHE_RSA entries equal the DHE_RSA share of RsaCertificate. So
    /// DiffieHellman with both certificate groups cleared leaves just the seven DH_anon suites. The
    /// DH_anon entries are DES, 3DES, RC4 with MD5 and four AES CBC suites, with no GCM or ChaCha20
    /// form. Lines are not sorted by key exchange: DH_anon AES 256 comes before AES 128, and DSS
    /// and RSA SHA256 suites alternate.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite DiffieHellman =
        global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
    ;
}
