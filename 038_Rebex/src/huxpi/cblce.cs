/*
 * Contract that hands out nfqjw<T0> buffers by length and T0 arrays by capacity, and takes each
 * kind back.
 */
namespace huxpi
{
    internal interface cblce<T0>
    {
        nfqjw<T0> ahkkp(int length);
        void pqmij(nfqjw<T0> buffer);
        T0[] gutza(int capacity);
        void xxlph(T0[] array);
    }
}
