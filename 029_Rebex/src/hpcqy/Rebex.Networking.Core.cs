using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace hpcqy
{
	/// <summary>
	/// Base of an HTTP connection that sends requests and reads responses over a transport.
	/// </summary>
	internal abstract class HttpConnection : IDisposable
	{
		#region Common HTTP properties, parameters, and methods
		private const string ClientName = "Rebex Web Client";

		private static int lastId;

		private readonly int id;

		// buffers
		private const int BufferSize = 16384;

		// connection details
		private readonly string scheme;
		private readonly string host;
		private readonly int port;
		private string requestUri;
		private lqtqo headers = new lqtqo();
		private Stream bodyStream;
		private bool chunked;
		private long? bodyLength;
		private Action<int> progressCallback;

		// open stream
		private mpfzp transport;
		private bool connected;

		// status
		private bool reusable;
		private bool freshConnection;
		private bool expectContinue;
		private bool bodySent;

		private int timeout = 120000;
		private int requestCount;

		// trace
		private Encoding encoding = new UTF8Encoding(false);	//no BOM

		private readonly oemra tracer;
		private Func<bool> logSensitiveData = () => false;
		private CancellationTokenSource cancellationSource;
		private bool? initializationMode = null;
		private bool suppressStartupInfo = false;
		private yopvm allowedAuthentication;
		private yopvm serverAuthentication;
		private bool preAuthenticate = false;
		private bool alwaysPreAuthenticate = false;
		private bool useStoredAuthentication;
		private bool useDefaultDomain;
		private bool expect100Continue = false;
		private string userName = null;
		private string password;
		private DecompressionMethods acceptedCompression = DecompressionMethods.None;
		private string method = fb.fq(3758);
		private int continueTimeout = 350;
		private string userAgent = fb.fq(3666);
		private bool omitBody = false;

		#region Abstract methods/properties

		/// <summary>
		/// Creates transport stream.
		/// </summary>
		/// <returns>The new transport stream.</returns>
		protected abstract miezn CreateTransportStream();

		#endregion

		/// <summary>
		/// Gets a tracer instance.
		/// </summary>
		/// <value>The tracer.</value>
		protected oemra Tracer => this.tracer;

		#region Public properties

		/// <summary>
		/// Sets the tracer.
		/// </summary>
		/// <param name="tracer">Tracer instance.</param>
		public void SetTracer(gcair tracer)
		{
			this.SetTracer(tracer, null);
		}

		/// <summary>
		/// Sets the tracer and the callback deciding whether sensitive data may be traced.
		/// </summary>
		/// <param name="tracer">Tracer instance.</param>
		/// <param name="logSensitiveData">The callback.</param>
		public void SetTracer(gcair tracer, Func<bool> logSensitiveData)
		{
			this.tracer.wsbtw = tracer;
			if (logSensitiveData == null)
			{
				// Without a callback, sensitive data is never traced.
				this.logSensitiveData = new Func<bool>(() => false);
			}
			else
			{
				this.logSensitiveData = logSensitiveData;
			}
		}

		/// <summary>
		/// Gets whether a cancellation has been requested.
		/// </summary>
		/// <value>True if a cancellation has been requested.</value>
		public bool IsCancellationRequested => this.cancellationSource?.IsCancellationRequested ?? false;

		/// <summary>
		/// Gets the <see cref="T:System.Threading.CancellationTokenSource" /> associated with this network object.
		/// </summary>
		/// <value>The cancellation token source.</value>
		public CancellationTokenSource CancellationSource => cancellationSource;

		/// <summary>
		/// Sets the cancellation token source.
		/// </summary>
		/// <param name="cts">A cancellation token source instance.</param>
		public void SetCancellationSource(CancellationTokenSource cts)
		{
			// A null source is replaced by a new one, so the cancellation checks always have a
			// source to query.
			this.cancellationSource = cts ?? new CancellationTokenSource();
		}

		public bool? InitializationMode
		{
			get => this.initializationMode;
			set => this.initializationMode = value;
		}

		/// <summary>
		/// Gets or sets whether the startup information is left out of the trace when connecting.
		/// </summary>
		public bool SuppressStartupInfo
		{
			get => this.suppressStartupInfo;
			set => this.suppressStartupInfo = value;
		}

		/// <summary>
		/// Gets ObjectID of the client (for tracing).
		/// </summary>
		/// <value>The ID.</value>
		public int Id => this.id;

		/// <summary>
		/// Gets the transport.
		/// </summary>
		/// <value>The transport.</value>
		protected mpfzp Transport => this.transport;

		/// <summary>
		/// Gets or sets the authentication methods the client may use.
		/// </summary>
		public yopvm AllowedAuthentication
		{
			get => this.allowedAuthentication;
			set => this.allowedAuthentication = value;
		}

		/// <summary>
		/// Gets the authentication methods offered by the server.
		/// </summary>
		public yopvm ServerAuthentication
		{
			get => this.serverAuthentication;
			private set => this.serverAuthentication = value;
		}

		/// <summary>
		/// Gets or sets whether authentication is started before the server asks for it.
		/// </summary>
		public bool PreAuthenticate
		{
			get => this.preAuthenticate;
			set => this.preAuthenticate = value;
		}

		/// <summary>
		/// Gets or sets whether authentication is started in advance even on a reusable connection.
		/// </summary>
		public bool AlwaysPreAuthenticate
		{
			get => this.alwaysPreAuthenticate;
			set => this.alwaysPreAuthenticate = value;
		}

		/// <summary>
		/// Gets or sets whether a stored authentication is to be used.
		/// </summary>
		public bool UseStoredAuthentication
		{
			get => this.useStoredAuthentication;
			set => this.useStoredAuthentication = value;
		}

		/// <summary>
		/// Gets or sets whether the default domain is used when the user name holds none.
		/// </summary>
		public bool UseDefaultDomain
		{
			get => this.useDefaultDomain;
			set => this.useDefaultDomain = value;
		}

		/// <summary>
		/// Gets or sets whether a "100-continue" behavior is to be expected.
		/// </summary>
		/// <value>True if a "100-continue" behavior is expected.</value>
		public bool Expect100Continue
		{
			get => this.expect100Continue;
			set => this.expect100Continue = value;
		}

		/// <summary>
		/// Gets or sets the user name.
		/// </summary>
		public string UserName
		{
			get => this.userName;
			set => this.userName = value;
		}

		/// <summary>
		/// Gets or sets the user password.
		/// </summary>
		public string Password
		{
			get => this.password;
			set => this.password = value;
		}

		/// <summary>
		/// Gets or sets a proxy request header.
		/// </summary>
		public string ProxyHeader
		{
			get => this.headers[fb.fq(3719)];
			set => this.headers[fb.fq(3719)] = value;
		}

		/// <summary>
		/// Gets or sets the connection request header.
		/// </summary>
		public string ConnectionHeader
		{
			get => this.headers[fb.fq(3762)];
			set => this.headers[fb.fq(3762)] = value;
		}

		/// <summary>
		/// Gets or sets the compression methods to request from the server.
		/// </summary>
		/// <value>The decompression methods allowed when negotiating compression.</value>
		public DecompressionMethods AcceptedCompression
		{
			get => this.acceptedCompression;
			set => this.acceptedCompression = value;
		}

		/// <summary>
		/// Gets whether the connection header is missing or holds its default value.
		/// </summary>
		internal bool UsesDefaultConnectionHeader
		{
			get
			{
				string value = this.headers[fb.fq(3762)];
				if (value == null)
					return true;
				return string.Equals(value, fb.fq(3775), StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Gets or sets the request method.
		/// </summary>
		public string Method
		{
			get => this.method;
			set => this.method = value;
		}

		/// <summary>
		/// Collection of headers sent by client.
		/// </summary>
		public lqtqo Headers
		{
			get => this.headers;
			set => this.headers = value;
		}

		/// <summary>
		/// Gets whether a connection has been established.
		/// </summary>
		public bool HasConnected => this.connected;

		/// <summary>
		/// Gets whether a connection can be reused.
		/// </summary>
		public bool IsReusable => this.reusable;

		/// <summary>
		/// Gets or sets the timeout of the transport in milliseconds.
		/// </summary>
		public int Timeout
		{
			get => this.timeout;
			// The new value also applies to a transport that is already open.
			set { this.timeout = value; if (this.transport != null) this.transport.Timeout = value; }
		}

		/// <summary>
		/// Gets or sets how long to wait for the server's answer before sending the body on "100-continue", in milliseconds.
		/// </summary>
		public int ContinueTimeout
		{
			get => this.continueTimeout;
			set => this.continueTimeout = value;
		}

		/// <summary>
		/// Gets or sets the value of the User-Agent header, that is sent with the request.
		/// </summary>
		/// <value>Value of the User-Agent header.</value>
		public string UserAgent
		{
			get => this.userAgent;
			set => this.userAgent = value;
		}

		/// <summary>
		/// <c>True</c> if the client is using https scheme, <c>False</c> if using http scheme.
		/// </summary>
		protected bool IsSecure => this.scheme.Equals(fb.fq(3748), StringComparison.OrdinalIgnoreCase);

		/// <summary>
		/// Gets or sets whether the request body is left out.
		/// </summary>
		public bool OmitBody
		{
			get => this.omitBody;
			set => this.omitBody = value;
		}

		/// <summary>
		/// Gets remote hostname.
		/// </summary>
		public string Host => this.host;

		/// <summary>
		/// Gets remote port.
		/// </summary>
		public int Port => this.port;

		/// <summary>
		/// Gets the request URI.
		/// </summary>
		public string RequestUri => this.requestUri;

		#endregion

		#region Internal/protected methods

		/// <summary>
		/// Writes trace.
		/// </summary>
		internal void TraceData(hyvnx level, string area, string format, byte[] buffer, int offset, int count)
		{
			this.tracer.uwxhx(level, area, format, buffer, offset, count);
		}

		/// <summary>
		/// Writes trace.
		/// </summary>
		internal void Trace(hyvnx level, string area, string format, params object[] args)
		{
			luyay.jhprg((ngfkx)this.tracer, level, area, format, args);
		}

		/// <summary>
		/// Base constructor.
		/// </summary>
		/// <param name="baseUri">Uri base object.</param>
		public HttpConnection(Uri baseUri)
		{
			// Interlocked keeps ids unique when connections are created on several threads.
			this.id = Interlocked.Increment(ref HttpConnection.lastId);
			this.tracer = new oemra(null, null, null);

			this.scheme = baseUri.Scheme;
			this.host = auphz.cparb(baseUri);
			this.port = baseUri.Port;
		}

		/// <summary>
		/// Detaches the transport from this connection.
		/// </summary>
		/// <returns>The detached transport.</returns>
		protected mpfzp DetachTransport()
		{
			mpfzp current = transport;
			if (current == null)
				throw new InvalidOperationException(fb.fq(3649));
			transport = null;
			return current;
		}

		/// <summary>
		/// Checks if cancellation was requested.
		/// </summary>
		internal void CheckCancellation()
		{
			if (this.IsCancellationRequested)
				throw new ykayc(fb.fq(3698), upspz.uzisz);
		}

		#endregion
		#endregion

		#region Broker methods

		/// <summary>
		/// Cuts the wire.
		/// </summary>
		public void Abort()
		{
			// Cancelling first makes IsConnectionAlive report false. Unlike Disconnect, the
			// transport field is left set.
			cancellationSource?.Cancel();

			mpfzp current = transport;
			if (current != null)
			{
				try
				{
					Trace(hyvnx.rphld, fb.fq(3690), fb.fq(3693), Id);
					current.gynfg();
				}
				catch (Exception e)
				{
					Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(3621), Id, e);
				}
			}
		}

		#endregion
		#region Connection

		/// <summary>
		/// If a TCP connection is open, disconnects.
		/// </summary>
		public void Dispose()
		{
			this.Disconnect();
		}

		/// <summary>
		/// If a TCP connection is open, disconnects.
		/// </summary>
		public void Disconnect()
		{
			mpfzp current = transport;
			if (current != null)
			{
				try
				{
					Trace(hyvnx.rphld, fb.fq(3690), fb.fq(4070), Id);
					current.gynfg();
				}
				catch (Exception e)
				{
					Trace(hyvnx.rjrbn, fb.fq(3690), fb.fq(3970), Id, e);
				}
				// The field is cleared even when closing the transport throws.
				transport = null;
			}
		}

		/// <summary>
		/// Checks if connection is established and functional.
		/// </summary>
		/// <returns>True if connection is established and functional.</returns>
		public bool IsConnectionAlive()
		{
			try
			{
				mpfzp current = transport;
				if (current == null)
					return false;

				if (IsCancellationRequested)
					return false;

				if (current.jhcno(false))
					return false;

				if (current.uilel)
					return false;
				else
					return true;
			}
			catch (SocketException e)
			{
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(3924), e);
				Disconnect();
				return false;
			}
			catch (msvqh e)
			{
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(3924), e);
				Disconnect();
				return false;
			}
			catch (ObjectDisposedException e)
			{
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(3924), e);
				Disconnect();
				return false;
			}
			catch (Exception e)
			{
				Trace(hyvnx.rjrbn, fb.fq(3690), fb.fq(3924), e);
				Disconnect();
				return false;
			}
		}

		#endregion
		#region Simple methods

		/// <summary>
		/// Sets a request with the default method.
		/// </summary>
		/// <param name="uri">The request URI.</param>
		public void SetRequest(string uri)
		{
			SetRequest(fb.fq(3758), uri, null);
		}

		/// <summary>
		/// Sets the request parameters.
		/// </summary>
		/// <param name="method">The HTTP method.</param>
		/// <param name="uri">The request URI.</param>
		/// <param name="requestHeaders">An <see cref="lqtqo"/> object with request headers.</param>
		public void SetRequest(string method, string uri, lqtqo requestHeaders)
		{
			if (requestUri != null)
				throw new InvalidOperationException(fb.fq(3956));

			this.requestUri = uri;
			this.Method = method;
			this.bodyStream = null;
			this.chunked = false;
			this.bodyLength = null;
			this.progressCallback = null;

			// A supplied collection replaces the current one. BuildHeader later writes into that
			// same object.
			if (requestHeaders == null)
				this.headers.pabbz();
			else
				this.headers = requestHeaders;
		}

		/// <summary>
		/// Sets a body stream.
		/// </summary>
		/// <param name="stream">Input stream.</param>
		/// <param name="chunked">If set to true chunked encoding will be used.</param>
		/// <param name="length">The length of the input stream; negative values are ignored.</param>
		/// <param name="progressCallback">Callback for progress indication or <c>null</c> if not applicable.</param>
		public void SetBody(Stream stream, bool chunked, long? length, Action<int> progressCallback)
		{
			if (stream == null)
				throw new ArgumentNullException(fb.fq(3864));

			// Only one body per request is allowed. SetRequest clears bodyStream, so each request
			// can take a new one.
			if (this.bodyStream != null)
				throw new InvalidOperationException(fb.fq(3850));

			this.bodyStream = stream;
			this.chunked = chunked;
			// A negative length is treated as unknown, the same as null.
			this.bodyLength = (length.HasValue && (length.Value >= 0)) ? length : null;
			this.progressCallback = progressCallback;
		}

		#endregion

		#region Private methods

		internal virtual void OnConnectionReady(bool connecting)
		{
		}

		/// <summary>
		/// Makes connection.
		/// </summary>
		public void Connect()
		{
			bool success = false;
			try
			{
				// An existing transport is dropped when qjele(0) is true. Otherwise it is reused,
				// and the fresh-connection state stays as it was.
				if (this.transport != null && this.transport.qjele(0))
				{
					this.Disconnect();
				}

				if (this.transport == null)
				{
					// connected stays true once any connection was made. It only chooses the trace
					// text.
					Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(214), connected ? fb.fq(249) : fb.fq(251), scheme, host, port);

					if (!this.SuppressStartupInfo)
					{
						qfauk.matad((gcair)this.Tracer, jqyte.dvmii(), null, null, this.id, true);
					}

					// create transport stream
					miezn transportStream = this.CreateTransportStream();
					this.transport = new mpfzp(transportStream, this);
					connected = true;

					this.freshConnection = true;
					this.requestCount = 0;
				}

				OnConnectionReady(true);
				success = true;
			}
			finally
			{
				// Any failure here, including in OnConnectionReady, leaves no transport behind.
				if (success == false)
					this.Disconnect();
			}
		}

		/// <summary>
		/// Writes to the transport.
		/// </summary>
		private void WriteToTransport(byte[] buffer, int offset, int length)
		{
			// A transport write may take fewer bytes than asked, so the loop runs until all are
			// written. Cancellation is checked before each write, so Abort stops a long body
			// between writes.
			while (length > 0)
			{
				CheckCancellation();
				int transferred = transport.uxxwn(buffer, offset, length);
				if (!tracer.ubity)
				{
					TraceData(hyvnx.lpqyc, fb.fq(3690), fb.fq(253), buffer, offset, transferred);
				}
				offset += transferred;
				length -= transferred;
			}
		}

		/// <summary>
		/// Writes the whole header; when it holds credentials, the raw data is kept out of the trace.
		/// </summary>
		/// <param name="header">The header.</param>
		/// <param name="containsSecret">True if the header holds credentials.</param>
		private void SendHeader(nhzid header, bool containsSecret)
		{
			Trace(hyvnx.rphld, fb.fq(3690), fb.fq(235), header.Length);

			bool hideData = containsSecret ? !logSensitiveData() : false;
			// The real header is written with its trace suppressed when it holds credentials,
			// unless logSensitiveData allows them.
			using (tracer.solet(hideData))
			{
				header.pdxob((buffer, count) => WriteToTransport(buffer, 0, count));
			}

			// trace a masked copy instead
			if (hideData && (int)Tracer.wynka <= (int)hyvnx.lpqyc)
			{
				var masked = new nhzid(BufferSize);
				WriteHeader(masked, true);
				masked.pdxob((buffer, count) => TraceData(hyvnx.lpqyc, fb.fq(3690), fb.fq(253), buffer, 0, count));
			}
		}

		/// <summary>
		/// Sends the request body.
		/// </summary>
		private void SendBody()
		{
			if (OmitBody)
				return;
			if (bodySent)
				return;

			Action<int> progress = progressCallback;
			nhzid bufferedBody = bodyStream as nhzid;
			wkepa<byte> source = bufferedBody ?? wmkit.ctbxp(bodyStream, BufferSize);
			string lengthInfo = bodyLength.HasValue ? cfjsa.erfap(fb.fq(134), bodyLength.Value) : "";
			string streamInfo = bufferedBody == null ? fb.fq(176) : "";
			string chunkedInfo = chunked ? fb.fq(162) : "";
			Trace(hyvnx.rphld, fb.fq(3690), fb.fq(81), lengthInfo, streamInfo, chunkedInfo);

			int sent = 0;
			if (this.chunked == false)
			{
				source.xawif(block =>
				{
					WriteToTransport(block.Array, block.Offset, block.Count);
					sent += block.Count;
					if (progress != null)
						progress(sent);
				});
			}
			else
			{
				// chunked
				using (var chunk = new MemoryStream())
				{
					// Each block is framed as size text, CRLF, data, CRLF. The framing is built in
					// one buffer so that each chunk takes a single transport write.
					source.xawif(block =>
					{
						string size = block.Count.ToString(fb.fq(1393), nkmwp.amuhm);
						foreach (char value in size)
						{
							chunk.WriteByte((byte)value);
						}

						chunk.WriteByte((byte)13);
						chunk.WriteByte((byte)10);

						chunk.Write(block.Array, block.Offset, block.Count);

						chunk.WriteByte((byte)13);
						chunk.WriteByte((byte)10);

						// Position, not Length, gives the frame size. After the reset at the end
						// of each block, Length still holds the largest earlier frame.
						this.WriteToTransport(chunk.GetBuffer(), 0, (int)chunk.Position);
						sent += block.Count;
						if (progress != null)
							progress(sent);

						chunk.Position = 0;
					});
					// These bytes are the zero-size last chunk and the empty trailer required by
					// HTTP/1.1 chunked coding.
					chunk.WriteByte((byte)48);
					chunk.WriteByte((byte)13);
					chunk.WriteByte((byte)10);
					chunk.WriteByte((byte)13);
					chunk.WriteByte((byte)10);
					this.WriteToTransport(chunk.GetBuffer(), 0, (int)chunk.Position);
				}
			}

			// a consumed stream cannot be sent again
			if (!(this.bodyStream is nhzid))
				this.bodyStream = Stream.Null;

			this.bodySent = true;
		}

		/// <summary>
		/// Gets whether a new connection is to be created and the operation retried after the exception.
		/// </summary>
		/// <param name="error">The exception.</param>
		/// <returns>True if retry attempt is to be performed.</returns>
		public virtual bool ShouldRetry(Exception error) => error is SocketException;

		/// <summary>
		/// Sends the request header.
		/// </summary>
		/// <param name="containsSecret">True if the header holds credentials.</param>
		private void SendRequest(bool containsSecret)
		{
			this.Connect();

			Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(74), Method, requestUri);
			Trace(hyvnx.rphld, fb.fq(3690), fb.fq(97), UseStoredAuthentication, UseStoredAuthentication && Headers[fb.fq(25)] == null ? fb.fq(11) : "");

			var header = BuildHeader();
			bool sent = false;
			try
			{
				SendHeader(header, containsSecret);
				sent = true;
			}
			catch (Exception error)
			{
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(34), error);
				// SendRequest retries exactly once after a failure that ShouldRetry accepts, on a
				// new connection. A second failure propagates.
				if (!ShouldRetry(error))
				{
					throw;
				}
			}

			if (!sent)
			{
				this.Disconnect();
				this.Connect();
				SendHeader(header, containsSecret);
			}

			// requestCount counts headers sent on the current transport. Connect resets it only
			// when it creates a new transport.
			requestCount++;
		}

		/// <summary>
		/// Reads response header.
		/// </summary>
		/// <returns>Response header or <c>null</c> if none was received.</returns>
		private gotkt ReadResponse()
		{
			if (transport == null)
				throw new InvalidOperationException(fb.fq(3649));

			var response = gotkt.neraj(transport, this);
			if (response == null)
			{
				Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(449));
				this.Disconnect();
			}

			return response;
		}

		/// <summary>
		/// Sends the request and gets the response header.
		/// </summary>
		/// <returns>Response header.</returns>
		public gotkt GetResponse()
		{
			if (this.requestUri == null)
				throw new InvalidOperationException(fb.fq(496));

			bool success = false;
			try
			{
				gotkt response = null;
				iyoyu context = null;
				bool completed = false;
				string authScheme = null;
				string authToken = null;
				if (PreAuthenticate)
				{
					// ServerAuthentication stays zero until a challenge has been processed or a
					// stored scheme has been loaded. Because of that, the first request of a new
					// object never authenticates in advance. Reusable connections skip this unless
					// AlwaysPreAuthenticate is set.
					if ((!reusable || AlwaysPreAuthenticate) && (AllowedAuthentication & ServerAuthentication) != 0)
					{
						authScheme = StartAuthentication(null, false, out context, out completed);
						freshConnection = true;
					}
				}
				else if (UseStoredAuthentication && TryGetStoredAuthentication(out authScheme, out authToken))
				{
					// A stored entry is used only when it holds a token or names the fb.fq(403)
					// scheme. Any other entry falls through, and the request goes out without
					// credentials.
					if (authToken != null || authScheme == fb.fq(403))
					{
						this.ServerAuthentication = lqtqo.iapvm(authScheme);
						authScheme = StartAuthentication(authToken, true, out context, out completed);
						freshConnection = true;
					}
				}

				#region Body length determination

				if (bodyStream != null)
				{
					// An nhzid body always takes its length from the stream. Another stream takes
					// its Length only when neither chunking nor an explicit length was given.
					if (bodyStream is nhzid || (!chunked && !bodyLength.HasValue))
					{
						bodyLength = bodyStream.Length;
					}
				}

				#endregion

				int attempt = 0;
				while (true)
				{
					// Attempts are capped at three. After a round whose body was already sent, a
					// dropped response is not retried, because the body cannot be assumed to be
					// replayable. bodySent here still describes the previous round, since
					// BuildHeader only resets it inside SendRequest.
					if (attempt >= 3 || (attempt > 0 && response == null && bodySent))
						throw new ykayc(fb.fq(405), upspz.jbjju);

					// stream already sent and consumed
					if (bodyStream == Stream.Null)
						throw new ykayc(fb.fq(394), upspz.uzisz);

					// Headers are masked in the trace only for the fb.fq(403) scheme. This matches
					// SetAuthorization, which skips tracing its value for that scheme.
					SendRequest(authScheme == fb.fq(403));

					if (bodyStream != null)
					{
						// Without 100-continue the body goes out right away. With it, the body
						// goes out now only when the transport call with ContinueTimeout returns
						// false and uilel is false. Otherwise the body is left for the branches
						// below.
						if (!expectContinue || (!transport.bhudp(ContinueTimeout) && !transport.uilel))
							SendBody();
					}

					response = ReadResponse();
					if (response == null)
					{
						attempt++;
						continue;
					}

					// A protocol switch is returned at once. The connection is no longer HTTP, so
					// none of the checks below apply.
					if (response.tlnhh == HttpStatusCode.SwitchingProtocols)
					{
						success = true;
						return response;
					}

					if (response.vykga == bmgrb.igipk)
					{
						if (expectContinue)
						{
							// 100-continue step 2:
							SendBody();
						}

						response = ReadResponse();
						if (response == null)
						{
							attempt++;
							continue;
						}

						// One extra 100 Continue after the body is tolerated and skipped. A third
						// one in a row is treated as an invalid response.
						if (expectContinue && (response.tlnhh == HttpStatusCode.Continue))
						{
							// repeated?
							response = ReadResponse();
							if (response == null)
							{
								attempt++;
								continue;
							}
							if (response.tlnhh == HttpStatusCode.Continue)
							{
								// invalid response
								throw CreateException(fb.fq(370), upspz.rrzkd, null);
							}
						}
					}

					bool detached = false;
					// When kexud is false, the transport is handed off and this connection no
					// longer owns it. The detached flag keeps the SendBody below from writing to
					// it.
					if (!response.kexud)
					{
						this.DetachTransport();
						detached = true;
					}

					// While the body is omitted, a final response of kind litma cannot be
					// accepted, because the request it answers carried no body.
					if (OmitBody && response.vykga == bmgrb.litma)
					{
						throw CreateException(fb.fq(279), upspz.lqlal, null);
					}

					if (response.vykga == bmgrb.litma || response.vykga == bmgrb.stccv)
					{
						if (authScheme != null)
						{
							// Only the two context-free schemes are reported as stored
							// authentication. reusable is set after any successful authenticated
							// response.
							if (UseStoredAuthentication && (authScheme == fb.fq(403) || authScheme == fb.fq(306)))
							{
								OnAuthenticated(authScheme, authToken);
							}

							reusable = true;
							Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(315), authScheme);
						}
						break;
					}

					// Only 401 Unauthorized goes on to challenge processing. Every other status
					// ends the loop with that response.
					if (response.tlnhh == HttpStatusCode.ExpectationFailed || response.tlnhh != HttpStatusCode.Unauthorized)
						break;

					// A body held back for 100-continue is sent before the next round while the
					// connection is still attached, so the answered request is complete on the
					// wire. SendBody returns at once if the body already went out.
					if (expectContinue && !detached)
					{
						SendBody();
					}

					// Marking the connection fresh lets BuildHeader add the 100-continue
					// expectation again on the retried request.
					freshConnection = true;

					if (!ProcessChallenge(response, ref authScheme, ref context, ref completed, out authToken))
						break;

					response.xbiag();

					// Once the handshake is complete, the next round carries the real body instead
					// of the omitted one.
					if (OmitBody && completed)
					{
						OmitBody = false;
					}
				}

				success = true;
				return response;
			}
			catch (ykayc error)
			{
				this.TraceFailure(fb.fq(707), error);
				throw;
			}
			catch (SocketException error)
			{
				this.TraceFailure(fb.fq(707), error);
				throw CreateSocketException(error);
			}
			catch (Exception error)
			{
				this.TraceFailure(fb.fq(707), error);
				throw CreateException(fb.fq(767), upspz.lshck, error);
			}
			finally
			{
				// This runs on every exit. A request is used up by a single GetResponse call, and
				// SetRequest must be called again before the next one, because SetRequest throws
				// while requestUri is set.
				requestUri = null;
				if (!success && transport != null)
				{
					Disconnect();
				}
			}
		}

		/// <summary>
		/// Handles the server's authentication challenge.
		/// </summary>
		/// <param name="response">The response header.</param>
		/// <param name="authScheme">The authentication scheme in use.</param>
		/// <param name="context">The security context in use.</param>
		/// <param name="completed">Whether the authentication exchange is complete.</param>
		/// <param name="authToken">The token received from the server.</param>
		/// <returns>True if the request is to be sent again.</returns>
		private bool ProcessChallenge(gotkt response, ref string authScheme, ref iyoyu context, ref bool completed, out string authToken)
		{
			authToken = null;
			IList<string> challenges = response.tffgb.bkbev(fb.fq(671));
			foreach (string challenge in challenges)
			{
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(654), challenge);
			}

			if (authScheme == null)
			{
				// On the first challenge, the offered schemes are recorded. Nothing is retried
				// when AllowedAuthentication is zero.
				ServerAuthentication = response.dugul;
				if (this.AllowedAuthentication == 0)
					return false;
				CompleteResponse(response);
				// The same prefix is written at the start of the digest Authorization value. The
				// text after it is passed on as the challenge.
				string prefix = fb.fq(594);
				foreach (string challenge in challenges)
				{
					if (challenge.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
					{
						authToken = challenge.Substring(prefix.Length);
						break;
					}
				}

				authScheme = StartAuthentication(authToken, false, out context, out completed);
				return true;
			}

			// The two context-free schemes are single-shot. A second 401 with them, or any round
			// without a context, stops the exchange.
			if (context == null || authScheme == fb.fq(403) || authScheme == fb.fq(306))
				return false;

			if (completed)
				return false;

			foreach (string challenge in challenges)
			{
				int start = challenge.IndexOf(authScheme + fb.fq(602), StringComparison.OrdinalIgnoreCase);
				if (start >= 0)
				{
					// The +1 skips the one-character fb.fq(602) separator. For challenge "X
					// abc,def" with scheme "X", the token read is "abc". The token ends at the
					// first comma or at the end of the string.
					start += authScheme.Length + 1;
					// end of the token (end of the header or end of the directive)
					int end = challenge.IndexOf(',', start);
					if (end < 0)
						end = challenge.Length;
					authToken = challenge.Substring(start, end - start);
					Trace(hyvnx.rphld, fb.fq(3690), fb.fq(600), authToken);
					// An invalid base64 token throws FormatException here. GetResponse wraps it
					// into its generic failure.
					byte[] input = Convert.FromBase64String(authToken);

					byte[] output = context.pzsij(input, out completed);
					CompleteResponse(response);
					SetAuthorization(authScheme, output);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Called when a request authenticated with a stored authentication succeeded.
		/// </summary>
		/// <param name="authScheme">Authentication scheme.</param>
		/// <param name="authToken">Authentication token.</param>
		protected virtual void OnAuthenticated(string authScheme, string authToken)
		{
		}

		/// <summary>
		/// Gets the stored authentication for the next request.
		/// </summary>
		/// <param name="authScheme">Authentication scheme.</param>
		/// <param name="authToken">Authentication token.</param>
		/// <returns>Returns <c>False</c> if no stored authentication is available.</returns>
		protected virtual bool TryGetStoredAuthentication(out string authScheme, out string authToken)
		{
			authScheme = null;
			authToken = null;
			return false;
		}

		internal void TraceFailure(string operation, Exception error)
		{
			if (!this.IsCancellationRequested)
				Trace(hyvnx.rjrbn, fb.fq(3690), fb.fq(524), operation, error);
			else if (IsCancellation(error))
				Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(633), operation);
			else
				Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(531), operation, error);
		}

		private static bool IsCancellation(Exception error)
		{
			if (error == null)
				return false;
			// An ObjectDisposedException never counts as a cancellation. Otherwise the status of
			// the exception or of its direct inner ykayc decides.
			if (error is ObjectDisposedException)
				return false;

			ykayc outer = error as ykayc;
			ykayc inner = error.InnerException as ykayc;
			if (outer != null && outer.sfqkh == upspz.uzisz)
				return true;
			if (inner != null)
				return inner.sfqkh == upspz.uzisz;

			return false;
		}

		/// <summary>
		/// Creates an exception.
		/// </summary>
		protected virtual ykayc CreateException(string message, upspz status, Exception inner) => new ykayc(message, status, inner);

		/// <summary>
		/// Generates an exception from <c>SocketException</c>.
		/// </summary>
		/// <param name="error">SocketException.</param>
		/// <returns>ykayc.</returns>
		private ykayc CreateSocketException(SocketException error)
		{
			int code = auphz.ojmne(error);
			string message = auphz.fqgcp(code);
			upspz status;
			switch ((SocketError)code)
			{
				case SocketError.ConnectionAborted:
				case SocketError.ConnectionReset:
					status = upspz.jbjju;
					break;

				case SocketError.NetworkDown:
				case SocketError.NetworkUnreachable:
				case SocketError.NetworkReset:
				case SocketError.NotConnected:
				case SocketError.TimedOut:
				case SocketError.ConnectionRefused:
				case SocketError.HostDown:
				case SocketError.HostUnreachable:
					status = upspz.lwtvs;
					break;

				case SocketError.TypeNotFound:
				case SocketError.HostNotFound:
				case SocketError.NoData:
					status = upspz.crijy;
					break;

				default:
					status = upspz.lshck;
					// Unmapped socket errors keep the generic status and get a prefixed message.
					message = fb.fq(571) + message;
					break;
			}

			return CreateException(message, status, error);
		}

		/// <summary>
		/// Completes the response when the connection header holds its default value.
		/// </summary>
		/// <param name="response">The response.</param>
		public void CompleteResponse(gotkt response)
		{
			// A response is completed only when the Connection header is missing or holds its
			// default value.
			if (!this.UsesDefaultConnectionHeader)
				return;

			Trace(hyvnx.rphld, fb.fq(3690), fb.fq(986));
			response.nqpqu();
		}

		private void SetAuthorization(string authScheme, byte[] token)
		{
			string value = authScheme + fb.fq(602) + Convert.ToBase64String(token);
			if (authScheme != fb.fq(403))
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(1022), value);

			headers[fb.fq(25)] = value;
		}

		/// <summary>
		/// Called when a security context has been created.
		/// </summary>
		/// <param name="context">The security context.</param>
		protected virtual void OnSecurityContextCreated(iyoyu context)
		{
		}

		/// <summary>
		/// Starts authentication with the best scheme common to the client and the server.
		/// </summary>
		/// <param name="challenge">The challenge received from the server, if any.</param>
		/// <param name="fromStore">True if a stored authentication is used.</param>
		/// <param name="context">The created security context, if any.</param>
		/// <param name="completed">Whether the authentication exchange is complete.</param>
		/// <returns>The authentication scheme used.</returns>
		private string StartAuthentication(string challenge, bool fromStore, out iyoyu context, out bool completed)
		{
			var common = this.ServerAuthentication & AllowedAuthentication;

			string authScheme;
			// Preference order is heuoa, then sjkem, then bxkuu, each only when iyoyu.juisl
			// reports it usable. The challenge-based scheme and then the pjruz scheme follow as
			// fallbacks.
			if ((common & yopvm.heuoa) != 0 && iyoyu.juisl(fb.fq(3460)))
				authScheme = fb.fq(3460);
			else if ((common & yopvm.sjkem) != 0 && iyoyu.juisl(fb.fq(3457)))
				authScheme = fb.fq(3457);
			else if ((common & yopvm.bxkuu) != 0 && iyoyu.juisl(fb.fq(3506)))
				authScheme = fb.fq(3506);
			else
				authScheme = null;

			string user = this.UserName;

			string secret;
			string domain;
			if (String.IsNullOrEmpty(user))
			{
				// An empty user name becomes null. The two context-free schemes below then throw
				// instead of sending blank credentials.
				user = null;
				domain = null;
			}
			else
			{
				int separator = user.IndexOf('\\');
				if (separator < 0)
					separator = user.IndexOf('/');
				if (separator >= 0)
				{
					domain = user.Substring(0, separator);
					user = user.Substring(separator + 1);
				}
				else
				{
					domain = this.UseDefaultDomain ? null : "";
				}
			}

			secret = this.Password;

			// A null password is sent as an empty string.
			if (secret == null)
				secret = "";

			byte[] token;

			if (authScheme != null)
			{
				Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(921), authScheme, user != null ? "" : fb.fq(957));
				context = new iyoyu(authScheme, hbnin.pkeon, iwvgf.kextc, this.host, lxsot.ojnji, user, secret, domain);
				OnSecurityContextCreated(context);
				token = context.pzsij(null, out completed);
				this.SetAuthorization(authScheme, token);
				return authScheme;
			}

			if (challenge != null && (common & yopvm.hyvbc) != 0)
			{
				if (user == null)
					throw new ykayc(fb.fq(941), upspz.uzisz);
				context = null;
				completed = true;
				string digest = new zadpf(challenge, this.scheme, false).tpnkl(this.UserName, this.Password, this.Method, this.requestUri, fb.fq(773), true);
				authScheme = fb.fq(306);
				Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(777), fromStore ? "" : fb.fq(1234));
				this.headers[fb.fq(25)] = fb.fq(594) + digest;
				return authScheme;
			}

			if ((common & yopvm.pjruz) == 0)
				throw new ykayc(fb.fq(1110), upspz.uzisz);

			if (user == null)
				throw new ykayc(fb.fq(1237), upspz.uzisz);
			context = null;
			completed = true;
			token = Encoding.UTF8.GetBytes(user + fb.fq(1166) + secret);
			authScheme = fb.fq(403);
			Trace(hyvnx.cbbxq, fb.fq(3690), fb.fq(1164), fromStore ? "" : fb.fq(1234));
			SetAuthorization(authScheme, token);
			return authScheme;
		}

		private nhzid BuildHeader()
		{
			// Both flags are per round. Every resend recomputes whether 100-continue applies and
			// whether the body has gone out.
			expectContinue = false;
			bodySent = false;

			if (bodyStream != null)
			{
				if (chunked)
				{
					// The transfer-coding header is set or cleared on each round, so a value from
					// an earlier request on the same collection does not linger.
					headers[fb.fq(1078)] = fb.fq(1060);
				}
				else
				{
					headers[fb.fq(1078)] = null;
				}

				if (OmitBody)
				{
					headers[fb.fq(1068)] = fb.fq(1501);
				}
				else if (!chunked && bodyLength.HasValue)
				{
					headers[fb.fq(1068)] = bodyLength.ToString();
				}

				// 100-continue is used only on a fresh connection and only for a chunked body or a
				// known non-zero length. With a length of 0, no expectation is sent.
				if (this.freshConnection && Expect100Continue)
					if (chunked || bodyLength.GetValueOrDefault(0) != 0)
						expectContinue = true;
			}

			// The port is left out of the Host value when it is the default for the scheme, 443
			// for secure and 80 otherwise. For example, plain http on port 443 still gets the port
			// appended.
			string hostValue = (this.IsSecure ? this.port == 443 : this.port == 80) ? this.host : cfjsa.kahmy(fb.fq(1475), this.host, this.port);
			this.headers.irbtp(hostValue);

			if (headers[fb.fq(1483)] == null && this.AcceptedCompression != DecompressionMethods.None)
				headers[fb.fq(1483)] = cjctj.jeugo(AcceptedCompression);

			if (headers[fb.fq(1531)] == null && this.UserAgent != null)
				headers[fb.fq(1531)] = UserAgent;

			// Filling the default here makes UsesDefaultConnectionHeader true for requests that
			// never set the header.
			if (headers[fb.fq(3762)] == null)
				headers[fb.fq(3762)] = fb.fq(3775);

			var connection = headers[fb.fq(3762)];
			if (connection == null)
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(1504));
			else
				Trace(hyvnx.rphld, fb.fq(3690), fb.fq(1423), connection);

			var header = new nhzid(BufferSize);
			WriteHeader(header, false);
			return header;
		}

		private void WriteHeader(nhzid header, bool maskSecrets)
		{
			// The writer is flushed but not disposed, since disposing it would close the header
			// buffer. Its encoding has no BOM, so no bytes precede the request line.
			var writer = new StreamWriter(header, encoding);
			writer.NewLine = fb.fq(1446);
			writer.AutoFlush = false;

			writer.WriteLine(fb.fq(1451), Method, requestUri, fb.fq(1367));

			// The expectation line is appended after all headers only when no fb.fq(1399) header
			// already lists fb.fq(1400). This avoids a duplicate.
			bool addExpect = expectContinue;
			headers.jssct((name, value) =>
			{
				if (addExpect && string.Equals(name, fb.fq(1399), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(fb.fq(524), name, value);
					if (lqtqo.kmbdo(value, fb.fq(1400), StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
					{
						addExpect = false;
					}
				}
				else if (maskSecrets && string.Equals(name, fb.fq(25), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(fb.fq(524), name, fb.fq(1387));
				}
				else
					writer.WriteLine(fb.fq(524), name, value);
			});
			if (addExpect)
				writer.WriteLine(fb.fq(1374));
			writer.WriteLine();
			writer.Flush();
		}
		#endregion
	}
}
