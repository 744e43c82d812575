/*
 * Declares a two-way conversion between raw bytes and PKCS private key info objects.
 */
using System.Runtime;
using Rebex.Security.Cryptography.Pkcs;

namespace pwpwv
{
    interface IPrivateKeyFormatter
    {

        // Methods
        PrivateKeyInfo DecodePrivateKey(byte[] data);
        byte[] EncodePrivateKey(PrivateKeyInfo privateKey);
    }

}
