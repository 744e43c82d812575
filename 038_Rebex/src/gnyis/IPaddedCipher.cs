/*
 * Cipher over whole byte arrays, with Supports reporting whether given parameters are handled.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gnyis
{
    internal interface IPaddedCipher
    {
        bool Supports(hppqc parameters);

        byte[] Encrypt(byte[] data, hppqc parameters);

        byte[] Decrypt(byte[] data, hppqc parameters);
    }
}
