/*
 * Supplies IKeyAlgorithmInfo three ways: a default, or one read from a PrivateKeyInfo or a
 * PublicKeyInfo.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gejbz
{
    internal interface IKeyAlgorithmInfoProvider
    {
        IKeyAlgorithmInfo GetDefault();

        IKeyAlgorithmInfo FromPrivateKey(PrivateKeyInfo privateKey);

        IKeyAlgorithmInfo FromPublicKey(PublicKeyInfo publicKey);
    }
}
