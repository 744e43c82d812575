/*
 * Holds one constant: the hashing algorithm identifier used as the default.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Core
{
	internal static class HashingDefaults
	{
		/// <summary>
		/// Cast from a raw number rather than named through an enum member.
		/// </summary>
		public const HashingAlgorithmId DefaultAlgorithm = (HashingAlgorithmId)9;
	}
}
