/*
 * Holds one pool per element type, made by ArrayPool.Create and kept apart from the runtime's
 * ArrayPool<T>.Shared.
 */
namespace xaaom
{
    internal static class ArrayPoolHolder<T>
    {
        public static global::System.Buffers.ArrayPool<T> Shared
        {
            get
            {
                return ArrayPoolHolder<T>.pool;
            }
        }

        private static readonly global::System.Buffers.ArrayPool<T> pool = global::System.Buffers.ArrayPool<T>.Create();
    }
}
