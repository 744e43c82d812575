using System;
using System.Diagnostics;

namespace Common
{
        // Unified definitions for a void type emulator. It should be used for
        // cases when an empty type is required, e.g. for structures passed to
        // generic methods.

        [DebuggerStepThrough]

        internal struct VoidType : IEquatable<VoidType>, IComparable<VoidType>
        {
                // Singleton instance of VoidType. Since it contains no members, it is
                // equal to default(VoidType).

                public static readonly VoidType Value;

                // All instances of VoidType are equal; therefore, we can compare
                // them easily.

                public override int GetHashCode()
                {
                        // Every instance must hash alike because every instance is equal; a
                        // constant keeps dictionaries and sets consistent with Equals.
                        return 0;
                }

                public override bool Equals(object obj)
                {
                        // Any boxed VoidType matches, including one made by new VoidType(); null
                        // or any other type gives false.
                        return(obj is VoidType);
                }

                public bool Equals(VoidType other)
                {
                        return(true);
                }

                public int CompareTo(VoidType other)
                {
                        // Zero agrees with Equals, so a sort treats all elements as ties.
                        return(0);
                }

                private const string TextName = "Unit";

                public override string ToString()
                {
                        return(TextName);
                }

                // Comparisons are easy and short-circuited:

                public static bool operator ==(VoidType lhs, VoidType rhs)
                {
                        return(true);
                }

                public static bool operator !=(VoidType lhs, VoidType rhs)
                {
                        return(false);
                }

                /// <summary>
                /// Strict comparisons are always false and inclusive ones always true, matching
                /// CompareTo returning zero.
                /// </summary>
                public static bool operator >(VoidType lhs, VoidType rhs)
                {
                        return(false);
                }

                public static bool operator >=(VoidType lhs, VoidType rhs)
                {
                        return(true);
                }

                public static bool operator <(VoidType lhs, VoidType rhs)
                {
                        return(false);
                }

                public static bool operator <=(VoidType lhs, VoidType rhs)
                {
                        return(true);
                }
        }
}
