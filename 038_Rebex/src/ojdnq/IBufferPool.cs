/*
 * Rent and return pairs for ahagq<T0> wrappers and for raw arrays, each rented by minimum length.
 */
namespace ojdnq;
internal interface IBufferPool<T0>
{
    ahagq<T0> Rent(int minimumLength);
    void Return(ahagq<T0> buffer);
    T0[] RentArray(int minimumLength);
    void ReturnArray(T0[] array);
}
