/*
 * Names the six 3DES suites as one constant flag value of CipherSuiteGroups.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// One suite per key exchange, all using 3DES EDE CBC with SHA; every one of them is also in
    /// Sha1Mac.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite TripleDes =
        global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
    ;
}
