/*
 * Fixed byte sizes for tags, nonces and blocks in authenticated encryption, plus the text used
 * when a tag check fails.
 */
namespace xmsdr
{
    internal static class AeadConstants
    {
        public const int ShortTagSize = 8;
        public const int TagSize = 16;
        public const int NonceSize = 12;
        public const int BlockSize = 16;
        public const string TagMismatchMessage = "Authentication tag check failed.";
    }
}
