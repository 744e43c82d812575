/*
 * Represents a value type with no fields, so it has exactly one value. Every equality, hash,
 * comparison and operator member returns a fixed result that treats all instances as equal.
 */
using System;
using System.Diagnostics;

namespace Rebex;

internal struct Unit : IEquatable<Unit>, IComparable<Unit>
{
    /// <summary>
    /// Returned by ToString for every instance.
    /// </summary>
    private const string Name = "Unit";

    public static readonly Unit Value;

    /// <summary>
    /// The same (only) value as <see cref="Value"/>.
    /// </summary>
    public static readonly Unit Default;

    [DebuggerStepThrough]
    
    public override int GetHashCode()
    {
        // Because all instances are equal, a constant hash stays consistent with Equals.
        return 0;
    }

    [DebuggerStepThrough]
    
    public override bool Equals(object obj)
    {
        // True for any boxed Unit, and false for null or any other type.
        return obj is Unit;
    }

    [DebuggerStepThrough]
    
    public bool Equals(Unit other)
    {
        return true;
    }

    [DebuggerStepThrough]
    
    public int CompareTo(Unit other)
    {
        // Every pair ties, so the operators below agree with this: <= and >= return true, while <
        // and > return false.
        return 0;
    }

    [DebuggerStepThrough]
    
    public override string ToString()
    {
        return Name;
    }

    [DebuggerStepThrough]
    
    public static bool operator ==(Unit lhs, Unit rhs)
    {
        return true;
    }

    [DebuggerStepThrough]
    
    public static bool operator !=(Unit lhs, Unit rhs)
    {
        return false;
    }

    [DebuggerStepThrough]
    
    public static bool operator >(Unit lhs, Unit rhs)
    {
        return false;
    }

    [DebuggerStepThrough]
    
    public static bool operator >=(Unit lhs, Unit rhs)
    {
        return true;
    }

    [DebuggerStepThrough]
    
    public static bool operator <(Unit lhs, Unit rhs)
    {
        return false;
    }

    [DebuggerStepThrough]
    
    public static bool operator <=(Unit lhs, Unit rhs)
    {
        return true;
    }

    [DebuggerStepThrough]
    
    static Unit()
    {
        // new Unit() gives the same value that Default already holds, because the struct has no
        // fields.
        Value = new Unit();
    }
}
