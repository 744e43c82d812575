using System.Diagnostics.CodeAnalysis;

namespace Rebex.Utils
{
    /// <summary>
    /// Provides easier access for instantiating LightList classes providing versions with and without
    /// explicit specification of generic parameters. 
    /// </summary>
    /// <remarks>
    /// This factory cannot be used as a generic type serving for instantiating of possibile instances
    /// because the null struct which is used for instantiation of LightList with NullStorage allocator 
    /// must be specified on method level as a generic param. Therefore TAllocator should be specified as method T.
    /// </remarks>
    internal static class LightListFactory
    {
        /// <summary>
        /// Used when no capacity is given. The list never allocates less than its own minimum of 8.
        /// </summary>
        private const int DEFAULT_INITIAL_CAPACITY = 8;
        /// <summary>
        /// Creates a list backed by arrays from the shared pool allocator. The list owns the array
        /// exclusively and may grow it.
        /// </summary>
        public static LightList<T, ArrayPoolSharedStorageAllocator<T>> CreateLightList<T>(int initialCapacity = DEFAULT_INITIAL_CAPACITY)
        {
            return new LightList<T, ArrayPoolSharedStorageAllocator<T>>(initialCapacity);
        }

        /// <summary>
        /// The caller keeps ownership of the array, so the list can never grow past its length.
        /// Adding beyond it throws InvalidOperationException.
        /// </summary>
        public static LightList<T, NullStorageAllocator<T>> CreateLightList<T>(ArrayView<T> preAllocatedInnerArray)
        {
            return new LightList<T, NullStorageAllocator<T>>(preAllocatedInnerArray, ResourceOwnershipType.Shared);
        }

        /// <summary>
        /// Delegates to CreateLightList with identical behaviour.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720", Justification = "Legacy methods")]
        public static LightList<T, ArrayPoolSharedStorageAllocator<T>> CreateLegacyLightList<T>(int initialCapacity = DEFAULT_INITIAL_CAPACITY)
        {
            return CreateLightList<T>(initialCapacity);
        }

        [SuppressMessage("Microsoft.Naming", "CA1720", Justification = "Legacy method")]
        public static LightList<T, NullStorageAllocator<T>> CreateLegacyLightList<T>(ArrayView<T> preAllocatedInnerArray)
        {
            return CreateLightList(preAllocatedInnerArray);
        }
    }
}
