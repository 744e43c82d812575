/*
 * Public contract for a tunnel through a SOCKS proxy. It exposes the proxy host, port and timeout,
 * is set up through ConfigureSocks, and offers attach, start, send, stop and close operations.
 * Callers can await the Started and Completed tasks.
 */
using System;
using System.Threading.Tasks;

namespace rumfr;

public interface ISocksProxyTunnel : System.IAsyncDisposable
{
    string ProxyHost { get; }
    int ProxyPort { get; }
    void ConfigureSocks(string socksAddress, int socksPort, int socksTimeoutMillis);
    int Timeout { get; }
    System.Type ImplementationType { get; }
    System.Threading.Tasks.Task Started { get; }
    System.Threading.Tasks.Task Completed { get; }
    /// <summary>
    /// socketError is nullable, so a channel may be attached with no error text.
    /// </summary>
    System.Threading.Tasks.Task AttachAsync(rumfr.IAsyncSocketChannel socket, string? socketError);
    System.Threading.Tasks.Task StartAsync();
    System.Threading.Tasks.ValueTask SendAsync(rumfr.gspbg<byte> buffer);
    System.Threading.Tasks.Task StopAsync();
    System.Threading.Tasks.Task CloseAsync();
}
