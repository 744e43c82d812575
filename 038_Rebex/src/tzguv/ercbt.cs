/*
 * Rents arrays from the shared ArrayPool, either bare or wrapped in rscjm, and hands them back to
 * the pool with their contents cleared before reuse.
 */
using System.Buffers;

namespace tzguv
{
    internal struct ercbt<T0> : betfl<T0>
    {
        #region Methods

        public rscjm<T0> vzsxl(int minimumLength)
        {
            // The shared pool may hand out an array longer than minimumLength.
            T0[] array = ArrayPool<T0>.Shared.Rent(minimumLength);
            return new rscjm<T0>(array, array);
        }

        public void mosmi(rscjm<T0> buffer)
        {
            ArrayPool<T0>.Shared.Return(buffer.xjfxc, clearArray: true);
        }

        public T0[] hmxbc(int minimumLength)
        {
            return ArrayPool<T0>.Shared.Rent(minimumLength);
        }

        public void eqaxe(T0[] array)
        {
            ArrayPool<T0>.Shared.Return(array, clearArray: true);
        }

        #endregion Methods
    }
}
