/*
 * Asynchronously disposable only, so scopes need await using.
 */
using System;

namespace rpolm
{
    internal interface yfxue : IAsyncDisposable
    {
        njdmk lyegn(tizld p0, int p1, jbild p2, bgqpk p3);
    }
}
