/*
 * Exposes a key from a CryptoAPI container as CspParameters and as public or private key info.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace gejbz
{
    internal interface ICspKeyContainer
    {
        CspParameters GetCspParameters();

        PublicKeyInfo GetPublicKeyInfo();

        PrivateKeyInfo GetPrivateKeyInfo(bool silent);
    }
}
