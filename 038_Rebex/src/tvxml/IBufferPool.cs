/*
 * Pool that rents and returns buffers, either wrapped as dwmde<T0> or as bare arrays.
 */
namespace tvxml
{
    internal interface IBufferPool<T0>
    {
        dwmde<T0> Rent(int size);
        void Return(dwmde<T0> buffer);
        T0[] RentArray(int size);
        void ReturnArray(T0[] array);
    }
}
