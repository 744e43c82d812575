/*
 * Disposable; extends rvsry and lzcoy with bozgw, which takes an mbfpk message.
 */
using System;

namespace belreno
{
    interface igobp : rvsry, lzcoy, IDisposable
    {
        void bozgw(mbfpk message);
    }
}
