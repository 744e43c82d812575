/*
 * Wraps an accepted socket as an FTP control or data channel, through a plain socket handler or,
 * when TLS is requested, a TLS handler that InitAsync later switches to TLS with the given
 * certificates. Each receive and send adds to the byte counters, logs payload bytes only on
 * non-TLS handlers, and reports the activity to the operations notifier as Passive for data
 * channels or Active for control channels. TrySendAsync ends a transfer: it shuts the stream down
 * within the I/O timeout and, on a secured channel, reads until the peer stops sending or the time
 * runs out.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace Rebex.FileServer.Network
{
	/// <summary>
	/// Class representing existing FTP connection channel and all its states.
	/// </summary>
	internal class FtpConnectionChannel
	{
		/// <summary>
		/// Channel underlying network stream
		/// </summary>
		private readonly NetworkStreamHandler streamHandler;

		/// <summary>
		/// TLS stream handler, null when the channel does not use TLS
		/// </summary>
		private readonly SslNetworkStreamHandler tlsHandler;
		/// <summary>
		/// Picks the child logger, the ChannelType reported to the notifier, and the flag passed to
		/// every FtpLogicException.
		/// </summary>
		private readonly bool isDataChannel;

		private readonly IPEndPoint localEndPoint;
		private readonly IPEndPoint remoteEndPoint;

		/// <summary>
		/// Cancels the handshake, reads and writes; TrySendAsync does not use it and is bounded by
		/// ioTimeout instead.
		/// </summary>
		private readonly CancellationToken ct;

		private readonly TimeSpan ioTimeout;

		/// <summary>
		/// Told of every handshake and every receive, write or drain step, so it sees each bit of
		/// channel activity.
		/// </summary>
		private readonly FtpConnectionOperationsNotifier opNotifier;

		public IPEndPoint LocalEndPoint { get => this.localEndPoint; }

		public IPEndPoint RemoteEndPoint { get => this.remoteEndPoint; }

		public Logger Logger { get; private set; }

		public long BytesSent { get; private set; }

		public long BytesRecieved { get; private set; }

		public bool IsSecured { get; private set; }

		public bool WasSecured { get; private set; }

		public FtpConnectionChannel(Socket socket, bool useTls, FileServerSettings settings, bool isDataChannel, FtpConnectionOperationsNotifier opNotifier, Logger logger, CancellationToken ct)
		{
			this.localEndPoint = (IPEndPoint)socket.LocalEndPoint;
			this.remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
			this.isDataChannel = isDataChannel;
			this.opNotifier = opNotifier;
			this.ct = ct;
			this.ioTimeout = settings.IOTimeout;
			this.Logger = isDataChannel ? logger.CreateChildLogger(LogArea.PassiveFtp)! : logger;
			// A value of 0 means no socket-level timeout, so waits here end only through ct or
			// ioTimeout.
			socket.ReceiveTimeout = 0;
			socket.SendTimeout = 0;
			if (useTls)
			{
				// The handler is set up as the server end, using the shared TLS settings and this
				// channel's logger.
				this.tlsHandler = new SslNetworkStreamHandler(socket, true);
				this.tlsHandler.TlsSettings = settings.tls;
				this.tlsHandler.TlsSettings.IsServerSideConnection = true;
				this.tlsHandler.TlsSettings.ConnectionEnd = TlsConnectionEnd.Server;
				this.tlsHandler.Logger = (Log)Logger;
				this.tlsHandler.SentSegmentSize = 0;
				this.tlsHandler.ReceivedSegmentSize = 0;
				this.tlsHandler.Timeout = 0;
				// Both fields point to the same object, so all I/O on a TLS channel goes through
				// the TLS handler.
				this.streamHandler = this.tlsHandler;
			}
			else
			{
				this.streamHandler = new SocketNetworkStreamHandler(socket);
			}
		}

		/// <summary>
		/// Makes all initial setup and handshake on the channel to ready it for listening and processing commands
		/// </summary>
		public async Task InitAsync(ServerCertificate[] handshake)
		{
			// Only channels built with useTls have a TLS handler, so a plain channel fails this
			// check.
			var streamHandler = this.tlsHandler;
			if (streamHandler == null)
				throw new FtpLogicException("Cannot make handshake for channel whose streamhandler hasn't been allocated", this.isDataChannel);
			if (this.IsSecured)
				throw new FtpLogicException("Cannot call " + nameof(InitAsync) + " after the channel was secured", this.isDataChannel);
			if (handshake.Length == 0)
				throw new FtpLogicException("Cannot make handshake with an empty payload", this.isDataChannel);
			// setup TLS
			streamHandler.TlsSettings.ServerCertificateToUse = handshake;
			// If ct is cancelled, the wait throws and neither IsSecured nor WasSecured is set.
			await streamHandler.SwitchToTlsSocketAsync().WaitAsync(ct).ConfigureAwait(false);
			// After a successful handshake both flags are set, and IsSecured is what TrySendAsync
			// checks before draining.
			this.IsSecured = true;
			this.WasSecured = true;
			this.opNotifier.RegisterDataOperation(this.isDataChannel ? ChannelType.Passive : ChannelType.Active);
		}

		/// <summary>
		/// Closes the channel by disposing its stream handler.
		/// </summary>
		public async Task CloseAsync()
		{
			await streamHandler.DisposeAsync().ConfigureAwait(false);
		}

		public async Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			int read = await this.streamHandler.ReadAsync(buffer, ct).ConfigureAwait(false);
			// Data logging is limited to non-TLS handlers and covers only the bytes actually read.
			if(this.streamHandler is not SslNetworkStreamHandler)
			{
				if (read > 0 && this.Logger.IsEnabledFor(LogLevel.Data))
					Append.Data(this.Logger, "< ", buffer.Slice(0, read));
			}
			// A read of 0 bytes still reports activity to the notifier.
			this.BytesRecieved += read;
			this.opNotifier.RegisterDataOperation(this.isDataChannel ? ChannelType.Passive : ChannelType.Active);
			return read;
		}

		public async Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			int sent = 0;
			// Loops over partial writes; for 1000 bytes written as 600 then 400 it returns 1000,
			// and a write of 0 returns the count sent so far.
			while(buffer.Count > 0)
			{
				int x = await this.streamHandler.WriteAsync(buffer, ct).ConfigureAwait(false);
				if (x == 0)
					return sent;
				if(this.streamHandler is not SslNetworkStreamHandler)
				{
					if (x > 0 && this.Logger.IsEnabledFor(LogLevel.Data))
						Append.Data(this.Logger, "> ", buffer.Slice(0, x));
				}
				sent += x;
				this.BytesSent += x;
				buffer = buffer.Slice(x);
				this.opNotifier.RegisterDataOperation(this.isDataChannel ? ChannelType.Passive : ChannelType.Active);
			}
			return sent;
		}

		public async Task<SendOperationResult> TrySendAsync(ArraySegment<byte> buffer)
		{
			SendOperationResult result;
			Logger.KeyValuePair("SendOperation start", this.isDataChannel ? "data channel" : "control channel");
			// Cancellation gives Faulted, exceptions that Exceptions.UsefulnessIn recognises give
			// Timedout, and any other fault gives Faulted after a debug log.
			result = await this.streamHandler.ShutdownAsync().WaitAsync(this.ioTimeout).ContinueWith(x =>
			{
				if (x.IsCanceled || (x.IsFaulted && Exceptions.IsCancellation(x.Exception)))
				{
					Logger.LogDebug("Data channel send operation was cancelled");
					return SendOperationResult.Faulted;
				}
				if (x.IsFaulted && Exceptions.UsefulnessIn(x.Exception))
				{
					Logger.LogDebug("Got data transfer exception that I know how to handle");
					return SendOperationResult.Timedout;
				}
				if (x.IsFaulted)
				{
					if (this.Logger.IsEnabledFor(LogLevel.Debug))
						Logger.KeyValuePair("Got an unknown Exception during Send operation", Exceptions.CreateExceptionMessage(Exceptions.FlattenException(x.Exception)));
					return SendOperationResult.Faulted;
				}
				return SendOperationResult.Success;
			}).ConfigureAwait(false);
			if (result != SendOperationResult.Success)
				return result;
			// Draining happens only when IsSecured is true; otherwise the result of the shutdown
			// alone is returned.
			if (!this.IsSecured)
				return result;
			// Draining has one overall deadline; with a 5 s timeout the first read may wait 5000
			// ms and each later read waits only for what is left.
			int ms = (int)this.ioTimeout.TotalMilliseconds;
			int startIOTimeLimit = Environment.TickCount + ms;
			// The caller's buffer is reused as scratch space and overwritten; the loop stops when
			// a read returns 0 or a fault sets result and returns 0.
			while (await this.streamHandler.ReadAsync(buffer, ms).ContinueWith(x =>
			{
				if (x.IsCanceled || (x.IsFaulted && Exceptions.IsCancellation(x.Exception)))
				{
					Logger.LogDebug("Data channel send operation was cancelled");
					result = SendOperationResult.Faulted;
					return 0;
				}
				if (x.IsFaulted && Exceptions.UsefulnessIn(x.Exception))
				{
					Logger.LogDebug("Got data transfer exception that I know how to handle");
					result = SendOperationResult.Timedout;
					return 0;
				}
				if (x.IsFaulted)
				{
					if (this.Logger.IsEnabledFor(LogLevel.Debug))
						Logger.KeyValuePair("Got an unknown Exception during Send operation", Exceptions.CreateExceptionMessage(Exceptions.FlattenException(x.Exception)));
					result = SendOperationResult.Faulted;
					return 0;
				}
				Logger.LogDebug("Send was succesfull");
				return x.Result;
			}).ConfigureAwait(false) > 0)
			{
				ms = startIOTimeLimit - Environment.TickCount;
				// With 1 ms or less left, the drain stops as Timedout even though the peer was
				// still sending.
				if (ms <= 1)
					return SendOperationResult.Timedout;
				opNotifier.RegisterDataOperation(this.isDataChannel ? ChannelType.Passive : ChannelType.Active);
			}
			// Success here means the peer stopped sending within the deadline.
			return result;
		}
	}
}
