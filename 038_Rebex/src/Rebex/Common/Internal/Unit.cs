/*
 * Defines a fieldless value type whose instances all act as one value: equality always holds,
 * ordering always reports equal, the hash is constant and the text is a fixed name.
 */
using System;

// ReSharper disable All
#pragma warning disable 162, 219, 414
namespace Rebex.Common.Internal
{
    [System.Diagnostics.DebuggerStepThrough]
    internal readonly struct Unit:IEquatable<Unit>, IComparable<Unit>
    {
        const string UnitName="Unit";
        /// <summary>
        /// Constant zero keeps hashing consistent with Equals, which treats all instances as equal.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return 0;
        }

        public override Boolean Equals(Object obj)
        {
            // True for any boxed instance, false for null or any other type.
            return obj is Unit;
        }

        public Boolean Equals(Unit other)
        {
            return true;
        }

        public Int32 CompareTo(Unit other)
        {
            return 0;
        }

        public override String ToString()
        {
            return UnitName;
        }

        public static readonly Unit Value=new Unit();

        public static Boolean operator ==(Unit lhs,Unit rhs)
        {
            return true;
        }

        public static Boolean operator !=(Unit lhs,Unit rhs)
        {
            return false;
        }

        /// <summary>
        /// Strict comparisons return false and non-strict ones true, matching CompareTo's zero.
        /// </summary>
        public static Boolean operator >(Unit lhs,Unit rhs)
        {
            return false;
        }

        public static Boolean operator >=(Unit lhs,Unit rhs)
        {
            return true;
        }

        public static Boolean operator <(Unit lhs,Unit rhs)
        {
            return false;
        }

        public static Boolean operator <=(Unit lhs,Unit rhs)
        {
            return true;
        }
    }
}
#pragma warning restore
