/*
 * Declares public enums of integer codes and one resolver contract that takes xyzxo and bpicw and
 * returns trkuv.
 */
namespace qgyzs
{
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Values run 1 to 20. The default, 0, is unnamed.
    /// </summary>
    internal enum DataKind
    {
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
        Kind20 = 20
    }

    /// <summary>
    /// ValueMinus1 is negative, so ordering comparisons place it below Value0.
    /// </summary>
    public enum ResultKind
    {
        ValueMinus1 = -1,
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3
    }

    public enum LevelKind
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3
    }

    public enum FormatKind
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5
    }

    /// <summary>
    /// Size16 is declared first, yet default(AlignmentKind) is None, the zero member.
    /// </summary>
    public enum AlignmentKind
    {
        Size16 = 16,
        None = 0
    }

    public enum StageKind
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2
    }

    public enum CategoryKind
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5
    }

    /// <summary>
    /// The codes skip 4, so a cast of 4 gives an unnamed value.
    /// </summary>
    public enum VariantKind
    {
        ValueMinus1 = -1,
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value5 = 5,
        Value6 = 6
    }

    public interface IResolver
    {
        trkuv Resolve(xyzxo source, bpicw options);
    }
}
