/*
 * Factory helpers that pair LightList and LightEquatableList with their storage strategy types, so
 * callers need not spell out both type arguments. The Create*Unmanaged methods pass an initial
 * size, 8 by default, and the Create*Managed methods pass the caller's buffer with Static
 * ownership.
 */
#pragma warning disable CS1591 // disable warning about missing XML documentation comments

#region Using directives

using System;

using Rebex;

#endregion

namespace przdo
{
    internal static class LightStructUsage
    {
        /// <summary>
        /// Equals LightList.MinBlockSize, so the default request is the smallest block GrowInternal
        /// allocates anyway.
        /// </summary>
        private const int DefaultBlockSize = 8;

        public static LightEquatableList<T, LightEquatableList_Unmanaged<T>>
            CreateUnmanagedEquatable<T>(int initialSize = DefaultBlockSize)
            where T : IEquatable<T>
        {
            return new LightEquatableList<T, LightEquatableList_Unmanaged<T>>(initialSize);
        }

        public static LightEquatableList<T, LightEquatableList_Managed<T>>
            CreateManagedEquatable<T>(GrowableArray<T> items)
            where T : IEquatable<T>
        {
            return new LightEquatableList<T, LightEquatableList_Managed<T>>(items, MemoryOwnership.Static);
        }

        public static LightEquatableList<T, LightEquatableList_Managed<T>>
            CreateManagedEquatable<T>(Span<T> items)
            where T : IEquatable<T>
        {
            return new LightEquatableList<T, LightEquatableList_Managed<T>>(items, MemoryOwnership.Static);
        }

        public static LightList<T, LightList_Unmanaged<T>>
            CreateUnmanaged<T>(int initialSize = DefaultBlockSize)
        {
            return new LightList<T, LightList_Unmanaged<T>>(initialSize);
        }

        public static LightList<T, LightList_Managed<T>>
            CreateManaged<T>(GrowableArray<T> items)
        {
            // With Static ownership the list can't grow: Count starts at zero, and Add past the
            // buffer's length throws InvalidOperationException.
            return new LightList<T, LightList_Managed<T>>(items, MemoryOwnership.Static);
        }
    }
}
