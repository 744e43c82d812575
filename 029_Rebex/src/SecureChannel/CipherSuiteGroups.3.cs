namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Fifteen suites built on export, single-DES or RC4-with-MD5 ciphers. RSA_WITH_RC4_128_SHA
    /// and every 3DES suite sit outside it. Clearing only this group therefore still allows those.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Weak =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
    ;
}
