/*
 * Groups the AES suites whose key exchange is ECDHE, DHE_RSA or DH_anon into one constant, so a
 * suite setting can be masked by key exchange rather than by cipher alone.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Twenty-two suites: six each for ECDHE_ECDSA, ECDHE_RSA and DHE_RSA, in CBC and GCM forms,
    /// plus four CBC-only DH_anon suites. Static RSA and DHE_DSS AES suites are not members, so
    /// clearing this group from a setting still leaves RSA_WITH_AES_128_GCM_SHA256 and
    /// DHE_DSS_WITH_AES_128_CBC_SHA, for example. Compared with Aes, it drops the six static RSA
    /// suites and adds the four DH_anon ones.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite EphemeralAes =
        global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256
    ;
}
