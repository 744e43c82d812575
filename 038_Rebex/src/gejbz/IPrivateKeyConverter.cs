/*
 * Converts a peyhm key to PrivateKeyInfo and PrivateKeyInfo to a czmse, both with a password.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gejbz
{
    internal interface IPrivateKeyConverter
    {
        PrivateKeyInfo ToPrivateKeyInfo(peyhm key, string password);

        czmse FromPrivateKeyInfo(PrivateKeyInfo privateKey, string password);
    }
}
