/*
 * Describes an asymmetric key by its name, algorithm id and key size.
 */
namespace tzguv;

using Rebex.Security.Cryptography;

internal interface IAsymmetricKeyInfo
{
    string Name { get; }

    AsymmetricKeyAlgorithmId Algorithm { get; }

    int KeySize { get; }
}
