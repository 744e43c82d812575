namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Five 40-bit export suites: three static RSA, one DHE_DSS and one DHE_RSA. Together with
    /// Export1024 this is all of Export.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Export40 =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
    ;
}
