/*
 * Forwards bytes both ways between a local socket and an SSH channel. In the socket-to-channel
 * direction, OnSocketReceived pushes each received block into the channel with Send and then
 * rearms BeginReceive. In the other direction, OnExtendedDataReceived and OnSocketSent drive
 * SendToSocket. SendToSocket fills sendBuffer from the channel and keeps at most one BeginSend
 * outstanding. syncRoot guards the send-side state. After 100 synchronous completions in a row,
 * the next step is posted through vhjeo.brxjc instead of being called inline. A zero-length read
 * on either side becomes a shutdown on the other side.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
using System;
using System.Runtime;
using System.Runtime.Versioning;
using System.Threading;

#nullable disable
namespace oklax
{
  internal class SocketTunnelForwarder : ITunnel
  {
    /// <summary>
    /// Shared counter behind NextId; the Interlocked increment gives each forwarder a distinct id
    /// even across threads.
    /// </summary>
    private static int lastId;
    /// <summary>
    /// The number of consecutive synchronously completed sends or receives allowed before the next
    /// operation is posted instead of being called inline.
    /// </summary>
    private const int MaxNestedOperations = 100;
    private readonly int id;
    private readonly Ssh ssh;
    private readonly System.Net.Sockets.Socket socket;
    private readonly SshChannel channel;
    private readonly SshTunnel tunnel;
    /// <summary>
    /// Holds socket data on its way into the channel; the same buffer is reused for every
    /// BeginReceive.
    /// </summary>
    private readonly byte[] receiveBuffer;
    private readonly byte[] sendBuffer;
    private readonly object syncRoot;
    /// <summary>
    /// The bytes from sendOffset up to sendLength have been read from the channel but not yet
    /// written to the socket; both values reset to zero once that slice drains.
    /// </summary>
    private int sendOffset;
    private int sendLength;
    /// <summary>
    /// True while a BeginSend is outstanding, so SendToSocket never starts a second, overlapping
    /// send.
    /// </summary>
    private bool sending;
    private WaitCallback receiveCallback;
    private WaitCallback sendCallback;
    private int nestedReceives;
    private int nestedSends;
    /// <summary>
    /// Set once the channel reports end of data; it makes IsChannelOpen false and lets SendToSocket
    /// close the socket after draining.
    /// </summary>
    private bool channelEof;

    public static int NextId() => Interlocked.Increment(ref SocketTunnelForwarder.lastId);

    public SocketTunnelForwarder(Ssh ssh, System.Net.Sockets.Socket socket, SshChannel channel, SshTunnel tunnel)
    {
      this.id = SocketTunnelForwarder.NextId();
      this.ssh = ssh;
      this.socket = socket;
      this.channel = channel;
      this.tunnel = tunnel;
      this.syncRoot = new object();
      this.sendBuffer = new byte[16384];
      this.receiveBuffer = new byte[16384];
      this.channel.ExtendedDataMode = (SshChannelExtendedDataMode) 42;
      this.channel.ExtendedDataReceived += new EventHandler<SshExtendedDataReceivedEventArgs>(this.OnExtendedDataReceived);
      this.nestedReceives = 0;
      this.nestedSends = 0;
      // Starts the socket-to-channel direction; the locked call below then drains anything already
      // waiting on the channel.
      this.socket.BeginReceive(this.receiveBuffer, 0, this.receiveBuffer.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(this.OnSocketReceived), (object) null);
      lock (this.syncRoot)
        this.SendToSocket();
    }

    public int Id => this.id;

    /// <summary>
    /// Logs the error on the Ssh object and also passes it to tunnel.kxlcc.
    /// </summary>
    private void LogError(string message, Exception error)
    {
      this.ssh.tdvbw(LogLevel.Error, "SSH", "{0}: {1}", new object[2]
      {
        (object) message,
        (object) error
      });
      this.tunnel.kxlcc(error);
    }

    private void OnExtendedDataReceived(object sender, SshExtendedDataReceivedEventArgs e)
    {
      try
      {
        // Only extended data with type code 0 triggers forwarding; other types are ignored.
        if (e.TypeCode != 0)
          return;
        lock (this.syncRoot)
        {
          // A zero-length notification is taken as end of channel data; if the channel is already
          // closed, this tunnel is also passed to ssh.dysqn.
          if (e.Length == 0)
          {
            if (this.channel.State == SshChannelState.Closed)
              this.ssh.dysqn((ITunnel) this);
            this.channelEof = true;
          }
          this.SendToSocket();
        }
      }
      catch (Exception ex)
      {
        // A failure while forwarding closes the socket; errors judged ignorable are not logged.
        try
        {
          if (!this.IsIgnorable(ex))
            this.LogError("Error while proxying data", ex);
          this.Close();
        }
        catch (Exception closeError)
        {
          this.LogError("Error while closing socket", closeError);
        }
      }
    }

    /// <summary>
    /// Callers hold syncRoot. The method does nothing unless there is channel data, a pending EOF,
    /// or unsent bytes.
    /// </summary>
    private void SendToSocket()
    {
      if (this.sending)
        return;
      if (this.channel.Available > 0 || this.channelEof || this.sendOffset < this.sendLength)
      {
        // For example, once a 100-byte slice is fully sent, offset and length are both 100, so
        // they reset to 0 and the next read can use the whole 16384-byte buffer; otherwise new
        // data is appended after the unsent bytes.
        if (this.sendOffset == this.sendLength)
          this.sendOffset = this.sendLength = 0;
        if (this.channel.Available > 0 || this.channelEof)
          this.sendLength += this.channel.Receive(this.sendBuffer, this.sendLength, this.sendBuffer.Length - this.sendLength);
        if (this.socket.Connected)
        {
          if (this.sendLength > this.sendOffset)
          {
            this.sending = true;
            this.socket.BeginSend(this.sendBuffer, this.sendOffset, this.sendLength - this.sendOffset, System.Net.Sockets.SocketFlags.None, new AsyncCallback(this.OnSocketSent), (object) null);
            return;
          }
          // Reached only when the channel read added nothing and no bytes are pending, as after
          // EOF, so the socket's send side is shut down and the socket is closed.
          this.socket.Shutdown(System.Net.Sockets.SocketShutdown.Send);
          this.socket.Close();
        }
      }
    }

    private void OnSocketSent(IAsyncResult result)
    {
      try
      {
        bool post = false;
        lock (this.syncRoot)
        {
          this.sending = false;
          // A synchronous completion runs this callback on the thread that called BeginSend, so
          // each one nests the stack deeper; an asynchronous completion resets the count.
          if (result.CompletedSynchronously)
            ++this.nestedSends;
          else
            this.nestedSends = 0;
          // EndSend is still called to complete the operation, but its errors are swallowed and no
          // further sends are started.
          if (!this.socket.Connected)
          {
            try
            {
              this.socket.EndSend(result);
            }
            catch
            {
            }
            return;
          }
          // A partial send is handled by advancing sendOffset, which leaves the remainder for the
          // next SendToSocket call.
          this.sendOffset += this.socket.EndSend(result);
          if (this.nestedSends < MaxNestedOperations)
          {
            this.SendToSocket();
          }
          else
          {
            this.ssh.xunnp(LogLevel.Debug, "SSH", "Max limit of nested send operations has been reached. The next send operation will be posted to the ThreadPool.");
            post = true;
            this.nestedSends = 0;
            this.sendCallback = this.sendCallback ?? new WaitCallback(this.ContinueSend);
          }
        }
        // Posting happens outside the lock, and the delegate cached in sendCallback is reused each
        // time.
        if (post)
          vhjeo.brxjc(this.sendCallback);
      }
      catch (Exception ex)
      {
        if (!this.IsIgnorable(ex))
          this.LogError("Error while proxying data", ex);
        this.Close();
      }
    }

    private void OnSocketReceived(IAsyncResult result)
    {
      try
      {
        int num;
        try
        {
          // Same nesting count as on the send side, applied to the receive chain.
          if (result.CompletedSynchronously)
            ++this.nestedReceives;
          else
            this.nestedReceives = 0;
          if (this.socket.Connected)
          {
            num = this.socket.EndReceive(result);
          }
          else
          {
            try
            {
              this.socket.EndReceive(result);
            }
            catch
            {
            }
            num = 0;
          }
        }
        catch (ObjectDisposedException)
        {
          num = 0;
        }
        // A read of zero bytes means the socket peer stopped sending, so the channel is shut down
        // if it is still open.
        if (num <= 0)
        {
          if (this.IsChannelOpen())
            this.channel.Shutdown();
          return;
        }
        int offset = 0;
        // channel.Send may accept fewer bytes than offered, so this loops until the whole block is
        // forwarded (for example, 1000 bytes going out as 600 then 400). It stops early if the
        // channel closes meanwhile.
        while (num > 0)
        {
          if (!this.IsChannelOpen())
            return;
          int sent = this.channel.Send(this.receiveBuffer, offset, num);
          offset += sent;
          num -= sent;
        }
        try
        {
          if (this.socket.Connected)
          {
            if (this.nestedReceives >= MaxNestedOperations)
            {
              this.ssh.xunnp(LogLevel.Debug, "SSH", "Max limit of nested receive operations has been reached. The next receive operation will be posted to the ThreadPool.");
              this.nestedReceives = 0;
              this.receiveCallback = this.receiveCallback ?? new WaitCallback(this.ContinueReceive);
              vhjeo.brxjc(this.receiveCallback);
            }
            else
              this.socket.BeginReceive(this.receiveBuffer, 0, this.receiveBuffer.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(this.OnSocketReceived), (object) null);
            return;
          }
        }
        catch
        {
        }
        // Reached when the socket is no longer connected or when rearming the receive threw.
        this.CloseChannel();
      }
      catch (Exception ex)
      {
        if (!this.IsIgnorable(ex))
          this.LogError("Error while proxying data", ex);
        this.CloseChannel();
      }
    }

    /// <summary>
    /// Returns false once EOF has been seen, when the channel is not Open, or when ssh.ppyju is
    /// false.
    /// </summary>
    private bool IsChannelOpen() => !this.channelEof && this.channel.State == SshChannelState.Open && this.ssh.ppyju;

    /// <summary>
    /// Treats these as normal teardown noise: SSH errors after the channel has left the open state,
    /// disposed objects, and socket error code 10053.
    /// </summary>
    private bool IsIgnorable(Exception error)
    {
      if (error is SshException && !this.IsChannelOpen())
        return true;
      if (error is ObjectDisposedException)
        return true;
      return error is System.Net.Sockets.SocketException socketException && socketException.ErrorCode == 10053;
    }

    /// <summary>
    /// Closes the socket only if it is still connected; any failure is swallowed.
    /// </summary>
    public void Close()
    {
      try
      {
        if (!this.socket.Connected)
          return;
        this.socket.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Sends EOF and then shuts the channel down, but only while it is still open; errors are
    /// swallowed.
    /// </summary>
    public void CloseChannel()
    {
      try
      {
        if (!this.IsChannelOpen())
          return;
        this.channel.SendEof();
        this.channel.Shutdown();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Posted continuation of OnSocketSent; it takes the lock that SendToSocket requires.
    /// </summary>
    private void ContinueSend(object state)
    {
      lock (this.syncRoot)
        this.SendToSocket();
    }

    /// <summary>
    /// Posted continuation of OnSocketReceived; it rearms the socket receive on a fresh stack and
    /// ignores failures.
    /// </summary>
    private void ContinueReceive(object state)
    {
      try
      {
        this.socket.BeginReceive(this.receiveBuffer, 0, this.receiveBuffer.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(this.OnSocketReceived), (object) null);
      }
      catch
      {
      }
    }
  }
}
