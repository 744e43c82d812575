/*
 * Creates keyed record encryptors or gnaxi encryption contexts for a cipher suite and pgioo keys.
 * Each has an overload that leaves out the wgure options.
 */
namespace snsrg
{
    using System;

    internal interface IKeyedEncryptorFactory : zwhxa, IDisposable
    {
        IKeyedRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, pgioo keys, wgure options);

        IKeyedRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, pgioo keys);

        gnaxi CreateEncryptionContext(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, pgioo keys, wgure options);

        gnaxi CreateEncryptionContext(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, pgioo keys);

    }
}
