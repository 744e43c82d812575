/*
 * Names the non-AES static RSA suites and the non-AES DH_anon suites as one constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Twelve suites: nine static RSA, covering export, DES, RC4 and 3DES, and three DH_anon. The
    /// nine RSA suites are exactly the non-AES static RSA members of RsaCertificate. The DH_anon
    /// AES suites are not included.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymous =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5
    ;
}
