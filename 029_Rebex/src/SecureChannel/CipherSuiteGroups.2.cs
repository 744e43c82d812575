/*
 * Names the suites that use SHA256 or SHA384 hashing, AES-GCM or ChaCha20-Poly1305 as one
 * constant, covering every key exchange except DH_anon.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Twenty-three suites: four static RSA, five each for ECDHE_ECDSA, ECDHE_RSA and DHE_RSA, and
    /// four DHE_DSS. All of Gcm and ChaCha20 lie inside it. The lines are not grouped by key
    /// exchange; the static RSA GCM pair, for example, comes after the ECDHE_RSA block. Removing
    /// the four DHE_DSS members gives Tls12OnlyWithoutDss, and the two lists are kept separately,
    /// so a change meant for both groups has to be made in both.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite Tls12Only =
        global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384
    ;
}
