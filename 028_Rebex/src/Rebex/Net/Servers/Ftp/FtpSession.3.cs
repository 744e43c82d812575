/*
 * Runs one FTP control connection as a session: the constructor links the parent server's
 * settings, a TLS-capable socket, the control channel and the data stream, and it picks control
 * and data protection from the client's SslMode. The session's lifecycle goes through the xrmbo
 * state machine. StartSession moves it to Starting and launches MainTaskAsync, which waits for the
 * wisuv dispatcher to reach closing and then releases resources. Cancellation is a chain of three
 * sources: asfwc feeds lxxvk, and lxxvk feeds the per-operation lzagd. Data connections are opened
 * actively or passively and then secured if needed. Any failure there becomes one of the FTP
 * replies built once in the static constructor.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security.Certificates;
using Rebex.Tasks;
using Rebex.Threading.Tasks;

namespace Rebex.Net.Servers.Ftp
{
	internal partial class FtpSession : IFtpSession, ITaskWithState, ISession, IChannel
	{
		/// <summary>
		/// One reply instance is reused by FeatAsync, which clears it before each build so lines
		/// from earlier FEAT commands do not pile up.
		/// </summary>
		private readonly FtpReply m_featuresReply = new FtpReply();

		public int SessionID
		{
			get { return vcjif; }
		}

		public object UserState
		{
			get { return ragua; }
			set { ragua = value; }
		}
		object IFtpSession.UserTag
		{
			get { return kxtsf.Tag; }
		}

		public TlsCipher Cipher
		{
			get { return kqryf.Cipher; }
		}

		public EndPoint EndPoint
		{
			get { return kqryf.ServerEndPoint; }
		}

		public EndPoint RemoteEndPoint
		{
			get { return kqryf.ClientEndPoint; }
		}

		public string ProxyList
		{
			get { return zrvaj; }
			set { zrvaj = value; }
		}

		public ILogWriter Logger
		{
			get { return wjsxf.Logger; }
			set { wjsxf.Logger = value; }
		}

		SessionStatus IFtpSession.State
		{
			// The interface status is worked out from the xrmbo state object rather than kept as
			// its own field.
			get { return ServerHelpers.GetStatus(xrmbo); }
		}

		DateTime IFtpSession.CreationTime
		{
			get { return ypgca; }
		}

		DateTime IFtpSession.IdleSince
		{
			get { return uatcv.LastActivityUtc; }
		}

		public Task SessionTask
		{
			get { return jxhgv; }
		}

		Exception IFtpSession.Error
		{
			get { return null; }
		}

		ISession[] IFtpSession.GetChildSessions()
		{
			return new[] { this };
		}

		/// <summary>
		/// Closing through the interface passes false, so the session task in jxhgv is never
		/// disposed on this path.
		/// </summary>
		Task IFtpSession.CloseAsync()
		{
			return DisposeAsync(false);
		}

		public event EventHandler<ValueEventArgs<Exception>> ExceptionHandler
		{
			add { abpty += value; }
			remove { abpty -= value; }
		}

		private void OnClientExceptionHandler(Exception ex)
		{
			// The delegate is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null invocation.
			var handler = abpty;
			if (handler != null)
				handler(this, new ValueEventArgs<Exception>(ex));
		}

		string ISession.Protocol
		{
			get { return qvwzp; }
		}

		DateTime ISession.LastActivity
		{
			get { return ypgca; }
		}

		long ISession.BytesReceived
		{
			get { return kqryf.BytesReceived; }
		}

		long ISession.BytesSent
		{
			get { return kqryf.BytesSent; }
		}

		ISessionOwner ISession.Owner
		{
			get { return null; }
		}

		bool IChannel.IsClosed
		{
			get { return xrmbo.Current == FtpState.Closing; }
		}

		int IChannel.Id
		{
			get { return vcjif; }
		}

		/// <summary>
		/// Settings are read from the parent before anything uses sceuc. The cancellation chain and
		/// the connection monitor are then built before the TlsSocket, because the socket takes
		/// lxxvk's token, uatcv and wjsxf. TLS parameters in nlrmx are only prepared when the
		/// chosen mode is secure.
		/// </summary>
		public FtpSession(FtpServer parent, int sessionId, Socket socket, SslMode clientMode, CertificateChain[] certificateChain, string proxyInfo)
		{
			koeln = parent;
			vcjif = sessionId;
			kjwfu = clientMode;
			rvtut = certificateChain;
			sceuc = parent.Settings;
			cqtta = proxyInfo;
			zhivs = sceuc.AcceptWindowsPaths;

			wisuv = new TaskDispatcher<FtpConnectionTask>();
			xrmbo = new SessionState();
			wjsxf = new LogContext(LogCategories.FtpSession, sessionId, null);
			kxtsf = new FtpClientData();
			gtrbt = new FtpDataState();
			ypgca = DateTime.UtcNow;
			edpjf = "/";
			asfwc = new CancellationTokenSource();
			// Cancelling asfwc cancels lxxvk, and through it lzagd. Cancelling lzagd touches
			// neither of its parents, so one data operation can be stopped without ending the
			// session.
			lxxvk = CancellationTokenSource.CreateLinkedTokenSource(asfwc.Token);
			lzagd = CancellationTokenSource.CreateLinkedTokenSource(lxxvk.Token);

			uatcv = new ConnectionMonitor(OnMonitorEvent, sceuc.StatisticsInterval, sceuc.StatisticMonitorRecording, OnMonitorError);

			// An SslMode outside the three cases leaves secure false and both protection fields at
			// their defaults.
			bool secure = false;
			// select protection modes according to SslMode and server mode
			switch (clientMode)
			{
				case SslMode.None:
					cczlf = FtpProtection.Disabled;
					pknop = FtpProtection.Disabled;
					break;

				case SslMode.Implicit:
					cczlf = FtpProtection.Required;
					pknop = sceuc.FtpDataProtection;
					secure = true;
					break;

				case SslMode.Explicit:
					cczlf = sceuc.FtpControlProtection;
					pknop = sceuc.FtpDataProtection;
					// Example: Explicit mode with FtpControlProtection set to Disabled gives
					// secure = false, so nlrmx stays unset and the TlsSocket starts out unsecured.
					secure = cczlf != FtpProtection.Disabled;
					break;
			}

			if (secure)
			{
				var tlsParameters = sceuc.TlsParameters;
				// When the settings carry no TlsParameters, default ones are created so the
				// server-side values below always have an object to go on.
				tlsParameters = tlsParameters != null
					? tlsParameters.Clone()
					: new TlsParameters();
				tlsParameters.EnableRfc7627 = true;

				TlsVersion versions = tlsParameters.GetEffectiveVersion();
				// TLS 1.3 is taken out of the version flags unless it is enabled. When it is
				// enabled, this session gets its own ticket store.
				if (!tlsParameters.IsTls13Enabled())
				{
					versions &= ~TlsVersion.TLS13;
				}
				else
				{
					tlsParameters.TicketStore = new DefaultTicketStore(100, 50, 3600);
				}
				tlsParameters.Version = versions;

				tlsParameters.Entity = TlsConnectionEnd.Server;
				tlsParameters.NegotiationTimeout = 0;

				nlrmx = tlsParameters;
			}

			// The socket gets lxxvk's token rather than a per-operation one, so only a
			// session-level cancellation stops it.
			kqryf = new TlsSocket(socket, secure, false, sceuc, nlrmx, uatcv, wjsxf, lxxvk.Token);

			// The control channel and the data stream both wrap the same kqryf socket. The data
			// stream's own socket is assigned later, in ConnectAsync.
			iwdwv = new FtpControlChannel(kqryf, sceuc.FtpEncoding, sceuc.FtpControlOptions);
			cvmob = new FtpDataStream(kqryf, sceuc.FtpEncoding);
			ProxyList = string.Empty;
		}

		/// <summary>
		/// The server session is kept in zkrnl and also exposed as UserState, which replaces any
		/// earlier UserState value.
		/// </summary>
		internal void SetServerSession(ServerSession serverSession)
		{
			zkrnl = serverSession;
			UserState = serverSession;
		}

		/// <summary>
		/// Started in the background by StartSession. DisposeInternals runs once the dispatcher's
		/// closing task ends, whether that task finishes or is cancelled. The following
		/// CloseAsync(false) returns quietly when the state is already Closing.
		/// </summary>
		private async Task MainTaskAsync(TaskDispatcher<FtpConnectionTask> sessionCompletion)
		{
			// wait for close
			await sessionCompletion.ClosingTask.IgnoreCancellation().ConfigureAwait(false);

			// close session and release resources
			DisposeInternals();

			// start closing cleanup
			await CloseAsync(false).IgnoreThreadAbort().ConfigureAwait(false);
		}

		/// <summary>
		/// When the dispatcher refuses a new task, the client gets a 451 reply and the caller must
		/// treat false as "do not run the command".
		/// </summary>
		private async Task<bool> TryBeginTask()
		{
			if (await wisuv.BeginTask())
				return true;
			await SendReplyAsync("451 Control connection closing.");
			return false;
		}

		/// <summary>
		/// Builds the outgoing socket for active mode. Buffer sizes are only set when
		/// DataBufferSize is positive. Binding only happens for a configured address other than
		/// Any, and port 0 lets the operating system choose the local port.
		/// </summary>
		private Task<Socket> CreateDataSocketAsync(IPEndPoint ep, CancellationToken cancellationToken)
		{
			var socket = new Socket(ep.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

			int dataBufferSize = sceuc.DataBufferSize;
			if (dataBufferSize > 0)
			{
				socket.ReceiveBufferSize = dataBufferSize;
				socket.SendBufferSize = dataBufferSize;
			}

			var bindAddress = sceuc.DataTransferAddress;
			if (bindAddress != null && !IPAddress.Any.Equals(bindAddress))
			{
				socket.Bind(new IPEndPoint(bindAddress, 0));
			}

			return ConnectSocketAsync(socket, ep, cancellationToken);
		}

		private Task<ConnectionResult> ConnectAsync(ConnectType connectType, bool secure, IPEndPoint endpoint = null)
		{
			// Each call takes the current per-operation token. The endpoint argument is only used
			// in active mode.
			var cancellationToken = CreateLinkedToken();
			switch (connectType)
			{
				case ConnectType.Active:
					// active mode (PORT command) - we connect to the client
					return ConnectActivelyAsync(endpoint, secure, cancellationToken);

				case ConnectType.Passive:
					// passive mode (PASV command) - client connects to us
					return WaitForConnectionAsync(secure, cancellationToken);

				default:
					throw MakeException("Unexpected connect type.");
			}
		}

		/// <summary>
		/// I/O failures and cancellation while connecting are turned into FTP replies and a Failed
		/// result. Any other exception from socket creation goes up to the caller.
		/// </summary>
		private async Task<ConnectionResult> ConnectActivelyAsync(IPEndPoint endpoint, bool secure, CancellationToken cancellationToken)
		{
			Socket socket;
			try
			{
				socket = await CreateDataSocketAsync(endpoint, cancellationToken).ConfigureAwait(false);
			}
			catch (IOException ex)
			{
				LogTraceAlways("Cannot open data connection.", ex);
				await SendReplyAsync(ixnyw).ConfigureAwait(false);
				return ConnectionResult.Failed;
			}
			catch (OperationCanceledException ex)
			{
				LogTraceAlways("Attempt to open data connection timed out.", ex);
				await SendReplyAsync(yjhbq).ConfigureAwait(false);
				return ConnectionResult.Failed;
			}

			return await ConnectAsync(socket, secure, cancellationToken).ConfigureAwait(false);
		}

		/// <summary>
		/// Errors from accepting the socket are not caught here and go up to the caller.
		/// </summary>
		private async Task<ConnectionResult> WaitForConnectionAsync(bool secure, CancellationToken cancellationToken)
		{
			var socket = await AcceptSocketAsync(cancellationToken).ConfigureAwait(false);
			return await ConnectAsync(socket, secure, cancellationToken).ConfigureAwait(false);
		}

		private async Task<ConnectionResult> ConnectAsync(Socket socket, bool secure, CancellationToken cancellationToken)
		{
			// The data socket is set before the handshake, which runs on it. When securing fails,
			// the socket is closed.
			cvmob.Socket = socket;

			if (secure)
			{
				bool authenticated = false;
				try
				{
					// The handshake uses the session's certificate chain rvtut and the same
					// per-operation token that was used to connect.
					await cvmob.AuthAsync(rvtut, TlsProtectionLevel.None, cancellationToken).ConfigureAwait(false);
					authenticated = true;
				}
				catch (IOException ex)
				{
					LogTraceAlways("Cannot secure data connection.", ex);
					await SendReplyAsync(pljpq).ConfigureAwait(false);
					return ConnectionResult.Failed;
				}
				catch (OperationCanceledException ex)
				{
					LogTraceAlways("Attempt to secure data connection timed out.", ex);
					await SendReplyAsync(ualuf).ConfigureAwait(false);
					return ConnectionResult.Failed;
				}
				catch (TlsException ex)
				{
					// These two sub-statuses get their own reply saying TLS session resumption is
					// needed. Every other TlsException gets the general "cannot secure" reply.
					if (ex.SubStatus == TlsSubStatus.SessionContextIdMismatch || ex.SubStatus == TlsSubStatus.UnmatchedSessionId)
					{
						LogTraceAlways("Cannot secure data connection - TLS session resumption required.", ex);
						await SendReplyAsync(nqgzq).ConfigureAwait(false);
						return ConnectionResult.Failed;
					}

					LogTraceAlways("Cannot secure data connection.", ex);
					await SendReplyAsync(pljpq).ConfigureAwait(false);
					return ConnectionResult.Failed;
				}
				finally
				{
					// The finally block runs for every exit, including exceptions that are not
					// caught above, so a data socket that failed to secure is always closed.
					// cvmob.Socket still refers to it.
					if (!authenticated)
						socket.Close();
				}
			}

			return ConnectionResult.Success;
		}

		/// <summary>
		/// Used by PostSessionAsync: exceptions of these kinds are logged, and any other exception
		/// is rethrown.
		/// </summary>
		private bool IsHandledException(Exception ex)
		{
			return ex is FtpSessionException
				|| ex is FilesystemException
				|| ex is TlsException
				|| ex is SocketException
				|| ex is TimeoutException
				|| ServerHelpers.IsCancellation(ex);
		}

		private CancellationToken CreateLinkedToken()
		{
			// The per-operation source is reused until something cancels it. After that it is
			// disposed and replaced by a new one linked to lxxvk, so the next data operation does
			// not start already cancelled.
			if (lzagd.IsCancellationRequested)
			{
				lzagd.Dispose();
				lzagd = CancellationTokenSource.CreateLinkedTokenSource(lxxvk.Token);
			}
			return lzagd.Token;
		}

		private void ResetStatistics()
		{
			gtrbt.BytesTransferred = 0;
			uatcv.Reset();
		}

		private static FtpSessionException MakeException(string message, params object[] args)
		{
			// The message goes through string.Format, so literal braces in it must be doubled.
			// With no args, "{0}" in the message would throw a FormatException.
			return new FtpSessionException(string.Format(message, args), false);
		}

		/// <summary>
		/// Example: a cancelled operation logged with message "Upload." becomes the trace "Upload.
		/// Canceled." The timeout branch is only checked when checkTimeout is true, and only the
		/// last path logs the exception at the given level.
		/// </summary>
		private void LogFailure(Exception ex, string message, LogLevel level = LogLevel.Error, bool checkTimeout = false)
		{
			if (checkTimeout && IsTimeout(ex))
			{
				LogTrace(message + " Timed out.");
				return;
			}

			if (ServerHelpers.IsCancellation(ex))
			{
				LogTrace(message + " Canceled.");
				return;
			}

			LogException(level, message + " Failed: {0}", ex, true);
		}

		private async Task PostSessionAsync()
		{
			try
			{
				LogTrace("Session closing.");

				// The entry at index 2 of HelloLines is the farewell line, so the array must have
				// at least three entries. An empty or null entry skips the goodbye.
				string[] helloLines = sceuc.HelloLines;
				if (!string.IsNullOrEmpty(helloLines[2]))
				{
					// say goodbye to client and close connection
					await SendReplyAsync(1, helloLines[2]).IgnoreCancellation().ConfigureAwait(false);
				}

				await CloseAsync(false).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				if (IsHandledException(ex))
					LogException(LogLevel.Error, "Closing session failed", ex);
				else
					throw;
			}
		}

		public Task WaitUntilClosedAsync()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Only the first successful move to Starting goes on. A second call throws, and its
		/// message depends on whether the session has closed meanwhile.
		/// </summary>
		public void StartSession()
		{
			if (!ChangeState(FtpState.Starting))
			{
				if (xrmbo.IsClosed)
					throw new InvalidOperationException("Session was already closed.");
				throw new InvalidOperationException("Session was already started.");
			}

			var sessionCompletion = wisuv;
			// SessionTask is set before the main task starts, so it is already readable while
			// MainTaskAsync runs.
			jxhgv = sessionCompletion.Task;
			MainTaskAsync(sessionCompletion).Observe();
		}

		public async Task DisposeAsync()
		{
			await DisposeAsync(true).ConfigureAwait(false);
		}

		/// <summary>
		/// When the move to Closing succeeds, this method does nothing more. When it fails,
		/// internals are released here directly, and the session task is disposed only for the
		/// public DisposeAsync.
		/// </summary>
		private async Task DisposeAsync(bool disposing)
		{
			bool graceful = ChangeState(FtpState.Closing);

			if (!graceful)
			{
				DisposeInternals();

				if (disposing)
					jxhgv.Dispose();
			}
		}

		/// <summary>
		/// Resources are released only by the caller that wins the move to Closing. Other callers
		/// either throw ObjectDisposedException or return, depending on throwIfClosed.
		/// </summary>
		private async Task CloseAsync(bool throwIfClosed)
		{
			if (!ChangeState(FtpState.Closing))
			{
				if (throwIfClosed)
					throw new ObjectDisposedException(GetType().Name);

				return;
			}

			DisposeInternals();
		}

		Task<int> IChannel.ReceiveAsync(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		Task<int> IChannel.ReceiveAsync(int position, byte[] buffer, int index, int count)
		{
			throw new NotSupportedException();
		}

		public Task<int> ReceiveAsync(int offset, BufferSlice<byte> buffer)
		{
			throw new NotSupportedException();
		}

		public Task<int> ReceiveAsync(int offset, BufferSlice<byte> buffer, CancellationToken cancellationToken)
		{
			throw new NotSupportedException();
		}

		public Task<int> ReceiveAsync(BufferSlice<byte> buffer)
		{
			throw new NotSupportedException();
		}

		Task IChannel.SendAsync()
		{
			throw new NotSupportedException();
		}

		Task IChannel.SendAsync(int? availableSpace)
		{
			throw new NotSupportedException();
		}

		Task IChannel.FlushAsync()
		{
			throw new NotSupportedException();
		}

		private bool ChangeState(FtpState state)
		{
			// Returns false when xrmbo rejects the move, for example a second Starting request.
			return xrmbo.TryTransition(state);
		}

		private async Task<string> GetRawFtpRequestAsync()
		{
			return await iwdwv.ReceiveRawAsync().ConfigureAwait(false);
		}

		internal void LogTrace(string message)
		{
			ServerHelpers.LogTrace(wjsxf, message);
		}

		internal void LogTrace(string format, object arg0)
		{
			ServerHelpers.LogTrace(wjsxf, format, arg0);
		}

		internal void LogTrace(string format, object arg0, object arg1)
		{
			ServerHelpers.LogTrace(wjsxf, format, arg0, arg1);
		}

		internal void LogTraceAlways(string message)
		{
			ServerHelpers.LogTraceAlways(wjsxf, message);
		}

		internal void LogTraceAlways(string format, object arg0)
		{
			ServerHelpers.LogTraceAlways(wjsxf, format, arg0);
		}

		internal void LogTraceAlways(string format, object arg0, object arg1)
		{
			ServerHelpers.LogTraceAlways(wjsxf, format, arg0, arg1);
		}

		internal void LogException(string message, Exception ex, bool targetException = true)
		{
			LogException(LogLevel.Error, message, ex, targetException);
		}

		internal void LogError(string message)
		{
			ServerHelpers.LogError(wjsxf, message);
		}

		internal void LogError(string format, object arg0)
		{
			ServerHelpers.LogError(wjsxf, format, arg0);
		}

		internal void LogException(LogLevel level, string message, Exception ex, bool targetException = true)
		{
			ServerHelpers.LogException(wjsxf, level, message, ex, targetException);
		}

		static FtpSession()
		{
			// The shared failure replies are built once for all sessions. The abort reply holds
			// two lines: 426 for the transfer, then 226 for the ABOR command itself.
			var cantOpen = new FtpReply();
			cantOpen.AddLine(qciho);
			ixnyw = cantOpen;

			var openTimedOut = new FtpReply();
			openTimedOut.AddLine(fdrun);
			yjhbq = openTimedOut;

			var secureTimedOut = new FtpReply();
			secureTimedOut.AddLine(ctged);
			ualuf = secureTimedOut;

			var cantSecure = new FtpReply();
			cantSecure.AddLine(zxvlv);
			pljpq = cantSecure;

			var resumptionRequired = new FtpReply();
			resumptionRequired.AddLine(aldoq);
			nqgzq = resumptionRequired;

			var aborted = new FtpReply();
			aborted.AddLine("426 Transfer aborted.");
			aborted.AddLine("226 'ABOR' OK.");
			mwlzt = aborted;
		}

		private void OnMonitorError(string message, Exception ex)
		{
			LogException(message, ex, true);
		}

		private async Task FeatAsync()
		{
			// The list is multi-line: it opens with "211-" and ends with "211 End." The MLST line
			// is filled from gtrbt.MlstFacts each time, so it shows the facts currently selected.
			m_featuresReply.Clear();
			m_featuresReply.AddLine("211-Supported extensions:");
			m_featuresReply.AddLine(" AUTH TLS;SSL;");
			m_featuresReply.AddLine(" CDUP");
			m_featuresReply.AddLine(" CLNT");
			m_featuresReply.AddLine(" CSID");
			m_featuresReply.AddLine(" EPSV");
			m_featuresReply.AddLine(" EPRT");
			m_featuresReply.AddLine(" MDTM");
			m_featuresReply.AddLine(" MFMT");
			m_featuresReply.AddLine(" MLST {0}", MlstFormatter.FormatFacts(gtrbt.MlstFacts));
			m_featuresReply.AddLine(" PASV");
			m_featuresReply.AddLine(" PBSZ");
			m_featuresReply.AddLine(" PORT");
			m_featuresReply.AddLine(" PROT C;P;");
			m_featuresReply.AddLine(" REST STREAM");
			m_featuresReply.AddLine(" SIZE");
			m_featuresReply.AddLine(" TVFS");
			m_featuresReply.AddLine(" UTF8");
			m_featuresReply.AddLine("211 End.");
			await SendReplyAsync(m_featuresReply).ConfigureAwait(false);
		}

		private async Task InvalidCommandAsync(string command)
		{
			await SendReplyAsync("500 Command '{0}' not understood.", command).ConfigureAwait(false);
		}

		private async Task NoopAsync()
		{
			await SendReplyAsync("200 NOOP OK.").ConfigureAwait(false);
		}

		private async Task SessionClosingAsync()
		{
			// With a data socket still open, the transfer must finish first. If
			// TryCompleteTransferAsync returns false, no 221 reply is sent.
			if (gtrbt.Socket != null)
			{
				if (!await TryCompleteTransferAsync().ConfigureAwait(false))
					return;
			}

			await SendReplyAsync("221 Closing session.").ConfigureAwait(false);
		}

		private async Task AbortAsync()
		{
			try
			{
				if (gtrbt.Socket != null || gtrbt.PendingConnection != null)
				{
					// This is captured before the teardown calls, so the reply matches whether a
					// data connection existed when ABOR arrived.
					bool dataEstablished = gtrbt.Socket != null;

					LogTrace("Aborting data connection.");

					await CancelTransferAsync(false).ConfigureAwait(false);
					await CloseDataSocketAsync(false).ConfigureAwait(false);
					await CancelPendingConnectionAsync(false).ConfigureAwait(false);

					// An established connection gets 426 followed by 226. A connection that was
					// only pending gets a single 226, and with neither, the client is told there
					// is nothing to abort.
					if (dataEstablished)
					{
						await SendReplyAsync(mwlzt).ConfigureAwait(false);
					}
					else
					{
						await SendReplyAsync("226 ABOR OK.").ConfigureAwait(false);
					}
				}
				else
				{
					await SendReplyAsync("226 Nothing to abort.").ConfigureAwait(false);
				}
			}
			finally
			{
				// EndAbortAsync runs even when cancelling or replying throws.
				await EndAbortAsync().ConfigureAwait(false);
			}
		}
	}
}
