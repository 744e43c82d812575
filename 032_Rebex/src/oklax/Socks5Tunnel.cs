using Rebex.Net;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

#nullable disable
namespace oklax
{
  /// <summary>
  /// SOCKS5 tunnel backed directly by an SSH channel. Its ids come from the same counter as
  /// SocketTunnelForwarder, so ids stay unique across both kinds.
  /// </summary>
  internal class Socks5Tunnel : puxka, oxhlu, idoxm, IDisposable, IAsyncDisposable, aplvb, ITunnel
  {
    private readonly Ssh ssh;
    private readonly SshChannel channel;
    private readonly int id;

    public Socks5Tunnel(Ssh ssh, SshChannel channel)
    {
      this.ssh = ssh;
      this.channel = channel;
      this.id = SocketTunnelForwarder.NextId();
    }

    public int Id => this.id;

    public void Dispose()
    {
      this.ssh.tdvbw(Rebex.LogLevel.Info, "SSH", "Closing tunnel {0} (SOCKS5).", new object[1]
      {
        (object) this.id
      });
      this.channel.Dispose();
    }

    /// <summary>
    /// Runs the synchronous Dispose through bwqeu.dvzlj.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
      await bwqeu.dvzlj(new Action(this.DisposeCore)).ConfigureAwait(false);
    }

    /// <summary>
    /// The segment's array, offset and count are passed on to the channel. The returned count is
    /// the number of bytes handled.
    /// </summary>
    public Task<int> ReceiveAsync(ArraySegment<byte> data) => bwqeu.fjwhc<int>(() => this.channel.mnara(data.Array, data.Offset, data.Count));

    public Task<int> SendAsync(ArraySegment<byte> data) => bwqeu.fjwhc<int>(() => this.channel.deywf(data.Array, data.Offset, data.Count));

    public Task ShutdownAsync() => bwqeu.dvzlj(new Action(this.ShutdownChannel));

    /// <summary>
    /// Does nothing here. The channel is released only by Dispose or DisposeAsync.
    /// </summary>
    void ITunnel.Close()
    {
    }

    private void DisposeCore() => this.Dispose();

    private void ShutdownChannel() => this.channel.gzqfx();
  }
}
