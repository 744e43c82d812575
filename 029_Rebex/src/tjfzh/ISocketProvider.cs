/*
 * Describes an owner of a Rebex ISocket that exposes the socket for reading and offers a separate
 * liveness check.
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
    internal interface ISocketProvider
    {
        global::System.Boolean IsAlive();

        /// <summary>
        /// Get-only, so consumers cannot replace the socket through this contract.
        /// </summary>
        global::Rebex.Net.ISocket Socket {
            get;
        }

    }
}
