/*
 * Describes a key by name, asymmetric algorithm id and int size.
 */
using Rebex.Security.Cryptography;

namespace gejbz
{
    internal interface IKeyAlgorithmInfo
    {
        string Name { get; }

        AsymmetricKeyAlgorithmId Algorithm { get; }

        int KeySize { get; }
    }
}
