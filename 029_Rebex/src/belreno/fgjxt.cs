/*
 * Async-disposable; vjiev builds a qpvqi from an fflka stream, a count, a nauap and sriyb options.
 */
using System;

namespace belreno
{
    interface fgjxt : IAsyncDisposable
    {
        qpvqi vjiev(fflka stream, int count, nauap cancellation, sriyb options);
    }
}
