/*
 * Declares a pool contract: Rent obtains a tglmc<T0> of the requested size, and Return takes it
 * back.
 */
#nullable disable
namespace kjkwg;

internal interface IBufferPool<T0>
{
    tglmc<T0> Rent(int size);

    void Return(tglmc<T0> buffer);
}
