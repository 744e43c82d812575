/*
 * Declares plain and flag enumerations whose members are named by position or by bit number.
 * Several flag enums also carry combined members whose values are sums of their single-bit
 * members, worked out below.
 */
using System;

namespace ntcst;

[Flags]
public enum ItemFlags : int
{
    None = 0,
    Bit0 = 1,
    Bit1 = 2,
    Bit2 = 4,
    /// <summary>
    /// LowMask 7 is Bit0|Bit1|Bit2, so value &amp; LowMask keeps only the lowest three bits.
    /// </summary>
    LowMask = 7,
    Bit3 = 8,
    Bit4 = 16,
    Bit5 = 32,
    Bit7 = 128,
    Bit8 = 256,
    Bit9 = 512,
    Bit10 = 1024,
    Bit11 = 2048,
    /// <summary>
    /// HighMask 3840 is 0xF00, that is 256+512+1024+2048, covering Bit8 through Bit11.
    /// </summary>
    HighMask = 3840,
    Bit15 = 32768,
    Bit14 = 16384,
    Bit28 = 268435456,
    Bit29 = 536870912,
    Bit30 = 1073741824,
    Bit27 = 134217728,
    /// <summary>
    /// Bit28Alias has the same value as Bit28: the two compare equal, and formatting that value
    /// prints only one of the two names.
    /// </summary>
    Bit28Alias = 268435456,
}

[Flags]
public enum NodeSelectionOptions : int
{
    None = 0,
    Bit1 = 2,
    Bit2 = 4,
    Bit3 = 8,
    /// <summary>
    /// All is -1, which sets every bit; it is the default options value taken by SelectNodes.
    /// </summary>
    All = -1,
}

public enum NodeCategory : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

public enum LevelKind : int
{
    /// <summary>
    /// LevelKind starts at 1 and has no member for 0, yet 0 is default(LevelKind) and the value of
    /// an unassigned field; the same holds for every other enum here that starts at 1.
    /// </summary>
    First = 1,
    Second = 2,
    Third = 3,
    Fourth = 4,
    Fifth = 5,
}

public enum BinaryChoice : int
{
    First = 0,
    Second = 1,
}

public enum ChoiceKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

internal enum ResultKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

public enum StatusCode : int
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
    Value4 = 4,
    Value5 = 5,
    Value6 = 6,
    /// <summary>
    /// No member has value 7; casting 7 still succeeds but yields an unnamed value.
    /// </summary>
    Value8 = 8,
    Value9 = 9,
    Value10 = 10,
}

public enum PriorityKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
    Fourth = 3,
}

internal enum StageKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

public enum PhaseKind : int
{
    First = 1,
    Second = 2,
    Third = 3,
}

public enum DirectionKind : int
{
    First = 1,
    Second = 2,
    Third = 3,
}

[Flags]
public enum AccessFlags : int
{
    None = 0,
    Bit0 = 1,
    Bit1 = 2,
    Bit2 = 4,
    All = 7,
}

public enum ToggleKind : int
{
    First = 0,
    Second = 1,
}

internal enum MessageKind : int
{
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
    Value4 = 4,
    Value5 = 5,
    Value6 = 6,
    Value7 = 7,
    Value8 = 8,
    Value9 = 9,
    Value10 = 10,
    Value11 = 11,
    Value12 = 12,
    Value13 = 13,
    Value14 = 14,
    Value15 = 15,
    Value16 = 16,
    Value17 = 17,
    Value18 = 18,
    Value19 = 19,
    Value20 = 20,
    Value21 = 21,
    Value22 = 22,
    Value23 = 23,
    Value24 = 24,
    Value25 = 25,
    Value26 = 26,
    Value27 = 27,
}

public enum SelectionKind : int
{
    First = 0,
    Second = 1,
}

[Flags]
internal enum OptionFlags : int
{
    Bit0 = 1,
    Bit1 = 2,
    Bit2 = 4,
    Bit5 = 32,
    Bit9 = 512,
    Bit10 = 1024,
    /// <summary>
    /// All 1575 is 1+2+4+32+512+1024, the sum of every other member.
    /// </summary>
    All = 1575,
}

public enum VariantKind : int
{
    First = 1,
    Second = 2,
}

public enum CategoryKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
    /// <summary>
    /// Fourth is 4, not 3, so the value 3 has no member.
    /// </summary>
    Fourth = 4,
}

internal enum EventKind : int
{
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
    Value4 = 4,
    Value5 = 5,
    Value6 = 6,
    Value7 = 7,
    Value8 = 8,
    Value9 = 9,
    Value10 = 10,
    Value11 = 11,
    Value12 = 12,
    Value13 = 13,
    Value14 = 14,
    Value15 = 15,
    Value16 = 16,
    Value17 = 17,
    Value18 = 18,
    Value19 = 19,
    Value20 = 20,
}

public enum ChainEngineKind : int
{
    Default = 0,
    Managed = 1,
    /// <summary>
    /// The second attribute argument is false, so code that references Native still builds, with a
    /// warning rather than an error.
    /// </summary>
    [Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
    Native = 2,
    /// <summary>
    /// Unspecified is -1, outside the 0 to 2 range of the other members.
    /// </summary>
    Unspecified = -1,
}

internal enum SideKind : int
{
    First = 0,
    Second = 1,
}

[Flags]
internal enum FeatureFlags : int
{
    Bit0 = 1,
    Bit1 = 2,
    Bit2 = 4,
    Bit3 = 8,
    Bit4 = 16,
    Bit5 = 32,
    Bit6 = 64,
    Bit7 = 128,
    Bit8 = 256,
    Bit9 = 512,
    Bit10 = 1024,
    Bit15 = 32768,
    /// <summary>
    /// Group1 33 = Bit0|Bit5; Group2 65 = Bit0|Bit6; Group3 97 = Bit0|Bit5|Bit6; Group4 193 =
    /// Bit0|Bit6|Bit7; Group5 1052 = Bit2|Bit3|Bit4|Bit10.
    /// </summary>
    Group1 = 33,
    Group2 = 65,
    Group3 = 97,
    Group4 = 193,
    Group5 = 1052,
}

[Flags]
public enum CapabilityFlags : int
{
    Bit0 = 1,
    Bit1 = 2,
    Bit4 = 16,
    Bit11 = 2048,
    Bit16 = 65536,
}

[Flags]
internal enum ModeFlags : int
{
    Bit0 = 1,
    Bit1 = 2,
    Bit2 = 4,
    Bit3 = 8,
    Bit4 = 16,
    Bit5 = 32,
    Bit6 = 64,
    /// <summary>
    /// Default 111 is 1+2+4+8+32+64, every single-bit member except Bit4 (16).
    /// </summary>
    Default = 111,
}

public enum OrderKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

public enum FormatKind : int
{
    First = 1,
    Second = 2,
    Third = 3,
    Fourth = 4,
}

internal enum StepKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

internal enum StateKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
    Fourth = 3,
}

/// <summary>
/// These values are powers of two, but the enum has no [Flags], so a combined value formats as a
/// number instead of as comma-separated names.
/// </summary>
public enum SupportKind : int
{
    Value1 = 1,
    Value2 = 2,
    Value4 = 4,
    Value8 = 8,
    Value16 = 16,
    Value32 = 32,
    Value64 = 64,
    Value128 = 128,
}

public enum ScopeKind : int
{
    First = 1,
    Second = 2,
    Third = 3,
}

public enum SeverityKind : int
{
    First = 1,
    Second = 2,
    Third = 3,
    Fourth = 4,
    Fifth = 5,
}

internal enum CodeKind : int
{
    Value0 = 0,
    Value1 = 1,
    Value3 = 3,
    Value4 = 4,
    Value5 = 5,
    Value6 = 6,
    Value15 = 15,
}

[Flags]
internal enum StatusFlags : int
{
    None = 0,
    Bit0 = 1,
    /// <summary>
    /// Bit 0 is named alone and together with bit 1 or bit 2, but neither bit 1 nor bit 2 has a
    /// member of its own.
    /// </summary>
    Bits0And1 = 3,
    Bits0And2 = 5,
}

public enum OrientationKind : int
{
    First = 0,
    Second = 1,
}

internal enum TransferKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

internal enum SourceKind : int
{
    First = 0,
    Second = 1,
    Third = 2,
}

[Flags]
public enum ExtensionFlags : long
{
    None = 0L,
}

[Flags]
public enum MarkFlags : int
{
    Bit0 = 1,
    Bit1 = 2,
}

public enum AlignmentKind : int
{
    Extended = 16,
    Default = 0,
}

[Flags]
public enum FeatureMask : long
{
    Bit0 = 1L,
    Bit1 = 2L,
    Bit2 = 4L,
    Bit3 = 8L,
}

[Flags]
public enum UsageFlags : int
{
    Bit0 = 1,
    Bit1 = 2,
    Both = 3,
}

internal enum RoleKind : int
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value4 = 4,
    Value6 = 6,
    Value7 = 7,
}

[Flags]
internal enum ProcessingFlags : int
{
    None = 0,
    Enabled = 1,
}
