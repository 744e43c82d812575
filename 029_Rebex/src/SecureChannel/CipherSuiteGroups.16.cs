namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Four 40-bit export suites: three static RSA and one DHE_DSS. Together with Export1024 this
    /// is not all of Export.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Export40 =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
    ;
}
