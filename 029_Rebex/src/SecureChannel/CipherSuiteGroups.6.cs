/*
 * Names the DHE_DSS suites as one constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Twelve suites, from 40-bit export up to AES-GCM, with no ChaCha20 member. The same twelve
    /// make up the DHE_DSS share of DiffieHellman. Four of them, the SHA256 and SHA384 ones, are
    /// what Tls12Only holds beyond Tls12OnlyWithoutDss.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite DssCertificate =
        global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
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
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
    ;
}
