/*
 * Describes a key by algorithm name, algorithm id and key size.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IKeyInfo
{
    string AlgorithmName { get; }
    AsymmetricKeyAlgorithmId Algorithm { get; }
    int KeySize { get; }
}
