/*
 * Read-only description of an asymmetric key: its algorithm name, Rebex algorithm identifier and
 * key size.
 */
namespace mgqci
{
    internal interface IAsymmetricKeyInfo
    {
        string AlgorithmName { get; }
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId { get; }
        int KeySize { get; }
    }
}
