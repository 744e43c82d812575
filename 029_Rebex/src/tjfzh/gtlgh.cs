/*
 * Describes a byte connection that supports both dispose forms and also inherits whlxs and tjlir.
 * It sends and receives through ArraySegment buffers, reporting each count as a Task<int>, has a
 * shutdown step, and can yield an npypk over a Rebex TlsVersion.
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
    internal interface gtlgh : whlxs, tjlir, global::System.IDisposable, global::System.IAsyncDisposable
    {
        global::System.Threading.Tasks.Task uvfmc();
        global::System.Threading.Tasks.Task<global::System.Int32> ReceiveAsync(global::System.ArraySegment<global::System.Byte> buffer);
        global::System.Threading.Tasks.Task<global::System.Int32> SendAsync(global::System.ArraySegment<global::System.Byte> buffer);
        global::System.Threading.Tasks.Task ShutdownAsync();

        global::System.Threading.Tasks.Task<npypk<global::Rebex.Net.TlsVersion>> jukto();

        global::System.Threading.Tasks.Task ipxwy();
    }
}
