/*
 * Describes an asymmetric key by algorithm name, AsymmetricKeyAlgorithmId value and integer key
 * size.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography;

namespace nfynz;

internal interface IAsymmetricKeyInfo
{
	string AlgorithmName { get; }

	AsymmetricKeyAlgorithmId AlgorithmId { get; }

	int KeySize { get; }
}
