/*
 * Minimal description of an asymmetric key: its name, algorithm id and key size.
 */
namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface IAsymmetricAlgorithm
	{
		string Name { get; }

		AsymmetricKeyAlgorithmId AlgorithmId { get; }

		int KeySize { get; }
	}
}
