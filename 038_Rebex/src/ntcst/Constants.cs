/*
 * Groups fixed values: level bounds, extra values cast into existing flag and algorithm enums, and
 * sizes and a failure message for authenticated encryption.
 */
using Rebex.Security.Cryptography;

namespace ntcst;

internal static class LevelLimits
{
    /// <summary>
    /// MaxLevel is LevelCount minus one, the last index of a zero-based range of 16 entries.
    /// </summary>
    internal const int MaxLevel = 15;
    internal const int LevelCount = 16;
}

internal static class ExtraItemFlags
{
    /// <summary>
    /// ItemFlags has no named member for bit 16 or bit 17, so these two values are cast in from
    /// plain numbers.
    /// </summary>
    public const ItemFlags Bit16 = (ItemFlags)65536;
    public const ItemFlags Bit17 = (ItemFlags)131072;
}

internal static class ExtraAsymmetricAlgorithms
{
    public const AsymmetricKeyAlgorithmId First = (AsymmetricKeyAlgorithmId)9;
    public const AsymmetricKeyAlgorithmId Second = (AsymmetricKeyAlgorithmId)10;
}

internal static class ExtraSymmetricAlgorithms
{
    public const SymmetricKeyAlgorithmId First = (SymmetricKeyAlgorithmId)7;
}

internal static class AeadConstants
{
    public const int MinTagSize = 8;
    public const int MaxTagSize = 16;
    public const int NonceSize = 12;
    public const int TagSize = 16;
    public const string TagCheckFailedMessage = "Authentication tag check failed.";
}
