/*
 * Async-disposable interface whose zbcfx returns a cadxk for an hbcmy, an int, an olbmt and an
 * xuhxv.
 */
using System;


namespace juqbu
{
    interface kopky
        : IAsyncDisposable
    {
        cadxk zbcfx(hbcmy p0, int p1, olbmt p2, xuhxv p3);
    }
}
