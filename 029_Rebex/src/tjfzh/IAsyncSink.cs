/*
 * Describes an asynchronous consumer that takes untyped items one call at a time and has a
 * separate call to complete it.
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
    internal interface IAsyncSink
    {

        global::System.Threading.Tasks.Task SendAsync(object item);

        /// <summary>
        /// The ValueTask result should be awaited only once and not stored for later reuse.
        /// </summary>
        global::System.Threading.Tasks.ValueTask CompleteAsync();

    }
}
