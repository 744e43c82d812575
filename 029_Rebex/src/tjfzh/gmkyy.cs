/*
 * Seven Int32 states numbered 0 to 6 with no gaps; the default is grapy, and this is the type of
 * IRunnableSession.State.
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
    internal enum gmkyy : global::System.Int32
    {
        grapy = 0, atdpf = 1, rwsrz = 2, hzeye = 3, hlthg = 4, zkcwu = 5, jbvsa = 6
    }
}
