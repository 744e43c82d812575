/*
 * Fixed sizes for authenticated encryption: tags of 8 to 16 bytes, a 12-byte nonce, 16-byte
 * blocks, and the text reported on a failed tag check.
 */
namespace bovsh
{
	internal static class AeadConstants
	{
		public const int MinTagSize = 8;

		public const int MaxTagSize = 16;

		public const int NonceSize = 12;

		public const int BlockSize = 16;

		public const string TagCheckFailedMessage = "Authentication tag check failed.";
	}
}
