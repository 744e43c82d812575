using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Rebex.Utils
{
    /// <summary>
    /// Provides default implementation of equality comparison when a
    /// reference equality is desired (i.e. ==).
    /// </summary>
    /// <typeparam name="T">Object type</typeparam>
    internal class ReferenceComparer<T> : IEqualityComparer<T>
        where T : class
    {
        /// <summary>
        /// Gets singleton instance of <see cref="ReferenceComparer{T}"/>.
        /// </summary>
        public static ReferenceComparer<T> Default = new ReferenceComparer<T>();

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object of type <typeparamref name="T"/> to compare.</param>
        /// <param name="y">The second object of type <typeparamref name="T"/> to compare.</param>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(T x, T y)
        {
            // T is constrained only to class, so == here compares references, even if T overloads
            // the operator.
            return x == y; // reference equality
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> for which a hash code is to be returned.</param>
        /// <returns>A hash code for the specified object.</returns>
        /// <exception cref="ArgumentNullException">The type of obj is a reference type and obj is null.</exception>
        public int GetHashCode(T obj)
        {
            // This ignores any GetHashCode override, which keeps it consistent with the
            // reference-based Equals.
            return RuntimeHelpers.GetHashCode(obj); // using type's GetHashCode could lead to unexpected results
        }
    }
}
