/*
 * Names the SHA256, SHA384, GCM and ChaCha20 suites, leaving out the DHE_DSS ones, as one
 * constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Nineteen suites: five each for ECDHE_ECDSA, ECDHE_RSA and DHE_RSA, plus four static RSA. It
    /// equals Tls12Only minus its four DHE_DSS suites, so masking a setting with it keeps
    /// DHE_DSS_WITH_AES_128_GCM_SHA256 and the other three DHE_DSS SHA256 or SHA384 suites. The
    /// DH_anon SHA256 suites are in neither group.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Tls12OnlyWithoutDss =
        global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
    ;
}
