/*
 * Implements a write-only, non-seekable data-connection stream for FTP transfers that subclasses
 * specialize. The data socket is prepared by PrepareDataSocket, then opened through either
 * ConnectData or Listen followed by BeginAccept and EndAccept, and may be wrapped by UpgradeToTls.
 * A socket that is still connected can be handed from one stream to the next, so a block-mode
 * connection can carry several transfers. The closed flag makes CloseDataConnection run only once,
 * and Dispose runs the ubxxq step before closing.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
namespace aymjo
{
	internal abstract class FtpDataStream : hscxk
	{
		/// <summary>
		/// Largest payload of one block-mode block; the block buffer adds three header bytes to
		/// this.
		/// </summary>
		protected const int BlockSize = 16384;
		protected const int Tls11Version = 770;
		protected const int Tls12Version = 771;
		/// <summary>
		/// Set once the data connection has been closed or handed to a following stream;
		/// CloseDataConnection then does nothing.
		/// </summary>
		protected bool closed;
		protected bool transferFlag;
		protected Ftp client;
		protected ISocket socket;
		protected FtpResponse response;
		protected long bytesTransferred;
		protected string remotePath;
		protected long startOffset;
		protected string transferTag;
		protected FtpTransferMode transferMode;
		protected slpna dataMode;
		/// <summary>
		/// Environment.TickCount of the last block-mode use; PrepareDataSocket compares it to
		/// decide whether the socket can be reused.
		/// </summary>
		protected int lastUseTick;
		protected byte[] blockBuffer;
		/// <summary>
		/// When set, wraps socket, and closing it is used instead of closing socket directly.
		/// </summary>
		protected TlsSocket tlsSocket;
		private TlsSession tlsSession;

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("This stream does not support reading.");
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("This stream does not support writing.");
		}

		public override bool CanRead
		{
			get
			{
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}

		public override long Length
		{
			get
			{
				throw new NotSupportedException("This stream does not support seek operations.");
			}
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException("This stream does not support seek operations.");
			}
			set
			{
				throw new NotSupportedException("This stream does not support seek operations.");
			}
		}

		public override void SetLength(long length)
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override void Flush()
		{
		}

		/// <summary>
		/// Returns true when the current socket can be reused as is: same mode and data mode, block
		/// mode, still connected, and last used under 300000 ms ago. Otherwise it closes any old
		/// socket, creates a new one and returns false so the caller must connect it. The tick
		/// subtraction uses unchecked int arithmetic, so the difference stays correct when
		/// TickCount wraps.
		/// </summary>
		public bool PrepareDataSocket(FtpTransferMode mode, slpna newDataMode, IPAddress address)
		{
			if (transferMode == mode)
			{
				if (dataMode == newDataMode && transferMode == FtpTransferMode.Block && Environment.TickCount - lastUseTick < 300000)
				{
					if (socket.Connected)
					{
						return true;
					}
				}
			}
			if (tlsSocket != null)
			{
				tlsSocket.Close();
				tlsSocket = null;
				socket = null;
			}
			else
			{
				if (socket != null)
				{
					socket.Close();
					socket = null;
				}
			}
			transferMode = mode;
			dataMode = newDataMode;
			socket = client.wexbg(client.DataPortRange, address);
			socket.Timeout = client.Timeout;
			if (client.Settings.UseLargeBuffers)
			{
				ProxySocket proxySocket = socket as ProxySocket;
				if (proxySocket != null)
				{
					proxySocket.SendBufferSize = 262144;
					proxySocket.ReceiveBufferSize = 4194304;
				}
			}
			// 16387 = BlockSize 16384 plus the three-byte block header.
			if (transferMode == FtpTransferMode.Block && blockBuffer == null)
			{
				blockBuffer = new byte[16387];
			}
			return false;
		}

		public FtpDataStream(bool transferFlag, Ftp client, FtpDataStream previous, string remotePath, long startOffset, string transferTag)
		{
			this.client = client;
			this.transferFlag = transferFlag;
			if (previous != null)
			{
				// Takes over a live connection and sets previous.socket and previous.tlsSocket to
				// null and previous.closed to true, so disposing the previous stream cannot close
				// the socket now in use here.
				if (previous.socket != null && previous.socket.Connected)
				{
					lastUseTick = previous.lastUseTick;
					transferMode = previous.transferMode;
					blockBuffer = previous.blockBuffer;
					dataMode = previous.dataMode;
					socket = previous.socket;
					previous.socket = null;
					tlsSocket = previous.tlsSocket;
					previous.tlsSocket = null;
					previous.closed = true;
				}
				else
				{
					// A dead connection is not inherited but is closed.
					previous.CloseDataConnection(cbpbv.wjzqx);
				}
			}
			this.remotePath = remotePath;
			this.startOffset = startOffset;
			this.transferTag = transferTag;
		}

		public TlsSession Session
		{
			get
			{
				return this.tlsSession;
			}
		}

		public virtual void UpgradeToTls(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delayOnClose)
		{
			this.client.bctxa(LogLevel.Info, "Info", "Upgrading data connection to {0}.", new object[]
			{
				parameters.iykcq()
			});
			bool flag = parameters.stmnq;
			this.tlsSocket = new TlsSocket(this.socket, flag, fxgjp.yadim);
			this.tlsSocket.Parameters = parameters;
			// A session is reused only when bit 1 of Options is clear and the client settings
			// allow session reuse.
			if (((int)parameters.Options & 1) == 0)
			{
				if (this.client.Settings.SslReuseSessions)
				{
					this.tlsSocket.Parameters.Session = session;
				}
			}
			// Decides whether the negotiated session is kept in Session: false only for server
			// type lkzqp with jzeum of 20 or less.
			bool keepSession = true;
			switch (this.client.uywcd)
			{
			case qksqb.cnpmy:
				this.tlsSocket.Parameters.Options |= (TlsOptions)4096;
				break;
			case qksqb.lkzqp:
				if (this.client.jzeum <= 20)
				{
					keepSession = false;
				}
				break;
			}
			this.tlsSocket.Timeout = this.client.Timeout;
			this.tlsSocket.LogWriter = this.client.potyi.veprr("Data connection: ");
			try
			{
				this.tlsSocket.Negotiate();
				if (keepSession)
				{
					this.tlsSession = this.tlsSocket.Session;
				}
				else
				{
					this.tlsSession = null;
				}
			}
			catch
			{
				// On failed negotiation the TLS wrapper is closed and dropped before rethrowing.
				this.tlsSocket.Close();
				this.tlsSocket = null;
				throw;
			}
			this.client.bctxa(LogLevel.Info, "Info", "Data connection upgraded to {0}.", new object[]
			{
				TlsCipher.elhvk(this.tlsSocket.Cipher.Protocol)
			});
		}

		/// <summary>
		/// Polls instead of blocking, calling client.klemx between sleeps of sleepInterval
		/// milliseconds until the operation completes.
		/// </summary>
		protected void WaitForCompletion(IAsyncResult asyncResult, int sleepInterval)
		{
			while (!asyncResult.IsCompleted)
			{
				this.client.klemx();
				Thread.Sleep(sleepInterval);
			}
		}

		public void ConnectData(IPEndPoint endPoint)
		{
			this.client.bctxa(LogLevel.Info, "Info", "Establishing data connection to {0}.", new object[]
			{
				(endPoint.Address != IPAddress.None) ? endPoint.ToString() : ("'" + this.client.ServerName + "'")
			});
			this.client.kpjhg();
			try
			{
				this.socket.Timeout = this.client.Timeout;
				// IPAddress.None means no usable address, so the host name of the control
				// connection is used with the given port.
				if (endPoint.Address != IPAddress.None)
				{
					this.socket.Connect(endPoint);
				}
				else
				{
					this.socket.Connect(this.client.ServerName, endPoint.Port);
				}
			}
			catch (ProxySocketException ex)
			{
				this.socket.Close();
				throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				this.socket.Close();
				throw;
			}
			this.client.bctxa(LogLevel.Info, "Info", "Established data connection from {0}.", new object[]
			{
				this.socket.LocalEndPoint
			});
		}

		/// <summary>
		/// Active mode only: requires a socket implementing ISocketExt, waits for BeginListen by
		/// polling, and returns the endpoint the socket listens on.
		/// </summary>
		public EndPoint Listen(ISocket controlSocket)
		{
			ISocketExt socketExt = this.socket as ISocketExt;
			if (socketExt == null)
			{
				throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
			}
			this.client.kpjhg();
			IAsyncResult asyncResult = socketExt.BeginListen(controlSocket, null, null);
			EndPoint result;
			bool ended = false;
			try
			{
				this.WaitForCompletion(asyncResult, 1);
				ended = true;
				result = socketExt.EndListen(asyncResult);
			}
			catch (Exception ex)
			{
				((ISocket)socketExt).Close();
				// If the wait failed before EndListen was reached, EndListen is still called to
				// finish the pending operation, and its own errors are ignored.
				if (!ended)
				{
					try
					{
						socketExt.EndListen(asyncResult);
					}
					catch
					{
					}
				}
				if (ex is ProxySocketException)
				{
					throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
				}
				throw;
			}
			this.client.bctxa(LogLevel.Info, "Info", "Listening for data connection at {0}.", new object[]
			{
				result
			});
			return result;
		}

		public IAsyncResult BeginAccept()
		{
			ISocketExt socketExt = this.socket as ISocketExt;
			if (socketExt == null)
			{
				throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
			}
			return socketExt.BeginAccept(null, null);
		}

		/// <summary>
		/// With reject the listening socket is closed; otherwise socket is replaced by the accepted
		/// connection. Any failure closes socket and rethrows.
		/// </summary>
		public void EndAccept(IAsyncResult asyncResult, bool reject)
		{
			ISocketExt socketExt = this.socket as ISocketExt;
			if (socketExt == null)
			{
				throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
			}
			try
			{
				if (reject)
				{
					this.socket.Close();
					this.client.rdovz(LogLevel.Info, "Info", "Data connection not accepted.");
				}
				else
				{
					ISocket accepted = socketExt.EndAccept(asyncResult);
					this.socket = accepted;
					this.client.bctxa(LogLevel.Info, "Info", "Accepted data connection from {0}.", new object[]
					{
						accepted.RemoteEndPoint
					});
				}
			}
			catch
			{
				this.socket.Close();
				throw;
			}
		}

		/// <summary>
		/// Returns false only when both the data socket and the control socket implement
		/// ISocketExt.
		/// </summary>
		internal bool RequiresSeparateSocket(ISocket controlSocket)
		{
			bool result;
			if (this.socket is ISocketExt)
			{
				result = !(controlSocket is ISocketExt);
			}
			else
			{
				result = true;
			}
			return result;
		}

		public FtpResponse Response
		{
			get
			{
				return this.response;
			}
		}

		internal void SetResponse(FtpResponse value)
		{
			this.response = value;
		}

		internal void CloseDataConnection(cbpbv reason)
		{
			if (this.closed)
			{
				return;
			}
			string text;
			switch (reason)
			{
			case cbpbv.hpbam:
				text = "Control connection was closed, closing current data connection as well.";
				break;
			case cbpbv.fdmkt:
			case cbpbv.ozuhb:
				text = "Control connection failed, closing current data connection.";
				break;
			case cbpbv.tbjbe:
				text = "Unable to abort, closing data connection instead.";
				break;
			case cbpbv.mxrcl:
				text = "Error while initializing data connection.";
				break;
			case cbpbv.wjzqx:
				text = "Closing currently open block mode data connection.";
				break;
			case cbpbv.hicgu:
				text = "Premature server response while transfering data. Closing data connection.";
				break;
			case cbpbv.jxwzr:
				text = "Unexpected server response while transfering data. Closing data connection.";
				break;
			case cbpbv.nctra:
				text = "Error received from the server while transfering data. Closing data connection.";
				break;
			case cbpbv.nmher:
				text = "Transfer aborted.";
				break;
			case cbpbv.mqnhx:
			default:
				text = "Closing data connection.";
				break;
			}
			this.client.rdovz(LogLevel.Info, "Info", text);
			try
			{
				// The TLS wrapper is closed when present; otherwise the plain socket is closed.
				if (this.tlsSocket != null)
				{
					this.tlsSocket.Close();
				}
				else
				{
					if (this.socket != null)
					{
						this.socket.Close();
					}
				}
			}
			finally
			{
				// Set in finally so a failing Close still marks the stream closed and a second
				// call does not retry.
				this.closed = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// ubxxq runs before the connection is closed so a subclass can still use the
				// socket to finish the transfer.
				this.ubxxq();
				this.CloseDataConnection(cbpbv.ljqum);
			}
		}
	}
}
