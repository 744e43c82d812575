/*
 * Declares a disposable factory that is keyed by a standard cipher suite and creates ciphers,
 * encryptors, decryptors and hashes for it. It also reports which suites it supports.
 */
using System;
using Rebex.Net.Tls13;
namespace dcaic {
    internal interface ICipherSuiteProvider : System.IDisposable {
        okvrd CreateCipher(Rebex.Net.Tls13.StandardCipherSuite suite);
        bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);
        fcyqf CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite);
        zsxpo CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite);
        rbloh CreateHash(Rebex.Net.Tls13.StandardCipherSuite suite);
        djcwl<Rebex.Net.Tls13.StandardCipherSuite> GetSupportedSuites();
    }
}
