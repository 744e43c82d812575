/*
 * Runs one HTTP/1.1 request and response at a time over a connection that a subclass supplies
 * through CreateChannel, and keeps that connection for later requests while keep-alive applies. A
 * caller sets the request with SetRequest and, if there is a body, SetRequestData, then calls
 * GetResponse. GetResponse connects through EnsureConnected, builds and sends the headers, and
 * sends the body plain or chunked, sometimes only after a 100 Continue. It then reads the response
 * and, on a 401, loops through a Negotiate, Kerberos, NTLM, Digest or Basic handshake. The URI,
 * body and headers live in shared fields that GetResponse clears when it finishes, so the next
 * SetRequest is accepted only after that.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// Implements HTTP web client.
	/// </summary>
	internal abstract class WebClientBase : IDisposable, IHTTPControl
	{
		/// <summary>
		/// Starting value of RequestUserAgent; BuildRequestHeaders copies it into the request only
		/// when the caller has not set a User-Agent header.
		/// </summary>
		private const string DefaultUserAgent = "Rebex Web Client";
		private const string LogCategory = "HTTP";
		/// <summary>
		/// Initial capacity of each header buffer, and the segment size used when the body is read
		/// from a plain stream.
		/// </summary>
		private const int CommunicationBufferSize = 16384;
		/// <summary>
		/// Shared by all instances and raised atomically in the constructor, so each instance gets
		/// its own number for its log lines.
		/// </summary>
		private static int staticRequestNumber;

		private readonly int requestNumber;
		private readonly string scheme;
		private readonly string host;
		private readonly int port;
		/// <summary>
		/// Non-null while a request is set; SetRequest refuses a second request until the finally
		/// block of GetResponse sets it back to null.
		/// </summary>
		private string? requestUri;
		private TagDictionary requestHeaders;
		/// <summary>
		/// Body of the current request. After a body that is not a MemoryBuffer has been sent, it
		/// is replaced by Stream.Null so that GetResponse can refuse to send it again.
		/// </summary>
		private Stream? requestData;
		private bool requestChunked;
		/// <summary>
		/// Body length, or null when unknown. GetResponse fills it from the stream's Length for a
		/// MemoryBuffer, or for a non-chunked body with no length given.
		/// </summary>
		private long? requestLength;
		private Action<int>? requestProgress;
		private Connection? connection;
		/// <summary>
		/// Set on the first connect and not reset by Close, so later connects are logged as
		/// "Reconnecting" and HasConnected stays true.
		/// </summary>
		private bool connected;
		/// <summary>
		/// Set once a 2xx or 3xx response follows an authorization header. Pre-authentication is
		/// skipped after that unless AlwaysPreAuthenticate is set.
		/// </summary>
		private bool authenticated;
		/// <summary>
		/// Must be true, together with Expect100Continue, for BuildRequestHeaders to ask for a 100
		/// Continue; it is set when a new connection opens and when authentication starts or
		/// advances.
		/// </summary>
		private bool expectContinueAllowed;
		/// <summary>
		/// Worked out again each time headers are built; when true, the body is held back until a
		/// 100 Continue arrives or the Expect100ContinueTimeout wait ends with no data.
		/// </summary>
		private bool expectContinue;
		/// <summary>
		/// Reset each time headers are built. It makes SendRequestData run at most once per attempt
		/// and tells the retry check in GetResponse that the body already went out.
		/// </summary>
		private bool requestDataSent;
		private int timeout;
		/// <summary>
		/// Counts the header sends on the current connection; EnsureConnected resets it to zero
		/// when it opens a new connection.
		/// </summary>
		private int requestsOnConnection;
		/// <summary>
		/// UTF-8 without a byte order mark, so the StreamWriter in WriteHeaders writes no preamble
		/// before the request line.
		/// </summary>
		private Encoding headerEncoding;
		private readonly LoggedObject _log;
		/// <summary>
		/// Read when headers that carry Basic credentials are sent; false keeps the raw bytes out
		/// of the log and logs a masked copy instead.
		/// </summary>
		private Func<bool> logSensitiveData;
		private CancellationTokenSource? cancellationTokenSource;
		private bool? responseKeepAlive;
		private bool suppressLogHeader;
		private AuthenticationMethods allowedAuthenticationMethods;
		private AuthenticationMethods serverAuthenticationMethods;
		private bool preAuthenticate;
		private bool alwaysPreAuthenticate;
		private bool useAuthenticationCache;
		private bool useDefaultDomain;
		private bool expect100Continue;
		private string? requestCredentialsUserName;
		private string? requestCredentialsPassword;
		private DecompressionMethods supportedDecompressionMethods;
		private string requestMethod;
		/// <summary>
		/// Time in milliseconds given to WaitForData while waiting for a 100 Continue before the
		/// body is sent anyway; the constructor sets it to 350.
		/// </summary>
		private int expect100ContinueTimeout;
		private string? userAgent;
		/// <summary>
		/// When true, headers announce Content-Length 0 and SendRequestData sends nothing.
		/// GetResponse clears it once an authentication handshake completes, so the final round
		/// sends the real body.
		/// </summary>
		private bool authenticateWithEmptyBody;

		/// <summary>
		/// Called by EnsureConnected each time a new connection is needed; the channel is wrapped
		/// in a Connection that this instance owns until it is closed or detached.
		/// </summary>
		protected abstract NetworkChannel CreateChannel();

		protected LoggedObject Log => this._log;

		public void SetLogWriter(ILogWriter writer)
		{
			SetLogWriter(writer, null);
		}

		/// <summary>
		/// A null predicate falls back to one that always returns false, so credentials are masked
		/// in the log.
		/// </summary>
		public void SetLogWriter(ILogWriter writer, Func<bool>? logSensitiveData)
		{
			this._log.Writer = writer;
			if (logSensitiveData != null) {
				this.logSensitiveData = logSensitiveData;
			} else {
				this.logSensitiveData = () => false;
			}
		}

		/// <summary>
		/// Gets value specifying whether cancellation is requested.
		/// </summary>
		public bool CancellationPending => this.cancellationTokenSource?.IsCancellationRequested == true;

		/// <summary>
		/// Gets token providing information whether a cancellation has been requested.
		/// </summary>
		public CancellationTokenSource? CancellationTokenSource => this.cancellationTokenSource;

		/// <summary>
		/// A null source is replaced by a new, uncancelled one, so CancellationPending reads false
		/// until Cancel is called.
		/// </summary>
		public void SetCancellationTokenSource(CancellationTokenSource? tokenSource)
		{
			this.cancellationTokenSource = tokenSource ?? new CancellationTokenSource();
		}

		public bool? ResponseKeepAlive
		{
			get { return this.responseKeepAlive; }
			set { this.responseKeepAlive = value; }
		}

		public bool SuppressLogHeader
		{
			get { return this.suppressLogHeader; }
			set { this.suppressLogHeader = value; }
		}

		public int RequestNumber => this.requestNumber;

		/// <summary>
		/// Gives subclasses the current connection without taking ownership of it; the value is
		/// null while nothing is connected or after DetachConnection.
		/// </summary>
		protected Connection? hcConnection => this.connection;

		/// <summary>
		/// Gets or sets allowed authentication types.
		/// </summary>
		public AuthenticationMethods RequestAllowedAuthenticationTypes
		{
			get { return this.allowedAuthenticationMethods; }
			set { this.allowedAuthenticationMethods = value; }
		}

		/// <summary>
		/// Gets authentication types offered by the server.
		/// </summary>
		public AuthenticationMethods ServerAuthenticationMethods
		{
			get { return this.serverAuthenticationMethods; }
			private set { this.serverAuthenticationMethods = value; }
		}

		public bool PreAuthenticate
		{
			get { return this.preAuthenticate; }
			set { this.preAuthenticate = value; }
		}

		public bool AlwaysPreAuthenticate
		{
			get { return this.alwaysPreAuthenticate; }
			set { this.alwaysPreAuthenticate = value; }
		}

		public bool UseAuthenticationCache
		{
			get { return this.useAuthenticationCache; }
			set { this.useAuthenticationCache = value; }
		}

		public bool UseDefaultDomain
		{
			get { return this.useDefaultDomain; }
			set { this.useDefaultDomain = value; }
		}

		public bool Expect100Continue
		{
			get { return this.expect100Continue; }
			set { this.expect100Continue = value; }
		}

		/// <summary>
		/// Gets or sets user-name part of login credentials combination that's intended for remote host authentication (i.e. HTTP Request).
		/// </summary>
		public string? RequestCredentialsUserName
		{
			get
			{
				return this.requestCredentialsUserName;
			}
			set
			{
				this.requestCredentialsUserName = value;
			}
		}

		/// <summary>
		/// Gets or sets password part of login credentials combination that's intended for remote host authentication (i.e. HTTP Request).
		/// </summary>
		public string? RequestCredentialsPassword
		{
			get
			{
				return this.requestCredentialsPassword;
			}
			set
			{
				this.requestCredentialsPassword = value;
			}
		}

		/// <summary>
		/// Gets or sets content type of the provided request data
		/// </summary>
		public string? RequestContentType
		{
			get { return this.requestHeaders["Content-Type"]; }
			set { this.requestHeaders["Content-Type"] = value; }
		}

		public string? RequestConnectionHeader
		{
			get { return this.requestHeaders["Connection"]; }
			set { this.requestHeaders["Connection"] = value; }
		}

		/// <summary>
		/// Gets or sets <see cref="DecompressionMethods"/> supported by this client.
		/// </summary>
		public DecompressionMethods RequestSupportedDecompressionMethods
		{
			get
			{
				return this.supportedDecompressionMethods;
			}
			set
			{
				this.supportedDecompressionMethods = value;
			}
		}

		/// <summary>
		/// A missing Connection header counts as keep-alive. Any other value must equal
		/// "keep-alive" ignoring case, so both "close" and "keep-alive, Upgrade" give false.
		/// </summary>
		internal bool IsKeepAlive
		{
			get
			{
				string? value = this.requestHeaders["Connection"];
				if (value == null)
				{
					return true;
				}
				return string.Equals(value, "keep-alive", StringComparison.OrdinalIgnoreCase);
			}
		}

		public string RequestMethod
		{
			get { return this.requestMethod; }
			set { this.requestMethod = value; }
		}

		/// <summary>
		/// Gets or sets object containing HTTP request headers.
		/// </summary>
		public TagDictionary RequestHeaders
		{
			get
			{
				return this.requestHeaders;
			}
			set
			{
				this.requestHeaders = value;
			}
		}

		/// <summary>
		/// Stays true after Close, because nothing resets the connected flag once the first
		/// connection has been made.
		/// </summary>
		public bool HasConnected => this.connected;

		public bool IsAuthenticated => this.authenticated;

		/// <summary>
		/// Gets or sets timeout for request processing.
		/// </summary>
		public int RequestTimeout
		{
			get
			{
				return this.timeout;
			}
			// The new value is applied to a live connection at once, not only to connections
			// opened later.
			set
			{
				this.timeout = value;
				if (this.connection != null)
				{
					this.connection.SetTimeout(value);
				}
			}
		}

		public int Expect100ContinueTimeout
		{
			get { return this.expect100ContinueTimeout; }
			set { this.expect100ContinueTimeout = value; }
		}

		/// <summary>
		/// Gets or sets 'User-Agent' header of the request.
		/// </summary>
		public string? RequestUserAgent
		{
			get
			{
				return this.userAgent;
			}
			set
			{
				this.userAgent = value;
			}
		}

		/// <summary>
		/// Also decides the default port that BuildRequestHeaders leaves out of the Host header.
		/// </summary>
		protected bool IsSecure => this.scheme.Equals("https", StringComparison.OrdinalIgnoreCase);

		public bool AuthenticateWithEmptyBody
		{
			get { return this.authenticateWithEmptyBody; }
			set { this.authenticateWithEmptyBody = value; }
		}

		public string RequestURIHost => this.host;

		public int RequestURIPort => this.port;

		public string? RequestURIPath => this.requestUri;

		public void LogBinary(LogLevel logLevel, string category, string message, byte[] buffer, int offset, int count)
		{
			this._log.WriteBinary(logLevel, category, message, buffer, offset, count);
		}

		public void LogText(LogLevel logLevel, string category, string format, params object[] args)
		{
			LogHelper.Write(this._log, logLevel, category, format, args);
		}

		/// <summary>
		/// Defaults set here are a GET request, a 120000 ms request timeout and a 350 ms wait for
		/// 100 Continue; host, scheme and port are fixed for the life of the instance.
		/// </summary>
		public WebClientBase(Uri uri)
		{
			this.requestNumber = Interlocked.Increment(ref staticRequestNumber);
			this._log = new LoggedObject(null, null, null);
			this.logSensitiveData = () => false;
			this.scheme = uri.Scheme;
			this.host = NetUtil.GetHost(uri);
			this.port = uri.Port;
			this.requestHeaders = new TagDictionary();
			this.requestMethod = "GET";
			this.RequestUserAgent = DefaultUserAgent;
			this.Expect100ContinueTimeout = 350;
			this.timeout = 120 * 1000;
			this.headerEncoding = new UTF8Encoding(false);
		}

		/// <summary>
		/// Hands the connection to the caller, so later Close or Dispose calls on this client leave
		/// it open; GetResponse uses this when a response body is still to be read.
		/// </summary>
		protected Connection DetachConnection()
		{
			Connection? prevConn = this.connection;
			if (prevConn == null)
			{
				throw new InvalidOperationException("Not connected.");
			}
			this.connection = null;
			return prevConn;
		}

		/// <summary>
		/// Throws an exception if the operation has been cancelled.
		/// </summary>
		public void AllowOperation()
		{
			if (this.CancellationPending)
			{
				// The OperationFailure status is what IsExpectedError uses to log this as a plain
				// cancellation.
				throw new HttpException("Operation was canceled.", HttpExceptionStatus.OperationFailure);
			}
		}

		public void Cancel()
		{
			// Without a source set by SetCancellationTokenSource, a fresh one is made and
			// cancelled; closing the connection interrupts a blocking send or receive.
			(this.cancellationTokenSource ??= new CancellationTokenSource()).Cancel();
			// The field is read once into a local and left set, so a later Close still finds the
			// connection. A failure while closing is logged and not thrown, so Cancel itself does
			// not fail.
			var prevConn = this.connection;
			if (prevConn != null)
			{
				try
				{
					LogText(LogLevel.Debug, LogCategory, "Closing connection of request #{0} due to cancellation.", this.RequestNumber);
					prevConn.Close();
				}
				catch (Exception x)
				{
					LogText(LogLevel.Info, LogCategory, "Error while closing connection of request #{0}: {1}", this.RequestNumber, x);
				}
			}
		}

		/// <summary>
		/// Only closes an attached connection; a connection already passed to a response by
		/// DetachConnection is left to that response.
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		public void Close()
		{
			// The field is cleared before closing, so a repeated or nested call returns early; an
			// error during close is logged and not thrown.
			var prevConn = this.connection;
			if (prevConn == null)
			{
				return;
			}

			this.connection = null;
			LogText(LogLevel.Debug, LogCategory, "Closing connection of request #{0}.", this.RequestNumber);
			try
			{
				prevConn.Close();
			}
			catch (Exception x)
			{
				LogText(LogLevel.Error, LogCategory, "Error while closing connection of request #{0}: {1}", this.RequestNumber, x);
			}
		}

		/// <summary>
		/// Returns false when there is no connection, cancellation is pending, Poll reports true,
		/// or the connection is closed. Any exception also closes the connection and returns false,
		/// logged at Debug for socket, channel or disposal errors and at Error otherwise.
		/// </summary>
		public bool IsConnected()
		{
			try
			{
				var prevConn = this.connection;
				if (prevConn == null)
				{
					return false;
				}
				if (this.CancellationPending)
				{
					return false;
				}
				if (this.connection!.Poll(false))
				{
					return false;
				}
				if (this.connection.IsClosed)
				{
					return false;
				}

				return true;
			}
			catch (Exception x)
			{
				LogLevel level = (x is SocketException || x is ChannelException || x is ObjectDisposedException) ? LogLevel.Debug : LogLevel.Error;
				LogText(level, LogCategory, "Error when testing whether the connection is alive: {0}", x);
				Close();
				return false;
			}
		}

		/// <summary>
		/// A GET with no caller headers, which clears the existing header dictionary.
		/// </summary>
		public void SetRequest(string requestUri)
		{
			SetRequest("GET", requestUri, null);
		}

		/// <summary>
		/// Null headers clear the current dictionary in place. Passing a dictionary adopts that
		/// instance, so the Host, User-Agent, Connection and Authorization values added later are
		/// written into the caller's object.
		/// </summary>
		public void SetRequest(string method, string requestUri, TagDictionary? headers)
		{
			if (this.requestUri != null)
				throw new InvalidOperationException("Another request is already in progress.");

			this.requestUri = requestUri;
			this.RequestMethod = method;
			this.requestData = null;
			this.requestChunked = false;
			this.requestLength = null;
			this.requestProgress = null;

			if (headers == null)
			{
				this.requestHeaders.Clear();
			}
			else
			{
				this.requestHeaders = headers;
			}
		}

		/// <summary>
		/// Method for configuration of an active request
		/// </summary>
		/// <param name="data">Stream with request body to send</param>
		/// <param name="chunked">Whether the request data are sent using chunked transfer encoding</param>
		/// <param name="length">Length of request data if available or null</param>
		/// <param name="progress">Method to call to provide information about number of sent bytes</param>
		/// <exception cref="ArgumentNullException"><paramref name="data"/> is null.</exception>
		/// <exception cref="InvalidOperationException">Some request data are already set.</exception>
		public void SetRequestData(Stream data, bool chunked, long? length, Action<int>? progress)
		{
			if (data == null)
				throw new ArgumentNullException(nameof(data));

			if (this.requestData != null)
				throw new InvalidOperationException("Request data have already been set.");

			this.requestData = data;
			this.requestChunked = chunked;
			// A negative length counts as unknown, so -1 is stored as null.
			this.requestLength = length is >= 0 ? length : null;
			this.requestProgress = progress;
		}

		/// <summary>
		/// Hook that EnsureConnected calls after each check, whether the connection is new or
		/// reused; the argument passed there is always true.
		/// </summary>
		public virtual void OnConnectionReady(bool newRequest)
		{
		}

		/// <summary>
		/// Opens a connection when none is attached. A kept-alive connection that already has
		/// unread data before the request is sent is closed and replaced. Any failure, including
		/// one in OnConnectionReady, closes the connection before the exception propagates.
		/// </summary>
		public void EnsureConnected()
		{
			bool success = false;
			try
			{
				if (this.connection != null && this.connection.HasPendingData(0))
				{
					Close();
				}

				if (this.connection == null)
				{
					LogText(LogLevel.Info, LogCategory, "{0} {1}://{2}:{3}.", this.connected ? "Reconnecting to" : "Connecting to", this.scheme, this.host, this.port);
					if (!this.SuppressLogHeader)
					{
						LogHeaderWriter.Write(this.Log, ProductInfo.GetCurrent(), default(LogHeaderOptions?), null, this.requestNumber, true);
					}
					NetworkChannel channel = CreateChannel();
					this.connection = new Connection(null, channel, this);
					this.connected = true;
					this.expectContinueAllowed = true;
					this.requestsOnConnection = 0;
				}

				OnConnectionReady(true);
				success = true;
			}
			finally
			{
				if (!success)
				{
					Close();
				}
			}
		}

		/// <summary>
		/// Loops because Send may accept fewer bytes than asked. For example, with count 16384 and
		/// a first Send of 10000, the second pass sends the remaining 6384 from offset+10000.
		/// Cancellation is checked before each Send.
		/// </summary>
		private void WriteRaw(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				AllowOperation();
				int sent = this.connection!.Send(buffer, offset, count);
				if (!this._log.BinaryDataSuppressed)
				{
					LogBinary(LogLevel.Verbose, LogCategory, "Sent data:", buffer, offset, sent);
				}
				offset += sent;
				count -= sent;
			}
		}

		/// <summary>
		/// When the headers hold Basic credentials and sensitive logging is off, binary logging is
		/// suppressed for the real send. At Verbose level the headers are then rebuilt with
		/// Authorization masked and logged as if sent.
		/// </summary>
		private void SendHeaders(MemoryBuffer headers, bool containsCredentials)
		{
			LogText(LogLevel.Debug, LogCategory, "Sending request headers ({0} bytes).", headers.Length);

			bool hideData = containsCredentials && !this.logSensitiveData();
			using (this._log.SuppressBinaryData(hideData))
			{
				headers.ForEachBlock(WriteRawBlock);
			}

			if (hideData && this.Log.Level <= LogLevel.Verbose)
			{
				var masked = new MemoryBuffer(CommunicationBufferSize);
				WriteHeaders(masked, true);
				masked.ForEachBlock(LogRawBlock);
			}
		}

		/// <summary>
		/// Returns at once in empty-body mode, where Content-Length 0 was announced, or when this
		/// attempt already sent the body. A MemoryBuffer serves as its own segment source; any
		/// other stream is read in CommunicationBufferSize pieces.
		/// </summary>
		private void SendRequestData()
		{
			if (this.AuthenticateWithEmptyBody)
			{
				return;
			}
			if (this.requestDataSent)
			{
				return;
			}

			Action<int>? progress = this.requestProgress;
			var buffer = this.requestData as MemoryBuffer;
			ISegmentSource<byte> source = buffer ?? SegmentSource.FromStream(this.requestData!, CommunicationBufferSize);
			string lengthInfo = this.requestLength.HasValue ? StringUtil.Format(" of {0} bytes", this.requestLength.Value) : "";
			string streamInfo = buffer == null ? " from stream" : "";
			string chunkedInfo = this.requestChunked ? " using chunked encoding" : "";
			LogText(LogLevel.Debug, LogCategory, "Sending request body{0}{1}{2}.", lengthInfo, streamInfo, chunkedInfo);

			int sent = 0;
			if (!this.requestChunked)
			{
				// Progress receives the running total of bytes, not the size of each segment.
				source.ForEachSegment(segment =>
				{
					WriteRaw(segment.Array!, segment.Offset, segment.Count);
					sent += segment.Count;
					progress?.Invoke(sent);
				});
			}
			else
			{
				// Each segment is framed as hex size, CRLF, data, CRLF; a 300-byte segment goes
				// out as "12C\r\n", the 300 bytes and "\r\n". The MemoryStream is reused by
				// resetting Position, and only Position bytes of GetBuffer are sent.
				using (var chunk = new MemoryStream())
				{
					source.ForEachSegment(segment =>
					{
						string size = segment.Count.ToString("X", CultureInfo.InvariantCulture);
						for (int i = 0; i < size.Length; i++)
						{
							chunk.WriteByte((byte)size[i]);
						}
						chunk.WriteByte((byte)'\r');
						chunk.WriteByte((byte)'\n');
						chunk.Write(segment.Array!, segment.Offset, segment.Count);
						chunk.WriteByte((byte)'\r');
						chunk.WriteByte((byte)'\n');
						WriteRaw(chunk.GetBuffer(), 0, (int)chunk.Position);

						sent += segment.Count;
						progress?.Invoke(sent);
						chunk.Position = 0;
					});

					// final chunk
					chunk.WriteByte((byte)'0');
					chunk.WriteByte((byte)'\r');
					chunk.WriteByte((byte)'\n');
					chunk.WriteByte((byte)'\r');
					chunk.WriteByte((byte)'\n');
					WriteRaw(chunk.GetBuffer(), 0, (int)chunk.Position);
				}
			}

			// A consumed stream is swapped for Stream.Null so that GetResponse refuses to resend
			// it; a MemoryBuffer is kept, so a later attempt may send it again.
			if (!(this.requestData is MemoryBuffer))
			{
				this.requestData = Stream.Null;
			}
			this.requestDataSent = true;
		}

		/// <summary>
		/// With the default rule, only a SocketException while sending headers makes
		/// SendRequestHeaders reconnect once and try again.
		/// </summary>
		public virtual bool ShouldRetry(Exception ex)
		{
			return ex is SocketException;
		}

		/// <summary>
		/// On a failure that ShouldRetry accepts, it closes, reconnects and resends the same header
		/// bytes; a second failure propagates. The count of requests on the connection rises only
		/// after a successful send.
		/// </summary>
		private void SendRequestHeaders(bool containsCredentials)
		{
			EnsureConnected();

			LogText(LogLevel.Info, LogCategory, "Sending {0} request for '{1}'.", this.RequestMethod, this.requestUri!);
			LogText(LogLevel.Debug, LogCategory, "Authentication cache enabled: {0}{1}.",
				this.UseAuthenticationCache,
				this.UseAuthenticationCache && this.RequestHeaders["Authorization"] == null ? " (no cached authorization)" : "");

			// Built once, so that a retry after reconnecting sends exactly the same bytes.
			MemoryBuffer headers = BuildRequestHeaders();
			bool sent = false;
			try
			{
				SendHeaders(headers, containsCredentials);
				sent = true;
			}
			catch (Exception x)
			{
				LogText(LogLevel.Debug, LogCategory, "Sending request headers failed: {0}", x);
				if (!ShouldRetry(x))
				{
					throw;
				}
			}

			if (!sent)
			{
				Close();
				EnsureConnected();
				SendHeaders(headers, containsCredentials);
			}

			this.requestsOnConnection++;
		}

		private HttpResponseReader? ReadResponse()
		{
			if (this.connection == null)
			{
				throw new InvalidOperationException("Not connected.");
			}

			// A null result means the server closed the connection without a response; the
			// connection is closed so that the next attempt in GetResponse reconnects through
			// SendRequestHeaders.
			HttpResponseReader? response = HttpResponseReader.Read(this.connection, this);
			if (response == null)
			{
				LogText(LogLevel.Info, LogCategory, "Connection was closed by the server.");
				Close();
			}
			return response;
		}

		/// <summary>
		/// Drives one request to a final response, starting authentication up front from
		/// PreAuthenticate or the cache. It retries when the server closes early, handles 1xx
		/// responses, and answers 401 challenges until ContinueAuthentication gives up. On success
		/// the connection stays attached, unless the response body is still unread, in which case
		/// the response owns it.
		/// </summary>
		public HttpResponseReader GetResponse()
		{
			if (this.requestUri == null)
			{
				throw new InvalidOperationException("No request has been set.");
			}

			bool success = false;
			HttpResponseReader? detachedResponse = null;
			try
			{
				HttpResponseReader? response = null;
				IntegratedAuthentication? authentication = null;
				bool authenticationComplete = false;
				string? authScheme = null;
				string? challenge = null;

				if (this.PreAuthenticate)
				{
					// Pre-authentication runs only if a scheme the server offered earlier is also
					// allowed, and only before the first success unless AlwaysPreAuthenticate is
					// set.
					if ((!this.authenticated || this.AlwaysPreAuthenticate) && (this.RequestAllowedAuthenticationTypes & this.ServerAuthenticationMethods) != 0)
					{
						authScheme = StartAuthentication(null, false, out authentication, out authenticationComplete);
						this.expectContinueAllowed = true;
					}
				}
				else if (this.UseAuthenticationCache && GetCachedAuthentication(out authScheme, out challenge))
				{
					// A cached Basic scheme needs no challenge; other cached schemes go ahead only
					// when a challenge was stored with them.
					if (challenge != null || authScheme == "Basic")
					{
						this.ServerAuthenticationMethods = TagDictionary.ParseAuthenticationMethod(authScheme);
						authScheme = StartAuthentication(challenge, true, out authentication, out authenticationComplete);
						this.expectContinueAllowed = true;
					}
				}

				if (this.requestData != null)
				{
					// A MemoryBuffer's own length always overrides the given length. For example,
					// a 1000-byte buffer passed with length 500 is announced as 1000.
					if (this.requestData is MemoryBuffer || (!this.requestChunked && !this.requestLength.HasValue))
					{
						this.requestLength = this.requestData.Length;
					}
				}

				int attempt = 0;
				while (true)
				{
					// Allows at most three attempts. It fails at once when the previous attempt
					// had already sent its body and got no response, because that body cannot be
					// assumed unprocessed.
					if (attempt >= 3 || (attempt > 0 && response == null && this.requestDataSent))
					{
						throw new HttpException("The connection was closed by the server before a response was received.", HttpExceptionStatus.ConnectionClosed);
					}
					// A stream body consumed in an earlier round cannot be replayed. For example,
					// a streamed upload answered with 401 ends here instead of starting another
					// authentication round.
					if (this.requestData == Stream.Null)
					{
						throw new HttpException("Request data cannot be sent again.", HttpExceptionStatus.OperationFailure);
					}

					// Only Basic headers count as carrying credentials for log masking.
					SendRequestHeaders(authScheme == "Basic");

					if (this.requestData != null)
					{
						// Without expect-continue the body follows the headers at once. Otherwise
						// the body is sent if no data arrives within Expect100ContinueTimeout and
						// the connection is still open; if data arrives first, the body waits for
						// the response read below.
						if (!this.expectContinue || (!this.connection!.WaitForData(this.Expect100ContinueTimeout) && !this.connection.IsClosed))
						{
							SendRequestData();
						}
					}

					response = ReadResponse();
					if (response == null)
					{
						attempt++;
						continue;
					}

					// A protocol switch is returned at once, and because success is set, the
					// finally block leaves the connection attached.
					if (response.StatusCode == HttpStatusCode.SwitchingProtocols)
					{
						success = true;
						return response;
					}

					// After a 1xx response the promised body is sent, which does nothing if it was
					// already sent, and the next response is read. One extra 100 is skipped, and a
					// further 100 is a protocol error.
					if (response.StatusClass == HttpStatusClass.Informational)
					{
						if (this.expectContinue)
						{
							SendRequestData();
						}

						response = ReadResponse();
						if (response == null)
						{
							attempt++;
							continue;
						}

						if (this.expectContinue && response.StatusCode == HttpStatusCode.Continue)
						{
							response = ReadResponse();
							if (response == null)
							{
								attempt++;
								continue;
							}

							if (response.StatusCode == HttpStatusCode.Continue)
							{
								throw CreateException("Unexpected repeated 100 Continue response.", HttpExceptionStatus.ProtocolError, null);
							}
						}
					}

					// If the body is still unread, the connection moves to the response. On
					// failure the finally block closes that response rather than the connection
					// field.
					if (!response.IsComplete)
					{
						DetachConnection();
						detachedResponse = response;
					}

					// In empty-body mode the body was never sent, so a success status means the
					// server accepted a request with no content.
					if (this.AuthenticateWithEmptyBody && response.StatusClass == HttpStatusClass.Success)
					{
						throw CreateException("The server accepted a request whose body was not sent.", HttpExceptionStatus.UnexpectedResponse, null);
					}

					if (response.StatusClass == HttpStatusClass.Success || response.StatusClass == HttpStatusClass.Redirection)
					{
						// Only Basic and Digest results are cached, and only when the cache is
						// enabled.
						if (authScheme != null)
						{
							if (this.UseAuthenticationCache)
							{
								if (authScheme == "Basic" || authScheme == "Digest")
								{
									CacheAuthentication(authScheme, challenge);
								}
							}
							this.authenticated = true;
							LogText(LogLevel.Info, LogCategory, "Authenticated using {0}.", authScheme);
						}
						break;
					}

					// Any status other than 401, 417 included, ends the loop and is returned to
					// the caller.
					if (response.StatusCode == HttpStatusCode.ExpectationFailed || response.StatusCode != HttpStatusCode.Unauthorized)
					{
						break;
					}

					// The headers announced a body, so it is sent before the connection is used
					// for the next round. This is skipped when the connection was detached,
					// because the field is then null.
					if (this.expectContinue && detachedResponse == null)
					{
						SendRequestData();
					}
					this.expectContinueAllowed = true;

					// A false result returns the 401 to the caller, for example when no
					// authentication type is allowed or a one-shot scheme was rejected.
					if (!ContinueAuthentication(response, ref authScheme, ref authentication, ref authenticationComplete, out challenge))
					{
						break;
					}

					// The 401 is closed before the next round, and detachedResponse is cleared so
					// the finally block does not close it a second time.
					response.Close();
					detachedResponse = null;
					// Once the handshake completes, the real body goes with the final authorized
					// request.
					if (this.AuthenticateWithEmptyBody && authenticationComplete)
					{
						this.AuthenticateWithEmptyBody = false;
					}
				}

				success = true;
				return response;
			}
			catch (HttpException x)
			{
				TraceException("Get response", x);
				throw;
			}
			catch (SocketException x)
			{
				TraceException("Get response", x);
				throw CreateSocketException(x);
			}
			catch (Exception x)
			{
				TraceException("Get response", x);
				throw CreateException("Error while processing the request.", HttpExceptionStatus.UnclassifiableError, x);
			}
			finally
			{
				// The URI is always cleared so a new SetRequest is accepted. Only failures close
				// the connection and any response that took the connection.
				this.requestUri = null;
				if (!success && this.connection != null)
				{
					Close();
				}
				if (!success && detachedResponse != null)
				{
					detachedResponse.Close();
				}
			}
		}

		/// <summary>
		/// On the first 401, where no scheme has been chosen, it records the server's offered
		/// methods, discards the body, takes any Digest challenge from the first header starting
		/// "Digest " and starts a scheme. On a later 401 it feeds the server's token into the
		/// current multi-round context; Basic and Digest are not retried.
		/// </summary>
		private bool ContinueAuthentication(HttpResponseReader response, ref string? authScheme, ref IntegratedAuthentication? authentication, ref bool authenticationComplete, out string? challenge)
		{
			challenge = null;
			IList<string> authHeaders = response.Headers.GetValues("WWW-Authenticate");
			foreach (string header in authHeaders)
			{
				LogText(LogLevel.Debug, LogCategory, "Server authentication header: {0}", header);
			}

			if (authScheme == null)
			{
				this.ServerAuthenticationMethods = response.ServerAuthenticationMethods;
				// With no types allowed, the 401 goes back to the caller with its body unread.
				if (this.RequestAllowedAuthenticationTypes == 0)
				{
					return false;
				}

				// Discarding the body, which happens only under keep-alive, leaves the connection
				// positioned at the next response.
				DiscardResponseBody(response);

				string digestPrefix = "Digest ";
				foreach (string header in authHeaders)
				{
					if (header.StartsWith(digestPrefix, StringComparison.OrdinalIgnoreCase))
					{
						challenge = header.Substring(digestPrefix.Length);
						break;
					}
				}

				authScheme = StartAuthentication(challenge, false, out authentication, out authenticationComplete);
				return true;
			}

			// A repeated 401 for a one-shot scheme, or with no context to continue, means the
			// credentials were rejected.
			if (authentication == null || authScheme == "Basic" || authScheme == "Digest")
			{
				return false;
			}

			if (authenticationComplete)
			{
				return false;
			}

			foreach (string header in authHeaders)
			{
				// The scheme name followed by a space may appear anywhere in the header, ignoring
				// case. For the header "NTLM X, Basic realm=r" the challenge is "X", ended by the
				// comma or by the end of the header.
				int start = header.IndexOf(authScheme + " ", StringComparison.OrdinalIgnoreCase);
				if (start >= 0)
				{
					start += authScheme.Length + 1;
					int end = header.IndexOf(',', start);
					if (end < 0)
					{
						end = header.Length;
					}

					challenge = header.Substring(start, end - start);
					LogText(LogLevel.Debug, LogCategory, "Received authentication challenge: {0}", challenge);

					// An invalid base64 token throws a FormatException here, which GetResponse
					// wraps as UnclassifiableError.
					byte[] input = Convert.FromBase64String(challenge);
					byte[] output = authentication.GetNextToken(input, out authenticationComplete);
					DiscardResponseBody(response);
					SetAuthorization(authScheme, output);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// By default nothing is cached, and the next method reports no cached entry, so the cache
		/// path in GetResponse is taken only when a subclass overrides both.
		/// </summary>
		protected virtual void CacheAuthentication(string authScheme, string? challenge)
		{
		}

		protected virtual bool GetCachedAuthentication(out string? authScheme, out string? challenge)
		{
			authScheme = null;
			challenge = null;
			return false;
		}

		/// <summary>
		/// Logs an exception that occurred during the specified operation.
		/// </summary>
		public void TraceException(string comment, Exception ex)
		{
			// Without cancellation any error is logged at Error. After cancellation, errors that
			// IsExpectedError accepts are logged at Info as a plain cancellation, and all others
			// at Info with their details.
			if (!this.CancellationPending)
			{
				LogText(LogLevel.Error, LogCategory, "{0}: {1}", comment, ex);
			}
			else if (IsExpectedError(ex))
			{
				LogText(LogLevel.Info, LogCategory, "{0}: operation was canceled.", comment);
			}
			else
			{
				LogText(LogLevel.Info, LogCategory, "{0} (after cancellation): {1}", comment, ex);
			}
		}

		/// <summary>
		/// True only for an HttpException with OperationFailure status, either thrown directly or
		/// as the inner exception. An ObjectDisposedException is always false, and an outer
		/// HttpException of another status still returns true if its inner exception qualifies.
		/// </summary>
		private static bool IsExpectedError(Exception? ex)
		{
			if (ex == null)
			{
				return false;
			}
			if (ex is ObjectDisposedException)
			{
				return false;
			}

			var httpException = ex as HttpException;
			var innerHttpException = ex.InnerException as HttpException;
			if (httpException != null && httpException.Status == HttpExceptionStatus.OperationFailure)
			{
				return true;
			}
			if (innerHttpException != null)
			{
				return innerHttpException.Status == HttpExceptionStatus.OperationFailure;
			}
			return false;
		}

		/// <summary>
		/// Every HttpException created by this class after sending starts goes through this hook,
		/// so a subclass can return its own exception type.
		/// </summary>
		protected virtual HttpException CreateException(string message, HttpExceptionStatus status, Exception? innerEx)
		{
			return new HttpException(message, status, innerEx);
		}

		/// <summary>
		/// Maps the socket error code to a status. For example, ConnectionReset becomes
		/// ConnectionClosed and HostNotFound becomes NameResolutionFailure, while an unlisted code
		/// becomes UnclassifiableError with "Socket error: " added to the front of the message.
		/// </summary>
		private HttpException CreateSocketException(SocketException ex)
		{
			int errCode = NetUtil.GetErrorCode(ex);
			string message = NetUtil.GetErrorMessage(errCode);

			HttpExceptionStatus status;
			switch (errCode)
			{
				case (int)SocketError.ConnectionAborted:
				case (int)SocketError.ConnectionReset:
					status = HttpExceptionStatus.ConnectionClosed;
					break;
				case (int)SocketError.NetworkDown:
				case (int)SocketError.NetworkUnreachable:
				case (int)SocketError.NetworkReset:
				case (int)SocketError.NotConnected:
				case (int)SocketError.TimedOut:
				case (int)SocketError.ConnectionRefused:
				case (int)SocketError.HostDown:
				case (int)SocketError.HostUnreachable:
					status = HttpExceptionStatus.ConnectFailure;
					break;
				case (int)SocketError.TypeNotFound:
				case (int)SocketError.HostNotFound:
				case (int)SocketError.NoData:
					status = HttpExceptionStatus.NameResolutionFailure;
					break;
				default:
					status = HttpExceptionStatus.UnclassifiableError;
					message = "Socket error: " + message;
					break;
			}

			return CreateException(message, status, ex);
		}

		public void DiscardResponseBody(HttpResponseReader response)
		{
			// Without keep-alive the connection will not be reused, so the body is left unread.
			if (!this.IsKeepAlive)
			{
				return;
			}

			LogText(LogLevel.Debug, LogCategory, "Discarding response body.");
			response.DiscardBody();
		}

		private void SetAuthorization(string authScheme, byte[] token)
		{
			// Gives "scheme base64(token)". The Basic value is kept out of the log because it
			// encodes the password.
			string value = authScheme + " " + Convert.ToBase64String(token);
			if (authScheme != "Basic")
			{
				LogText(LogLevel.Debug, LogCategory, "Authorization: {0}", value);
			}
			this.requestHeaders["Authorization"] = value;
		}

		/// <summary>
		/// Runs after the context is created and before its first token is made.
		/// </summary>
		protected virtual void OnAuthenticationCreated(IntegratedAuthentication authentication)
		{
		}

		/// <summary>
		/// Among the schemes both offered and allowed, it prefers Negotiate, then Kerberos, then
		/// NTLM when the platform supports them. After those come Digest, only with a challenge,
		/// and then Basic. Integrated schemes with an empty user name use default credentials;
		/// Digest and Basic then throw.
		/// </summary>
		private string StartAuthentication(string? challenge, bool cached, out IntegratedAuthentication? authentication, out bool authenticationComplete)
		{
			AuthenticationMethods methods = this.ServerAuthenticationMethods & this.RequestAllowedAuthenticationTypes;

			string? authScheme;
			if ((methods & AuthenticationMethods.Negotiate) != 0 && IntegratedAuthentication.IsSupported("Negotiate"))
			{
				authScheme = "Negotiate";
			}
			else if ((methods & AuthenticationMethods.Kerberos) != 0 && IntegratedAuthentication.IsSupported("Kerberos"))
			{
				authScheme = "Kerberos";
			}
			else if ((methods & AuthenticationMethods.Ntlm) != 0 && IntegratedAuthentication.IsSupported("NTLM"))
			{
				authScheme = "NTLM";
			}
			else
			{
				authScheme = null;
			}

			string? userName = this.RequestCredentialsUserName;
			string? domain;
			if (string.IsNullOrEmpty(userName))
			{
				userName = null;
				domain = null;
			}
			else
			{
				// A backslash takes priority over a slash, so "CORP\bob" and "CORP/bob" both give
				// domain "CORP" and user "bob". With no separator the domain is null when
				// UseDefaultDomain is set, and empty otherwise.
				int separator = userName.IndexOf('\\');
				if (separator < 0)
				{
					separator = userName.IndexOf('/');
				}

				if (separator >= 0)
				{
					domain = userName.Substring(0, separator);
					userName = userName.Substring(separator + 1);
				}
				else
				{
					domain = this.UseDefaultDomain ? null : "";
				}
			}

			string password = this.RequestCredentialsPassword ?? "";

			if (authScheme != null)
			{
				LogText(LogLevel.Info, LogCategory, "Authenticating using {0}{1}.", authScheme, userName != null ? "" : " with default credentials");
				authentication = new IntegratedAuthentication(authScheme, CredentialUsage.Outbound, DataRepresentation.Native, this.host, ContextRequirements.None, userName, password, domain);
				OnAuthenticationCreated(authentication);
				// The first token is made with null input, since no server token has been received
				// yet.
				byte[] token = authentication.GetNextToken(null, out authenticationComplete);
				SetAuthorization(authScheme, token);
				return authScheme;
			}

			if (challenge != null && (methods & AuthenticationMethods.Digest) != 0)
			{
				if (userName == null)
				{
					throw new HttpException("Credentials are required for Digest authentication.", HttpExceptionStatus.OperationFailure);
				}

				authentication = null;
				authenticationComplete = true;
				// Digest uses the user name as entered, with no domain split, together with the
				// current method and URI and qop "auth".
				string digestResponse = new DigestAuthentication(challenge, this.scheme, false).CreateResponse(
					this.RequestCredentialsUserName, this.RequestCredentialsPassword, this.RequestMethod, this.requestUri, "auth", true);
				authScheme = "Digest";
				LogText(LogLevel.Info, LogCategory, "Authenticating using Digest{0}.", cached ? "" : " without cached challenge");
				this.requestHeaders["Authorization"] = "Digest " + digestResponse;
				return authScheme;
			}

			if ((methods & AuthenticationMethods.Basic) == 0)
			{
				throw new HttpException("None of the authentication methods offered by the server is allowed or supported.", HttpExceptionStatus.OperationFailure);
			}

			if (userName == null)
			{
				throw new HttpException("Credentials are required for Basic authentication.", HttpExceptionStatus.OperationFailure);
			}

			authentication = null;
			authenticationComplete = true;
			// The domain is dropped. For example, "CORP\bob" with password "pw" is encoded as the
			// UTF-8 bytes of "bob:pw".
			byte[] credentials = Encoding.UTF8.GetBytes(userName + ":" + password);
			authScheme = "Basic";
			LogText(LogLevel.Info, LogCategory, "Authenticating using Basic{0}.", cached ? "" : " without cached challenge");
			SetAuthorization(authScheme, credentials);
			return authScheme;
		}

		private MemoryBuffer BuildRequestHeaders()
		{
			// Per-attempt flags are reset here, so each header send decides expect-continue again
			// and allows the body to be sent again.
			this.expectContinue = false;
			this.requestDataSent = false;

			if (this.requestData != null)
			{
				if (this.requestChunked)
				{
					this.requestHeaders["Transfer-Encoding"] = "chunked";
				}
				else
				{
					this.requestHeaders["Transfer-Encoding"] = null;
				}

				if (this.AuthenticateWithEmptyBody)
				{
					// Empty-body mode announces zero length even when a real length is known.
					this.requestHeaders["Content-Length"] = "0";
				}
				else if (this.requestLength.HasValue && !this.requestChunked)
				{
					// This is skipped for chunked bodies, which carry no Content-Length.
					this.requestHeaders["Content-Length"] = this.requestLength.ToString();
				}

				if (this.expectContinueAllowed && this.Expect100Continue)
				{
					// No Expect is requested for a zero-length non-chunked body. For example,
					// length 0 gives none, while length 10 or a chunked body gives one.
					if (this.requestChunked || this.requestLength.GetValueOrDefault(0L) != 0L)
					{
						this.expectContinue = true;
					}
				}
			}

			// The default port is left out, so https on 443 or http on 80 gives "host", while
			// https on 8443 gives "host:8443".
			string hostHeader = (this.IsSecure ? this.port == 443 : this.port == 80)
				? this.host
				: StringUtil.Format("{0}:{1}", this.host, this.port);
			this.requestHeaders.SetHost(hostHeader);

			// Accept-Encoding and User-Agent are added only when the caller has not already set
			// them.
			if (this.requestHeaders["Accept-Encoding"] == null && this.RequestSupportedDecompressionMethods != DecompressionMethods.None)
			{
				this.requestHeaders["Accept-Encoding"] = DecompressionUtil.GetAcceptEncoding(this.RequestSupportedDecompressionMethods);
			}

			if (this.requestHeaders["User-Agent"] == null && this.RequestUserAgent != null)
			{
				this.requestHeaders["User-Agent"] = this.RequestUserAgent;
			}

			// Defaults to keep-alive, which also makes IsKeepAlive true for this request.
			if (this.requestHeaders["Connection"] == null)
			{
				this.requestHeaders["Connection"] = "keep-alive";
			}

			string? connectionHeader = this.requestHeaders["Connection"];
			if (connectionHeader == null)
			{
				LogText(LogLevel.Debug, LogCategory, "No Connection header specified.");
			}
			else
			{
				LogText(LogLevel.Debug, LogCategory, "Connection: {0}", connectionHeader);
			}

			var buffer = new MemoryBuffer(CommunicationBufferSize);
			WriteHeaders(buffer, false);
			return buffer;
		}

		/// <summary>
		/// Writes the request line, each header and the closing blank line. An "Expect:
		/// 100-continue" line is added when expect-continue is on, unless an existing Expect header
		/// already has that token among its comma-separated values. With masking on, the
		/// Authorization value is written as asterisks.
		/// </summary>
		private void WriteHeaders(MemoryBuffer buffer, bool maskCredentials)
		{
			var writer = new System.IO.StreamWriter(buffer, this.headerEncoding);
			writer.NewLine = "\r\n";
			// The writer is flushed once at the end and never disposed, since disposing a
			// StreamWriter would also close the buffer it writes to.
			writer.AutoFlush = false;

			// Request-line
			writer.WriteLine("{0} {1} {2}", this.RequestMethod, this.requestUri, "HTTP/1.1");

			bool addExpectHeader = this.expectContinue;
			this.requestHeaders.ForEach((name, value, tag) =>
			{
				if (addExpectHeader && string.Equals(name, "Expect", StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine("{0}: {1}", name, value);
					if (TagDictionary.ContainsToken(value, "100-continue", StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
					{
						addExpectHeader = false;
					}
					return;
				}

				if (maskCredentials && string.Equals(name, "Authorization", StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine("{0}: {1}", name, "********");
					return;
				}

				writer.WriteLine("{0}: {1}", name, value);
			}, null);

			if (addExpectHeader)
			{
				writer.WriteLine("Expect: 100-continue");
			}

			writer.WriteLine();
			writer.Flush();
		}

		/// <summary>
		/// Callback for MemoryBuffer.ForEachBlock; each block's bytes begin at offset 0.
		/// </summary>
		private void WriteRawBlock(byte[] buffer, int count)
		{
			WriteRaw(buffer, 0, count);
		}

		/// <summary>
		/// Logs a block of the masked header copy without sending it.
		/// </summary>
		private void LogRawBlock(byte[] buffer, int count)
		{
			LogBinary(LogLevel.Verbose, LogCategory, "Sent data:", buffer, 0, count);
		}
	}
}
