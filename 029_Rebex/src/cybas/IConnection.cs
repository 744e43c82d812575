/*
 * Declares a live connection: its identity, endpoints, logging, channels, start and close
 * operations, an error event, statistics and activity timestamps. It is also asynchronously
 * disposable.
 */
namespace cybas;

using System;

internal interface IConnection : IAsyncDisposable
{
    int Id { get; }
    object Tag { get; set; }
    /// <summary>
    /// SyncRoot gives callers a shared object to lock on.
    /// </summary>
    object SyncRoot { get; }
    System.Net.EndPoint LocalEndPoint { get; }
    string Name { get; }
    System.Net.EndPoint RemoteEndPoint { get; }
    Rebex.ILogWriter LogWriter { get; set; }
    IChannelInfo[] GetChannels();
    System.Threading.Tasks.Task StartAsync();
    System.Threading.Tasks.Task CloseAsync();
    event System.EventHandler<diuwy<System.Exception>> ErrorOccurred;
    vdbfb Statistics { get; }
    DateTime ConnectedAt { get; }
    DateTime LastActivityAt { get; }
    System.Threading.Tasks.Task Completion { get; }
    Exception LastError { get; }
}
