namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// All nine export-grade suites, both the 40-bit and the EXPORT1024 kinds. Export40 and
    /// Export1024 together make up this group.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Export =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
    ;
}
