/*
 * Transport channel contract: Configure sets Host, Port and Timeout, then async open, start, send,
 * shutdown and close calls, with Completion and Closed tasks and async disposal.
 */
using System;
using System.Threading.Tasks;

namespace xaaom;

internal interface ITransportChannel : IAsyncDisposable
{
    string Host { get; }

    int Port { get; }

    int Timeout { get; }

    Type ChannelType { get; }

    Task Completion { get; }

    Task Closed { get; }

    void Configure(string host, int port, int timeout);

    Task OpenAsync(jshik owner, string name);

    Task StartAsync();

    ValueTask SendAsync(pwmph<byte> data);

    Task ShutdownAsync();

    Task CloseAsync();
}
