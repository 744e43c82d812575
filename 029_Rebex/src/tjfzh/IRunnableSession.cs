/*
 * Describes a named session that runs under a cancellation token and can be stopped by a separate
 * call. It reports its state as a gmkyy value and carries a log writer that can be replaced.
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
    internal interface IRunnableSession
    {
        gmkyy State { get; }

        global::System.String Name { get; }

        /// <summary>
        /// Honours a cancellation token; StopAsync takes none.
        /// </summary>
        global::System.Threading.Tasks.Task RunAsync(global::System.Threading.CancellationToken cancellationToken);
        
        global::System.Threading.Tasks.Task StopAsync();

        /// <summary>
        /// Settable, so the log destination can be swapped on a live session object.
        /// </summary>
        global::Rebex.ILogWriter LogWriter { get; set; }

    }
}
