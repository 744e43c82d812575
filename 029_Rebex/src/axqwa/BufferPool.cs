/*
 * Two shared pools hand out and take back byte arrays through different allocator structs. Each
 * pool has no state of its own: on every call it makes a fresh default allocator and forwards the
 * request to it.
 */
namespace axqwa
{
    internal static class rolor
    {
        public static bool vwzuc = true;
        public static bool nmmqi = true;
    }

    internal sealed class gxzmz
    {
        private static readonly fuazx<cclvz<byte>> defaultPool = new fuazx<cclvz<byte>>();
        private static readonly fuazx<ftome<byte>> secondaryPool = new fuazx<ftome<byte>>();

        public static fuazx<cclvz<byte>> pevck => defaultPool;
        public static fuazx<ftome<byte>> nzpwl => secondaryPool;

        public static bool cyqqu => false;
    }

    internal sealed class fuazx<TAllocator>
        where TAllocator : struct, lisnu<byte>
    {
        /// <summary>
        /// A new default struct is made on each call, so any state the allocator keeps between
        /// calls cannot live in its instance fields.
        /// </summary>
        public byte[] mvaia(int size)
        {
            TAllocator allocator;

            allocator = default(TAllocator);
            return allocator.bygum(size);
        }

        public void ogsew(byte[] array)
        {
            TAllocator allocator;

            allocator = default(TAllocator);
            allocator.yvfio(array);
        }
    }
}
