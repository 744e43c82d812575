namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Flag union of 24 AES suites with RSA, DHE_RSA and ECDHE key exchange, in CBC and GCM forms.
    /// DHE_DSS, DH_anon and ChaCha20 suites are not included, so masking a setting with this group
    /// leaves those untouched. The members are combined with bitwise OR, so listing one twice
    /// changes nothing. Only the order of set bits matters, not the order of the lines.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Aes =
        global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
    ;
}
