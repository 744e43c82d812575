/*
 * Describes a connection object that combines drutb, ullkp, nloxk, zadxp and uqcii with both
 * dispose forms. It adds an Int32, an inner drutb, two awaitable Tasks, one of which yields a
 * suuha, and two calls: one returns a TlsVersion result from a weveb, and the other returns a
 * plain Task.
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
    internal interface ixhmt : drutb, ullkp, nloxk, global::System.IDisposable, global::System.IAsyncDisposable, zadxp, uqcii
    {
        global::System.Int32 azsuy { get; }

        drutb ggdpi { get; }

        global::System.Threading.Tasks.Task pitoi { get; }

        global::System.Threading.Tasks.Task<suuha> tfeoc { get; }

        global::System.Threading.Tasks.Task<npypk<global::Rebex.Net.TlsVersion>> myhoz(weveb p0);

        global::System.Threading.Tasks.Task damtx();
    }
}
