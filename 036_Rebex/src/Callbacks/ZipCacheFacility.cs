using System;
using System.Security;
using System.ComponentModel;

using Rebex.IO.Compression;

using Codes;

namespace Callbacks {
    /// <summary>
    /// Represents completion method delegate. For internal use.
    /// </summary>
    /// <remarks>
    /// Completion methods are used by async worker to notify of completed operation.
    /// </remarks>
    /// <typeparam name="T">Data class derived from async completion event arguments class.</typeparam>
    /// <param name="arg">Completion event arguments.</param>
    internal delegate void AsyncCompletedCallback<T>(T arg) where T : AsyncCompletedEventArgs;

    /// <summary>
    /// Represents event notification delegate. For internal use.
    /// </summary>
    /// <typeparam name="T">Data class derived from event arguments class.</typeparam>
    /// <param name="arg">Event arguments.</param>
    internal delegate void EventArgsCallback<T>(T arg) where T : EventArgs;
}
