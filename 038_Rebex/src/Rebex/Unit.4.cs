/*
 * Defines a type with one meaningful value: every Unit equals every other, hashes to 0, compares
 * as 0 and prints "Unit", and the comparison operators agree with that ordering.
 */
using System;
using System.Diagnostics;

namespace Rebex
{
    [DebuggerStepThrough]
    struct Unit : IEquatable<Unit>, IComparable<Unit>
    {
        private const string UnitText = "Unit";

        /// <summary>
        /// Left at its default, so any default(Unit) can be used in its place.
        /// </summary>
        public static readonly Unit Value;

        public override int GetHashCode() => 0;

        public override bool Equals(object obj) => obj is Unit;

        public bool Equals(Unit other) => true;

        public int CompareTo(Unit other) => 0;

        public override string ToString() => UnitText;

        public static bool operator ==(Unit lhs, Unit rhs) => true;

        public static bool operator !=(Unit lhs, Unit rhs) => false;

        public static bool operator >(Unit lhs, Unit rhs) => false;

        public static bool operator >=(Unit lhs, Unit rhs) => true;

        public static bool operator <(Unit lhs, Unit rhs) => false;

        public static bool operator <=(Unit lhs, Unit rhs) => true;
    }
}
