/*
 * Server-side encryptor that additionally accepts the server AEAD IV.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadServerEncryptor : IAeadEncryptor
    {
        void SetIv(ServerAeadIv serverIv);
    }
}
