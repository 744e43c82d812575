/*
 * Disposable source that maps a zyodg to an uvawg, with tgato testing a zyodg against a byte
 * sequence.
 */
using System;

namespace juqbu
{
    interface jygkx :
        IDisposable
    {
        uvawg epnke(zyodg p0);
        bool tgato(zyodg p0, zwdyg<byte> p1);
    }
}
