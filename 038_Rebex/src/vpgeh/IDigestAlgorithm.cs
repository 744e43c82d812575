/*
 * Pairs a digest algorithm's identifier with a method that hashes a byte array.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace vpgeh
{
	internal interface IDigestAlgorithm
	{
		AlgorithmIdentifier Algorithm { get; }

		byte[] ComputeHash(byte[] value);
	}
}
