using Rebex.Net;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

#nullable disable
namespace oklax
{
  /// <summary>
  /// SOCKS5 tunnel backed directly by an SSH channel. Its ids come from the same counter as
  /// SshTunnelChannel, so ids stay unique across both kinds. Ssh's SOCKS5 listener relays each
  /// accepted connection through one.
  /// </summary>
  internal class Socks5Tunnel : IDisposable, IAsyncDisposable, ITunnel
  {
    private readonly Ssh ssh;
    private readonly SshChannel channel;
    private readonly int id;

    public Socks5Tunnel(Ssh ssh, SshChannel channel)
    {
      this.ssh = ssh;
      this.channel = channel;
      this.id = SshTunnelChannel.NextId();
    }

    public int Id => this.id;

    public void Dispose()
    {
      this.ssh.Log(Rebex.LogLevel.Info, "SSH", "Closing tunnel {0} (SOCKS5).", new object[1]
      {
        this.id
      });
      this.channel.Dispose();
    }

    /// <summary>
    /// Runs the synchronous Dispose on the thread pool.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
      await Task.Run(new Action(this.DisposeCore)).ConfigureAwait(false);
    }

    /// <summary>
    /// The segment's array, offset and count are passed on to the channel. The returned count is
    /// the number of bytes handled.
    /// </summary>
    public Task<int> ReceiveAsync(ArraySegment<byte> data) => Task.Run<int>(() => this.channel.Receive(data.Array, data.Offset, data.Count));

    public Task<int> SendAsync(ArraySegment<byte> data) => Task.Run<int>(() => this.channel.Send(data.Array, data.Offset, data.Count));

    public Task ShutdownAsync() => Task.Run(new Action(this.ShutdownChannel));

    /// <summary>
    /// Does nothing here. The channel is released only by Dispose or DisposeAsync.
    /// </summary>
    void ITunnel.Close()
    {
    }

    private void DisposeCore() => this.Dispose();

    private void ShutdownChannel() => this.channel.SendEof();
  }
}
