/*
 * Asynchronous connection contract: host, port and timeout, a Configure taking all three,
 * task-based connect, open, send, flush and close, plus Completion and Closing tasks.
 */
using System.Threading.Tasks;
using System;
namespace ipksn {
internal interface IAsyncConnection : hgeop {
    string Host { get; }
    int Port { get; }
    void Configure(string host, int port, int timeout);
    int Timeout { get; }
    Type ChannelType { get; }
    Task Completion { get; }
    Task Closing { get; }
    Task ConnectAsync(dtmer request, string target);
    Task OpenAsync();
    Task SendAsync(fouyj<byte> data);
    Task FlushAsync();
    Task CloseAsync();
}
}
