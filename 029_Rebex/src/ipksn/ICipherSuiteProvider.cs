using System;
using Rebex.Net.Tls13;
namespace ipksn {
/// <summary>
/// Checks and builds cipher suites separately for the client and server roles; only the client side
/// takes a signing key size limit.
/// </summary>
internal interface ICipherSuiteProvider : blxfa, IDisposable {
    /// <summary>
    /// Returns a value indicating whether the given cipher suite is a supported cipher suite.
    /// </summary>
    /// <param name="cipherSuite">Cipher suite to check.</param>
    /// <param name="useDeterministicEcdsa">True if the deterministic (RFC6979-based) variant of ECDSA is to be used; false if the standard variant of ECDSA is to be used.</param>
    /// <param name="maxSignatureKeyBits">Maximum key bit width of external signing key, or 0 if unlimited. Only relevant for client auth.</param>
    /// <returns>True if the given cipher suite is supported, false otherwise.</returns>
    cfbdm CheckClientCipherSuite(StandardCipherSuite cipherSuite, gepyw useDeterministicEcdsa, dmyah maxSignatureKeyBits);
    /// <summary>
    /// Returns a value indicating whether the given cipher suite is a supported cipher suite.
    /// </summary>
    /// <param name="cipherSuite">Cipher suite to check.</param>
    /// <param name="useDeterministicEcdsa">True if the deterministic (RFC6979-based) variant of ECDSA is to be used; false if the standard variant of ECDSA is to be used.</param>
    /// <returns>True if the given cipher suite is supported, false otherwise.</returns>
    cfbdm CheckServerCipherSuite(StandardCipherSuite cipherSuite, gepyw useDeterministicEcdsa);
    /// <summary>
    /// Performs cipher suite initialization, which includes:
    /// - resolving the key exchange mechanism, 
    /// - resolving the cipher algorithm
    /// - selecting key exchange signature authentication algorithm based on provided key
    /// <br />
    /// null should be returned for cipher suite instances not needing initialization.
    /// </summary>
    /// <param name="cipherSuite">Cipher suite identifier.</param>
    /// <param name="useDeterministicEcdsa">True if the deterministic (RFC6979-based) variant of ECDSA is to be used; false if the standard variant of ECDSA is to be used.</param>
    /// <param name="maxSignatureKeyBits">Maximum key bit width of external signing key, or 0 if unlimited. Only relevant for client auth.</param>
    /// <returns>A cipher suite intended for client or null.</returns>
    srmkd CreateClientCipherSuite(StandardCipherSuite cipherSuite, gepyw useDeterministicEcdsa, dmyah maxSignatureKeyBits);
    /// <summary>
    /// Performs cipher suite initialization, which includes:
    /// - resolving the key exchange mechanism, 
    /// - resolving the cipher algorithm
    /// <br />
    /// null should be returned for cipher suite instances not needing initialization.
    /// </summary>
    /// <param name="cipherSuite">Cipher suite identifier.</param>
    /// <param name="useDeterministicEcdsa">True if the deterministic (RFC6979-based) variant of ECDSA is to be used; false if the standard variant of ECDSA is to be used.</param>
    /// <returns>A cipher suite intended for server or null.</returns>
    srmkd CreateServerCipherSuite(StandardCipherSuite cipherSuite, gepyw useDeterministicEcdsa);
}
}
