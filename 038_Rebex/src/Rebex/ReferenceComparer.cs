/*
 * Compares class instances by identity only, ignoring any overridden Equals or GetHashCode, so two
 * distinct but equal objects stay separate keys.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Rebex
{
    class ReferenceComparer<T> : IEqualityComparer<T>
        where T : class
    {
        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            // Gives the identity hash even when T overrides GetHashCode, matching ReferenceEquals
            // above.
            return RuntimeHelpers.GetHashCode(obj);
        }

        public static ReferenceComparer<T> Default = new ReferenceComparer<T>();
    }
}
