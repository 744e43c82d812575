/*
 * Wraps a 32-bit unsigned exit status in a value type with value equality, hashing, explicit int
 * and uint conversions, and named static codes.
 */
using System.Runtime.InteropServices;

namespace ServerRuntime;

/// <summary>
/// Sequential layout with Size 4 keeps the struct as wide as its single uint.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public readonly struct ExitCode
{
    public ExitCode(uint value) => Value = value;

    /// <summary>
    /// A negative int keeps its bit pattern in an unchecked context, so -1 is stored as 4294967295.
    /// </summary>
    public ExitCode(int value) => Value = (uint)value;

    public uint Value { get; }

    public bool Equals(ExitCode other) => Value == other.Value;

    public override int GetHashCode() => (int)Value;

    public override string ToString() => Value.ToString();

    public static bool operator ==(ExitCode left, ExitCode right) => left.Equals(right);

    public static bool operator !=(ExitCode left, ExitCode right) => !(left == right);

    public static explicit operator uint(ExitCode code) => code.Value;

    /// <summary>
    /// Reverses the int constructor's cast, so 4294967295 comes back as -1.
    /// </summary>
    public static explicit operator int(ExitCode code) => (int)code.Value;

    public static explicit operator ExitCode(uint code) => new ExitCode(code);

    public static explicit operator ExitCode(int code) => new ExitCode((uint)code);

    /// <summary>
    /// Default and Ok both hold 0, so they compare equal with ==.
    /// </summary>
    public static readonly ExitCode Default = new ExitCode(0);
    public static readonly ExitCode Failure = new ExitCode(-1);
    public static readonly ExitCode Ok = new ExitCode(0);
    public static readonly ExitCode AccessDenied = new ExitCode(5);
    public static readonly ExitCode Code1000 = new ExitCode(1000);
    public static readonly ExitCode Code1001 = new ExitCode(1001);
    public static readonly ExitCode Code3000 = new ExitCode(3000);
    public static readonly ExitCode Code2000 = new ExitCode(2000);
    public static readonly ExitCode Code17030 = new ExitCode(17030);
    public static readonly ExitCode StillActive = new ExitCode(259);
}
