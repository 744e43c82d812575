/*
 * Disposable with two bool methods: rswpb takes a byte sequence, and rbsgt takes nothing.
 */
using System;

namespace juqbu
{
    interface jnmwf :
        IDisposable
    {
        bool rswpb(zwdyg<byte> p0);
        bool rbsgt();
    }
}
