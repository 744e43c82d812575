/*
 * Disposable; extends xbqrt and lzcoy with zacij, which takes an mbfpk message.
 */
using System;

namespace belreno
{
    interface eskff : xbqrt, lzcoy, IDisposable
    {
        void zacij(mbfpk message);
    }
 }
