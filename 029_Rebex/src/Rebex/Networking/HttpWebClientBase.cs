using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Net;

namespace Rebex.Networking
{
	/// <summary>
	/// Represents the base class for HTTP web clients.
	/// Implements operations that are not application-specific.
	/// </summary>
	internal abstract class HttpWebClientBase : IDisposable
	{
		private const string UserAgent = "Rebex Web Client";

		// Static object ID provider.
		private static int objectIdProvider;

		private readonly int objectId;

		private const int BufferSize = 16384;

		private readonly string uriScheme;
		private readonly string host;
		private readonly int port;
		private string requestUri;
		private HttpHeaders headers;
		private Stream requestOutputStream;
		private bool requestOutputStreamChunked;
		private long? requestOutputStreamLength;
		private Action<int> notifyRequestOutputStreamWritten;
		private PooledStream stream;
		private bool hasConnected;
		private bool isAuthenticated;
		private bool authenticationRequired;
		private bool expectContinue;
		private bool requestBodySent;
		private int timeout;
		private int requestCount;
		private Encoding encoding;
		private readonly LogWriterProxy logWriter;
		private Func<bool> logCredentialsCallback;
		private CancellationTokenSource cts;

		/// <summary>
		/// Creates the underlying network connection.
		/// </summary>
		protected abstract SocketConnection CreateConnection();

		/// <summary>
		/// Gets the log writer of this client.
		/// </summary>
		protected LogWriterProxy Logger { get { return this.logWriter; } }

		/// <summary>
		/// Sets the log writer.
		/// </summary>
		public void SetLogWriter(LogWriter logWriter)
		{
			this.SetLogWriter(logWriter, null);
		}

		/// <summary>
		/// Sets the log writer and the callback deciding whether credentials may be logged.
		/// </summary>
		public void SetLogWriter(LogWriter logWriter, Func<bool> logCredentialsCallback)
		{
			this.logWriter.Inner = logWriter;
			this.logCredentialsCallback = logCredentialsCallback ?? (() => false);
		}

		// Indicates whether the operation has been cancelled.
		public bool Canceled
		{
			get { return this.cts != null && this.cts.IsCancellationRequested; }
		}

		// CancellationToken source.
		public CancellationTokenSource CancellationToken { get { return this.cts; } }

		/// <summary>
		/// Sets the cancellation token source.
		/// </summary>
		/// <param name="cts"></param>
		public void SetCancellationToken(CancellationTokenSource cts)
		{
			this.cts = cts ?? new CancellationTokenSource();
		}

		private bool? version;

		public bool? Version { get { return this.version; } set { this.version = value; } }

		private bool suppressLogHeader;

		/// <summary>
		/// Gets or sets a value indicating whether to skip writing the log header when connecting.
		/// </summary>
		public bool SuppressLogHeader { get { return this.suppressLogHeader; } set { this.suppressLogHeader = value; } }

		/// <summary>
		/// Gets a unique ID of this object.
		/// </summary>
		public int ObjectId { get { return this.objectId; } }

		/// <summary>
		/// Gets the current connection stream.
		/// </summary>
		protected PooledStream ConnectionStream { get { return this.stream; } }

		private HttpAuthentication authentication;

		/// <summary>
		/// Gets or sets the allowed authentication methods.
		/// </summary>
		public HttpAuthentication Authentication { get { return this.authentication; } set { this.authentication = value; } }

		private HttpAuthentication serverAuthentication;

		/// <summary>
		/// Gets the authentication methods offered by the server.
		/// </summary>
		public HttpAuthentication ServerAuthentication { get { return this.serverAuthentication; } private set { this.serverAuthentication = value; } }

		private bool preAuthenticate;

		/// <summary>
		/// Gets or sets a value indicating whether to send authentication before the server asks for it.
		/// </summary>
		public bool PreAuthenticate { get { return this.preAuthenticate; } set { this.preAuthenticate = value; } }

		private bool alwaysAuthenticate;

		/// <summary>
		/// Gets or sets a value indicating whether to pre-authenticate even after a successful authentication.
		/// </summary>
		public bool AlwaysAuthenticate { get { return this.alwaysAuthenticate; } set { this.alwaysAuthenticate = value; } }

		private bool cacheCredentials;

		/// <summary>
		/// Gets or sets a value indicating whether cached authentication info is used and stored.
		/// </summary>
		public bool CacheCredentials { get { return this.cacheCredentials; } set { this.cacheCredentials = value; } }

		private bool useDefaultDomain;

		/// <summary>
		/// Gets or sets a value indicating whether a user name without domain uses the default domain.
		/// </summary>
		public bool UseDefaultDomain { get { return this.useDefaultDomain; } set { this.useDefaultDomain = value; } }

		private bool useExpectContinue;

		/// <summary>
		/// Gets or sets a value indicating whether to use "Expect: 100-continue" for requests with a body.
		/// </summary>
		public bool UseExpectContinue { get { return this.useExpectContinue; } set { this.useExpectContinue = value; } }

		private string userName;

		/// <summary>
		/// Gets or sets the username of the authentication credentials.
		/// <para><b>Default value:</b> null</para>
		/// </summary>
		public string UserName { get { return this.userName; } set { this.userName = value; } }

		private string password;

		/// <summary>
		/// Gets or sets the password of the authentication credentials.
		/// <para><b>Default value:</b> null</para>
		/// </summary>
		public string Password { get { return this.password; } set { this.password = value; } }

		public string Accept { get { return this.headers[StringTable.Get(1615)]; } set { this.headers[StringTable.Get(1615)] = value; } }

		public string Connection { get { return this.headers[StringTable.Get(1586)]; } set { this.headers[StringTable.Get(1586)] = value; } }

		private DecompressionMethods compressionSupport;

		/// <summary>
		/// Gets or sets the compression types supported by the client.
		/// </summary>
		public DecompressionMethods CompressionSupport { get { return this.compressionSupport; } set { this.compressionSupport = value; } }

		internal bool IsKeepAlive
		{
			get
			{
				string connection = this.headers[StringTable.Get(1586)];
				if (connection == null)
					return true;

				return string.Equals(connection, StringTable.Get(1575), StringComparison.OrdinalIgnoreCase);
			}
		}

		private string requestMethod;

		/// <summary>
		/// Gets or sets the request method.
		/// </summary>
		public string RequestMethod { get { return this.requestMethod; } set { this.requestMethod = value; } }

		/// <summary>
		/// Gets or sets collection of request headers.
		/// Common HTTP headers can be modified using specific members.
		/// </summary>
		public HttpHeaders Headers
		{
			get { return this.headers; }
			set { this.headers = value; }
		}

		/// <summary>
		/// Gets whether a connection has already been established by this client.
		/// </summary>
		public bool HasConnected { get { return this.hasConnected; } }

		/// <summary>
		/// Gets whether the client has been authenticated.
		/// </summary>
		public bool IsAuthenticated { get { return this.isAuthenticated; } }

		/// <summary>
		/// Gets or sets the maximum time in ms for an operation to complete.
		/// <para><b>Default value:</b> 120.000 ms</para>
		/// </summary>
		public int Timeout
		{
			get { return this.timeout; }
			set
			{
				this.timeout = value;
				if (this.stream != null)
					this.stream.Timeout = value;
			}
		}

		private int continueTimeout;

		/// <summary>
		/// Gets or sets the time in ms to wait for the server's "100 Continue" response.
		/// <para><b>Default value:</b> 350 ms</para>
		/// </summary>
		public int ContinueTimeout { get { return this.continueTimeout; } set { this.continueTimeout = value; } }

		private string userAgentHeader;

		/// <summary>
		/// Gets or sets the value of the User-Agent header.
		/// </summary>
		public string UserAgentHeader { get { return this.userAgentHeader; } set { this.userAgentHeader = value; } }

		/// <summary>
		/// Gets whether this client is SSL encrypted or plain.
		/// </summary>
		protected bool IsSsl { get { return this.uriScheme.Equals(StringTable.Get(1576), StringComparison.OrdinalIgnoreCase); } }

		private bool suppressRequestBody;

		/// <summary>
		/// Gets or sets a value indicating whether the request is sent with an empty body.
		/// </summary>
		public bool SuppressRequestBody { get { return this.suppressRequestBody; } set { this.suppressRequestBody = value; } }

		/// <summary>
		/// Gets the host name.
		/// </summary>
		public string HostName { get { return this.host; } }

		/// <summary>
		/// Gets the port number.
		/// </summary>
		public int Port { get { return this.port; } }

		/// <summary>
		/// Gets the request URI.
		/// </summary>
		public string RequestUri { get { return this.requestUri; } }

		internal void LogData(LogLevel level, string area, string message, byte[] data, int offset, int count)
		{
			this.logWriter.LogData(level, area, message, data, offset, count);
		}

		internal void Log(LogLevel level, string area, string format, params object[] args)
		{
			LogWriterExtensions.Write(this.logWriter, level, area, format, args);
		}

		/// <summary>
		/// Initializes an instance of this class.
		/// </summary>
		public HttpWebClientBase(Uri baseUri)
		{
			this.objectId = Interlocked.Increment(ref HttpWebClientBase.objectIdProvider);
			this.logWriter = new LogWriterProxy(null, null, null);
			this.logCredentialsCallback = () => false;

			this.uriScheme = baseUri.Scheme;
			this.host = NetworkUtil.GetHost(baseUri);
			this.port = baseUri.Port;

			this.headers = new HttpHeaders();
			this.RequestMethod = StringTable.Get(1558);
			this.UserAgentHeader = StringTable.Get(1554);
			this.ContinueTimeout = 350;
			this.timeout = 120000;
			this.encoding = new UTF8Encoding(false);
		}

		/// <summary>
		/// Preserves the current stream entirely (both reading and writing).
		/// </summary>
		protected PooledStream PreserveStreamEntirely()
		{
			var stream = this.stream;
			if (stream == null)
				throw new InvalidOperationException("Stream not ready.");

			// preserve it in its entirety
			this.stream = null;

			return stream;
		}

		/// <summary>
		/// Throws an exception if the operation has been canceled.
		/// </summary>
		internal void ThrowIfCanceled()
		{
			if (this.Canceled)
				throw new HttpException("Operation has been canceled.", HttpErrorCode.OperationCanceled);
		}

		/// <summary>
		/// Requests a cancel of the current operation.
		/// </summary>
		public void Cancel()
		{
			var cts = this.cts;
			if (cts != null)
			{
				// Closing the stream after signalling cancellation unblocks a thread waiting on
				// socket I/O.
				cts.Cancel();
			}

			var pstream = this.stream;
			if (pstream != null)
			{
				try
				{
					this.Log(LogLevel.Debug, StringTable.Get(1770), "#{0}: Closing stream.", this.objectId);
					pstream.Close();
				}
				catch (Exception e)
				{
					this.Log(LogLevel.Info, StringTable.Get(1770), "#{0}: Closing stream failed ({1}).", this.objectId, e);
				}
			}
		}

		/// <summary>
		/// Closes the connection and releases all associated resources.
		/// </summary>
		public void Dispose()
		{
			this.Close();
		}

		/// <summary>
		/// Closes the connection and releases all associated resources.
		/// </summary>
		public void Close()
		{
			var pstream = this.stream;
			if (pstream != null)
			{
				try
				{
					this.Log(LogLevel.Debug, StringTable.Get(1770), "#{0}: Closing stream.", this.objectId);
					pstream.Close();
				}
				catch (Exception e)
				{
					this.Log(LogLevel.Error, StringTable.Get(1770), "#{0}: Closing stream failed ({1}).", this.objectId, e);
				}
				this.stream = null;
			}
		}

		/// <summary>
		/// Checks whether this connection is connected to server.
		/// </summary>
		public bool IsConnected()
		{
			try
			{
				var stream = this.stream;
				if (stream == null)
					return false;

				// cancel in progress
				if (this.Canceled)
					return false;

				// disconnected
				if (this.stream.IsClosed(false))
					return false;

				// server closed the connection
				if (this.stream.DataAvailable)
					return false;

				return true;
			}
			catch (Exception ex)
			{
				LogLevel logLevel;
				if (ex is SocketException || ex is NetworkException || ex is ObjectDisposedException)
					logLevel = LogLevel.Debug;
				else
					logLevel = LogLevel.Error;

				this.Log(logLevel, StringTable.Get(1770), "IsConnected failed ({0}).", ex);
				// Any probe failure discards the connection, so the next Connect opens a new one.
				this.Close();

				return false;
			}
		}

		/// <summary>
		/// Prepares a new request with the default method.
		/// </summary>
		/// <param name="path"></param>
		public void SetRequestUri(string path)
		{
			this.SetRequestUri(StringTable.Get(1558), path, null);
		}

		/// <summary>
		/// Prepares a new request.
		/// </summary>
		/// <param name="method"></param>
		/// <param name="path"></param>
		/// <param name="headers"></param>
		public void SetRequestUri(string method, string path, HttpHeaders headers)
		{
			// A request is still in progress until GetHttpWebResponse clears the URI.
			if (this.requestUri != null)
				throw new InvalidOperationException(StringTable.Get(2040));

			this.requestUri = path;
			this.RequestMethod = method;
			this.requestOutputStream = null;
			this.requestOutputStreamChunked = false;
			this.requestOutputStreamLength = null;
			this.notifyRequestOutputStreamWritten = null;

			if (headers == null)
				this.headers.Clear();
			else
				this.headers = headers;
		}

		/// <summary>
		/// Sets the request output stream.
		/// </summary>
		public void SetRequestOutputStream(Stream stream, bool chunked, long? length, Action<int> notifyWritten)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");

			if (this.requestOutputStream != null)
				throw new InvalidOperationException("Output stream was already defined.");

			this.requestOutputStream = stream;
			this.requestOutputStreamChunked = chunked;
			// A negative length, such as -1, means unknown and is stored as null.
			this.requestOutputStreamLength = length != null && length >= 0 ? length : null;   // -1 equals null
			this.notifyRequestOutputStreamWritten = notifyWritten;
		}

		/// <summary>
		/// Called when the connection stream is ready.
		/// </summary>
		internal virtual void OnStreamReady(bool connected)
		{
		}

		/// <summary>
		/// Ensures that a connection to the server is established.
		/// </summary>
		public void Connect()
		{
			bool success = false;
			try
			{
				// A stale pooled connection is closed first, so a new one is created below.
				if (this.stream != null && this.stream.IsStale(0))
					this.Close();

				if (this.stream == null)
				{
					this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(1950), this.hasConnected ? StringTable.Get(2149) : StringTable.Get(2171), this.uriScheme, this.host, this.port);
					if (!this.SuppressLogHeader)
						LogHeader.Write(this.Logger, AssemblyInfo.GetCurrent(), default(LogHeaderOptions?), null, this.objectId, true);

					SocketConnection connection = this.CreateConnection();
					this.stream = new PooledStream(connection, this);
					this.hasConnected = true;
					// A new connection has not authenticated yet, so Expect: 100-continue may be
					// used again on the first request.
					this.authenticationRequired = true;
					this.requestCount = 0;
				}

				this.OnStreamReady(true);
				success = true;
			}
			finally
			{
				// Any failure while connecting, including one in OnStreamReady, leaves no
				// half-open stream behind.
				if (!success)
					this.Close();
			}
		}

		private void SendPostData(byte[] data, int offset, int count)
		{
			// Stream.Write may write fewer bytes than asked, so the loop continues until
			// everything is sent, checking for cancellation before each write.
			while (count > 0)
			{
				this.ThrowIfCanceled();

				int written = this.stream.Write(data, offset, count);

				if (!this.logWriter.IsDataLogSuppressed)
					this.LogData(LogLevel.Verbose, StringTable.Get(1770), "Request", data, offset, written);

				offset += written;
				count -= written;
			}
		}

		private void SendRequestHeaders(ChunkedMemoryStream headerStream, bool containsCredentials)
		{
			this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(2155), headerStream.Length);

			// Headers carrying Basic credentials are left out of the data log unless the callback
			// allows them; a masked copy is logged afterwards instead.
			bool suppressDataLog = containsCredentials ? !this.logCredentialsCallback() : false;
			using (this.logWriter.SuppressDataLog(suppressDataLog))
			{
				headerStream.ForEachBuffer(this.WriteBuffer);
			}

			// log a copy of the headers with credentials masked
			if (suppressDataLog && this.Logger.Level <= LogLevel.Verbose)
			{
				var maskedStream = new ChunkedMemoryStream(BufferSize);
				this.WriteHeaders(maskedStream, true);
				maskedStream.ForEachBuffer(this.LogBuffer);
			}
		}

		private void SendRequestBody()
		{
			if (this.SuppressRequestBody)
				return;

			// Several paths in GetHttpWebResponse may call this for the same attempt; the flag,
			// reset in CreateRequestHeaders, makes sure the body goes out only once.
			if (this.requestBodySent)
				return;

			Action<int> notifyWritten = this.notifyRequestOutputStreamWritten;

			var bufferStream = this.requestOutputStream as ChunkedMemoryStream;
			IBufferSource<byte> source = bufferStream ?? BufferSource.FromStream(this.requestOutputStream, BufferSize);
			string lengthInfo = this.requestOutputStreamLength.HasValue ? StringUtil.Format(StringTable.Get(2126), this.requestOutputStreamLength.Value) : "";
			string sourceInfo = bufferStream == null ? StringTable.Get(2108) : "";
			string chunkedInfo = this.requestOutputStreamChunked ? StringTable.Get(2082) : "";
			this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(2077), lengthInfo, sourceInfo, chunkedInfo);

			int totalWritten = 0;
			if (!this.requestOutputStreamChunked)
			{
				source.ForEachSegment(segment =>
				{
					this.SendPostData(segment.Array, segment.Offset, segment.Count);
					totalWritten += segment.Count;
					if (notifyWritten != null)
						notifyWritten(totalWritten);
				});
			}
			else
			{
				using (var buffer = new MemoryStream())
				{
					source.ForEachSegment(segment =>
					{
						// Each chunk is its size in lowercase hex, CRLF, the data, then CRLF; for
						// example, 4096 bytes become "1000\r\n" followed by the data and "\r\n".
						foreach (char charHex in segment.Count.ToString("x", CultureInfo.InvariantCulture))
							buffer.WriteByte((byte)charHex);
						buffer.WriteByte((byte)'\r');
						buffer.WriteByte((byte)'\n');
						buffer.Write(segment.Array, segment.Offset, segment.Count);
						buffer.WriteByte((byte)'\r');
						buffer.WriteByte((byte)'\n');

						// Each chunk is written out before the next segment is read, so the buffer
						// holds at most one segment plus its framing.
						this.SendPostData(buffer.GetBuffer(), 0, (int)buffer.Position);

						totalWritten += segment.Count;
						if (notifyWritten != null)
							notifyWritten(totalWritten);

						// Rewinding without truncating lets GetBuffer reuse the same array;
						// Position, not Length, marks the valid bytes.
						buffer.Position = 0;
					});

					// A zero-size chunk followed by an empty line ends the chunked body.
					buffer.WriteByte((byte)'0');
					buffer.WriteByte((byte)'\r');
					buffer.WriteByte((byte)'\n');
					buffer.WriteByte((byte)'\r');
					buffer.WriteByte((byte)'\n');

					this.SendPostData(buffer.GetBuffer(), 0, (int)buffer.Position);
				}
			}

			// a non-buffered stream can't be sent again
			if (!(this.requestOutputStream is ChunkedMemoryStream))
				this.requestOutputStream = Stream.Null;

			this.requestBodySent = true;
		}

		/// <summary>
		/// Preliminary error handler.
		/// </summary>
		public virtual bool HandleException(Exception ex)
		{
			return ex is SocketException;
		}

		// Sends request headers, reconnecting once if sending fails.
		private void SendRequest(bool containsCredentials)
		{
			this.Connect();

			this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(2058), this.RequestMethod, this.requestUri);
			this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(2285), this.CacheCredentials, this.CacheCredentials && this.Headers[StringTable.Get(2245)] == null ? StringTable.Get(2251) : "");

			ChunkedMemoryStream headerStream = this.CreateRequestHeaders();
			bool sent = false;
			try
			{
				this.SendRequestHeaders(headerStream, containsCredentials);
				sent = true;
			}
			catch (Exception ex)
			{
				this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(2210), ex);
				if (!this.HandleException(ex))
					throw;
			}

			// A failed header write on a pooled connection usually means the server dropped it
			// while idle; the headers are resent once on a new connection, and a second failure
			// propagates.
			if (!sent)
			{
				this.Close();
				this.Connect();
				this.SendRequestHeaders(headerStream, containsCredentials);
			}

			// The count is incremented only after the headers are sent, so a failed request is not
			// counted.
			this.requestCount++;
		}

		/// <summary>
		/// Creates new HttpWebResponse object.
		/// </summary>
		private HttpWebResponse CreateHttpWebResponse()
		{
			if (this.stream == null)
				throw new InvalidOperationException("Stream not ready.");

			var response = HttpWebResponse.Create(this.stream, this);
			if (response == null)
			{
				this.Log(LogLevel.Info, StringTable.Get(1770), "Creating response object failed.");
				this.Close();
			}

			return response;
		}

		/// <summary>
		/// Sends the request, handles authentication and returns the response.
		/// </summary>
		public HttpWebResponse GetHttpWebResponse()
		{
			if (this.requestUri == null)
				throw new InvalidOperationException(StringTable.Get(2428));

			bool success = false;
			try
			{
				HttpWebResponse response = null;
				GssAuthenticator authenticator = null;
				bool authComplete = false;
				string authScheme = null;
				string authChallenge = null;

				if (this.PreAuthenticate)
				{
					if ((!this.isAuthenticated || this.AlwaysAuthenticate) && (this.Authentication & this.ServerAuthentication) != 0)
					{
						authScheme = this.Authenticate(null, false, out authenticator, out authComplete);
						this.authenticationRequired = true;
					}
				}
				else if (this.CacheCredentials && this.TryGetCachedAuthentication(out authScheme, out authChallenge))
				{
					if (authChallenge != null || authScheme == StringTable.Get(2387))
					{
						this.ServerAuthentication = HttpHeaders.ParseAuthentication(authScheme);
						authScheme = this.Authenticate(authChallenge, true, out authenticator, out authComplete);
						this.authenticationRequired = true;
					}
				}

				if (this.requestOutputStream != null)
				{
					// A ChunkedMemoryStream always knows its length, and a fixed-length body needs
					// one for Content-Length, so Length is read here; chunked streams with no
					// length are left unmeasured.
					if (this.requestOutputStream is ChunkedMemoryStream || !this.requestOutputStreamChunked && !this.requestOutputStreamLength.HasValue)
					{
						this.requestOutputStreamLength = this.requestOutputStream.Length;
					}
				}

				int attempts = 0;
				while (true)
				{
					// Give up after three failed response reads, or after any failed read once the
					// body has gone out, because a body from a non-buffered source cannot be sent
					// again.
					if (attempts >= 3 || (attempts > 0 && response == null && this.requestBodySent))
						throw new HttpException(StringTable.Get(2393), HttpErrorCode.CommunicationFailed);

					// Stream.Null marks a non-buffered body that was already sent, so the request
					// cannot be repeated with its content.
					if (this.requestOutputStream == Stream.Null)
						throw new HttpException(StringTable.Get(2378), HttpErrorCode.OperationCanceled);

					this.SendRequest(authScheme == StringTable.Get(2387));

					if (this.requestOutputStream != null)
					{
						// With Expect set, the body is sent here only if the server stays silent
						// for ContinueTimeout ms; any early reply is read first and may make the
						// body unnecessary.
						if (!this.expectContinue || (!this.stream.WaitForData(this.ContinueTimeout) && !this.stream.DataAvailable))
							this.SendRequestBody();
					}

					response = this.CreateHttpWebResponse();
					if (response == null)
					{
						attempts++;
						continue;
					}

					if (response.StatusCode == HttpStatusCode.SwitchingProtocols)
					{
						success = true;
						return response;
					}

					if (response.StatusClass == HttpStatusClass.Informational)
					{
						if (this.expectContinue)
							this.SendRequestBody();

						// read headers
						response = this.CreateHttpWebResponse();
						if (response == null)
						{
							attempts++;
							continue;
						}

						if (this.expectContinue && response.StatusCode == HttpStatusCode.Continue)
						{
							// read headers again...
							response = this.CreateHttpWebResponse();
							if (response == null)
							{
								attempts++;
								continue;
							}

							if (response.StatusCode == HttpStatusCode.Continue)
							{
								throw this.CreateException("Unexpected status code '100 Continue'.", HttpErrorCode.ProtocolViolation, null);
							}
						}
					}

					bool streamDetached = false;
					// A response without keep-alive takes the connection with it; detaching it
					// here makes the next attempt open a fresh connection instead of reusing a
					// closing one.
					if (!response.KeepAlive)
					{
						this.PreserveStreamEntirely();
						streamDetached = true;
					}

					// A suppressed body only probes the handshake; success at that stage means the
					// real content was never sent, so it is reported as an authentication failure.
					if (this.SuppressRequestBody && response.StatusClass == HttpStatusClass.Success)
						throw this.CreateException(StringTable.Get(2527), HttpErrorCode.AuthenticationFailed, null);

					// Both success and redirection end the loop; the authentication scheme is
					// recorded as working only when one was actually sent.
					if (response.StatusClass == HttpStatusClass.Success || response.StatusClass == HttpStatusClass.Redirection)
					{
						if (authScheme == null)
							break;

						if (this.CacheCredentials)
						{
							// Only the schemes whose header can be rebuilt without a server round
							// trip are cached; connection-based schemes are not.
							if (authScheme == StringTable.Get(2387) || authScheme == StringTable.Get(2482))
								this.StoreCachedAuthentication(authScheme, authChallenge);
						}

						this.isAuthenticated = true;
						this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(2491), authScheme);
						break;
					}

					// Any status other than 401 ends the loop and is returned to the caller, 417
					// included.
					if (response.StatusCode == HttpStatusCode.ExpectationFailed || response.StatusCode != HttpStatusCode.Unauthorized)
						break;

					// With Expect set and the body still unsent, the body is sent now so the
					// kept-alive connection stays in step before the challenge is answered; a
					// detached stream cannot take it.
					if (this.expectContinue && !streamDetached)
						this.SendRequestBody();

					this.authenticationRequired = true;
					if (!this.ProcessChallenge(response, ref authScheme, ref authenticator, ref authComplete, out authChallenge))
						break;

					// The 401 body must be consumed before the same connection carries the retried
					// request.
					response.Discard();
					// Once the handshake completes, the next attempt sends the real body instead
					// of the empty one.
					if (this.SuppressRequestBody & authComplete)
						this.SuppressRequestBody = false;
				}

				success = true;
				return response;
			}
			catch (HttpException ex)
			{
				this.LogException("GetHttpWebResponse", ex);
				throw;
			}
			catch (SocketException ex)
			{
				this.LogException("GetHttpWebResponse", ex);
				throw this.DecorateException(ex);
			}
			catch (Exception ex)
			{
				this.LogException("GetHttpWebResponse", ex);
				throw this.CreateException("Error when receiving response header.", HttpErrorCode.Unknown, ex);
			}
			finally
			{
				// The request URI is always cleared, so SetRequestUri must be called again before
				// the next request, even after a failure.
				this.requestUri = null;
				if (!success && this.stream != null)
					this.Close();
			}
		}

		// Processes the server's authentication challenge; returns true when the request should be repeated.
		private bool ProcessChallenge(HttpWebResponse response, ref string authScheme, ref GssAuthenticator authenticator, ref bool authComplete, out string authChallenge)
		{
			authChallenge = null;

			IList<string> values = response.Headers.GetValues(StringTable.Get(2631));
			foreach (string v in values)
			{
				this.Log(LogLevel.Debug, StringTable.Get(1770), "Server authentication header: '{0}'", v);
			}

			if (authScheme == null)
			{
				this.ServerAuthentication = response.SupportedAuthentication;
				if (this.Authentication == 0)
					return false;

				// The 401 body is read out first so the retried request can use the same
				// kept-alive connection.
				this.DrainIfKeepAlive(response);

				string digestPrefix = StringTable.Get(2578);
				foreach (string v in values)
				{
					if (v.StartsWith(digestPrefix, StringComparison.OrdinalIgnoreCase))
					{
						authChallenge = v.Substring(digestPrefix.Length);
						break;
					}
				}

				authScheme = this.Authenticate(authChallenge, false, out authenticator, out authComplete);
				return true;
			}

			// Schemes with a single header value cannot answer a second challenge, so a repeated
			// 401 ends the loop.
			if (authenticator == null || authScheme == StringTable.Get(2387) || authScheme == StringTable.Get(2482))
				return false;

			if (authComplete)
				return false;

			foreach (string v in values)
			{
				// The token follows the scheme name and a separator; it runs to the next comma or
				// to the end of the value.
				int start = v.IndexOf(authScheme + StringTable.Get(2586), StringComparison.OrdinalIgnoreCase);
				if (start >= 0)
				{
					// The extra 1 skips the single separator character that follows the scheme
					// name.
					start += authScheme.Length + 1;
					int end = v.IndexOf(',', start);
					if (end < 0)
						end = v.Length;

					authChallenge = v.Substring(start, end - start);
					this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(2564), authChallenge);

					// The challenge token is Base64; malformed input throws here and is wrapped by
					// the caller as an unknown error.
					byte[] challengeToken = Convert.FromBase64String(authChallenge);
					byte[] responseToken = authenticator.GetNextToken(challengeToken, out authComplete);
					this.DrainIfKeepAlive(response);
					this.SetAuthorization(authScheme, responseToken);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Stores authentication info for later requests.
		/// </summary>
		protected virtual void StoreCachedAuthentication(string authScheme, string authChallenge)
		{
		}

		/// <summary>
		/// Retrieves cached authentication info.
		/// </summary>
		protected virtual bool TryGetCachedAuthentication(out string authScheme, out string authChallenge)
		{
			authScheme = null;
			authChallenge = null;
			return false;
		}

		/// <summary>
		/// Logs an exception.
		/// </summary>
		internal void LogException(string operation, Exception exception)
		{
			if (!this.Canceled)
			{
				this.Log(LogLevel.Error, StringTable.Get(1770), StringTable.Get(2736), operation, exception);
				return;
			}

			// When the operation was cancelled, errors that come from the cancellation are logged
			// at Info level without the exception detail.
			if (HttpWebClientBase.IsCancellation(exception))
				this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(2789), operation);
			else
				this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(2771), operation, exception);
		}

		private static bool IsCancellation(Exception exception)
		{
			if (exception == null)
				return false;

			// A disposed object is never treated as a cancellation, even when it happens after
			// Cancel.
			if (exception is ObjectDisposedException)
				return false;

			var httpException = exception as HttpException;
			var innerHttpException = exception.InnerException as HttpException;
			if (httpException != null && httpException.Status == HttpErrorCode.OperationCanceled)
				return true;

			if (innerHttpException != null)
				return innerHttpException.Status == HttpErrorCode.OperationCanceled;

			return false;
		}

		/// <summary>
		/// Creates a <see cref="HttpException"/> with specified parameters.
		/// </summary>
		/// <param name="message">An error message.</param>
		/// <param name="errorCode">An error code.</param>
		/// <param name="innerException">An inner exception.</param>
		/// <returns>A <see cref="HttpException"/> with specified parameters.</returns>
		protected virtual HttpException CreateException(string message, HttpErrorCode errorCode, Exception innerException)
		{
			return new HttpException(message, errorCode, innerException);
		}

		// Creates a HttpException object from SocketException ex.
		private HttpException DecorateException(SocketException ex)
		{
			int errorCode = NetworkUtil.GetSocketErrorCode(ex);
			string message = NetworkUtil.GetSocketErrorMessage(errorCode);

			HttpErrorCode e;
			// These are Windows Sockets error numbers; unlisted codes map to Unknown, with a
			// prefix added to the message.
			switch (errorCode)
			{
				case 10053:
				case 10054:
					e = HttpErrorCode.CommunicationFailed;
					break;

				case 10050:
				case 10051:
				case 10052:
				case 10057:
				case 10060:
				case 10061:
				case 10064:
				case 10065:
					e = HttpErrorCode.ConnectionFailed;
					break;

				case 10109:
				case 11001:
				case 11004:
					e = HttpErrorCode.HostNotFound;
					break;

				default:
					e = HttpErrorCode.Unknown;
					message = StringTable.Get(2747) + message;
					break;
			}

			return this.CreateException(message, e, ex);
		}

		/// <summary>
		/// Reads the rest of the response when the connection is kept alive.
		/// </summary>
		public void DrainIfKeepAlive(HttpWebResponse response)
		{
			if (this.IsKeepAlive)
			{
				this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(2714));
				response.ReadToEnd();
			}
		}

		private void SetAuthorization(string authScheme, byte[] token)
		{
			string value = authScheme + StringTable.Get(2586) + Convert.ToBase64String(token);
			if (authScheme != StringTable.Get(2387))
				this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(2918), value);

			this.headers[StringTable.Get(2245)] = value;
		}

		/// <summary>
		/// Allows derived classes to configure the authenticator.
		/// </summary>
		protected virtual void ConfigureAuthenticator(GssAuthenticator authenticator)
		{
		}

		// Chooses the authentication scheme and sets the Authorization header.
		private string Authenticate(string authChallenge, bool cached, out GssAuthenticator authenticator, out bool authComplete)
		{
			// Only methods that both sides allow are considered; connection-based schemes are
			// preferred in the order Negotiate, NTLM, Kerberos, each only when supported on this
			// platform.
			HttpAuthentication methods = this.ServerAuthentication & this.Authentication;

			string authScheme;
			if ((methods & HttpAuthentication.Negotiate) != 0 && GssAuthenticator.IsSupported(StringTable.Get(1352)))
				authScheme = StringTable.Get(1352);
			else if ((methods & HttpAuthentication.Ntlm) != 0 && GssAuthenticator.IsSupported(StringTable.Get(1357)))
				authScheme = StringTable.Get(1357);
			else if ((methods & HttpAuthentication.Kerberos) != 0 && GssAuthenticator.IsSupported(StringTable.Get(1330)))
				authScheme = StringTable.Get(1330);
			else
				authScheme = null;

			string user = this.UserName;
			string domain;
			if (string.IsNullOrEmpty(user))
			{
				user = null;
				domain = null;
			}
			else
			{
				// A backslash separates domain and user; a forward slash is accepted only when
				// there is no backslash.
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
					// Null lets the authenticator pick the default domain, while an empty string
					// forces no domain.
					domain = this.UseDefaultDomain ? null : "";
				}
			}

			string pass = this.Password;
			if (pass == null)
				pass = "";

			if (authScheme != null)
			{
				this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(2885), authScheme, user != null ? "" : StringTable.Get(2849));
				authenticator = new GssAuthenticator(authScheme, CredentialUse.Outbound, ContextRequirements.Confidentiality, this.host, DataRepresentation.Network, user, pass, domain);
				this.ConfigureAuthenticator(authenticator);
				byte[] token = authenticator.GetNextToken(null, out authComplete);
				this.SetAuthorization(authScheme, token);
				return authScheme;
			}

			// Digest needs a challenge, so without one, including on pre-authentication, the code
			// falls through to Basic.
			if (authChallenge != null && (methods & HttpAuthentication.Digest) != 0)
			{
				if (user == null)
					throw new HttpException(StringTable.Get(2833), HttpErrorCode.OperationCanceled);

				authenticator = null;
				authComplete = true;
				// The raw UserName and Password are passed here, not the domain-split name.
				string digestResponse = new DigestChallenge(authChallenge, this.uriScheme, false).CreateResponse(this.UserName, this.Password, this.RequestMethod, this.requestUri, StringTable.Get(3017), true);
				authScheme = StringTable.Get(2482);
				this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(2997), cached ? "" : StringTable.Get(2962));
				this.headers[StringTable.Get(2245)] = StringTable.Get(2578) + digestResponse;
				return authScheme;
			}

			if ((methods & HttpAuthentication.Basic) == 0)
				throw new HttpException(StringTable.Get(3102), HttpErrorCode.OperationCanceled);

			if (user == null)
				throw new HttpException(StringTable.Get(2969), HttpErrorCode.OperationCanceled);

			authenticator = null;
			authComplete = true;
			byte[] credentials = Encoding.UTF8.GetBytes(user + StringTable.Get(3126) + pass);
			authScheme = StringTable.Get(2387);
			this.Log(LogLevel.Info, StringTable.Get(1770), StringTable.Get(3120), cached ? "" : StringTable.Get(2962));
			this.SetAuthorization(authScheme, credentials);
			return authScheme;
		}

		// Prepares the request headers.
		private ChunkedMemoryStream CreateRequestHeaders()
		{
			// Both flags are reset for each attempt, because every resend of the headers must
			// decide again whether to expect 100-continue and must send the body again.
			this.expectContinue = false;
			this.requestBodySent = false;

			if (this.requestOutputStream != null)
			{
				if (this.requestOutputStreamChunked)
					this.headers[StringTable.Get(3262)] = StringTable.Get(3240);
				else
					this.headers[StringTable.Get(3262)] = null;

				if (this.SuppressRequestBody)
					this.headers[StringTable.Get(3216)] = StringTable.Get(3201);
				else if (!this.requestOutputStreamChunked
					&& this.requestOutputStreamLength.HasValue)
					this.headers[StringTable.Get(3216)] = this.requestOutputStreamLength.ToString();

				// Expect is used only while authentication may still be needed and there is a
				// body, either chunked or of non-zero length, so that a 401 can come back before a
				// large upload.
				if (this.authenticationRequired && this.UseExpectContinue)
				{
					if (this.requestOutputStreamChunked || this.requestOutputStreamLength.GetValueOrDefault(0L) != 0L)
						this.expectContinue = true;
				}
			}

			// The port is left out of the Host header only when it is the scheme's default: 443
			// for SSL, 80 otherwise.
			string hostHeader = (this.IsSsl ? this.port == 443 : this.port == 80) ? this.host : StringUtil.Format(StringTable.Get(3203), this.host, this.port);
			this.headers.SetHost(hostHeader);

			if (this.headers[StringTable.Get(3211)] == null && this.CompressionSupport != DecompressionMethods.None)
				this.headers[StringTable.Get(3211)] = CompressionUtil.GetAcceptEncoding(this.CompressionSupport);

			if (this.headers[StringTable.Get(3451)] == null && this.UserAgentHeader != null)
				this.headers[StringTable.Get(3451)] = this.UserAgentHeader;

			// With no Connection header set, one is added with the default value, so a request
			// always states its connection mode.
			if (this.headers[StringTable.Get(1586)] == null)
				this.headers[StringTable.Get(1586)] = StringTable.Get(1575);

			string connection = this.headers[StringTable.Get(1586)];
			if (connection == null)
				this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(3436));
			else
				this.Log(LogLevel.Debug, StringTable.Get(1770), StringTable.Get(3383), connection);

			var headerStream = new ChunkedMemoryStream(BufferSize);
			this.WriteHeaders(headerStream, false);
			return headerStream;
		}

		// Writes the request line and headers.
		private void WriteHeaders(ChunkedMemoryStream output, bool maskCredentials)
		{
			var writer = new StreamWriter(output, this.encoding);
			writer.NewLine = StringTable.Get(3374);
			writer.AutoFlush = false;

			writer.WriteLine(StringTable.Get(3371), this.RequestMethod, this.requestUri, StringTable.Get(3359));

			// An existing Expect header that already holds the 100-continue token is written
			// unchanged and stops a second one being appended at the end.
			bool addExpect = this.expectContinue;
			this.headers.ForEach((name, value) =>
			{
				if (addExpect && string.Equals(name, StringTable.Get(3583), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(StringTable.Get(2736), name, value);
					if (HttpHeaders.ContainsToken(value, StringTable.Get(3556), StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
						addExpect = false;
					return;
				}

				// The masked copy is used only for logging; the Authorization value is replaced so
				// no credentials reach the log.
				if (maskCredentials && string.Equals(name, StringTable.Get(2245), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(StringTable.Get(2736), name, StringTable.Get(3563));
					return;
				}

				writer.WriteLine(StringTable.Get(2736), name, value);
			});

			if (addExpect)
				writer.WriteLine(StringTable.Get(3334));

			writer.WriteLine();
			writer.Flush();
		}

		private void WriteBuffer(byte[] data, int count)
		{
			this.SendPostData(data, 0, count);
		}

		private void LogBuffer(byte[] data, int count)
		{
			this.LogData(LogLevel.Verbose, StringTable.Get(1770), "Request", data, 0, count);
		}
	}
}
