/*
 * Factory contract that yields a knxuu from no input, from a PrivateKeyInfo or from a
 * PublicKeyInfo.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace huxpi
{
    internal interface eelyw
    {
        knxuu uhcah();
        knxuu wnsrn(PrivateKeyInfo privateKeyInfo);
        knxuu yxziu(PublicKeyInfo publicKeyInfo);
    }
}
