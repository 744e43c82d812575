/*
 * Names the ECDHE_ECDSA suites as one constant.
 */
namespace SecureChannel;

internal static partial class CipherSuiteGroups
{
    /// <summary>
    /// Nine suites: AES CBC with SHA, SHA256 or SHA384, AES-GCM, ChaCha20, 3DES and RC4. Together
    /// with the nine ECDHE_RSA suites they make up EllipticCurveDiffieHellman.
    /// </summary>
    public const global::Rebex.Net.TlsCipherSuite EcdsaCertificate =
        global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384
      | global::Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256
    ;
}
