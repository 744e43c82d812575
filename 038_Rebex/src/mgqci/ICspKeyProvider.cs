/*
 * Supplies CryptoAPI CspParameters, an lwmal key, and an rtxem algorithm built with or without the
 * private key.
 */
using System.Security.Cryptography;

namespace mgqci
{
    internal interface ICspKeyProvider
    {
        CspParameters GetCspParameters();
        lwmal GetKey();
        rtxem CreateAlgorithm(bool includePrivateKey);
    }
}
