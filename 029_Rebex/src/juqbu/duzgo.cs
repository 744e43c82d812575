/*
 * Disposable source that returns a fogsu for a zyodg and a gathe<jkgph>, with gfgpf testing a
 * zyodg.
 */
using System;

namespace juqbu
{
    interface duzgo :
        IDisposable
    {
        fogsu rkcst(zyodg p0, gathe<jkgph> p1);
        bool gfgpf(zyodg p0);
    }
}
