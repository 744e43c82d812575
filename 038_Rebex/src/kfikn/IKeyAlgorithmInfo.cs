/*
 * Describes a key by its name, asymmetric algorithm identifier and key size.
 */
using Rebex.Security.Cryptography;
using Rebex;

namespace kfikn
{
	internal interface IKeyAlgorithmInfo
	{
		string Name { get; }
		Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId { get; }
		int KeySize { get; }
	}
}
