/*
 * Creates client-side AEAD encryptors for a cipher suite and client key, optionally with transform
 * parameters, and reports cipher-suite details.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadClientEncryptorProvider : IAeadInformationProvider
    {
        IAeadClientEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters);

        IAeadClientEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey);
    }
}
