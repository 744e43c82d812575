/*
 * Exposes two read-only ueabr wrappers, one over a Rebex ISocket and one over a
 * System.Net.Sockets.Socket, so one holder offers both socket layers.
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
    internal interface nryaj
    {

        ueabr<global::Rebex.Net.ISocket> tzntj { get; }

        ueabr<global::System.Net.Sockets.Socket> jjynj { get; }

    }
}
