/*
 * Extends fayms with rpojz, which takes a yilpk, and a five-span int-returning oakwp.
 */
using System;

namespace rpolm
{
    internal interface ncsuw : fayms, IDisposable
    {
        void rpojz(yilpk p0);
        int oakwp(iqizc<byte> p0, iqizc<byte> p1, iqizc<byte> p2, iqizc<byte> p3, iqizc<byte> p4);
    }
}
