/*
 * Server contract: asynchronous start and stop, a lifecycle state with start and stop times,
 * configured and bound endpoints, the current sessions, and logging. Errors are reported through
 * an event and through LastError.
 */
using System;
using System.Net;
using Rebex;

namespace snsrg
{
    internal interface IServer : calgq
    {
        int Port { get; }

        object Tag { get; set; }

        object SyncRoot { get; }

        EndPoint EndPoint { get; }

        string Name { get; }

        EndPoint BoundEndPoint { get; }

        ILogWriter LogWriter { get; set; }

        ISession[] GetSessions();

        sfpwa StartAsync();

        sfpwa StopAsync();

        event EventHandler<lfeuy<Exception>> ErrorOccurred;

        /// <summary>
        /// State uses ServerState, whose default value, Stopped, is 0.
        /// </summary>
        ServerState State { get; }

        DateTime StartTime { get; }

        DateTime StopTime { get; }

        sfpwa Completion { get; }

        Exception LastError { get; }
    }
}
