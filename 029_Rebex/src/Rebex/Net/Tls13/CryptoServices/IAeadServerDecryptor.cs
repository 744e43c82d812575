/*
 * Server-side decryptor that additionally accepts the server AEAD IV.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadServerDecryptor : IAeadDecryptor
    {
        void SetIv(ServerAeadIv serverIv);
    }
}
