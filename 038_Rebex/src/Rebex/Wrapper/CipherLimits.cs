/*
 * Two internal integer constants; MaxBlockIndex (15) is one less than BlockSize (16).
 */
namespace Rebex.Wrapper;

internal static class CipherLimits
{
    internal const int MaxBlockIndex = 15;
    internal const int BlockSize = 16;
}
