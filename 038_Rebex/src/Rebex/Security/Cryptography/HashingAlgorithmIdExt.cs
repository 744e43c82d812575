namespace Rebex.Security.Cryptography
{
	// This class is used to make new elements of HashingAlgorithmId enum usable without actual declaration
	// so the changes to Common don't cause to a link conflict.

	internal static class HashingAlgorithmIdExt
	{
		// Common\Security\Cryptography\StateIdentifiers\HashingAlgorithmId.cs

		public const HashingAlgorithmId CRC32 = (HashingAlgorithmId)0x9;
	}
}
