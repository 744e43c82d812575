/*
 * Declares the internal contracts that the connection code is built on. Handlers create a session,
 * context or tunnel for an IConnection. Two delegates open outbound connections. Listeners start
 * with a cancellation token. Small abstractions cover byte sources and random numbers. Every
 * member here is a signature only, so implementers decide the behaviour and callers can depend on
 * nothing beyond the types.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
    /// <summary>
    /// CreateSessionAsync is the only asynchronous member. CreateTunnel takes an EndPoint and also
    /// separate host and service strings.
    /// </summary>
    internal interface IConnectionHandler
    {
        Task<ISession> CreateSessionAsync(IConnection connection, bool isServer);
        IHandlerContext CreateContext();
        ITunnel CreateTunnel(IConnection connection, EndPoint endPoint, string host, string service);
    }

    /// <summary>
    /// Asynchronous draterior to a target endpoint. RemoteDraterior below returns its connection
    /// directly and takes a CancellationToken instead.
    /// </summary>
    internal delegate Task<IConnectResult> TargetDraterior(EndPoint targetEndPoint);

    internal delegate IRemoteConnection RemoteDraterior(EndPoint remoteEndPoint, CancellationToken ct);

    internal interface ISocketProvider
    {
        bool IsAlive();
        Rebex.Net.ISocket Socket
        {
            get;
        }
    }

    /// <summary>
    /// Tag and LogWriter are the only settable properties. The end of the connection is seen
    /// through Completion, Error and the Faulted event, whose argument wraps an Exception. Disposal
    /// is asynchronous through IAsyncDisposable.
    /// </summary>
    internal interface IConnection : IAsyncDisposable
    {
        int Id
        {
            get;
        }
        object Tag
        {
            get;
            set;
        }
        object Owner
        {
            get;
        }
        EndPoint LocalEndPoint
        {
            get;
        }
        string Name
        {
            get;
        }
        EndPoint RemoteEndPoint
        {
            get;
        }
        Rebex.ILogWriter LogWriter
        {
            get;
            set;
        }
        IConnectionLayer[] GetLayers();
        Task CloseAsync();
        Task AbortAsync();
        event EventHandler<ValueEventArgs<Exception>> Faulted;
        ConnectionStatistics Statistics
        {
            get;
        }
        DateTime StartTime
        {
            get;
        }
        DateTime LastActivityTime
        {
            get;
        }
        Task Completion
        {
            get;
        }
        Exception Error
        {
            get;
        }
    }

    internal interface IListener
    {
        ListenerBinding Binding
        {
            get;
        }
        string Name
        {
            get;
        }
        Task StartAsync(CancellationToken cancellationToken);
        Task StopAsync();
        Rebex.ILogWriter LogWriter
        {
            get;
            set;
        }
    }

    /// <summary>
    /// TryRead returns a bool instead of a byte count, so a caller learns about progress only from
    /// that result and from HasMore.
    /// </summary>
    internal interface IByteSource : IDisposable
    {
        bool TryRead(BufferSpan<byte> buffer);
        bool HasMore();
    }

    /// <summary>
    /// GetBytes returns a new BufferSpan instead of filling a buffer the caller passes in. The two
    /// NextUInt32 overloads differ only in the uint upper bound.
    /// </summary>
    internal interface IRandomGenerator : IDisposable
    {
        BufferSpan<byte> GetBytes(int count);
        uint NextUInt32();
        uint NextUInt32(uint maxValue);
    }
}
