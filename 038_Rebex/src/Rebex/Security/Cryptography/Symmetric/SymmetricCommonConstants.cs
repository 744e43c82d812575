namespace Rebex.Security.Cryptography.Symmetric
{
	internal static class SymmetricCommonConstants
	{
		// NIST SP 800-38D specifies the size of authentication tag and nonce
		public const int AES_GCM_MIN_AUTH_TAG_SIZE_IN_BYTES = 8;
		/// <summary>
		/// A tag must be between 8 and 16 bytes, and the nonce is fixed at 12 bytes.
		/// </summary>
		public const int AES_GCM_MAX_AUTH_TAG_SIZE_IN_BYTES = 16;
		public const int AES_GCM_NONCE_LENGTH_IN_BYTES = 12;
		public const int AES_GCM_BLOCK_SIZE_IN_BYTES = 16;

		/// <summary>
		/// Intended to be embedded into exception messages, just to ease the error diagnostics.
		/// </summary>
		public const string AEAD_AUTH_TAG_MISMATCH_ERROR_MESSAGE = "Authentication tag check failed.";
	}
}
