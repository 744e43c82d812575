/*
 * Read-only description of an asymmetric key: its name, algorithm identifier and key size.
 */
namespace swhhl {
    using Rebex.Security.Cryptography;

    internal interface IKeyAlgorithmInfo {
        string AlgorithmName {
            get;
        }
        AsymmetricKeyAlgorithmId Algorithm {
            get;
        }
        int KeySize {
            get;
        }
    }
}
