/*
 * Creates client-side AEAD decryptors for a cipher suite and client key, optionally with transform
 * parameters, and reports cipher-suite details.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadClientDecryptorProvider : IAeadInformationProvider
    {
        IAeadClientDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey, AeadTransformParameters transformParameters);

        IAeadClientDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, ClientAeadKey clientKey);
    }
}
