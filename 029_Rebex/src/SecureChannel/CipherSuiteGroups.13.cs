/*
 * Collects the ChaCha20-Poly1305 suites into one constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Three suites: ECDHE_ECDSA, ECDHE_RSA and DHE_RSA. No DHE_DSS or DH_anon variant is listed.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite ChaCha20 =
        global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256
      | global::Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256
    ;
}
