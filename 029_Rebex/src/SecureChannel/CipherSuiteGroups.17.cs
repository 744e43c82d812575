/*
 * Names the four EXPORT1024 suites as one constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Two static RSA and two DHE_DSS suites, each using 56-bit DES or RC4; no DHE_RSA EXPORT1024
    /// suite is listed.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Export1024 =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
    ;
}
