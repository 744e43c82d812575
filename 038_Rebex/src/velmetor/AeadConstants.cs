/*
 * Shared limits for authenticated encryption: tag size from 8 to 16 bytes, 12-byte nonce, 16-byte
 * block, and the tag-failure message.
 */
namespace velmetor
{
	internal static class AeadConstants
	{
		public const int MinTagSize = 8;

		public const int MaxTagSize = 16;

		public const int NonceSize = 12;

		public const int BlockSize = 16;

		public const string TagMismatchMessage = "Authentication tag check failed.";
	}
}
