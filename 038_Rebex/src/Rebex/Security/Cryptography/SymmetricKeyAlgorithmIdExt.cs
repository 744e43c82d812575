namespace Rebex.Security.Cryptography
{
	// This class is used to make new elements of SymmetricKeyAlgorithmId enum usable without actual declaration
	// so the changes to Common don't cause to a link conflict.

	internal static class SymmetricKeyAlgorithmIdExt
	{
		/// <summary>
		/// The value is cast into the enum without a declared member, so it must not be reused by
		/// any member added to SymmetricKeyAlgorithmId.
		/// </summary>
		public const SymmetricKeyAlgorithmId ChaCha20Poly1305 = (SymmetricKeyAlgorithmId)0x7;
	}
}
