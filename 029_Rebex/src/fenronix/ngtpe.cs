/*
 * Combines knqah with txhlu and exposes zbhub values keyed by Guid.
 */
using System;

namespace fenronix
{
    internal interface ngtpe : knqah, ouwwd, IDisposable, txhlu
    {
        qjegj<Guid, zbhub> bgyib { get; }
    }
}
