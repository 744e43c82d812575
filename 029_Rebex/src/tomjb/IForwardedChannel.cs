/*
 * Asynchronously disposable forwarded channel. Initialize takes a host, port and channel id,
 * matching the Host, Port and ChannelId properties, and AttachAsync binds an IAsyncByteStream with
 * an origin string. OpenAsync, SendAsync, SendEofAsync and CloseAsync act on the channel, and the
 * Started and Completed tasks expose its lifetime.
 */
using System;
using Rebex;

namespace tomjb;

internal interface IForwardedChannel : IAsyncDisposable
{
    string Host { get; }
    int Port { get; }
    void Initialize(string host, int port, int channelId);
    int ChannelId { get; }
    Type HandlerType { get; }
    System.Threading.Tasks.Task Started { get; }
    System.Threading.Tasks.Task Completed { get; }
    System.Threading.Tasks.Task AttachAsync(IAsyncByteStream stream, string origin);
    System.Threading.Tasks.Task OpenAsync();
    System.Threading.Tasks.ValueTask SendAsync(ecugd<byte> data);
    System.Threading.Tasks.Task SendEofAsync();
    System.Threading.Tasks.Task CloseAsync();
}
