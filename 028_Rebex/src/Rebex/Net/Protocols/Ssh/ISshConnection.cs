/*
 * Disposable SSH connection that its owner starts and closes; it reports its state, connect time,
 * client version, remote endpoint and channels, carries a settable context object and log writer,
 * and raises Error with the exception.
 */
using System;
using System.Net;

namespace Rebex.Net.Protocols.Ssh
{
    internal interface ISshConnection : IDisposable
    {
        object Context { get; set; }
        int Id { get; }
        string ClientVersion { get; }
        object SyncRoot { get; }
        EndPoint RemoteEndPoint { get; }

        ISessionChannel[] GetChannels();
        void Close();
        void Start();
        event EventHandler<ValueEventArgs<Exception>> Error;
        ILogWriter LogWriter { get; set; }

        ConnectionState State { get; }
        DateTime ConnectedAt { get; }
    }
}
