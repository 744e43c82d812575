/*
 * Creates server-side AEAD encryptors for a cipher suite and server key, optionally with transform
 * parameters, and reports cipher-suite details.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadServerEncryptorProvider : IAeadInformationProvider
    {
        IAeadServerEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters);

        IAeadServerEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey);
    }
}
