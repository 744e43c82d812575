/*
 * Holds a HashingAlgorithmId value made by casting the integer 9.
 */
namespace blhug {
	internal static class HashingAlgorithmIds {
		public const Rebex.Security.Cryptography.HashingAlgorithmId Custom = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
	}
}
