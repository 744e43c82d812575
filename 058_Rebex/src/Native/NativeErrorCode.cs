/*
 * Wraps a 32-bit unsigned error code in an immutable value type with value equality, so codes
 * compare by number. Signed and unsigned integers convert to and from it only explicitly, with the
 * bits reinterpreted, and static instances give named codes to compare against.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Native;

/// <summary>
/// Sequential layout with Size = 4 keeps the struct exactly as large as its single uint field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public readonly struct NativeErrorCode
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly uint _value;

    public static readonly NativeErrorCode Null = new NativeErrorCode(0);

    /// <summary>
    /// The unchecked cast of -1 yields 4294967295 (uint.MaxValue); Null and NoError both hold 0, so
    /// they compare equal.
    /// </summary>
    public static readonly NativeErrorCode Invalid = new NativeErrorCode(unchecked((uint)(-1)));
    public static readonly NativeErrorCode NoError = new NativeErrorCode(0);

    public static readonly NativeErrorCode Code5 = new NativeErrorCode(5);
    public static readonly NativeErrorCode Code1000 = new NativeErrorCode(1000);
    public static readonly NativeErrorCode Code1001 = new NativeErrorCode(1001);
    public static readonly NativeErrorCode Code3000 = new NativeErrorCode(3000);
    public static readonly NativeErrorCode Code2000 = new NativeErrorCode(2000);
    public static readonly NativeErrorCode Code17030 = new NativeErrorCode(17030);
    public static readonly NativeErrorCode Code259 = new NativeErrorCode(259);

    public NativeErrorCode(uint value)
    {
        _value = value;
    }

    /// <summary>
    /// In the default unchecked context a negative input is reinterpreted bitwise, so -1 gives the
    /// same code as Invalid.
    /// </summary>
    public NativeErrorCode(int value)
    {
        _value = (uint)value;
    }

    public uint Value => _value;

    public bool Equals(NativeErrorCode other)
    {
        return this.Value == other.Value;
    }

    public override bool Equals(object? obj)
    {
        return obj is NativeErrorCode other && this.Equals(other);
    }

    public override int GetHashCode()
    {
        // Casting to int reinterprets the bits, so equal codes always give equal hashes.
        return (int)this.Value;
    }

    public override string ToString()
    {
        return this.Value.ToString();
    }

    public static bool operator ==(NativeErrorCode left, NativeErrorCode right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(NativeErrorCode left, NativeErrorCode right)
    {
        return !(left == right);
    }

    public static explicit operator uint(NativeErrorCode self)
    {
        return self.Value;
    }

    public static explicit operator int(NativeErrorCode self)
    {
        return (int)self.Value;
    }

    public static explicit operator NativeErrorCode(uint value)
    {
        return new NativeErrorCode(value);
    }

    public static explicit operator NativeErrorCode(int value)
    {
        return new NativeErrorCode((uint)value);
    }
}
