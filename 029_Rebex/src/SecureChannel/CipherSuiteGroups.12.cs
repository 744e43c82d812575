/*
 * Collects the AES-GCM suites into one constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Ten suites, one 128-bit SHA256 and one 256-bit SHA384 suite for each of ECDHE_ECDSA,
    /// ECDHE_RSA, RSA, DHE_RSA and DHE_DSS. All ten are also in Tls12Only, and ChaCha20 suites are
    /// not included.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Gcm =
        global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
    ;
}
