/*
 * Authenticated-encryption limits: tag size from 8 to 16, nonce size 12, block size 16, and the
 * message used when the tag check fails.
 */
namespace tzguv;

internal static class AeadConstants
{
    public const int MinTagSize = 8;
    public const int MaxTagSize = 16;
    public const int NonceSize = 12;
    public const int BlockSize = 16;
    public const string TagMismatchMessage = "Authentication tag check failed.";
}
