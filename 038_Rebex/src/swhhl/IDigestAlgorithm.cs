/*
 * Pairs an algorithm identifier with a ComputeHash method over byte arrays.
 */
namespace swhhl {
    internal interface IDigestAlgorithm {
        Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm {
            get;
        }

        byte[] ComputeHash(byte[] data);

    }
}
