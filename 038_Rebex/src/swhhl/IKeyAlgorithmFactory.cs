/*
 * Creates an IKeyAlgorithmInfo from no argument, from a PrivateKeyInfo or from a PublicKeyInfo.
 */
namespace swhhl {
    using System.Security.Cryptography;
    using Rebex.Security.Cryptography;
    using Rebex.Security.Cryptography.Pkcs;

    internal interface IKeyAlgorithmFactory {
        IKeyAlgorithmInfo Create();
        IKeyAlgorithmInfo Create(PrivateKeyInfo privateKey);
        IKeyAlgorithmInfo Create(PublicKeyInfo key);

    }
}
