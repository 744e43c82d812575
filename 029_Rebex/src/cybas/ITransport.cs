/*
 * Transport contract covering configuration, attachment to a zsagw under a name, start, writes
 * with an explicit flush, and close. Completion and Closed are tasks that callers can await.
 */
namespace cybas;

using System;
using System.Threading.Tasks;

internal interface ITransport : IAsyncDisposable
{
    string Name { get; }
    int Id { get; }
    void Configure(string p0, int p1, int p2);
    int BufferSize { get; }
    Type HandlerType { get; }
    System.Threading.Tasks.Task Completion { get; }
    System.Threading.Tasks.Task Closed { get; }
    System.Threading.Tasks.Task AttachAsync(zsagw p0, string p1);
    System.Threading.Tasks.Task StartAsync();
    ValueTask WriteAsync(opxuh<byte> p0);
    System.Threading.Tasks.Task FlushAsync();
    System.Threading.Tasks.Task CloseAsync();
}
