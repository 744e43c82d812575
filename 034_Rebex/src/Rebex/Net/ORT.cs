using System;
using System.Net;
using System.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Base class for data connections.
	/// </summary>
	internal abstract class ORT: TTT, IDisposable
	{
		// global protected members
		protected const int ChunkSize = 16384;				// data chunk size in bytes
		protected bool isClosed;							// data connection is closed
		protected bool flag;								// flag passed on with transfer notifications
		protected Ftp ftp;									// current ftp object
		protected ISocket socket;							// raw data socket
		protected FtpResponse response;						// server response on transfer completion
		protected long bytesTransferred;					// total transferred bytes
		protected string remotePath;						// file name to be transferred
		protected long restartOffset;						// file size to continue
		protected string timestamp;							// file timestamp
		protected FtpTransferMode transferMode;				// transfer mode (stream/block)
		protected Rebex.CTT dataType;						// current data type
		protected int lastBlockTick;						// block transfer tick count
		protected byte[] blockBuffer;						// block transfer buffer
		protected TlsSocket tlsSocket;						// secure data socket (SSL)
		private TlsSession session;							// actual session, if any
		private FtpTlsDebugEventHandler debugHandler;
		private TlsDebugEventHandler socketDebugHandler;
		private TlsDebugLevel debugLevel = TlsDebugLevel.Info;

		// constructor
		public ORT(bool flag, Ftp client, ORT previous, string path, long offset, string time)
		{
			ftp = client;
			this.flag = flag;

			// reuse the previous data socket if it is still connected
			if (previous != null)
				if (previous.socket != null)
					if (previous.socket.Connected)
					{
						// The open socket, TLS wrapper and block buffer pass to this instance;
						// clearing them on the previous one keeps its later close from shutting
						// the shared connection.
						lastBlockTick = previous.lastBlockTick;
						transferMode = previous.transferMode;
						blockBuffer = previous.blockBuffer;
						dataType = previous.dataType;
						socket = previous.socket;
						// Ownership moves here, so the previous object must no longer close this
						// socket.
						previous.socket = null;
						tlsSocket = previous.tlsSocket;
						previous.tlsSocket = null;
						// Marked closed so a later NK or Dispose on the previous object does
						// nothing.
						previous.isClosed = true;
					}
					else previous.NK(RRT.L);
				else previous.NK(RRT.L);

			// store properties
			remotePath = path;
			// Stored as given; the upload completion reports bytesTransferred plus this offset as
			// the file size.
			restartOffset = offset;
			timestamp = time;
		}

		// default stream behaviour
		public override int Read(byte[] buffer, int offset, int count) { throw new System.NotSupportedException("This stream does not support reading."); }
		public override void Write(byte[] buffer, int offset, int count) { throw new System.NotSupportedException("This stream does not support writing."); }
		public override bool CanRead { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override long Length { get { throw new System.NotSupportedException("This stream does not support seek operations."); } }
		public override long Position { get { throw new System.NotSupportedException("This stream does not support seek operations."); } set { throw new System.NotSupportedException("This stream does not support seek operations."); } }
		public override void SetLength(long length) { throw new System.NotSupportedException("This stream does not support seek operations."); }
		public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException("This stream does not support seek operations."); }
		public override void Flush() { }

		// initialize data connection
		public bool ZK(FtpTransferMode mode, ISocketFactory factory, Rebex.CTT type)
		{
			// reuse open block mode data connection
			if (transferMode == mode && dataType == type)
			{
				// Only block mode can reuse a connection, because stream mode marks end of data by
				// closing the socket.
				if (transferMode == FtpTransferMode.Block)		// for stream transfer we always need a new connection
				{
					// TickCount wraps after about 24.9 days; the subtraction still yields the
					// right interval across one wrap as long as it is under 300000 ms (5 minutes).
					int elapsed = Environment.TickCount - lastBlockTick;
					// An idle block connection older than 5 minutes is treated as stale and
					// replaced.
					if (socket.Connected && elapsed < 300000) {
						// return true signalizing that we've used existing connection
						return true;
					}
				}
			}

			// close the current data connection
			if (tlsSocket != null) {
				// Closing the TLS socket also closes the socket it wraps, so both references are
				// cleared.
				tlsSocket.Close();
				tlsSocket = null;
				socket = null;
			} else if (socket != null)
			{
				socket.Close();
				socket = null;
			}

			// store new settings
			transferMode = mode;
			dataType = type;

			if (factory != null) {
				socket = factory.CreateSocket();
			} else {
				// Without a factory the socket is built from the client's data port range and log
				// writer.
				socket = ftp.UE.Z(ftp.DataPortRange, ftp.LogWriter);
			}

			socket.Timeout = ftp.Timeout;

			// setup buffer sizes
			if (ftp.Settings.UseLargeBuffers) {
				ProxySocket ps = socket as ProxySocket;
				if (ps != null) {
					// 256 KB send and 4 MB receive buffers, applied only when the socket is a
					// ProxySocket.
					ps.SendBufferSize = 262144;
					ps.ReceiveBufferSize = 4194304;
				}
			}

			// block mode buffer required
			if (transferMode == FtpTransferMode.Block)
				if (blockBuffer == null)
					blockBuffer = new byte[ChunkSize + 3];

			// return false signalizing that new connection was created
			return false;
		}

		// enable tracing
		public void VK(TlsDebugLevel level, FtpTlsDebugEventHandler handler)
		{
			debugHandler = handler;
			debugLevel = level;

			// Without a TLS socket only the settings are kept; IK calls this again after creating
			// one.
			if (tlsSocket == null)
				return;
			
			// A single handler is attached at most once, so repeated calls never subscribe twice.
			if (socketDebugHandler == null) {
				// create socket level handler
				if (handler == null)
					return;
				socketDebugHandler = new TlsDebugEventHandler(OnTlsDebug);
				tlsSocket.DebugLevel = level;
				tlsSocket.Debug += socketDebugHandler;
			} else {
				// use existing handler
				if (handler == null) {
					// Turning tracing off lowers the level as well as unsubscribing, so the socket
					// stops producing events.
					tlsSocket.DebugLevel = TlsDebugLevel.None;
					tlsSocket.Debug -= socketDebugHandler;
					socketDebugHandler = null;
				} else {
					tlsSocket.DebugLevel = level;
				}
			}
		}

		private void OnTlsDebug(object sender, TlsDebugEventArgs e)
		{
			// re-raise event
			FtpTlsDebugEventHandler handler = debugHandler;
			// The handler is read into a local once, so a concurrent change cannot make it null
			// between the check and the call.
			if (handler == null)
				return;

			// get raw socket data
			byte[] rawData = e.GetRawData();
			FtpTlsDebugEventArgs args;
			// Raw bytes are included only when the TLS layer supplies them.
			if (rawData == null) {
				args = new FtpTlsDebugEventArgs(FtpConnection.Data, e);
			} else {
				args = new FtpTlsDebugEventArgs(FtpConnection.Data, e, rawData);
			}

			handler(ftp, args);
		}

		//
		// getting session
		//

		public TlsSession BK {
			get { return session; }
		}

		// upgrade current raw data connection to TLS/SSL when needed
		public virtual void IK(TlsParameters parameters, TlsSession lastSession, FtpTransferState state, bool delay)
		{
			// log current state
			ftp.SU(LogLevel.Info, "Info", "Upgrading data connection to TLS/SSL.");

			// convert connection to secure one
			tlsSocket = new TlsSocket(socket);
			// Reapplies any tracing set before the TLS socket existed.
			VK(debugLevel, debugHandler);

			// set parameters
			tlsSocket.Parameters = parameters;

			// enable session reuse
			if ((parameters.Options & TlsOptions.UseSpecifiedSessionOnly) == 0) {
				// reuse session only if caller didn't blocked us
				if (ftp.Settings.SslReuseSessions)
					tlsSocket.Parameters.Session = lastSession;
			}

			bool keepSession = true;

			// set specific settings
			switch (ftp.GE)
			{
				case ZRT.W:
					tlsSocket.Parameters.Options |= TlsOptions.Server_SendServerHelloWithSelectedVersionOnly;
					break;
				case ZRT.N:
					// For this server type at this value or lower the negotiated session is not
					// kept for later reuse.
					if (ftp.OE <= 20)
						keepSession = false;
					break;
			}

			// set timeout
			tlsSocket.Timeout = ftp.Timeout;

			// use general log writer
			ILogWriter logWriter = ftp.LogWriter;
			if (logWriter != null) {
				tlsSocket.LogWriter = new QQT(logWriter, ftp.GetType(), ftp.QM, "Data connection: ");
			}

			// perform handshake
			try {
				tlsSocket.Negotiate();
				if (keepSession) {
					// The stored session is exposed through BK so a later data connection can
					// resume it.
					session = tlsSocket.Session;
				} else{
					session = null;
				}
			} catch {
				// On a failed handshake the TLS socket, and with it the raw socket, is closed
				// before the error is rethrown.
				tlsSocket.Close();
				tlsSocket = null;
				throw;
			}

			// log completion
			ftp.SU(LogLevel.Info, "Info", "Data connection upgraded to TLS/SSL.");
		}

		// wait until the asynchronous operation is completed
		protected void WaitForCompletion(IAsyncResult result, int sleepTime)
		{
			// Polls rather than blocking, so UY runs between 1 ms sleeps while the operation is
			// pending.
			while (!result.IsCompleted)
			{
				ftp.UY();
				System.Threading.Thread.Sleep(sleepTime);
			}
		}

		// connect the data socket to remote end point
		public void UK(IPEndPoint endPoint)
		{
			// log action
			ftp.SU(LogLevel.Info, "Info", "Establishing data connection to {0}.", endPoint);

			// Called before each connect or listen; its purpose is not visible here.
			ftp.FY();
			IAsyncResult result = socket.BeginConnect(endPoint, null, null);

			try {
				WaitForCompletion(result, 1);
				// EndConnect rethrows any connection error that happened asynchronously.
				socket.EndConnect(result);
			} catch (ProxySocketException ex) {
				socket.Close();
				// Proxy failures are wrapped as connect failures; other exceptions propagate
				// unchanged, and the socket is closed either way.
				throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
			} catch {
				socket.Close();
				throw;
			}

			// log action
			ftp.SU(LogLevel.Info, "Info", "Established data connection from {0}.", socket.LocalEndPoint);
		}

		// prepare the data socket for listening
		public EndPoint MK(ISocket controlSocket)
		{
			// Before accept, the data socket acts as the listener.
			ISocket listener = socket;

			ftp.FY();

			// log action
			ftp.SU(LogLevel.Info, "Info", "Listening for data connection at {0}.", controlSocket.LocalEndPoint);

			// Listening is tied to the control socket, whose local address is the one logged.
			IAsyncResult result = listener.BeginListen(controlSocket, null, null);

			EndPoint ep;
			try {
				WaitForCompletion(result, 1);
				// Returns the endpoint the server must connect to.
				ep = listener.EndListen(result);
			} catch (ProxySocketException ex) {
				listener.Close();
				throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
			} catch {
				listener.Close();
				throw;
			}

			return ep;
		}

		// begin accepting the data connection
		public IAsyncResult YK()
		{
			ISocket listener = socket;

			// accept
			return listener.BeginAccept(null, null);
		}

		// end accepting
		public void GK(IAsyncResult result, bool cancel)
		{
			ISocket listener = socket;
			try {
				// finish async accept
				if (cancel) {
					// accepting was cancelled
					socket.Close();
					ftp.SU(LogLevel.Info, "Info", "Data connection not accepted.");
				} else {
					ISocket accepted = listener.EndAccept(result);
					// The accepted socket replaces the listener; the listener itself is not closed
					// here.
					socket = accepted;
					ftp.SU(LogLevel.Info, "Info", "Accepted data connection from {0}.", socket.RemoteEndPoint);
				}
			} catch {
				// On failure this closes whichever socket the field holds at that point.
				socket.Close();
				throw;
			}
		}

		// final response
		public FtpResponse WK
		{
			get { return response; }
		}

		/// <summary>
		/// Lets the owner set the completion response checked later, for example its Group.
		/// </summary>
		internal void EK(FtpResponse value)
		{
			response = value;
		}

		// close data socket
		internal void NK(RRT reason)
		{
			// return if data connection has been closed already
			if (isClosed)
				return;

			// close data connection
			string message;

			switch (reason)
			{
				case RRT.C:
					message = "Control connection was closed, closing current data connection as well.";
					break;
				case RRT.T:
				case RRT.Q:
					message = "Control connection failed, closing current data connection.";
					break;
				case RRT.Z:
					message = "Unable to abort, closing data connection instead.";
					break;
				case RRT.V:
					message = "Error while initializing data connection.";
					break;
				case RRT.L:
					message = "Closing currently open block mode data connection.";
					break;
				case RRT.U:
					message = "Premature server response while transfering data. Closing data connection.";
					break;
				case RRT.M:
					message = "Unexpected server response while transfering data. Closing data connection.";
					break;
				case RRT.O:
					message = "Error received from the server while transfering data. Closing data connection.";
					break;
				default:
					message = "Closing data connection.";
					break;
			}

			ftp.SU(LogLevel.Info, "Info", message);

			try {
				if (tlsSocket != null) {
					// The TLS socket owns the raw socket, so only one of them is closed.
					tlsSocket.Close();
				} else if (socket != null) {
					socket.Close();
				}
			}
			finally {
				// Set in finally so a close that throws still counts as closed and is not retried.
				isClosed = true;
			}
		}

		// IDisposable
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
				NK(RRT.B);
		}
	}
}
