/*
 * Obtains arrays of the requested size from the shared wnmcj<T0>.dlutl object, then hands them
 * back through uhlcr.
 */
namespace enwne
{
    internal struct xtsav<T0> : ljiza<T0>
    {
        public spkco<T0> zkzak(int size)
        {
            T0[] array = wnmcj<T0>.dlutl.klsko(size);
            return new spkco<T0>((iprgn<T0>)array, array);
        }

        public void jxbyh(spkco<T0> obj)
        {
            // The null-forgiving operator only silences the compiler warning; gksvj is passed as
            // is, with true.
            wnmcj<T0>.dlutl.uhlcr(obj.gksvj!, true);
        }
    }
}
