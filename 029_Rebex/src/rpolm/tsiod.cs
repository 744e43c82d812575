/*
 * Adds a five-span nsrcx and odpch taking xukog to fayms.
 */
using System;

namespace rpolm
{
    internal interface tsiod : fayms, IDisposable
    {
        int nsrcx(iqizc<byte> p0, iqizc<byte> p1, iqizc<byte> p2, iqizc<byte> p3, iqizc<byte> p4);
        void odpch(xukog p0);
    }
}
