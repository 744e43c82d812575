/*
 * Creates TLS 1.3 record encryptors or gnaxi encryption contexts for a cipher suite and ksgbv
 * keys. IKeyedEncryptorFactory returns the same gnaxi context type, but builds it from pgioo keys.
 */
namespace snsrg
{
    using System;

    using Rebex.Net.Tls13;

    internal interface ITls13EncryptorFactory : zwhxa, IDisposable
    {
        ITls13RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ksgbv keys, wgure options);

        ITls13RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ksgbv keys);

        gnaxi CreateEncryptionContext(StandardCipherSuite cipherSuite, ksgbv keys, wgure options);

        gnaxi CreateEncryptionContext(StandardCipherSuite cipherSuite, ksgbv keys);
    }
}
