/*
 * Client-side decryptor that additionally accepts the client AEAD IV.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadClientDecryptor : IAeadDecryptor
    {
        void SetIv(ClientAeadIv clientIv);
    }
}
