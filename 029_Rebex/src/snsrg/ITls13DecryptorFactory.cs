/*
 * Creates TLS 1.3 record decryptors or gtpmc decryption contexts for a cipher suite and ksgbv
 * keys. Each has an overload that leaves out the wgure options, in the same way as
 * ITls13EncryptorFactory.
 */
namespace snsrg
{
using System;

internal interface ITls13DecryptorFactory : zwhxa, IDisposable
{
ITls13RecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ksgbv keys, wgure options);

ITls13RecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ksgbv keys);

gtpmc CreateDecryptionContext(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ksgbv keys, wgure options);

gtpmc CreateDecryptionContext(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ksgbv keys);

}
}
