/*
 * Async-disposable factory whose single method builds a metrr from a drutb, an Int32, a thywx and
 * a czorz.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal interface rgbyb : global::System.IAsyncDisposable
    {
        metrr lcsvt(drutb p0, global::System.Int32 p1, thywx p2, czorz p3);
    }
}
