/*
 * Wraps one connected socket for a POP3 client that can be upgraded in place to TLS, and offers
 * line reads, bulk reads and complete writes. The constructor connects, and Secure later moves all
 * I/O onto a TlsSocket layered over the same socket; every read and write then checks tlsSocket to
 * pick which one to use. ReadLine keeps leftover bytes at the start of a 4096-byte buffer, and
 * ReadData consumes those first, so the two share that buffer in turn. While waiting for the
 * connection or for data, the channel repeatedly calls client.AK().
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Rebex.Net {
  internal class Pop3Channel {
    private const int BufferSize = 4096;
    
    private bool disposed;
    private byte[] buffer = new byte[4096];
    private ISocket socket;
    private EndPoint remoteEndPoint;
    /// <summary>
    /// Count of bytes at the start of buffer that ReadLine received but has not yet returned.
    /// </summary>
    private int buffered;
    private Pop3 client;
    private TlsSocket tlsSocket;
    private TlsDebugEventHandler debugHandler;
    private TlsDebugEventHandler debugRelay;
    private TlsDebugLevel debugLevel = TlsDebugLevel.Normal;
    
    public Pop3Channel(Pop3 client, ISocketFactory factory, string host, int port) {
        factory = CBB.B(factory, client.LogWriter);
        this.client = client;
        ISocket newSocket = factory.CreateSocket();
        // The connection is started asynchronously and polled by WaitForCompletion; on any failure
        // the new socket is closed before rethrowing, and the socket field is only assigned on
        // success.
        IAsyncResult result = newSocket.BeginConnect(host, port, null, null);
        try {
            WaitForCompletion(result);
            newSocket.EndConnect(result);
            this.remoteEndPoint = newSocket.RemoteEndPoint;
            this.socket = newSocket;
        } catch {
            newSocket.Close();
            throw;
        }
        this.client.PJ(global::Rebex.LogLevel.Info, global::A.TBB.B(4368), global::A.TBB.B(11323), new object[0]);
    }
    
    public ISocket Socket {
        get {
            return this.socket;
        }
    }
    
    public EndPoint LocalEndPoint {
        get {
            return this.socket.LocalEndPoint;
        }
    }
    
    public EndPoint RemoteEndPoint {
        get {
            return this.remoteEndPoint;
        }
    }
    
    public TlsSocket SecureSocket {
        get {
            return this.tlsSocket;
        }
    }
    
    public void Close() {
        // A second Close does nothing.
        if (this.disposed) {
            return;
        }
        if (tlsSocket != null) {
            tlsSocket.Close();
        } else {
            socket.Close();
        }
        this.disposed = true;
        global::System.GC.SuppressFinalize(this);
    }
    
    public void SetDebug(TlsDebugLevel level, TlsDebugEventHandler handler) {
        debugHandler = handler;
        debugLevel = level;
        
        // Before Secure runs, the level and handler are only stored; Secure calls back here to
        // apply them.
        if (tlsSocket == null) {
            return;
        }
        
        // Three cases: the relay subscribes once when a handler first appears, only the level
        // changes while a handler stays, and a null handler turns debugging off and unsubscribes.
        if (debugRelay == null) {
            if (handler == null) {
                return;
            }
            debugRelay = OnTlsDebug;
            tlsSocket.DebugLevel = level;
            tlsSocket.Debug += debugRelay;
        } else if (handler != null) {
            tlsSocket.DebugLevel = level;
        } else {
            tlsSocket.DebugLevel = TlsDebugLevel.Off;
            tlsSocket.Debug -= debugRelay;
            debugRelay = null;
        }
    }
  
  private void OnTlsDebug(object sender, TlsDebugEventArgs e) {
      // Copied to a local so a concurrent SetDebug(null) cannot clear it between the check and the
      // call; the client, not the TLS socket, is passed as sender.
      TlsDebugEventHandler handler = debugHandler;
      if (handler == null) {
          return;
      }
      handler(client, e);
  }
  
  public void Secure(TlsParameters parameters) {
      client.PJ(global::Rebex.LogLevel.Info, global::A.TBB.B(4368), global::A.TBB.B(10899), new object[0]);
      tlsSocket = new TlsSocket(socket);
      // Applied after tlsSocket is set so that stored debug settings attach to the new socket.
      SetDebug(debugLevel, debugHandler);
      tlsSocket.Parameters = parameters;
      tlsSocket.Timeout = client.Timeout;
      ILogWriter logWriter = client.LogWriter;
      if (logWriter != null) {
          tlsSocket.LogWriter = new ABB(logWriter, client.GetType(), client.NI, null);
      }
      try {
          tlsSocket.Negotiate();
      } catch {
          // After a failed negotiation the field goes back to null, so later reads and writes use
          // the plain socket again.
          tlsSocket.Close();
          tlsSocket = null;
          throw;
      }
      client.PJ(global::Rebex.LogLevel.Info, global::A.TBB.B(4368), global::A.TBB.B(10964), new object[0]);
  }
    
  private void WaitForCompletion(IAsyncResult result) {
      while (!result.IsCompleted) {
          client.AK();
          Thread.Sleep(1);
      }
  }
  
  private bool Poll(int microseconds) {
      ISocket current = socket;
      if (tlsSocket != null) {
          current = tlsSocket;
      }
      return current.Poll(microseconds, SocketSelectMode.SelectRead);
  }
  
  public int ReadData(LBB target, bool lenient) {
      int num;
      // Leftover bytes from ReadLine always sit at offset 0, so they can be written straight from
      // the start of the buffer.
      if (buffered > 0) {
          num = buffered;
          buffered = 0;
      } else {
          num = Receive(buffer, 0, buffer.Length);
      }
      long v = target.V;
      target.Write(buffer, 0, num);
      // Recomputed as the growth of target.V, which may differ from the count passed to Write.
      num = (int)(target.V - v);
      if (target.W) {
          // Once target.W is set, any further data readable within 10000 microseconds (10 ms)
          // throws unless lenient, in which case target.AB() is called instead.
          if (Poll(10000)) {
              if (!lenient) {
                  throw new Pop3Exception(global::A.TBB.B(11027), Pop3ExceptionStatus.ServerProtocolViolation);
              }
              target.AB();
          }
      } else if (lenient) {
          bool hasData = Poll(10000);
          if (target.Z && !hasData) {
              target.AB();
          }
      }
      return num;
  }
  
  public string ReadLine(out int bytesReceived) {
      bytesReceived = 0;
      // Returns the index just past CR LF; for example, buffered bytes "+OK\r\n" give 5, so 3
      // bytes are decoded and 0 remain.
      int num = FindLineEnd(buffer, 0, buffered);
      while (num < 0) {
          int num2 = Receive(buffer, buffered, buffer.Length - buffered);
          buffered += num2;
          bytesReceived += num2;
          num = FindLineEnd(buffer, 0, buffered);
          if (num >= 0) {
              break;
          } else if (buffered >= buffer.Length) {
              throw new Pop3Exception(global::A.TBB.B(11104), Pop3ExceptionStatus.ServerProtocolViolation);
          }
      }
      string result = client.Encoding.GetString(buffer, 0, num - 2);
      buffered -= num;
      global::System.Array.Copy(buffer, num, buffer, 0, buffered);
      return result;
  }
  
  private int Receive(byte[] data, int offset, int count) {
      while (true) {
          if (client.CS) {
              client.AK();
          }
          // Polls in 1-second steps (1000000 microseconds) until data is readable, calling
          // client.AK() after each empty wait and also before each poll while client.CS is set.
          if (Poll(1000000)) {
              break;
          }
          client.AK();
      }
      int num;
      if (tlsSocket != null) {
          num = tlsSocket.Receive(data, offset, count, SocketFlags.None);
      } else {
          num = this.socket.Receive(data, offset, count, SocketFlags.None);
      }
      // Zero bytes from Receive means the peer closed the connection.
      if (num == 0) {
          client.PJ(global::Rebex.LogLevel.Info, global::A.TBB.B(4368), global::A.TBB.B(11157), new object[0]);
          throw new Pop3Exception(global::A.TBB.B(11194), Pop3ExceptionStatus.ConnectionClosed);
      }
      client.PJ(global::Rebex.LogLevel.Debug, global::A.TBB.B(4368), global::A.TBB.B(11269), data, offset, num);
      return num;
  }
  
  public void Send(byte[] data) {
      byte[] array = data;
      int num = 0;
      int num2 = array.Length;
      // A socket Send may accept fewer bytes than requested; for example, with 10 bytes a first
      // send of 6 leaves offset 6 and 4 bytes remaining.
      while (num2 > 0) {
          int num3;
          if (tlsSocket != null) {
              num3 = tlsSocket.Send(array, num, num2, SocketFlags.None);
          } else {
              num3 = socket.Send(array, num, num2, SocketFlags.None);
          }
          client.PJ(global::Rebex.LogLevel.Debug, global::A.TBB.B(4368), global::A.TBB.B(11300), array, num, num3);
          num += num3;
          num2 -= num3;
      }
  }
  
  private static int FindLineEnd(byte[] data, int offset, int count) {
      int num = offset + count;
      // Starts one past offset so data[i - 1] stays in range; a CR as the last byte is not a match
      // until its LF arrives.
      for (int i = offset + 1; i < num; i++) {
          if (data[i] == 10 && data[i - 1] == 13) {
              return i + 1;
          }
      }
      return -1;
  }
  }
}
