/*
 * Disposable contract that extends aviqp and ucblh and adds qlrwr, which takes a miakm.
 */
using System;

namespace xaaom
{
    internal interface ziqpi : aviqp, ucblh, IDisposable
    {
        void qlrwr(miakm value);
    }
}
