/*
 * Pairs an algorithm identifier with a byte-array transform.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gnyis
{
    internal interface IAlgorithmTransform
    {
        AlgorithmIdentifier Algorithm { get; }

        byte[] Transform(byte[] data);
    }

}
