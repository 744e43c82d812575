/*
 * Client-side encryptor that additionally accepts the client AEAD IV.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadClientEncryptor : IAeadEncryptor
    {
        void SetIv(ClientAeadIv clientIv);
    }
}
