/*
 * Collects the suites whose names end in plain SHA, which use a SHA-1 based MAC, into one
 * constant, so a setting can drop all of them with a single mask.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Thirty-three suites spanning RSA, DHE_DSS, DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon key
    /// exchange, with export, DES, 3DES, RC4 and AES ciphers. The MD5 suites and every SHA256 or
    /// SHA384 suite are left out. Clearing this group alone therefore still allows
    /// RSA_WITH_RC4_128_MD5, and it removes ECDHE_RSA_WITH_AES_128_CBC_SHA while
    /// ECDHE_RSA_WITH_AES_128_CBC_SHA256 stays. All six TripleDes suites and every AES suite ending
    /// in plain SHA are members, so this group overlaps Aes, EphemeralAes, Weak and the certificate
    /// groups.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Sha1Mac =
        global::Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA
    ;
}
