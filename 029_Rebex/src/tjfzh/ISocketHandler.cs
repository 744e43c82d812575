/*
 * Describes a hook that adjusts a raw System.Net.Sockets.Socket, in both a blocking and a
 * ValueTask form, and writes log entries at a Rebex LogLevel.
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
    internal interface ISocketHandler
    {
        void ConfigureSocket(global::System.Net.Sockets.Socket socket);

        /// <summary>
        /// Async counterpart of ConfigureSocket, returning a ValueTask.
        /// </summary>
        global::System.Threading.Tasks.ValueTask ConfigureSocketAsync(global::System.Net.Sockets.Socket socket);

        /// <summary>
        /// Level, text and exception are separate arguments, so one call can log both a message and
        /// the error that goes with it.
        /// </summary>
        void Log(global::Rebex.LogLevel level, global::System.String message, global::System.Exception ex);
    }
}
