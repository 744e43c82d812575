/*
 * Sets up and supports one FTP/FTPS control session. A static constructor builds shared canned
 * replies, and the instance constructor picks control and data channel security from the protocol
 * mode before wiring the control connection, response sender and command reader around one socket.
 * Start moves the state machine to Starting and runs the session loop in the background. Passive
 * data connections are accepted on a listener socket that is closed once that accept ends.
 * Cancellation runs through three chained token sources: pofyp for the session, znbub linked to
 * it, and a replaceable per-operation yjxbx linked to znbub.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers.Ftp;

#pragma warning disable 1591

namespace Rebex.FileServer.FtpsServer
{
	/// <summary>
	/// Represents an individual FTP/FTPS session.
	/// </summary>
	internal partial class FtpSession: ILockListener, IAsyncDisposable, ITransferSubject2, ITransactionSubject2
	{
		private readonly FtpReply replyBuffer = new FtpReply();

		/// <summary>
		/// The replies are stored in static fields, so every session shares the same instances. The
		/// abort reply has two lines: a 426 for the interrupted transfer, then a 226 confirming
		/// ABOR.
		/// </summary>
		static FtpSession()
		{
			FtpReply openFailed = new FtpReply();
			openFailed.Add(hzhau);
			mdzcf = openFailed;

			FtpReply openTimedOut = new FtpReply();
			openTimedOut.Add(umice);
			okljs = openTimedOut;

			FtpReply secureTimedOut = new FtpReply();
			secureTimedOut.Add(zrxpp);
			vqkwh = secureTimedOut;

			FtpReply secureFailed = new FtpReply();
			secureFailed.Add(smttp);
			gvuug = secureFailed;

			FtpReply resumptionRequired = new FtpReply();
			resumptionRequired.Add(zfmoj);
			wcnpx = resumptionRequired;

			FtpReply abortReplies = new FtpReply();
			abortReplies.Add("426 Transfer aborted.");
			abortReplies.Add("226 'ABOR' OK.");
			hipnz = abortReplies;
		}

		public FtpSession(FtpEngine engine, int sessionIdentifier, Socket clientSocket, ProtocolMode protocolMode, SessionModule[] modules, string label)
		{
			edjpw = engine;
			pdwpy = sessionIdentifier;
			lvgsl = protocolMode;
			vnqtj = modules;
			lnqbr = engine.EngSettings;
			boeve = label;
			ccmdj = lnqbr.IPv6Enabled;
			pakvx = new CompletionSource<Unit>();
			cfiec = new SessionStateMachine();
			lkcqt = new SessionLogger(LogSource.Ftp, sessionIdentifier, null);
			mylme = new SessionData();
			peljn = new TransferState();
			pqngw = DateTime.UtcNow;
			mzuwf = "/";

			// Cancelling pofyp cancels znbub and yjxbx. Cancelling znbub cancels yjxbx. Cancelling
			// yjxbx alone leaves the other two running, which lets one operation be abandoned
			// without ending the session.
			pofyp = new CancellationTokenSource();
			znbub = CancellationTokenSource.CreateLinkedTokenSource(pofyp.Token);
			yjxbx = CancellationTokenSource.CreateLinkedTokenSource(znbub.Token);

			// Watchdog errors go to OnWatchdogError. ResetTransferState calls Reset on it.
			wjfkv = new IdleWatchdog(OnWatchdogEvent, lnqbr.IdleTimeout, lnqbr.IdleCheckInterval, OnWatchdogError);

			// The data channel gets TLS settings in FtpWithSecurity mode, and in FtpExplicitTls
			// mode whenever control security is not None. Plain FTP, or a mode outside these
			// cases, leaves pfklu null.
			bool isDataConnectionSecure = false;
			switch (lvgsl)
			{
			case ProtocolMode.FtpWithoutSecurity:
				zjnlr = ChannelSecurity.None;
				dgvbx = ChannelSecurity.None;
				break;
			case ProtocolMode.FtpWithSecurity:
				zjnlr = ChannelSecurity.Required;
				dgvbx = lnqbr.DataChannelSecurity;
				isDataConnectionSecure = true;
				break;
			case ProtocolMode.FtpExplicitTls:
				zjnlr = lnqbr.ControlChannelSecurity;
				dgvbx = lnqbr.DataChannelSecurity;
				isDataConnectionSecure = zjnlr != ChannelSecurity.None;
				break;
			}

			if (isDataConnectionSecure)
			{
				TlsServerSettings baseSettings = lnqbr.FtpsDataChannelTlsSettings;
				// The configured settings are cloned before being changed below. If none are
				// configured, fresh defaults are used.
				TlsServerSettings dataChannelTlsSettings = (baseSettings != null)
					? baseSettings.Clone()
					: new TlsServerSettings();
				dataChannelTlsSettings.IsDataChannel = true;
				TlsOptions options = dataChannelTlsSettings.GetOptions();
				// Without resumption support, RequireSessionResumption is cleared from the
				// options. With it, each session gets its own new TlsSessionCache.
				if (!dataChannelTlsSettings.SupportsSessionResumption())
				{
					options &= ~TlsOptions.RequireSessionResumption;
				}
				else
				{
					dataChannelTlsSettings.SessionCache = new TlsSessionCache(100, 50, 3600);
				}
				dataChannelTlsSettings.Options = options;
				dataChannelTlsSettings.ConnectionEnd = TlsConnectionEnd.Server;
				dataChannelTlsSettings.MaxRenegotiations = 0;
				pfklu = dataChannelTlsSettings;
			}

			// The control connection gets znbub.Token, so it is cancelled with the session but not
			// when only the per-operation source yjxbx is cancelled.
			bfumw = new ControlConnection(clientSocket, isDataConnectionSecure, false, lnqbr, pfklu, wjfkv, lkcqt, znbub.Token);
			hwgic = new ResponseSender(bfumw, lnqbr.ConnectTimeout, lnqbr.OperationTimeout);
			yhwlb = new CommandReader(bfumw, lnqbr.ConnectTimeout);
			UserName = string.Empty;
		}

		/// <summary>
		/// By default this clears fkdpm before closing it, so a second call does nothing. With
		/// keepReference true, the closed socket stays in the field. Exceptions from Close are
		/// swallowed.
		/// </summary>
		private void CloseListener(bool keepReference = false)
		{
			Socket listener = fkdpm;
			if (listener == null)
				return;

			if (!keepReference)
				fkdpm = null;

			try
			{
				listener.Close();
			}
			catch
			{
				// closing is best effort
			}
		}

		private Task ReplyAsync(string format, object arg0)
		{
			return ReplyAsync(StringUtil.Format(format, arg0));
		}

		private Task ReplyAsync(string format, object arg0, object arg1)
		{
			return ReplyAsync(StringUtil.Format(format, arg0, arg1));
		}

		private Task ReplyAsync(string format, object arg0, object arg1, object arg2)
		{
			return ReplyAsync(StringUtil.Format(format, arg0, arg1, arg2));
		}

		private Task<bool> TryReplyAsync(string format, object arg0)
		{
			return TryReplyAsync(StringUtil.Format(format, arg0));
		}

		private Task<bool> SendOpeningReplyAsync()
		{
			// A 150 is sent when the data connection task has not completed successfully or has no
			// socket, because the connection still has to be opened. A 125 is sent when a
			// completed connection already holds a socket, for example a passive connect accepted
			// before the transfer command.
			if (!FtpUtil.IsCompletedSuccessfully(peljn.DataConnectionTask) || peljn.DataConnectionTask.Result.Socket == null)
			{
				return TryReplyAsync("150 Opening '{0}' data connection.", FtpUtil.GetTransferTypeName(peljn.TransferType));
			}
			return TryReplyAsync("125 Data connection already open; starting '{0}' transfer.", FtpUtil.GetTransferTypeName(peljn.TransferType));
		}

		/// <summary>
		/// Requires fkdpm to hold a listening socket. The listener is closed in the finally block
		/// whether the accept succeeds, fails or is cancelled, so each listener serves one accept.
		/// </summary>
		private async Task<Socket> AcceptDataSocketAsync(CancellationToken cancellationToken)
		{
			try
			{
				Task<Socket> acceptTask = fkdpm.AcceptAsync();
				Socket socket = null;
				try
				{
					socket = await acceptTask.WaitAsync(cancellationToken).ConfigureAwait(false);
				}
				finally
				{
					CloseListener();
					// If the wait was cancelled or failed, the accept may still complete later. A
					// continuation closes any such late socket so it is not left open.
					if (socket == null)
					{
						AsyncUtil.Forget(AsyncUtil.Then<Socket, object>(acceptTask, CloseAcceptedSocket));
					}
				}

				socket.NoDelay = true;
				return socket;
			}
			catch (Exception ex)
			{
				LogFailure(ex, "Unable to establish data connection.", SessionLogLevel.Error, true);
				return null;
			}
		}

		/// <summary>
		/// When the accept faulted or was cancelled, reading Result throws, and the catch absorbs
		/// it. The null return only satisfies the continuation's result type.
		/// </summary>
		private static object CloseAcceptedSocket(Task<Socket> acceptTask)
		{
			if (acceptTask.IsCompleted)
			{
				try
				{
					acceptTask.Result.Close();
				}
				catch
				{
					// closing is best effort
				}
			}
			return null;
		}

		/// <summary>
		/// Each open takes a token from GetOperationToken. Passive mode ignores endPoint, Active
		/// mode connects to it, and any other mode throws an FtpSessionException.
		/// </summary>
		private Task<DataChannel> OpenDataConnectionAsync(DataConnectionMode mode, bool secure, IPEndPoint endPoint = null)
		{
			CancellationToken cancellationToken = GetOperationToken();
			switch (mode)
			{
			case DataConnectionMode.Passive:
				return AcceptDataConnectionAsync(secure, cancellationToken);
			case DataConnectionMode.Active:
				return ConnectDataConnectionAsync(endPoint, secure, cancellationToken);
			}
			throw CreateSessionException("Unexpected connect type.");
		}

		/// <summary>
		/// Returns true for session, filesystem, TLS, socket and timeout exceptions, and for
		/// anything FtpUtil.IsCancellation recognises.
		/// </summary>
		private bool EvaluateAsCancellationTimeoutFailure(Exception exception)
		{
			return exception is FtpSessionException
				|| exception is FilesystemException
				|| exception is SecureChannelException
				|| exception is SocketException
				|| exception is TimeoutException
				|| FtpUtil.IsCancellation(exception);
		}

		/// <summary>
		/// A cancelled per-operation source is disposed and replaced with a new one linked to
		/// znbub, so the next operation does not start out cancelled. If znbub itself is already
		/// cancelled, the new linked source is cancelled at once.
		/// </summary>
		private CancellationToken GetOperationToken()
		{
			if (yjxbx.IsCancellationRequested)
			{
				yjxbx.Dispose();
				yjxbx = CancellationTokenSource.CreateLinkedTokenSource(znbub.Token);
			}
			return yjxbx.Token;
		}

		private void ResetTransferState()
		{
			peljn.RestartOffset = 0L;
			wjfkv.Reset();
		}

		private static FtpSessionException CreateSessionException(string format, params object[] args)
		{
			return new FtpSessionException(StringUtil.Format(format, args), false);
		}

		/// <summary>
		/// The checks run in order: timeout (only when detectTimeout is set), then cancellation.
		/// Both are logged at debug level with a short suffix. Anything else is logged at the given
		/// level. For example, a SocketException with "Unable to establish data connection."
		/// becomes "Unable to establish data connection. Failed: {0}", formatted with the
		/// exception.
		/// </summary>
		private void LogFailure(Exception exception, string message, SessionLogLevel level = SessionLogLevel.Error, bool detectTimeout = false)
		{
			if (detectTimeout && IsTimeout(exception))
			{
				LogDebug(message + " Timed out.");
				return;
			}

			if (FtpUtil.IsCancellation(exception))
			{
				LogDebug(message + " Canceled.");
				return;
			}

			Log(level, message + " Failed: {0}", exception, true);
		}

		/// <summary>
		/// Associates this session with a logged in user.
		/// </summary>
		/// <param name="user">A user that was logged in.</param>
		/// <seealso cref="UserName"/>
		internal void AttachToAuthenticatedUser(ServerUser user)
		{
			// The user is kept both in hjbkx and in the public User property.
			hjbkx = user;
			User = user;
		}

		public Task StartAsync()
		{
			// Start is the entry point; the task-returning form is not supported.
			throw new NotSupportedException();
		}

		public void Start()
		{
			// TryEnterState fails when the session has already started or closed, and the two
			// cases get different messages. The completion task is stored in dhurh before RunAsync
			// is launched, so Completion is set by the time Start returns, and RunAsync is not
			// awaited.
			if (!TryEnterState(FtpState.Starting))
			{
				if (cfiec.IsClosed)
					throw new InvalidOperationException("Session was already closed.");

				throw new InvalidOperationException("Session was already started.");
			}

			CompletionSource<Unit> completion = new CompletionSource<Unit>();
			dhurh = completion.Task;
			AsyncUtil.Forget(RunAsync(completion));
		}

		private bool TryEnterState(FtpState state)
		{
			return cfiec.TryEnter(state);
		}

		public int Id
		{
			get { return pdwpy; }
		}

		public object User
		{
			get { return jlvud; }
			set { jlvud = value; }
		}

		object ILockListener.Data
		{
			get { return mylme.Value; }
		}

		public SecurityInfo ConnectionSecurity
		{
			get { return bfumw.Security; }
		}

		public EndPoint LocalEndPoint
		{
			get { return bfumw.LocalEndPoint; }
		}

		public EndPoint RemoteEndPoint
		{
			get { return bfumw.RemoteEndPoint; }
		}

		public string UserName
		{
			get { return zoaik; }
			set { zoaik = value; }
		}

		public ISessionLogWriter LogWriter
		{
			get { return lkcqt.LogWriter; }
			set { lkcqt.LogWriter = value; }
		}

		SessionState ILockListener.State
		{
			get { return FtpUtil.GetSessionState(cfiec); }
		}

		DateTime ILockListener.StartTime
		{
			get { return pqngw; }
		}

		DateTime ILockListener.LastActivity
		{
			get { return wjfkv.LastActivity; }
		}

		public Task Completion
		{
			get { return dhurh; }
		}

		/// <summary>
		/// This listener never reports an error.
		/// </summary>
		Exception ILockListener.Error
		{
			get { return null; }
		}

		ITransferSubject2[] ILockListener.GetChannels()
		{
			// The session lists itself as its only channel.
			return new ITransferSubject2[] { this };
		}

		Task ILockListener.CloseAsync()
		{
			// Closing through the lock listener calls CloseCoreAsync with false.
			return CloseCoreAsync(false);
		}

		public event EventHandler<ValueEventArgs<Exception>> ErrorOccurred
		{
			// The compare-and-swap loop retries until no other thread has replaced kjruj between
			// the read and the swap, so concurrent subscriptions are not lost. Remove works the
			// same way.
			add
			{
				EventHandler<ValueEventArgs<Exception>> current = kjruj;
				EventHandler<ValueEventArgs<Exception>> previous;
				do
				{
					previous = current;
					current = Interlocked.CompareExchange(ref kjruj, previous + value, previous);
				}
				while (current != previous);
			}
			remove
			{
				EventHandler<ValueEventArgs<Exception>> current = kjruj;
				EventHandler<ValueEventArgs<Exception>> previous;
				do
				{
					previous = current;
					current = Interlocked.CompareExchange(ref kjruj, previous - value, previous);
				}
				while (current != previous);
			}
		}

		private void RaiseError(Exception exception)
		{
			// The handler is copied to a local so that a removal on another thread between the
			// null check and the call cannot cause a null invocation. Handlers run synchronously
			// on the caller's thread.
			EventHandler<ValueEventArgs<Exception>> handler = kjruj;
			if (handler != null)
			{
				handler(this, new ValueEventArgs<Exception>(exception));
			}
		}

		string ITransferSubject2.Protocol
		{
			get { return lzums; }
		}

		DateTime ITransferSubject2.CreatedTime
		{
			get { return pqngw; }
		}

		long ITransferSubject2.BytesReceived
		{
			get { return bfumw.BytesReceived; }
		}

		long ITransferSubject2.BytesSent
		{
			get { return bfumw.BytesSent; }
		}

		IChannelDetails ITransferSubject2.Details
		{
			get { return null; }
		}

		bool ITransactionSubject2.IsClosing
		{
			// True only while the state is Closing, not once the session has closed.
			get { return cfiec.State == FtpState.Closing; }
		}

		int ITransactionSubject2.ChannelId
		{
			get { return pdwpy; }
		}

		/// <summary>
		/// Every ITransactionSubject2 read, flush, close, shutdown and signal member here throws
		/// NotSupportedException.
		/// </summary>
		Task<int> ITransactionSubject2.ReadAsync(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		Task<int> ITransactionSubject2.ReadAsync(int streamId, byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		public ValueTask<int> ReadAsync(int streamId, BufferSegment<byte> buffer)
		{
			throw new NotSupportedException();
		}

		public ValueTask<int> ReadAsync(int streamId, BufferSegment<byte> buffer, CancellationToken cancellationToken)
		{
			throw new NotSupportedException();
		}

		public ValueTask<int> ReadAsync(BufferSegment<byte> buffer)
		{
			throw new NotSupportedException();
		}

		Task ITransactionSubject2.FlushAsync()
		{
			throw new NotSupportedException();
		}

		Task ITransactionSubject2.CloseAsync(int? code)
		{
			throw new NotSupportedException();
		}

		Task ITransactionSubject2.ShutdownAsync()
		{
			throw new NotSupportedException();
		}

		Task<bool> ITransactionSubject2.SendSignalAsync(ChannelSignal signal)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// All logging helpers write through the session logger lkcqt, which carries this session's
		/// identifier.
		/// </summary>
		internal void LogDebug(string message)
		{
			FtpUtil.LogDebug(lkcqt, message);
		}

		internal void LogDebug(string format, object arg0)
		{
			FtpUtil.LogDebug(lkcqt, format, arg0);
		}

		internal void LogDebug(string format, object arg0, object arg1)
		{
			FtpUtil.LogDebug(lkcqt, format, arg0, arg1);
		}

		internal void LogInfo(string message)
		{
			FtpUtil.LogInfo(lkcqt, message);
		}

		internal void LogInfo(string format, object arg0)
		{
			FtpUtil.LogInfo(lkcqt, format, arg0);
		}

		internal void LogInfo(string format, object arg0, object arg1)
		{
			FtpUtil.LogInfo(lkcqt, format, arg0, arg1);
		}

		internal void LogError(string format, Exception exception, bool includeDetails = true)
		{
			Log(SessionLogLevel.Error, format, exception, includeDetails);
		}

		internal void LogVerbose(string message)
		{
			FtpUtil.LogVerbose(lkcqt, message);
		}

		internal void LogVerbose(string format, object arg0)
		{
			FtpUtil.LogVerbose(lkcqt, format, arg0);
		}

		internal void Log(SessionLogLevel level, string format, Exception exception, bool includeDetails = true)
		{
			FtpUtil.Log(lkcqt, level, format, exception, includeDetails);
		}

		private void OnWatchdogError(string message, Exception exception)
		{
			// Watchdog failures are logged at Error level with exception details.
			LogError(message, exception, true);
		}
	}
}
