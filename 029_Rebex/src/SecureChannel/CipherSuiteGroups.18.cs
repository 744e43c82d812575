/*
 * Names the MD5-MAC and single-DES suites as one constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Eight suites. The two 40-bit MD5 export suites also belong to Export, and this list joined
    /// with Export gives exactly the fifteen suites of Weak.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Md5OrSingleDes =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
    ;
}
