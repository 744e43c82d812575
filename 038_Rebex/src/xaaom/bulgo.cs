/*
 * Extends the atarx transform contract with one more method taking an array, an offset and a
 * count.
 */
using System;

namespace xaaom;

internal interface bulgo : atarx, IDisposable
{
    void hdqtw(byte[] p0, int p1, int p2);
}
