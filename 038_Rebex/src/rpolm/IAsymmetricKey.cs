/*
 * Exposes an asymmetric key's algorithm name, algorithm identifier and key size.
 */
namespace rpolm
{
	internal interface IAsymmetricKey
	{
		string AlgorithmName { get; }
		Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm { get; }
		int KeySize { get; }
	}
}
