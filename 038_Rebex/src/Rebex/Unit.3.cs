/*
 * Defines a value type with a single distinct value: it has no instance fields, so every instance,
 * including the default and Value, equals every other, hashes to zero and compares as tied.
 * Equality, comparison and the operators all agree with that.
 */
namespace Rebex
{
    [System.Diagnostics.DebuggerStepThrough]
    internal struct Unit : System.IEquatable<Rebex.Unit>, System.IComparable<Rebex.Unit>
    {
        private const string UnitName = "Unit";

        /// <summary>
        /// Never assigned, so it holds the default instance, which is indistinguishable from any
        /// other Unit.
        /// </summary>
        public static readonly Rebex.Unit Value;

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Any boxed Unit counts as equal; null or any other type gives false.
            return obj is Rebex.Unit;
        }

        public bool Equals(Rebex.Unit other)
        {
            return true;
        }

        public int CompareTo(Rebex.Unit other)
        {
            return 0;
        }

        public override string ToString()
        {
            return Rebex.Unit.UnitName;
        }

        public static bool operator ==(Rebex.Unit lhs, Rebex.Unit rhs)
        {
            return true;
        }

        public static bool operator !=(Rebex.Unit lhs, Rebex.Unit rhs)
        {
            return false;
        }

        /// <summary>
        /// Strict operators return false and the inclusive ones true, matching CompareTo's 0 for
        /// every pair.
        /// </summary>
        public static bool operator >(Rebex.Unit lhs, Rebex.Unit rhs)
        {
            return false;
        }

        public static bool operator >=(Rebex.Unit lhs, Rebex.Unit rhs)
        {
            return true;
        }

        public static bool operator <(Rebex.Unit lhs, Rebex.Unit rhs)
        {
            return false;
        }

        public static bool operator <=(Rebex.Unit lhs, Rebex.Unit rhs)
        {
            return true;
        }
    }
}
