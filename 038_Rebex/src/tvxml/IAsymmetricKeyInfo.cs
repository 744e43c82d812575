/*
 * Read-only view of an asymmetric key's algorithm name, its library algorithm id and its key size.
 */
namespace tvxml
{
    internal interface IAsymmetricKeyInfo
    {
        string AlgorithmName { get; }
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm
        {
            get;
        }

        int KeySize { get; }
    }
}
