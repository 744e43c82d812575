/*
 * Disposable object that returns a cgoct from a byte sequence and a tkhyj; duzgo.rkcst returns
 * one.
 */
using System;

namespace juqbu
{
    interface fogsu :
        IDisposable
    {
        cgoct hxfot(zwdyg<byte> p0, tkhyj p1);
    }
}
