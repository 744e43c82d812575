/*
 * Wraps one connected socket for an Imap client and routes all I/O through it. The constructor
 * connects through a proxy factory. Upgrade can then put a TlsSocket on top, and from then on
 * Poll, Receive and Send use the TLS layer instead of the raw socket. Incoming bytes collect in
 * _buffer. ReceiveLine cuts off CRLF-terminated lines, and ReceiveData drains whatever is left
 * over before it reads fresh data, so bytes after a line are not lost. Every wait polls in short
 * slices and calls _imap.CheckTimeout between them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

using Activator = Rebex.Activator;

namespace Rebex.Net
{
  /// <summary>
  /// Provides thin layer for socket-level commands and resources
  /// shared by <see cref="Imap"/>.
  /// </summary>
  internal class ImapSocket
  {
    #region Misc

    const int ResponseBufferInitialLength = 32 * 1024;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ImapSocket"/>
    /// class with specified parameters.
    /// <param name="imap">
    /// <see cref="Imap"/> associated with the underlaying client.
    /// </param>
    /// <param name="serverName">
    /// Target server name.
    /// </param>
    /// <param name="serverPort">
    /// Target server port.
    /// </param>
    /// <exception cref="ArgumentException">
    /// Some parameters do not comply to the requirements mentioned above.
    /// </exception>
    /// </summary>    
    public ImapSocket(Imap imap, ISocketFactory factory, string serverName, int serverPort)
    {
      // A null factory, or a Proxy that bypasses this server, is replaced by a new default Proxy.
      Proxy proxy = (factory as Proxy);
      if (factory == null || (proxy != null && proxy.IsBypassed(serverName, serverPort)))
        factory = new Proxy();

      _imap = imap;

      ISocket socket = factory.CreateSocket();
      // Connecting asynchronously lets WaitForCompletion keep calling CheckTimeout. EndConnect
      // surfaces any connection error. _socket is set only after success, and a failed socket is
      // closed before the exception is rethrown.
      IAsyncResult ar = socket.BeginConnect(serverName, serverPort, null, null);
      try
      {
        WaitForCompletion(ar);
        socket.EndConnect(ar);
        _remoteEndPoint = socket.RemoteEndPoint;
        _socket = socket;
      }
      catch
      {
        socket.Close();
        throw;
      }

      _imap.Log(LogLevel.Information, LogArea.Info, "Connection succeeded.");
    }

    #endregion

    /// <summary>
    /// Disposes the underlaying streams and sockets.
    /// </summary>
    public void Dispose()
    {
      // Repeated calls do nothing. When TLS is active, only the TLS layer is closed here;
      // otherwise the raw socket is closed.
      if (_disposed)
        return;

      if (_tls != null)
      {
        _tls.Close();
        _disposed = true;
        GC.SuppressFinalize(this);
      }
      else
      {
        _socket.Close();
        _disposed = true;
        GC.SuppressFinalize(this);
      }
    }

    public ISocket Socket { get { return _socket; } }
    public EndPoint LocalEndPoint { get { return _socket.LocalEndPoint; } }
    public EndPoint RemoteEndPoint { get { return _remoteEndPoint; } }
    public TlsSocket SecureSocket { get { return _tls; } }

    /// <summary>
    /// The settings are always stored, so that Upgrade can apply them later. Once TLS exists, the
    /// first non-null handler subscribes DebugCallback a single time. A later non-null handler only
    /// changes the level. A null handler turns debugging off and unsubscribes.
    /// </summary>
    public void SetDebug(TlsDebugLevel debugLevel, TlsDebugEventHandler debugEvent)
    {
      _tlsDebugEvent = debugEvent;
      _tlsDebugLevel = debugLevel;

      if (_tls == null) return;

      if (_tlsCallback == null)
      {
        if (debugEvent != null)
        {
          _tlsCallback = new TlsDebugEventHandler(DebugCallback);
          _tls.DebugLevel = debugLevel;
          _tls.Debug += _tlsCallback;
        }
        return;
      }

      if (debugEvent != null)
      {
        _tls.DebugLevel = debugLevel;
      }
      else
      {
        _tls.DebugLevel = TlsDebugLevel.Off;
        _tls.Debug -= _tlsCallback;
        _tlsCallback = null;
      }
    }

    private void DebugCallback(object sender, TlsDebugEventArgs e)
    {
      // The handler is copied to a local so a concurrent SetDebug(null) cannot null it between the
      // check and the call. Listeners receive the Imap object as sender, not the TlsSocket.
      TlsDebugEventHandler handler = _tlsDebugEvent;
      if (handler == null) return;
      handler(_imap, e);
    }

    /// <summary>
    /// Upgrades underlaying connection with TLS/SSL.
    /// </summary>
    /// <param name="parameters"><see cref="TlsParameters"/>.</param>
    public void Upgrade(TlsParameters parameters)
    {
      _imap.Log(LogLevel.Information, LogArea.Info, "Upgrading connection to TLS/SSL.");

      // Debugging is hooked up, and parameters and timeout are set, before Negotiate so that they
      // apply to the handshake. The timeout is copied once, at upgrade time.
      _tls = new TlsSocket(_socket);
      SetDebug(_tlsDebugLevel, _tlsDebugEvent);
      _tls.Parameters = parameters;
      _tls.Timeout = _imap.Timeout;

      ILogWriter logWriter = _imap.LogWriter;
      if (logWriter != null)
      {
        _tls.LogWriter = new PrefixLogWriter(logWriter, _imap.GetType(), _imap.Id, null);
      }

      try
      {
        _tls.Negotiate();
      }
      catch { _tls.Close(); _tls = null; throw; }

      _imap.Log(LogLevel.Information, LogArea.Info, "Connection upgraded to TLS/SSL.");
    }

    /// <summary>
    /// Handles wait-while-completed loop.
    /// </summary>
    /// <param name="result">Result of the pending asynchronous operation.</param>
    private void WaitForCompletion(IAsyncResult result)
    {
      // Spins with 1 ms sleeps. The loop exits only when the operation completes or when
      // CheckTimeout leaves by an exception.
      while (!result.IsCompleted)
      {
        _imap.CheckTimeout();
        Thread.Sleep(1);
      }
    }

    /// <summary>
    /// Polls the socket.
    /// </summary>
    /// <param name="microSeconds">
    ///   Number of microcseconds to wait.
    ///   Can be a negative number if waitin infinitely.
    /// </param>
    /// <returns>
    ///   <c>true</c> if there is some data now, or at least error;
    ///   otherwise <c>false</c> (timeout).
    /// </returns>
    internal bool Poll(int microSeconds)
    {
      // Polls whichever layer Receive would read from, TLS if present.
      ISocket active = _socket;
      if (_tls != null)
        active = _tls;

      return active.Poll(microSeconds, SocketSelectMode.SelectRead);
    }

    /// <summary>
    /// Waits for a line.
    /// </summary>
    /// <returns>
    /// Full line.
    /// </returns>
    public string ReceiveLine(out int total)
    {
      // total counts only the bytes read from the network in this call. It stays 0 if a full line
      // was already buffered. Each read fills the free tail of _buffer, and the whole buffer is
      // then searched again for CRLF.
      total = 0;

      int newline = FindEnd(_buffer, 0, _bufferLength);
      while (newline < 0)
      {
        int read = Receive(_buffer, _bufferLength, _buffer.Length - _bufferLength);
        _bufferLength += read;
        total += read;

        newline = FindEnd(_buffer, 0, _bufferLength);
        if (newline >= 0)
          break;

        // if buffer is too small, double its size
        if (_bufferLength >= _buffer.Length)
        {
          // A full buffer without CRLF doubles in size, for example 32768 to 65536 bytes, so a
          // long line always fits on the next read.
          byte[] newBuffer = new byte[_buffer.Length * 2];
          _buffer.CopyTo(newBuffer, 0);
          _buffer = newBuffer;
        }
      }

      // newline is the index just past LF. For "A1 OK\r\n", FindEnd returns 7, the string has 5
      // bytes, and any bytes after position 7 move to the front of the buffer.
      string line = _imap.Encoding.GetString(_buffer, 0, newline - 2); // strip the trailing CRLF
      _bufferLength -= newline;                                        // remove received data from the buffer
      Array.Copy(_buffer, newline, _buffer, 0, _bufferLength);

      return line;
    }

    /// <summary>
    /// Receives data from the socket or from the current receive buffer.
    /// </summary>
    public int ReceiveData(byte[] buffer, int offset, int count)
    {
      // Buffered bytes are served first, possibly fewer than count, and then the call returns
      // without touching the network. The socket is read only when nothing is buffered.
      int length = Math.Min(count, _bufferLength);

      if (length > 0)
      {
        // there is some data in the buffer - return it
        Array.Copy(_buffer, 0, buffer, offset, length);
        _bufferLength -= length;
        Array.Copy(_buffer, length, _buffer, 0, _bufferLength);
        return length;
      }
      
      // fresh data do it
      return Receive(buffer, offset, count);
    }

    /// <summary>
    /// Receives data from the socket.
    /// </summary>
    int Receive(byte[] buffer, int offset, int count)
    {
      while (true)
      {
        // Waits in one-second poll slices, checking the Imap timeout between them, so a blocking
        // Receive is entered only once data or an error is ready.
        bool readable = Poll(1000000);
        if (readable) break;
        _imap.CheckTimeout();
      }

      int length;

      if (_tls != null)
      {
        length = _tls.Receive(buffer, offset, count, SocketFlags.None);
      }
      else
      {
        length = _socket.Receive(buffer, offset, count, SocketFlags.None);
      }
      
      // A zero-byte read means the peer closed the connection; it becomes an ImapException with
      // status ConnectionClosed.
      if (length == 0)
      {
        _imap.Log(LogLevel.Information, LogArea.Info, "Connection closed.");
        throw new ImapException(ImapStrings.ConnectionClosed, ImapExceptionStatus.ConnectionClosed);
      }

      _imap.Log(LogLevel.Verbose, LogArea.Info, "Received data: ", buffer, offset, length);

      return length;
    }
    
    /// <summary>
    /// Writes specified data to the underlaying stream.
    /// </summary>
    /// <param name="buffer">
    /// Buffer containing the line.
    /// </param>
    public void SendLine(byte[] buffer)
    {
      // Loops because SendData may send fewer bytes than asked. Nothing is appended, so the
      // caller's buffer must already end with CRLF. An empty buffer sends nothing.
      int offset = 0;
      int length = buffer.Length;
      while (length > 0)
      {
        int bytes = SendData(buffer, offset, length);
        length -= bytes;
        offset += bytes;
      }
    }

    /// <summary>
    /// Sends data over the socket.
    /// </summary>
    /// <param name="buffer">
    /// Data to send.
    /// </param>
    public int SendData(byte[] buffer, int offset, int count)
    {
      // Returns the number of bytes actually sent, and only those bytes are logged.
      int length;
      if (_tls != null)
      {
        length = _tls.Send(buffer, offset, count, SocketFlags.None);
        _imap.Log(LogLevel.Verbose, LogArea.Info, "Sent data: ", buffer, offset, length);
        return length;
      }

      length = _socket.Send(buffer, offset, count, SocketFlags.None);
      _imap.Log(LogLevel.Verbose, LogArea.Info, "Sent data: ", buffer, offset, length);
      return length;
    }

    /// <summary>
    /// Finds the end of the response in current receive buffer.
    /// Returns index of char that followes the end of the response (i.e. read
    /// from this index to return value).
    /// </summary>
    /// <param name="buffer">
    /// Current receive buffer.
    /// </param>
    /// <param name="offset">
    /// Start offset.
    /// </param>
    /// <param name="count">
    /// Maximum length of the response to expect.
    /// </param>
    /// <returns>
    /// Position of char that followes the end of the response or -1 if the end
    /// could not be found.
    /// </returns>
    private static int FindEnd(byte[] buffer, int offset, int count)
    {
      // Starts one byte after offset so that buffer[i - 1] is always valid. Fewer than two bytes
      // always give -1. The returned index counts from the start of the buffer, not from offset.
      int count1 = offset + count;
      for (int i = offset + 1; i < count1; i++)
      {
        if (buffer[i] == 10 && buffer[i - 1] == 13)
          return i + 1;
      }
      return -1;
    }

    bool _disposed;
    ISocket _socket;
    EndPoint _remoteEndPoint;
    /// <summary>
    /// Holds received bytes that are not yet consumed. Only indexes 0 to _bufferLength - 1 are
    /// valid, and consumed data is always shifted to the front.
    /// </summary>
    byte[] _buffer = new byte[ResponseBufferInitialLength];
    int _bufferLength;
    Imap _imap;
    TlsSocket _tls;
    /// <summary>
    /// Details is the level Upgrade applies if SetDebug was never called.
    /// </summary>
    TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Details;
    TlsDebugEventHandler _tlsDebugEvent;
    TlsDebugEventHandler _tlsCallback;
  }
}
