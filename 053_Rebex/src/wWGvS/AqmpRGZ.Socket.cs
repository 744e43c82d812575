/*
 * Wraps one connected socket for a POP3 client. The constructor connects through a socket factory,
 * using a new Proxy when none is given. Secure can then layer a TlsSocket on top, and from then on
 * Poll, Receive and Send use the TLS layer. ReadResponse cuts CRLF-terminated reply lines out of a
 * shared 4096-byte buffer and keeps any bytes after the line end there; ReceiveData writes those
 * leftover bytes out before it reads anything new. While waiting for a connect or for data, the
 * code keeps calling the owning Pop3 object's QztfFZ.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace wWGvS
{
	/// <summary>
	/// A Socket wrapper for POP3.
	/// </summary>
	internal class Pop3Socket
	{
		/// <summary>
		/// Caps one reply line: ReadResponse throws ReplyTooLong once 4096 bytes hold no CRLF.
		/// </summary>
		private const int ResponseBufferLength = 4096;

		private bool _disposed;
		private ISocket _socket;
		private EndPoint _remoteEndPoint;
		private byte[] _buffer = new byte[ResponseBufferLength];
		/// <summary>
		/// Count of unread bytes at the start of _buffer that ReadResponse left behind; ReceiveData
		/// consumes them before it touches the socket.
		/// </summary>
		private int _bufferLength;
		private Pop3 _pop3;
		private TlsSocket _tls;
		private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Info;
		private TlsDebugEventHandler _tlsDebugEvent;
		private TlsDebugEventHandler _tlsCallback;

		public ISocket Socket
		{
			get { return _socket; }
		}

		public EndPoint LocalEndPoint
		{
			get { return _socket.LocalEndPoint; }
		}

		public EndPoint RemoteEndPoint
		{
			get { return _remoteEndPoint; }
		}

		public TlsSocket SecureSocket
		{
			get { return _tls; }
		}

		#region Constructors & destructor

		/// <summary>
		/// The connect runs asynchronously and is waited on by polling. On any failure the new
		/// socket is closed and the exception rethrown, so _socket is assigned only after a
		/// successful connect.
		/// </summary>
		public Pop3Socket(Pop3 pop3, ISocketFactory factory, string serverName, int serverPort)
		{
			if (factory == null)
				factory = new Proxy();

			_pop3 = pop3;

			ISocket s = factory.CreateSocket();

			IAsyncResult asyncResult = s.BeginConnect(serverName, serverPort, null, null);
			try
			{
				WaitForCompletion(asyncResult);
				s.EndConnect(asyncResult);
				_remoteEndPoint = s.RemoteEndPoint;
				_socket = s;
			}
			catch
			{
				s.Close();
				throw;
			}

			_pop3.BYnLei(LogLevel.Info, LogEntryKind.Info, "Connection succeeded.");
		}

		/// <summary>
		/// Runs only once. When TLS is active, only _tls.Close is called here, not _socket.Close.
		/// </summary>
		public void Close()
		{
			if (_disposed)
				return;

			if (_tls != null)
			{
				_tls.Close();
				_disposed = true;
				GC.SuppressFinalize(this);
				return;
			}

			_socket.Close();
			_disposed = true;
			GC.SuppressFinalize(this);
		}

		#endregion

		#region TLS

		/// <summary>
		/// Stores the level and callback even before TLS exists, so Secure can apply them later.
		/// Once TLS exists: with no handler attached and a callback given, OnTlsDebug is attached;
		/// with one attached and a callback given, only the level changes; with one attached and a
		/// null callback, the level goes to None and the handler is detached.
		/// </summary>
		public void SetTlsDebug(TlsDebugLevel level, TlsDebugEventHandler callback)
		{
			_tlsDebugEvent = callback;
			_tlsDebugLevel = level;

			if (_tls == null)
				return;

			if (_tlsCallback == null)
			{
				if (callback == null)
					return;

				_tlsCallback = new TlsDebugEventHandler(OnTlsDebug);
				_tls.DebugLevel = level;
				_tls.Debug += _tlsCallback;
				return;
			}

			if (callback != null)
			{
				_tls.DebugLevel = level;
				return;
			}

			_tls.DebugLevel = TlsDebugLevel.None;
			_tls.Debug -= _tlsCallback;
			_tlsCallback = null;
		}

		/// <summary>
		/// Reads the current callback at call time and forwards the event with the Pop3 object, not
		/// the TLS socket, as the sender.
		/// </summary>
		private void OnTlsDebug(object sender, TlsDebugEventArgs e)
		{
			TlsDebugEventHandler callback = _tlsDebugEvent;
			if (callback == null)
				return;

			callback(_pop3, e);
		}

		public void Secure(TlsParameters parameters)
		{
			_pop3.BYnLei(LogLevel.Info, LogEntryKind.Info, "Upgrading connection to TLS/SSL.");

			_tls = new TlsSocket(_socket);
			// Reapplies the stored debug settings to the new TLS socket before negotiation, so
			// negotiation messages are reported as well.
			SetTlsDebug(_tlsDebugLevel, _tlsDebugEvent);

			_tls.Parameters = parameters;
			// Copies the owner's timeout at upgrade time; later changes to Pop3.Timeout are not
			// copied here.
			_tls.Timeout = _pop3.Timeout;
			ILogWriter logWriter = _pop3.LogWriter;
			if (logWriter != null)
				_tls.LogWriter = new cfDEPv.bPzJACZ(logWriter, _pop3.GetType(), _pop3.TGOUW, null);

			try
			{
				_tls.Negotiate();
			}
			catch
			{
				// _tls is reset to null before rethrowing, so later Poll, Send and Receive calls
				// see no TLS layer.
				_tls.Close();
				_tls = null;
				throw;
			}

			_pop3.BYnLei(LogLevel.Info, LogEntryKind.Info, "Connection upgraded to TLS/SSL.");
		}

		#endregion

		#region Read/Send Helpers

		/// <summary>
		/// Busy-waits in 1 ms sleeps and calls QztfFZ on each turn of the loop.
		/// </summary>
		private void WaitForCompletion(IAsyncResult asyncResult)
		{
			while (!asyncResult.IsCompleted)
			{
				_pop3.QztfFZ();
				System.Threading.Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Polls the object that Receive reads from, the TLS layer when present, so buffered TLS
		/// data counts as readable.
		/// </summary>
		private bool Poll(int microSeconds)
		{
			ISocket s = _socket;
			if (_tls != null)
				s = _tls;

			return s.Poll(microSeconds, SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Returns bytes received with count.
		/// </summary>
		public int ReceiveData(BTtfDB writer, bool detectFinalChunk)
		{
			// we need to clear the buffer first
			int received;

			// Leftover bytes already sit at _buffer[0.._bufferLength), so they are written out
			// without a receive, and the count is reset.
			if (_bufferLength > 0)
			{
				received = _bufferLength;
				_bufferLength = 0;
			}
			else
			{
				received = Receive(_buffer, 0, _buffer.Length);
			}

			long oldPos = writer.bTQqpD;
			writer.Write(_buffer, 0, received);

			// The result is how far writer.bTQqpD moved, not the number of bytes handed to Write.
			received = (int)(writer.bTQqpD - oldPos);

			// When writer.cTSsyq is set, a 10 ms poll (10000 µs) checks for further data. Readable
			// with Available equal to 0 means the peer closed the connection. Extra data when
			// detectFinalChunk is false is a protocol violation. Otherwise BdhGTL is called.
			// Available is read on the raw socket even under TLS.
			if (writer.cTSsyq)
			{
				bool dataAvailable = Poll(10000);

				if (dataAvailable)
				{
					if (_socket.Available == 0)
					{
						_pop3.BYnLei(LogLevel.Info, LogEntryKind.Info, "Connection closed.");
						throw new Pop3Exception(
							Res.ConnectionClosed,
							Pop3ExceptionStatus.ConnectionClosed);
					}

					if (!detectFinalChunk)
						throw new Pop3Exception(Res.InvalidEnding, Pop3ExceptionStatus.ServerProtocolViolation);

					writer.BdhGTL();
				}
			}
			else if (detectFinalChunk)
			{
				// When the final chunk is to be detected and writer.btBrtI is set, no data within
				// 10 ms also leads to BdhGTL.
				bool dataAvailable = Poll(10000);
				if (writer.btBrtI && !dataAvailable)
					writer.BdhGTL();
			}

			return received;
		}

		/// <summary>
		/// Returns server response and sets 'count' to the number of bytes received from the
		/// server that were left unparsed in the buffer.
		/// </summary>
		public string ReadResponse(out int count)
		{
			// count reports only bytes received during this call, not bytes that were already
			// buffered.
			count = 0;
			int responseEnd = FindResponseEnd(_buffer, 0, _bufferLength);

			while (responseEnd < 0)
			{
				// Appends after the buffered bytes, into the free space only.
				int received = Receive(_buffer, _bufferLength, _buffer.Length - _bufferLength);
				_bufferLength += received;
				count += received;
				responseEnd = FindResponseEnd(_buffer, 0, _bufferLength);

				if (responseEnd >= 0)
					break;

				// Reached only when the new data still holds no CRLF; a full buffer then means the
				// line can never complete.
				if (_bufferLength >= _buffer.Length)
					throw new Pop3Exception(Res.ReplyTooLong, Pop3ExceptionStatus.ServerProtocolViolation);
			}

			// Drops the CRLF. Example: buffer "+OK\r\nX" gives responseEnd 5, decodes the 3 bytes
			// "+OK", leaves _bufferLength 1, and moves "X" to index 0.
			string response = _pop3.Encoding.GetString(_buffer, 0, responseEnd - 2);
			_bufferLength -= responseEnd;
			for (int i = 0; i < _bufferLength; i++)
				_buffer[i] = _buffer[i + responseEnd];

			return response;
		}

		/// <summary>
		/// Receives data from the server.
		/// </summary>
		/// <param name="buffer">Buffer for receiving the data.</param>
		/// <param name="offset">Byte position in buffer parameter at which to store received data.</param>
		/// <param name="length">Number of bytes to receive.</param>
		/// <returns>Number of bytes received.</returns>
		private int Receive(byte[] buffer, int offset, int length)
		{
			// wait up to 1000ms for data, than exit, remaining bytes will be read in next call
			// check the Abort flag every second

			while (true)
			{
				// While AREvFsZ is set, QztfFZ runs before each poll; it also runs after every
				// one-second poll that sees no data.
				if (_pop3.AREvFsZ)
					_pop3.QztfFZ();

				// 1,000,000 µs is one second per wait.
				bool dataAvailable = Poll(1000000);
				if (dataAvailable)
					break;

				_pop3.QztfFZ();
			}

			int received;

			if (_tls != null)
			{
				received = _tls.Receive(buffer, offset, length, SocketFlags.None);
			}
			else
			{
				received = _socket.Receive(buffer, offset, length, SocketFlags.None);
			}

			// Zero bytes after a readable poll means the peer closed the connection, which is
			// logged and thrown as ConnectionClosed.
			if (received == 0)
			{
				_pop3.BYnLei(LogLevel.Info, LogEntryKind.Info, "Connection closed.");
				throw new Pop3Exception(Res.ConnectionClosed, Pop3ExceptionStatus.ConnectionClosed);
			}

			_pop3.BYnLei(LogLevel.Dump, LogEntryKind.Info, "Received data: ", buffer, offset, received);

			return received;
		}

		/// <summary>
		/// Sends data to the server.
		/// Blocks until done or error.
		/// </summary>
		public void Send(byte[] buffer)
		{
			byte[] data = buffer;
			int count = 0;
			int pending = data.Length;

			// Loops until all bytes have been accepted, since one Send call may take fewer; each
			// partial send is logged with its offset and size.
			while (pending > 0)
			{
				int sent;
				if (_tls != null)
				{
					sent = _tls.Send(data, count, pending, SocketFlags.None);
				}
				else
				{
					sent = _socket.Send(data, count, pending, SocketFlags.None);
				}

				_pop3.BYnLei(LogLevel.Dump, LogEntryKind.Info, "Sent data: ", data, count, sent);
				count += sent;
				pending -= sent;
			}
		}

		/// <summary>
		/// Returns index of the next character after end of response.
		/// Returns -1 if response is not complete.
		/// </summary>
		private static int FindResponseEnd(byte[] buffer, int start, int count)
		{
			// Starts at start+1 so buffer[i-1] stays inside the range, and returns the index after
			// the LF. For "+OK\r\n" this is 5. A range of 0 or 1 bytes returns -1.
			for (int pos = start + count, i = start + 1; i < pos; i++)
			{
				if (buffer[i] == '\n' && buffer[i - 1] == '\r')
				{
					return i + 1;
				}
			}
			return -1;
		}

		#endregion
	}
}
