/*
 * Converts bytes into woitm with napan and accepts woitm in mytvr.
 */
using System;

namespace rpolm
{
    internal interface skfcz : IDisposable
    {
        void mytvr(woitm p0);
        woitm napan(iqizc<byte> p0);
    }
}
