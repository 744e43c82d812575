/*
 * Adds per-suite HMAC and key-derivation factories to the cipher-suite provider, each with an
 * explicit-secret form and a default form.
 */
namespace dcaic {
    internal interface ICryptoProvider : dcaic.ICipherSuiteProvider, System.IDisposable {
        vxdar CreateHmac(Rebex.Net.Tls13.StandardCipherSuite suite, xshdu hash, ltoti secret);
        vxdar CreateDefaultHmac(Rebex.Net.Tls13.StandardCipherSuite suite, xshdu hash);
        npqgh CreateKeyDerivation(Rebex.Net.Tls13.StandardCipherSuite suite, xshdu hash, ltoti secret);
        npqgh CreateDefaultKeyDerivation(Rebex.Net.Tls13.StandardCipherSuite suite, xshdu hash);
    }
}
