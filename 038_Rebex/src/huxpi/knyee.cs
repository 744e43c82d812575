/*
 * Converts encoded public key bytes into a PublicKeyInfo through gonch, and back into bytes
 * through asrzw.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace huxpi
{
    internal interface knyee
    {
        PublicKeyInfo gonch(byte[] encodedPublicKey);
        byte[] asrzw(PublicKeyInfo publicKeyInfo);
    }
}
