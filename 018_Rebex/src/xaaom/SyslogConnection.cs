/*
 * Represents one syslog connection, built either from an accepted socket or from a bare remote
 * endpoint, and closes it exactly once. Each factory draws Ids from its own counter, so equality
 * combines Id, protocol and endpoint identity. CloseAsync is the single close path: its first
 * caller does the work, and every caller gets the same task. Close waits on that task with a
 * timeout, and logging failures are swallowed so they never interrupt closing.
 */
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Rebex;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System;
using Rebex.Net;

namespace xaaom
{
  //--------------------------------------------------------
  internal class SyslogConnection
  {
    //--------------------------------------------------------
    //   Private Fields
    //--------------------------------------------------------
    private static int socketConnectionCounter;
    /// <summary>
    /// This counter is separate from socketConnectionCounter, so Ids from FromSocket and
    /// FromEndPoint can coincide.
    /// </summary>
    private static int endPointConnectionCounter;
    /// <summary>
    /// Every CloseAsync caller gets this task, and it also serves as the lock object guarding the
    /// closing flag.
    /// </summary>
    private readonly TaskCompletionSource<object> closeCompletion; //---completion_source
    private readonly brkpa log; //---log
    private readonly Lazy<String> lazyName; //---lazy_format_name
    //--------------------------------------------------------
    //   Public Properties
    //--------------------------------------------------------
    private int id; //---id
    public int Id { get { return id; } private set { id = value; } }
    private SyslogBinding binding; //---binding
    public SyslogBinding Binding { get { return binding; } private set { binding = value; } }
    public SyslogTransportProtocol Protocol => Binding.Protocol;
    private Socket socket; //---socket
    public Socket Socket { get { return socket; } private set { socket = value; } }
    private IPEndPoint remoteEndPoint; //---remote_end_point
    public IPEndPoint RemoteEndPoint { get { return remoteEndPoint; } private set { remoteEndPoint = value; } }
    private bool closing; //---closing
    public bool IsClosing { get { return closing; } private set { closing = value; } }
    public string Name => lazyName.Value;
    private wksai channelHandler; //---tcp_channel_handler
    public wksai ChannelHandler { get { return channelHandler; } set { channelHandler = value; } }

    private SyslogConnection(int connectionId
      , SyslogBinding connectionBinding
      , Socket connectionSocket
      , IPEndPoint endPoint
      , brkpa connectionLog)
    {
      closeCompletion = new TaskCompletionSource<object>();
      // Maps a counter that wrapped past int.MaxValue back to a non-negative value: int.MinValue
      // becomes 0, and -1 becomes int.MaxValue.
      Id = (connectionId < 0 ? ++connectionId + int.MaxValue : connectionId);
      Binding = connectionBinding;
      Socket = connectionSocket;
      RemoteEndPoint = endPoint;
      log = connectionLog;
      lazyName = new Lazy<string>(GetName);
    }

    public static SyslogConnection FromSocket(SyslogBinding connectionBinding, Socket connectionSocket, brkpa connectionLog)
    {
      return new SyslogConnection(Interlocked.Increment(ref socketConnectionCounter)
        , connectionBinding
        , connectionSocket
        , connectionSocket.RemoteEndPoint as IPEndPoint
        , connectionLog);
    }

    public static SyslogConnection FromEndPoint(SyslogBinding connectionBinding, IPEndPoint endPoint, brkpa connectionLog)
    {
      return new SyslogConnection(Interlocked.Increment(ref endPointConnectionCounter)
        , connectionBinding
        , null
        , endPoint
        , connectionLog);
    }

    /// <summary>
    /// The complement separates UDP from other protocols that have the same Id: Id 5 hashes to -6
    /// for UDP and to 5 otherwise.
    /// </summary>
    public override int GetHashCode() => Protocol == SyslogTransportProtocol.Udp ? ~Id : Id;
#pragma warning disable CS1573
    /// <summary>
    /// RemoteEndPoint is compared by reference, not by address and port, so two distinct IPEndPoint
    /// objects for the same address are unequal.
    /// </summary>
    public override bool Equals(object obj) => obj is SyslogConnection
      && ((SyslogConnection)obj).Id == Id
      && ((SyslogConnection)obj).Protocol == Protocol
      && (object)((SyslogConnection)obj).RemoteEndPoint == (object)RemoteEndPoint;

    public void Close(int timeout)
    {
      try
      {
        // On timeout the close is not cancelled and keeps running; only an info message is logged.
        if (CloseAsync().Wait(timeout))
        {
          return;
        }
        LogMessage(LogLevel.Info, Name, "Connection was not closed within the time limit.");
      }
      catch (Exception ex)
      {
        LogCloseError(ex);
      }
    }

    public Task CloseAsync()
    {
      // This is an unlocked fast path, and the locked re-check below ensures only one caller
      // performs the close.
      if (IsClosing)
      {
        return closeCompletion.Task;
      }
      lock (closeCompletion)
      {
        if (IsClosing)
        {
          return closeCompletion.Task;
        }
        IsClosing = true;
      }

      // The argument array is built only when log.Level is at most Info.
      if (log.Level <= LogLevel.Info)
      {
        LogFormatted(LogLevel.Info, Name, "Closing connection: {0}<=={1}==>{2}.", new object[]
        {
          Binding.qpqtt,
          Protocol,
          RemoteEndPoint
        });
      }

      if (ChannelHandler != null)
      {
        try
        {
          // OnChannelClosed runs once the handler task ends, whether or not it faulted. A
          // synchronous throw completes the close here instead.
          ChannelHandler.ifcis().ContinueWith(OnChannelClosed);
        }
        catch (Exception ex)
        {
          CompleteWithError(ex);
        }
      }
      else
      {
        try
        {
          // Socket is null for connections made by FromEndPoint. The resulting exception is logged
          // like any other, and the finally block still completes the task.
          Socket.Close();
        }
        catch (Exception ex2)
        {
          LogCloseError(ex2);
        }
        finally
        {
          SetClosed();
        }
      }

      return closeCompletion.Task;
    }

    private void SetClosed()
    {
      // TrySetResult does not throw if the task is already complete.
      closeCompletion.TrySetResult(null);
    }

    private void CompleteWithError(Exception error)
    {
      try
      {
        LogCloseError(error);
      }
      finally
      {
        SetClosed();
      }
    }

    private void LogCloseError(Exception error)
    {
      if (error != null)
      {
        LogFormatted(LogLevel.Info, Name, "Error while closing connection: {0}", new object[]
        {
          error
        });
      }
    }

    private void LogFormatted(LogLevel level,
      string area,
      string format,
      params object[] args)
    {
      try
      {
        brpnb.tbdey(log, level, area, format, args);
      }
      catch { }
    }

    private void LogMessage(LogLevel level,
      string area,
      string message)
    {
      try
      {
        log.jmavq(level, area, message);
      }
      catch { }
    }
#pragma warning restore CS1573
    private string GetName()
    {
      // Id 3 gives "UDP #3" over UDP and "Connection #3" otherwise.
      return Protocol == SyslogTransportProtocol.Udp
        ? $"UDP #{Id}"
        : $"Connection #{Id}";
    }

    /// <summary>
    /// task.Exception is null unless the handler task faulted, so a clean close logs nothing and
    /// just completes.
    /// </summary>
    private void OnChannelClosed(Task task) => CompleteWithError(task.Exception);
  }
}
