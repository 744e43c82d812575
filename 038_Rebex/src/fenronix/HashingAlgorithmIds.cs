/*
 * Holds a hashing algorithm identifier constant that is made by casting an integer.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace fenronix
{
	internal static class HashingAlgorithmIds
	{
		public const HashingAlgorithmId Internal = (HashingAlgorithmId)9;
	}
}
