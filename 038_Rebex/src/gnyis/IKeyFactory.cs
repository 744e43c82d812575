/*
 * Produces key objects, either freshly generated or built from private or public key info.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gnyis
{
    internal interface IKeyFactory
    {
        yxonq Generate();

        yxonq FromPrivateKey(PrivateKeyInfo privateKey);

        yxonq FromPublicKey(PublicKeyInfo publicKey);
    }
}
