/*
 * Models a type with a single value: every Unit equals every other, hashes to zero and compares as
 * equal.
 */
using System;
using System.Diagnostics;

namespace Rebex;

[DebuggerStepThrough]
readonly struct Unit : IEquatable<Unit>, IComparable<Unit>
{
    private const String DisplayText = "Unit";
    /// <summary>
    /// The struct has no fields, so default is its only possible value.
    /// </summary>
    public static readonly Unit Value = default;
    public override Int32 GetHashCode() => 0;
    /// <summary>
    /// True for any boxed Unit; false for null or any other type.
    /// </summary>
    public override Boolean Equals(Object obj) => obj is Unit;
    public Boolean Equals(Unit other) => true;
    public Int32 CompareTo(Unit other) => 0;
    public override String ToString() => DisplayText;
    public static Boolean operator ==(Unit lhs, Unit rhs) => true;
    public static Boolean operator !=(Unit lhs, Unit rhs) => false;
    /// <summary>
    /// Matches CompareTo returning 0: strict comparisons are false and non-strict ones are true.
    /// </summary>
    public static Boolean operator >(Unit lhs, Unit rhs) => false;
    public static Boolean operator >=(Unit lhs, Unit rhs) => true;
    public static Boolean operator <(Unit lhs, Unit rhs) => false;
    public static Boolean operator <=(Unit lhs, Unit rhs) => true;
}
