/*
 * Runs HTTP request-response exchanges over one connection at a time, which it can keep and reuse
 * between requests. A caller sets up a request with SetRequest and optionally SetBody, then calls
 * GetResponseAsync. That call connects through ConnectAsync, where the subclass's ConnectCoreAsync
 * supplies the socket. It then builds the header bytes, sends them and the body, and reads
 * responses, looping through authentication challenges. m_socket and m_connection are set and
 * cleared together, and m_path marks a pending request until GetResponseAsync clears it. The
 * synchronous methods wrap their async forms through bakru.cxkkx, and all outgoing bytes pass
 * through WriteAsync, which checks for abort before each write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace przdo
{
	/// <summary>
	/// Subclasses supply the transport through ConnectCoreAsync and may override the virtual hooks
	/// for retry, authentication and exception creation.
	/// </summary>
	internal abstract class HttpSessionBase : IAsyncDisposable, IDisposable, iiuea
	{
		private const string DefaultUserAgentName = "Rebex Web Client";
		private const int BufferSize = 16384;

		/// <summary>
		/// Incremented atomically in the constructor, so each instance gets a distinct Id: the
		/// first is 1, the next 2.
		/// </summary>
		private static int s_lastId;

		private readonly int m_id;
		private readonly string m_scheme;
		private readonly string m_host;
		private readonly int m_port;
		/// <summary>
		/// Non-null while a request is pending; SetRequest refuses a second request until
		/// GetResponseAsync clears this in its finally block.
		/// </summary>
		private string m_path;
		private tjhfn m_headers;
		private iiqhi m_body;
		private bool m_chunked;
		/// <summary>
		/// Null means the length is unknown; SetBody turns any negative length into null.
		/// </summary>
		private long? m_contentLength;
		private Action<int> m_progress;
		private zqemp m_connection;
		private bool m_wasConnected;
		private bool m_authenticated;
		/// <summary>
		/// Set on each new connection and before each authentication step; BuildHeaders reads it,
		/// together with UseExpectContinue, to decide m_expectContinue for the request.
		/// </summary>
		private bool m_mayExpectContinue;
		private bool m_expectContinue;
		/// <summary>
		/// Reset by BuildHeaders and set by SendBodyAsync, so the body goes out at most once per
		/// sent request even though several response paths call SendBodyAsync.
		/// </summary>
		private bool m_bodySent;
		private int m_timeout;
		private int m_requestCount;
		private readonly Encoding m_encoding;
		private readonly yxbur m_logWriter;
		private Func<bool> m_logSensitiveData;
		private CancellationTokenSource m_cancel;
		/// <summary>
		/// Running byte count passed to the progress callback; SendBodyAsync resets it before and
		/// after each body.
		/// </summary>
		private int m_bytesSent;
		private eqafg m_socket;
		private bool? m_reuseSocket;
		private bool m_suppressAssemblyInfo;
		private fyrjr m_allowedAuthentication;
		private fyrjr m_serverAuthentication;
		private bool m_autoAuthenticate;
		private bool m_alwaysAuthenticate;
		private bool m_customAuthentication;
		private bool m_noDefaultDomain;
		private bool m_useExpectContinue;
		private string m_userName;
		private string m_password;
		private DecompressionMethods m_compression;
		private string m_method;
		private int m_continueTimeout;
		private string m_defaultAccept;
		private bool m_sendEmptyBody;

		[xueel]
		private static ArrayView<byte> s_lastChunk = (ArrayView<byte>)new byte[] { 48, 13, 10, 13, 10 };
		/// <summary>
		/// These delegates are cached once, and the writers receive the session as their state
		/// object, so no closure is allocated per write.
		/// </summary>
		private static readonly Func<byte[], int, object, Task> s_writeBuffer = WriteBufferAsync;
		private static readonly Func<ArraySegment<byte>, object, Task> s_writeSegment = WriteSegmentAsync;
		private static readonly Action<string, string, object> s_writeHeader = WriteHeader;

		/// <summary>
		/// Passed to the body reader in chunked mode, so each body segment is framed by
		/// WriteChunkAsync.
		/// </summary>
		private readonly Func<ArraySegment<byte>, object, Task> m_writeChunk = WriteChunkAsync;

		/// <summary>
		/// The returned socket and connection info are wrapped in a new zqemp by ConnectAsync,
		/// which also owns the socket from then on.
		/// </summary>
		protected abstract Task<Tuple<eqafg, sbjtz>> ConnectCoreAsync();

		protected yxbur Logger
		{
			get { return m_logWriter; }
		}

		public void SetLogWriter(lppqo writer)
		{
			SetLogWriter(writer, null);
		}

		public void SetLogWriter(lppqo writer, Func<bool> logSensitiveData)
		{
			m_logWriter.kupcx = writer;
			// A null predicate falls back to lwknm.odsbx, the same default the constructor sets;
			// SendHeadersAsync calls it on each request.
			m_logSensitiveData = logSensitiveData ?? lwknm.odsbx;
		}

		public bool IsAborted
		{
			// Reads false until a cancellation source exists and has been cancelled.
			get
			{
				if (m_cancel == null)
					return false;
				return m_cancel.IsCancellationRequested;
			}
		}

		public CancellationTokenSource CancellationSource
		{
			get { return m_cancel; }
		}

		public void SetCancellationSource(CancellationTokenSource value)
		{
			// A null argument is replaced with a fresh source, so m_cancel is non-null afterwards
			// and IsAborted stays false until AbortAsync cancels it.
			m_cancel = value ?? new CancellationTokenSource();
		}

		public bool? ReuseSocket
		{
			get { return m_reuseSocket; }
			set { m_reuseSocket = value; }
		}

		public bool SuppressAssemblyInfo
		{
			get { return m_suppressAssemblyInfo; }
			set { m_suppressAssemblyInfo = value; }
		}

		public int Id
		{
			get { return m_id; }
		}

		protected zqemp Connection
		{
			get { return m_connection; }
		}

		public fyrjr AllowedAuthentication
		{
			get { return m_allowedAuthentication; }
			set { m_allowedAuthentication = value; }
		}

		public fyrjr ServerAuthentication
		{
			get { return m_serverAuthentication; }
			private set { m_serverAuthentication = value; }
		}

		public bool AutoAuthenticate
		{
			get { return m_autoAuthenticate; }
			set { m_autoAuthenticate = value; }
		}

		public bool AlwaysAuthenticate
		{
			get { return m_alwaysAuthenticate; }
			set { m_alwaysAuthenticate = value; }
		}

		public bool CustomAuthentication
		{
			get { return m_customAuthentication; }
			set { m_customAuthentication = value; }
		}

		public bool NoDefaultDomain
		{
			get { return m_noDefaultDomain; }
			set { m_noDefaultDomain = value; }
		}

		public bool UseExpectContinue
		{
			get { return m_useExpectContinue; }
			set { m_useExpectContinue = value; }
		}

		public string UserName
		{
			get { return m_userName; }
			set { m_userName = value; }
		}

		public string Password
		{
			get { return m_password; }
			set { m_password = value; }
		}

		public string UserAgent
		{
			// Stored in m_headers rather than a field, so replacing Headers, or passing a header
			// collection to SetRequest, changes what this returns.
			get { return m_headers[global::gp.he(32252)]; }
			set { m_headers[global::gp.he(32252)] = value; }
		}

		public string ConnectionHeader
		{
			get { return m_headers[global::gp.he(32241)]; }
			set { m_headers[global::gp.he(32241)] = value; }
		}

		public DecompressionMethods Compression
		{
			get { return m_compression; }
			set { m_compression = value; }
		}

		internal bool IsKeepAlive
		{
			get
			{
				// True when the header is unset or equals a fixed value, ignoring case;
				// ConsumeResponseAsync drains responses only in that case.
				string connection = m_headers[global::gp.he(32241)];
				if (connection == null)
					return true;
				return string.Equals(connection, global::gp.he(32196), StringComparison.OrdinalIgnoreCase);
			}
		}

		public string Method
		{
			get { return m_method; }
			set { m_method = value; }
		}

		public tjhfn Headers
		{
			get { return m_headers; }
			set { m_headers = value; }
		}

		public bool WasConnected
		{
			get { return m_wasConnected; }
		}

		public bool IsAuthenticated
		{
			get { return m_authenticated; }
		}

		public int Timeout
		{
			get { return m_timeout; }
			set
			{
				m_timeout = value;
				// An open connection gets the new value at once through szmrs.
				if (m_connection != null)
					m_connection.szmrs(value);
			}
		}

		public int ContinueTimeout
		{
			get { return m_continueTimeout; }
			set { m_continueTimeout = value; }
		}

		public string DefaultAccept
		{
			get { return m_defaultAccept; }
			set { m_defaultAccept = value; }
		}

		protected bool IsSecure
		{
			// Compares the scheme to a fixed name, ignoring case; BuildHeaders uses the result to
			// pick which port number lets it omit the port from the host header.
			get { return m_scheme.Equals(global::gp.he(32223), StringComparison.OrdinalIgnoreCase); }
		}

		public bool SendEmptyBody
		{
			get { return m_sendEmptyBody; }
			set { m_sendEmptyBody = value; }
		}

		public string Host
		{
			get { return m_host; }
		}

		public int Port
		{
			get { return m_port; }
		}

		public string Path
		{
			get { return m_path; }
		}

		protected CancellationToken CancelToken
		{
			get
			{
				if (m_cancel != null)
					return m_cancel.Token;
				return CancellationToken.None;
			}
		}

		public void LogData(jvmqm level, string area, string message, byte[] data, int offset, int count)
		{
			m_logWriter.htcce(level, area, message, data, offset, count);
		}

		public void LogMessage(jvmqm level, string area, string format, params object[] args)
		{
			dulks.jwawn((wgbsj)m_logWriter, level, area, format, args);
		}

		/// <summary>
		/// The logger starts with no writer, and the host comes from rbaxv.ncjqr rather than
		/// directly from the Uri. Method, Accept, a continue timeout of 350 and a timeout of 120000
		/// are set as defaults. m_encoding is used for all header text.
		/// </summary>
		protected HttpSessionBase(Uri uri)
		{
			m_id = Interlocked.Increment(ref s_lastId);
			m_logWriter = new yxbur((Type)null, (int?)null, (lppqo)null);
			m_logSensitiveData = lwknm.odsbx;
			m_scheme = uri.Scheme;
			m_host = rbaxv.ncjqr(uri);
			m_port = uri.Port;
			m_headers = new tjhfn();
			Method = global::gp.he(32213);
			DefaultAccept = global::gp.he(32209);
			ContinueTimeout = 350;
			m_timeout = 120000;
			m_encoding = qhzro.cnqpz;
			m_bytesSent = 0;
		}

		/// <summary>
		/// Hands the connection to the caller and forgets both socket and connection without
		/// closing them. The finally block in GetResponseAsync then has nothing to dispose, and the
		/// next ConnectAsync opens a fresh socket. Throws if there is no connection.
		/// </summary>
		protected zqemp DetachConnection()
		{
			zqemp connection = m_connection;
			if (connection == null)
				throw new InvalidOperationException(global::gp.he(32034));
			m_connection = null;
			m_socket = null;
			return connection;
		}

		public void ThrowIfAborted()
		{
			// Uses status lgvrt.pdjpy, which IsAbortException looks for when LogTransportError
			// picks the log level.
			if (IsAborted)
				throw new Rebex.Net.HttpException(global::gp.he(32049), lgvrt.pdjpy);
		}

		public void Abort()
		{
			bakru.cxkkx(AbortAsync());
		}

		/// <summary>
		/// Cancels first, so any write that later reaches ThrowIfAborted fails, then disposes the
		/// socket to break pending I/O. The field itself stays set, and disposal errors are logged
		/// at Info and swallowed.
		/// </summary>
		public async Task AbortAsync()
		{
			m_cancel?.Cancel();
			eqafg socket = m_socket;
			if (socket == null)
				return;
			try
			{
				if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
					LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(32025), Id);
				await ((IAsyncDisposable)socket).DisposeAsync().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(32065), Id, ex);
			}
		}

		/// <summary>
		/// Any exception from disposal is swallowed, so Dispose does not throw.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Dispose(false) returns at once, so the synchronous close path is not repeated after the
		/// async one.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			try
			{
				await DisposeAsyncCore().ConfigureAwait(false);
				Dispose(false);
				GC.SuppressFinalize(this);
			}
			catch
			{
			}
		}

		public void Close()
		{
			bakru.cxkkx(CloseAsync());
		}

		/// <summary>
		/// Does nothing without a socket, and skips xcifa when connection.tccxf is true. Close
		/// errors are logged at Error and not rethrown. The fields stay set; DisposeAsyncCore
		/// follows with DisposeSocketAsync to clear them.
		/// </summary>
		public async Task CloseAsync()
		{
			if (m_socket == null)
				return;

			zqemp connection = m_connection;
			if (connection != null && connection.tccxf)
			{
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29715), Id);
				return;
			}

			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29312), Id);

			try
			{
				await ((ltoor)m_socket).xcifa().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				LogMessage(jvmqm.Error, global::gp.he(31808), global::gp.he(29412), Id, ex);
			}
		}

		public bool IsConnected()
		{
			Task<bool> task = IsConnectedAsync();
			bakru.cxkkx(task);
			return task.Result;
		}

		/// <summary>
		/// Returns false with no socket, after an abort, or when grohi(false) yields true;
		/// otherwise it returns the negation of tccxf. Only the exception path disposes the socket.
		/// Socket, rgezs and disposed errors log at Debug, and any other error at Error.
		/// </summary>
		public async Task<bool> IsConnectedAsync()
		{
			try
			{
				if (m_socket == null || IsAborted)
					return false;
				if (await m_connection.grohi(false).ConfigureAwait(false))
					return false;
				return !m_connection.tccxf;
			}
			catch (Exception ex)
			{
				jvmqm level = ex is SocketException || ex is rgezs || ex is ObjectDisposedException ? jvmqm.Debug : jvmqm.Error;
				LogMessage(level, global::gp.he(31808), global::gp.he(29394), ex);
			}
			await DisposeSocketAsync().ConfigureAwait(false);
			return false;
		}

		public void SetRequest(string path)
		{
			SetRequest(global::gp.he(32213), path, null);
		}

		/// <summary>
		/// Clears body, chunking, length and progress so nothing from the previous request carries
		/// over. A null header collection keeps the current one and calls ikgfy on it instead of
		/// replacing it.
		/// </summary>
		public void SetRequest(string method, string path, tjhfn headers)
		{
			if (m_path != null)
				throw new InvalidOperationException(global::gp.he(29234));

			m_path = path;
			Method = method;
			m_body = null;
			m_chunked = false;
			m_contentLength = null;
			m_progress = null;

			if (headers == null)
				m_headers.ikgfy();
			else
				m_headers = headers;
		}

		public void SetBody(Stream stream, bool chunked, long? length)
		{
			iiqhi body = rzaxk.okfib(stream);
			SetBody(body, chunked, length, null);
		}

		public void SetBody(ArraySegment<byte> data, bool chunked)
		{
			iiqhi body = rzaxk.bxbjn(data);
			SetBody(body, chunked, body.miyge, null);
		}

		/// <summary>
		/// Only one body per request is accepted. A length of -1 becomes null; for a non-chunked
		/// body, GetResponseAsync then fills it from body.miyge.
		/// </summary>
		public void SetBody(iiqhi body, bool chunked, long? length, Action<int> progress)
		{
			if (body == null)
				throw new ArgumentNullException(global::gp.he(29718));
			if (m_body != null)
				throw new InvalidOperationException(global::gp.he(29308));

			m_body = body;
			m_chunked = chunked;
			m_contentLength = (!length.HasValue || length.Value < 0) ? null : length;
			m_progress = progress;
		}

		public virtual void OnConnectionChanged(bool connected)
		{
		}

		public void Connect()
		{
			bakru.cxkkx(ConnectAsync());
		}

		/// <summary>
		/// An existing connection is kept unless kmhrs(0) yields true, in which case the socket is
		/// disposed and a new one is opened. m_mayExpectContinue and m_requestCount are reset only
		/// for a fresh socket, while OnConnectionChanged(true) runs in both cases. On failure, the
		/// socket is disposed before the error is rethrown through wijpk.oxlzu.
		/// </summary>
		public async Task ConnectAsync()
		{
			bool success = false;
			Exception error = null;
			try
			{
				bool connected = m_connection != null;
				if (connected)
					connected = await m_connection.kmhrs(0).ConfigureAwait(false);
				if (connected)
					await DisposeSocketAsync().ConfigureAwait(false);

				if (m_socket == null)
				{
					if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Info))
					{
						LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(29264),
							m_wasConnected ? global::gp.he(29581) : global::gp.he(29619), m_scheme, m_host, m_port);
					}

					if (!SuppressAssemblyInfo)
						wxuft.ohjre(Logger, xrtnb.fcdeb(), default(tvybg?), (Type)null, m_id, true);

					Tuple<eqafg, sbjtz> result = await ConnectCoreAsync().ConfigureAwait(false);
					m_socket = result.Item1;
					sbjtz info = result.Item2;
					m_connection = new zqemp(m_socket, info, this);
					m_wasConnected = true;
					m_mayExpectContinue = true;
					m_requestCount = 0;
				}

				OnConnectionChanged(true);
				success = true;
			}
			catch (Exception ex)
			{
				error = ex;
			}

			if (!success)
				await DisposeSocketAsync().ConfigureAwait(false);

			if (error != null)
				wijpk.oxlzu(error);
		}

		private async ValueTask WriteAsync(ArrayView<byte> data)
		{
			ThrowIfAborted();
			await lokbc.gpneu((ltoor)m_socket, data, CancelToken).ConfigureAwait(false);
			// Data logging is skipped while m_logWriter.nxdfy is set.
			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Verbose) && !m_logWriter.nxdfy)
				LogData(jvmqm.Verbose, global::gp.he(31808), global::gp.he(29577), data.Array, data.Offset, data.Length);
		}

		private async ValueTask SendHeadersAsync(uuupn headers, bool hideCredentials)
		{
			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29571), headers.Length);

			// Credentials are hidden from the data log only when the caller asks and the
			// sensitive-data predicate returns false.
			bool suppressDataLog = hideCredentials && !m_logSensitiveData();
			using (m_logWriter.kkvrp(suppressDataLog))
			{
				await headers.uqzbw(s_writeBuffer, this).ConfigureAwait(false);
			}

			// The real bytes were kept out of the log. When Verbose logging is on, the headers are
			// rebuilt into a second buffer with the credential value masked, and that copy is
			// logged instead.
			if (suppressDataLog && Logger.sdkhx <= jvmqm.Verbose)
			{
				uuupn hidden = new uuupn(BufferSize);
				WriteHeaders(hidden, true);
				hidden.icbth(LogSentHeaders);
			}
		}

		/// <summary>
		/// The body is skipped when SendEmptyBody is set or it was already sent for this request.
		/// Non-chunked segments go out as they are. Chunked segments are framed one by one, then
		/// closed with s_lastChunk.
		/// </summary>
		private async ValueTask SendBodyAsync()
		{
			if (SendEmptyBody)
				return;
			if (m_bodySent)
				return;

			yaqgo<byte> reader = m_body.kwlmj();
			string lengthInfo = m_contentLength.HasValue ? roihn.ihwnc(global::gp.he(29664), m_contentLength.Value) : "";
			string seekInfo = !m_body.phusg ? global::gp.he(29686) : "";
			string chunkedInfo = m_chunked ? global::gp.he(29636) : "";
			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29653), lengthInfo, seekInfo, chunkedInfo);

			m_bytesSent = 0;
			if (!m_chunked)
			{
				await reader.wiflc(s_writeSegment, this).ConfigureAwait(false);
			}
			else
			{
				await reader.wiflc(m_writeChunk, this).ConfigureAwait(false);
				await WriteAsync(s_lastChunk).ConfigureAwait(false);
			}

			// When m_body.phusg is false, the body is replaced by an empty stream once sent, so a
			// repeated send writes nothing.
			if (!m_body.phusg)
				m_body = rzaxk.okfib(Stream.Null);

			m_bodySent = true;
			m_bytesSent = 0;
		}

		/// <summary>
		/// Only SocketException counts as retryable by default; SendRequestAsync uses this to allow
		/// one reconnect.
		/// </summary>
		public virtual bool ShouldRetry(Exception error)
		{
			return error is SocketException;
		}

		protected virtual void Dispose(bool disposing)
		{
			// The finalizer path does nothing, since the socket is a managed object.
			if (!disposing)
				return;

			Close();
			if (m_socket != null)
				((IDisposable)m_socket).Dispose();
			m_socket = null;
			m_connection = null;
		}

		protected virtual async ValueTask DisposeAsyncCore()
		{
			await CloseAsync().ConfigureAwait(false);
			await DisposeSocketAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Clears both fields even when the socket was already null, keeping socket and connection
		/// in step.
		/// </summary>
		private async ValueTask DisposeSocketAsync()
		{
			if (m_socket != null)
				await ((IAsyncDisposable)m_socket).DisposeAsync().ConfigureAwait(false);
			m_socket = null;
			m_connection = null;
		}

		/// <summary>
		/// Connects first because BuildHeaders reads m_mayExpectContinue, which a fresh connection
		/// sets. If the header send fails with a retryable error, the socket is replaced and the
		/// same header buffer is sent once more; a second failure propagates. m_requestCount counts
		/// requests on the current connection.
		/// </summary>
		private async ValueTask SendRequestAsync(bool hideCredentials)
		{
			await ConnectAsync().ConfigureAwait(false);

			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Info))
				LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(29500), Method, m_path);

			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
			{
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29445), CustomAuthentication,
					CustomAuthentication && Headers[global::gp.he(29549)] == null ? global::gp.he(29539) : "");
			}

			uuupn headers = BuildHeaders();
			bool sent = false;
			try
			{
				await SendHeadersAsync(headers, hideCredentials).ConfigureAwait(false);
				sent = true;
			}
			catch (Exception ex)
			{
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29508), ex);
				if (!ShouldRetry(ex))
					throw;
			}

			if (!sent)
			{
				await DisposeSocketAsync().ConfigureAwait(false);
				await ConnectAsync().ConfigureAwait(false);
				await SendHeadersAsync(headers, hideCredentials).ConfigureAwait(false);
			}

			m_requestCount++;
		}

		private async Task<dpjse> ReadResponseAsync()
		{
			if (m_socket == null)
				throw new InvalidOperationException(global::gp.he(32034));

			// A null response means the connection produced no response. The socket is disposed so
			// the next send reconnects, and GetResponseAsync counts an attempt.
			dpjse response = await dpjse.wvjse(m_connection, this).ConfigureAwait(false);
			if (response == null)
			{
				LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(28837));
				await DisposeSocketAsync().ConfigureAwait(false);
			}
			return response;
		}

		public dpjse GetResponse()
		{
			Task<dpjse> task = GetResponseAsync();
			bakru.cxkkx(task);
			return task.Result;
		}

		/// <summary>
		/// Requires a prior SetRequest. The method may send the request several times: after empty
		/// reads, interim responses and authentication challenges. It returns the final response,
		/// and the socket is kept only if the method completes.
		/// </summary>
		public async Task<dpjse> GetResponseAsync()
		{
			if (m_path == null)
				throw new InvalidOperationException(global::gp.he(28854));

			bool completed = false;
			try
			{
				try
				{
					dpjse response = null;
					mvfmm authContext = null;
					bool authDone = false;
					string authScheme = null;
					string authChallenge = null;

					// Authentication starts before the first send only when AllowedAuthentication
					// intersects ServerAuthentication, for example after ProcessChallengeAsync
					// recorded the server's methods from an earlier challenge.
					if (AutoAuthenticate)
					{
						if ((!m_authenticated || AlwaysAuthenticate) && (AllowedAuthentication & ServerAuthentication) != 0)
						{
							authScheme = StartAuthentication(null, false, out authContext, out authDone);
							m_mayExpectContinue = true;
						}
					}
					else if (CustomAuthentication && GetAuthorization(out authScheme, out authChallenge))
					{
						// Proceeds with a challenge, or with the scheme name that the credentials
						// branch of StartAuthentication returns.
						if (authChallenge != null || authScheme == global::gp.he(28827))
						{
							ServerAuthentication = tjhfn.jbflt(authScheme);
							authScheme = StartAuthentication(authChallenge, true, out authContext, out authDone);
							m_mayExpectContinue = true;
						}
					}

					if (m_body != null)
					{
						// A seekable non-chunked body always sends its own length. A non-chunked
						// body with no given length uses the body's length.
						if (!m_chunked && (m_body.phusg || !m_contentLength.HasValue))
							m_contentLength = m_body.miyge;
					}

					int attempts = 0;
					while (true)
					{
						// Allows at most three tries. An empty read after the body was sent ends
						// at once: the first try with a body and a null response gives attempts 1
						// with m_bodySent true, so the loop throws. A request without a body can
						// try again, because BuildHeaders resets m_bodySent.
						if (attempts >= 3 || attempts > 0 && response == null && m_bodySent)
							throw new Rebex.Net.HttpException(global::gp.he(28817), lgvrt.ndgos);

						if (m_body != null && m_body.kfonn)
							throw new Rebex.Net.HttpException(global::gp.he(28924), lgvrt.pdjpy);

						// Credential hiding applies only to the scheme whose header carries
						// encoded credentials directly.
						await SendRequestAsync(authScheme == global::gp.he(28827)).ConfigureAwait(false);

						if (m_body != null)
						{
							// Without expect-continue, the body follows the headers at once. With
							// it, the code waits up to ContinueTimeout and sends only if dpxpa
							// yields false and the connection is not tccxf; otherwise the body
							// waits for the interim response.
							bool sendBody = !m_expectContinue;
							if (!sendBody)
								sendBody = !await m_connection.dpxpa(ContinueTimeout).ConfigureAwait(false) && !m_connection.tccxf;
							if (sendBody)
								await SendBodyAsync().ConfigureAwait(false);
						}

						response = await ReadResponseAsync().ConfigureAwait(false);
						if (response == null)
						{
							attempts++;
							continue;
						}

						// A protocol switch returns immediately with completed set, so the finally
						// block leaves the socket open for the caller.
						if (response.pbbkz == HttpStatusCode.SwitchingProtocols)
						{
							completed = true;
							return response;
						}

						// After an interim response, any owed body is sent; SendBodyAsync does
						// nothing if it already went. The next response is then read. A second
						// Continue is skipped once, and a third raises an error.
						if (response.swjlx == dbcxj.ljeut)
						{
							if (m_expectContinue)
								await SendBodyAsync().ConfigureAwait(false);

							response = await ReadResponseAsync().ConfigureAwait(false);
							if (response == null)
							{
								attempts++;
								continue;
							}

							if (m_expectContinue && response.pbbkz == HttpStatusCode.Continue)
							{
								response = await ReadResponseAsync().ConfigureAwait(false);
								if (response == null)
								{
									attempts++;
									continue;
								}

								if (response.pbbkz == HttpStatusCode.Continue)
									throw CreateException(global::gp.he(28724), lgvrt.yvzcp, null);
							}
						}

						bool detached = false;
						// When ldszl is false the connection is detached. The finally block then
						// skips disposal, and the next request opens a new socket.
						if (!response.ldszl)
						{
							DetachConnection();
							detached = true;
						}

						// With SendEmptyBody, an mpodh response is an error, because the real body
						// was never sent.
						if (SendEmptyBody && response.swjlx == dbcxj.mpodh)
							throw CreateException(global::gp.he(28695), lgvrt.bghpx, null);

						// Success marks the session authenticated. Custom authentication is told
						// only for the two single-step schemes.
						if (response.swjlx == dbcxj.mpodh || response.swjlx == dbcxj.gojdj)
						{
							if (authScheme != null)
							{
								if (CustomAuthentication)
								{
									if (authScheme == global::gp.he(28827) || authScheme == global::gp.he(28788))
										OnAuthenticated(authScheme, authChallenge);
								}
								m_authenticated = true;
								if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Info))
									LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(28787), authScheme);
							}
							break;
						}

						// Only Unauthorized keeps the loop going; any other status returns the
						// response as it is.
						if (response.pbbkz == HttpStatusCode.ExpectationFailed || response.pbbkz != HttpStatusCode.Unauthorized)
							break;

						// A body still owed under expect-continue on a connection that is still
						// attached is sent before the challenge is handled.
						if (m_expectContinue && !detached)
							await SendBodyAsync().ConfigureAwait(false);

						m_mayExpectContinue = true;
						// Challenge rounds do not increment attempts; the loop ends when
						// ProcessChallengeAsync returns Retry false, and the 401 response is then
						// returned.
						AuthenticationState state = await ProcessChallengeAsync(response, new AuthenticationState(authScheme, authContext, authDone, authChallenge, false)).ConfigureAwait(false);
						authScheme = state.Scheme;
						authContext = state.Context;
						authDone = state.IsDone;
						authChallenge = state.Challenge;
						if (!state.Retry)
							break;

						// fbphs is applied to the 401 response before the retry. Once
						// authentication is done, SendEmptyBody is cleared so the final request
						// carries the real body.
						await response.fbphs().ConfigureAwait(false);
						if (SendEmptyBody && authDone)
							SendEmptyBody = false;
					}

					completed = true;
					return response;
				}
				catch (Rebex.Net.HttpException ex)
				{
					LogTransportError(global::gp.he(29099), ex);
					throw;
				}
				catch (SocketException ex)
				{
					LogTransportError(global::gp.he(29099), ex);
					// Socket errors are mapped to status codes by ToHttpException; other non-HTTP
					// errors are wrapped with status dwjnq.
					throw ToHttpException(ex);
				}
				catch (Exception ex)
				{
					LogTransportError(global::gp.he(29099), ex);
					throw CreateException(global::gp.he(29071), lgvrt.dwjnq, ex);
				}
			}
			finally
			{
				// The socket is disposed unless a response was returned. m_path is always cleared,
				// so the next SetRequest is accepted even after a failure.
				if (!completed && m_socket != null)
					await DisposeSocketAsync().ConfigureAwait(false);
				m_path = null;
			}
		}

		private async Task<AuthenticationState> ProcessChallengeAsync(dpjse response, AuthenticationState state)
		{
			string scheme = state.Scheme;
			mvfmm context = state.Context;
			bool authDone = state.IsDone;
			string challenge = null;
			IList<string> challenges = response.eslmc.ydjkl(global::gp.he(29167));

			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
			{
				foreach (string header in challenges)
					LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29176), header);
			}

			// With no scheme yet, the server's offered methods are recorded, the response is
			// drained, and the first header starting with the same prefix StartAuthentication
			// writes before its challenge answer supplies the challenge.
			if (scheme == null)
			{
				ServerAuthentication = response.zvmem;
				if (AllowedAuthentication == 0)
					return new AuthenticationState(scheme, context, authDone, challenge, false);

				await ConsumeResponseAsync(response).ConfigureAwait(false);

				foreach (string header in challenges)
				{
					if (header.StartsWith(global::gp.he(29140), StringComparison.OrdinalIgnoreCase))
					{
						challenge = header.Substring(global::gp.he(29140).Length);
						break;
					}
				}

				scheme = StartAuthentication(challenge, false, out context, out authDone);
				return new AuthenticationState(scheme, context, authDone, challenge, true);
			}

			// Single-step schemes, a missing context and a finished handshake stop the loop,
			// because another round cannot help.
			if (context == null || scheme == global::gp.he(28827) || scheme == global::gp.he(28788))
				return new AuthenticationState(scheme, context, authDone, challenge, false);

			if (authDone)
				return new AuthenticationState(scheme, context, authDone, challenge, false);

			foreach (string header in challenges)
			{
				// The token follows the scheme name and a one-character separator. For a
				// 4-character scheme found at index 0, it starts at index 5 and runs to the next
				// comma or the end of the header.
				int index = header.IndexOf(scheme + global::gp.he(28972), StringComparison.OrdinalIgnoreCase);
				if (index < 0)
					continue;

				index += scheme.Length + 1;
				int end = header.IndexOf(',', index);
				if (end < 0)
					end = header.Length;

				challenge = header.Substring(index, end - index);
				if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
					LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(28974), challenge);

				// An invalid token throws FormatException, which GetResponseAsync wraps with
				// status dwjnq.
				byte[] input = Convert.FromBase64String(challenge);
				byte[] output = context.kvegs(input, out authDone);
				await ConsumeResponseAsync(response).ConfigureAwait(false);
				SetAuthorization(scheme, output);
				return new AuthenticationState(scheme, context, authDone, challenge, true);
			}

			return new AuthenticationState(scheme, context, authDone, challenge, false);
		}

		protected virtual void OnAuthenticated(string scheme, string challenge)
		{
		}

		protected virtual bool GetAuthorization(out string scheme, out string challenge)
		{
			scheme = null;
			challenge = null;
			return false;
		}

		/// <summary>
		/// Without an abort, the error is logged at Error. After an abort, it is logged at Info,
		/// and the error detail is left out when the error is the abort exception itself.
		/// </summary>
		public void LogTransportError(string operation, Exception error)
		{
			bool aborted = IsAborted;
			if (!aborted)
			{
				LogMessage(jvmqm.Error, global::gp.he(31808), global::gp.he(29050), operation, error);
				return;
			}

			if (IsAbortException(error))
				LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(28941), operation);
			else
				LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(28955), operation, error);
		}

		/// <summary>
		/// A disposed-object error never counts as an abort. Status pdjpy counts, whether on the
		/// error itself or on its direct inner HttpException.
		/// </summary>
		private static bool IsAbortException(Exception error)
		{
			if (error == null)
				return false;
			if (error is ObjectDisposedException)
				return false;

			Rebex.Net.HttpException httpError = error as Rebex.Net.HttpException;
			Rebex.Net.HttpException innerError = error.InnerException as Rebex.Net.HttpException;
			if (httpError != null && httpError.Status == lgvrt.pdjpy)
				return true;
			if (innerError != null)
				return innerError.Status == lgvrt.pdjpy;
			return false;
		}

		protected virtual Rebex.Net.HttpException CreateException(string message, lgvrt status, Exception innerException)
		{
			return new Rebex.Net.HttpException(message, status, innerException);
		}

		/// <summary>
		/// The error code is sorted into three status groups; any other code gets dwjnq and a
		/// prefixed message. For example, 10054 gives ndgos, 11001 gives pylbr, and an unlisted
		/// code such as 0 gives dwjnq.
		/// </summary>
		private Rebex.Net.HttpException ToHttpException(SocketException error)
		{
			int errorCode = rbaxv.dwzzf(error);
			string message = rbaxv.aazca(errorCode);
			lgvrt status;
			switch (errorCode)
			{
				case 10053:
				case 10054:
					status = lgvrt.ndgos;
					break;
				case 10050:
				case 10051:
				case 10052:
				case 10057:
				case 10060:
				case 10061:
				case 10064:
				case 10065:
					status = lgvrt.lmphk;
					break;
				case 10109:
				case 11001:
				case 11004:
					status = lgvrt.pylbr;
					break;
				default:
					status = lgvrt.dwjnq;
					message = global::gp.he(29043) + message;
					break;
			}
			return CreateException(message, status, error);
		}

		public void ConsumeResponse(dpjse response)
		{
			bakru.cxkkx(ConsumeResponseAsync(response).AsTask());
		}

		/// <summary>
		/// Draining happens only on keep-alive, since only then is the connection reused for the
		/// next request.
		/// </summary>
		public async ValueTask ConsumeResponseAsync(dpjse response)
		{
			if (!IsKeepAlive)
				return;

			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(30380));

			await response.nbfnx().ConfigureAwait(false);
		}

		private void SetAuthorization(string scheme, byte[] data)
		{
			// The header is built from the scheme name, a separator and the Base64 token. Tokens
			// for the credentials scheme are not logged, because they carry the password.
			string value = scheme + global::gp.he(28972) + Convert.ToBase64String(data);
			if (scheme != global::gp.he(28827) && dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(30344), value);
			m_headers[global::gp.he(29549)] = value;
		}

		protected virtual void OnAuthenticationContextCreated(mvfmm context)
		{
		}

		private string StartAuthentication(string challenge, bool custom, out mvfmm context, out bool authDone)
		{
			// Methods are tried in a fixed order among those both offered and allowed: Ntlm, then
			// jvmtw, then blxzj. Each is taken only if mvfmm.cvyka accepts the name.
			fyrjr methods = ServerAuthentication & AllowedAuthentication;
			string scheme;
			if ((methods & fyrjr.Ntlm) != 0 && mvfmm.cvyka(global::gp.he(32579)))
				scheme = global::gp.he(32579);
			else if ((methods & fyrjr.jvmtw) != 0 && mvfmm.cvyka(global::gp.he(32582)))
				scheme = global::gp.he(32582);
			else if ((methods & fyrjr.blxzj) != 0 && mvfmm.cvyka(global::gp.he(32597)))
				scheme = global::gp.he(32597);
			else
				scheme = null;

			string user = UserName;
			string domain;
			if (string.IsNullOrEmpty(user))
			{
				user = null;
				domain = null;
			}
			else
			{
				// The user name is split at the first backslash, or else at the first slash:
				// "dom\\alice" gives domain "dom" and user "alice". Without a separator, the
				// domain is "" or null when NoDefaultDomain is set.
				int index = user.IndexOf('\\');
				if (index < 0)
					index = user.IndexOf('/');

				if (index >= 0)
				{
					domain = user.Substring(0, index);
					user = user.Substring(index + 1);
				}
				else
				{
					domain = NoDefaultDomain ? null : "";
				}
			}
			string password = Password ?? "";

			if (scheme != null)
			{
				if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Info))
					LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(30445), scheme, user != null ? "" : global::gp.he(30409));

				// The first token is produced from null input and sent at once; later challenge
				// rounds continue through ProcessChallengeAsync.
				context = new mvfmm(scheme, ynemm.Outbound, plwps.Confidentiality, m_host, itwir.Network, user, password, domain);
				OnAuthenticationContextCreated(context);
				byte[] token = context.kvegs(null, out authDone);
				SetAuthorization(scheme, token);
				return scheme;
			}

			// The challenge-answer branch needs both a challenge and the ghfbc bit. It uses the
			// unsplit UserName and Password, and writes the header directly, so the answer is not
			// logged.
			if (challenge != null && (methods & fyrjr.ghfbc) != 0)
			{
				if (user == null)
					throw new Rebex.Net.HttpException(global::gp.he(30425), lgvrt.pdjpy);

				context = null;
				authDone = true;
				string answer = new qydyw(challenge, m_scheme, false).utuwb(UserName, Password, Method, m_path, global::gp.he(30305), true);
				scheme = global::gp.he(28788);
				if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Info))
					LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(30333), custom ? "" : global::gp.he(30292));
				m_headers[global::gp.he(29549)] = global::gp.he(29140) + answer;
				return scheme;
			}

			// The last branch needs the xwuhn bit and a user name. It encodes the split user name
			// (without the domain), a separator and the password as UTF-8, then Base64.
			if ((methods & fyrjr.xwuhn) == 0)
				throw new Rebex.Net.HttpException(global::gp.he(30672), lgvrt.pdjpy);

			if (user == null)
				throw new Rebex.Net.HttpException(global::gp.he(30289), lgvrt.pdjpy);

			context = null;
			authDone = true;
			byte[] credentials = Encoding.UTF8.GetBytes(user + global::gp.he(30712) + password);
			scheme = global::gp.he(28827);
			if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Info))
				LogMessage(jvmqm.Info, global::gp.he(31808), global::gp.he(30714), custom ? "" : global::gp.he(30292));
			SetAuthorization(scheme, credentials);
			return scheme;
		}

		private uuupn BuildHeaders()
		{
			// Both per-request flags are reset here, so each sent request recomputes
			// expect-continue and may send the body again.
			m_expectContinue = false;
			m_bodySent = false;

			if (m_body != null)
			{
				if (m_chunked)
					m_headers[global::gp.he(30576)] = global::gp.he(30530);
				else
					m_headers[global::gp.he(30576)] = null;

				if (SendEmptyBody)
					m_headers[global::gp.he(30554)] = global::gp.he(29865);
				else if (!m_chunked && m_contentLength.HasValue)
					m_headers[global::gp.he(30554)] = m_contentLength.ToString();

				// Expect-continue is used only for a chunked body or a known non-zero length.
				// Length 0, or an unknown non-chunked length (treated as 0), never waits.
				if (m_mayExpectContinue && UseExpectContinue)
				{
					if (m_chunked || m_contentLength.GetValueOrDefault(0L) != 0L)
						m_expectContinue = true;
				}
			}

			// The port is dropped only when it is 443 for a secure scheme or 80 otherwise; port
			// 8080 over plain text gives the formatted host-and-port form.
			string host = (IsSecure ? m_port == 443 : m_port == 80) ? m_host : roihn.ozcij(global::gp.he(29867), m_host, m_port);
			m_headers.xxphf(host);

			if (m_headers[global::gp.he(29859)] == null && Compression != DecompressionMethods.None)
				m_headers[global::gp.he(29859)] = tqnrp.godeu(Compression);

			if (m_headers[global::gp.he(29875)] == null && DefaultAccept != null)
				m_headers[global::gp.he(29875)] = DefaultAccept;

			// Only sets a value the caller left unset, which keeps the connection reusable by
			// default.
			if (m_headers[global::gp.he(32241)] == null)
				m_headers[global::gp.he(32241)] = global::gp.he(32196);

			string connection = m_headers[global::gp.he(32241)];
			if (connection == null)
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29830));
			else if (dulks.taiqb((deuhv)m_logWriter, jvmqm.Debug))
				LogMessage(jvmqm.Debug, global::gp.he(31808), global::gp.he(29951), connection);

			uuupn buffer = new uuupn(BufferSize);
			WriteHeaders(buffer, false);
			return buffer;
		}

		private void WriteHeaders(uuupn buffer, bool hideCredentials)
		{
			// The flag is copied into the writer so WriteHeader can clear it when a
			// caller-supplied header already covers expectation.
			bool expectContinue = m_expectContinue;
			HeaderWriter writer = new HeaderWriter(buffer, m_encoding, hideCredentials);
			writer.NewLine = global::gp.he(29888);
			writer.AutoFlush = false;
			writer.ExpectContinue = expectContinue;

			writer.WriteLine(global::gp.he(29891), Method, m_path, global::gp.he(29911));
			m_headers.qtlwh(s_writeHeader, writer);
			if (writer.ExpectContinue)
				writer.WriteLine(global::gp.he(29736));
			writer.WriteLine();
			// AutoFlush is off, so this flush is what moves the text into the buffer.
			writer.Flush();
		}

		private static async Task WriteChunkAsync(ArraySegment<byte> data, object state)
		{
			// Reserves 12 bytes beyond the data: four terminator bytes plus at most 8 characters
			// of length text.
			int size = data.Count + 4 + 8;
			byte[] buffer = naxma<byte>.xtljw.gtmhd(size);
			int offset = 0;
			HttpSessionBase session = state as HttpSessionBase;
			Action<int> progress = session.m_progress;

			// Each length character becomes one byte, which holds only for single-byte characters.
			string length = data.Count.ToString(global::gp.he(29749), xrpcj.vpwdq);
			for (int i = 0; i < length.Length; i++)
				buffer[offset++] = (byte)length[i];
			buffer[offset++] = 13;
			buffer[offset++] = 10;

			ArrayView<byte> source = (ArrayView<byte>)data;
			source.CopyTo(ArrayViewArrayExtensions.Slice<byte>(buffer, offset));
			offset += data.Count;
			buffer[offset++] = 13;
			buffer[offset++] = 10;

			await session.WriteAsync(ArrayViewArrayExtensions.Slice<byte>(buffer, 0, offset)).ConfigureAwait(false);
			// The pooled buffer is returned only after the write completes.
			naxma<byte>.xtljw.zwatu(buffer, true);

			// Progress reports the running count of payload bytes, excluding chunk framing.
			session.m_bytesSent += data.Count;
			progress?.Invoke(session.m_bytesSent);
		}

		private static async Task WriteBufferAsync(byte[] buffer, int count, object state)
		{
			await (state as HttpSessionBase).WriteAsync(ArrayViewArrayExtensions.Slice<byte>(buffer, 0, count)).ConfigureAwait(false);
		}

		private static async Task WriteSegmentAsync(ArraySegment<byte> data, object state)
		{
			HttpSessionBase session = state as HttpSessionBase;
			Action<int> progress = session.m_progress;
			await session.WriteAsync((ArrayView<byte>)data).ConfigureAwait(false);
			session.m_bytesSent += data.Count;
			progress?.Invoke(session.m_bytesSent);
		}

		private static void WriteHeader(string name, string value, object state)
		{
			HeaderWriter writer = state as HeaderWriter;

			// A caller-supplied header of this name is written as is. If its comma-separated value
			// contains the token checked by tjhfn.grsbl, the automatic line is dropped so it is
			// not sent twice.
			if (writer.ExpectContinue && string.Equals(name, global::gp.he(29751), StringComparison.OrdinalIgnoreCase))
			{
				writer.WriteLine(global::gp.he(29050), name, value);
				if (tjhfn.grsbl(value, global::gp.he(29710), StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
					writer.ExpectContinue = false;
				return;
			}

			// Used only for the logged copy: the credential header filled by SetAuthorization gets
			// a placeholder value.
			if (writer.HideCredentials && string.Equals(name, global::gp.he(29549), StringComparison.OrdinalIgnoreCase))
			{
				writer.WriteLine(global::gp.he(29050), name, global::gp.he(29699));
				return;
			}

			writer.WriteLine(global::gp.he(29050), name, value);
		}

		private void LogSentHeaders(byte[] data, int count)
		{
			LogData(jvmqm.Verbose, global::gp.he(31808), global::gp.he(29577), data, 0, count);
		}

		/// <summary>
		/// Carries the handshake state in and out of ProcessChallengeAsync, since async methods
		/// cannot take out parameters.
		/// </summary>
		private struct AuthenticationState
		{
			public AuthenticationState(string scheme, mvfmm context, bool isDone, string challenge, bool retry)
			{
				Scheme = scheme;
				Context = context;
				IsDone = isDone;
				Challenge = challenge;
				Retry = retry;
			}

			public string Scheme { get; set; }

			public mvfmm Context { get; set; }

			public bool IsDone { get; set; }

			public string Challenge { get; private set; }

			public bool Retry { get; private set; }
		}

		/// <summary>
		/// Holds the two flags the static WriteHeader callback needs, since it receives only the
		/// writer as its state.
		/// </summary>
		private class HeaderWriter : StreamWriter
		{
			public HeaderWriter(Stream stream, Encoding encoding, bool hideCredentials)
				: base(stream, encoding)
			{
				HideCredentials = hideCredentials;
			}

			public bool HideCredentials { get; private set; }

			public bool ExpectContinue { get; set; }
		}
	}
}
