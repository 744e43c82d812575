using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace Pop3Client
{
	// Connection control class

	/// <exclude/>
	internal class Pop3SocketWrapper
	{
		// represents single control connection

		private const int ResponseBufferLength = 4096; // length of response buffer
		// diposed flag
		private bool _disposed = false;

		// socket used to access network
		private ISocket _socket;

		// control connection remote endpoint
		private EndPoint _remoteEndPoint;

		// internal buffer (already received data)
		private byte[] _buffer = new byte[ResponseBufferLength];

		// _buffer contents length
		private int _bufferLength = 0;

		// parent POP3
		private Pop3 _pop3;

		// positive if using TLS, null otherwise
		private TlsSocket _tls;

		// debug event
		private TlsDebugEventHandler _tlsDebugEvent;

		// debug level
		private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Important;

		// internal callback (redirect the event to POP3)
		private TlsDebugEventHandler _tlsCallback;

		// creates secondary control connection
		// connecting to server (host, port)
		public Pop3SocketWrapper(Pop3 pop3, ISocketFactory factory, string serverName, int serverPort)
		{
			// A missing factory, or a proxy that bypasses this host, falls back to a default Proxy
			// that connects directly.
			Proxy proxy = factory as Proxy;
			if (factory == null || (proxy != null && proxy.IsBypassed(serverName, serverPort)))
				factory = new Proxy();

			_pop3 = pop3;

			ISocket socket = factory.CreateSocket();
			// The connect is asynchronous so that Wait can call StayAlive while it runs, which
			// lets an abort or timeout interrupt it.
			IAsyncResult ar = ((ISocketExt)socket).BeginConnect(serverName, serverPort, null, null);
			try
			{
				Wait(ar);
				((ISocketExt)socket).EndConnect(ar);
				_remoteEndPoint = socket.RemoteEndPoint;
				_socket = socket;
			}
			catch
			{
				// On any failure the socket is closed before rethrowing, so a connection object is
				// never built around a half-open socket.
				socket.Close();
				throw;
			}
			_pop3.Log(LogLevel.Info, LogCategory.Info, "Connection succeeded.");
		}

		// return connection socket
		public ISocket Socket
		{
			get { return _socket; }
		}

		//return local endpoint
		public EndPoint LocalEndPoint
		{
			get { return _socket.LocalEndPoint; }
		}

		// return remote endpoint
		public EndPoint RemoteEndPoint
		{
			get { return _remoteEndPoint; }
		}

		// return TLS/SSL socket
		public TlsSocket TlsSocket
		{
			get { return _tls; }
		}

		// close and dispose connection
		public void Dispose()
		{
			if (_disposed)
				return;

			// With TLS active, only the TLS socket is closed, because it wraps _socket.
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

		// sets debug event and level for existing/new TLS
		public void InstallTlsDebugHandler(TlsDebugLevel level, TlsDebugEventHandler callback)
		{
			_tlsDebugEvent = callback;
			_tlsDebugLevel = level;

			// active TLS
			if (_tls == null)
				return;

			// The forwarding handler is attached at most once, and only while a user callback
			// exists.
			if (_tlsCallback == null)
			{
				// TLS was created without debug
				if (callback == null) 
					return;

				// use default callback (forwarding to Pop3 class)
				_tlsCallback = new TlsDebugEventHandler(TlsCallback);
				_tls.DebugLevel = level;
				_tls.Debug += _tlsCallback;
			}
			else
			{
				// TLS was created with debug
				if (callback != null)
				{
					// is active, change debug level
					_tls.DebugLevel = level;
				}
				else
				{
					// disable, remove callback
					_tls.DebugLevel = TlsDebugLevel.None;					
					// The same delegate instance that was added must be removed, so it is cleared
					// only after it has been detached.
					_tls.Debug -= _tlsCallback;
					_tlsCallback = null;
				}
			}
		}

		// forwards event from TLS to POP3
		private void TlsCallback(object sender, TlsDebugEventArgs args)
		{
			// The handler is copied to a local so that a concurrent SetTlsDebug cannot null it
			// between the check and the call.
			TlsDebugEventHandler de = _tlsDebugEvent;
			if (de == null)
				return;

			de(_pop3, args);
		}

		// starts a negotiation of TLS/SSL protocol
		public void SwitchToSecureChannel(TlsParameters parameters)
		{	
			_pop3.Log(LogLevel.Info, LogCategory.Info, "Upgrading connection to TLS/SSL.");
			// The TLS socket wraps the existing plain socket, and _tls is set before negotiation
			// so that SetTlsDebug below attaches to it.
			_tls = new TlsSocket(_socket);

			// set debug callback still valid
			InstallTlsDebugHandler(_tlsDebugLevel, _tlsDebugEvent);

			// set parameters
			_tls.Parameters = parameters;

			// set timeout to make sure it is not inherited from some old TLS
			_tls.Timeout = _pop3.Timeout;

			// setup the logger
			ILogWriter logger = _pop3.LogWriter;
			if (logger != null)
				_tls.LogWriter = new global::Helpers.PrefixLogWriter(logger, _pop3.GetType(), _pop3.InstanceId, null);

			// perform the negotiation protocol
			try
			{
				_tls.Negotiate();
			}
			catch
			{
				// A failed handshake leaves _tls null, so later reads and writes fall back to the
				// plain socket.
				_tls.Close();
				_tls = null;
				throw;
			}

			// negotiated successfully
			_pop3.Log(LogLevel.Info, LogCategory.Info, "Connection upgraded to TLS/SSL.");
		}

		// waits for completion of asyncrounous event, calls Pop3.StayAlive
		// while waiting
		private void Wait(IAsyncResult ar)
		{
			// Polls every millisecond; StayAlive is where abort and timeout are checked.
			while (!ar.IsCompleted)
			{
				_pop3.CheckTimeout();
				System.Threading.Thread.Sleep(1);
			}
		}

		// wait until data are available for reading
		// return true = data available; false = timeout exceeded
		private bool Wait(int timeout)
		{
			ISocket socket = _socket;

			// use TLS if available
			if (_tls != null)
				socket = _tls;

			// wait for data (controlling abort)
			return socket.Poll(timeout, SocketSelectMode.SelectRead);
		}

		// receive some data (at least one byte), return received data length
		public int Read(DestuffingStream stream, bool multiline)
		{
			int readLength;

			// have some data in internal buffer?
			if (_bufferLength > 0)
			{
				// internal buffer is not empty, return it
				readLength = _bufferLength;
				_bufferLength = 0;
			}
			else
			{
				// internal buffer empty, read some Data
				readLength = Receive(_buffer, 0, _buffer.Length);
			}

			// send to user
			long wrote = stream.Written;
			stream.Write(_buffer, 0, readLength);
			// The stream may accept fewer bytes than were written, so the returned length is the
			// advance of ConnectionPosition, not the byte count received.
			readLength = (int)(stream.Written - wrote);

			if (stream.EndOfStream)
			{
				// check for unexpected data
				bool available = Wait(10000);
				if (available)
				{
					// A readable socket with nothing available means the peer closed the
					// connection.
					if (((ISocketExt)_socket).Available == 0)
					{
						// connection closed
						_pop3.Log(LogLevel.Info, LogCategory.Info, "Connection closed.");
						throw new Pop3Exception(
							"The server has closed the connection.",
							Pop3ExceptionStatus.ConnectionClosed);
					}

					if (!multiline)
					{
						throw new Pop3Exception(
							"Unexpected data following end of data.",
							Pop3ExceptionStatus.ServerProtocolViolation);
					}

					// read unreceived data
					stream.ResetEndSeen();
				}
			}
			else if (multiline)
			{
				// check for connection closed
				bool available = Wait(10000);
				if (stream.IsBroken && !available)
				{
					stream.ResetEndSeen();
				}

			}

			return readLength;
		}

		// receive terminal response containing all data up to and including
		// <CR><LF> sequence, return single line without <CR><LF>, length 
		// of data transferred containing all protocol-related data up to 
		// and including <CR><LF>
		public string ReadLine(out int readLength)
		{
			readLength = 0;

			// find <CR><LF> in buffer
			int crlf = ResponseFind(_buffer, 0, _bufferLength);

			while (crlf < 0)
			{
				// buffer contains parts only, read more data
				int received = Receive(
					_buffer, _bufferLength, _buffer.Length - _bufferLength);
				_bufferLength += received;
				readLength += received;

				// find <CR><LF> sequence
				crlf = ResponseFind(_buffer, 0, _bufferLength);
				if (crlf >= 0)
					break;

				// <CR><LF> not found, so we should have incomplete reponse,
				// check for buffer overflow
				if (_bufferLength >= _buffer.Length)
					throw new Pop3Exception(
						"POP3 response is too long.", Pop3ExceptionStatus.ServerProtocolViolation);
			}

			// return single line string (without <CR><LF>)
			string s = _pop3.Encoding.GetString(_buffer, 0, crlf - 2);

			// restore internal buffer
			_bufferLength -= crlf;
			Array.Copy(_buffer, crlf, _buffer, 0, _bufferLength);

			return s;
		}

		// low-level data receiver
		private int Receive(byte[] receiveBuffer, int offset, int length)
		{
			// wait for data (controlling abort)
			while (true)
			{
				// Poll takes microseconds, so 1000000 means one second; the loop never gives up
				// and relies on StayAlive to abort or time out.
				bool available = Wait(1000000); // 1s timer : controlling abort
				if (available)
					break;

				// controlling abort
				_pop3.CheckTimeout();
			}

			// receive
			int readLength;
			if (_tls != null)
				readLength = _tls.Receive(receiveBuffer, offset, length, SocketFlags.None);
			else
				readLength = _socket.Receive(receiveBuffer, offset, length, SocketFlags.None);

			// A zero-length receive after a successful poll means the peer closed the connection.
			if (readLength == 0)
			{
				// connection closed
				_pop3.Log(LogLevel.Info, LogCategory.Info, "Connection closed.");
				throw new Pop3Exception(
					"The server has closed the connection.",
					Pop3ExceptionStatus.ConnectionClosed);
			}

			_pop3.Log(LogLevel.Debug, LogCategory.Info, "Received data: ", 
				receiveBuffer, offset, readLength);

			return readLength;
		}

		// sends data to the server
		public int Write(byte[] buffer)
		{
			if (_tls != null)
			{
				int sent = _tls.Send(buffer);
				_pop3.Log(LogLevel.Debug, LogCategory.Info, "Sent data: ", 
					buffer, 0, buffer.Length);
				return sent;
			}
			else
			{
				int sent = _socket.Send(buffer, 0, buffer.Length, SocketFlags.None);
				// Send goes straight to the socket or TLS layer with no wait loop, so StayAlive is
				// not called during a send and an abort is only noticed on the next receive.
				_pop3.Log(LogLevel.Debug, LogCategory.Info, "Sent data: ", 
					buffer, 0, buffer.Length);
				return sent;
			}
		}

		// find <CR><LF> in array, returns index after CRLF
		private static int ResponseFind(byte[] buffer, int offset, int length)
		{
			int end = offset + length;
			// The scan starts one byte in so that index - 1 is always valid; a range shorter than
			// two bytes returns -1.
			int index = offset + 1;
			while (index < end)
			{
				if (buffer[index] == 0x0a && buffer[index - 1] == 0x0d)
					return index + 1;

				index++;
			}

			return -1;
		}
	}

	// various Resources
	/// <exclude/>
	internal sealed class Pop3Messages
	{
		public static readonly string WrongPlatform = "This version of Rebex POP3 does not support .NET Compact Framework. " +
			"Please use the CF version.";

		// exception messages (ArgumentException)
		public const string ArgumentUidAlreadyInList = "Pop3MessageCollection already contains message with unique ID '{0}'.";
		public const string ArgumentIdAlreadyInList = "Pop3MessageCollection already contains message with sequence number '{0}'.";
		public const string ArgumentMessageNotInList = "Pop3MessageCollection does not contain the message.";
		public const string ArgumentSequenceNumberOutOfRange = "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";
		public const string ArgumentNoFieldsSpecified = "No fields specified.";

		// exception messages (Pop3Exception)
		public const string DuplicateSequenceNumber = "POP3 message list contains more than one message with an identical sequence number '{0}'.";
		public const string DuplicateUniqueId = "POP3 message list contains more than one message with an identical unique ID '{0}'.";

		// exception messages (Pop3CommandException)
		public const string ReplyTooLong = "POP3 response is too long.";
		public const string InvalidResponse = "Invalid POP3 response.";

		// exception messages (Pop3OperationException)
		public const string DisposedWhileRunning = "Pop3 object was disposed while an operation was in progress.";
		public const string IsDisposed = "Pop3 object was disposed.";
		public const string AbortTimeout = "Abort timeout exceeded.";
		public const string Timeout = "Timeout exceeded.";
		public const string OperationAborted = "The operation was aborted.";
		public const string InvalidTransferType = "Invalid transfer type.";
		public const string InvalidItemType = "Invalid item type.";
		public const string InvalidProxyType = "Invalid proxy type.";

		// exception messages (Pop3StateException)
		public const string NotConnected = "Not connected to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string CannotFlush = "Cannot flush control connection because the Pop3 object is {0}.";
		public const string CannotSend = "Cannot send command to the server because the response for previous one was not received.";
		public const string MessageNumberMismatch = "Message number mismatch.";
		public const string OperationPending = "Another operation is pending.";
		public const string NotLocked = "Pop3 object is not locked.";

		// exception messages (InvalidTransferException)
		public const string InvalidTransfer = "Invalid transfer type.";

		// exception messages (Pop3ResponseException)
		public const string CannotParse = "Unable to parse server response.";
		public const string UnclassifiableError = "Unclassifiable POP3 error.";

		// exception messages (Pop3Exception)
		public const string ConnectionClosed = "The server has closed the connection.";
		public const string ReceiveFailure = "Error while receiving response from the server.";
		public const string SendFailure = "Error while sending request to the server.";
		public const string TransferFailure = "Error while transferring data.";
		public const string LoginRequired = "The operation cannot be performed before a successful login.";

		// exception messages (AuthenticationMethodException)
		public const string AuthenticationMethodUnsupported = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		public const string AuthenticationMethodUnknown = "Unknown authentication method.";

		// exception messages (Pop3ProtocolException)
		public const string NotAwaitingResponse = "Not awaiting response.";
		public const string InvalidEnding = "Unexpected data following end of data.";
		public const string AlreadyAuthenticated = "Already authenticated.";

		// exception messages (ArgumentException)
		public const string AuthenticationMethodNeedsCredentials = "You have to specify username and password for '{0}' authentication method.";

		// exception messages (LostStateException)
		public const string NonWritableStream = "Stream is not writable.";

		// exception messages (Pop3ProtocolException)
		public const string BadDigestResponse = "Bad DIGEST-MD5 response was received from the server.";

		private Pop3Messages()	{}
	}
}

namespace DigestMd5
{
	internal enum DigestMd5Failure
	{
		InsufficientEncoding = 0x1,
		NoQopValueRecognized = 0x2
	}
}

namespace Pop3Client
{
    /// <exclude/>
	internal enum TriState
	{
		No = 0,
		Yes = 1,
		Unknown = 2
	}

    /// <exclude/>
	internal enum LogCategory
	{
		Info = 0,
		Command = 1,
		Response = 2
	}

    /// <exclude/>
	internal enum SupportLevel
	{
		No = 0,
		Yes = 1,
		Unknown = 2,
		NotSupported = 3
	}

}
