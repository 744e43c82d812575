/*
 * A server session: id, tag, endpoints, log writer, state, start and last-activity times, and
 * forwarded channels, with close and abort operations, an error event and the last Error.
 */
namespace pndmn {
    using Rebex;
    using Rebex.Net;
    using System;
    using System.Net;
    internal interface IServerSession : pndmn.ntjwh {
        int Id { get;}
        /// <summary>
        /// Tag is settable storage typed as object with no type check, so readers must cast it.
        /// </summary>
        object Tag { get; set;}
        object SyncRoot { get;}
        EndPoint LocalEndPoint { get;}
        string Description { get;}
        EndPoint RemoteEndPoint { get;}
        ILogWriter LogWriter { get; set; }
        pndmn.IForwardedChannel[] GetChannels();
        pndmn.ghamn Close();
        pndmn.ghamn Abort();
        event EventHandler<pndmn.zdeqc<Exception>>ErrorOccurred;
        pndmn.ServerState State { get;}
        System.DateTime StartTime { get;}
        System.DateTime LastActivity { get;}
        pndmn.ghamn Completion { get;}
        Exception Error { get;}
    }
}
