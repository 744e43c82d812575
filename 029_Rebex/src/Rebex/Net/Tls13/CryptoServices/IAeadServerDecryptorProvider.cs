/*
 * Creates server-side AEAD decryptors for a cipher suite and server key, optionally with transform
 * parameters, and reports cipher-suite details.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadServerDecryptorProvider : IAeadInformationProvider
    {
        IAeadServerDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey, AeadTransformParameters transformParameters);

        IAeadServerDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ServerAeadKey serverKey);
    }
}
