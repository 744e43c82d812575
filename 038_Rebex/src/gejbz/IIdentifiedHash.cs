/*
 * Hash that names its algorithm identifier and hashes a byte array.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gejbz
{
    internal interface IIdentifiedHash
    {
        AlgorithmIdentifier Algorithm { get; }

        byte[] ComputeHash(byte[] data);
    }
}
