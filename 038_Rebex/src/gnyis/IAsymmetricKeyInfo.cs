/*
 * Describes an asymmetric key by its algorithm name string, its Rebex algorithm id and its key
 * size.
 */
namespace gnyis;
internal interface IAsymmetricKeyInfo
{
    string AlgorithmName { get; }
    Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm { get; }
    int KeySize { get; }
}
