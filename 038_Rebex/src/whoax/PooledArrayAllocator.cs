/*
 * Wraps arrays taken from xxabi<T0>.myqsa in vbjua<T0> buffers, and later passes each buffer's
 * wygps back to it.
 */
namespace whoax
{
    internal struct PooledArrayAllocator<T0> : jbzjt<T0>
    {
        public vbjua<T0> iejop(int length)
        {
            T0[] array = xxabi<T0>.myqsa.czftq(length);
            return new vbjua<T0>((xnkmu<T0>)array, array);
        }

        public void waajp(vbjua<T0> buffer)
        {
            xxabi<T0>.myqsa.qrkmr(buffer.wygps, true);
        }
    }
}
