/*
 * Converts between key data and PrivateKeyInfo, in both directions using a password.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gnyis
{
    internal interface IPrivateKeyCodec
    {
        PrivateKeyInfo Decode(leuqp data, string password);

        tqswt Encode(PrivateKeyInfo key, string password);
    }
}
